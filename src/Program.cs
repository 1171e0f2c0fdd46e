/*
 * Starts the application by running the colour extraction form as the main window.
 */
using System;
using System.Windows.Forms;

namespace ColorExtraction_Sample
{
	static class Program
	{
		#region Main()
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form_ColorExtraction_Sample());
		}
		#endregion
	}
}
