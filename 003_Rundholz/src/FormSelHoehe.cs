// Sektions-Übersicht: Sektions-/Höhenvermessungen (Sektionsdaten ID_TYPE 2) der aktuellen Liste; Neu, Öffnen, Löschen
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
	/// Shows the section measurements of the current list (section records with ID_TYPE 2) in a
	/// grid, and lets the user create, open or delete one. The constructor lays out the controls
	/// for landscape or portrait, then applies the configured buttons. InitDialog fills the grid
	/// from dsSektionsdaten and reselects the record whose identity is stored in the header field
	/// SEL_HV. SetFile copies the marked row's POLTER, LOS and identity into the shared application
	/// state and writes the identity back to SEL_HV; opening and deleting go ahead only when it
	/// succeeds. Opening and creating reset dsPolterdaten to the whole list or to one lot before
	/// switching to FormHoeheBer or FormHoehe.
	/// </summary>
	public class FormSelHoehe : FormKeyb
	{
		private MyGrid gridFiles;
		private MyLabel lbListe;
		private MyButton btNeu;
		private MyButton btMessen;
		private MyButton btLoeschen;
		private ButtonKeyb btAnfang;
		private ButtonKeyb btEnde;
		private XmlNodeList node_auswahl_liste_felder;
		private List<MyButton> list_konfig;		// Tasten aus Oberflaeche/Auswahl/Sektions-Uebersicht/Menue, null = alle

		public FormSelHoehe(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpWood;
			btNeu.ImageDefault = Keyboards.bmpNew;
			btMessen.ImageDefault = Keyboards.bmpOpen;
			btLoeschen.ImageDefault = Keyboards.bmpDelete;
			lbHeader.Text = "Sektions-Übersicht";
			// In landscape the grid shrinks by iFixHeight and the buttons move up by the same
			// amount; in portrait only the buttons move.
			if (theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
				gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);
				btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btMessen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				lbListe.Bounds = new Rectangle(0, 50, 600, 30);
				gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
				btNeu.Bounds = new Rectangle(5, 825 - Globals.iFixHeight, 94, 150);
				btMessen.Bounds = new Rectangle(104, 825 - Globals.iFixHeight, 94, 150);
				btLoeschen.Bounds = new Rectangle(203, 825 - Globals.iFixHeight, 94, 150);
			}
			btNeu.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Neu");
			btMessen.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Öffnen");
			btLoeschen.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Löschen");
			// Configuration runs after the default texts are set, so configured text and placement
			// take precedence.
			KonfigTasten();
		}

		// Text, Position und Breite der Tasten wie konfiguriert
		private void KonfigTasten()
		{
			XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche/Auswahl/Sektions-Uebersicht/Menue");
			// Without a menu node, list_konfig stays null and all three buttons keep their default
			// visibility.
			if (node == null) return;
			list_konfig = new List<MyButton>();
			foreach (XmlNode taste in node.SelectNodes("Tab/Taste"))
			{
				MyButton bt = null;
				switch (taste.SelectSingleNode("Funktion").InnerText)
				{
					case "Sektions-Neu": bt = btNeu; break;
					case "Sektions-Editieren": bt = btMessen; break;
					case "Sektions-Löschen": bt = btLoeschen; break;
				}
				if (bt == null) continue;
				// Each button serves as its own placement reference, at scale 1.
				Steuerelemente.Platziere(bt, taste, bt, 1f);
				list_konfig.Add(bt);
			}
			// Buttons that appear in none of the configured tabs are hidden.
			btNeu.Visible = list_konfig.Contains(btNeu);
			btMessen.Visible = list_konfig.Contains(btMessen);
			btLoeschen.Visible = list_konfig.Contains(btLoeschen);
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty_auswahl);

			string strRaster = null, strTitel = null;
			// Grid layout 6 returns the column nodes, the raster and the title; the title replaces
			// the header text set in the constructor.
			Globals.theApp.KonfigGrid(6, gridFiles, ref node_auswahl_liste_felder, ref strRaster, ref strTitel);
			lbHeader.Text = strTitel;
			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			// The last opened measurement is read from the header's SEL_HV, so its row can be
			// reselected below.
			Globals.theApp.id_Hoehen = Globals.theApp.dsKopfdaten.Load("SEL_HV").lVal;
			Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");
			Steuerelemente.Spalten(gridFiles, node_auswahl_liste_felder, strRaster);

			Globals.theApp.dsSektionsdaten.MoveFirst();
			while (!Globals.theApp.dsSektionsdaten.Eof)
			{
				// Each row holds one cell per configured column, read from the field named by the
				// column's Name, with spaces removed.
				string[] s = new string[node_auswahl_liste_felder.Count];
				for (int j = 0; j < node_auswahl_liste_felder.Count; j++)
					s[j] = Globals.theApp.dsSektionsdaten.Load(node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				Row row = new Row(s);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);
				// Rows are added in dataset order, which SetFile relies on when it maps
				// ActiveRowIndex back to the dataset Index.
				if (Globals.theApp.id_Hoehen == Globals.theApp.dsSektionsdaten.Identity)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				Globals.theApp.dsSektionsdaten.MoveNext();
			}
			gridFiles.Refresh();
			// If no record matched SEL_HV, the first row is selected.
			if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
				gridFiles.ActiveRowIndex = 0;
			gridFiles.Focus();
		}

		private bool SetFile()
		{
			// Needs at least one record and a marked row; otherwise it shows a message and returns
			// false.
			if (Globals.theApp.dsSektionsdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
			{
				Globals.theApp.dsSektionsdaten.Index = gridFiles.ActiveRowIndex;
				Globals.theApp.dsSektionsdaten.Read();
				Globals.theApp.lPolter = Globals.theApp.dsSektionsdaten.Field("POLTER").lVal;
				Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Field("LOS").lVal;
				Globals.theApp.id_Hoehen = Globals.theApp.dsSektionsdaten.Identity;
				// Saving SEL_HV in the header lets InitDialog reselect this measurement the next
				// time it runs.
				Globals.theApp.dsKopfdaten.Read();
				Globals.theApp.dsKopfdaten.Field("SEL_HV").lVal = Globals.theApp.id_Hoehen;
				Globals.theApp.dsKopfdaten.SaveDs();
				return true;
			}
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Eine Sektionsvermessung muss vorher markiert werden!"));
			gridFiles.Focus();
			return false;
		}

		// Sektionshöhen oder Polterberechnung zuerst (Optionen SV_zuerst)
		private void Oeffnen()
		{
			// With iSV_zuerst 1, FormHoeheBer opens first; any other value opens FormHoehe.
			Globals.theApp.SwitchToForm(Globals.theApp.iSV_zuerst == 1 ? "FormHoeheBer" : "FormHoehe");
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
				// In stack-list mode all stacks of the list are loaded; otherwise only the stacks
				// of the record's lot.
				if (Globals.bPolterListe)
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				else
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToLong(Globals.theApp.lLos));
				Oeffnen();
			}
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.bAutoBackup)
				Globals.theApp.Sichern(true, "_Auto_SV");
			Globals.theApp.SwitchToForm("FormSelFile");
		}

		// neue Vermessung mit dem naechsten freien Polter (im zuletzt verwendeten Los)
		public void btNeu_Click(object sender, EventArgs e)
		{
			// Outside stack-list mode, the lot of the last section record is reused. With no
			// records, lLos stays -1 and all stacks of the list are loaded.
			if (!Globals.bPolterListe)
			{
				Globals.theApp.lLos = -1;
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");
				Globals.theApp.dsSektionsdaten.MoveLast();
				if (!Globals.theApp.dsSektionsdaten.Eof)
				{
					Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Load("LOS").lVal;
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToLong(Globals.theApp.lLos));
				}
				else
				{
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				}
			}
			else
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			}
			// dsPolterdaten has just been reset, so m_lNextPol works on that set of stacks.
			Globals.theApp.lPolter = Globals.theApp.m_lNextPol();
			Oeffnen();
		}

		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Sektionsvermessung wirklich löschen?")) == DialogResult.Yes)
			{
				// Every section record of the stack is deleted, limited to its lot unless
				// stack-list mode is on. dsPolterdaten is then reset to the same scope before
				// DeletePolter runs.
				string strWhere = "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter;
				if (!Globals.bPolterListe)
					strWhere += " AND LOS = " + Globals.theApp.lLos;
				Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName + " WHERE " + strWhere);
				Globals.theApp.dsPolterdaten.Reset(Globals.bPolterListe ? "ID_FILE = " + Globals.theApp.id_File : "ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos);
				Globals.theApp.DeletePolter(Globals.theApp.lPolter);
				InitDialog();
				// After the rebuild, if no row is active, the last row is selected.
				if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
			}
		}

		protected override void btDel_Click(object sender, EventArgs e)
		{
			// The keyboard delete key goes through the same marking check and confirmation as the
			// button.
			btLoeschen_Click(sender, e);
		}

		private void btAnfang_Click(object sender, EventArgs e)
		{
			Steuerelemente.Blaettern(gridFiles, -1);
		}

		private void btEnde_Click(object sender, EventArgs e)
		{
			Steuerelemente.Blaettern(gridFiles, 1);
		}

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
			btMessen = Steuerelemente.Taste(this, "btMessen", "Öffnen", 2, new EventHandler(btEnter_Click));
			btLoeschen = Steuerelemente.Taste(this, "btLoeschen", "Löschen", 2, new EventHandler(btLoeschen_Click));
			btAnfang = Steuerelemente.KeybTaste(this, "btAnfang", new EventHandler(btAnfang_Click));
			btEnde = Steuerelemente.KeybTaste(this, "btEnde", new EventHandler(btEnde_Click));
			Controls.Add(lbListe);
			ClientSize = new Size(502, 335);
			Name = "FormSelHoehe";
			ResumeLayout(false);
		}
	}
}
