// Datenübertragung (J20-J23): DÜ markieren und senden (Export-Ordner, FTP mit Ausdrucken und Fotos, Netlogistik),
// DÜ empfangen (Import-Ordner, Netlogistik-Aufträge), Konfiguration/Kontakte empfangen, Kontakte in den Listenkopf.
// Der FTP-Server ist pyftpdlib (Debian python3-pyftpdlib) auf 127.0.0.1, der Netlogistik-Dienst der Stand-in aus stubs/.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>
	/// xUnit runs the classes of one collection one after another, so these tests never change the
	/// program's globals while tests in other classes of the "Programm" collection are running; the
	/// running program reaches the class through the constructor.
	/// </summary>
	[Collection("Programm")]
	public class TransferTests : IDisposable
	{
		/// <summary>
		/// Handle on the running program: Ui runs a lambda and returns its result, Antworten holds
		/// queued dialog answers, Meldungen collects shown messages, and Warten polls a condition.
		/// </summary>
		readonly Programm p;
		/// <summary>
		/// Snapshot of the ten globals that the tests overwrite. Dispose casts them back by
		/// position, so its indices must follow the order of the array built in the constructor.
		/// </summary>
		readonly object[] gesichert;
		/// <summary>
		/// A fresh folder for each test instance, because xUnit builds a new instance for every
		/// test; Dispose deletes it.
		/// </summary>
		readonly string tmp = Path.Combine(Path.GetTempPath(), "due" + Guid.NewGuid().ToString("N"));

		// jede Prüfung beginnt wie mit einer INI ohne FTP-Export und Netlogistik (DÜ über die Ordner)
		public TransferTests(Programm p)
		{
			this.p = p;
			Directory.CreateDirectory(tmp);
			// The snapshot must be taken before the overrides below, or Dispose would restore the
			// test values instead of the program's own.
			gesichert = p.Ui(() => new object[] { Globals.bFtpDue, Globals.bNetlogistikDue, Globals.ftpServer, Globals.ftpPassword, Globals.netlogistikServer,
				Globals.pfadKontakteDir, Globals.pfadKonfigDir, Globals.kontakte1, Globals.theApp.bAutoBackup, Globals.theApp.iDueMark });
			p.Ui(() =>
			{
				// The chained assignment sets all three flags to false, so sending and receiving
				// go through the export and import folders.
				Globals.bFtpDue = Globals.bNetlogistikDue = Globals.theApp.bAutoBackup = false;
				// With 1, btDueMark marks the list "A" without asking, as J20 expects. The state
				// test switches to 3 to get the ALLE/NEUE question.
				Globals.theApp.iDueMark = 1;
				if (Globals.theApp.activeForm != Globals.theApp.formSelFile)		// andere Tests lassen das Programm auf ihrer Maske
					Globals.theApp.SwitchToForm("FormSelFile");
			});
			// Switching forms can start timer1 and its checks; the first test step must not run
			// while they are pending.
			Ruhe();
		}

		public void Dispose()
		{
			// The casts below unbox by position; a changed type or order in the constructor's
			// array throws InvalidCastException here.
			object[] g = gesichert;
			p.Ui(() =>
			{
				Globals.bFtpDue = (bool)g[0]; Globals.bNetlogistikDue = (bool)g[1]; Globals.ftpServer = (string)g[2]; Globals.ftpPassword = (string)g[3];
				Globals.netlogistikServer = (string)g[4]; Globals.pfadKontakteDir = (string)g[5]; Globals.pfadKonfigDir = (string)g[6];
				Globals.kontakte1 = (string)g[7]; Globals.theApp.bAutoBackup = (bool)g[8]; Globals.theApp.iDueMark = (int)g[9];
			});
			// A folder that can't be removed only leaves files in the temp path and doesn't fail
			// the test.
			try { Directory.Delete(tmp, true); } catch (IOException) { }
		}

		[Fact]
		public void J20_Markieren_und_Senden_legt_die_Liste_im_Export_Ordner_ab()
		{
			// One Los and two wood rows, all with DU_STAT 0, so "A" exports both.
			Importieren(Liste("T20A", Los(0) + Holzdaten(Holz(1, 0), Holz(2, 0))));
			Waehlen("T20A");
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("A", Kopf("T20A", "DU_MARK"));
			Klick(Sel, "btSenden_Click");
			Assert.Equal("DÜ erfolgreich abgeschlossen!", Letzte());
			XmlDocument doc = Export("T20A");
			Assert.Equal("T20A", doc.SelectSingleNode("Liste/Kopfdaten/LISTE").InnerText);
			Assert.Equal(2, doc.SelectNodes("Liste/Holzdaten/Holz").Count);
			// A successful send clears the mark, raises DU_ANZAHL from 0 to 1 and turns each
			// DU_STAT 0 into 1.
			Assert.Equal("", Kopf("T20A", "DU_MARK"));
			Assert.Equal("1", Kopf("T20A", "DU_ANZAHL"));
			Assert.Equal(new[] { 1L, 1L }, Spalte(Globals.theApp.dsHolzdaten, "T20A", "DU_STAT"));
			// Temporary files of the send are expected to be removed from the temp path.
			Assert.Empty(Directory.GetFiles(Globals.temppath, "T20A_*"));
		}

		// Markieren: Alle / Neue / Abbruch, erneutes Markieren hebt auf; Senden: nur DU_STAT 0/2 bei "Neue",
		// danach 0->1, 2->3, DU_ANZAHL+1; ohne Markierung, ohne Holzdaten und mit einzeln markiertem Los die Meldungen des Codes
		[Fact]
		public void DUe_Zustaende_beim_Markieren_und_Senden()
		{
			// Header DU_STAT 2, rows with 0, 1 and 2. "Neue" should export rows 1 and 3 and leave
			// row 2, whose status is 1, untouched.
			Importieren(Liste("T20N", Los(0) + Holzdaten(Holz(1, 0), Holz(2, 1), Holz(3, 2)), 2));
			Waehlen("T20N");
			p.Ui(() => Globals.theApp.iDueMark = 3);
			// Each queued answer serves the next dialog. Cancel on the question leaves the list
			// unmarked.
			p.Antworten.Enqueue(DialogResult.Cancel);
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("", Kopf("T20N", "DU_MARK"));
			// No picks "NEUE" and marks "N"; the asserted message proves the question was shown.
			p.Antworten.Enqueue(DialogResult.No);
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("Bitte wählen Sie die Art der DÜ: ALLE Eingaben oder nur NEUE Eingaben übertragen?", Letzte());
			Assert.Equal("N", Kopf("T20N", "DU_MARK"));
			// A click on a marked list removes the mark. No answer is queued here, so this click
			// is expected not to ask.
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("", Kopf("T20N", "DU_MARK"));
			p.Antworten.Enqueue(DialogResult.No);
			Klick(Sel, "btDueMark_Click");
			Klick(Sel, "btSenden_Click");
			XmlDocument doc = Export("T20N");
			List<string> hnr = new List<string>();
			foreach (XmlNode h in doc.SelectNodes("Liste/Holzdaten/Holz")) hnr.Add(h.SelectSingleNode("HNr").InnerText);
			Assert.Equal(new[] { "1", "3" }, hnr);
			// Traced: row 1 goes 0->1, row 2 stays 1, row 3 goes 2->3; the header goes 2->3.
			Assert.Equal(new[] { 1L, 1L, 3L }, Spalte(Globals.theApp.dsHolzdaten, "T20N", "DU_STAT"));
			Assert.Equal("3", Kopf("T20N", "DU_STAT"));
			Assert.Equal("1", Kopf("T20N", "DU_ANZAHL"));

			// The first send already removed the mark, so a second send without marking gets the
			// hint.
			Klick(Sel, "btSenden_Click");
			Assert.Equal("Bitte zuerst Liste zur DÜ markieren!", Letzte());

			Importieren(Liste("T20L", ""));
			Waehlen("T20L");
			// Back to 1, so the only dialog is the question about missing wood data, answered with
			// No.
			p.Ui(() => Globals.theApp.iDueMark = 1);
			p.Antworten.Enqueue(DialogResult.No);
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("Keine Holzdaten vorhanden. Trotzdem zur DÜ markieren?", Letzte());
			Assert.Equal("", Kopf("T20L", "DU_MARK"));

			// The Los carries its own "A" mark, which blocks marking the whole list.
			Importieren(Liste("T20M", "<Losdaten><Los><LOS>1</LOS><DU_MARK>A</DU_MARK><DU_STAT>0</DU_STAT></Los></Losdaten>" + Holzdaten(Holz(1, 0))));
			Waehlen("T20M");
			Klick(Sel, "btDueMark_Click");
			Assert.Equal("Mindestens ein Los ist zur DÜ markiert! Das Markieren der Liste ist nicht möglich!", Letzte());
			Assert.Equal("", Kopf("T20M", "DU_MARK"));
		}

		// die Abschnitte der <Liste>: Version und DU_Struktur vorn, je Tabelle ein Abschnitt, Mantel- und Sektionsvermessung
		// mit ihren Unterknoten, interne Felder entfernt, Zahlen mit ihren Nachkommastellen; der Import liest sie wieder ein
		[Fact]
		public void Export_XML_Abschnitte_und_Wiedereinlesen()
		{
			// Nested rows: the measurement itself has ID_TYPE 3, the sample stem 1 and the sum row
			// 2. The import stores them as flat rows in that order (asserted as 3,1,2).
			string mantel = "<Manteldaten><Mantelvermessung><ID_TYPE>3</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><FM_GES>12.50</FM_GES><STUECK_GES>40</STUECK_GES><DU_STAT>0</DU_STAT>"
				+ "<Probestaemme><Probe><ID_TYPE>1</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><LANG>5.0</LANG><DM>30</DM><FM>0.35</FM><ABZUG_CM>1.00</ABZUG_CM><DU_STAT>0</DU_STAT></Probe></Probestaemme>"
				+ "<Summensaetze><Summe><ID_TYPE>2</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><HA>FI</HA><STUECK>1</STUECK><DU_STAT>0</DU_STAT></Summe></Summensaetze></Mantelvermessung></Manteldaten>";
			// Same nesting for section measurement: the main row has ID_TYPE 2 and the height row
			// 1.
			string sektion = "<Sektionsdaten><Sektionsvermessung><ID_TYPE>2</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><RM>10.00</RM><DU_STAT>0</DU_STAT>"
				+ "<Sektionen><Hoehe><ID_TYPE>1</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><SEKTION>1</SEKTION><TEIL>A vorne</TEIL><HOEHE>1.20</HOEHE><DU_STAT>0</DU_STAT></Hoehe></Sektionen></Sektionsvermessung></Sektionsdaten>";
			// The Waldort with identity_id 77 and the wood row's WO_ID 77 test the remapping of
			// the reference. The second price row has no Preis and is expected to be left out of
			// the export.
			Importieren(Liste("T20X", Los(0)
				+ "<Polterdaten><Polter><LOS>1</LOS><POLTER>4</POLTER><GRUPPE>Rundholz</GRUPPE><DU_STAT>0</DU_STAT><UUID>{p-T20X}</UUID></Polter></Polterdaten>"
				+ "<Waldortdaten><Waldort><identity_id>77</identity_id><WO_NAME>Buchenhang</WO_NAME><DU_STAT>0</DU_STAT></Waldort></Waldortdaten>"
				+ "<NF_Daten><Nummernfolge><NF>1</NF><NF1>Nord</NF1><DU_STAT>0</DU_STAT></Nummernfolge></NF_Daten>"
				+ "<Holzdaten><Holz><ID_TYPE>1</ID_TYPE><LOS>1</LOS><POLTER>4</POLTER><HNr>1</HNr><HA>FI</HA><LANG>4.5</LANG><DM>32</DM><FM>0.36</FM><WO_ID>77</WO_ID><Schaetz>1</Schaetz><DU_STAT>0</DU_STAT></Holz></Holzdaten>"
				+ mantel + sektion
				+ "<Vorbeldaten><Vorbelegung><ID_TYPE>1</ID_TYPE><HA>FI</HA><LANG>5.0</LANG><DU_STAT>0</DU_STAT></Vorbelegung></Vorbeldaten>"
				+ "<Preisdaten><Preise><HA>FI</HA><Preis>85.50</Preis><DU_STAT>0</DU_STAT></Preise><Preise><HA>KI</HA><DU_STAT>0</DU_STAT></Preise></Preisdaten>"));
			// The Waldort gets a new identity on import. WO_ID must point to it, not to the 77
			// from the file.
			long wo = Spalte(Globals.theApp.dsWaldortdaten, "T20X", "identity_id")[0];
			Assert.Equal(new[] { wo }, Spalte(Globals.theApp.dsHolzdaten, "T20X", "WO_ID"));
			Assert.Equal(new[] { 3L, 1L, 2L }, Spalte(Globals.theApp.dsManteldaten, "T20X", "ID_TYPE"));
			Assert.Equal(new[] { 2L, 1L }, Spalte(Globals.theApp.dsSektionsdaten, "T20X", "ID_TYPE"));

			// The import XML has no Geoobjekte section, so one row is appended through the dataset
			// to get a GEO_INFO section into the export.
			long idx = Id("T20X");
			p.Ui(() =>
			{
				ClassDbDataset g = Globals.theApp.dsGeoobjekte;
				// Spalte leaves datasets filtered by ID_FILE; Reset(null) drops any filter before
				// the row is appended.
				g.Reset(null);
				g.MoveLast();
				g.MoveNext();
				g.ClearFields();
				g.Field("ID_FILE").lVal = idx;
				g.Field("TEXT").strVal = "Hochsitz";
				g.Field("DU_STAT").lVal = 0;
				g.SaveDs();
			});
			Waehlen("T20X");
			Klick(Sel, "btDueMark_Click");
			Klick(Sel, "btSenden_Click");
			XmlDocument doc = Export("T20X");
			XmlElement liste = doc.DocumentElement;
			Assert.Equal("Liste", liste.Name);
			Assert.Equal("Version", liste.ChildNodes[0].Name);
			// Version is the running assembly's version, not the one in the imported XML.
			Assert.Equal(p.Ui(() => Globals.theApp.GetAssemblyVersion()), liste.ChildNodes[0].InnerText);
			Assert.Equal("DU_Struktur", liste.ChildNodes[1].Name);
			List<string> abschnitte = new List<string>();
			// Text content shows up as "#text"; an empty section would give an empty second part.
			foreach (XmlNode n in liste.ChildNodes) abschnitte.Add(n.Name + "/" + (n.FirstChild == null ? "" : n.FirstChild.Name));
			Assert.Equal(new[] { "Version/#text", "DU_Struktur/#text", "Kopfdaten/LISTE", "Losdaten/Los", "Polterdaten/Polter", "Waldortdaten/Waldort", "NF_Daten/Nummernfolge",
				"Holzdaten/Holz", "Manteldaten/Mantelvermessung", "Sektionsdaten/Sektionsvermessung", "Vorbeldaten/Vorbelegung", "Preisdaten/Preise", "Geoobjekte/GEO_INFO" }, abschnitte);
			Assert.Equal("Hochsitz", Text(doc, "Liste/Geoobjekte/GEO_INFO/TEXT"));
			// Numbers keep the decimals written in the input: DM "30" without a point, LANG "5.0",
			// Preis "85.50".
			Assert.Equal("30", Text(doc, "Liste/Manteldaten/Mantelvermessung/Probestaemme/Probe/DM"));
			Assert.Equal("5.0", Text(doc, "Liste/Manteldaten/Mantelvermessung/Probestaemme/Probe/LANG"));
			Assert.Equal("FI", Text(doc, "Liste/Manteldaten/Mantelvermessung/Summensaetze/Summe/HA"));
			Assert.Equal("A vorne", Text(doc, "Liste/Sektionsdaten/Sektionsvermessung/Sektionen/Hoehe/TEIL"));
			Assert.Equal("4.5", Text(doc, "Liste/Holzdaten/Holz/LANG"));
			Assert.Equal("85.50", Text(doc, "Liste/Preisdaten/Preise/Preis"));
			Assert.Equal(1, doc.SelectNodes("Liste/Preisdaten/Preise").Count);
			// Schaetz and ABZUG_CM were in the input and must not appear in the export.
			foreach (string intern in new[] { "DU_MARK", "HNR_LAST", "HNRSET", "SEL_LOS", "AUTO_VB", "Schaetz", "ABZUG_CM", "RECHNUNG" })
				Assert.Equal(0, doc.GetElementsByTagName(intern).Count);

			// dieselbe Datei als andere Liste wieder eingelesen: Untertabellen flach, Werte wie vorher
			doc.SelectSingleNode("Liste/Kopfdaten/LISTE").InnerText = "T20Y";
			// A new UUID is needed too, because the import refuses a list whose LISTE or UUID
			// already exists (see J21).
			doc.SelectSingleNode("Liste/Kopfdaten/UUID").InnerText = "{T20Y}";
			Importieren(doc.OuterXml);
			Assert.Equal(new[] { 3L, 1L, 2L }, Spalte(Globals.theApp.dsManteldaten, "T20Y", "ID_TYPE"));
			// lVal holds the number without its decimal point: 4.5 reads back as 45 and 85.50 as
			// 8550.
			Assert.Equal(new[] { 45L }, Spalte(Globals.theApp.dsHolzdaten, "T20Y", "LANG"));
			Assert.Equal(new[] { 8550L }, Spalte(Globals.theApp.dsPreisdaten, "T20Y", "Preis"));
			// On the second import WO_ID is again remapped to that import's new Waldort identity.
			Assert.Equal(Spalte(Globals.theApp.dsWaldortdaten, "T20Y", "identity_id"), Spalte(Globals.theApp.dsHolzdaten, "T20Y", "WO_ID"));

			// eine Liste ohne Waldorte: WO_ID bleibt, wie sie in der Datei steht, ohne die Zuordnung der vorigen Einlesung
			Importieren(Liste("T20Z", Los(0) + Holzdaten("<Holz><ID_TYPE>1</ID_TYPE><LOS>1</LOS><HNr>1</HNr><HA>FI</HA><WO_ID>" + wo + "</WO_ID><DU_STAT>0</DU_STAT></Holz>")));
			// With no Waldort section there is nothing to map, so the file's value is stored
			// unchanged.
			Assert.Equal(new[] { wo }, Spalte(Globals.theApp.dsHolzdaten, "T20Z", "WO_ID"));
		}

		[Fact]
		public void J20_Senden_per_FTP_mit_Ausdrucken_und_Fotos_und_an_Netlogistik_falsches_FTP_Passwort()
		{
			// Without python3 the test returns early and counts as passed.
			string root = FtpServer(out int port);
			if (root == null) return;
			// Starts the service on a free port and sets Dienstadresse, which the globals below
			// read.
			Netlogistik.Dienst dienst = Dienst();
			try
			{
				string uuid = "{T20F-polter}";
				Importieren(Liste("T20F", "<Polterdaten><Polter><LOS>1</LOS><POLTER>1</POLTER><DU_STAT>0</DU_STAT><UUID>" + uuid + "</UUID></Polter></Polterdaten>" + Holzdaten(Holz(1, 0))));
				string foto = null, druck = null;
				p.Ui(() =>
				{
					Directory.CreateDirectory(Path.Combine(Globals.fotopath, "T20F"));
					// The name joins the list name, 1, the polter UUID from the import and 01 with
					// '#'. The later check looks for exactly this name on the server.
					foto = Path.Combine(Globals.fotopath, "T20F", "T20F#1#" + uuid + "#01.jpg");
					using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(8, 8)) b.Save(foto, System.Drawing.Imaging.ImageFormat.Jpeg);
					Directory.CreateDirectory(Globals.ausdruckpath);
					druck = Path.Combine(Globals.ausdruckpath, "T20F.pdf");
					// Only the PDF header is written, so the file on the server can be compared as
					// text.
					File.WriteAllText(druck, "%PDF-1.4");
					Globals.bFtpDue = true;
					Globals.ftpServer = "127.0.0.1:" + port;
					Globals.ftpPassword = "rundholz";
					Globals.bNetlogistikDue = true;
					Globals.netlogistikServer = Dienstadresse;
				});
				Waehlen("T20F");
				Klick(Sel, "btDueMark_Click");
				Klick(Sel, "btSenden_Click");
				// With both targets switched on, the Netlogistik message is the last one, after
				// the FTP transfer.
				Assert.Equal("Netlogistik-Upload erfolgreich abgeschlossen!", Letzte());
				string[] xml = Directory.GetFiles(Path.Combine(root, "export"), "T20F_*.xml");
				Assert.Single(xml);
				Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(root, "ausdruck", "T20F.pdf")));
				Assert.True(File.Exists(Path.Combine(root, "foto", Path.GetFileName(foto))));
				Assert.Equal("1", Kopf("T20F", "DU_ANZAHL"));
				string liste = "", fehler = "";
				ServiceClient client = new ServiceClient(new BasicHttpBinding(), new EndpointAddress(Dienstadresse));
				// GetListe returns the list that was uploaded. On false, fehler becomes the
				// assertion message.
				Assert.True(client.GetListe("rundholz", "rundholz", "T20F", null, null, ref liste, ref fehler), fehler);
				client.Close();
				XmlDocument hoch = new XmlDocument();
				hoch.LoadXml(liste);
				Assert.Equal("1", hoch.SelectSingleNode("Liste/Holzdaten/Holz/HNr").InnerText);

				// falsches FTP-Passwort: Meldung des Codes, die Liste bleibt markiert und ungezählt
				p.Ui(() => Globals.ftpPassword = "falsch");
				Klick(Sel, "btDueMark_Click");
				Klick(Sel, "btSenden_Click");
				// The message names the file being sent, whose name starts with the list name and
				// '_'.
				Assert.StartsWith("Fehler bei der Übertragung.\r\nT20F_", Letzte());
				Assert.Equal("A", Kopf("T20F", "DU_MARK"));
				Assert.Equal("1", Kopf("T20F", "DU_ANZAHL"));
				// Still only the file from the first send; the failed transfer put nothing in
				// export.
				Assert.Single(Directory.GetFiles(Path.Combine(root, "export"), "T20F_*.xml"));
				// The failed send kept the mark, so a further click removes it.
				Klick(Sel, "btDueMark_Click");
				Assert.Equal("", Kopf("T20F", "DU_MARK"));
			}
			finally
			{
				// Both servers are stopped even after a failed assertion; later tests pick new
				// free ports.
				dienst.Beenden();
				FtpStoppen();
			}
		}

		// Import-Ordner: zwei Listen werden Listen mit ihren Zeilen (Dateien gelöscht); gleiche LISTE oder gleiche UUID
		// wird mit der Meldung des Codes abgelehnt (Datei bleibt), eine Datei ohne Kopfdaten ebenso
		[Fact]
		public void J21_Empfangen_aus_dem_Import_Ordner_und_Ablehnung_vorhandener_Listen()
		{
			string import = p.Ui(() => Globals.importpath);
			// The import folder may not exist yet, for example after the Netlogistik test has
			// deleted it.
			Directory.CreateDirectory(import);		// der Benutzer legt die Dateien in den Import-Ordner
			File.WriteAllText(Path.Combine(import, "a.xml"), Liste("T21A", Los(0) + Holzdaten(Holz(1, 1), Holz(2, 1))));
			File.WriteAllText(Path.Combine(import, "b.xml"), Liste("T21B", Holzdaten(Holz(1, 1))));
			Klick(Sel, "btEmpfangen_Click");
			Assert.Equal("Import abgeschlossen!", Letzte());
			// Files that were imported are deleted from the import folder.
			Assert.Empty(Directory.GetFiles(import, "*.xml"));
			// LANG 5.0 of each row reads back as 50 (decimal point dropped).
			Assert.Equal(new[] { 50L, 50L }, Spalte(Globals.theApp.dsHolzdaten, "T21A", "LANG"));
			Assert.Single(Spalte(Globals.theApp.dsHolzdaten, "T21B", "DM"));
			Assert.Single(Spalte(Globals.theApp.dsLosdaten, "T21A", "LOS"));
			Assert.Equal("Meier", Kopf("T21A", "LISTE2"));

			// Header count before the rejected files; it must stay the same afterwards.
			int listen = p.Ui(() => Globals.theApp.dsKopfdaten.RecordCount);
			// Same LISTE as the existing T21A, different UUID: refused because of the name.
			File.WriteAllText(Path.Combine(import, "c.xml"), Liste("T21A", Holzdaten(Holz(9, 1)), 0, "{anders}"));
			Klick(Sel, "btEmpfangen_Click");
			Assert.Equal("Liste 'T21A' existiert bereits, daher Import nicht möglich!", Letzte());
			// A refused file stays in the folder. It is deleted here so the next click doesn't
			// report it again.
			File.Delete(Path.Combine(import, "c.xml"));
			// New name, but the UUID of T21B: refused as well, and the message names the incoming
			// list.
			File.WriteAllText(Path.Combine(import, "d.xml"), Liste("T21C", "", 0, "{T21B}"));
			Klick(Sel, "btEmpfangen_Click");
			Assert.Equal("Liste 'T21C' existiert bereits, daher Import nicht möglich!", Letzte());
			Assert.True(File.Exists(Path.Combine(import, "d.xml")));
			File.Delete(Path.Combine(import, "d.xml"));
			Assert.Equal(listen, p.Ui(() => Globals.theApp.dsKopfdaten.RecordCount));
			Assert.Equal(new[] { 50L, 50L }, Spalte(Globals.theApp.dsHolzdaten, "T21A", "LANG"));
			// Called directly, bypassing the folder. Without Kopfdaten ImportFile returns false
			// and reports the missing header.
			Assert.False(p.Ui(() => Sel.ImportFile("<Liste><Holzdaten/></Liste>")));
			Assert.Equal("Kopfdaten fehlen!", Letzte());
		}

		// Netlogistik: DÜ-Empfangen -> Auftrags-Download (FormEinstellungen 17) -> Auftrags-Auswahl (FormSelPolter 99) -> GetListe
		[Fact]
		public void J21_Netlogistik_Auftraege_herunterladen()
		{
			// With the folder gone, the check on T21N_*.xml below also shows that the download
			// creates it.
			if (Directory.Exists(p.Ui(() => Globals.importpath)))		// frische Installation: ohne Import-Ordner
				Directory.Delete(p.Ui(() => Globals.importpath), true);
			Netlogistik.Dienst dienst = Dienst();
			try
			{
				// The LISTE2 value is swapped so that the filter on the download form matches only
				// this list.
				string xml = Liste("T21N", Holzdaten(Holz(1, 1), Holz(2, 1)), 1, "{T21N}").Replace("<LISTE2>Meier</LISTE2>", "<LISTE2>Waldbauer21</LISTE2>");
				string fehler = "";
				ServiceClient client = new ServiceClient(new BasicHttpBinding(), new EndpointAddress(Dienstadresse));
				// Puts the list onto the service so that the download has something to offer.
				Assert.True(client.UploadPolter("rundholz", "rundholz", null, xml, ref fehler), fehler);
				client.Close();
				p.Ui(() => { Globals.bNetlogistikDue = true; Globals.netlogistikServer = Dienstadresse; });
				// With Netlogistik on, Empfangen opens the download form instead of reading the
				// import folder.
				Klick(Sel, "btEmpfangen_Click");
				FormEinstellungen fe = p.Ui(() => p.app.activeForm as FormEinstellungen);
				Assert.NotNull(fe);
				p.Ui(() =>
				{
					// The range encloses the list's DATUM, and tbLISTE2 filters on the value set
					// above. Enter opens the selection of matching lists.
					fe.tbDATUM_VON.SetValue("01.12.2026");
					fe.tbDATUM_BIS.SetValue("31.12.2026");
					fe.tbLISTE2.SetValue("Waldbauer21");
					fe.btEnter_Click(null, null);
				});
				FormSelPolter sp = p.Ui(() => p.app.activeForm as FormSelPolter);
				Assert.NotNull(sp);
				Assert.Equal(1, p.Ui(() => sp.gridFiles.Rows.Count));
				Assert.Equal("T21N", p.Ui(() => sp.gridFiles.Rows[0].StringData[0]));
				Klick(sp, "btDel_Click");
				Klick(sp, "btEnter_Click");
				Assert.Equal(0, p.Ui(() => sp.Hilf));
				// The list may appear only after Enter returns. Id gives -1 until then, so this
				// polls up to 100 times 100 ms.
				for (int i = 0; i < 100 && Id("T21N") <= 0; i++)
					System.Threading.Thread.Sleep(100);
				// On failure all collected messages are shown joined with " | ".
				Assert.True(Spalte(Globals.theApp.dsHolzdaten, "T21N", "HNr").Length == 2, string.Join(" | ", p.Meldungen.ToArray()));
				Assert.Equal(new[] { 1L, 2L }, Spalte(Globals.theApp.dsHolzdaten, "T21N", "HNr"));
				// The downloaded XML is kept in the import folder. Deleting it keeps a later
				// Empfangen from importing T21N again.
				Assert.Single(Directory.GetFiles(p.Ui(() => Globals.importpath), "T21N_*.xml"));
				foreach (string f in Directory.GetFiles(p.Ui(() => Globals.importpath), "T21N_*.xml")) File.Delete(f);
			}
			finally
			{
				dienst.Beenden();
			}
		}

		// Kontakte aus dem Kontakte-Import-Ordner und vom FTP-Server; falsches Passwort und fehlende Konfiguration melden sich
		[Fact]
		public void J22_Kontakte_und_Konfiguration_empfangen()
		{
			// Both the source folder and the target file lie in tmp, so Dispose removes them.
			string ordner = Path.Combine(tmp, "Kontakte-Import"), ziel = Path.Combine(tmp, "Kontakte1.txt");
			Directory.CreateDirectory(ordner);
			File.WriteAllText(Path.Combine(ordner, "Kontakte1.txt"), "Name;Ort\nOrdner GmbH;Adorf\n");
			p.Ui(() => { Globals.pfadKontakteDir = ordner; Globals.kontakte1 = ziel; });
			// Copies Kontakte1.txt from the contacts folder over the target file kontakte1.
			Klick(Sel, "btKontakte_Click");
			Assert.Equal("Name;Ort\nOrdner GmbH;Adorf\n", File.ReadAllText(ziel));

			// A folder that doesn't exist gives one message, an empty existing folder another.
			p.Ui(() => Globals.pfadKonfigDir = Path.Combine(tmp, "leer"));
			Klick(Sel, "btKonfig_Click");
			Assert.Equal("Zugriff auf Verzeichnis '" + Path.Combine(tmp, "leer") + "' nicht möglich!", Letzte());
			Directory.CreateDirectory(Path.Combine(tmp, "leer"));
			Klick(Sel, "btKonfig_Click");
			Assert.Equal("Keine Konfiguration gefunden!", Letzte());

			string root = FtpServer(out int port);
			if (root == null) return;
			try
			{
				File.WriteAllText(Path.Combine(root, "kontakte", "Kontakte1.txt"), "Name;Ort\nFtp KG;Bstadt\n");
				// Without a contacts folder the contacts come from the server's "kontakte"
				// directory.
				p.Ui(() => { Globals.pfadKontakteDir = null; Globals.ftpServer = "127.0.0.1:" + port; Globals.ftpPassword = "rundholz"; });
				Klick(Sel, "btKontakte_Click");
				Assert.Equal("Name;Ort\nFtp KG;Bstadt\n", File.ReadAllText(ziel));
				p.Ui(() => Globals.ftpPassword = "falsch");
				// The server file changes, but with the wrong password the target must keep the
				// previous content. The message names the server address.
				File.WriteAllText(Path.Combine(root, "kontakte", "Kontakte1.txt"), "Name;Ort\nNeu;Cdorf\n");
				Klick(Sel, "btKontakte_Click");
				Assert.Equal("Fehler bei der Übertragung.\r\n127.0.0.1:" + port, Letzte());
				Assert.Equal("Name;Ort\nFtp KG;Bstadt\n", File.ReadAllText(ziel));
			}
			finally
			{
				FtpStoppen();
			}
		}

		// Kontakt suchen (Listenkopf "Käufer", Suche -> FormKontakte) und in die Kopffelder Käufer/Straße/Ort übernehmen
		[Fact]
		public void J23_Kontakt_in_den_Listenkopf_uebernehmen()
		{
			string datei = Path.Combine(tmp, "Kontakte1.txt");
			// Two of the three names contain "Holz", so the lower-case search term below must
			// match regardless of case.
			File.WriteAllText(datei, "Name;Strasse;Ort\nSaegewerk Holzmann GmbH;Waldweg 3;Adorf\nBerger Holzhandel;Talstrasse 10;Bstadt\nMeier Transporte;Ring 1;Cdorf\n");
			p.Ui(() => Globals.kontakte1 = datei);
			Importieren(Liste("T23", Holzdaten(Holz(1, 1))));
			Waehlen("T23");
			// Opens the header form FormKopf for the selected list.
			Klick(Sel, "btKopf2_Click");
			FormKopf kopf = p.Ui(() => p.app.activeForm as FormKopf);
			Assert.NotNull(kopf);
			p.Ui(() => ((TextBoxDb)Feld(kopf, "tbSuche1")).SetValue("holz"));
			Klick(kopf, "btSuche1_Click");
			FormKontakte fk = p.Ui(() => p.app.activeForm as FormKontakte);
			Assert.NotNull(fk);
			MyGrid grid = (MyGrid)Feld(fk, "gridPrev");
			Assert.Equal(2, p.Ui(() => grid.Rows.Count));
			// Row 1 is the second match; Enter takes it over and returns to FormKopf.
			p.Ui(() => { grid.ActiveRowIndex = 1; fk.btEnter_Click(null, null); });
			Assert.Same(kopf, p.Ui(() => p.app.activeForm));
			// LISTE5, LISTE6 and LISTE7 take name, street and town of the chosen row.
			Assert.Equal(new[] { "Berger Holzhandel", "Talstrasse 10", "Bstadt" }, p.Ui(() => new[] { kopf.Field("LISTE5").strVal, kopf.Field("LISTE6").strVal, kopf.Field("LISTE7").strVal }));
			// The values are in the form only until Enter stores them in the header record.
			p.Ui(() => kopf.btEnter_Click(null, null));
			Assert.Equal("Bstadt", Kopf("T23", "LISTE7"));
		}

		// ---------------- Hilfen ----------------

		// letzte Meldung einer Übertragung (die Demo-Hinweise der Lizenzprüfung beim Zeigen der Listen-Auswahl zählen nicht)
		string Letzte()
		{
			// Takes the list's lock while searching. FindLast returns null when no message passes
			// the filter.
			lock (p.Meldungen)
				return p.Meldungen.FindLast(m => !m.StartsWith("Demo-Zeitraum abgelaufen") && !m.StartsWith("Sie arbeiten mit einer Demoversion"));
		}

		/// <summary>
		/// Fetched anew on each use, on the UI thread.
		/// </summary>
		FormSelFile Sel { get { return p.Ui(() => Globals.theApp.formSelFile); } }

		/// <summary>
		/// Set by Dienst(); a test must start the service before it uses this address.
		/// </summary>
		string Dienstadresse;

		Netlogistik.Dienst Dienst()
		{
			// The port is chosen before start, so the service and the client URL agree.
			int port = FreierPort();
			Dienstadresse = "http://127.0.0.1:" + port + "/Service.svc";
			Netlogistik.Dienst d = new Netlogistik.Dienst(port, null);
			d.Starten();
			return d;
		}

		/// <summary>
		/// A list file with a header. The UUID defaults to "{" + liste + "}", and stat goes into
		/// the header's DU_STAT. The J21 Netlogistik test replaces the fixed LISTE2 element by
		/// string match, so its literal text must stay as it is.
		/// </summary>
		static string Liste(string liste, string rest, int stat = 0, string uuid = null)
		{
			return "<Liste><Version>3.26.20.345</Version><DU_Struktur>0026</DU_Struktur><Kopfdaten><LISTE>" + liste + "</LISTE><DATUM>05.12.2026</DATUM><LISTE2>Meier</LISTE2><DU_STAT>"
				+ stat + "</DU_STAT><UUID>" + (uuid ?? "{" + liste + "}") + "</UUID></Kopfdaten>" + rest + "</Liste>";
		}

		/// <summary>
		/// One Los with number 1.
		/// </summary>
		static string Los(int stat)
		{
			return "<Losdaten><Los><LOS>1</LOS><DATUM>05.12.2026</DATUM><DU_STAT>" + stat + "</DU_STAT></Los></Losdaten>";
		}

		static string Holzdaten(params string[] holz)
		{
			return "<Holzdaten>" + string.Concat(holz) + "</Holzdaten>";
		}

		/// <summary>
		/// DM is 20 + hnr, e.g. hnr 2 gives 22, so rows differ. LANG 5.0 reads back as 50.
		/// </summary>
		static string Holz(int hnr, int stat)
		{
			return "<Holz><ID_TYPE>1</ID_TYPE><LOS>1</LOS><POLTER>1</POLTER><HNr>" + hnr + "</HNr><HA>FI</HA><LANG>5.0</LANG><DM>" + (20 + hnr) + "</DM><FM>0.30</FM><STUECK>1</STUECK><DU_STAT>" + stat + "</DU_STAT></Holz>";
		}

		void Importieren(string xml)
		{
			// InitDialog reloads the list selection so the new list can be chosen. The last
			// message becomes the failure text when ImportFile returns false.
			Assert.True(p.Ui(() => { bool ok = Globals.theApp.formSelFile.ImportFile(xml); Globals.theApp.formSelFile.InitDialog(); return ok; }), Letzte());
			Ruhe();
		}

		/// <summary>
		/// Compares LISTE with its spaces removed against the name; -1 means no such list, which
		/// the polling loop in the Netlogistik test relies on.
		/// </summary>
		long Id(string liste)
		{
			return p.Ui(() =>
			{
				ClassDbDataset k = Globals.theApp.dsKopfdaten;
				for (k.MoveFirst(); !k.Eof; k.MoveNext())
					if (k.Load("LISTE").GetNoSpacesValue() == liste) return (long)k.Identity;
				return -1L;
			});
		}

		/// <summary>
		/// Sets the grid's active row to the dataset index of the matching header; the loop doesn't
		/// stop, so the last match wins.
		/// </summary>
		void Waehlen(string liste)
		{
			p.Ui(() =>
			{
				ClassDbDataset k = Globals.theApp.dsKopfdaten;
				Globals.theApp.formSelFile.InitDialog();
				for (k.MoveFirst(); !k.Eof; k.MoveNext())
					if (k.Load("LISTE").GetNoSpacesValue() == liste)
						((MyGrid)Feld(Globals.theApp.formSelFile, "gridFiles")).ActiveRowIndex = k.Index;
			});
			Ruhe();
		}

		/// <summary>
		/// Gives null when the list doesn't exist, because no identity equals -1.
		/// </summary>
		string Kopf(string liste, string feld)
		{
			long id = Id(liste);
			return p.Ui(() =>
			{
				ClassDbDataset k = Globals.theApp.dsKopfdaten;
				for (k.MoveFirst(); !k.Eof; k.MoveNext())
					if (k.Identity == id) return k.Load(feld).GetNoSpacesValue();
				return null;
			});
		}

		/// <summary>
		/// Reset filters ds on the list's ID_FILE and leaves it filtered. "identity_id" reads the
		/// record identity instead of a field; every other field is read as lVal.
		/// </summary>
		long[] Spalte(ClassDbDataset ds, string liste, string feld)
		{
			long id = Id(liste);
			return p.Ui(() =>
			{
				List<long> l = new List<long>();
				ds.Reset("ID_FILE = " + id);
				for (ds.MoveFirst(); !ds.Eof; ds.MoveNext())
					l.Add(feld == "identity_id" ? (long)ds.Identity : (long)ds.Load(feld).lVal);
				return l.ToArray();
			});
		}

		/// <summary>
		/// Fails unless exactly one export file exists for the list name.
		/// </summary>
		XmlDocument Export(string liste)
		{
			string[] f = Directory.GetFiles(p.Ui(() => Globals.exportpath), liste + "_*.xml");
			Assert.Single(f);
			XmlDocument doc = new XmlDocument();
			doc.Load(f[0]);
			return doc;
		}

		/// <summary>
		/// Null when the path selects nothing.
		/// </summary>
		static string Text(XmlDocument doc, string pfad)
		{
			XmlNode n = doc.SelectSingleNode(pfad);
			return n == null ? null : n.InnerText;
		}

		/// <summary>
		/// Walks up the base types, because GetField with NonPublic doesn't find private fields
		/// declared in a base class. Returns null if no class has the field.
		/// </summary>
		static object Feld(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) return f.GetValue(o);
			}
			return null;
		}

		// ein Handler des Formulars, wie ihn die Taste auslöst
		void Klick(object form, string handler)
		{
			// Calls the handler on the UI thread with a null sender and empty event args, then
			// waits like after a real click.
			p.Ui(() => form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
			Ruhe();
		}

		// InitDialog der Listen-Auswahl startet timer1 mit den Startprüfungen (Lizenz/Demo): abwarten, bis sie durch sind
		void Ruhe()
		{
			// Done when no modal form is open and timer1 has stopped.
			System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)Feld(Sel, "timer1");
			p.Warten(() =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal) return false;
				return !t.Enabled;
			});
		}

		static int FreierPort()
		{
			// Port 0 lets the system pick a free port; the listener is stopped so that the server
			// can bind it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		Process ftp;

		// pyftpdlib auf 127.0.0.1 mit den Verzeichnissen der INI; null, wenn das Debian-Paket fehlt
		string FtpServer(out int port)
		{
			// Set before the early return, because an out parameter must be assigned on every
			// path.
			port = FreierPort();
			if (!File.Exists("/usr/bin/python3")) return null;
			string root = Path.Combine(tmp, "ftp");
			// The subfolders that the tests read and write on the server.
			foreach (string d in new[] { "export", "ausdruck", "foto", "konfiguration", "kontakte" })
				Directory.CreateDirectory(Path.Combine(root, d));
			// pyftpdlib options: -i and -p give address and port, -u and -P the login, -w allows
			// writing, -d the root folder.
			ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u rundholz -P rundholz -w -d \"" + root + "\"")
				{ UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			// Reading both redirected streams keeps the pipes drained, so the server doesn't block
			// on a full pipe.
			ftp.BeginErrorReadLine();
			ftp.BeginOutputReadLine();
			// Up to 50 tries 100 ms apart; the first accepted TCP connection means the server is
			// ready. A server that exits gives null.
			for (int i = 0; i < 50; i++)
			{
				try { using (new TcpClient("127.0.0.1", port)) return root; }
				catch (SocketException) { Thread.Sleep(100); }
				if (ftp.HasExited) return null;
			}
			return null;
		}

		void FtpStoppen()
		{
			// Errors are ignored, for example when the process has already ended.
			try { ftp.Kill(); ftp.WaitForExit(5000); } catch (Exception) { }
		}
	}
}
