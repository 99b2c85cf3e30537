// Die Ressourcen des Programms. Die Bilddateien gehoeren nicht zum Quellbaum: jedes Bild ist ein leerer,
// transparenter Platzhalter in der Groesse, in der die Masken es zeigen (Tasten skalieren ihre Bilder selbst).
// BuildDate ist das Erstellungsdatum aus dem Assembly-Attribut "BuildDate", sonst das Datum dieser Fassung.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Rundholz.Properties
{
	/// <summary>
	/// Supplies the program's images and icon, built in code. Each getter creates a new object on
	/// every access, so callers never share an instance.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Returns the value of the first assembly metadata entry with the key BuildDate; without
		/// one it returns a fixed fallback string.
		/// </summary>
		internal static string BuildDate
		{
			get
			{
				foreach (AssemblyMetadataAttribute a in typeof(Resources).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
					if (a.Key == "BuildDate")
						return a.Value;
				return "2026-12-10";
			}
		}

		/// <summary>
		/// Creates a new n x n bitmap. Its pixels start zeroed, so the image is fully transparent.
		/// </summary>
		static Bitmap Leer(int n) { return new Bitmap(n, n); }

		// Programmsymbol der Masken: ein leeres 32x32-Symbol (ICO mit einem 32-Bit-Bild)
		internal static System.Drawing.Icon MobileForst
		{
			get
			{
				// Builds a single-image ICO in memory: the directory header, then one entry
				// pointing to the bitmap at offset 22.
				MemoryStream ms = new MemoryStream();
				BinaryWriter w = new BinaryWriter(ms);
				w.Write((short)0); w.Write((short)1); w.Write((short)1);
				w.Write((byte)32); w.Write((byte)32); w.Write((short)0); w.Write((short)1); w.Write((short)32);
				// The image size is the 40-byte BITMAPINFOHEADER, plus 32 x 32 pixels at 4 bytes
				// each, plus an AND mask of 32 rows at 4 bytes each.
				w.Write(40 + 32 * 32 * 4 + 32 * 4); w.Write(22);
				// The header height is 64, twice the icon's 32, as ICO requires, because it counts
				// the colour image and the AND mask together.
				w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)32);
				// Zeroes the rest of the header and all pixel and mask bytes; with 32-bit pixels,
				// alpha 0 makes the icon transparent.
				w.Write(new byte[24 + 32 * 32 * 4 + 32 * 4]);
				ms.Position = 0;
				return new System.Drawing.Icon(ms);
			}
		}

		// Schaltflaechen 48x39 (Suche, Foto)
		internal static Bitmap Lupe { get { return Leer(32); } }
		/// <summary>
		/// Square 32-pixel image, like Lupe.
		/// </summary>
		internal static Bitmap Camera { get { return Leer(32); } }

		// Maskensymbole (iconForm 35/50), Schaltflaechenbilder 71x72 / 101x97, Tastenbilder
		internal static Bitmap Add { get { return Leer(48); } }
		internal static Bitmap Address { get { return Leer(48); } }
		internal static Bitmap arrow_down { get { return Leer(48); } }
		internal static Bitmap arrow_left { get { return Leer(48); } }
		internal static Bitmap arrow_right { get { return Leer(48); } }
		internal static Bitmap arrow_up { get { return Leer(48); } }
		internal static Bitmap Auswahl { get { return Leer(48); } }
		internal static Bitmap Back { get { return Leer(48); } }
		internal static Bitmap Backspace_Red { get { return Leer(48); } }
		internal static Bitmap Backup { get { return Leer(48); } }
		internal static Bitmap Camera2 { get { return Leer(48); } }
		internal static Bitmap Config { get { return Leer(48); } }
		internal static Bitmap Contract { get { return Leer(48); } }
		internal static Bitmap Default { get { return Leer(48); } }
		internal static Bitmap Del { get { return Leer(48); } }
		internal static Bitmap Delete { get { return Leer(48); } }
		internal static Bitmap Delete_Db { get { return Leer(48); } }
		internal static Bitmap Delete_Satz { get { return Leer(48); } }
		internal static Bitmap Download { get { return Leer(48); } }
		internal static Bitmap Empty { get { return Leer(48); } }
		internal static Bitmap Exchange { get { return Leer(48); } }
		internal static Bitmap First { get { return Leer(48); } }
		internal static Bitmap Gps { get { return Leer(48); } }
		internal static Bitmap Icon { get { return Leer(48); } }
		internal static Bitmap Info { get { return Leer(48); } }
		internal static Bitmap InputField { get { return Leer(48); } }
		internal static Bitmap Karte { get { return Leer(48); } }
		internal static Bitmap Key { get { return Leer(48); } }
		internal static Bitmap Kluppe { get { return Leer(48); } }
		internal static Bitmap Last { get { return Leer(48); } }
		internal static Bitmap Mark_transfer { get { return Leer(48); } }
		internal static Bitmap Minus { get { return Leer(48); } }
		internal static Bitmap Modell { get { return Leer(48); } }
		internal static Bitmap New { get { return Leer(48); } }
		internal static Bitmap Ok { get { return Leer(48); } }
		internal static Bitmap Ok_Black { get { return Leer(48); } }
		internal static Bitmap Ok_White { get { return Leer(48); } }
		internal static Bitmap Open { get { return Leer(48); } }
		internal static Bitmap Plus { get { return Leer(48); } }
		internal static Bitmap Preiseingabe { get { return Leer(48); } }
		internal static Bitmap Print_preview { get { return Leer(48); } }
		internal static Bitmap Printer { get { return Leer(48); } }
		internal static Bitmap Reboot { get { return Leer(48); } }
		internal static Bitmap Rechner { get { return Leer(48); } }
		internal static Bitmap Restore { get { return Leer(48); } }
		internal static Bitmap Return { get { return Leer(48); } }
		internal static Bitmap Search { get { return Leer(48); } }
		internal static Bitmap Shift { get { return Leer(48); } }
		internal static Bitmap Signum { get { return Leer(48); } }
		internal static Bitmap Sound { get { return Leer(48); } }
		internal static Bitmap tab { get { return Leer(48); } }
		internal static Bitmap Truck { get { return Leer(48); } }
		internal static Bitmap Upload { get { return Leer(48); } }
		internal static Bitmap Wood { get { return Leer(48); } }
	}
}
