using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Brivevex_lbl
{
	/// <summary>
	/// Finds the processes that run from a file, so that they can be ended before it is deleted.
	/// </summary>
	public static class Kill_file
	{
		/// <summary>
		/// The running processes whose main module is the given file.
		/// </summary>
		public static List<Process> GetProcessesByPath(string path)
		{
			List<Process> found = new List<Process>();
			foreach (Process process in Process.GetProcesses())
			{
				try
				{
					if (string.Equals(process.MainModule.FileName, path, StringComparison.OrdinalIgnoreCase)) found.Add(process);
				}
				catch (Exception)
				{
					// a process whose module can't be read is passed over
				}
			}
			return found;
		}
	}
}
