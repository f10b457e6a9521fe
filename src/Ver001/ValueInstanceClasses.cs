/*
 * Holds the concrete value kinds. Each constructor creates a Label and a WinForms input control,
 * attaches the control's change event to InerValueChanged, and stores both in the base fields;
 * Preview, Length and Value then read the control's current state each time they are called.
 * Integers become little-endian bytes from a NumericUpDown, and booleans a single 00 or 01 from a
 * CheckBox. List values are the byte of the selected entry, from lists that ListValueManager loads
 * from a text file. Addresses are three bytes rearranged from six hex characters.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PokeScripter.Ver001
{
	/// <summary>整数値</summary>
	public class IntValueInstance : ValueInstanceBase
	{
		//作るサイズ
		private int Size;
		
		/// <summary>整数型の値</summary>
		/// <param name="valueTemplate">テンプレート</param>
		/// <param name="size">作る値のサイズ</param>
		public IntValueInstance( ValueTemplate valueTemplate, string size )
			: base( valueTemplate )
		{
			//表示する名前
			Label label = new Label();
			label.Text = this.Name;
			this.Label = label;
			
			//バイナリサイズ
			this.Size = int.Parse( size );
			
			//整数値を入力する装置
			NumericUpDown integerPoint = new NumericUpDown();
			integerPoint.ValueChanged += new EventHandler( InerValueChanged );
			
			integerPoint.Minimum = 0;
			// Maximum is 256 to the power of Size, minus one: Size 1 gives 255, Size 3 gives
			// 16777215.
			long max = 1;
			for (int i=0; i<Size; i++){ max *= 0x100; }
			integerPoint.Maximum = max - 1;
			
			this.ValueController = integerPoint;
		}
		
		/// <summary>プレビュー用のバイナリを作る</summary>
		public override string Preview
		{
			get
			{
				string Result = "";
				
				//このコントローラにキャストし直して、値を取り出す
				NumericUpDown integerPoint = this.ValueController
					as NumericUpDown;
				// Bytes are emitted low byte first: with Size 3 and value 0x012345 the loop writes
				// "45 23 01 ".
				long value = Decimal.ToInt64 (integerPoint.Value);
				
				//1バイトずつ処理
				for (int i = 0; i < this.Size; i ++)
				{
					//下1桁を取り出して
					byte b = (byte)(value & 0xFF);
					//文字列に追加して
					Result += String.Format( "{0:X2} ", b );
					//下1桁を削除
					value >>= 8;
				}
				
				return Result;
			}
		}
		
		/// <summary>バイナリデータの長さ</summary>
		public override int Length
		{
			// Equals the width parsed from the kind detail and the number of bytes Preview writes.
			get { return this.Size; }
		}
		
		/// <summary>モニター用に、変数の値を取り出す</summary>
		public override long Value
		{
			get
			{
				//このコントローラにキャストし直して、値を取り出す
				NumericUpDown integerPoint = this.ValueController
					as NumericUpDown;
				
				// Four bytes or more reach past int.MaxValue, so the value is read as long.
				return Decimal.ToInt64( integerPoint.Value );
			}
		}
	}
	
	/// <summary>論理値</summary>
	public class BoolValueInstance : ValueInstanceBase
	{
		/// <summary>論理型の値</summary>
		/// <param name="valueTemplate">テンプレート</param>
		public BoolValueInstance( ValueTemplate valueTemplate )
			: base( valueTemplate )
		{
			//表示する名前
			Label label = new Label();
			label.Text = this.Name;
			this.Label = label;
			
			//真偽を入力する装置
			CheckBox checkBox = new CheckBox();
			checkBox.CheckedChanged += new EventHandler( InerValueChanged );
			
			this.ValueController = checkBox;
		}
		
		/// <summary>プレビュー用のバイナリを作る</summary>
		public override string Preview
		{
			// Writes "01 " when the box is checked and "00 " otherwise.
			get { return String.Format( "{0:X2} ", this.Value ); }
		}
		
		/// <summary>バイトでなくてはならない</summary>
		public override int Length
		{
			get { return 1; }
		}
		
		/// <summary>モニター用に、変数の値を取り出す</summary>
		public override long Value
		{
			get
			{
				//このコントローラにキャストし直して、値を取り出す
				CheckBox checkBox = this.ValueController
					as CheckBox;
				
				return checkBox.Checked ? 1 : 0;
			}
		}
	}
	
	/// <summary>リスト値</summary>
	public class ListValueInstance : ValueInstanceBase
	{
		/// <summary>リスト型の値</summary>
		/// <param name="valueTemplate">テンプレート</param>
		/// <param name="listID">どのリストを使うかのID</param>
		public ListValueInstance(
			ValueTemplate valueTemplate,
			string listID ) : base( valueTemplate )
		{
			//リストの内容
			ListValueManager valueManager = new ListValueManager();
			
			//表示する名前
			Label label = new Label();
			label.Text = this.Name;
			
			//リストボックス
			ListBox listBox = new ListBox();
			
			//リストの内容を入れる
			foreach(ListValueItem i in valueManager.ListValueDictionary[listID])
			{
				// The ListBox displays each item through ListValueItem.ToString.
				listBox.Items.Add(i);
			}
			
			//6行程度の表示にして、一番上を選択する
			listBox.Height = listBox.ItemHeight * 6;
			// The list must have at least one item or this assignment throws; setting it before
			// the handler is attached means the initial selection raises no change event.
			listBox.SelectedIndex = 0;
			
			//イベントを登録する
			listBox.SelectedValueChanged
				+= new EventHandler( InerValueChanged );
			
			//コントローラを登録する
			this.Label = label;
			this.ValueController = listBox;
		}
		
		/// <summary>プレビュー用のバイナリを作る</summary>
		public override string Preview
		{
			get
			{
				//このコントローラにキャストし直す
				ListBox listBox = this.ValueController
					as ListBox;
				//対応する項目を得る
				ListValueItem item = listBox.SelectedItem
					as ListValueItem;
				
				// Writes the selected item's byte as two hex digits, e.g. value 0x0A gives "0A ".
				return String.Format( "{0:X2} ", item.Value );
			}
		}
		
		/// <summary>バイトでなくてはならない</summary>
		public override int Length
		{
			get { return 1; }
		}

		/// <summary>モニター用に、変数の値を取り出す</summary>
		public override long Value {
			get
			{
				//このコントローラにキャストし直す
				ListBox listBox = this.ValueController
					as ListBox;
				//対応する項目を得る
				ListValueItem item = listBox.SelectedItem
					as ListValueItem;
				
				// The selected item's byte, widened to long.
				return item.Value;
			}
		}
	}
	
	/// <summary>リスト値を管理する</summary>
	public class ListValueManager
	{
		/// <summary>リストの設定ファイルのパス</summary>
		public static string SettingFilePath;
		
		/// <summary>リスト値のディクショナリ
		/// キーはリストのID。選択したIDで、このDictから該当の
		/// リストが得られそう</summary>
		public Dictionary<string, List<ListValueItem>> ListValueDictionary;
		
		/// <summary>リストの設定ファイルを読み込んで、インスタンス化する</summary>
		public ListValueManager()
		{
			//ディクショナリを把握する
			ListValueDictionary
				= new Dictionary<string, List<ListValueItem>>();
			
			//ディクショナリの記述を読み込む
			//ファイルのパス
			string filePath = SettingFilePath + @"\ListValueDictionary.txt";
			
			//ファイルを読む
			Encoding enc = Encoding.UTF8;
			// SettingFilePath must be set first; the file is read again for every list value
			// constructed.
			string[] fileTexts = File.ReadAllLines(filePath, enc);
			
			//今、何を読んでいるか
			//Nullも警告が出る
			List<ListValueItem> thisList = null;
			
			// Each line containing '[' opens a new list keyed by the line with brackets trimmed
			// from its ends, e.g. "[moves]" gives "moves". Later non-empty lines become items of
			// that list, lines before the first header are skipped, and a repeated header ID makes
			// Add throw ArgumentException.
			foreach(string i in fileTexts)
			{
				//「名前」の記述なら
				if( i.Contains("[") )
				{
					//新しいリストを作り
					thisList = new List<ListValueItem>();
					
					//この名前
					string id = i.Trim(new char[]{'[',']'});
					
					//Dictに登録する
					this.ListValueDictionary.Add( id, thisList );
				}
				//中身なら
				else if(    thisList != null
				         && i != "" )
				{
					//リストに追加する
					thisList.Add( new ListValueItem(i) );
				}
			}
		}
	}
	
	/// <summary>リストの内容の１つ</summary>
	public class ListValueItem
	{
		/// <summary>表示する文字列</summary>
		public string Name;
		
		/// <summary>埋め込む値</summary>
		public byte Value;
		
		/// <summary>ファイルから１つのリストアイテムを作る</summary>
		public ListValueItem( string text )
		{
			//１行の記述を=の前後で分割して
			string [] parts
				= text.Split(
					new string[]{"="}, StringSplitOptions.RemoveEmptyEntries);
			
			//後の部分を名前にして
			Name = parts[1];
			
			//前の部分を値にして
			Value = byte.Parse( parts[0],
				System.Globalization.NumberStyles.HexNumber);
		}
		
		/// <summary>表示用に、ちゃんと文字列を出すために</summary>
		public override string ToString()
		{
			// An item parsed from "0A=name" shows as "0A = name"; the constructor splits on '=',
			// reading the first part as hex and the second as the name.
			return String.Format("{0:X2} = {1}",
			                      this.Value, this.Name);
		}
	}
	
	/// <summary>アドレス値</summary>
	public class AddressValueInstance : ValueInstanceBase
	{
		/// <summary>アドレス型の値</summary>
		/// <param name="valueTemplate">テンプレート</param>
		/// <param name="AddressType">アドレスの種類</param>
		public AddressValueInstance( ValueTemplate valueTemplate,
		                             string AddressType )
			: base( valueTemplate )
		{
			//アドレスを入力する装置
			AddressValueController addressController
				= new AddressValueController();
			// Text changes in the address control are relayed as value changes.
			addressController.TextChanged
				+= new EventHandler( InerValueChanged );
			
			//どの種類のアドレスかで場合分けして、説明ラベルを作る
			Label label = new Label();
			// Only the script kind gets label text; any other detail leaves the label empty.
			switch(AddressType)
			{
				//スクリプトの開始アドレス
				case "スクリプト":
					label.Text = "ジャンプ先のアドレス";
					break;
			}
			
			//アドレスを入力できないようにしておく
			addressController.button1.Enabled = false;
			
			//ラベルとコントローラを登録して、処理終了
			this.Label = label;
			this.ValueController = addressController;
			
		}

		/// <summary>プレビュー用のバイナリを作る</summary>
		public override string Preview
		{
			get
			{
				AddressValueController addressController
					= this.ValueController
					  as AddressValueController;
				char[] addr = addressController.Text.ToCharArray();
				
				// The text must hold at least six characters; the pairs are reversed to put the
				// low byte first, so "081234" gives "34 12 08 ", the same order IntValueInstance
				// uses.
				return String.Format( "{4}{5} {2}{3} {0}{1} ",
				                      addr[0], addr[1], addr[2],
				                      addr[3], addr[4], addr[5] );
			}
		}
		
		/// <summary>バイトでなくてはならない</summary>
		public override int Length
		{
			// Three bytes, matching the three pairs Preview writes.
			get { return 3; }
		}
		
		/// <summary>モニター用に、変数の値を取り出す</summary>
		public override long Value
		{
			get
			{
				AddressValueController addressController
					= this.ValueController
					  as AddressValueController;
				
				// Reads the whole text as one hex number, so "081234" gives 528948.
				return int.Parse(addressController.Text,
				                System.Globalization.NumberStyles.HexNumber);
			}
		}
	}
}
