namespace PokeScripter.Ver001
{
	partial class MainForm
	{
		/// <summary>必要なデザイナ変数です。</summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>使用中のリソースをすべてクリーンアップします。</summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード
		
		/// <summary>デザイナ サポートに必要なメソッドです。</summary>
		private void InitializeComponent()
		{
			this.scriptListBox = new System.Windows.Forms.ListBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.valuePanel = new System.Windows.Forms.Panel();
			this.previewTextBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.storedListBox = new System.Windows.Forms.ListBox();
			this.storedTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// scriptListBox
			// 
			this.scriptListBox.Location = new System.Drawing.Point(12, 12);
			this.scriptListBox.Name = "scriptListBox";
			this.scriptListBox.Size = new System.Drawing.Size(160, 400);
			this.scriptListBox.TabIndex = 0;
			this.scriptListBox.SelectedIndexChanged += new System.EventHandler(this.scriptListBox_SelectedIndexChanged);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(184, 12);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(300, 36);
			this.descriptionLabel.TabIndex = 1;
			// 
			// valuePanel
			// 
			this.valuePanel.AutoScroll = true;
			this.valuePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valuePanel.Location = new System.Drawing.Point(184, 52);
			this.valuePanel.Name = "valuePanel";
			this.valuePanel.Size = new System.Drawing.Size(300, 250);
			this.valuePanel.TabIndex = 2;
			// 
			// previewTextBox
			// 
			this.previewTextBox.Location = new System.Drawing.Point(184, 310);
			this.previewTextBox.Multiline = true;
			this.previewTextBox.Name = "previewTextBox";
			this.previewTextBox.ReadOnly = true;
			this.previewTextBox.Size = new System.Drawing.Size(300, 70);
			this.previewTextBox.TabIndex = 3;
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(409, 389);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 4;
			this.addButton.Text = "追加";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// storedListBox
			// 
			this.storedListBox.Location = new System.Drawing.Point(496, 12);
			this.storedListBox.Name = "storedListBox";
			this.storedListBox.Size = new System.Drawing.Size(200, 220);
			this.storedListBox.TabIndex = 5;
			this.storedListBox.SelectedIndexChanged += new System.EventHandler(this.storedListBox_SelectedIndexChanged);
			// 
			// storedTextBox
			// 
			this.storedTextBox.Location = new System.Drawing.Point(496, 240);
			this.storedTextBox.Multiline = true;
			this.storedTextBox.Name = "storedTextBox";
			this.storedTextBox.ReadOnly = true;
			this.storedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.storedTextBox.Size = new System.Drawing.Size(200, 172);
			this.storedTextBox.TabIndex = 6;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(708, 424);
			this.Controls.Add(this.scriptListBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.valuePanel);
			this.Controls.Add(this.previewTextBox);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.storedListBox);
			this.Controls.Add(this.storedTextBox);
			this.Name = "MainForm";
			this.Text = "PokeScripter";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		
		private System.Windows.Forms.ListBox scriptListBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Panel valuePanel;
		private System.Windows.Forms.TextBox previewTextBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ListBox storedListBox;
		private System.Windows.Forms.TextBox storedTextBox;
	}
}
