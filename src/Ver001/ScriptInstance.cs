/*
 * Builds an editable script from a ScriptTemplate. The structure text is split on spaces, and each
 * token containing '!' gets a value object from ValueInstanceManager.GetValue, taken from the
 * template value whose ID equals the token minus its first character. That value is stored under
 * the whole token. Every value's ValueChanged is relayed through ScriptValueChanged, so a listener
 * on the script hears changes to any of its values. Preview walks the tokens again in order and
 * joins them into the space-separated hex text that StoredScript parses into bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PokeScripter.Ver001
{
	/// <summary>ポケモンプログラム作成支援ツールの、スクリプト</summary>
	public class ScriptInstance
	{
		/// <summary>スクリプトの構造の要素のうち、
		/// 空白以外の要素を順番に格納したリスト</summary>
		private string[] Structure;
		
		/// <summary>スクリプトの値。キーはIDに'!'を追加した文字列。</summary>
		public Dictionary<string, ValueInstanceBase> Values;
		
		/// <summary>スクリプト名</summary>
		public string Name;
		
		public byte[] Result;
		
		//変更イベントを伝達する
		public event EventHandler ScriptValueChanged;

		/// <summary>スクリプトのインスタンスを作る</summary>
		/// <param name = "scriptTemplate">
		/// スクリプトのインスタンスを作るためのテンプレート</param>
		public ScriptInstance(ScriptTemplate scriptTemplate)
		{
			//名前
			this.Name = scriptTemplate.Name;
			
			//スクリプトの値を入れるDictionaryの初期化
			//必要なサイズ分だけ確保
			Values = new Dictionary<string, ValueInstanceBase>
				(scriptTemplate.Values.Length);
			
			//スクリプトの構造を取り出し、空欄で分割する
			//RemoveEmptyEntriesで空欄を無視するようにする
			Structure = scriptTemplate.StructureText.Split(
				new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
			
			//スクリプトの値を入れる
			//スクリプトの構造の含むすべてのIDについて
			foreach(string i in Structure)
			{
				//文字列に'!'が含まれていたら、値のIDである
				if(i.Contains("!"))
				{
					//'!'を除いたIDを調べる
					string IDtext = i.Remove(0,1);
					
					//すべての値のIDの形のテンプレートに照らし合わせる
					foreach( ValueTemplate j in scriptTemplate.Values )
					{
						//一致!
						if( j.ID == IDtext )
						{
							//変数と値のインスタンスを生成
							ValueInstanceBase value =
								ValueInstanceManager.GetValue(j);
							
							//イベントハンドラを登録
							value.ValueChanged
								+=new EventHandler(ValueChanged);
							
							//Dictionaryに追加
							Values.Add( i, value );
						}
					}
				}
			}
		}
		
		/// <summary>値が変更されたという文を受けた</summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			//スクリプトの値が変わったことをGIUに伝達する
			ScriptValueChanged(sender, e);
		}
		
		/// <summary>プレビュー用に、スクリプトを表す文を作る</summary>
		public string Preview
		{
			get
			{
				// Every '!' token must have a matching template, or the lookup below throws
				// KeyNotFoundException; for structure "0A !x 0B" with a two-byte integer x set to
				// 0x1234, the result is "0A 34 12 0B ".
				string Result = "";
				
				//各要素に対し
				foreach(string i in this.Structure)
				{
					//値のIDなら
					if( i.Contains("!") )
					{
						//値のプレビューを足す
						Result += this.Values[i].Preview;
					}
					else
					{
						//文字列をそのまま足す
						Result += i + " ";
					}
				}
				
				return Result;
			}
		}
		
		/// <summary>既定の文字列表現</summary>
		/// <returns>型の名前</returns>
		public override string ToString()
		{
			// No class above this one overrides ToString, so this yields the full type name.
			return base.ToString();
		}
	}
}
