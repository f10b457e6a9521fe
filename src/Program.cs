/*
 * Starts the program: enables visual styles, turns off compatible GDI+ text rendering by default,
 * and runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using PokeScripter.Ver001;

namespace PokeScripter
{
	/// <summary>プログラムの開始点</summary>
	static class Program
	{
		/// <summary>メインウィンドウを開く</summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
