/*
 * GetValue reads a value template's kind text in the form "kind:detail", split on ':', and builds
 * the matching ValueInstanceBase subclass; an unrecognized kind yields null. The base class keeps
 * the ID and name from the template and leaves the label and input control for the subclass to
 * create. It declares Preview, Length and Value, which subclasses compute from the control's
 * current state.
 */
using System;
using System.Windows.Forms;

namespace PokeScripter.Ver001
{
	/// <summary>スクリプトの値を作る</summary>
	public class ValueInstanceManager
	{
		/// <summary>スクリプトの値を作る</summary>
		/// <param name = "valueTemplate">値のテンプレート</param>
		public static ValueInstanceBase GetValue(ValueTemplate valueTemplate)
		{
			//値の種類と分類を分離する
			string[] TypeNames = valueTemplate.TypeText.Split(
				new char[]{':'}, StringSplitOptions.RemoveEmptyEntries);
			
			//値の種類
			switch( TypeNames[0] )
			{
				//整数型
				case "整数型":
					// The detail is the byte width, so "整数型:2" gives a two-byte integer.
					return new IntValueInstance(
						valueTemplate, TypeNames[1] );
				//リスト型
				case "リスト型":
					// The detail is the list ID looked up in the list settings file.
					return new ListValueInstance(
						valueTemplate, TypeNames[1] );
				//アドレス型
				case "アドレス型":
					return new AddressValueInstance(
						valueTemplate, TypeNames[1] );
				//論理型
				case "論理型":
					return new BoolValueInstance( valueTemplate );
			}
			
			//よくわからないなら、nullを返す
			return null;
		}
	}
	
	/// <summary>スクリプトの値を実装する抽象クラス</summary>
	public abstract class ValueInstanceBase
	{
		//変更イベントを伝達する
		public event EventHandler ValueChanged;
		
		/// <summary>変数のIDを格納する</summary>
		public string ID;
		
		/// <summary>変数の名前を格納する</summary>
		public string Name;
		
		/// <summary>変数の名前を表すLabel</summary>
		public Label Label;
		
		/// <summary>変数のバイナリを生成する値を設定するコントローラ</summary>
		public Control ValueController;
		
		/// <summary>値のテンプレートから、値のインスタンスを作る</summary>
		/// <param name = "valueTemplate">値のテンプレート</param>
		public ValueInstanceBase( ValueTemplate valueTemplate )
		{
			this.ID = valueTemplate.ID;
			this.Name = valueTemplate.Name;
		}
		
		/// <summary>プレビュー用のバイナリを作る</summary>
		public abstract string Preview { get; }
		
		/// <summary>バイナリデータの長さ</summary>
		public abstract int Length { get; }
		
		/// <summary>モニター用に、変数の値を取り出す</summary>
		public abstract long Value { get; }
		
		/// <summary>ちゃんと設定してないのに
		/// 派生クラスが値が変わったことを知らせられるように</summary>
		/// <param name="sender">イベントの発生源</param>
		/// <param name="e">イベントの補足的な情報</param>
		protected void InerValueChanged(object sender, EventArgs e)
		{
			// C# lets only the declaring class raise an event, so subclasses subscribe this method
			// to their control's change event instead.
			this.ValueChanged(sender, e);
		}
	}
}
