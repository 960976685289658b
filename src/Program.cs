using System;
using System.Windows.Forms;

namespace InstantMessengerCleaner
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			frm_overview overview = new frm_overview();
			overview.Args = args;
			Application.Run(overview);
		}
	}
}
