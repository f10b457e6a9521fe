/*
 * Main window. The constructor points the static ListValueManager.SettingFilePath at the program
 * folder, then fills the template list from ScriptTemplate.xml in that folder. Picking a template
 * builds a ScriptInstance, lays out its value labels and controls in the panel, and subscribes to
 * ScriptValueChanged, so each edit rebuilds the preview. The add button turns the current script
 * into a StoredScript and lists it. Selecting a stored entry shows its byte text, value texts and
 * size. The script field stays null until a template is picked, so the add handler checks it
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PokeScripter.Ver001
{
	/// <summary>メインウィンドウ。テンプレートからスクリプトを作り、
	/// 値を編集してプレビューし、保存したスクリプトを一覧する</summary>
	public partial class MainForm : Form
	{
		/// <summary>編集中のスクリプト</summary>
		private ScriptInstance script;
		
		/// <summary>プログラムのフォルダから設定ファイルとテンプレートを読み込む</summary>
		public MainForm()
		{
			InitializeComponent();
			
			//設定ファイルはプログラムのフォルダにある
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			ListValueManager.SettingFilePath = folder;
			
			//テンプレートファイルがなければ知らせて、空の一覧のまま開く
			string fileName = Path.Combine(folder, "ScriptTemplate.xml");
			if (!File.Exists(fileName))
			{
				MessageBox.Show(fileName + " が見つかりません。", this.Text);
				// Returning here leaves the form open with an empty template list, so script stays
				// null and the add button does nothing.
				return;
			}
			
			//テンプレートを一覧に並べる
			ScriptTamplateSet templateSet = new ScriptTamplateSet(fileName);
			this.scriptListBox.Items.AddRange(templateSet.scriptTemplates.ToArray());
		}
		
		/// <summary>テンプレートを選んだら、スクリプトを作って値のコントローラを並べる</summary>
		private void scriptListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ScriptTemplate template = this.scriptListBox.SelectedItem as ScriptTemplate;
			if (template == null) return;
			
			//スクリプトを作り、値の変更を受け取る
			this.script = new ScriptInstance(template);
			this.script.ScriptValueChanged += new EventHandler(script_ScriptValueChanged);
			this.descriptionLabel.Text = template.Description;
			
			//値のラベルとコントローラを、構造の順に1行ずつ並べる
			this.valuePanel.Controls.Clear();
			int top = 3;
			foreach (ValueInstanceBase i in this.script.Values.Values)
			{
				i.Label.Location = new Point(3, top + 3);
				i.Label.Width = 134;
				i.ValueController.Location = new Point(140, top);
				this.valuePanel.Controls.Add(i.Label);
				this.valuePanel.Controls.Add(i.ValueController);
				// Rows stack downward. Each row takes the taller of its label and control plus 6
				// pixels; for example, a 13-pixel label beside a 20-pixel control moves top from 3
				// to 29. The label sits 3 pixels lower so it lines up with the control.
				top += Math.Max(i.Label.Height, i.ValueController.Height) + 6;
			}
			
			ShowPreview();
		}
		
		/// <summary>値が変わったら、プレビューを作り直す</summary>
		private void script_ScriptValueChanged(object sender, EventArgs e)
		{
			ShowPreview();
		}
		
		/// <summary>スクリプトのプレビューを表示する。
		/// 入力途中のアドレスなど、作れないときはその理由を表示する</summary>
		private void ShowPreview()
		{
			try
			{
				this.previewTextBox.Text = this.script.Preview;
			}
			catch (Exception ex)
			{
				this.previewTextBox.Text = ex.Message;
			}
		}
		
		/// <summary>編集中のスクリプトを保存して、一覧に加える</summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			if (this.script == null) return;
			
			//値が正しくなければ知らせて、何も加えない
			StoredScript storedScript;
			try
			{
				// The constructor throws on bad values, such as a short or non-hex address; the
				// message is shown and nothing is listed.
				storedScript = new StoredScript(this.script);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
				return;
			}
			this.storedListBox.Items.Add(storedScript);
		}
		
		/// <summary>保存したスクリプトを選んだら、バイナリ、値、サイズを表示する</summary>
		private void storedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			StoredScript storedScript = this.storedListBox.SelectedItem as StoredScript;
			if (storedScript == null) return;
			
			List<string> lines = new List<string>();
			lines.Add(storedScript.ByteArrayText);
			lines.AddRange(storedScript.ValuesText);
			lines.Add("サイズ: " + storedScript.Size + " バイト");
			this.storedTextBox.Lines = lines.ToArray();
		}
	}
}
