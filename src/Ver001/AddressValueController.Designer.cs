namespace PokeScripter.Ver001
{
	partial class AddressValueController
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
		
		#region コンポーネント デザイナで生成されたコード
		
		/// <summary>デザイナ サポートに必要なメソッドです。</summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(0, 1);
			this.textBox1.MaxLength = 6;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(70, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "000000";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(74, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(46, 22);
			this.button1.TabIndex = 1;
			this.button1.Text = "参照";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// AddressValueController
			// 
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Name = "AddressValueController";
			this.Size = new System.Drawing.Size(120, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion
		
		private System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.Button button1;
	}
}
