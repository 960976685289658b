using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace template
{
	/// <summary>
	/// Paths, data files and pictures shared by the windows of the program.
	/// </summary>
	public static class Variables
	{
		// the folder of the program, where its data files lie
		private static readonly string appfolder = AppDomain.CurrentDomain.BaseDirectory;

		// holds the version state that the Update request sends
		public static string default_file = Path.Combine(appfolder, "default.txt");

		// holds ignore.xml and bl_quarantines.bli
		public static string Quarantine_filestorer = Path.Combine(appfolder, "Quarantine") + Path.DirectorySeparatorChar;

		// detection statistics
		public static IniFile detectionhistory = new IniFile(Path.Combine(appfolder, "detectionhistory.ini"));

		// a picture embedded in the assembly under its file name
		public static Image ImageFromManifest(string name)
		{
			return Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(name));
		}
	}
}
