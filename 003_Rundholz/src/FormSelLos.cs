// Los-Übersicht: Lose der aktuellen Liste; Neu, Loskopf 1-6, Löschen, Los-Summe, Polter des Loses
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Lists the Lose of the current file (id_File) in a grid and opens the Loskopf pages, the Los
	/// sum or the Los's Polter for the marked row; the grid row index is used directly as the index
	/// into dsLosdaten.
	/// </summary>
	public class FormSelLos : FormKeyb
	{
		/// <summary>
		/// Rows are added in the order in which dsLosdaten delivers its records, so SetFile can set
		/// dsLosdaten.Index from ActiveRowIndex.
		/// </summary>
		private MyGrid gridFiles;
		private MyLabel lbListe;
		private MyButton btNeu;
		public MyButton btLosdaten;
		public MyButton btKopf2;
		public MyButton btKopf3;
		public MyButton btKopf4;
		public MyButton btKopf5;
		public MyButton btKopf6;
		private MyButton btLoeschen;
		private MyButton btSumme;
		private MyButton btPolter;
		private ButtonKeyb btAnfang;
		private ButtonKeyb btEnde;
		/// <summary>
		/// Column definitions filled by KonfigGrid; the Name child of each node picks the
		/// dsLosdaten field shown in that column.
		/// </summary>
		private XmlNodeList node_auswahl_liste_felder;
		/// <summary>
		/// Form to return to on close; null sends btClose_Click to FormSelFile.
		/// </summary>
		private FormBase formZurueck;
		private List<MyButton> list_konfig;		// Tasten aus Oberflaeche/Auswahl/Los-Uebersicht/Menue, null = alle

		public FormSelLos(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpDefault;
			btNeu.ImageDefault = Keyboards.bmpNew;
			btLosdaten.ImageDefault = Keyboards.bmpOpen;
			btKopf2.ImageDefault = btKopf3.ImageDefault = btKopf4.ImageDefault = Keyboards.bmpAddress;
			btKopf5.ImageDefault = Keyboards.bmpAuswahl;
			btKopf6.ImageDefault = Keyboards.bmpContract;
			btLoeschen.ImageDefault = Keyboards.bmpDelete;
			btSumme.ImageDefault = Keyboards.bmpInfo;
			btPolter.ImageDefault = Keyboards.bmpDefault;
			lbHeader.Text = "Los-Übersicht";

			// The array order sets each button's slot. In landscape they sit in one row (i = 9
			// gives x = 912). In portrait there are two rows of five (i = 7 gives x = 240, y = 775
			// - iFixHeight).
			MyButton[] tasten = { btNeu, btLosdaten, btKopf2, btKopf3, btKopf4, btKopf5, btKopf6, btLoeschen, btSumme, btPolter };
			if (theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
				gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle(12 + i * 100, 435 - Globals.iFixHeight, 98, 125);
			}
			else
			{
				lbListe.Bounds = new Rectangle(0, 50, 600, 30);
				gridFiles.Bounds = new Rectangle(5, 90, 590, 527);
				for (int i = 0; i < tasten.Length; i++)
					tasten[i].Bounds = new Rectangle((i % 5) * 120, (i < 5 ? 625 : 775) - Globals.iFixHeight, 120, 150);
			}
			// Only these four texts come from the configuration; Losdaten and Loskopf 2-6 keep the
			// texts set in InitializeComponent.
			btNeu.Text = Globals.theApp.GetKonfigString("Losauswahl", "Neu");
			btLoeschen.Text = Globals.theApp.GetKonfigString("Losauswahl", "Löschen");
			btSumme.Text = Globals.theApp.GetKonfigString("Losauswahl", "Los-Summe");
			btPolter.Text = Globals.theApp.GetKonfigString("Losauswahl", "Polter");
			// Runs after the default layout above, so the configured placement overrides it.
			KonfigTasten();
		}

		/// <summary>
		/// Maps a configured function name to its button. Both "Los-Editieren" and "Loskopf1" give
		/// btLosdaten, and an unknown name gives null, which KonfigTasten skips.
		/// </summary>
		private MyButton GetButton(string strTaste)
		{
			switch (strTaste)
			{
				case "Los-Neu": return btNeu;
				case "Los-Editieren":
				case "Loskopf1": return btLosdaten;
				case "Loskopf2": return btKopf2;
				case "Loskopf3": return btKopf3;
				case "Loskopf4": return btKopf4;
				case "Loskopf5": return btKopf5;
				case "Loskopf6": return btKopf6;
				case "Los-Löschen": return btLoeschen;
				case "Los-Summe": return btSumme;
				case "Polter-Über": return btPolter;
			}
			return null;
		}

		// Text, Position und Breite der Tasten wie konfiguriert
		private void KonfigTasten()
		{
			// Without this node list_konfig stays null and Zeige allows every button.
			XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche/Auswahl/Los-Uebersicht/Menue");
			if (node == null) return;
			// Once the node exists, only the buttons listed under Tab/Taste can be shown; a menu
			// with no entries hides them all.
			list_konfig = new List<MyButton>();
			foreach (XmlNode taste in node.SelectNodes("Tab/Taste"))
			{
				MyButton bt = GetButton(taste.SelectSingleNode("Funktion").InnerText);
				if (bt == null) continue;
				Steuerelemente.Platziere(bt, taste, bt, 1f);
				list_konfig.Add(bt);
			}
		}

		private void Zeige(MyButton bt, bool b)
		{
			// A button is visible only if the caller wants it, it is Active, and it is configured
			// or no configuration exists.
			bt.Visible = b && bt.Active && (list_konfig == null || list_konfig.Contains(bt));
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty_auswahl);

			// Rueckkehr zum Erfassungsformular, aus dem die Übersicht aufgerufen wurde
			FormBase f = Globals.theApp.oldForm;
			// If oldForm is none of these forms and not formSelFile, formZurueck keeps the value
			// it had before.
			if (f == Globals.theApp.formHolz || f == Globals.theApp.formMantel || f == Globals.theApp.formHoeheBer || f == Globals.theApp.formVorbel)
				formZurueck = f;
			else if (f == Globals.theApp.formSelFile)
				formZurueck = null;

			string strRaster = null, strTitel = null;
			// Fills the grid columns, the raster and the title for grid kind 2; the title replaces
			// the header text set in the constructor.
			Globals.theApp.KonfigGrid(2, gridFiles, ref node_auswahl_liste_felder, ref strRaster, ref strTitel);
			lbHeader.Text = strTitel;
			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			foreach (MyButton bt in new MyButton[] { btNeu, btLosdaten, btKopf2, btKopf3, btKopf4, btKopf5, btKopf6, btLoeschen, btSumme })
				Zeige(bt, true);
			// The Polter button only appears when Polter are assigned per Los, that is, when
			// bPolterListe is false.
			Zeige(btPolter, !Globals.bPolterListe);

			// Read before the Los dataset is reset; this is the Los that SetFile stored last, so
			// it can be marked again.
			long? id_sel = Globals.theApp.dsKopfdaten.Load("SEL_LOS").lVal;
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Steuerelemente.Spalten(gridFiles, node_auswahl_liste_felder, strRaster);

			Globals.theApp.dsLosdaten.MoveFirst();
			while (!Globals.theApp.dsLosdaten.Eof)
			{
				string[] s = new string[node_auswahl_liste_felder.Count];
				for (int j = 0; j < node_auswahl_liste_felder.Count; j++)
				{
					string name = node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText;
					// GPS-Flag is not a field. It shows a check mark when the Los has a non-empty
					// LATITUDE.
					if (name == "GPS-Flag")
						s[j] = Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty ? "" : "✓";
					else
						s[j] = Globals.theApp.dsLosdaten.Load(name).GetNoSpacesValue();
				}
				Row row = new Row(s);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);
				// When no record matches id_sel (for example when it is null), the active row
				// stays unset and the fallback below picks the first row.
				if (id_sel == Globals.theApp.dsLosdaten.Identity)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				Globals.theApp.dsLosdaten.MoveNext();
			}
			gridFiles.Refresh();
			if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
				gridFiles.ActiveRowIndex = 0;
			gridFiles.Focus();
		}

		/// <summary>
		/// Moves dsLosdaten to the marked row and makes that Los current through id_Los. It stores
		/// the Los in SEL_LOS so that InitDialog marks it again next time. Returns false after a
		/// message when no row is marked or the list is empty.
		/// </summary>
		private bool SetFile()
		{
			if (Globals.theApp.dsLosdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
			{
				Globals.theApp.dsLosdaten.Index = gridFiles.ActiveRowIndex;
				Globals.theApp.dsLosdaten.Read();
				Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
				Globals.theApp.dsKopfdaten.Read();
				Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
				Globals.theApp.dsKopfdaten.SaveDs();
				return true;
			}
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Losauswahl", "Ein Los muss vorher markiert werden!"));
			gridFiles.Focus();
			return false;
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			// Cleared before switching, so this form does not keep a stale return target after the
			// switch.
			FormBase f = formZurueck;
			formZurueck = null;
			if (f != null)
				Globals.theApp.SwitchToForm(f);
			else
				Globals.theApp.SwitchToForm("FormSelFile");
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			btLosdaten_Click(sender, e);
		}

		public void btNeu_Click(object sender, EventArgs e)
		{
			// An id_Los of -1 opens FormKopf without an existing Los, on Kopf page 1; no row needs
			// to be marked.
			Globals.theApp.id_Los = -1;
			Globals.theApp.id_Kopf = 1;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		/// <summary>
		/// Opens FormKopf on page kopf (1-6) for the marked Los.
		/// </summary>
		private void Kopf(int kopf)
		{
			if (SetFile())
			{
				Globals.theApp.id_Kopf = kopf;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		public void btLosdaten_Click(object sender, EventArgs e) { Kopf(1); }
		public void btKopf2_Click(object sender, EventArgs e) { Kopf(2); }
		public void btKopf3_Click(object sender, EventArgs e) { Kopf(3); }
		public void btKopf4_Click(object sender, EventArgs e) { Kopf(4); }
		public void btKopf5_Click(object sender, EventArgs e) { Kopf(5); }
		public void btKopf6_Click(object sender, EventArgs e) { Kopf(6); }

		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Losauswahl", "Los inklusive zugehöriger Holzdaten wirklich löschen?")) == DialogResult.Yes)
			{
				// Removes the data of this Los within the current file. For example, id_File 7 and
				// LOS 3 give "ID_FILE = 7 AND LOS = 3".
				string strWhere = "ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.dsLosdaten.Load("LOS").lVal;
				Globals.theApp.dsHolzdaten.ClearTable(strWhere);
				Globals.theApp.dsManteldaten.ClearTable(strWhere);
				Globals.theApp.dsSektionsdaten.ClearTable(strWhere);
				// Polter belong to a Los only when the assignment is per Los; with a per-list
				// assignment they stay.
				if (!Globals.bPolterListe)
					Globals.theApp.dsPolterdaten.ClearTable(strWhere);
				Globals.theApp.dsLosdaten.DeleteDs();
				gridFiles.Rows.RemoveAt(gridFiles.ActiveRowIndex);
				gridFiles.Refresh();
				// When removing the row leaves no active row, the last remaining row is marked.
				if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
			}
			gridFiles.Focus();
		}

		protected override void btDel_Click(object sender, EventArgs e)
		{
			btLoeschen_Click(sender, e);
		}

		private void btSumme_Click(object sender, EventArgs e)
		{
			if (SetFile())
				Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		// Polter-Übersicht des Loses (Polterzuordnung Los)
		private void btPolter_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			// Passes the Los number as the Polter assignment key to FormSelPolter.
			Globals.strPolterListe = Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue();
			Globals.theApp.id_Polter = -1;
			Globals.theApp.SwitchToForm("FormSelPolter");
		}

		private void btAnfang_Click(object sender, EventArgs e)
		{
			// Pages the grid backwards (-1); btEnde pages forwards (+1).
			Steuerelemente.Blaettern(gridFiles, -1);
		}

		private void btEnde_Click(object sender, EventArgs e)
		{
			Steuerelemente.Blaettern(gridFiles, 1);
		}

		/// <summary>
		/// The Steuerelemente helpers create the grid and the buttons on this form and wire their
		/// click handlers; only lbListe is added here directly.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			gridFiles = Steuerelemente.Liste(this);
			lbListe = new MyLabel();
			lbListe.Enabled = false;
			lbListe.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			lbListe.Name = "lbListe";
			lbListe.Style = 1;
			btNeu = Steuerelemente.Taste(this, "btNeu", "Neu", 2, new EventHandler(btNeu_Click));
			btLosdaten = Steuerelemente.Taste(this, "btLosdaten", "Losdaten", 2, new EventHandler(btLosdaten_Click));
			btKopf2 = Steuerelemente.Taste(this, "btKopf2", "Loskopf 2", 2, new EventHandler(btKopf2_Click));
			btKopf3 = Steuerelemente.Taste(this, "btKopf3", "Loskopf 3", 2, new EventHandler(btKopf3_Click));
			btKopf4 = Steuerelemente.Taste(this, "btKopf4", "Loskopf 4", 2, new EventHandler(btKopf4_Click));
			btKopf5 = Steuerelemente.Taste(this, "btKopf5", "Loskopf 5", 2, new EventHandler(btKopf5_Click));
			btKopf6 = Steuerelemente.Taste(this, "btKopf6", "Loskopf 6", 2, new EventHandler(btKopf6_Click));
			btLoeschen = Steuerelemente.Taste(this, "btLoeschen", "Löschen", 2, new EventHandler(btLoeschen_Click));
			btSumme = Steuerelemente.Taste(this, "btSumme", "Los-Summe", 2, new EventHandler(btSumme_Click));
			btPolter = Steuerelemente.Taste(this, "btPolter", "Polter", 2, new EventHandler(btPolter_Click));
			btAnfang = Steuerelemente.KeybTaste(this, "btAnfang", new EventHandler(btAnfang_Click));
			btEnde = Steuerelemente.KeybTaste(this, "btEnde", new EventHandler(btEnde_Click));
			Controls.Add(lbListe);
			ClientSize = new Size(502, 335);
			Name = "FormSelLos";
			ResumeLayout(false);
		}
	}
}
