/*
 * Wraps an INI file path with the IniParser library. Each read and each write parses the whole
 * file again as UTF-8, and a write saves it back without a byte-order mark.
 */
using System.Text;
using IniParser;
using IniParser.Model;

namespace template
{
	/// <summary>
	/// Reads and writes the values of an INI file.
	/// </summary>
	public class IniFile
	{
		private readonly string path;

		private readonly FileIniDataParser parser = new FileIniDataParser();

		public IniFile(string INIPath)
		{
			path = INIPath;
		}

		public string IniReadValue(string Section, string Key)
		{
			return parser.ReadFile(path, Encoding.UTF8)[Section][Key];
		}

		public void IniWriteValue(string Section, string Key, string Value)
		{
			IniData data = parser.ReadFile(path, Encoding.UTF8);
			data[Section][Key] = Value;
			parser.WriteFile(path, data, new UTF8Encoding(false));
		}
	}
}
