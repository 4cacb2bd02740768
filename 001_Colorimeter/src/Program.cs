using System;
using System.Windows.Forms;

namespace Colorimeter
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] Args)
		{
			// Visual styles and the text rendering default must be set before any window is
			// created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(Args));
		}
	}
}
