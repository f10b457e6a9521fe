/*
 * Drives MainForm against the shipped ScriptTemplate.xml. One test picks the flag template, sets
 * its only numeric control, and follows the bytes from the preview through the add button into the
 * stored list and text box. The other test types a two-character address into the jump template
 * and expects the exception message in the preview.
 */
using System.Linq;
using System.Windows.Forms;
using PokeScripter.Ver001;
using Xunit;

namespace PokeScripter.Tests
{
	/// <summary>出荷するデータで開いたメインウィンドウ</summary>
	public class MainFormTests
	{
		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants and takes the first match; indexing throws if no control
			// has that name.
			return (T) parent.Controls.Find(name, true)[0];
		}
		
		[Fact]
		public void ChosenTemplateIsEditedAndStored()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				ListBox scripts = Find<ListBox>(form, "scriptListBox");
				scripts.SelectedIndex = scripts.FindStringExact("フラグを立てる");
				Find<Panel>(form, "valuePanel").Controls.OfType<NumericUpDown>().Single().Value = 0x201;
				Assert.Equal("29 01 02 ", Find<TextBox>(form, "previewTextBox").Text);
				
				Find<Button>(form, "addButton").PerformClick();
				
				ListBox stored = Find<ListBox>(form, "storedListBox");
				Assert.Equal(new byte[] { 0x29, 0x01, 0x02 }, ((StoredScript) stored.Items[0]).ByteArray);
				stored.SelectedIndex = 0;
				Assert.Equal(new string[] { "29 01 02 ", "フラグ番号(0201)", "サイズ: 3 バイト" },
				             Find<TextBox>(form, "storedTextBox").Lines);
			}
		}
		
		[Fact]
		public void UnfinishedAddressShowsItsErrorInThePreview()
		{
			using (MainForm form = new MainForm())
			{
				ListBox scripts = Find<ListBox>(form, "scriptListBox");
				scripts.SelectedIndex = scripts.FindStringExact("ジャンプ");
				Find<AddressValueController>(form, "AddressValueController").Text = "12";
				Assert.Equal(new System.IndexOutOfRangeException().Message,
				             Find<TextBox>(form, "previewTextBox").Text);
			}
		}
	}
}
