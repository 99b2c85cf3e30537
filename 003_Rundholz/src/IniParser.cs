// Liest eine INI-Datei ([Abschnitt], Schluessel=Wert; Kommentare mit ; oder #).
// GetValue liefert null, wenn Datei, Abschnitt oder Schluessel fehlen.
using System;
using System.Collections.Generic;
using System.IO;

namespace Rundholz
{
	public class IniParser
	{
		/// <summary>
		/// Key is section + "\n" + key, compared without case; keys above the first section header
		/// use the empty section.
		/// </summary>
		private Dictionary<string, string> werte = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public IniParser(string datei)
		{
			if (datei == null || !File.Exists(datei))
				return;
			string abschnitt = "";
			foreach (string zeile in File.ReadAllLines(datei))
			{
				string z = zeile.Trim();
				if (z.Length == 0 || z[0] == ';' || z[0] == '#')
					continue;
				if (z[0] == '[' && z.EndsWith("]"))
				{
					abschnitt = z.Substring(1, z.Length - 2).Trim();
					continue;
				}
				int pos = z.IndexOf('=');
				// Skips lines without '=' and lines with an empty key.
				if (pos <= 0)
					continue;
				string wert = z.Substring(pos + 1).Trim();
				// Strips quotes only when both ends have one: Name = "abc" gives abc.
				if (wert.Length > 1 && wert[0] == '"' && wert[wert.Length - 1] == '"')
					wert = wert.Substring(1, wert.Length - 2);
				string schluessel = abschnitt + "\n" + z.Substring(0, pos).Trim();
				// When a key repeats within a section, the first value wins.
				if (!werte.ContainsKey(schluessel))
					werte.Add(schluessel, wert);
			}
		}

		public string GetValue(string section, string key)
		{
			string wert;
			return werte.TryGetValue(section + "\n" + key, out wert) ? wert : null;
		}
	}
}
