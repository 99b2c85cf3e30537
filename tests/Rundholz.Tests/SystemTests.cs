// J24 Datensicherung, J25 Einstellungen, J26 GPS, J27 Karte, J28 Fotos, J29 Systeminfo und Lizenz:
// durch die Formulare und Klassen des Programms, so wie die Tasten sie aufrufen
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("Programm")]
	public class SystemTests
	{
		readonly Programm p;
		/// <summary>
		/// Reads the global app each time; it is the app the fixture runs.
		/// </summary>
		App a { get { return Globals.theApp; } }

		public SystemTests(Programm p)
		{
			this.p = p;
		}

		static object Feld(object f, string name)
		{
			// Reads an instance field, public or not, by reflection, so tests can reach private
			// controls of a form.
			return f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
		}

		static void Klick(object f, string handler)
		{
			// Calls a click handler by name with a null sender and empty args, as a button press
			// would.
			f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(f, new object[] { null, EventArgs.Empty });
		}

		void Taste(object f, string handler, params DialogResult[] antworten)
		{
			// Answers are queued before the click, so the message boxes the handler opens take
			// them in order.
			foreach (DialogResult r in antworten)
				p.Antworten.Enqueue(r);
			p.Ui(delegate { Klick(f, handler); });
		}

		void Eingabe(object f, string feld, string text)
		{
			// TakeInput after setting the text commits it to the field, as a user's input would.
			p.Ui(delegate { TextBoxDb tb = (TextBoxDb)Feld(f, feld); tb.Focus(); tb.Text = text; tb.TakeInput(); });
		}

		// Taste einer Auswahltastatur für das Feld, wie ClassKeyboard sie ausführt
		static void Wahl(FormHolz h, string feld, string wert)
		{
			TextBoxDb tb = (TextBoxDb)Feld(h, feld);
			tb.SetValue(wert);
			h.Calc(tb.DbField.Name);
			tb.AfterInput();
		}

		string Form()
		{
			return p.Ui(delegate { return a.activeForm.Name; });
		}

		// neue Liste über "Neu" in der Listen-Auswahl, danach wieder die Listen-Auswahl
		void Liste(string name)
		{
			p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
			p.Ui(delegate { a.formSelFile.btNeu_Click(null, null); });
			Eingabe(a.formKopf, "tbLISTE", name);
			// At most three Enter presses take the header form back to the list selection.
			for (int i = 0; i < 3 && Form() == "FormKopf"; i++)
				Taste(a.formKopf, "btEnter_Click");
			Assert.Equal("FormSelFile", Form());
		}

		// Liste mit Poltern (Nr, Breite, Länge) wie FormPolter sie speichert; Liste und erster Polter aktuell
		long PolterListe(string name, params string[] polter)
		{
			Liste(name);
			return p.Ui(delegate
			{
				a.dsKopfdaten.Reset(null);
				a.dsKopfdaten.MoveFirst();
				// Moves through the header records until the one with this list number is current.
				while (a.dsKopfdaten.Load("LISTE").GetNoSpacesValue() != name)
					a.dsKopfdaten.MoveNext();
				((MyGrid)Feld(a.formSelFile, "gridFiles")).ActiveRowIndex = a.dsKopfdaten.Index;
				long id = (long)a.dsKopfdaten.Identity;
				a.dsPolterdaten.Reset("ID_FILE = " + id);
				// Polter come in triples of number, latitude and longitude; empty strings give a
				// polter without coordinates.
				for (int i = 0; i < polter.Length; i += 3)
				{
					ClassDbDataset ds = a.dsPolterdaten;
					// MoveLast then MoveNext puts the dataset on a new record, and ClearFields
					// empties it before it is filled.
					ds.MoveLast();
					ds.MoveNext();
					ds.ClearFields();
					ds.Field("ID_FILE").lVal = id;
					ds.Field("POLTER").lVal = long.Parse(polter[i]);
					ds.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
					ds.Field("LATITUDE").strVal = polter[i + 1];
					ds.Field("LONGITUDE").strVal = polter[i + 2];
					ds.Field("DU_STAT").lVal = 0;
					ds.Field("UUID").strVal = Guid.NewGuid().ToString();
					ds.SaveDs();
				}
				// Filtered again to this list's polter, with the first one current.
				a.dsPolterdaten.Reset("ID_FILE = " + id);
				a.dsPolterdaten.MoveFirst();
				return id;
			});
		}

		static string Nr(int n, string art)
		{
			// Nr(12, "_Manu") gives "0012_Manu" plus the database extension.
			return string.Format("{0,4:0000}", n) + art + Globals.dbext;
		}

		string Sicherung(string name)
		{
			string f = Path.Combine(Globals.backuppath, name);
			// Waits up to 100 × 100 ms = 10 s for the file; the path is returned either way and
			// the caller's File.Exists decides.
			for (int i = 0; i < 100 && !File.Exists(f); i++)
				Thread.Sleep(100);
			return f;
		}

		bool ListeDa(string name)
		{
			// The filter is reset to all records afterwards, so other code keeps seeing every
			// list.
			return p.Ui(delegate { a.dsKopfdaten.Reset("LISTE = '" + name + "'"); bool da = !a.dsKopfdaten.Eof; a.dsKopfdaten.Reset(null); return da; });
		}

		[Fact]
		public void J24_Sichern_Loeschen_und_gewaehlte_Sicherung_wiederherstellen()
		{
			Liste("SYS-SICH");
			// With BACKUP_CHECK set to today the numbers below count only the backups this test
			// triggers: n + 1 manual, n + 2 before the delete, n + 3 before the restore.
			int n = p.Ui(delegate { a.WriteKonfig("BACKUP_CHECK", DateTime.Now.Day); a.SwitchToForm("FormFmenu"); return a.ConvertToInt(a.ReadKonfig("BACKUP_NR")); });
			Taste(a.formFmenu, "btBackup_Click", DialogResult.Yes);
			Assert.Equal("Datensicherung ist abgeschlossen!", p.LetzteMeldung());
			Assert.True(File.Exists(Sicherung(Nr(n + 1, "_Manu"))));
			Assert.True(File.Exists(Path.Combine(Globals.backuppath, Path.GetFileName(Globals.inidatei))));
			Assert.True(File.Exists(Path.Combine(Globals.backuppath, Path.GetFileName(Globals.konfigoberflaeche))));

			Taste(a.formFmenu, "btDeleteDb_Click", DialogResult.Yes);
			Assert.True(File.Exists(Sicherung(Nr(n + 2, "_Auto_Delete"))));
			// After the delete the header dataset has no records.
			Assert.True(p.Ui(delegate { a.dsKopfdaten.Reset(null); return a.dsKopfdaten.Eof; }));

			// die Sicherung vor dem Löschen wählen und zurückholen
			FormRestore f = p.Ui(delegate { FormRestore r = new FormRestore("Auswahl"); Assert.True(r.SetApp(a)); return r; });
			p.Ui(delegate
			{
				ListBox lb = (ListBox)Feld(f, "lbSicherungen");
				for (int i = 0; i < lb.Items.Count; i++)
					if (lb.Items[i].ToString().EndsWith(Nr(n + 2, "_Auto_Delete").Replace(Globals.dbext, "")))
						lb.SelectedIndex = i;
			});
			Taste(f, "btOk_Click", DialogResult.Yes);
			Assert.Equal("Datenwiederherstellung ist abgeschlossen!", p.LetzteMeldung());
			Assert.True(File.Exists(Sicherung(Nr(n + 3, "_Auto_Restore"))));
			Assert.True(ListeDa("SYS-SICH"));
			// der Zähler bleibt der des Programms, nicht der der zurückgeholten Sicherung: die nächste Sicherheitskopie ersetzt diese nicht
			Assert.Equal(n + 3, p.Ui(delegate { return a.ConvertToInt(a.ReadKonfig("BACKUP_NR")); }));
			p.Ui(delegate { f.Dispose(); a.SwitchToForm("FormSelFile"); });
		}

		[Fact]
		public void J24_Namen_Zaehler_und_Aufbewahrung_der_Sicherungen()
		{
			string alt = p.Ui(delegate { return a.ReadKonfig("BACKUP_NR"); });
			Directory.CreateDirectory(Globals.backuppath);
			try
			{
				// nach 9999 geht es mit 0001 weiter; automatische Sicherung mit ihrem Grund im Namen
				p.Ui(delegate { a.WriteKonfig("BACKUP_CHECK", DateTime.Now.Day); a.WriteKonfig("BACKUP_NR", 9999); a.Sichern(true, "_Auto_Test"); });
				Assert.True(File.Exists(Sicherung(Nr(1, "_Auto_Test"))));
				Assert.Equal(1, p.Ui(delegate { return a.ConvertToInt(a.ReadKonfig("BACKUP_NR")); }));

				// höchstens 49 automatische und 19 manuelle bleiben, die ältesten gehen; Zähler = Nummer der neuesten
				DateTime t = new DateTime(2001, 1, 1);
				// Fifty old automatic backups 8000..8049 and twenty manual 8100..8119, each a
				// minute apart, so their ages are ordered.
				for (int i = 0; i < 50; i++)
					File.SetLastWriteTime(Anlegen(Nr(8000 + i, "_Auto_Alt")), t.AddMinutes(i));
				for (int i = 0; i < 20; i++)
					File.SetLastWriteTime(Anlegen(Nr(8100 + i, "_Manu")), t.AddMinutes(i));
				// 8119 gets a time in the future and so is the newest; the next backup is numbered
				// 8120.
				File.SetLastWriteTime(Path.Combine(Globals.backuppath, Nr(8119, "_Manu")), DateTime.Now.AddHours(1));
				// A BACKUP_CHECK that is not today's day leads to the daily backup; afterwards it
				// reads today again.
				p.Ui(delegate { a.WriteKonfig("BACKUP_CHECK", DateTime.Now.Day + 1); a.Sichern(true, "_Auto_Tag"); });
				DirectoryInfo d = new DirectoryInfo(Globals.backuppath);
				// The pattern also counts "0001_Auto_Test", so automatic backups of every reason
				// are limited together.
				Assert.True(d.GetFiles("????_Auto*" + Globals.dbext).Length <= 50);
				Assert.True(d.GetFiles("????_Manu" + Globals.dbext).Length < 20);
				// The oldest backup of each kind has gone, the newest old one (8049) is kept.
				Assert.False(File.Exists(Path.Combine(Globals.backuppath, Nr(8000, "_Auto_Alt"))));
				Assert.False(File.Exists(Path.Combine(Globals.backuppath, Nr(8100, "_Manu"))));
				Assert.True(File.Exists(Path.Combine(Globals.backuppath, Nr(8049, "_Auto_Alt"))));
				Assert.True(File.Exists(Sicherung(Nr(8120, "_Auto_Tag"))));
				Assert.Equal(DateTime.Now.Day, p.Ui(delegate { return a.ConvertToInt(a.ReadKonfig("BACKUP_CHECK")); }));
			}
			finally
			{
				// Only the "8???" files of this test are removed; the counter is written back as
				// read at the start.
				foreach (FileInfo fi in new DirectoryInfo(Globals.backuppath).GetFiles("8???_*"))
					fi.Delete();
				p.Ui(delegate { a.WriteKonfig("BACKUP_NR", alt); });
			}
		}

		static string Anlegen(string name)
		{
			string f = Path.Combine(Globals.backuppath, name);
			File.WriteAllText(f, "");
			return f;
		}

		string Konfig(string pfad)
		{
			XmlDocument d = new XmlDocument();
			d.Load(Globals.konfigoberflaeche);
			// Reads the interface configuration from disk on every call, so the asserts check what
			// was written to the file.
			return d.SelectSingleNode("Konfiguration/" + pfad).InnerText;
		}

		[Fact]
		public void J25_Funktionen_schreiben_Konfiguration_und_Einstellungen_und_wirken()
		{
			p.Ui(delegate { a.SwitchToForm("FormFmenu"); });
			FormFmenu m = a.formFmenu;
			try
			{
				// No switches the beeper off ("Aus"), Yes on ("Ein"); the app flag follows the
				// file.
				Taste(m, "btPiepser_Click", DialogResult.No);
				Assert.Equal("Aus", Konfig("Daten/Einstellungen/Sounds"));
				Assert.False(a.Sounds);
				Taste(m, "btPiepser_Click", DialogResult.Yes);
				Assert.Equal("Ein", Konfig("Daten/Einstellungen/Sounds"));
				Assert.True(a.Sounds);

				Taste(m, "bt10er_Click", DialogResult.Yes);
				Assert.Equal("1", Konfig("Daten/Holzdaten/Optionen/Zehner"));
				Assert.Equal(1, a.i10er);

				// Cancel writes "Aus" and sets iGPS to 3; the No in the finally block writes
				// "Bedarf" and sets iGPS to 2.
				Taste(m, "btGPS_Click", DialogResult.Cancel);
				Assert.Equal("Aus", Konfig("Daten/Einstellungen/GPS"));
				Assert.Equal(3, a.iGPS);

				// Each press flips KLUPPE, 1 then 0, with its own message.
				Taste(m, "btKluppeEinAus_Click");
				Assert.Equal("Kluppen-Modus aktiviert!", p.LetzteMeldung());
				Assert.Equal(1, p.Ui(delegate { return a.ConvertToInt(a.ReadKonfig("KLUPPE")); }));
				Taste(m, "btKluppeEinAus_Click");
				Assert.Equal("Kluppen-Modus ausgeschaltet!", p.LetzteMeldung());
				Assert.Equal(0, p.Ui(delegate { return a.ConvertToInt(a.ReadKonfig("KLUPPE")); }));

				// Favoriten der Rundholz-Maske: das verborgene Favoritenfeld nimmt den Fokus, Schnelltaste 2 wählen, dann den neuen Wert;
				// die Tastatur setzt den Wert, rechnet (Calc) und schließt die Eingabe ab (AfterInput); gespeichert in <Favoriten>
				string[] ha = (string[])Globals.tcHA_Haupt.Clone();
				Liste("SYS-FAV");
				FormHolz h = a.formHolz;
				MyLabel hinweis = h.lbFavoriten;
				try
				{
					p.Ui(delegate { a.formSelFile.btHolzdaten_Click(null, null); Klick(h, "btFavoriten_Click"); });
					Assert.True(p.Ui(() => ((TextBoxDb)Feld(h, "tbFav")).Focused));
					// IndexText 1 selects the second quick key, entry 1 of tcHA_Haupt.
					p.Ui(delegate { Keyboards.keyb_rundfav.IndexText = 1; Wahl(h, "tbHA_Fav", "Ta"); });
					Assert.Equal("Nun neuen Wert auswählen!", p.Ui(() => hinweis.Text));
					p.Ui(delegate { Wahl(h, "tbHA", "Bu"); });
					Assert.Equal("Bitte zu ändernde Taste wählen!", p.Ui(() => hinweis.Text));
					Assert.Equal("Bu", Globals.tcHA_Haupt[1]);
					// XPath counts from 1, so Holzart[2] is entry 1 of the array.
					Assert.Equal("Bu", Konfig("Favoriten/Rund_HA/Holzart[2]"));
				}
				finally
				{
					// Leaves the form, writes the old favourites back, saves them and refills both
					// keyboards from them.
					p.Ui(delegate { h.btEnter_Click(null, null); h.btClose_Click(null, null); ha.CopyTo(Globals.tcHA_Haupt, 0); a.SaveHaFav(1); a.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_rund, h); a.FillFav(1, Keyboards.keyb_rundfav, h); });
				}

				Taste(m, "btKamera_Click");
				Assert.Equal("FormEinstellungen", Form());
				Assert.Equal(18, a.formEinstellungen.Hilf);
			}
			finally
			{
				// Returns Zehner and GPS to their starting values whatever failed above.
				Taste(m, "bt10er_Click", DialogResult.No);
				Taste(m, "btGPS_Click", DialogResult.No);
				p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
			}
			Assert.Equal("0", Konfig("Daten/Holzdaten/Optionen/Zehner"));
			Assert.Equal("Bedarf", Konfig("Daten/Einstellungen/GPS"));
			Assert.Equal(2, a.iGPS);
		}

		static string Nmea(string body)
		{
			int sum = 0;
			// NMEA checksum: XOR of every character between "$" and "*", written as two hex
			// digits.
			foreach (char c in body) sum ^= c;
			return "$" + body + "*" + sum.ToString("X2");
		}

		// Empfänger-Meldungen gehen wie im Programm über den SynchronizationContext des UI-Threads; den von WinForms
		// hat in diesem Testprozess evtl. ein anderer Thread angelegt (SenseTests startet eine zweite App), dorthin
		// Gepostetes käme nie an: die Erkennung geht hier über BeginInvoke des Formulars, die Position stellt der Test zu
		class FormKontext : SynchronizationContext
		{
			readonly Control c;
			public FormKontext(Control c) { this.c = c; }
			/// <summary>
			/// Only Post is redirected: the callback runs through BeginInvoke on the control's
			/// thread.
			/// </summary>
			public override void Post(SendOrPostCallback d, object state) { c.BeginInvoke(d, new object[] { state }); }
		}

		static void MitKontext(Control c, Action aktion)
		{
			SynchronizationContext alt = SynchronizationContext.Current;
			// The form's context is installed only for the action and the previous one comes back
			// even when it throws.
			SynchronizationContext.SetSynchronizationContext(new FormKontext(c));
			try { aktion(); }
			finally { SynchronizationContext.SetSynchronizationContext(alt); }
		}

		[Fact]
		public void J26_GPS_Position_ins_Feld_und_ohne_Empfaenger_die_Meldung()
		{
			Liste("SYS-GPS");
			p.Ui(delegate { a.formSelFile.btNeu_Click(null, null); });
			Assert.Equal("FormKopf", Form());
			// With no receiver detected, entering the latitude field shows this message instead of
			// a dialog.
			p.Ui(delegate { a.bGpsDetected = false; a.formKopf.FieldEntered("LATITUDE"); });
			Assert.Equal("Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!", p.LetzteMeldung());
			p.Ui(delegate { a.formKopf.btClose_Click(null, null); });

			string nmea = Path.GetTempFileName();
			// 4807.038,N is 48° 7.038', i.e. 48 07 02.28 (0.038 × 60 = 2.28 s); 01131.000,E is 11
			// 31 00.00.
			File.WriteAllLines(nmea, new string[] { Nmea("GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,") });
			try
			{
				// The receiver reads its sentences from the file named here; InitGps runs under
				// FormKontext so its posts reach the form's thread.
				Environment.SetEnvironmentVariable("RUNDHOLZ_GPS_NMEA", nmea);
				p.Ui(delegate { MitKontext(a.formSelFile, a.InitGps); });
				p.Warten(delegate { return a.bGpsDetected; });
				Assert.True(a.bGpsDetected);
				p.Ui(delegate { a.formSelFile.btNeu_Click(null, null); });
				Eingabe(a.formKopf, "tbLISTE", "SYS-GPS2");
				// ein Tipp ins Feld GPS-Breite (Seite 2) betritt es: FieldEntered öffnet den GPS-Dialog
				p.Ui(delegate { a.formKopf.BeginInvoke((MethodInvoker)delegate { TextBoxDb tb = (TextBoxDb)Feld(a.formKopf, "tbLATITUDE"); a.formKopf.Page = tb.Page; a.formKopf.ShowPage(); tb.Focus(); }); });
				// Waits for the dialog to be visible and the device to hold a position read from
				// the file.
				p.Warten(delegate { return a.formGps != null && a.formGps.Visible && a.GpsDevice.Position.Latitude.DecimalDegrees != 0; });
				// die Meldung des Empfängers an das Programm (App.GpsDevice_PositionReceived), hier auf dem UI-Thread zugestellt
				p.Ui(delegate { typeof(App).GetMethod("GpsDevice_PositionReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a, new object[] { a.GpsDevice, new GeoFramework.PositionEventArgs(a.GpsDevice.Position) }); });
				// DoEvents inside the wait lets the queued updates of the dialog run.
				p.Warten(delegate { Application.DoEvents(); return ((Button)Feld(a.formGps, "btUebernehmen")).Enabled; });
				Assert.Equal("N 48 07 02.28\r\nE 11 31 00.00", p.Ui(delegate { return ((Label)Feld(a.formGps, "lbPosition")).Text; }));
				p.Ui(delegate { Klick(a.formGps, "btUebernehmen_Click"); });
				p.Warten(delegate { return a.formGps == null; });
				Thread.Sleep(500);	// timerGps gibt den Fokus zurück: kein zweiter Eintritt, kein zweiter Dialog
				Assert.Null(p.Ui(delegate { return a.formGps; }));
				Assert.Equal("48 07 02.28", p.Ui(delegate { return ((TextBoxDb)Feld(a.formKopf, "tbLATITUDE")).Text; }));
				Assert.Equal("11 31 00.00", p.Ui(delegate { return ((TextBoxDb)Feld(a.formKopf, "tbLONGITUDE")).Text; }));
				// Up to four Enter presses carry the header form back to the list selection,
				// saving it.
				for (int i = 0; i < 4 && Form() == "FormKopf"; i++)
					Taste(a.formKopf, "btEnter_Click");
				Assert.Equal("FormSelFile", Form());
				Assert.Equal("48 07 02.28|11 31 00.00", p.Ui(delegate { a.dsKopfdaten.Reset("LISTE = 'SYS-GPS2'"); string r = a.dsKopfdaten.Load("LATITUDE").GetNoSpacesValue() + "|" + a.dsKopfdaten.Load("LONGITUDE").GetNoSpacesValue(); a.dsKopfdaten.Reset(null); return r; }));
				// vorhandene Liste wieder öffnen ("Listendaten"): Koordinaten angezeigt und nach "Übernehmen" noch gespeichert
				p.Ui(delegate { ((TextBoxDb)Feld(a.formKopf, "tbLATITUDE")).Text = ""; ((TextBoxDb)Feld(a.formKopf, "tbLONGITUDE")).Text = ""; });
				p.Ui(delegate { a.formSelFile.InitDialog(); for (a.dsKopfdaten.MoveFirst(); a.dsKopfdaten.Load("LISTE").GetNoSpacesValue() != "SYS-GPS2"; a.dsKopfdaten.MoveNext()) ; ((MyGrid)Feld(a.formSelFile, "gridFiles")).ActiveRowIndex = a.dsKopfdaten.Index; a.formSelFile.btListendaten_Click(null, null); });
				Assert.Equal("FormKopf", Form());
				Assert.Equal("48 07 02.28|11 31 00.00", p.Ui(delegate { return ((TextBoxDb)Feld(a.formKopf, "tbLATITUDE")).Text + "|" + ((TextBoxDb)Feld(a.formKopf, "tbLONGITUDE")).Text; }));
				for (int i = 0; i < 4 && Form() == "FormKopf"; i++)
					Taste(a.formKopf, "btEnter_Click");
				Assert.Equal("FormSelFile", Form());
				Assert.Equal("48 07 02.28|11 31 00.00", p.Ui(delegate { a.dsKopfdaten.Reset("LISTE = 'SYS-GPS2'"); string r = a.dsKopfdaten.Load("LATITUDE").GetNoSpacesValue() + "|" + a.dsKopfdaten.Load("LONGITUDE").GetNoSpacesValue(); a.dsKopfdaten.Reset(null); return r; }));
			}
			finally
			{
				Environment.SetEnvironmentVariable("RUNDHOLZ_GPS_NMEA", null);
				// Stops the receiver and leaves the header form if it is still open.
				p.Ui(delegate { if (a.GpsDevice != null) a.GpsDevice.Stop(); a.bGpsDetected = false; if (a.activeForm == a.formKopf) a.formKopf.btClose_Click(null, null); a.SwitchToForm("FormSelFile"); });
				File.Delete(nmea);
			}
		}

		[Fact]
		public void J26_Koordinaten_Grad_Minuten_Sekunden_und_zurueck()
		{
			// 7.038 minutes are 7 minutes and 2.28 seconds; single-digit degrees get a leading
			// zero, "09".
			Assert.Equal("48 07 02.28", a.DoubleToKoordinate(48 + 7.038 / 60));
			Assert.Equal("09 05 00.00", a.DoubleToKoordinate(9 + 5.0 / 60));
			// The way back must agree to 6 decimal places.
			Assert.Equal(48 + 7.038 / 60, a.KoordinateToDouble("48 07 02.28"), 6);
			Assert.Equal("11 31 00.00", a.DoubleToKoordinate(a.KoordinateToDouble("11 31 00.00")));
		}

		[Fact]
		public void J27_Karte_zeigt_die_Polter_und_Abfuhrkarte_nur_mit_Plus()
		{
			// die mitgelieferte Konfiguration: Taste GeoViewer in Funktionen/Einstellungen, mit GeoViewer die GIS-Tasten im Kartenreiter Daten
			p.Ui(delegate { a.SwitchToForm("FormFmenu"); });
			Assert.True(p.Ui(delegate { return ((Control)Feld(a.formFmenu, "btGeoViewer")).Visible; }));
			// Two polter with coordinates and a third without any.
			PolterListe("SYS-GIS", "1", "48 07 02.28", "11 31 00.00", "2", "48 08 00.00", "11 32 30.00", "3", "", "");
			bool gv = a.bGeoViewer;
			string caption = a.formGeoViewer.strCaption;
			try
			{
				// Page 3 of the list selection holds the GIS buttons shown when bGeoViewer is set.
				p.Ui(delegate { a.bGeoViewer = true; a.formGeoViewer.strCaption = "demo"; a.formSelFile.ShowPage(3); });
				Assert.True(p.Ui(delegate { return ((Control)Feld(a.formSelFile, "btGisEinzel")).Visible && ((Control)Feld(a.formSelFile, "btGisAlle")).Visible && ((Control)Feld(a.formSelFile, "btGisAbfuhrkarte")).Visible; }));
				Taste(a.formSelFile, "btGisEinzel_Click", DialogResult.Yes);
				// Polter 3 lacks coordinates, so the warning comes first; the queued Yes goes on
				// and the map shows the other two points.
				Assert.Equal("Polterdaten enthalten teilweise keine Koordinaten!", p.LetzteMeldung());
				Assert.Equal("FormGeoViewer", Form());
				IList punkte = (IList)Feld(a.formGeoViewer, "punkte");
				Assert.Equal(2, punkte.Count);
				Assert.Equal("1", (string)Feld(punkte[0], "text"));
				// 48 08 00.00 converts to 48 + 8/60 degrees.
				Assert.Equal(48 + 8.0 / 60, (double)Feld(punkte[1], "lat"), 6);
				// With the caption "basis" the Abfuhrkarte button is refused with the licence
				// message and the list selection stays.
				p.Ui(delegate { a.formGeoViewer.btClose_Click(null, null); a.SwitchToForm("FormSelFile"); a.formGeoViewer.strCaption = "basis"; });
				Taste(a.formSelFile, "btGisAbfuhrkarte_Click");
				Assert.Equal("Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!", p.LetzteMeldung());
				Assert.Equal("FormSelFile", Form());
			}
			finally
			{
				// Restores the GeoViewer flag and caption and the first tab page.
				p.Ui(delegate { a.bGeoViewer = gv; a.formGeoViewer.strCaption = caption; a.SwitchToForm("FormSelFile"); a.formSelFile.ShowPage(0); });
			}
		}

		string Kopfzeile(Form f)
		{
			return p.Ui(delegate { return ((Control)Feld(f, "lbHeader")).Text; });
		}

		[Fact]
		public void J28_Fotos_aufnehmen_blaettern_und_loeschen()
		{
			PolterListe("SYS-FOTO", "7", "", "");
			p.Ui(delegate { a.formSelFile.btPolter_Click(null, null); });
			Assert.Equal("FormSelPolter", Form());
			// The polter row must be active for the photo button to act on it.
			p.Ui(delegate { ((MyGrid)Feld(a.formSelPolter, "gridFiles")).ActiveRowIndex = 0; });
			Taste(a.formSelPolter, "btFoto_Click");
			Assert.Equal("FormFoto", Form());
			// The header ends with "current/total" photos; waits for the first photo to be taken.
			p.Warten(delegate { return Kopfzeile(a.formFoto).EndsWith("1/1"); });
			string ordner = Path.Combine(Globals.fotopath, "SYS-FOTO");
			string uuid = p.Ui(delegate { return a.dsPolterdaten.Field("UUID").GetNoSpacesValue(); });
			// Photo file names are list#polter#uuid#two-digit number.jpg in a folder named after
			// the list.
			Assert.True(File.Exists(Path.Combine(ordner, "SYS-FOTO#7#" + uuid + "#01.jpg")));

			Taste(a.formFoto, "btEnter_Click");		// weiteres Foto
			p.Warten(delegate { return Kopfzeile(a.formFoto).EndsWith("2/2"); });
			Assert.Equal(2, Directory.GetFiles(ordner, "*#" + uuid + "#*.jpg").Length);
			Taste(a.formFoto, "btLeft_Click");
			Assert.EndsWith("1/2", Kopfzeile(a.formFoto));

			// Deleting photo 1 of 2 leaves only the file numbered 02.
			Taste(a.formFoto, "btDel_Click", DialogResult.Yes);
			Assert.Equal("Foto wirklich löschen?", p.LetzteMeldung());
			Assert.EndsWith("1/1", Kopfzeile(a.formFoto));
			Assert.Equal(new string[] { Path.Combine(ordner, "SYS-FOTO#7#" + uuid + "#02.jpg") }, Directory.GetFiles(ordner, "*#" + uuid + "#*.jpg"));
			Taste(a.formFoto, "btClose_Click");
			Assert.Equal("FormSelPolter", Form());
			p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
		}

		static long Crypt(long n)
		{
			// The same formula as the LIC1 values in StartTests: Crypt(1) = (16 * 16 * 11) << 10 =
			// 2883584.
			return ((n + 15) * (n + 15) * 11) << 10;
		}

		[Fact]
		public void J29_Systeminfo_falscher_Schluessel_und_Ablauf_der_Demo()
		{
			// frische Installation: Demo-Zeitraum läuft
			p.Ui(delegate { a.SwitchToForm("FormSysinfo"); });
			Assert.True(a.lDaysLeft >= 0 && a.lDaysLeft < a.iTrial);
			Assert.Equal("Software: Mobile Rundholz-NG " + a.GetAssemblyVersion(), p.Ui(delegate { return ((Control)Feld(a.formSysinfo, "lbSoftware")).Text; }));
			// Days used are iTrial minus the days left.
			Assert.Equal("Lizenz: Mobile Rundholz-NG:   Demoversion (" + (a.iTrial - a.lDaysLeft) + " Tage)", p.Ui(delegate { return ((Control)Feld(a.formSysinfo, "lbLizenz")).Text; }));
			Assert.Equal("Hardware-ID: " + ClassDbAppBase.SerialNumber, p.Ui(delegate { return ((Control)Feld(a.formSysinfo, "lbHardware")).Text; }));

			// Lizenzierung: falscher Schlüssel wird abgewiesen, nichts gespeichert; auch der, den das Programm selbst bildet
			p.Ui(delegate { a.formSysinfo.btAktivieren_Click(null, null); });
			Assert.Equal(5, a.formEinstellungen.Hilf);
			string lic3 = p.Ui(delegate { return a.ReadKonfig("LIC3"); });
			// Even the key the program itself builds, upper-cased, is rejected, and LIC3 keeps its
			// value.
			Eingabe(a.formEinstellungen, "tbPRODUCTKEY", ClassDbAppBase.GetLicenseKey().ToUpper());
			Taste(a.formEinstellungen, "btEnter_Click");
			Assert.Equal("Lizenz ungültig!", p.LetzteMeldung());
			Assert.Equal(lic3, p.Ui(delegate { return a.ReadKonfig("LIC3"); }));
			Assert.Equal("FormEinstellungen", Form());

			// Zähler am Ende (und verfälscht): Listen-Auswahl schickt ins Hauptmenü
			string lic1 = p.Ui(delegate { return a.ReadKonfig("LIC1"); });
			try
			{
				// Crypt(iTrial) + 1024 adds 1 above the low 10 bits, giving a value the formula
				// cannot produce; both counters end the demo.
				foreach (long zaehler in new long[] { Crypt(a.iTrial), Crypt(a.iTrial) + 1024 })
				{
					// Each round starts from the main menu, so the switch to the list selection is
					// a fresh one.
					p.Ui(delegate { a.WriteKonfig("LIC1", zaehler); a.SwitchToForm("FormMain"); });
					p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
					p.Warten(delegate { return a.activeForm.Name == "FormMain"; });
					Assert.Equal("Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!", p.LetzteMeldung());
					Assert.Equal("FormMain", Form());
				}
				// After the altered counter lDaysLeft stays at long.MaxValue.
				Assert.Equal(long.MaxValue, a.lDaysLeft);
			}
			finally
			{
				// Writes the saved counter back and checks the licence again, so lDaysLeft is
				// within the trial for the asserts below.
				p.Ui(delegate { a.WriteKonfig("LIC1", lic1); a.CheckLicense(); });
			}
			Assert.True(a.lDaysLeft < a.iTrial);
			p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
			p.Warten(delegate { return a.activeForm.Name == "FormSelFile"; });
		}
	}
}
