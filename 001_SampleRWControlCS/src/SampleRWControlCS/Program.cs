using System;
using System.Windows.Forms;

namespace TalleLix.Demonstrate.SampleRWControlCS
{
	/// <summary>
	/// アプリケーションの開始
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new MainForm() );
		}
	}
}
