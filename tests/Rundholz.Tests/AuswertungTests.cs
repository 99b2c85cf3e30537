/*
 * Tests that drive the running program's forms the way a user would and check the summaries, price
 * lists and printouts they produce. Each test builds its own list with Liste from fixed wood
 * records, so every expected sum below can be traced back to those records. Form handlers and
 * private fields are reached by reflection (Klick, Feld), and every access to forms and datasets
 * goes through p.Ui. Form() reads the active form's name, which is how each step checks where
 * navigation has led. Several tests write printer, text and surcharge settings into the shared
 * configuration, and later steps read those values back.
 */
using System;
using System.IO;
using System.Reflection;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// J17 Summen und Vorschau, J18 Preise, J19 Ausdruck: eine Liste mit Holz, über die Datasets angelegt wie die Formulare es tun
	[Collection("Programm")]
	public class AuswertungTests
	{
		/// <summary>
		/// Shared fixture: Ui runs a delegate and returns its value, Warten waits until a condition
		/// holds, and Meldungen and LetzteMeldung expose the messages shown so far.
		/// </summary>
		readonly Programm p;

		/// <summary>
		/// xUnit passes in the Programm instance shared by the "Programm" collection, so all tests
		/// here act on the same application and database state.
		/// </summary>
		public AuswertungTests(Programm p)
		{
			this.p = p;
		}

		/// <summary>
		/// Reads an instance field, public or not, by name. An unknown name makes GetField return
		/// null and the call then throws, and a wrong T fails the cast.
		/// </summary>
		static T Feld<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Appends a record from alternating name/value pairs: a string goes to strVal and anything
		/// else goes to lVal, with null becoming an empty long?. An odd number of arguments runs
		/// past the array end.
		/// </summary>
		static void Satz(ClassDbDataset ds, params object[] werte)
		{
			// The cursor goes to the last record and one step past it, then the fields are
			// cleared, so SaveDs stores a new record instead of changing an existing one.
			ds.MoveLast();
			ds.MoveNext();
			ds.ClearFields();
			for (int i = 0; i < werte.Length; i += 2)
			{
				if (werte[i + 1] is string)
					ds.Field((string)werte[i]).strVal = (string)werte[i + 1];
				else
					ds.Field((string)werte[i]).lVal = werte[i + 1] == null ? (long?)null : Convert.ToInt64(werte[i + 1]);
			}
			// These are set after the caller's pairs, so they win over any pair with the same
			// name.
			ds.Field("DU_STAT").lVal = 0;
			ds.Field("UUID").strVal = Guid.NewGuid().ToString();
			ds.SaveDs();
		}

		/// <summary>
		/// Amounts are in hundredths: lang 40 is 4.0 m, fm 38 is 0.38 fm, rm 1000 is 10 rm and
		/// preis 5000 is 50.00. Type 1 (Rundholz) stores the length in LANG, type 2 (Schichtholz)
		/// in AHL, and the other field gets 0.
		/// </summary>
		static void Holz(long id, int typ, int los, string ha, string hs, string gkl, string stkl, int lang, int dm, int rm, int fm, int stueck, int? preis)
		{
			Satz(Globals.theApp.dsHolzdaten, "ID_FILE", id, "ID_TYPE", typ, "NF", 0, "LOS", los, "POLTER", 0, "HNr", 0, "KLST_N", 0,
				"HA", ha, "HS", hs, "GKL", gkl, "STKL", stkl, "LANG", typ == 1 ? lang : 0, "AHL", typ == 2 ? lang : 0, "DM", dm,
				"RM", rm, "FM", fm, "STUECK", stueck, "Preis", preis, "WO_ID", 0);
		}

		// Liste mit Losen 1 und 2: Rundholz, Schichtholz, Mantel- und Sektionsvermessung; in der Listen-Auswahl markiert
		long Liste(string name)
		{
			// Totals built here: Rundholz Los 1 is 0.38 + 0.63 = 1.01 fm and Los 2 is 0.95 + 0.11
			// + 0.14 = 1.20 fm. Schichtholz is 7.00 fm in Los 1, Mantel 12.00 fm with 30 pieces in
			// Los 2, and Sektion 3.50 fm in Los 2.
			long l = p.Ui(delegate
			{
				App app = Globals.theApp;
				app.dsKopfdaten.Reset(null);
				Satz(app.dsKopfdaten, "LISTE", name, "DATUM", DateTime.Now.ToString("dd.MM.yyyy"), "HNRSET", "Liste");
				// Read right after SaveDs, so it is the key of the header just written, which
				// every dependent record uses as ID_FILE.
				long id = (long)app.dsKopfdaten.Identity;
				// Each dependent dataset is filtered to the new list before records are added, so
				// navigation on it only sees this list.
				app.dsLosdaten.Reset("ID_FILE = " + id);
				Satz(app.dsLosdaten, "ID_FILE", id, "LOS", 1);
				Satz(app.dsLosdaten, "ID_FILE", id, "LOS", 2);
				app.dsHolzdaten.Reset("ID_FILE = " + id);
				Holz(id, 1, 1, "Fi", "L", "B", "L3a", 40, 35, 0, 38, 1, null);	// 4,0 m, 0,38 fm
				Holz(id, 1, 1, "Fi", "L", "B", "L3a", 50, 40, 0, 63, 1, null);
				Holz(id, 1, 2, "Ei", "L", "A", "L4", 60, 45, 0, 95, 1, null);
				Holz(id, 1, 2, "Bu", "IL", "C", "L2a", 30, 22, 0, 11, 1, null);
				Holz(id, 1, 2, "Fi", "L", "B", "L3a", 20, 30, 0, 14, 1, 5000);	// Einzelpreis 50,00
				Holz(id, 2, 1, "Fi", "IS", "", "", 100, 0, 1000, 700, 1, null);	// 10 rm, 7 fm
				app.dsManteldaten.Reset("ID_FILE = " + id);
				Satz(app.dsManteldaten, "ID_FILE", id, "ID_TYPE", 2, "LOS", 2, "POLTER", 0, "HA", "Fi", "HS", "L", "GKL", "B", "STKL", "L2b", "FM_GES", 1200, "STUECK_GES", 30, "WO_ID", 0);
				app.dsSektionsdaten.Reset("ID_FILE = " + id);
				Satz(app.dsSektionsdaten, "ID_FILE", id, "ID_TYPE", 2, "LOS", 2, "POLTER", 0, "HA", "Ki", "HS", "IS", "HA_Proz", 100, "GKL_Proz", 100, "RM", 500, "FM", 350, "STUECK", 1, "WO_ID", 0);
				app.SwitchToForm("FormSelFile");
				app.dsKopfdaten.MoveFirst();
				// Searches from the first header for the first one with this name, so list names
				// must differ between tests that share the database.
				while (app.dsKopfdaten.Load("LISTE").GetNoSpacesValue() != name)
					app.dsKopfdaten.MoveNext();
				// The grid row index equals the dataset index, which makes the new list the
				// selected one.
				Feld<MyGrid>(app.formSelFile, "gridFiles").ActiveRowIndex = app.dsKopfdaten.Index;
				return id;
			});
			// wie ein Benutzer warten, bis die Listen-Auswahl ihre Startprüfungen (timer1) erledigt hat
			p.Warten(delegate { return !Feld<System.Windows.Forms.Timer>(Globals.theApp.formSelFile, "timer1").Enabled; });
			Assert.Equal("FormSelFile", Form());
			return l;
		}

		static void Klick(object form, string name)
		{
			// Invokes a handler, even a private one, with null sender and null event arguments.
			form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, new object[] { null, null });
		}

		string Form()
		{
			return p.Ui(delegate { return Globals.theApp.activeForm.Name; });
		}

		string Summe()
		{
			return p.Ui(delegate { return Feld<MyRichTextBox>(Globals.theApp.formEvalDisp, "gridGesamtsumme").Text; });
		}

		/// <summary>
		/// Uses the current culture, so under a German culture 2.21 becomes "2,21", the same text
		/// that appears in the summary box.
		/// </summary>
		static string F(double d)
		{
			return string.Format("{0:0.00}", d);
		}

		// Listen-Auswahl "Ausdruck" -> Vorschau-Filter (Hilf 1) -> Vorschau
		void Vorschau(string name)
		{
			Liste(name);
			p.Ui(delegate { Globals.theApp.formSelFile.btAusdruck_Click(null, null); });
			Assert.Equal("FormEinstellungen", Form());
			p.Ui(delegate { Globals.theApp.formEinstellungen.btEnter_Click(null, null); });
			Assert.Equal("FormEvalDisp", Form());
		}

		[Fact]
		public void J17_Vorschau_mit_Filter_zeigt_Summen_und_blaettert_die_Lose()
		{
			Liste("I10-SUMME");
			p.Ui(delegate { Globals.theApp.formSelFile.btAusdruck_Click(null, null); });
			FormEinstellungen fe = Globals.theApp.formEinstellungen;
			// ein Los, das es nicht gibt
			int n = p.Meldungen.Count;
			// Only the messages added after n are checked, so older messages from other tests
			// cannot make this pass. Los 9 does not exist, so the filter form must stay open.
			p.Ui(delegate { fe.tbLOS.SetValue(9L); fe.btEnter_Click(null, null); });
			Assert.Contains("Los existiert nicht!", p.Meldungen.GetRange(n, p.Meldungen.Count - n));
			Assert.Equal("FormEinstellungen", Form());
			// The cast selects the object overload. An empty Los means no filter, so all lots are
			// summed.
			p.Ui(delegate { fe.tbLOS.SetValue((object)null); fe.btEnter_Click(null, null); });
			Assert.Equal("FormEvalDisp", Form());
			string s = Summe();
			// 0.38 + 0.63 + 0.95 + 0.11 + 0.14 = 2.21; together with the next three lines each of
			// the four measuring types is checked.
			Assert.Contains(F(2.21) + " FM", s);			// Rundholz 0,38 + 0,63 + 0,95 + 0,11 + 0,14
			Assert.Contains(F(7.00) + " FM", s);			// Schichtholz
			Assert.Contains(F(12.00) + " FM", s);			// Mantel
			Assert.Contains(F(3.50) + " FM", s);			// Sektionen
			// nächstes Los: nur Los 1
			p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btNext_Click"); });
			s = Summe();
			Assert.Contains(F(1.01) + " FM", s);
			Assert.DoesNotContain(F(12.00) + " FM", s);
			// Sortentabelle Rundholz
			p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btTabRundholz_Click"); });
			Assert.True(p.Ui(delegate { return Feld<MyGrid>(Globals.theApp.formEvalDisp, "gridRundholz").Rows.Count > 0; }));
			// Closing the preview returns to the filter form, and closing that returns to the list
			// selection.
			p.Ui(delegate { Globals.theApp.formEvalDisp.btClose_Click(null, null); });
			Assert.Equal("FormEinstellungen", Form());
			p.Ui(delegate { fe.btClose_Click(null, null); });
			Assert.Equal("FormSelFile", Form());
		}

		[Fact]
		public void J17_Mittelwerte_und_Gesamtsumme()
		{
			Vorschau("I10-MITTEL");
			string s = Summe();
			// Rundholz: 5 Stämme, 2,21 fm, 20 m -> ø 0,44 fm, ø DM = Wurzel(4 * 2,21 / (Pi * 20)) m, ø Länge 4,0 m
			Assert.Contains(string.Format("{0,7:0} Stk", 5), s);
			Assert.Contains(F(2.21 / 5) + " ø", s);
			// Mean diameter from volume and total length: 2.21 / 20 = 0.1105 m² of cross-section,
			// times 10000 gives cm², and sqrt(4 × 1105 / 3.1416) ≈ 37.51 cm. Using 3.1416 as Pi is
			// enough at two decimals.
			Assert.Contains(string.Format("{0,8:0.00} ø", Math.Sqrt(4 * 2.21 * 10000 / 20 / 3.1416)), s);
			Assert.Contains(string.Format("{0,5:0.0} ø", 20 / 5.0), s);
			// 2.21 + 7 + 12 + 3.5 = 24.71 fm over all types; the piece count is 5 + 1 + 30 + 1 =
			// 37.
			Assert.Contains(F(2.21 + 7 + 12 + 3.5) + " FM", s);	// Gesamtsumme
			Assert.Contains(string.Format("{0,7:0} Stk", 5 + 1 + 30 + 1), s);
		}

		[Fact]
		public void J17_Listen_und_Los_Summe()
		{
			Liste("I10-LOSSUMME");
			// Liste-Summe (Herkunft Listen-Auswahl): alle Lose, ohne Filter
			p.Ui(delegate { Klick(Globals.theApp.formSelFile, "btSumme_Click"); });
			Assert.Equal("FormEvalDisp", Form());
			Assert.Contains(F(2.21 + 7 + 12 + 3.5) + " FM", Summe());
			p.Ui(delegate { Globals.theApp.formEvalDisp.btClose_Click(null, null); });
			Assert.Equal("FormSelFile", Form());
			// Los-Summe (Herkunft Los-Übersicht): Los 2
			p.Ui(delegate { Globals.theApp.formSelFile.btLose_Click(null, null); });
			Assert.Equal("FormSelLos", Form());
			// Row index 1 is the second lot row, Los 2.
			p.Ui(delegate { Feld<MyGrid>(Globals.theApp.formSelLos, "gridFiles").ActiveRowIndex = 1; Klick(Globals.theApp.formSelLos, "btSumme_Click"); });
			Assert.Equal("FormEvalDisp", Form());
			string s = Summe();
			// Los 2 only: Rundholz 0.95 + 0.11 + 0.14 = 1.20, total 1.20 + 12 + 3.5 = 16.70, and
			// no Schichtholz from Los 1.
			Assert.Contains(F(0.95 + 0.11 + 0.14) + " FM", s);
			Assert.Contains(F(1.20 + 12 + 3.5) + " FM", s);
			Assert.DoesNotContain(F(7.00) + " FM", s);
			p.Ui(delegate { Globals.theApp.formEvalDisp.btClose_Click(null, null); });
			Assert.Equal("FormSelLos", Form());
			p.Ui(delegate { Globals.theApp.formSelLos.btClose_Click(null, null); });
		}

		[Fact]
		public void J18_Preiseingabe_mit_Preisen_aus_der_Konfiguration()
		{
			Vorschau("I10-PREIS");
			p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btPreiseingabe_Click"); });
			Assert.Equal("FormPreise", Form());
			FormPreise fp = Globals.theApp.formPreise;
			ClassDbDataset ds = Globals.theApp.dsPreisdaten;
			// Enter über alle Sorten: Bu IL hat keinen Preis
			for (int i = 0; i < 6; i++)
				p.Ui(delegate { fp.btEnter_Click(null, null); });
			Assert.Equal("Es fehlen noch Preise!", p.LetzteMeldung());
			p.Ui(delegate { Klick(fp, "btAnfang_Click"); });
			Assert.Equal("Bu", p.Ui(delegate { return ds.Field("HA").GetNoSpacesValue(); }));
			// Bu is the first record. 0.11 fm at 40 gives 4.40, kept in cents as 440.
			p.Ui(delegate { Feld<TextBoxDb>(fp, "tbPreis").SetValue("40"); fp.Calc("Preis"); });
			Assert.Equal(440L, p.Ui(delegate { return ds.Field("Preis_GES").lVal; }));	// 0,11 fm x 40
			// The loop stops early once completing the prices has left FormPreise.
			for (int i = 0; i < 6 && Form() == "FormPreise"; i++)
				p.Ui(delegate { fp.btEnter_Click(null, null); });
			Assert.Equal("Preise sind vollständig!", p.LetzteMeldung());
			Assert.Equal("FormEvalDisp", Form());
		}

		[Fact]
		public void J18_Preisliste_Einheit_und_Gesamtpreis()
		{
			Vorschau("I10-EINHEIT");
			FormPreise fp = p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btPreiseingabe_Click"); return Globals.theApp.formPreise; });
			ClassDbDataset ds = Globals.theApp.dsPreisdaten;
			string liste = p.Ui(delegate
			{
				string t = "";
				for (ds.MoveFirst(); !ds.Eof; ds.MoveNext())
					t += string.Join(" ", new string[] { ds.Load("HA").GetNoSpacesValue(), ds.Load("HS").GetNoSpacesValue(), ds.Load("GKL").GetNoSpacesValue(), ds.Load("STKL").GetNoSpacesValue(),
						"" + ds.Load("Preis").lVal, ds.Load("Einheit").GetNoSpacesValue(), "" + ds.Load("VOL").lVal, "" + ds.Load("Preis_GES").lVal }) + ";";
				return t;
			});
			// Konfiguration: L 60/fm, Fi L B L2b-L6 95/fm, Ei L A L3a-L6 300/fm, IS 30 je rm; IL ohne Preis; Einzelpreis-Stamm fehlt
			Assert.Equal("Bu IL C L2a  /fm 11 ;Ei L A L4 30000 /fm 95 28500;Fi IS   3000 /rm 1000 30000;Fi L B L2b 9500 /fm 1200 114000;Fi L B L3a 9500 /fm 101 9595;Ki IS   3000 /rm 500 15000;", liste);
			// Fi IS je fm: Menge = fm
			p.Ui(delegate { Klick(fp, "btAnfang_Click"); fp.btEnter_Click(null, null); fp.btEnter_Click(null, null); Klick(fp, "btProFm_Click"); });
			Assert.Equal("/fm", p.Ui(delegate { return ds.Field("Einheit").GetNoSpacesValue(); }));
			Assert.Equal(700L, p.Ui(delegate { return ds.Field("VOL").lVal; }));
			Assert.Equal(21000L, p.Ui(delegate { return ds.Field("Preis_GES").lVal; }));
			p.Ui(delegate { fp.btClose_Click(null, null); });
			Assert.Equal("FormEvalDisp", Form());
			// Preis mit Cent aus der Konfiguration: 19,99 je fm sind 1999 Cent, nicht abgerundet
			System.Xml.XmlNode ei = Globals.node_konfig.SelectSingleNode("Daten/Holzdaten/Preise/Preis[Holzart='Ei']/Preis");
			string alt = ei.InnerText;
			try
			{
				// The Ei record is deleted before Preisliste runs, so the price checked next comes
				// from the changed configuration value.
				p.Ui(delegate { ei.InnerText = "19,99"; for (ds.MoveFirst(); ds.Load("HA").GetNoSpacesValue() != "Ei"; ds.MoveNext()) { } ds.DeleteDs(); Globals.theApp.formPreise.Preisliste(); });
				Assert.Equal(1999L, p.Ui(delegate { for (ds.MoveFirst(); ds.Load("HA").GetNoSpacesValue() != "Ei"; ds.MoveNext()) { } return ds.Load("Preis").lVal; }));
			}
			finally
			{
				// Only the configuration node is restored; the price record rebuilt with 19.99
				// stays in the dataset.
				ei.InnerText = alt;
			}
		}

		static string Einstellung(string name)
		{
			// Throws if the setting node is missing.
			return Globals.node_konfig.SelectSingleNode("Daten/Einstellungen/" + name).InnerText;
		}

		/// <summary>
		/// Sets the output printer through the settings form opened from the print menu and checks
		/// that it reached the configuration.
		/// </summary>
		void Drucker(string drucker)
		{
			p.Ui(delegate { Klick(Globals.theApp.formAusdrMenu, "btEinstellungen_Click"); });
			Assert.Equal("FormEinstellungen", Form());
			p.Ui(delegate { Globals.theApp.formEinstellungen.tbAusdruckDrucker.SetValue(drucker); Globals.theApp.formEinstellungen.btEnter_Click(null, null); });
			Assert.Equal("FormAusdrMenu", Form());
			Assert.Equal(drucker, Einstellung("Ausdruck-Drucker"));
		}

		[Fact]
		public void J19_Ausdruck_als_PDF_und_RTF_mit_Rechnungsnummer()
		{
			Vorschau("I10-DRUCK");
			p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btAusdruck_Click"); });
			Assert.Equal("FormAusdrMenu", Form());
			FormAusdrMenu m = Globals.theApp.formAusdrMenu;
			// The preview presets the menu: company header and list header on, invoice off.
			Assert.True(m.bFirmenkopf && m.bKopfdaten && !m.bRechnung);	// von der Vorschau vorbelegt
			p.Ui(delegate { Klick(m, "btAufnahmeliste_Click"); Klick(m, "btVerdichtung_Click"); Klick(m, "btRechnung_Click"); Klick(m, "btAbschlusstext_Click"); });
			// Rechnungsnummer -> Kopfdaten.RECHNUNG
			p.Ui(delegate { Klick(m, "btRechnungsnummer_Click"); });
			Assert.Equal("FormEinstellungen", Form());
			p.Ui(delegate { Globals.theApp.formEinstellungen.tbZeile1.SetValue("R-4711"); Globals.theApp.formEinstellungen.btEnter_Click(null, null); });
			Assert.Equal("FormAusdrMenu", Form());
			// Resetting the header dataset to a filter on this list reads the invoice number
			// straight from the saved record.
			Assert.Equal("R-4711", p.Ui(delegate { Globals.theApp.dsKopfdaten.Reset("LISTE = 'I10-DRUCK'"); return Globals.theApp.dsKopfdaten.Load("RECHNUNG").GetNoSpacesValue(); }));

			// Output files are named after the list and written to the print folder.
			string pdf = Path.Combine(Globals.ausdruckpath, "I10-DRUCK.pdf"), rtf = Path.Combine(Globals.ausdruckpath, "I10-DRUCK.rtf");
			Drucker("PDF-Datei");
			p.Ui(delegate { Klick(m, "btAusdruck_Click"); });
			Assert.Contains(pdf, p.LetzteMeldung());
			string text = File.ReadAllText(pdf);
			Assert.StartsWith("%PDF-1.4", text);
			// In PDF, text shown on the page is written as a string in parentheses, so the opening
			// parenthesis checks that the line starts with the invoice label.
			Assert.Contains("(Rechnung Nr. R-4711", text);
			Assert.Contains("(Forstbetrieb Muster)", text);
			Drucker("RTF-Datei");
			p.Ui(delegate { Klick(m, "btAusdruck_Click"); });
			text = File.ReadAllText(rtf);
			Assert.StartsWith(@"{\rtf1", text);
			Assert.Contains("Rechnung Nr. R-4711", text);
			Assert.Contains("Die Holzaufnahme erfolgte nach RVR.", text);
			p.Ui(delegate { m.btClose_Click(null, null); });
			Assert.Equal("FormEvalDisp", Form());
		}

		// Eingabe in FormEinstellungen (Hilf 10: Abschlusstext, 12: Zu- und Abschläge) aus dem Ausdruck-Menü
		void Eingabe(string taste, Action eingabe)
		{
			p.Ui(delegate { Klick(Globals.theApp.formAusdrMenu, taste); });
			Assert.Equal("FormEinstellungen", Form());
			// If Enter leaves the settings form open, it is closed, so the print menu is active
			// again in either case.
			p.Ui(delegate { eingabe(); Globals.theApp.formEinstellungen.btEnter_Click(null, null); });
			if (Form() == "FormEinstellungen")
				p.Ui(delegate { Globals.theApp.formEinstellungen.btClose_Click(null, null); });
			Assert.Equal("FormAusdrMenu", Form());
		}

		[Fact]
		public void J19_Rechnung_mit_Zu_und_Abschlaegen_Texte_Geraete_und_Serie()
		{
			Vorschau("I10-RECHNUNG");
			p.Ui(delegate { Klick(Globals.theApp.formEvalDisp, "btAusdruck_Click"); });
			FormAusdrMenu m = Globals.theApp.formAusdrMenu;
			p.Ui(delegate { Klick(m, "btGutschrift_Click"); Klick(m, "btRechnung_Click"); });
			// Credit note and invoice exclude each other, so the one clicked last is the one that
			// stays set.
			Assert.True(m.bRechnung && !m.bGutschrift);				// schliessen sich aus
			// Texte und Zu-/Abschläge -> Konfiguration (Ausdruck/Abschlusstext, Holzdaten/ZuAbschlaege)
			FormEinstellungen fe = Globals.theApp.formEinstellungen;
			// getippt (WM_CHAR): die Zeile fasst die 100 Zeichen ihres Datenbankfeldes
			Eingabe("btTexteingabe_Click", delegate { fe.tbZeile2.SetValue(""); foreach (char c in "Zahlbar innerhalb 14 Tagen") typeof(System.Windows.Forms.Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fe.tbZeile2, new object[] { System.Windows.Forms.Message.Create(fe.tbZeile2.Handle, 0x102, (IntPtr)c, IntPtr.Zero) }); fe.tbZeile2.TakeInput(); });
			Eingabe("btZuUndAbschaege_Click", delegate { fe.tbZuAbWert.SetValue("3"); });
			Assert.Equal("Zahlbar innerhalb 14 Tagen", Globals.node_konfig.SelectSingleNode("Ausdruck/Abschlusstext/Text2").InnerText);
			// The surcharge value 3 is stored with two decimals.
			Assert.Equal("3.00", Globals.node_konfig.SelectSingleNode("Daten/Holzdaten/ZuAbschlaege/ZuAbschlag/Wert").InnerText);
			// Rechnung: Sorten der Preisliste und Einzelpreis-Stamm, Rückerabschlag 3 %, Mehrwertsteuer nicht aktiv
			string t = p.Ui(delegate { return Ausdruck.Erstellen(m, false).Text(); });
			Eingabe("btTexteingabe_Click", delegate { fe.tbZeile2.SetValue(""); });
			Eingabe("btZuUndAbschaege_Click", delegate { fe.tbZuAbWert.SetValue("2"); });
			// Bu has no price (0); the single-price stem adds 0.14 × 50 = 7. The sum is 1977.95, 3
			// % of it is 59.3385, rounded to 59.34, which leaves 1918.61.
			double summe = 0 + 285 + 300 + 1140 + 95.95 + 150 + 0.14 * 50;
			Assert.Contains(string.Format("{0,11:0.00}", summe), t);
			Assert.Contains(string.Format("{0,11:0.00}", -Math.Round(summe * 0.03, 2)), t);
			Assert.Contains(string.Format("{0,11:0.00}", summe - Math.Round(summe * 0.03, 2)), t);
			Assert.DoesNotContain("Mehrwertsteuer", t);
			// Drucker am Gerät: nicht vorhanden, keine Datei
			Drucker("Epson LX");
			p.Ui(delegate { Klick(m, "btAusdruck_Click"); });
			// An unavailable device printer gives a message and writes no file for this list.
			Assert.StartsWith("Drucker nicht vorhanden!", p.LetzteMeldung());
			Assert.False(File.Exists(Path.Combine(Globals.ausdruckpath, "I10-RECHNUNG.pdf")));
			Drucker("PDF-Datei");
			// Ausdruck-Serie: markierte Listen, Enter -> Ausdruck-Menü (Hilf 1), je Liste eine Datei
			p.Ui(delegate { m.btClose_Click(null, null); Globals.theApp.formEvalDisp.btClose_Click(null, null); fe.btClose_Click(null, null); });
			Liste("I10-SERIE");
			p.Ui(delegate
			{
				Klick(Globals.theApp.formSelFile, "btAusdruckAuswahl_Click");
				Globals.theApp.dsKopfdaten.MoveFirst();
				while (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() != "I10-RECHNUNG")
					Globals.theApp.dsKopfdaten.MoveNext();
				// The mark array uses the same index as the header dataset, so the row found by
				// name is marked.
				Globals.theApp.formSelFile.m_bArray[Globals.theApp.dsKopfdaten.Index] = true;
				Globals.theApp.formSelFile.btEnter_Click(null, null);
			});
			Assert.Equal("FormAusdrMenu", Form());
			// ohne Rechnung, mit Polter-Aufnahmeliste (Aufnahmeliste zweimal) und MV Polter-Übersicht
			p.Ui(delegate { Klick(m, "btRechnung_Click"); Klick(m, "btAufnahmeliste_Click"); Klick(m, "btAufnahmeliste_Click"); Klick(m, "btPolter_Click"); Klick(m, "btAusdruck_Click"); });
			// The last message names a file for the new list and one for the marked list.
			Assert.True(m.bPolterAufnahmeliste && !m.bAufnahmeliste && !m.bRechnung);
			Assert.Contains("I10-SERIE.pdf", p.LetzteMeldung());
			Assert.Contains("I10-RECHNUNG.pdf", p.LetzteMeldung());
			string pdf = File.ReadAllText(Path.Combine(Globals.ausdruckpath, "I10-RECHNUNG.pdf"));
			Assert.Contains(string.Format("({0,-20} {1})", "Listen-Nr.:", "I10-RECHNUNG"), pdf);
			// Los 1 with 3 pieces (two Rundholz stems and one Schichtholz pile), 10 rm and 1.01 +
			// 7.00 = 8.01 fm.
			Assert.Contains(string.Format("({0,5} {1,6} {2,6} {3,8:0.00} {4,8:0.00})", 1, "", 3, 10.0, 8.01), pdf);	// Los 1: Rundholz und Schichtholz
			Assert.Contains(string.Format("({0,5} {1,6} {2,6} {3,9:0.00})", 2, "", 30, 12.0), pdf);			// Mantel Los 2
			// The invoice was turned off, so no invoice number is printed.
			Assert.DoesNotContain("Rechnung Nr.", pdf);
			p.Ui(delegate { m.btClose_Click(null, null); });
			Assert.Equal("FormSelFile", Form());
		}
	}
}
