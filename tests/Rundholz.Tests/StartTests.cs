/*
 * Tests against the one running program that the collection "Programm" shares through the fixture
 * p, so state left by one test is seen by the next. Every access to the app goes through p.Ui so
 * it runs on the program's UI thread. Answers to message boxes are queued beforehand in
 * p.Antworten, and the texts shown are read back through p.Meldungen and p.LetzteMeldung.
 * ListeAnlegen creates a list the way a user would. Schliessen and ShowFirstForm reach private
 * members by reflection to replay the close-button save and the start-up return to the saved form.
 * Tests that change pages or configuration set them back before they end.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	[Collection("Programm")]
	public class StartTests
	{
		/// <summary>
		/// The fixture the collection shares, holding the running app and the queues for dialogs.
		/// </summary>
		readonly Programm p;

		public StartTests(Programm p)
		{
			this.p = p;
		}

		/// <summary>
		/// Depth-first search through nested controls by Name; returns the first match or null.
		/// </summary>
		static Control Suche(Control c, string name)
		{
			foreach (Control k in c.Controls)
			{
				Control t = k.Name == name ? k : Suche(k, name);
				if (t != null)
					return t;
			}
			return null;
		}

		// neue Liste wie der Benutzer: Neu, Listennummer eingeben, Enter bis zurück in der Listen-Auswahl; dann markiert
		void ListeAnlegen(string liste)
		{
			p.Ui(delegate { p.app.SwitchToForm("FormSelFile"); p.app.formSelFile.btNeu_Click(null, null); });
			p.Ui(delegate { Control tb = Suche(p.app.formKopf, "tbLISTE"); tb.Focus(); tb.Text = liste; });
			// Presses Enter as long as the header form stays active, at most ten times, so a form
			// that never leaves cannot hang the test.
			for (int i = 0; i < 10 && p.Ui(delegate { return p.app.activeForm == p.app.formKopf; }); i++)
				p.Ui(delegate { p.app.formKopf.btEnter_Click(null, null); });
			p.Ui(delegate
			{
				Assert.Same(p.app.formSelFile, p.app.activeForm);
				MyGrid grid = (MyGrid)Suche(p.app.formSelFile, "gridFiles");
				// Scans every header record for the list and makes the grid row with that record's
				// dataset index active.
				for (p.app.dsKopfdaten.MoveFirst(); !p.app.dsKopfdaten.Eof; p.app.dsKopfdaten.MoveNext())
					if (p.app.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == liste)
						grid.ActiveRowIndex = p.app.dsKopfdaten.Index;
				// -1 here means no header record carried the list number.
				Assert.NotEqual(-1, grid.ActiveRowIndex);
			});
		}

		// Schliessen-Knopf des Fensters (form_FormClosing ohne das folgende ExitApp): sichert den Wiedereinstieg einmal je
		// Programmlauf (bClosing); jeder Aufruf hier steht für einen eigenen Lauf
		void Schliessen()
		{
			// bClosing is cleared first, because CloseButtonPressed saves the return point only
			// once per run.
			typeof(App).GetField("bClosing", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(p.app, false);
			p.app.CloseButtonPressed(true);
		}

		void ShowFirstForm()
		{
			// ShowFirstForm is private; it is the start-up step that reopens the saved form.
			typeof(App).GetMethod("ShowFirstForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.app, null);
		}

		[Fact]
		public void J1_Start_zeigt_die_Listen_Auswahl_mit_den_konfigurierten_Tasten()
		{
			Assert.True(p.gestartet);
			// The first start with no database file shows this message while creating one.
			Assert.Contains("Keine Datenbank gefunden, eine neue wird erstellt!", p.Meldungen);
			Assert.Equal("FormSelFile", p.Ui(delegate { return p.app.activeForm.Name; }));
		}

		[Fact]
		public void J1_Schliessen_auf_der_Holzerfassung_und_Neustart_kehrt_dorthin_zurueck()
		{
			ListeAnlegen("T7J1");
			p.Ui(delegate { p.app.formSelFile.btHolzdaten_Click(null, null); });
			p.Ui(delegate
			{
				Assert.Same(p.app.formHolz, p.app.activeForm);
				long? liste = p.app.id_File;
				Schliessen();
				Assert.Equal("FormHolz", p.app.ReadKonfig("ACTIVE_FORM"));
				p.app.SwitchToForm("FormMain");		// ein anderer Bildschirm, dann der Start-Timer
				// Clearing id_File means the restore has to bring back the list as well as the
				// form.
				p.app.id_File = -1;
				ShowFirstForm();
				Assert.Same(p.app.formHolz, p.app.activeForm);
				Assert.Equal(1, p.app.formHolz.idType);
				Assert.Equal(liste, p.app.id_File);

				// Listen-Auswahl auf einem anderen Kartenreiter: zurück auf diesen Kartenreiter
				p.app.SwitchToForm("FormSelFile");
				// The saved return point holds the tab page too; after the restart the list
				// selection must show page 2 again.
				p.app.formSelFile.ShowPage(2);
				Schliessen();
				p.app.SwitchToForm("FormMain");
				ShowFirstForm();
				Assert.Same(p.app.formSelFile, p.app.activeForm);
				Assert.Equal(2, p.app.formSelFile.iPage);
				// Page 0 again for the tests that follow.
				p.app.formSelFile.ShowPage(0);
			});
		}

		[Fact]
		public void J2_ESC_fuehrt_ins_Hauptmenue_und_Beenden_sichert_die_Datenbank()
		{
			p.Ui(delegate { p.app.SwitchToForm("FormSelFile"); p.app.formSelFile.btClose_Click(null, null); });
			Assert.Same(p.app.formMain, p.Ui(delegate { return p.app.activeForm; }));
			// The queued No answers "Programm beenden?", so the program stays on the main menu.
			p.Antworten.Enqueue(DialogResult.No);
			p.Ui(delegate { p.app.formMain.btClose_Click(null, null); });
			Assert.Equal("Programm beenden?", p.LetzteMeldung());
			Assert.Same(p.app.formMain, p.Ui(delegate { return p.app.activeForm; }));

			// Beenden: SwitchToForm(null) sichert mit "_Auto_Ende" (dann ExitApp, das hier das gemeinsame Programm beendete)
			string[] vorher = Directory.GetFiles(Globals.backuppath, "*_Auto_Ende" + Globals.dbext);
			p.Ui(delegate { p.app.Sichern(true, "_Auto_Ende"); });
			// Waits until one more "_Auto_Ende" backup exists than before the call.
			p.Warten(delegate { return Directory.GetFiles(Globals.backuppath, "*_Auto_Ende" + Globals.dbext).Length > vorher.Length; });
			// The backup name starts with the counter in four digits: BACKUP_NR 7 gives "0007".
			string nr = string.Format("{0,4:0000}", p.Ui(delegate { return p.app.ConvertToInt(p.app.ReadKonfig("BACKUP_NR")); }));
			Assert.True(File.Exists(Path.Combine(Globals.backuppath, nr + "_Auto_Ende" + Globals.dbext)));
			Assert.True(File.Exists(Path.Combine(Globals.backuppath, "CALRIRO.Rundholz.ini")));
			Assert.True(File.Exists(Path.Combine(Globals.backuppath, Path.GetFileName(Globals.konfigoberflaeche))));
			p.Ui(delegate { p.app.SwitchToForm("FormSelFile"); });
			Assert.Same(p.app.formSelFile, p.Ui(delegate { return p.app.activeForm; }));
		}

		[Fact]
		public void J3_Auswahl_von_Datenbank_und_Konfiguration_beim_Start()
		{
			string dir = Path.Combine(Path.GetTempPath(), "StartTestsJ3");
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			// Empty files are enough, since the dialog lists databases by name.
			File.WriteAllText(Path.Combine(dir, "Rundholz" + Globals.dbext), "");
			File.WriteAllText(Path.Combine(dir, "Zweite" + Globals.dbext), "");
			File.WriteAllText(Path.Combine(dir, "Zweite.xml"), "<Konfiguration/>");
			p.Ui(delegate
			{
				using (FormDbAuswahl f = new FormDbAuswahl(p.app, dir, 1))
				{
					f.Show();
					ListBox lb = null;
					Button ok = null, abbruch = null;
					foreach (Control c in f.Controls)
					{
						if (c is ListBox) lb = (ListBox)c;
						if (c is Button && c.Text == "OK") ok = (Button)c;
						if (c is Button && c.Text == "Abbruch") abbruch = (Button)c;
					}
					Assert.Equal(2, lb.Items.Count);
					// Mode 1 lists both databases; in mode 2 further below only "Zweite" appears,
					// the one name with a .xml beside it.
					Assert.Equal("Rundholz", lb.SelectedItem);		// die bisherige Datenbank ist vorgewählt
					lb.SelectedIndex = 1;
					ok.PerformClick();
					Assert.Equal(DialogResult.OK, f.DialogResult);
					Assert.Equal(Path.Combine(dir, "Zweite" + Globals.dbext), f.strRet);
					// Abbruch on the same form replaces the OK result: DialogResult becomes No and
					// strRet null.
					abbruch.PerformClick();					// Abbruch: InitApp startet nicht
					Assert.Equal(DialogResult.No, f.DialogResult);
					Assert.Null(f.strRet);
				}
				using (FormDbAuswahl f = new FormDbAuswahl(p.app, dir, 2))
				{
					foreach (Control c in f.Controls)
						if (c is ListBox)
							Assert.Equal(new object[] { "Zweite" }, new System.Collections.ArrayList(((ListBox)c).Items).ToArray());
				}
			});

			// Hauptmenü, Streifen unter der Titelleiste rechts: schaltet Datenbank-Auswahl in der INI ein und wieder aus
			string ini = File.ReadAllText(Globals.inidatei);
			try
			{
				p.Antworten.Enqueue(DialogResult.Yes);
				p.Ui(delegate { p.app.DatenbankAuswahl(false); });
				Assert.Equal("Datenbank-Auswahl anzeigen?", p.LetzteMeldung());
				// Yes leaves the key present with an empty value; No comments it out with ';', so
				// GetValue returns null.
				Assert.Equal("", new IniParser(Globals.inidatei).GetValue("Pfad", "Datenbank-Auswahl"));
				p.Antworten.Enqueue(DialogResult.No);
				p.Ui(delegate { p.app.DatenbankAuswahl(false); });
				Assert.Null(new IniParser(Globals.inidatei).GetValue("Pfad", "Datenbank-Auswahl"));
				Assert.Contains(";Datenbank-Auswahl=", File.ReadAllText(Globals.inidatei));
			}
			finally
			{
				File.WriteAllText(Globals.inidatei, ini);
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void Demo_Zeitraum_beim_ersten_Start_und_Zaehler_in_Datenbank_und_Registry()
		{
			// frisches Gerät, erster Tag: 15 - 1 Tage Demo, der Zähler (LIC1) steht in der Datenbank und in der Registry
			Assert.Contains("Sie arbeiten mit einer Demoversion! Demo-Zeitraum: 14 Tag(e)", p.Meldungen);
			p.Ui(delegate
			{
				Assert.Equal(1L, p.app.lDaysLeft);
				long lic1 = p.app.ConvertToLong(p.app.ReadKonfig("LIC1"));
				// Traced for day 1: (1 + 15) * (1 + 15) * 11 = 2816, shifted left by 10 gives
				// 2883584.
				Assert.Equal(((1 + 15) * (1 + 15) * 11L) << 10, lic1);
				using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Ixrira\MRNG\" + p.app.GetSwVersion().Substring(0, 5)))
					Assert.Equal(lic1, p.app.ConvertToLong(k.GetValue("LIC1")));

				// eine neue Datenbank (Zähler 0) übernimmt beim Start den grösseren Zähler der Registry
				p.app.WriteKonfig("LIC1", ((0 + 15) * (0 + 15) * 11L) << 10);
				p.app.ReadRegistryLicense();
				Assert.Equal(lic1, p.app.ConvertToLong(p.app.ReadKonfig("LIC1")));
			});
		}
	}
}
