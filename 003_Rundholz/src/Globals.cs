// Der globale Zustand des Programms: die App, die XML-Konfiguration, die Pfade und Zugangsdaten aus der INI
// und die Tabellen, die InitKonfig aus den Holzdaten der Konfiguration fuellt.
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Rundholz
{
	/// <summary>
	/// All fields are static and unsynchronised, so every mask and thread sees and changes the same
	/// values.
	/// </summary>
	public static class Globals
	{
		public static App theApp;
		public static string apptext;

		// XML-Konfiguration (Globals.konfigoberflaeche), Wurzel <Konfiguration>
		public static XmlDocument doc;
		public static XmlNode node_konfig;

		// Dateien und Pfade (INI)
		public static string programpath, inidatei, inidatei_orig, inipath, geoviewerini, konfigoberflaeche, logodatei, temppath;
		public static string kontakte1, kontakte2, kontakte3, kontakte4, kontakte5, pfadKontakteDir, pfadKonfigDir;
		public static string exportpath, exportpath2, importpath, ausdruckpath, fotopath, fotoexportpath, backuppath;
		public static string strDbAuswahl, strDbAuswahlIni, strKonfigAuswahl, strKonfigAuswahlIni, strGisExe, strGisParameter;
		public static string konvertierung, konvert_db;
		public static string dbext = ".sdf";
		/// <summary>
		/// Separator of the running platform, for example "\" on Windows and "/" on Linux.
		/// </summary>
		public static string strSlash = Path.DirectorySeparatorChar.ToString();
		public static string due_struktur = "0026";		// DB-Struktur der exportierten Tabellen

		// FTP / Netlogistik
		public static string ftpServer, ftpUsername, ftpPassword, ftpFilesDir, ftpFotoDir, ftpPrintDir, ftpKonfigDir, ftpKontakteDir;
		public static string netlogistikServer, netlogistikUsername, netlogistikPassword;
		public static bool bFtpDue, bFtps, bNetlogistikDue, bBelvarexDue;

		// [Allgemein]
		public static bool multistart, herunterfahren1, herunterfahren2;

		// GeoViewer: Lizenzschluessel und Demo-Status liefert nur die GeoViewer-Lizenzierung, keiner gilt vorab
		public static string geoviewerlicense, geoviewerlicenseplus, geoviewerlicenseJalrofen, geoviewerlicenseplusJalrofen, geoviewerlicensereg;
		public static string geoviewererror, geoviewerdays;
		public static int iErstinitialisierung;
		public static bool bLocationSensor;

		// Lizenz / Hinweise
		public static bool bDeactivate, showbackuponce, showdemoonceaday, showdemoonceadaygeoviewer = true;
		public static long showtooold;

		// Zustand der Erfassung
		public static bool bPolterListe = true;		// Polterzuordnung Liste, "Los" setzt false
		public static string strPolterListe;
		public static bool bFragePolterNeu, bSV_Changed, bSvHochrechnungFirstTime;
		public static int iFixHeight, iKeyHeight, iStklCount;

		// Holzarten (je Tastatur 15 Tasten x 4 Seiten)
		public static string[] tcHA = Texte(60), tcHA_Rinde = Texte(60), tcHA_Haupt = Texte(12);
		public static char[] tcHA_Gruppe = new char[60];
		public static byte[] tcHA_Tabnum = new byte[60];

		// Holzsorten
		public static string[] tcHS = Texte(60), tcHS_KB = Texte(60), tcHS_Einheit = Texte(60), tcHS_Haupt = Texte(12);
		public static byte[] iHS_Type = new byte[60], iHS_Gruppe = new byte[60];

		// Gueteklassen; ohne Gkl-Favoriten zeigt die Favoritentastatur die Hauptklassen
		public static string[] tcGKL = Texte(60), tcGKL_KB = Texte(60), tcGKL_Haupt = Texte(12);
		/// <summary>
		/// This is the same array object as tcGKL_Haupt, not a copy. Entries written there show up
		/// here until tcGKL_x is assigned another array.
		/// </summary>
		public static string[] tcGKL_x = tcGKL_Haupt;
		public static int[] iGKL_R = new int[60], iGKL_IL = new int[60], iGKL_S = new int[60], iGKL_LAS = new int[60];

		// Staerkeklassen; tcSTKL_H = Stammklassen der Heilbronner Sortierung (Gruppe Rund-H)
		public static string[] tcSTKL = Texte(60), tcSTKL_KB = Texte(60);
		/// <summary>
		/// Only the first six entries get H1 to H6; the remaining 54 are empty strings.
		/// </summary>
		public static string[] tcSTKL_H = Texte(60, "H1", "H2", "H3", "H4", "H5", "H6");
		public static byte[] bSTKL_Gruppe = new byte[60];
		public static int[] iSTKL_Von = new int[60], iSTKL_Bis = new int[60], iSTKL_Faktor = new int[60];

		// Entrindungen (Tastatur 5 x 1)
		public static string[] tcENTR = Texte(5), tcENTR_Lang = Texte(5);
		public static byte[] iENTR = new byte[5];
		public static bool[] bENTRaktiv = new bool[5];

		// Listen aus Konfiguration und Datenbank (werden beim Fuellen neu angelegt)
		public static string[] tcKal, tcKal_Lang, tcNutz, tcNutz_Lang, tcFrei1, tcFrei1_Lang, tcFrei2, tcFrei2_Lang, tcFrei3, tcFrei3_Lang;
		public static string[] tcAUSWAHL, tcAUSWAHL_Lang, tcLOS, tcPOLTER, tcNF, tcVORBEL;
		public static long[] iLOS, iPOLTER, iNF, iVORBEL;

		// feste Auswahlen: Polter-Gruppe (Rundholz, Schichtholz, Mantel-, Sektionsvermessung), Holznummern-Folge
		public static string[] tcGRUPPE = { "Rundholz", "Schicht", "Mantel", "Sektion" };
		public static string[] tcHNRSET = { "Liste", "Los", "Durch" };
		public static string[] tcHNRSET_Lang = { "je Liste", "je Los", "durchgehend" };
		public static string[] tcWALDORT_SELECT = { "WO : " };

		// Textfelder beginnen leer (""), nicht null: die Tastaturen und Schleifen lesen jeden Eintrag
		static string[] Texte(int laenge, params string[] werte)
		{
			// Values beyond laenge are dropped and missing ones become "", for example Texte(3,
			// "a") gives { "a", "", "" }.
			string[] a = new string[laenge];
			for (int i = 0; i < laenge; i++)
				a[i] = i < werte.Length ? werte[i] : "";
			return a;
		}

		// schreibt die Konfiguration zurueck, UTF-8 wie ReadConfig sie liest
		public static void SaveXml()
		{
			// Without a loaded document or a file name nothing is written and no error is raised.
			if (doc == null || konfigoberflaeche == null)
				return;
			// false truncates the existing file; Encoding.UTF8 writes a byte order mark first.
			using (StreamWriter sw = new StreamWriter(konfigoberflaeche, false, Encoding.UTF8))
			{
				XmlWriterSettings einstellungen = new XmlWriterSettings();
				einstellungen.Indent = true;
				// Line ends are CRLF on every platform, so the file keeps one form wherever it is
				// saved.
				einstellungen.NewLineChars = "\r\n";
				using (XmlWriter w = XmlWriter.Create(sw, einstellungen))
					doc.Save(w);
			}
		}

		public static void WriteLog(string s)
		{
			try
			{
				// With programpath still null the log goes to the current directory. Any failure
				// is swallowed, so logging never breaks the caller.
				using (StreamWriter w = File.AppendText(Path.Combine(programpath ?? "", "CALRIRO.Rundholz.log")))
					w.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + s);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns a copy with one character replaced, e.g. ReplaceAt("0026", 3, '7') gives "0027".
		/// The index must lie in 0..Length-1, otherwise IndexOutOfRangeException.
		/// </summary>
		public static string ReplaceAt(string s, int index, char c)
		{
			char[] a = s.ToCharArray();
			a[index] = c;
			return new string(a);
		}
	}
}
