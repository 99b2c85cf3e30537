/*
 * Drives the running program through its list masks the way a user would. Handlers are invoked by
 * name on the active form, text boxes are filled and left, and results are read from the program's
 * own datasets and from the messages Programm records. Every test in the Programm collection
 * shares one fixture, so the tests run one after another against the same application and
 * database. Each test starts from the list selection via ZurListenAuswahl. A confirmation is
 * answered by queueing a DialogResult with Antwort before pressing the key that raises it; any
 * dialog without a queued answer gets the fixture's default.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// J4-J10: Listen, Listenkopf, Lose, Polter, Nummernfolgen, Waldorte, Vorbelegungen - über die Formulare und ihre Tasten
	[Collection("Programm")]
	public class ListenTests
	{
		readonly Programm p;
		static App a { get { return Globals.theApp; } }
		/// <summary>
		/// These flags reach both private and public instance members, because the form fields and
		/// handlers are looked up by name.
		/// </summary>
		const BindingFlags alle = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public ListenTests(Programm p)
		{
			this.p = p;
		}

		/// <summary>
		/// Reads an instance field of f by name through reflection. A wrong name makes GetField
		/// return null, and the call then throws a NullReferenceException.
		/// </summary>
		static T Feld<T>(object f, string name)
		{
			return (T)f.GetType().GetField(name, alle).GetValue(f);
		}

		// Taste der aktiven Maske drücken (Handler wie im Designer verdrahtet)
		void Taste(string handler)
		{
			// Calls the named handler of whichever form is active at that moment, on the UI
			// thread, with a null sender and EventArgs.Empty.
			p.Ui(delegate { a.activeForm.GetType().GetMethod(handler, alle).Invoke(a.activeForm, new object[] { null, EventArgs.Empty }); });
		}

		// tippt text in das Feld der aktiven Maske und verlässt es
		void Eingabe(string feld, string text)
		{
			// Focus, then Text, then TakeInput, so the field is entered, changed and left in turn.
			p.Ui(delegate { TextBoxDb tb = Feld<TextBoxDb>(a.activeForm, feld); tb.Focus(); tb.Text = text; tb.TakeInput(); });
		}

		string Maske()
		{
			return p.Ui(delegate { return a.activeForm.Name; });
		}

		// Enter, bis die Maske verlassen ist (mehrseitige Köpfe) oder eine Meldung kommt
		string Speichern(string maske)
		{
			// Presses Enter at most four times and stops once the active mask is no longer maske
			// or a new message has been recorded. It returns that newest message, or null when the
			// mask closed without one. For example, a two-page head leaves after the second Enter
			// and yields null.
			int n = p.Meldungen.Count;
			for (int i = 0; i < 4 && Maske() == maske && p.Meldungen.Count == n; i++)
				Taste("btEnter_Click");
			return p.Meldungen.Count > n ? p.LetzteMeldung() : null;
		}

		void Antwort(DialogResult r)
		{
			p.Antworten.Enqueue(r);
		}

		int Anzahl(string tabelle, string where)
		{
			return p.Ui(delegate
			{
				// Looks up the public App field named tabelle. Reset applies the where filter to
				// the program's own dataset, and that filter stays in place afterwards.
				ClassDbDataset ds = (ClassDbDataset)typeof(App).GetField(tabelle).GetValue(a);
				ds.Reset(where);
				return ds.RecordCount;
			});
		}

		// Zeile direkt in eine Tabelle schreiben (abhängige Daten für Umnummerieren/Löschprüfung)
		void Satz(string tabelle, params object[] werte)
		{
			p.Ui(delegate
			{
				ClassDbDataset ds = (ClassDbDataset)typeof(App).GetField(tabelle).GetValue(a);
				// An identity of -1 selects no rows, so ClearFields and SaveDs store a new record.
				ds.Reset("identity_id = -1");
				ds.ClearFields();
				// werte alternates field names and values. Strings go to strVal and anything else
				// to lVal as a long; for example, ("LOS", 22) sets LOS.lVal to 22.
				for (int i = 0; i < werte.Length; i += 2)
					if (werte[i + 1] is string) ds.Field((string)werte[i]).strVal = (string)werte[i + 1];
					else ds.Field((string)werte[i]).lVal = Convert.ToInt64(werte[i + 1]);
				ds.SaveDs();
			});
		}

		void ZurListenAuswahl()
		{
			// Closes up to four masks, then switches directly if the list selection is still not
			// active.
			for (int i = 0; i < 4 && Maske() != "FormSelFile"; i++)
				Taste("btClose_Click");
			if (Maske() != "FormSelFile")		// andere Tests lassen das Programm auf ihrer Maske
				p.Ui(delegate { a.SwitchToForm("FormSelFile"); });
			Assert.Equal("FormSelFile", Maske());
		}

		// neue Liste über Liste-Neu anlegen, gibt die Kennung zurück
		long NeueListe(string liste)
		{
			ZurListenAuswahl();
			Taste("btNeu_Click");
			Assert.Equal("FormKopf", Maske());
			Eingabe("tbLISTE", liste);
			Assert.Null(Speichern("FormKopf"));
			Assert.Equal("FormSelFile", Maske());
			return Waehle(liste);
		}

		// Zeile der Liste im Grid der Listen-Auswahl antippen
		long Waehle(string liste)
		{
			return p.Ui(delegate
			{
				// InitDialog reloads the lists so one saved just before is found. The grid row is
				// set to the dataset index of the match, which assumes the grid shows dsKopfdaten
				// in the same order.
				a.formSelFile.InitDialog();
				for (a.dsKopfdaten.MoveFirst(); !a.dsKopfdaten.Eof; a.dsKopfdaten.MoveNext())
					if (a.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == liste)
					{
						Feld<MyGrid>(a.formSelFile, "gridFiles").ActiveRowIndex = a.dsKopfdaten.Index;
						return (long)a.dsKopfdaten.Identity;
					}
				return -1L;
			});
		}

		void LoescheListe(string liste)
		{
			ZurListenAuswahl();
			if (Waehle(liste) < 0) return;
			// Yes must be queued before the key; otherwise the fixture answers the confirmation
			// with No.
			Antwort(DialogResult.Yes);
			Taste("btLoeschen_Click");
		}

		[Fact]
		public void J4_Listen_Auswahl_setzt_Liste_und_Holznummer_nach_HNRSET()
		{
			long l1 = NeueListe("I8-A1");
			long l2 = NeueListe("I8-A2");
			Assert.NotEqual(l1, l2);
			p.Ui(delegate
			{
				// HNR_LAST is set to 4711 and HNRSET to Durch on the second list only. Selecting
				// that list must carry 4711 into lHolznummer, while the first list starts at 0.
				a.WriteKonfig("HNR_LAST", 4711);
				a.dsKopfdaten.Reset(null);
				for (a.dsKopfdaten.MoveFirst(); a.dsKopfdaten.Identity != l2; a.dsKopfdaten.MoveNext()) { }
				a.dsKopfdaten.Read();
				a.dsKopfdaten.Field("HNRSET").strVal = "Durch";
				a.dsKopfdaten.SaveDs();
			});
			Waehle("I8-A2");
			Taste("btNummernfolgen_Click");
			Assert.Equal("FormSelNf", Maske());
			Assert.Equal(l2, p.Ui(delegate { return (long)a.id_File; }));
			Assert.Equal(l2.ToString(), p.Ui(delegate { return a.ReadKonfig("SEL_FILE"); }));
			Assert.Equal(4711L, p.Ui(delegate { return (long)a.lHolznummer; }));
			ZurListenAuswahl();
			Waehle("I8-A1");
			Taste("btNummernfolgen_Click");
			Assert.Equal(l1, p.Ui(delegate { return (long)a.id_File; }));
			Assert.Equal(0L, p.Ui(delegate { return (long)a.lHolznummer; }));
			ZurListenAuswahl();
		}

		[Fact]
		public void J5_Listenkopf_neu_bearbeiten_Modell_loeschen()
		{
			NeueListe("I8-K1");
			// Bearbeiten: Enter auf der Zeile öffnet den Kopf, Revier ändern
			Waehle("I8-K1");
			Taste("btEnter_Click");
			Assert.Equal("FormKopf", Maske());
			Eingabe("tbLISTE2", "Sued");
			Assert.Null(Speichern("FormKopf"));
			Waehle("I8-K1");
			Assert.Equal("Sued", p.Ui(delegate { return a.dsKopfdaten.Load("LISTE2").GetNoSpacesValue(); }));
			try
			{
				// MODELL-Liste mit einem Los, neue Liste übernimmt es
				NeueListe("MODELL");
				Taste("btLose_Click");
				Taste("btNeu_Click");
				Eingabe("tbLOS", "5");
				Assert.Null(Speichern("FormKopf"));
				ZurListenAuswahl();
				// Answers Yes to the takeover question asked by Liste-Neu, so the new list gets a
				// copy of MODELL's lot 5.
				Antwort(DialogResult.Yes);
				Taste("btNeu_Click");
				Assert.Equal("Vorgaben aus MODELL übernehmen?", p.LetzteMeldung());
				Eingabe("tbLISTE", "I8-K2");
				Assert.Null(Speichern("FormKopf"));
				long k2 = Waehle("I8-K2");
				Assert.Equal(1, Anzahl("dsLosdaten", "ID_FILE = " + k2 + " AND LOS = 5"));
			}
			finally
			{
				// MODELL is removed even if an assertion fails, so it does not stay around for
				// later tests.
				LoescheListe("MODELL");
			}
			// Löschen mit allen Daten
			long k2id = Waehle("I8-K2");
			LoescheListe("I8-K2");
			Assert.Equal("Liste 'I8-K2' inklusive aller Daten wirklich löschen?", p.LetzteMeldung());
			Assert.Equal(-1L, Waehle("I8-K2"));
			Assert.Equal(0, Anzahl("dsLosdaten", "ID_FILE = " + k2id));
		}

		[Fact]
		public void J5_Test_prueft_Listennummer_Datum_und_Koordinaten()
		{
			NeueListe("I8-T1");
			Taste("btNeu_Click");
			string[,] faelle = {
				{ "tbLISTE", "", "Eingabe in 'Listen-Nr.' unzulässig!" },
				{ "tbLISTE", "A/B", "Eingabe in 'Listen-Nr.' unzulässig!" },
				{ "tbLISTE", ".T2", "Eingabe in 'Listen-Nr.' unzulässig!" },
				{ "tbLISTE", "I8-T1", "Nummer existiert bereits, bitte ändern!" },
				{ "tbDATUM", "31.02.2026", "Falsches Datum! (TT.MM.JJJJ)" },
				{ "tbLATITUDE", "47 9", "Falsches Format, es muss 'xx xx xx.xx' sein!" } };
			for (int i = 0; i < faelle.GetLength(0); i++)
			{
				// Each case starts on page 1 with valid values (list I8-T2, a valid date, an empty
				// latitude) and then spoils one field. The expected message therefore comes from
				// that field alone; the first case leaves the list number empty instead.
				p.Ui(delegate { a.formKopf.id_Seite = 1; });
				Eingabe("tbLISTE", i == 0 ? "" : "I8-T2");
				Eingabe("tbDATUM", "01.12.2026");
				Eingabe("tbLATITUDE", "");
				Eingabe(faelle[i, 0], faelle[i, 1]);
				Assert.Equal(faelle[i, 2], Speichern("FormKopf"));
				Assert.Equal("FormKopf", Maske());
			}
			// With every field valid and a complete latitude, the head is saved and the latitude
			// is stored as typed.
			p.Ui(delegate { a.formKopf.id_Seite = 1; });
			Eingabe("tbLATITUDE", "47 09 12.50");
			Assert.Null(Speichern("FormKopf"));
			Assert.Equal("47 09 12.50", p.Ui(delegate { Waehle("I8-T2"); return a.dsKopfdaten.Load("LATITUDE").GetNoSpacesValue(); }));
		}

		[Fact]
		public void J6_Lose_anlegen_Nummer_eindeutig_Umnummerieren_verschiebt_Holz()
		{
			long l = NeueListe("I8-L1");
			Taste("btLose_Click");
			Assert.Equal("FormSelLos", Maske());
			foreach (string los in new string[] { "21", "22" })
			{
				Taste("btNeu_Click");
				Eingabe("tbLOS", los);
				Assert.Null(Speichern("FormKopf"));
				Assert.Equal("FormSelLos", Maske());
			}
			Taste("btNeu_Click");
			Eingabe("tbLOS", "");
			Assert.Equal("Eingabe in 'Los-Nr.' unzulässig!", Speichern("FormKopf"));
			Eingabe("tbLOS", "21");
			Assert.Equal("Nummer existiert bereits, bitte ändern!", Speichern("FormKopf"));
			Taste("btClose_Click");
			Assert.Equal(2, Anzahl("dsLosdaten", "ID_FILE = " + l));
			// Los 22 hat Holz; Umnummerieren auf 23 nimmt es mit
			Satz("dsHolzdaten", "ID_FILE", l, "ID_TYPE", 1, "LOS", 22, "HNr", 1);
			// Row 1 is the second lot, 22, which now carries the wood record written above.
			p.Ui(delegate { a.formSelLos.InitDialog(); Feld<MyGrid>(a.formSelLos, "gridFiles").ActiveRowIndex = 1; });
			Taste("btLosdaten_Click");
			Assert.Equal("22", p.Ui(delegate { return Feld<TextBoxDb>(a.formKopf, "tbLOS").Text; }));
			Eingabe("tbLOS", "23");
			Assert.Null(Speichern("FormKopf"));
			// Renumbering lot 22 to 23 moves its wood record along with it.
			Assert.Equal(1, Anzahl("dsHolzdaten", "ID_FILE = " + l + " AND LOS = 23"));
			Assert.Equal(0, Anzahl("dsHolzdaten", "ID_FILE = " + l + " AND LOS = 22"));
			// neue Losnummer in der Holzerfassung legt das Los an
			ZurListenAuswahl();
			Waehle("I8-L1");
			Taste("btHolzdaten_Click");
			Assert.Equal("FormHolz", Maske());
			// iFrageLos is reset and dsLosdaten is filtered to this list before NewLos is called
			// with lot 31, which does not exist yet.
			p.Ui(delegate { a.iFrageLos = 0; a.dsLosdaten.Reset("ID_FILE = " + l); });
			p.Ui(delegate { a.formHolz.GetType().GetMethod("NewLos", alle).Invoke(a.formHolz, new object[] { (long?)31 }); });
			Assert.Equal("Neues Los wird angelegt! Losangaben sofort bearbeiten?", p.LetzteMeldung());
			Assert.Equal(1, Anzahl("dsLosdaten", "ID_FILE = " + l + " AND LOS = 31"));
			ZurListenAuswahl();
		}

		[Fact]
		public void J7_Polter_anlegen_pruefen_Koordinaten_umrechnen_loeschen()
		{
			long l = NeueListe("I8-P1");
			Taste("btPolter_Click");
			Assert.Equal("FormSelPolter", Maske());
			Taste("btNeu_Click");
			Assert.Equal("Eingabe in 'Polter-Nr.' unzulässig!", Speichern("FormPolter"));
			// WGS84 (Grad Minuten Sekunden) -> Dezimalgrad und LV95 (Bern: Nullpunkt der Näherungsformeln)
			Eingabe("tbPOLTER", "7");
			// Degrees, minutes and seconds become decimal degrees stored times one million. For
			// example, 7 + 26/60 + 22.50/3600 = 7.439583 gives 7439583, and 46 57 08.66 gives
			// 46.952405.
			Eingabe("tbLONGITUDE", "07 26 22.50");
			Eingabe("tbLATITUDE", "46 57 08.66");
			p.Ui(delegate
			{
				Assert.Equal(7439583L, (long)a.formPolter.tbLONGITUDE_DG.DbField.lVal);
				Assert.Equal(46952405L, (long)a.formPolter.tbLATITUDE_DG.DbField.lVal);
				Assert.Equal(2600072L, (long)a.formPolter.tbLONGITUDE_CH.DbField.lVal);
				Assert.Equal(1200147L, (long)a.formPolter.tbLATITUDE_CH.DbField.lVal);
			});
			// LV95 -> WGS84 und Dezimalgrad -> Grad Minuten Sekunden
			Eingabe("tbLONGITUDE_CH", "2600000");
			Eingabe("tbLATITUDE_CH", "1200000");
			p.Ui(delegate
			{
				Assert.Equal("07 26 19.09", a.formPolter.tbLONGITUDE.DbField.GetNoSpacesValue());
				Assert.Equal("46 57 03.89", a.formPolter.tbLATITUDE.DbField.GetNoSpacesValue());
			});
			// 0.5 degrees are 30 minutes, so 47.5 becomes 47 30 00.00.
			Eingabe("tbLATITUDE_DG", "47.5");
			Assert.Equal("47 30 00.00", p.Ui(delegate { return a.formPolter.tbLATITUDE.DbField.GetNoSpacesValue(); }));
			Assert.Null(Speichern("FormPolter"));
			Assert.Equal("FormSelPolter", Maske());
			Assert.Equal(1, Anzahl("dsPolterdaten", "ID_FILE = " + l + " AND POLTER = 7 AND LATITUDE = '47 30 00.00'"));
			// zweiter Polter, doppelte Nummer
			Taste("btNeu_Click");
			Eingabe("tbPOLTER", "8");
			Assert.Null(Speichern("FormPolter"));
			Taste("btNeu_Click");
			Eingabe("tbPOLTER", "7");
			Assert.Equal("Nummer existiert bereits, bitte ändern!", Speichern("FormPolter"));
			Taste("btClose_Click");
			// Löschen samt Holz
			Satz("dsHolzdaten", "ID_FILE", l, "ID_TYPE", 1, "POLTER", 8, "HNr", 1);
			p.Ui(delegate { a.formSelPolter.InitDialog(); a.formSelPolter.gridFiles.ActiveRowIndex = 1; });
			Antwort(DialogResult.Yes);
			Taste("btLoeschen_Click");
			Assert.Equal("Polter inklusive zugehöriger Holzdaten wirklich löschen?", p.LetzteMeldung());
			Assert.Equal(0, Anzahl("dsPolterdaten", "ID_FILE = " + l + " AND POLTER = 8"));
			Assert.Equal(0, Anzahl("dsHolzdaten", "ID_FILE = " + l + " AND POLTER = 8"));
			ZurListenAuswahl();
		}

		[Fact]
		public void J8_Nummernfolgen_anlegen_Nummer_eindeutig()
		{
			long l = NeueListe("I8-N1");
			Taste("btNummernfolgen_Click");
			foreach (string nf in new string[] { "3", "4" })
			{
				Taste("btNeu_Click");
				Eingabe("tbNF", nf);
				Assert.Null(Speichern("FormNf"));
				Assert.Equal("FormSelNf", Maske());
			}
			Taste("btNeu_Click");
			// With 3 and 4 taken, a new Nummernfolge is proposed as 1.
			Assert.Equal("1", p.Ui(delegate { return Feld<TextBoxDb>(a.formNf, "tbNF").Text; }));	// kleinste freie Nummer
			Eingabe("tbNF", "3");
			Assert.Equal("Nummernfolgennummer existiert bereits! Bitte ändern Sie Ihre Eingabe!", Speichern("FormNf"));
			Taste("btClose_Click");
			Assert.Equal(2, Anzahl("dsNFdaten", "ID_FILE = " + l));
			ZurListenAuswahl();
		}

		[Fact]
		public void J9_Waldorte_drei_Ansichten_Loeschen_nur_wenn_unbenutzt()
		{
			long l = NeueListe("I8-W1");
			Taste("btWaldorte_Click");
			Assert.Equal("FormSelWaldort", Maske());
			foreach (string wo in new string[] { "Eichwald", "Buchhalde" })
			{
				Taste("btNeu_Click");
				Eingabe("tbWO_NAME", wo);
				Eingabe("tbWO1", "12");
				Assert.Null(Speichern("FormWaldort"));
				Assert.Equal("FormSelWaldort", Maske());
			}
			// drei Ansichten reihum, gemerkt in WALDORT_ANSICHT
			p.Ui(delegate { a.WriteKonfig("WALDORT_ANSICHT", 0); });
			for (int i = 1; i <= 3; i++)
			{
				Taste("btAnsicht_Click");
				p.Ui(delegate
				{
					int n = i % 3;
					Assert.Equal(n.ToString(), a.ReadKonfig("WALDORT_ANSICHT"));
					Assert.Equal(n == 1, Feld<MyGrid>(a.formSelWaldort, "gridFiles2").Visible);
					Assert.Equal(n == 2, Feld<MyGrid>(a.formSelWaldort, "gridFiles3").Visible);
				});
			}
			Assert.Equal("Buchhalde", p.Ui(delegate { return Feld<MyGrid>(a.formSelWaldort, "gridFiles3").Rows[1].StringData[0]; }));
			// Eichwald trägt Holz: Löschen abgewiesen; Buchhalde wird gelöscht
			long wo1 = p.Ui(delegate { a.dsWaldortdaten.MoveFirst(); return (long)a.dsWaldortdaten.Identity; });
			Satz("dsHolzdaten", "ID_FILE", l, "ID_TYPE", 1, "WO_ID", wo1, "HNr", 1);
			p.Ui(delegate { a.formSelWaldort.InitDialog(); Feld<MyGrid>(a.formSelWaldort, "gridFiles").ActiveRowIndex = 0; });
			Taste("btLoeschen_Click");
			Assert.Equal("Waldort löschen nicht möglich, da diesem Holzdaten zugeordnet sind!", p.LetzteMeldung());
			// Row 1, the Waldort without wood, is deleted after the queued Yes, which leaves one.
			p.Ui(delegate { a.formSelWaldort.InitDialog(); Feld<MyGrid>(a.formSelWaldort, "gridFiles").ActiveRowIndex = 1; });
			Antwort(DialogResult.Yes);
			Taste("btLoeschen_Click");
			Assert.Equal("Soll der gewählte Waldort wirklich gelöscht werden?", p.LetzteMeldung());
			Assert.Equal(1, Anzahl("dsWaldortdaten", "ID_FILE = " + l));
			ZurListenAuswahl();
		}

		[Fact]
		public void J10_Vorbelegungen_Rund_Schicht_Modell_und_AutoVorbelegung()
		{
			long l = NeueListe("I8-V1");
			Taste("btVorbel_Click");
			Assert.Equal("FormSelVorbel", Maske());
			// Uses the first entries of the fixed HA and GKL tables, so the values are valid
			// whatever the tables contain.
			string ha = Globals.tcHA[0], gkl = Globals.tcGKL[0];
			// Creates three presets: round wood with HA only, round wood with HA, GKL and lot 7,
			// and Schichtholz with lot 8, which is the only ID_TYPE 2 row.
			Taste("btNeu_Click");
			Eingabe("tbHA", ha);
			Taste("btEnter_Click");
			Taste("btClose_Click");
			Taste("btNeu_Click");
			Eingabe("tbHA", ha);
			Eingabe("tbGKL", gkl);
			Eingabe("tbLOS", "7");
			Taste("btEnter_Click");
			Taste("btClose_Click");
			Taste("btNeuSchicht_Click");
			Eingabe("tbLOS", "8");
			Taste("btEnter_Click");
			Taste("btClose_Click");
			Assert.Equal("FormSelVorbel", Maske());
			Assert.Equal(1, Anzahl("dsVorbeldaten", "ID_FILE = " + l + " AND ID_TYPE = 2"));
			p.Ui(delegate { a.formSelVorbel.InitDialog(); });
			MyGrid grid = Feld<MyGrid>(a.formSelVorbel, "gridFiles");
			Assert.Equal(3, p.Ui(delegate { return grid.Rows.Count; }));
			// Modell: zweite Vorbelegung als Modell, im Grid mit '*'
			p.Ui(delegate { grid.ActiveRowIndex = 1; });
			Taste("btModell_Click");
			Assert.Equal("Angewählte Vorbelegung wurde als Modell aktiviert!", p.LetzteMeldung());
			Assert.Equal("*", p.Ui(delegate { return grid.Rows[1].StringData[0]; }));
			Assert.Equal("", p.Ui(delegate { return grid.Rows[0].StringData[0]; }));
			// Holz -> Rundholz: das Modell füllt die Erfassung (VORBEL_N ist ein Zahlenfeld), ohne Meldung
			int n = p.Meldungen.Count;
			ZurListenAuswahl();
			Waehle("I8-V1");
			Taste("btHolzdaten_Click");
			Assert.Equal("FormHolz", Maske());
			Assert.Equal(ha + "|" + gkl + "|7", p.Ui(delegate { return a.formHolz.Field("HA").GetNoSpacesValue() + "|" + a.formHolz.Field("GKL").GetNoSpacesValue() + "|" + a.formHolz.Field("LOS").GetNoSpacesValue(); }));
			Assert.Equal(n, p.Meldungen.Count);
			ZurListenAuswahl();
			Waehle("I8-V1");
			Taste("btVorbel_Click");
			// automatische Vorbelegung: die Vorbelegung mit den meisten passenden Kriterien
			p.Ui(delegate
			{
				// The choice is among the round wood presets of this list. With HA and GKL both
				// matching, the result is index 2 and lot 7 from the second preset; with GKL
				// blank, the result is index 1.
				a.dsVorbeldaten.Reset("ID_FILE = " + l + " AND ID_TYPE = 1");
				ClassDbField fHA = new ClassDbField("HA", ValidationType.Optional, 3, 0), fGKL = new ClassDbField("GKL", ValidationType.Optional, 3, 0);
				ClassDbField leer = new ClassDbField("X", ValidationType.Optional, 3, 0);
				fHA.strVal = ha;
				fGKL.strVal = gkl;
				int index = 0;
				long? los = null;
				a.GetAutoVorbel(1, fHA, leer, fGKL, leer, leer, leer, ref index, ref los);
				Assert.Equal(2, index);
				Assert.Equal(7L, (long)los);
				fGKL.strVal = "";
				index = 0;
				a.GetAutoVorbel(1, fHA, leer, fGKL, leer, leer, leer, ref index, ref los);
				Assert.Equal(1, index);
			});
			ZurListenAuswahl();
		}
	}
}
