/*
 * Checks the configuration conversion on temporary XML files. An old-structure file is written,
 * Konverieren.Do is run on it, and the test inspects the result code, the .old backup and the
 * converted tree. Tasten and Maske build the repeated mask fragments of the old layout as plain
 * strings. A second call checks that a file already at the current structure is left alone. A
 * separate case checks that a file without a readable version is kept rather than replaced by its
 * backup.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace Rundholz.Tests
{
	public class KonvertierenTests
	{
		/// <summary>
		/// Builds a Funktionstasten block with Tastatur1 to Tastatur4, each holding one Taste with
		/// the given Funktion and the Text x.
		/// </summary>
		static string Tasten(string funktion)
		{
			string s = "<Funktionstasten>";
			for (int i = 1; i <= 4; i++)
				s += "<Tastatur" + i + "><Taste><Funktion>" + funktion + "</Funktion><Text>x</Text></Taste></Tastatur" + i + ">";
			return s + "</Funktionstasten>";
		}

		/// <summary>
		/// Builds one old-layout mask: one input row of height 1 inside the container named by
		/// zeilen, the four keyboards with Höhen-Neu, and a Grid with Gesamthoehe 5.
		/// </summary>
		static string Maske(string name, string zeilen = "Eingabezeilen")
		{
			return "<" + name + "><" + zeilen + "><Zeile><Zeilenhoehe>1</Zeilenhoehe></Zeile></" + zeilen + ">" + Tasten("Höhen-Neu") + "<Grid><Gesamthoehe>5</Gesamthoehe></Grid></" + name + ">";
		}

		[Fact]
		public void Do_hebt_alte_Konfiguration_auf_die_aktuelle_Struktur_und_behaelt_die_alte()
		{
			string file = Path.Combine(Path.GetTempPath(), "konv_" + System.Guid.NewGuid() + ".xml");
			string xml = "<Konfiguration><Struktur_Nr>0.19.16.1</Struktur_Nr>" +
				"<Oberflaeche><Auswahl><Listen-Auswahl><Menue><Tab><Taste><Funktion>Höhen-Über</Funktion><Text>Höhen</Text></Taste>" +
				"<Taste><Funktion>Aktivieren</Funktion><Text>Lizenz</Text></Taste></Tab></Menue></Listen-Auswahl>" +
				"<Hoehen-Uebersicht><Maskenname>Höhen</Maskenname></Hoehen-Uebersicht><Einstellungen /></Auswahl>" +
				Maske("Rundholz") + Maske("Schichtholz") + Maske("Mantelvermessung") +
				"<Hoehenvermessung><HV_Hochrechnung /></Hoehenvermessung>" +
				"<Vorbelegungen><EingabezeilenR><Zeile><Zeilenhoehe>1</Zeilenhoehe></Zeile></EingabezeilenR><EingabezeilenS><Zeile><Zeilenhoehe>1</Zeilenhoehe></Zeile></EingabezeilenS>" +
				Tasten("Höhen-Über") + "<Grid><Gesamthoehe>5</Gesamthoehe></Grid></Vorbelegungen></Oberflaeche>" +
				"<Daten><Holzdaten><Optionen><KoordinatenLos>1</KoordinatenLos></Optionen><HA_Rund>x</HA_Rund>" +
				"<Holzsorten><Holzsorte><Name>Fi</Name><UmrFakt>0.7</UmrFakt></Holzsorte></Holzsorten></Holzdaten></Daten>" +
				"<Ausdruck><Aufnahmeliste><Hoehenvermessung /></Aufnahmeliste><Briefkopf><Kopf>x</Kopf></Briefkopf></Ausdruck></Konfiguration>";
			File.WriteAllText(file, xml);
			// Removes a backup left by an earlier run, so the .old check only passes if Do writes
			// the backup now.
			File.Delete(file + ".old");

			// Result 1 means a conversion took place.
			Assert.Equal(1, new Konvertieren.Konverieren().Do(file));

			// The backup keeps the original text character for character.
			Assert.Equal(xml, File.ReadAllText(file + ".old"));
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlNode k = doc.SelectSingleNode("Konfiguration");
			// The structure number becomes the version of the assembly that contains Konverieren.
			Assert.Equal(typeof(Konvertieren.Konverieren).Assembly.GetName().Version.ToString(), k.SelectSingleNode("Struktur_Nr").InnerText);
			Assert.Equal("Ein", k.SelectSingleNode("Daten/Einstellungen/Sounds").InnerText);
			Assert.Null(k.SelectSingleNode("Daten/Holzdaten/HA_Rund"));
			Assert.Null(k.SelectSingleNode("Daten/Holzdaten/Optionen/KoordinatenLos"));
			// The single UmrFakt value moves into UmrFaktoren/UmrFakt/Wert and keeps 0.7.
			Assert.Equal("0.7", k.SelectSingleNode("Daten/Holzdaten/Holzsorten/Holzsorte/UmrFaktoren/UmrFakt/Wert").InnerText);
			// Höhen functions and masks are renamed to Sektions ones, and the Aktivieren key
			// becomes Lizenz.
			Assert.Equal("Sektions-Über", k.SelectSingleNode("Oberflaeche/Auswahl/Listen-Auswahl/Menue/Tab/Taste/Funktion").InnerText);
			Assert.NotNull(k.SelectSingleNode("Oberflaeche/Auswahl/Listen-Auswahl/Menue/Tab/Taste[Funktion='Lizenz']"));
			Assert.Equal("Sektions-Übersicht", k.SelectSingleNode("Oberflaeche/Auswahl/Sektions-Uebersicht/Maskenname").InnerText);
			// die ersetzten Abschnitte gleichen denen der ausgelieferten Konfiguration, wie das Programm sie liest
			XmlDocument aus = new XmlDocument();
			aus.Load(Path.Combine(Path.GetDirectoryName(typeof(App).Assembly.Location), "CALRIRO.Konfiguration.xml"));
			// The shipped configuration also goes through CollapseEmptyElements, so both sides are
			// compared after that same step.
			Konvertieren.Konverieren.CollapseEmptyElements(aus);
			foreach (string a in new string[] { "Oberflaeche/Sektionsvermessung", "Oberflaeche/Auswahl/Einstellungen" })
				Assert.Equal(aus.SelectSingleNode("Konfiguration/" + a).InnerXml, k.SelectSingleNode(a).InnerXml);
			Assert.Equal("Sektions-Neu", k.SelectSingleNode("Oberflaeche/Rundholz/Funktionstasten/Tastatur1/Taste/Funktion").InnerText);
			// Grid sections and the EingabezeilenS rows gain a Grid reference of 1, and
			// Briefkopf/Kopf is dropped.
			Assert.Equal("1", k.SelectSingleNode("Oberflaeche/Rundholz/Grid/Grid-ID").InnerText);
			Assert.Equal("1", k.SelectSingleNode("Oberflaeche/Vorbelegungen/EingabezeilenS/Zeile/Grid").InnerText);
			Assert.Null(k.SelectSingleNode("Ausdruck/Briefkopf/Kopf"));

			// The file is already at the current structure, so this call converts nothing.
			Assert.Equal(0, new Konvertieren.Konverieren().Do(file));
		}

		[Fact]
		public void Do_ohne_lesbare_Version_behaelt_die_Konfiguration_statt_einer_alten_Sicherung()
		{
			string file = Path.Combine(Path.GetTempPath(), "konv_" + System.Guid.NewGuid() + ".xml");
			File.WriteAllText(file, "<Konfiguration><Oberflaeche /></Konfiguration>");
			File.WriteAllText(file + ".old", "<Konfiguration><Struktur_Nr>0.19.16.1</Struktur_Nr></Konfiguration>");

			// Without a Struktur_Nr, Do returns 2. The configuration text stays exactly as
			// written, even though an older .old file exists beside it.
			Assert.Equal(2, new Konvertieren.Konverieren().Do(file));

			Assert.Equal("<Konfiguration><Oberflaeche /></Konfiguration>", File.ReadAllText(file));
		}
	}
}
