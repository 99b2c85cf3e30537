/*
 * Drives the entry forms of the running application the way a user would and checks what lands in
 * the datasets. Each test creates its own list through NeueListe (list selection "Neu", list name
 * in FormKopf, Enter), opens an entry form from FormSelFile, types into private TextBoxDb fields
 * by reflection through Ein, confirms with Enter and reads stored values back with Werte, limited
 * to the current list. Bestaetigen confirms lot and pile headers that come up after a save.
 * Answers to questions are queued in p.Antworten before the Enter that asks, p.LetzteMeldung gives
 * the last message, and settings a test changes on the shared app or configuration are restored.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// Holz erfassen (J11-J16): Rundholz, Schichtholz, Mantel- und Sektionsvermessung, Umbuchung, Übersicht,
	// jeweils in einer eigenen Liste, angelegt wie der Benutzer: Listen-Auswahl "Neu" -> FormKopf -> Enter
	[Collection("Programm")]
	public class HolzTests
	{
		/// <summary>
		/// NonPublic is included because the text boxes, grids and several click handlers reached
		/// by reflection are private members of the forms.
		/// </summary>
		const BindingFlags Alle = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		readonly Programm p;

		public HolzTests(Programm p)
		{
			this.p = p;
		}

		App A { get { return p.app; } }

		/// <summary>
		/// GetField returns null for an unknown name, so a misspelled field ends in a
		/// NullReferenceException here.
		/// </summary>
		static object Priv(object o, string n)
		{
			return o.GetType().GetField(n, Alle).GetValue(o);
		}

		/// <summary>
		/// Relies on each input box being named "tb" plus the field name, e.g. tbDM.
		/// </summary>
		static TextBoxDb Tb(Control f, string feld)
		{
			return (TextBoxDb)Priv(f, "tb" + feld);
		}

		// Eingabe wie vom Benutzer: Text ins Feld, übernehmen (Calc der Maske)
		static void Ein(Control f, string feld, string wert)
		{
			TextBoxDb tb = Tb(f, feld);
			tb.Text = wert;
			// Derived fields such as ABZUG_CM, STKL or FM are read right after input, so the value
			// must be taken over here and not only displayed.
			tb.TakeInput();
		}

		// Taste der Bildschirmtastatur: sie ruft den Handler mit einem Absender ihres Namens
		static void Taste(Form f, string handler, string name)
		{
			// The handler tells keys apart by the sender's Name, so a throwaway Button with that
			// name is enough.
			f.GetType().GetMethod(handler, Alle).Invoke(f, new object[] { new Button { Name = name }, EventArgs.Empty });
		}

		void Enter(FormKeyb f)
		{
			p.Ui(delegate { f.btEnter_Click(null, null); });
		}

		// Köpfe neuer Lose/Polter, die die Erfassung öffnet, mit Enter bestätigen, bis 'zurueck' wieder aktiv ist
		void Bestaetigen(Form zurueck)
		{
			// At most 10 rounds of 400 ms: each round either finds 'zurueck' active again or
			// presses Enter on whichever form is active, which must be a FormKeyb.
			for (int i = 0; i < 10; i++)
			{
				Thread.Sleep(400);		// Los-/Polter-Kopf öffnet ein Timer der Maske
				if (p.Ui(() => A.activeForm == zurueck))
					break;
				Enter((FormKeyb)p.Ui(() => A.activeForm));
			}
		}

		void NeueListe(string liste)
		{
			p.Ui(delegate
			{
				A.formSelFile.btNeu_Click(null, null);
				FormKopf k = (FormKopf)A.activeForm;
				Ein(k, "LISTE", liste);
				// Up to five Enter presses, stopping as soon as FormKopf is no longer the active
				// form.
				for (int i = 0; i < 5 && A.activeForm == k; i++)
					k.btEnter_Click(null, null);
			});
		}

		// Werte eines Feldes aller Sätze, die 'wo' in der Liste trifft, mit ';' getrennt
		string Werte(ClassDbDataset ds, string wo, string feld)
		{
			// Only records of the current list (A.id_File) count; the result is "" when nothing
			// matches, and every value ends with ";".
			return p.Ui(delegate
			{
				string s = "";
				ds.Reset("ID_FILE = " + A.id_File + " AND " + wo);
				for (ds.MoveFirst(); !ds.Eof; ds.MoveNext())
					s += ds.Load(feld).GetNoSpacesValue() + ";";
				return s;
			});
		}

		// neue Liste mit Rundholz: Los 1, Polter 1, Fi/L/B 4,5 m, je ein Stamm pro Durchmesser
		FormHolz Rundholz(string liste, params string[] dms)
		{
			NeueListe(liste);
			FormHolz h = A.formHolz;
			p.Ui(delegate { A.formSelFile.btHolzdaten_Click(null, null); });
			for (int i = 0; i < dms.Length; i++)
			{
				string dm = dms[i];
				p.Ui(delegate
				{
					// Lot, pile and assortment fields are filled only for the first stem; later
					// stems keep them and change only DM.
					if (i == 0) { Ein(h, "LOS", "1"); Ein(h, "POLTER", "1"); Ein(h, "HA", "Fi"); Ein(h, "HS", "L"); Ein(h, "GKL", "B"); Ein(h, "LANG", "4.5"); }
					Ein(h, "DM", dm);
				});
				Enter(h);
				// Confirms any lot or pile header the save opened before the next stem is entered.
				Bestaetigen(h);
			}
			return h;
		}

		[Fact]
		public void J11_Rundholz_erfassen_mit_Volumen_Staerkeklasse_und_Pruefung()
		{
			FormHolz h = Rundholz("H911", "35");
			string wo = "ID_TYPE = 1";
			Assert.False(p.Ui(() => Tb(h, "HNr").Label.Visible));		// Beschriftung eines Feldes der Rasterzeile: leere Bounds, nicht zu sehen
			Assert.Equal("1;", Werte(A.dsHolzdaten, wo, "HNr"));
			Assert.Equal("L3a;", Werte(A.dsHolzdaten, wo, "STKL"));		// 35 - 2,00 cm Rinde = 33
			Assert.Equal("2.00;", Werte(A.dsHolzdaten, wo, "ABZUG_CM"));
			Assert.Equal("0.38;", Werte(A.dsHolzdaten, wo, "FM"));		// pi/4 * 0,33^2 * 4,5

			// Holzsorte fehlt (Prüfung "fix"; HS_HAUPT hält noch die Sorte des letzten Stammes): Meldung, nicht gespeichert
			p.Ui(delegate { Ein(h, "DM", "30"); Ein(h, "HS", ""); });
			Enter(h);
			Assert.Equal("Eingabe in 'HS' unzulässig!", p.LetzteMeldung());
			// The rejected stem leaves the stored numbers unchanged.
			Assert.Equal("1;", Werte(A.dsHolzdaten, wo, "HNr"));
			p.Ui(delegate { Ein(h, "HS", "L"); });

			// doppelte Holznummer (Option Prüfung_HNr)
			p.Ui(delegate { Ein(h, "DM", "30"); Ein(h, "HNr", "1"); });
			Enter(h);
			Assert.Equal("Holznummer existiert bereits, bitte korrigieren!", p.LetzteMeldung());
			Assert.Equal("1;", Werte(A.dsHolzdaten, wo, "HNr"));
			p.Ui(delegate { Ein(h, "HNr", "2"); });

			// Durchmesser außerhalb DmVon..DmBis: Rückfrage, mit Nein nicht gespeichert
			p.Ui(delegate { Ein(h, "DM", "150"); });
			// The question takes its answer from this queue, so No must be queued before the Enter
			// that asks it.
			p.Antworten.Enqueue(DialogResult.No);
			Enter(h);
			Assert.Equal("Durchmesser korrekt?", p.LetzteMeldung());
			Assert.Equal("1;", Werte(A.dsHolzdaten, wo, "HNr"));

			p.Ui(delegate { Ein(h, "DM", "28"); });
			Enter(h);
			// Only now, with a diameter inside the range, is stem 2 stored.
			Assert.Equal("1;2;", Werte(A.dsHolzdaten, wo, "HNr"));
			Assert.Equal("L2b;", Werte(A.dsHolzdaten, wo + " AND HNr = 2", "STKL"));
			Assert.Equal("0.25;", Werte(A.dsHolzdaten, wo + " AND HNr = 2", "FM"));

			// Blättern: zurück auf den letzten Stamm
			p.Ui(delegate { h.MovePrev(); });
			Assert.Equal("28", p.Ui(() => Tb(h, "DM").Text));
			p.Ui(delegate { h.btClose_Click(null, null); });
		}

		[Fact]
		public void J11_Rindenabzug_Staerkeklasse_Volumen_Regeln()
		{
			FormHolz h = Rundholz("H912");
			// These configuration nodes are shared by the whole process, so the Variante values
			// changed below are saved first and put back in finally.
			XmlNodeList tab = Globals.node_konfig.SelectSingleNode("Daten/Holzdaten/Rindentabellen").SelectNodes("Tabelle");
			// Sets species and diameter and returns cm deduction, percent deduction, strength
			// class and volume joined with "/".
			Func<string, string, string> abzug = delegate(string ha, string dm)
			{
				return p.Ui(delegate
				{
					Ein(h, "HA", ha); Ein(h, "DM", dm);
					return h.Field("ABZUG_CM").GetNoSpacesValue() + "/" + h.Field("ABZUG_PER").GetNoSpacesValue() + "/" + h.Field("STKL").GetNoSpacesValue() + "/" + h.Field("FM").GetNoSpacesValue();
				});
			};
			p.Ui(delegate { Ein(h, "HS", "L"); Ein(h, "LANG", "4.5"); });
			// Tabelle 1 (Fi) "c": 2,00 cm bei 30-39; Stärkeklasse vom Durchmesser ohne Rinde (31 -> 29 = L2b)
			Assert.Equal("2.00/11.10/L3a/0.38", abzug("Fi", "35"));
			Assert.Equal("2.00/12.49/L2b/0.30", abzug("Fi", "31"));
			// Tabelle 3 (Bu) "%": 7 % Fläche bei 30-49
			Assert.Equal("1.43/7.00/L3b/0.53", abzug("Bu", "40"));
			string[] alt = { tab[0].SelectSingleNode("Variante").InnerText, tab[2].SelectSingleNode("Variante").InnerText };
			try
			{
				// "S": cm zwischen den Klassen gestaffelt (150 + 6/10 * 50), "P": % gestaffelt (800 - 11/20 * 100)
				tab[0].SelectSingleNode("Variante").InnerText = "S";
				tab[2].SelectSingleNode("Variante").InnerText = "P";
				Assert.Equal("1.80/10.02/L3a/0.39", abzug("Fi", "35"));
				Assert.Equal("1.52/7.45/L3b/0.52", abzug("Bu", "40"));
			}
			finally
			{
				tab[0].SelectSingleNode("Variante").InnerText = alt[0];
				tab[2].SelectSingleNode("Variante").InnerText = alt[1];
			}
			// von Hand: cm (Art c aus der Tabelle) -> Flächen-%, % -> cm; 3 Stück -> dreifaches Volumen
			p.Ui(delegate { Ein(h, "HA", "Fi"); Ein(h, "DM", "40"); Ein(h, "RiAb", "2"); });
			// 2 cm off 40 cm removes 1 - (38/40)² = 0.0975 of the area, hence 9.75 %.
			Assert.Equal("9.75", p.Ui(() => h.Field("ABZUG_PER").GetNoSpacesValue()));
			p.Ui(delegate { h.FieldEntered("RiAbArt"); Ein(h, "RiAb", "10"); });		// Antippen schaltet c/%
			// 10 % of the area off 40 cm is 40 × (1 - √0.9) = 2.05 cm.
			Assert.Equal("2.05", p.Ui(() => h.Field("ABZUG_CM").GetNoSpacesValue()));
			p.Ui(delegate { Ein(h, "STUECK", "3"); Ein(h, "DM", "35"); });
			// STUECK 3 multiplies the single-stem volume by three.
			Assert.Equal("1.14", p.Ui(() => h.Field("FM").GetNoSpacesValue()));

			// Zopf-Listen: Volumen aus Kubatur\<Holzart>*.csv (Länge je Zeile, Durchmesser je Spalte)
			string kb = Path.Combine(p.Ordner, "Kubatur");
			Directory.CreateDirectory(kb);
			// Row "5,0", column "30" holds 0,41, which CalcZDM(…, 50, 30) returns as 41: the
			// length is passed in tenths of a metre and the volume comes back in hundredths.
			File.WriteAllText(Path.Combine(kb, "Fi_Zopf.csv"), "L;20;30\n4,0;0,15;0,33\n5,0;0,19;0,41\n");
			try
			{
				Assert.Equal(41L, p.Ui(() => A.CalcZDM("Fi", 50, 30)));
				Assert.Equal(0L, p.Ui(() => A.CalcZDM("Fi", 60, 30)));
				Assert.Equal(2, A.m_iZDM);		// Länge fehlt
				Assert.Equal(0L, p.Ui(() => A.CalcZDM("Fi", 40, 25)));
				Assert.Equal(3, A.m_iZDM);		// Durchmesser fehlt
			}
			finally
			{
				// Removed in finally so the Kubatur folder cannot affect other tests.
				Directory.Delete(kb, true);
			}
			p.Ui(delegate { h.ClearFields(); h.btClose_Click(null, null); });
		}

		[Fact]
		public void J12_Schichtholz_Fm_aus_Rm_mit_Umrechnungsfaktor()
		{
			NeueListe("H913");
			FormHolz h = A.formHolz;
			p.Ui(delegate { A.formSelFile.btSchichtholz_Click(null, null); });
			// Sorte IS: bis 2,99 m 0,70, ab 3,00 m 0,65 (vor dem Faktor der Holzart)
			p.Ui(delegate { Ein(h, "LOS", "1"); Ein(h, "POLTER", "2"); Ein(h, "HA", "Fi"); Ein(h, "HS", "IS"); Ein(h, "GKL", "C"); Ein(h, "AHL", "2"); Ein(h, "RM", "10"); });
			// AHL 2 is below 3,00 m, so factor 0.70 applies.
			Assert.Equal("0.70", p.Ui(() => Tb(h, "UFakt").Text));
			Enter(h);
			Bestaetigen(h);
			p.Ui(delegate { Ein(h, "AHL", "3"); Ein(h, "RM", "8"); });
			Assert.Equal("0.65", p.Ui(() => Tb(h, "UFakt").Text));
			Enter(h);
			Bestaetigen(h);
			// FM = RM × factor: 10 × 0.70 = 7.00 and 8 × 0.65 = 5.20.
			Assert.Equal("7.00;5.20;", Werte(A.dsHolzdaten, "ID_TYPE = 2", "FM"));
			Assert.Equal("rm;rm;", Werte(A.dsHolzdaten, "ID_TYPE = 2", "Einht_RM"));
			p.Ui(delegate { h.btClose_Click(null, null); });
		}

		[Fact]
		public void J13_Mantelvermessung_Hochrechnung_mit_Rundungskorrektur_und_Stichprobe()
		{
			NeueListe("H914");
			p.Ui(delegate { A.formSelFile.btMantel_Click(null, null); A.formSelMantel.btNeu_Click(null, null); });
			FormMantel m = A.formMantel;
			Assert.False(p.Ui(() => Tb(m, "VORBEL_N").Visible));		// Feld ohne Seite
			// Holzsorte und Güte fehlen (Prüfung "fix"): Meldung, nichts gespeichert, das Programm läuft weiter
			p.Ui(delegate { Ein(m, "LOS", "1"); Ein(m, "HA", "Fi"); Ein(m, "LANG", "5"); Ein(m, "DM", "30"); });
			Enter(m);
			Assert.Equal("Eingabe in 'HS' unzulässig!", p.LetzteMeldung());
			// Nothing was stored for the rejected input.
			Assert.Equal("", Werte(A.dsManteldaten, "ID_TYPE = 1", "FM"));
			string[] dms = { "30", "32", "41", "25", "36" };
			for (int i = 0; i < dms.Length; i++)
			{
				string d = dms[i];
				p.Ui(delegate { if (i == 0) { Ein(m, "LOS", "1"); Ein(m, "HA", "Fi"); Ein(m, "HS", "L"); Ein(m, "GKL", "B"); Ein(m, "LANG", "5"); } Ein(m, "DM", d); });
				Enter(m);
				Bestaetigen(m);
			}
			Assert.Equal("0.31;0.35;0.58;0.22;0.45;", Werte(A.dsManteldaten, "ID_TYPE = 1", "FM"));
			p.Ui(delegate { m.btHochrechnung_Click(null, null); });
			FormMantelBer mb = A.formMantelBer;
			Assert.Same(mb, p.Ui(() => A.activeForm));

			p.Ui(delegate { Ein(mb, "STUECK_GES", "3"); });
			Enter(mb);
			Assert.Equal("Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!", p.LetzteMeldung());
			// Mindeststichprobe (bis 500 Stück 25 %, mindestens 50): Option Fix sperrt, Frage fragt
			int alt = A.iStichprobenumfang;
			A.iStichprobenumfang = 1;
			p.Ui(delegate { Ein(mb, "STUECK_GES", "17"); });
			Enter(mb);
			A.iStichprobenumfang = alt;
			Assert.Equal("Stichprobenumfang zu gering!", p.LetzteMeldung());
			p.Antworten.Enqueue(DialogResult.Yes);
			p.Ui(delegate { Ein(mb, "STUECK_GES", "18"); Ein(mb, "STUECK_GES", "17"); });
			Enter(mb);
			Assert.Equal("Hochrechnung abgeschlossen!", p.LetzteMeldung());
			// Faktor 17/5: 1 -> 3, 2 -> 7, Summe 16, Korrektur +1 auf die größte Klasse
			Assert.Equal("L2a;L2b;L3a;L3b;", Werte(A.dsManteldaten, "ID_TYPE = 2", "STKL"));
			Assert.Equal("3;3;8;3;", Werte(A.dsManteldaten, "ID_TYPE = 2", "STUECK_GES"));
			Assert.Equal("0.75;1.05;2.72;1.97;", Werte(A.dsManteldaten, "ID_TYPE = 2", "FM_GES"));
			// ID_TYPE 3 holds the total of the four classes: 0.75 + 1.05 + 2.72 + 1.97 = 6.49.
			Assert.Equal("6.49;", Werte(A.dsManteldaten, "ID_TYPE = 3", "FM_GES"));
			Assert.Equal("FormSelMantel", p.Ui(() => A.activeForm.Name));
			p.Ui(delegate { A.formSelMantel.btClose_Click(null, null); });
		}

		[Fact]
		public void J14_Sektionsvermessung_Volumen_Rm_Fm_und_Staerkeklassenverteilung()
		{
			NeueListe("H915");
			p.Ui(delegate { A.formSelFile.btHoehen_Click(null, null); A.formSelHoehe.btNeu_Click(null, null); });
			FormHoeheBer hb = A.formHoeheBer;
			Assert.Same(hb, p.Ui(() => A.activeForm));
			Assert.True(p.Ui(() => Tb(hb, "HA").Visible));
			// Holzsorte fehlt (Prüfung "fix"): Meldung, kein Polter gespeichert
			p.Ui(delegate { Ein(hb, "LOS", "1"); Ein(hb, "HA", "Fi"); Ein(hb, "GKL", "C"); Ein(hb, "AHL", "2"); Ein(hb, "LANG_v", "4"); });
			Enter(hb);
			Assert.Equal("Eingabe in 'HS' unzulässig!", p.LetzteMeldung());
			Assert.Equal("", Werte(A.dsSektionsdaten, "ID_TYPE = 2", "VOL"));
			p.Ui(delegate { Ein(hb, "HS", "IS"); });
			Assert.Equal("0.94", p.Ui(() => Tb(hb, "RFakt").Text));		// Reduktionsfaktoren Tabelle 1, AHL ab 2,00
			Assert.Equal("0.70", p.Ui(() => Tb(hb, "UFakt").Text));
			Enter(hb);
			FormHoehe fh = A.formHoehe;
			// Confirms headers until the height form FormHoehe is active.
			Bestaetigen(fh);
			Assert.True(p.Ui(() => Tb(fh, "HOEHE").Visible));
			foreach (string hh in new string[] { "1.2", "1.4", "1.0", "1.6" })
			{
				p.Ui(delegate { Ein(fh, "HOEHE", hh); });
				Enter(fh);
			}
			// 4 Sektionen à 1 m: Höhe A = 1,30; Vol = 2,00 * 4,00 * 1,30; Rm = Vol * 0,94; Fm = Rm * 0,70
			Assert.Equal("1.30;", Werte(A.dsSektionsdaten, "ID_TYPE = 2", "HOHE_A"));
			// 10.40 × 0.94 = 9.776, stored as 9.78; the stored 6.85 equals 9.78 × 0.70 = 6.846,
			// whereas 9.776 × 0.70 would give 6.84.
			Assert.Equal("10.40;", Werte(A.dsSektionsdaten, "ID_TYPE = 2", "VOL"));
			Assert.Equal("9.78;", Werte(A.dsSektionsdaten, "ID_TYPE = 2", "RM"));
			Assert.Equal("6.85;", Werte(A.dsSektionsdaten, "ID_TYPE = 2", "FM"));

			// Verteilung in Prozent (Antwort "Prozent"): Summe muss 100 sein
			FormStklVerteilung sv = A.formStklVerteilung;
			Thread.Sleep(300);		// die Verteilung wird nach der Frage geöffnet
			Assert.Same(sv, p.Ui(() => A.activeForm));
			// 60 % for class 05 and 30 % for 06 add up to 90, which the check below rejects.
			string[][] pr = { new[] { "05", "60" }, new[] { "06", "30" } };
			foreach (string[] x in pr)
				p.Ui(delegate { Taste(sv, "btStkl_Click", "btStkl" + x[0]); Ein(sv, "Prozent", x[1]); });
			// das Eingabefeld steht auf der zuletzt getippten Taste (06) der Quer-Tastatur
			ClassKeyboard kb = Keyboards.keyb_stklverteilung_proz1;
			// keys[5] is the sixth key, the one for 06; the box centre must lie inside it, with
			// key coordinates scaled by fFactorX and fFactorY and the keyboard's Top added
			// vertically.
			ClassKey k = kb.keys[5];
			System.Drawing.Rectangle r = p.Ui(() => Tb(sv, "Prozent").Bounds);
			Assert.InRange(r.X + r.Width / 2, (int)(k.Left * A.fFactorX), (int)((k.Left + k.Width) * A.fFactorX));
			Assert.InRange(r.Y + r.Height / 2, (int)((kb.Top + k.Top) * A.fFactorY), (int)((kb.Top + k.Top + k.Height) * A.fFactorY));
			Enter(sv);
			Assert.Equal("Summe aller Prozente ungleich 100 (aktuell 90.00%), bitte korrigieren!", p.LetzteMeldung());
			p.Ui(delegate { Taste(sv, "btStkl_Click", "btStkl07"); Ein(sv, "Prozent", "10"); });
			Enter(sv);
			Assert.Equal("Hochrechnung abgeschlossen!", p.LetzteMeldung());
			Assert.Equal("L2b;L3a;L3b;", Werte(A.dsSektionsdaten, "ID_TYPE = 3", "STKL"));
			// The Rm of 9.78 split 60/30/10 gives 5.868, 2.934 and 0.978.
			Assert.Equal("5.87;2.93;0.98;", Werte(A.dsSektionsdaten, "ID_TYPE = 3", "RM"));
			Assert.Equal("4.11;2.06;0.68;", Werte(A.dsSektionsdaten, "ID_TYPE = 3", "FM"));
			Assert.Equal("FormSelHoehe", p.Ui(() => A.activeForm.Name));
			p.Ui(delegate { A.formSelHoehe.btClose_Click(null, null); });
		}

		[Fact]
		public void J15_Umbuchung_verschiebt_Staemme_nach_Sicherung()
		{
			FormHolz h = Rundholz("H916", "35", "28", "30");
			// Adds a layered pile 2 to lot 1, so pile 2 belongs to the other capture type than the
			// three stems in pile 1.
			p.Ui(delegate { h.btClose_Click(null, null); A.formSelFile.btSchichtholz_Click(null, null); Ein(h, "LOS", "1"); Ein(h, "POLTER", "2"); Ein(h, "HA", "Fi"); Ein(h, "HS", "IS"); Ein(h, "GKL", "C"); Ein(h, "AHL", "2"); Ein(h, "RM", "10"); });
			Enter(h);
			Bestaetigen(h);
			p.Ui(delegate { h.btClose_Click(null, null); A.formSelFile.btHolzdaten_Click(null, null); });

			p.Ui(delegate { h.btUmbuchung_Click(null, null); });
			FormEinstellungen fe = A.formEinstellungen;
			Assert.Equal(4, p.Ui(() => fe.Hilf));
			// Asks to move stems from number 2 on in lot 1, pile 1 into pile 2, which holds
			// layered wood and is refused.
			p.Ui(delegate { Ein(fe, "UmbuchLosVon", "1"); Ein(fe, "UmbuchPolterVon", "1"); Ein(fe, "UmbuchHnrVon", "2"); Ein(fe, "UmbuchLosBis", "1"); Ein(fe, "UmbuchPolterBis", "2"); });
			Enter(fe);
			Assert.Equal("Polter wird in anderer Erfassungsart verwendet, Umbuchung nicht möglich!", p.LetzteMeldung());
			p.Ui(delegate { Ein(fe, "UmbuchPolterBis", "9"); });
			// neuer Ziel-Polter: wird angelegt, dann umgebucht; danach den Polterkopf bestätigen
			p.Antworten.Enqueue(DialogResult.Yes);
			Enter(fe);
			Bestaetigen(fe);
			Assert.Equal("2 Holzdaten umgebucht!", p.LetzteMeldung());
			// Stem 1 stays in pile 1; stems 2 and 3 are now in pile 9.
			Assert.Equal("1;9;9;", Werte(A.dsHolzdaten, "ID_TYPE = 1", "POLTER"));
			Assert.NotEmpty(Directory.GetFiles(Path.Combine(p.Ordner, "Datensicherung"), "*_Auto_Umbuch.sdf"));
			p.Ui(delegate { fe.btClose_Click(null, null); });
			Assert.Same(h, p.Ui(() => A.activeForm));
			p.Ui(delegate { h.btClose_Click(null, null); });
		}

		[Fact]
		public void J16_Uebersicht_filtert_und_oeffnet_Satz_zum_Bearbeiten()
		{
			FormHolz h = Rundholz("H917", "35", "28", "30");
			p.Ui(delegate { h.btUebersicht_Click(null, null); });
			FormEinstellungen fe = A.formEinstellungen;
			Assert.Equal(19, p.Ui(() => fe.Hilf));
			p.Ui(delegate { Ein(fe, "LOS", "7"); });
			Enter(fe);
			Assert.Equal("Los existiert nicht!", p.LetzteMeldung());
			// Numbers 2 to 3 in lot 1 match two stems, hence two grid rows.
			p.Ui(delegate { Ein(fe, "LOS", "1"); Ein(fe, "HNR_VON", "2"); Ein(fe, "HNR_BIS", "3"); });
			Enter(fe);
			FormUebersicht fu = A.formUebersicht;
			Assert.Same(fu, p.Ui(() => A.activeForm));
			MyGrid grid = (MyGrid)Priv(fu, "myGrid1");
			Assert.Equal(2, p.Ui(() => grid.Rows.Count));
			// The second row is stem 3, which opens in FormHolz for editing.
			p.Ui(delegate { grid.ActiveRowIndex = 1; fu.btEnter_Click(null, null); });
			Assert.Same(h, p.Ui(() => A.activeForm));
			Assert.Equal(2, h.Hilf);
			Assert.Equal("3", p.Ui(() => Tb(h, "HNr").Text));
			Assert.Equal("30", p.Ui(() => Tb(h, "DM").Text));
			p.Ui(delegate { h.btClose_Click(null, null); });
		}

		[Fact]
		public void J11_Klammerstamm_und_Zehnersignal()
		{
			FormHolz h = Rundholz("H918", "35");
			string wo = "ID_TYPE = 1";
			// Klammerstamm: erster Stamm K, Folgestück F mit derselben Holznummer, höhere Güteklasse
			p.Ui(delegate { Ein(h, "DM", "40"); h.GetType().GetMethod("btKlst_Click", Alle).Invoke(h, new object[] { null, EventArgs.Empty }); });
			Bestaetigen(h);
			p.Ui(delegate { Ein(h, "DM", "30"); });
			Enter(h);
			Bestaetigen(h);
			// K and F share number 2; the follow-up piece is stored with grade C instead of B.
			Assert.Equal("1;2;2;", Werte(A.dsHolzdaten, wo, "HNr"));
			Assert.Equal(";K;F;", Werte(A.dsHolzdaten, wo, "KLST_A"));
			Assert.Equal("B;B;C;", Werte(A.dsHolzdaten, wo, "GKL"));
			Assert.Equal("3", p.Ui(() => Tb(h, "HNr").Text));
			// Nummerierung aus: Stamm ohne Nummer, wieder ein: weiter mit der nächsten
			Action hnr = delegate { p.Ui(delegate { h.GetType().GetMethod("btHnrEinAus_Click", Alle).Invoke(h, new object[] { null, EventArgs.Empty }); }); };
			hnr();
			p.Ui(delegate { Ein(h, "DM", "31"); });
			Enter(h);
			Bestaetigen(h);
			hnr();
			// The stem entered with numbering off is stored with an empty HNr, and numbering
			// resumes at 3.
			Assert.Equal("1;2;2;;", Werte(A.dsHolzdaten, wo, "HNr"));
			Assert.Equal("3", p.Ui(() => Tb(h, "HNr").Text));
			// Signal bei 10ter Holznummer
			int alt = A.i10er;
			// Set to 1 only for this check and restored in finally; after stem 9 the label
			// announces 10.
			A.i10er = 1;
			try
			{
				p.Ui(delegate { Ein(h, "DM", "30"); Ein(h, "HNr", "9"); });
				Enter(h);
				Assert.Equal("Nächste Holznummer: 10", p.Ui(() => ((Control)Priv(h, "lbZehner")).Text));
			}
			finally { A.i10er = alt; }
			p.Ui(delegate { h.btClose_Click(null, null); });
		}

		[Fact]
		public void J11_Kluppe_Eingabestring_fuellt_Felder()
		{
			FormHolz h = Rundholz("H919", "35");
			Action kluppe = delegate { p.Ui(delegate { h.GetType().GetMethod("btKluppeEinAus_Click", Alle).Invoke(h, new object[] { null, EventArgs.Empty }); }); };
			// Satz der Kluppe: geht in das Feld mit dem Fokus; der Durchmesser gibt ihn an das verborgene Kluppenfeld weiter
			Action<string> satz = delegate(string s)
			{
				// Waits until focus is in the Kluppe field before writing the record into whatever
				// control is active.
				p.Warten(() => Tb(h, "Kluppe").Focused);
				p.Ui(delegate { TextBoxDb tb = (TextBoxDb)h.ActiveControl; tb.Text = s; tb.TakeInput(); });
			};
			kluppe();
			Assert.Equal("Kluppen-Modus aktiviert!", p.LetzteMeldung());
			try
			{
				// The leading 2 is the accepted identifier; the expected Bemerk shows ß in the
				// record arriving as "-".
				satz("2;1;1;1;1;1;77;Bu;C;4.5;42;ß1m");
				// Felder: Kennung 2, ..., HNr, Holzart, Güteklasse, Länge, Durchmesser, Bemerkung
				Assert.Equal("77|Bu|C|4.5|42|-1m", p.Ui(() => Tb(h, "HNr").Text + "|" + Tb(h, "HA").Text + "|" + Tb(h, "GKL").Text + "|" + Tb(h, "LANG").Text + "|" + Tb(h, "DM").Text + "|" + Tb(h, "Bemerk").Text));
				Enter(h);
				Bestaetigen(h);
				Assert.Equal("1;77;", Werte(A.dsHolzdaten, "ID_TYPE = 1", "HNr"));
				// andere Kennung: nichts übernommen
				satz("3;1;1;1;1;1;78;Fi;B;4.5;30;");
				Assert.NotEqual("Fi", p.Ui(() => Tb(h, "HA").Text));
			}
			finally
			{
				// Switches Kluppe mode off again in finally so the shared form is left as it was
				// found.
				kluppe();
			}
			p.Ui(delegate { h.ClearFields(); h.btClose_Click(null, null); });
		}

		[Fact]
		public void J11_Suche_nach_Feldwerten()
		{
			FormHolz h = Rundholz("H91A", "35", "28", "30");
			Action<string, DialogResult> suche = delegate(string dm, DialogResult a)
			{
				p.Ui(delegate { h.GetType().GetMethod("btSuchen_Click", Alle).Invoke(h, new object[] { null, EventArgs.Empty }); Ein(h, "DM", dm); });
				p.Antworten.Enqueue(a);
				Enter(h);
			};
			// No ends the search at the first hit, stem 2 with DM 28, and clears bSuche.
			suche("28", DialogResult.No);
			Assert.Equal("Eingabe gefunden. Suche fortsetzen?", p.LetzteMeldung());
			Assert.Equal("2|28|False", p.Ui(() => Tb(h, "HNr").Text + "|" + Tb(h, "DM").Text + "|" + h.bSuche));		// Treffer angezeigt
			// Yes continues past the hit at stem 3; with no further hits the form returns to new
			// entry at number 4.
			suche("30", DialogResult.Yes);
			Assert.Equal("Keine (weiteren) Eingaben vorhanden!", p.LetzteMeldung());
			Assert.Equal("4|True", p.Ui(() => Tb(h, "HNr").Text + "|" + h.Dataset.Eof));		// zurück zur Neueingabe
			// 29 matches no stem; the closing message is acknowledged with OK.
			suche("29", DialogResult.OK);
			Assert.Equal("Suche abgeschlossen, keine entsprechende Eingabe gefunden!", p.LetzteMeldung());
			p.Ui(delegate { h.ClearFields(); h.btClose_Click(null, null); });
		}
	}
}
