using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.XPath;
using InstantMessengerCleaner;

namespace Brivevex_lbl
{
	/// <summary>
	/// The scan engine: matches the CRC-32 of each file against the signature list.
	/// </summary>
	public static class CRC32
	{
		/// <summary>
		/// Scans the user's application-data folder, or with fullscan the whole user profile,
		/// and puts each detection into ScanState.Detections.
		/// </summary>
		public static void start_engine(bool fullscan)
		{
			ScanState.Detections = new Dictionary<string, string>();

			Dictionary<uint, string> signatures = new Dictionary<uint, string>();
			XPathNavigator Snav = new XPathDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "signatures.xml")).CreateNavigator();
			XPathNodeIterator Iterator = Snav.Select("/signatures/items");
			while (Iterator.MoveNext())
			{
				uint crc = uint.Parse(Iterator.Current.SelectSingleNode("crc").Value, NumberStyles.HexNumber);
				signatures[crc] = Iterator.Current.SelectSingleNode("id").Value;
			}

			string folder = Environment.GetFolderPath(fullscan ? Environment.SpecialFolder.UserProfile : Environment.SpecialFolder.ApplicationData);
			scan_folder(folder, signatures);
		}

		private static void scan_folder(string folder, Dictionary<uint, string> signatures)
		{
			string[] files;
			string[] folders;
			try
			{
				files = Directory.GetFiles(folder);
				folders = Directory.GetDirectories(folder);
			}
			catch (Exception)
			{
				// a folder that is missing or can't be listed is nothing to scan
				return;
			}

			foreach (string file in files)
			{
				if (frm_overview._ignored.Contains(file)) continue;
				try
				{
					System.IO.Hashing.Crc32 crc = new System.IO.Hashing.Crc32();
					using (FileStream stream = File.OpenRead(file)) crc.Append(stream);
					string id;
					if (signatures.TryGetValue(crc.GetCurrentHashAsUInt32(), out id)) ScanState.Detections[file] = id;
				}
				catch (Exception)
				{
					// a file that can't be read is skipped
				}
			}

			foreach (string subfolder in folders) scan_folder(subfolder, signatures);
		}
	}
}
