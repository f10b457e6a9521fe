/*
 * Checks ScriptInstance and StoredScript against the shipped templates, loaded as MainForm does
 * after pointing ListValueManager at the data folder. The tests cover how numeric, list, address
 * and check box controls change the preview and raise ScriptValueChanged, how stored values read,
 * and how bad addresses throw. Parallel test runs are disabled for the whole assembly because
 * SettingFilePath is static shared state that other tests also set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PokeScripter.Ver001;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PokeScripter.Tests
{
	/// <summary>出荷するテンプレートから作ったスクリプトの、プレビューと保存</summary>
	public class ScriptTests
	{
		/// <summary>テスト実行ファイルの隣にコピーされた、出荷するデータのフォルダ</summary>
		private static readonly string DataFolder = AppDomain.CurrentDomain.BaseDirectory;
		
		/// <summary>MainFormと同じく、出荷するデータからテンプレートを読み込む</summary>
		private static ScriptTamplateSet ShippedTemplates()
		{
			ListValueManager.SettingFilePath = DataFolder;
			return new ScriptTamplateSet(Path.Combine(DataFolder, "ScriptTemplate.xml"));
		}
		
		/// <summary>出荷するテンプレートから、名前でスクリプトを作る</summary>
		private static ScriptInstance NewScript(string name)
		{
			return new ScriptInstance(ShippedTemplates().scriptTemplates.Find(
				delegate(ScriptTemplate t) { return t.Name == name; }));
		}
		
		[Fact]
		public void ShippedTemplatesLoadAndEachStoresItsBytes()
		{
			int withoutValues = 0;
			foreach (ScriptTemplate t in ShippedTemplates().scriptTemplates)
			{
				if (t.Values.Length == 0) withoutValues++;
				StoredScript stored = new StoredScript(new ScriptInstance(t));
				Assert.Equal(t.Name, stored.ToString());
				Assert.True(stored.Size > 0, t.Name);
			}
			// Exactly one shipped template has no values, yet it still stores at least one byte.
			Assert.Equal(1, withoutValues);
		}
		
		[Fact]
		public void ValueControlsChangeThePreviewAndRaiseScriptValueChanged()
		{
			int changes = 0;
			ScriptInstance pokemon = NewScript("ポケモンを加える");
			pokemon.ScriptValueChanged += delegate { changes++; };
			((NumericUpDown) pokemon.Values["!P"].ValueController).Value = 0x1234;
			// 0x1234 is written low byte first as 34 12; the other values stay at zero.
			Assert.Equal("79 34 12 00 00 00 ", pokemon.Preview);
			
			ScriptInstance weather = NewScript("天気を変える");
			weather.ScriptValueChanged += delegate { changes++; };
			((ListBox) weather.Values["!W"].ValueController).SelectedIndex = 2;
			Assert.Equal("A4 02 00 ", weather.Preview);
			
			ScriptInstance jump = NewScript("ジャンプ");
			jump.ScriptValueChanged += delegate { changes++; };
			// The untouched address 000000 previews as 00 00 00 between 05 and 08. Typing 123456
			// then becomes 56 34 12, low byte first.
			Assert.Equal("05 00 00 00 08 ", jump.Preview);
			jump.Values["!A"].ValueController.Text = "123456";
			Assert.Equal("05 56 34 12 08 ", jump.Preview);
			
			// Three events, one per edit; creating scripts and reading Preview raise none.
			Assert.Equal(3, changes);
		}
		
		[Fact]
		public void CheckedBoolValuePreviewsOne()
		{
			int changes = 0;
			ScriptInstance script = NewScript("走行の許可");
			script.ScriptValueChanged += delegate { changes++; };
			Assert.Equal("B0 00 ", script.Preview);
			
			((CheckBox) script.Values["!R"].ValueController).Checked = true;
			
			Assert.Equal("B0 01 ", script.Preview);
			Assert.Equal(1, changes);
		}
		
		[Fact]
		public void StoredScriptHoldsBytesValuesAndSize()
		{
			ScriptInstance script = NewScript("ポケモンを加える");
			script.ScriptValueChanged += delegate { };
			((NumericUpDown) script.Values["!P"].ValueController).Value = 0x12C;
			((NumericUpDown) script.Values["!L"].ValueController).Value = 5;
			
			StoredScript stored = new StoredScript(script);
			
			Assert.Equal(new byte[] { 0x79, 0x2C, 0x01, 0x05, 0x00, 0x00 }, stored.ByteArray);
			// Each value shows as its name with hex digits padded to its byte width: two bytes
			// give four digits and one byte gives two.
			Assert.Equal(new string[] { "ポケモン番号(012C)", "レベル(05)", "持ち物(0000)" }, stored.ValuesText);
			Assert.Equal(6, stored.Size);
		}
		
		[Fact]
		public void FourByteValueAboveTheSignedMaximumIsStored()
		{
			ValueTemplate value = new ValueTemplate();
			value.ID = "N";
			value.Name = "数";
			value.TypeText = "整数型:4";
			ScriptTemplate template = new ScriptTemplate();
			template.StructureText = "10 !N";
			template.Values = new ValueTemplate[] { value };
			ScriptInstance script = new ScriptInstance(template);
			script.ScriptValueChanged += delegate { };
			((NumericUpDown) script.Values["!N"].ValueController).Value = 0xFFFFFFFF;
			
			StoredScript stored = new StoredScript(script);
			
			// 0xFFFFFFFF is above int.MaxValue, yet it stores as four FF bytes, and the stored
			// text shows it unsigned as 4294967295.
			Assert.Equal(new byte[] { 0x10, 0xFF, 0xFF, 0xFF, 0xFF }, stored.ByteArray);
			Assert.Equal(new string[] { "数(4294967295)" }, stored.ValuesText);
		}
		
		[Fact]
		public void BadAddressCannotBeStored()
		{
			ScriptInstance script = NewScript("ジャンプ");
			script.ScriptValueChanged += delegate { };
			
			script.Values["!A"].ValueController.Text = "12";
			// Two hex digits are too few and throw IndexOutOfRangeException; six non-hex
			// characters throw FormatException.
			Assert.Throws<IndexOutOfRangeException>(delegate { new StoredScript(script); });
			script.Values["!A"].ValueController.Text = "GGGGGG";
			Assert.Throws<FormatException>(delegate { new StoredScript(script); });
		}
	}
}
