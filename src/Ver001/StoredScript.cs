/*
 * Freezes a ScriptInstance into plain fields for saving: its name, its preview text, one
 * "name(value)" text per value, and the bytes recovered by parsing that preview. The preview must
 * consist of space-separated hex tokens, each no greater than FF, since each is parsed as one byte
 * and anything else makes byte.Parse throw.
 */
using System;
using System.Collections.Generic;

namespace PokeScripter.Ver001
{
	/// <summary>スクリプトをファイル保存しやすいように,
	/// スクリプトをテキスト化、バイナリ化したもの.自作シリアライザを開発してもいいが、
	/// 精度の問題で通常のシリアライザを使う感じの工夫です。</summary>
	public class StoredScript
	{
		/// <summary>スクリプトの名前</summary>
		public string Name;
		
		/// <summary>スクリプトのバイナリ文の内容を表すテキスト</summary>
		public string ByteArrayText;
		
		/// <summary>スクリプト値の内容を表すテキスト</summary>
		public string[] ValuesText;
		
		/// <summary>バイナリ配列</summary>
		public byte[] ByteArray;

		/// <summary>スクリプトをテキスト化,バイナリ化したものを作る</summary>
		/// <param name="script">スクリプト</param>
		public StoredScript(ScriptInstance script)
		{
			//名前をそのまま格納している
			Name = script.Name;
			
			//バイナリ文のプレビューをそのまま格納している
			ByteArrayText = script.Preview;
			
			//スクリプト値
			List<string> valuesText = new List<string>();
			foreach(KeyValuePair<string,ValueInstanceBase> i in script.Values)
			{
				//scriptText にスクリプト値をまとめて, valueText に集成
				string scriptText = "{0}({1})";
				// The digit count follows the value's byte width, so a two-byte value 0x1A becomes
				// "name(001A)"; any other width falls back to decimal, e.g. "name(300)".
				switch(i.Value.Length)
				{
					case 1: //値のサイズは 1Byte
						scriptText = "{0}({1:X2})";
						break;
					case 2: //値のサイズは 2Byte
						scriptText = "{0}({1:X4})";
						break;
					case 3: //値のサイズは 3Byte
						scriptText = "{0}({1:X6})";
						break;
					default: //上に当てはまらなければ、この形式で処理
						scriptText = "{0}({1})";
						break;
				}

				valuesText.Add(
					String.Format(scriptText, i.Value.Name, i.Value.Value)
				);
			}
			ValuesText = valuesText.ToArray();

			//バイナリ文の文
			List<byte> byteArray = new List<byte>();

			//バイナリ文なので、バイナリの値で構成されている。
			string[] bytesText = ByteArrayText.Split(
				new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);

			//1バイト1バイトni分離 
			foreach(string i in bytesText)
			{
				//バイトにして追加
				byteArray.Add(
					byte.Parse(i, System.Globalization.NumberStyles.HexNumber)
				);
			}

			//Listから普通の配列に変換
			ByteArray = byteArray.ToArray();
		}

		/// <summary>ToStringで使用</summary>
		/// <returns>スクリプトの名前</returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>スクリプトのサイズ</summary>
		public int Size
		{
			// Byte count of the parsed preview, e.g. 4 for "0A 34 12 0B ".
			get { return ByteArray.Length; }
		}
	}
}
