// Code-Teil des Ausdruck-Menüs (Designer-Teil: FormAusdrMenu.Designer.cs): die Tasten wählen aus, was gedruckt wird
// (b...-Schalter, von FormEvalDisp vorbelegt), und öffnen die Eingaben für Nummern, Texte, Zu-/Abschläge und Drucker
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	public partial class FormAusdrMenu
	{
		private MyButton btAusdruck;
		private MyButton btKopfdaten;
		private MyButton btAufnahmeliste;
		private MyButton btVerdichtung;
		private MyButton btPolter;
		private MyButton btRechnung;
		private MyButton btGutschrift;
		private MyButton btAbschlusstext;
		private MyButton btRechnungsnummer;
		private MyButton btLieferscheinsnummer;
		private MyButton btGutschriftsnummer;
		private MyButton btTexteingabe;
		private MyButton btZuUndAbschaege;
		private MyButton btFirmenkopf;
		private MyButton btFirmenkopfAendern;
		private MyButton btEinstellungen;
		public MyButton btBriefkopf;

		/// <summary>
		/// Selection flags for the printout parts. ZeigeAuswahl mirrors them onto the buttons, and
		/// btAusdruck_Click refuses to print while all of them are false. After any click on
		/// btAufnahmeliste, bAufnahmeliste and bPolterAufnahmeliste are never both true.
		/// </summary>
		public bool bFirmenkopf, bKopfdaten, bAufnahmeliste, bPolterAufnahmeliste, bVerdichtung, bPolter, bRechnung, bGutschrift, bAbschlusstext, bBriefkopf;

		public FormAusdrMenu(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpPrinter;
			btAusdruck.ImageDefault = Keyboards.bmpPrinter;
			lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Ausdruck");

			MyButton[] tasten = { btFirmenkopf, btKopfdaten, btAufnahmeliste, btVerdichtung, btPolter,
				btRechnung, btRechnungsnummer, btLieferscheinsnummer, btGutschriftsnummer, btGutschrift,
				btAbschlusstext, btTexteingabe, btZuUndAbschaege, btFirmenkopfAendern, btBriefkopf,
				btEinstellungen, btAusdruck };
			bool quer = theApp.orientation == ClassAppBase.Orientation.Landscape;
			// Landscape uses 5 columns over 1024 pixels with 115-pixel rows. Portrait uses 3
			// columns over 600 pixels with 140-pixel rows.
			int spalten = quer ? 5 : 3, breite = quer ? 1024 : 600, hoehe = quer ? 115 : 140;
			// Column pitch after a 10-pixel margin on each side. For example, portrait gives (600
			// - 20) / 3 = 193, so each button is 187 pixels wide with a 6-pixel gap.
			int b = (breite - 20) / spalten;
			// Button i goes to column i % spalten and row i / spalten, so the order of the tasten
			// array fixes the reading order on screen. For example, portrait i = 4 gives column 1,
			// row 1, so x = 10 + 193 = 203 and y = 45 + 145 = 190.
			for (int i = 0; i < tasten.Length; i++)
				tasten[i].Bounds = new Rectangle(10 + (i % spalten) * b, 45 + (i / spalten) * (hoehe + 5), b - 6, hoehe);
			// Auswahltasten wie Kartenreiter (Stil 3), gewählt = gedrückt (ChangeState)
			foreach (MyButton bt in new MyButton[] { btFirmenkopf, btKopfdaten, btAufnahmeliste, btVerdichtung, btPolter, btRechnung, btGutschrift, btAbschlusstext, btBriefkopf })
				bt.Style = 3;
			// Drucken unten rechts
			btAusdruck.Bounds = new Rectangle(10 + (spalten - 1) * b, (quer ? 435 : 830) - Globals.iFixHeight, b - 6, hoehe);
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty);
			// Runs each time the dialog is entered, so flags changed while the form was hidden
			// show up as pressed or released buttons.
			ZeigeAuswahl();
		}

		// gewählte Teile des Ausdrucks gedrückt darstellen
		private void ZeigeAuswahl()
		{
			Globals.theApp.ChangeState(btFirmenkopf, bFirmenkopf);
			Globals.theApp.ChangeState(btKopfdaten, bKopfdaten);
			// The list button shows as pressed for either list mode, and its caption names the
			// active mode.
			Globals.theApp.ChangeState(btAufnahmeliste, bAufnahmeliste || bPolterAufnahmeliste);
			btAufnahmeliste.Text = bPolterAufnahmeliste ? Globals.theApp.GetKonfigString("Ausdruck", "Polter- Aufnahmeliste") : Globals.theApp.GetKonfigString("Ausdruck", "Aufnahmeliste");
			Globals.theApp.ChangeState(btVerdichtung, bVerdichtung);
			Globals.theApp.ChangeState(btPolter, bPolter);
			Globals.theApp.ChangeState(btRechnung, bRechnung);
			Globals.theApp.ChangeState(btGutschrift, bGutschrift);
			Globals.theApp.ChangeState(btAbschlusstext, bAbschlusstext);
			Globals.theApp.ChangeState(btBriefkopf, bBriefkopf);
		}

		private void btFirmenkopf_Click(object sender, EventArgs e) { bFirmenkopf = !bFirmenkopf; ZeigeAuswahl(); }
		private void btKopfdaten_Click(object sender, EventArgs e) { bKopfdaten = !bKopfdaten; ZeigeAuswahl(); }
		private void btVerdichtung_Click(object sender, EventArgs e) { bVerdichtung = !bVerdichtung; ZeigeAuswahl(); }
		private void btPolter_Click(object sender, EventArgs e) { bPolter = !bPolter; ZeigeAuswahl(); }
		private void btAbschlusstext_Click(object sender, EventArgs e) { bAbschlusstext = !bAbschlusstext; ZeigeAuswahl(); }
		private void btBriefkopf_Click(object sender, EventArgs e) { bBriefkopf = !bBriefkopf; ZeigeAuswahl(); }

		// Aufnahmeliste: aus -> je Holz -> je Polter -> aus
		private void btAufnahmeliste_Click(object sender, EventArgs e)
		{
			// Starting from both flags false, three clicks lead through list per wood, then list
			// per pile, then back to both false.
			if (bAufnahmeliste) { bAufnahmeliste = false; bPolterAufnahmeliste = true; }
			else if (bPolterAufnahmeliste) bPolterAufnahmeliste = false;
			else bAufnahmeliste = true;
			ZeigeAuswahl();
		}

		// Rechnung und Gutschrift schliessen sich aus
		private void btRechnung_Click(object sender, EventArgs e)
		{
			bRechnung = !bRechnung;
			// Only switching Rechnung on clears Gutschrift; switching it off leaves both false.
			if (bRechnung) bGutschrift = false;
			ZeigeAuswahl();
		}

		private void btGutschrift_Click(object sender, EventArgs e)
		{
			bGutschrift = !bGutschrift;
			if (bGutschrift) bRechnung = false;
			ZeigeAuswahl();
		}

		// Eingaben in FormEinstellungen, von dort zurück ins Ausdruck-Menü
		private void Eingabe(int hilf)
		{
			// id_Waldort is set to -2 before the switch. The buttons below pass 7 for invoice
			// number, 8 for delivery note number, 9 for credit note number, 10 for text input, 11
			// for the company header, 12 for surcharges and discounts, and 16 for settings.
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormEinstellungen", hilf);
		}

		private void btRechnungsnummer_Click(object sender, EventArgs e) { Eingabe(7); }
		private void btLieferscheinsnummer_Click(object sender, EventArgs e) { Eingabe(8); }
		private void btGutschriftsnummer_Click(object sender, EventArgs e) { Eingabe(9); }
		private void btTexteingabe_Click(object sender, EventArgs e) { Eingabe(10); }
		private void btFirmenkopfAendern_Click(object sender, EventArgs e) { Eingabe(11); }
		private void btZuUndAbschaege_Click(object sender, EventArgs e) { Eingabe(12); }
		private void btEinstellungen_Click(object sender, EventArgs e) { Eingabe(16); }

		// Drucken: RTF-/PDF-Datei <LISTE>.rtf/.pdf in den Ausdruck-Pfad, bei der Ausdruck-Serie (Hilf 1) je markierter Liste;
		// Drucker an USB, seriell oder Bluetooth sind auf diesem Gerät nicht vorhanden
		private void btAusdruck_Click(object sender, EventArgs e)
		{
			// With nothing selected, only a message is shown and no file is written.
			if (!(bFirmenkopf || bKopfdaten || bAufnahmeliste || bPolterAufnahmeliste || bVerdichtung || bPolter || bRechnung || bGutschrift || bAbschlusstext || bBriefkopf))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Bitte zuerst die Teile des Ausdrucks wählen!"));
				return;
			}
			XmlNode einst = Globals.node_konfig.SelectSingleNode("Daten/Einstellungen");
			// A missing Ausdruck-Drucker node counts as "RTF-Datei". Any other configured printer
			// is rejected with a message naming it and, when configured, its port.
			string drucker = einst.SelectSingleNode("Ausdruck-Drucker") != null ? einst.SelectSingleNode("Ausdruck-Drucker").InnerText : "RTF-Datei";
			if (drucker != "RTF-Datei" && drucker != "PDF-Datei")
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Drucker nicht vorhanden!") + " (" + drucker + (einst.SelectSingleNode("Ausdruck-Port") != null ? ", " + einst.SelectSingleNode("Ausdruck-Port").InnerText : "") + ")");
				return;
			}
			string polterdaten = einst.SelectSingleNode("Ausdruck-Polterdaten") != null ? einst.SelectSingleNode("Ausdruck-Polterdaten").InnerText : "Frage";
			// "Ja" prints pile data without asking, and "Frage" (also the default without the
			// node) asks the user. Any other value prints without pile data.
			bool bPolterdaten = polterdaten == "Ja" || (polterdaten == "Frage" && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Ausdruck", "Polterdaten drucken?")) == DialogResult.Yes);
			// FormEvalDisp is created if it does not exist yet, because the series loop below
			// writes into its filter strings.
			if (Globals.theApp.formEvalDisp == null)
				Globals.theApp.formEvalDisp = new FormEvalDisp(Globals.theApp, 0);
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory(Globals.ausdruckpath);
			string dateien = "";
			// In series mode (Hilf 1) the loop runs once per entry of formSelFile.m_bArray and
			// skips unmarked entries; otherwise it runs once for the current list.
			for (int i = 0; i < (Hilf == 1 ? Globals.theApp.formSelFile.m_bArray.Length : 1); i++)
			{
				if (Hilf == 1)
				{
					// Ausdruck-Serie: markierte Listen ohne Filter
					if (!Globals.theApp.formSelFile.m_bArray[i]) continue;
					// Positions dsKopfdaten on record i, so id_File and the file name below come
					// from that list. This requires m_bArray indexes to match dsKopfdaten record
					// indexes.
					Globals.theApp.dsKopfdaten.Index = i;
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
					// All four filters are cleared so each list of the series prints unfiltered.
					Globals.theApp.formEvalDisp.strWhereRund = Globals.theApp.formEvalDisp.strWhereSchicht = Globals.theApp.formEvalDisp.strWhereMantel = Globals.theApp.formEvalDisp.strWhereHoehe = "";
				}
				Ausdruck a = Ausdruck.Erstellen(this, bPolterdaten);
				// The file name is the LISTE field without spaces plus the extension, so printing
				// again or printing lists with equal names targets the same path.
				string datei = Path.Combine(Globals.ausdruckpath, Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + (drucker == "PDF-Datei" ? ".pdf" : ".rtf"));
				if (drucker == "PDF-Datei")
					a.SchreibePdf(datei);
				else
					a.SchreibeRtf(datei);
				// Each path is added on its own line for the final message. In series mode with no
				// marked entry, the message lists no file.
				dateien += "\n" + datei;
			}
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Ausdruck", "Ausdruck gespeichert:") + dateien);
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			btAusdruck_Click(sender, e);
		}

		// zurück zur Vorschau bzw. bei der Ausdruck-Serie (Hilf 1) zur Listen-Auswahl
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (Hilf == 1)
			{
				// Hilf is cleared before returning to the list selection.
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormSelFile");
			}
			else
			{
				Globals.theApp.SwitchToForm("FormEvalDisp");
			}
		}
	}
}
