/*
 * User control that pairs a six-character text box, starting at "000000", with a public button;
 * its Text property reads and writes the text box directly.
 */
using System;
using System.Windows.Forms;

namespace PokeScripter.Ver001
{
	/// <summary>アドレスを16進数6桁で入力するコントローラ</summary>
	public partial class AddressValueController : UserControl
	{
		/// <summary>アドレス"000000"から始める</summary>
		public AddressValueController()
		{
			InitializeComponent();
		}
		
		/// <summary>入力されたアドレス(16進数6桁)</summary>
		public override string Text
		{
			get { return this.textBox1.Text; }
			set { this.textBox1.Text = value; }
		}
		
		/// <summary>テキストボックスの変更を、このコントロールの変更として伝える</summary>
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Re-raising the event lets listeners on this control see each edit typed into the
			// inner box.
			this.OnTextChanged(e);
		}
	}
}
