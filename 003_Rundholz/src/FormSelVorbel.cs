/*
 * Lists the Vorbelegung records of the current file (dsVorbeldaten filtered by id_File) in a grid
 * whose columns come from a configuration node list, and acts on the selected row. InitDialog
 * fills the grid in dataset order, so SetFile can map the grid's active row index straight to the
 * dataset index, store that record's identity in id_Vorbel and persist it as SEL_VB in
 * dsKopfdaten. The open, delete and model buttons all go through SetFile first, and the new, open
 * and enter paths hand over to FormVorbel through id_Vorbel and id_Waldort on Globals.theApp. The
 * Auto button keeps the AUTO_VB field and the Auto-VB option in the XML configuration in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using Resco.Controls.SmartGrid;
using Sense;
using Rundholz.Properties;

namespace Rundholz {
    public class FormSelVorbel : FormKeyb {
        /// <summary>
        /// Filled by KonfigGrid in InitDialog; each node supplies Name, Ueberschrift, Breite and
        /// Ausrichtung, and field j is shown in grid column j + 1 because column 0 holds the model
        /// marker.
        /// </summary>
        private System.Xml.XmlNodeList node_auswahl_liste_felder;
        private System.ComponentModel.IContainer components;
        private Sense.MyButton btNeu;
        private Sense.MyButton btLoeschen;
        private Sense.MyLabel lbListe;
        private Sense.MyGrid gridFiles;
        private Column columnHa;
        private Column columnGkl;
        private Column columnLaenge;
        private Column columnLos;
        private Column columnStkl;
        private Column columnPol;
        private Column columnType;
        private Column columnHs;
        private Column columnEntr;
        private Column columnSchaden;
        private Column columnBem;
        private Sense.MyButton btAuto;
		private Sense.MyButton btModell;
		private ButtonKeyb btEnde;
		private ButtonKeyb btAnfang;
		private Sense.MyButton btNeuSchicht;
		private Sense.MyButton btOpen;

        public FormSelVorbel(ClassAppBase app,int theme) : base(app, theme)  {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ((Resco.Controls.OutlookControls.ImageButton)this.iconForm).BackgroundImage = Keyboards.bmpDefault;
            ((Resco.Controls.OutlookControls.ImageButton)this.btNeu).ImageDefault = Keyboards.bmpNew;
			((Resco.Controls.OutlookControls.ImageButton)this.btNeuSchicht).ImageDefault  = Keyboards.bmpNew;
			((Resco.Controls.OutlookControls.ImageButton)this.btOpen).ImageDefault  = Keyboards.bmpOpen;
            ((Resco.Controls.OutlookControls.ImageButton)this.btAuto).ImageDefault = Keyboards.bmpDefault;
            ((Resco.Controls.OutlookControls.ImageButton)this.btLoeschen).ImageDefault = Keyboards.bmpDelete;
            ((Control)this.lbHeader).Text = "Vorbelegungs-Übersicht";
            // Landscape places six 125-px buttons 168 px apart starting at x = 30 (30, 198, …
            // 870); portrait places six 100-px buttons edge to edge across 600 px.
            // Globals.iFixHeight moves the button row up and, in landscape, shortens the grid by
            // the same amount.
            if(theApp.orientation == ClassAppBase.Orientation.landscape) {
				((Control)this.lbListe).Bounds = new Rectangle(0,35,1024,25);
				((Control)this.gridFiles).Bounds = new Rectangle(10,70,1004,360 - Globals.iFixHeight);
				this.btNeu.Bounds = new Rectangle(30,435 - Globals.iFixHeight,125,125);
				this.btNeuSchicht.Bounds = new Rectangle(198,435 - Globals.iFixHeight,125,125);
				this.btOpen.Bounds = new Rectangle(366,435 - Globals.iFixHeight,125,125);
				this.btLoeschen.Bounds = new Rectangle(534,435 - Globals.iFixHeight,125,125);
				this.btAuto.Bounds = new Rectangle(702,435 - Globals.iFixHeight,125,125);
				this.btModell.Bounds = new Rectangle(870,435 - Globals.iFixHeight,125,125);
			} else  {
				((Control)this.lbListe).Bounds = new Rectangle(0,50,600,30);
				((Control)this.gridFiles).Bounds = new Rectangle(5,90,590,677);
				this.btNeu.Bounds = new Rectangle(0,825 - Globals.iFixHeight,100,150);
				this.btNeuSchicht.Bounds = new Rectangle(100,825 - Globals.iFixHeight,100,150);
				this.btOpen.Bounds = new Rectangle(200,825 - Globals.iFixHeight,100,150);
				this.btLoeschen.Bounds = new Rectangle(300,825 - Globals.iFixHeight,100,150);
				this.btAuto.Bounds = new Rectangle(400,825 - Globals.iFixHeight,100,150);
				this.btModell.Bounds = new Rectangle(500,825 - Globals.iFixHeight,100,150);
			}
			((Control)this.btNeu).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Neu Rund");
			((Control)this.btNeuSchicht).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Neu Schicht");
			((Control)this.btOpen).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Öffnen");
			((Control)this.btLoeschen).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Löschen");
			((Control)this.btAuto).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Auto");
			((Control)this.btModell).Text = Globals.theApp.GetKonfigString("Vorbelauswahl","Modell");
		}

		/// <summary>
		/// In guided mode an empty list resets AUTO_VB to 0 before leaving; the target form then
		/// depends on Hilf: 1 FormHolz, 2 FormMantel, 3 FormHoeheBer, any other value FormSelFile.
		/// </summary>
		public override void btClose_Click(object sender,EventArgs e) {
            if(Globals.theApp.bIsBenutzerfuerung && Globals.theApp.dsVorbeldaten.RecordCount == 0) {
				Globals.theApp.dsKopfdaten.Read();
				Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
				Globals.theApp.dsKopfdaten.SaveDs();
			}
			if(Hilf == 1) Globals.theApp.SwitchToForm("FormHolz"); else if(Hilf == 2) Globals.theApp.SwitchToForm("FormMantel"); else if(Hilf == 3) Globals.theApp.SwitchToForm("FormHoeheBer"); else Globals.theApp.SwitchToForm("FormSelFile");
		}
		/// <summary>
		/// Grid row i is dataset record i only because InitDialog adds rows in dataset order and
		/// deletion removes both at the same index. Returns false on an empty list or with no
		/// active row, and every caller then does nothing.
		/// </summary>
		private bool SetFile() {
			if(Globals.theApp.dsVorbeldaten.RecordCount > 0 && this.gridFiles.ActiveRowIndex > -1) {
				Globals.theApp.dsVorbeldaten.Index = this.gridFiles.ActiveRowIndex;
				Globals.theApp.id_Vorbel = Globals.theApp.dsVorbeldaten.Identity;
				Globals.theApp.dsKopfdaten.Read();
				// SEL_VB is read back in InitDialog to reselect this row the next time the list is
				// shown.
				Globals.theApp.dsKopfdaten.Field("SEL_VB").lVal = Globals.theApp.id_Vorbel;
				Globals.theApp.dsKopfdaten.SaveDs();
                return true;
            } else return false;
		}

		/// <summary>
		/// In guided mode, unless the grid reported a double click, AUTO_VB becomes 1 when presets
		/// exist and 0 otherwise, and the flow moves on to the Waldort step; in every other case
		/// the selected preset is opened as in btOpen_Click.
		/// </summary>
		public override void btEnter_Click(object sender,EventArgs e) {
            if(Globals.theApp.bIsBenutzerfuerung && !this.gridFiles.bDblClick) {
                Globals.theApp.dsKopfdaten.Read();
				if(Globals.theApp.dsVorbeldaten.RecordCount==0) Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
				else Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
				Globals.theApp.dsKopfdaten.SaveDs();
				Globals.theApp.formSelWaldort.InitDialog();
                // RecordCount is checked only after formSelWaldort.InitDialog has run; with no
                // Waldort records it goes straight to FormWaldort with WOWahl 7 and id_Waldort -1,
                // otherwise to the selection list with WOWahl 1.
                if(Globals.theApp.dsWaldortdaten.RecordCount == 0) {
                    Globals.theApp.WOWahl = 7;
                    Globals.theApp.id_Waldort = -1;
                    Globals.theApp.SwitchToForm("FormWaldort");
                } else {
                    Globals.theApp.WOWahl = 1;
                    Globals.theApp.SwitchToForm("FormSelWaldort");
                }
            } else if(SetFile()) {
				Globals.theApp.id_Waldort = -2;
				Globals.theApp.SwitchToForm("FormVorbel");
			}
		}

		/// <summary>
		/// FormVorbel receives id_Vorbel -1 from here, -2 from btNeuSchicht_Click and a record
		/// identity from SetFile; id_Waldort is -2 on all three paths.
		/// </summary>
		public void btNeu_Click(object sender,EventArgs e) {
			Globals.theApp.id_Vorbel = -1;
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormVorbel");
		}

		/// <summary>
		/// SetFile positions dsVorbeldaten on the selected record, so DeleteDs removes that record,
		/// and the grid row at the same index is removed to keep both sequences aligned.
		/// </summary>
		private void btLoeschen_Click(object sender,EventArgs e) {
			if(SetFile()) {
				if(Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Vorbelauswahl","Soll die gewählte Vorbelegung wirklich gelöscht werden?")) == System.Windows.Forms.DialogResult.Yes) {
					Globals.theApp.dsVorbeldaten.DeleteDs();
					this.gridFiles.Rows.RemoveAt(this.gridFiles.ActiveRowIndex);
					((Control)this.gridFiles).Refresh();
					// If the grid has no active row after the removal but rows remain, the last
					// row is selected.
					if(this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0) this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
				}
                ((Control)this.gridFiles).Focus();
            }
		}

		private void btAuto_Click(object sender,EventArgs e) {
			DialogResult r;
			string s;
			Globals.theApp.dsKopfdaten.Read();
			// The current AUTO_VB value decides whether ShowMessageYesNo or ShowMessageYesNo1 asks
			// the question; the answer itself is stored as 1 for Yes and 0 for anything else.
			if(Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1) r = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?")); else r = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten","Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
			if(r == DialogResult.Yes) Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1; else Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
			Globals.theApp.dsKopfdaten.SaveDs();

			// s keeps the old option text so that SaveXml runs only when the Auto-VB value in the
			// configuration actually changes.
			s = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
			if(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1) Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1"; else Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
			if(s != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText) Globals.SaveXml();
		}
		
		/// <summary>
		/// Toggles the model flag of the selected preset within its ID_TYPE, so after an activation
		/// at most one record of that type has MODELL = 1.
		/// </summary>
		private void btModell_Click(object sender,EventArgs e) {
			int id;
			if(SetFile()) {
			   Globals.theApp.dsVorbeldaten.Read();
				id = Globals.theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal);
				// The selected preset is already the model: every MODELL = 1 record of the same
				// ID_TYPE, the selected one included, is reset to 0.
				if(Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1) {
					Globals.theApp.dsVorbeldaten.MoveFirst();
					while(!Globals.theApp.dsVorbeldaten.Eof) {
						Globals.theApp.dsVorbeldaten.Read();
						if(Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal == id) {
							Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
							Globals.theApp.dsVorbeldaten.SaveDs();
						}
						Globals.theApp.dsVorbeldaten.MoveNext();
					}
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorbelauswahl","Modell-Vorbelegung wurde deaktiviert!"));
				} else {
					// Activation first clears any other model of the same ID_TYPE.
					Globals.theApp.dsVorbeldaten.MoveFirst();
					while(!Globals.theApp.dsVorbeldaten.Eof) {
						Globals.theApp.dsVorbeldaten.Read();
						if(Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal == id) {
							Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
							Globals.theApp.dsVorbeldaten.SaveDs();
						}
						Globals.theApp.dsVorbeldaten.MoveNext();
					}
					// The loop leaves the cursor at Eof, so SetFile is called again to reposition
					// on the selected record before its flag is set.
					SetFile();
					Globals.theApp.dsVorbeldaten.Read();
					Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
					Globals.theApp.dsVorbeldaten.SaveDs();
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorbelauswahl","Angewählte Vorbelegung wurde als Modell aktiviert!"));
				}
				// Rebuilds the grid so the '*' markers in column 0 match the new MODELL values.
				InitDialog();
			}
		}

		private void btAnfang_Click(object sender,EventArgs e) {
			// Pages up by the number of fully visible rows; e.g. height 360 and RowHeight 40 give
			// 9, so from row 5 the target -4 is clamped to row 0.
			int lines = this.gridFiles.Height / this.gridFiles.RowHeight;
			if(this.gridFiles.ActiveRowIndex - lines >= 0) {
				this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex - lines;
			} else this.gridFiles.ActiveRowIndex = 0;


		}

		private void btEnde_Click(object sender,EventArgs e) {
			// Pages down by the same count, clamped to the last row; with 20 rows, row 15 plus 9
			// gives 24, so row 19 is selected.
			int lines = this.gridFiles.Height / this.gridFiles.RowHeight;
			if(this.gridFiles.ActiveRowIndex + lines < this.gridFiles.Rows.Count) {
				this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex + lines;
			} else this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
		}

		public void btNeuSchicht_Click(object sender,EventArgs e) {
			Globals.theApp.id_Vorbel = -2;
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormVorbel");
		}

		/// <summary>
		/// The keyboard delete key runs the same confirmation and deletion as the Löschen button.
		/// </summary>
		protected override void btDel_Click(object sender,EventArgs e) {
			btLoeschen_Click(sender,e);
		}

		public void btOpen_Click(object sender,EventArgs e) {
            if(SetFile()) {
				Globals.theApp.id_Waldort = -2;
				Globals.theApp.SwitchToForm("FormVorbel");
			}
		}

		private void gridFiles_CustomizeCell(System.Object sender,CustomizeCellEventArgs e) {
			// Rows whose first cell is "*" (model presets, set in InitDialog) are drawn in
			// SummeStyle, header cells excluded; this handler only fires because each column has
			// CustomizeCells set.
			if(!e.Cell.Header && e.Cell.Row.StringData[0] == "*") {
				e.Cell.Style = this.gridFiles.SummeStyle;
			}
		}

		// Vorbelegungen der Liste ins Grid (Spalten aus Oberflaeche/Auswahl/Vorbel-Uebersicht), '*' = Modell-Vorbelegung
		public override void InitDialog() {
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty_auswahl);
			string strRaster = null, TI = null;
			// KonfigGrid with 7 supplies the field list, the grid-line setting and the header
			// title used below.
			Globals.theApp.KonfigGrid(7, gridFiles, ref node_auswahl_liste_felder, ref strRaster, ref TI);
			lbHeader.Text = TI;
			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
			// Reset filters the dataset to the current file, so the grid and the index mapping in
			// SetFile both refer to this filtered set.
			Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			gridFiles.Rows.Clear();
			gridFiles.Columns.Clear();
			// i = -1 builds the narrow marker column (grid width / 25); the others take Breite as
			// per-mille of the grid width, rounded: 1000 px with Breite 85 gives 85.5, which
			// truncates to 85. The last column fills the remaining space.
			for(int i = -1; i < node_auswahl_liste_felder.Count; i++) {
				Column col = new Column();
				col.HeaderStyle = "HeaderStyle";
				col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
				// Vertical grid lines are drawn only when the raster setting is neither "Aus" nor
				// "Zeile".
				col.GridLine = strRaster != "Aus" && strRaster != "Zeile";
				col.CustomizeCells = true;
				if(i < 0) col.Width = col.MinimumWidth = gridFiles.Width / 25;
				else {
					col.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
					col.Width = col.MinimumWidth = (int)(gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
					if(node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links") col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
					if(node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts") col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
					if(i == node_auswahl_liste_felder.Count - 1) col.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				}
				gridFiles.Columns.Add(col);
			}
			// A row whose identity equals the stored SEL_VB becomes active, so the last selection
			// survives a rebuild.
			long? lSel = Globals.theApp.dsKopfdaten.Load("SEL_VB").lVal;
			for(Globals.theApp.dsVorbeldaten.MoveFirst(); !Globals.theApp.dsVorbeldaten.Eof; Globals.theApp.dsVorbeldaten.MoveNext()) {
				// One slot more than the field count, matching the marker column plus one column
				// per field.
				string[] s = new string[node_auswahl_liste_felder.Count + 1];
				s[0] = Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1 ? "*" : "";
				for(int j = 0; j < node_auswahl_liste_felder.Count; j++)
					s[j + 1] = Globals.theApp.dsVorbeldaten.Load(node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(s);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);
				if(lSel == Globals.theApp.dsVorbeldaten.Identity) gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
			}
			// Falls back to the first row when no record matched SEL_VB.
			if(gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0) gridFiles.ActiveRowIndex = 0;
			gridFiles.Refresh();
			gridFiles.Focus();
		}

		/// <summary>
		/// Disposes the designer component container, if one exists, before the base form cleans
		/// up.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
#region Vom Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.btNeu = new Sense.MyButton();
			this.btLoeschen = new Sense.MyButton();
			this.lbListe = new Sense.MyLabel();
			this.gridFiles = new Sense.MyGrid();
			this.columnType = new Resco.Controls.SmartGrid.Column();
			this.columnHa = new Resco.Controls.SmartGrid.Column();
			this.columnHs = new Resco.Controls.SmartGrid.Column();
			this.columnGkl = new Resco.Controls.SmartGrid.Column();
			this.columnLaenge = new Resco.Controls.SmartGrid.Column();
			this.columnLos = new Resco.Controls.SmartGrid.Column();
			this.columnStkl = new Resco.Controls.SmartGrid.Column();
			this.columnPol = new Resco.Controls.SmartGrid.Column();
			this.columnEntr = new Resco.Controls.SmartGrid.Column();
			this.columnSchaden = new Resco.Controls.SmartGrid.Column();
			this.columnBem = new Resco.Controls.SmartGrid.Column();
			this.btAuto = new Sense.MyButton();
			this.btModell = new Sense.MyButton();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.btNeuSchicht = new Sense.MyButton();
			this.btOpen = new Sense.MyButton();
			((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbListe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAuto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btModell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btNeuSchicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btOpen)).BeginInit();
			this.SuspendLayout();
			// 
			// btNeu
			// 
			this.btNeu.BackgroundOpacity = 0.5D;
			this.btNeu.BorderColor = System.Drawing.Color.Transparent;
			this.btNeu.BorderCornerSize = 10;
			this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btNeu.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btNeu.Location = new System.Drawing.Point(327, 260);
			this.btNeu.Name = "btNeu";
			this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
			this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Size = new System.Drawing.Size(71, 72);
			this.btNeu.StretchImage = true;
			this.btNeu.Style = 2;
			this.btNeu.TabIndex = 35;
			this.btNeu.Text = "Neu Rund";
			this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
			// 
			// btLoeschen
			// 
			this.btLoeschen.BackgroundOpacity = 0.5D;
			this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.BorderCornerSize = 10;
			this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btLoeschen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btLoeschen.Location = new System.Drawing.Point(25, 260);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Size = new System.Drawing.Size(71, 72);
			this.btLoeschen.StretchImage = true;
			this.btLoeschen.Style = 2;
			this.btLoeschen.TabIndex = 34;
			this.btLoeschen.Text = "Löschen";
			this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// lbListe
			// 
			this.lbListe.Enabled = false;
            this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbListe.Location = new System.Drawing.Point(12, 12);
			this.lbListe.Name = "lbListe";
			this.lbListe.Size = new System.Drawing.Size(52, 13);
			this.lbListe.Style = 1;
			this.lbListe.TabIndex = 33;
			this.lbListe.Text = "myLabel1";
			// 
			// gridFiles
			// 
			this.gridFiles.ActiveColumnIndex = -1;
			this.gridFiles.ActiveRowIndex = -1;
			this.gridFiles.AllowResize = false;
			this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
			this.gridFiles.Columns.Add(this.columnType);
			this.gridFiles.Columns.Add(this.columnHa);
			this.gridFiles.Columns.Add(this.columnHs);
			this.gridFiles.Columns.Add(this.columnGkl);
			this.gridFiles.Columns.Add(this.columnLaenge);
			this.gridFiles.Columns.Add(this.columnLos);
			this.gridFiles.Columns.Add(this.columnStkl);
			this.gridFiles.Columns.Add(this.columnPol);
			this.gridFiles.Columns.Add(this.columnEntr);
			this.gridFiles.Columns.Add(this.columnSchaden);
			this.gridFiles.Columns.Add(this.columnBem);
			this.gridFiles.FullRowSelect = true;
			this.gridFiles.HeaderVistaStyle = true;
			this.gridFiles.KeyNavigation = true;
			this.gridFiles.Location = new System.Drawing.Point(12, 57);
			this.gridFiles.Name = "gridFiles";
			this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.gridFiles.SelectionVistaStyle = true;
			this.gridFiles.Size = new System.Drawing.Size(445, 144);
			this.gridFiles.TabIndex = 36;
			this.gridFiles.TouchScrolling = true;
			// 
			// columnType
			// 
			this.columnType.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnType.AlternatingStyle = "SummeStyle";
			this.columnType.Name = "columnType";
			this.columnType.Style = "SummeStyle";
			// 
			// columnHa
			// 
			this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnHa.Name = "columnHa";
			// 
			// columnHs
			// 
			this.columnHs.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnHs.Name = "columnHs";
			this.columnHs.Width = 5;
			// 
			// columnGkl
			// 
			this.columnGkl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnGkl.Name = "columnGkl";
			// 
			// columnLaenge
			// 
			this.columnLaenge.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
			this.columnLaenge.Name = "columnLaenge";
			// 
			// columnLos
			// 
			this.columnLos.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
			this.columnLos.Name = "columnLos";
			// 
			// columnStkl
			// 
			this.columnStkl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnStkl.Name = "columnStkl";
			// 
			// columnPol
			// 
			this.columnPol.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnPol.Name = "columnPol";
			// 
			// columnEntr
			// 
			this.columnEntr.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnEntr.Name = "columnEntr";
			// 
			// columnSchaden
			// 
			this.columnSchaden.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnSchaden.Name = "columnSchaden";
			// 
			// columnBem
			// 
			this.columnBem.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
			this.columnBem.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			this.columnBem.Name = "columnBem";
			this.columnBem.Width = 5;
			// 
			// btAuto
			// 
			this.btAuto.BackgroundOpacity = 0.5D;
			this.btAuto.BorderColor = System.Drawing.Color.Transparent;
			this.btAuto.BorderCornerSize = 10;
			this.btAuto.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btAuto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAuto.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAuto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAuto.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btAuto.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btAuto.Location = new System.Drawing.Point(102, 260);
			this.btAuto.Name = "btAuto";
			this.btAuto.PressedBackColor = System.Drawing.Color.DimGray;
			this.btAuto.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btAuto.Size = new System.Drawing.Size(71, 72);
			this.btAuto.StretchImage = true;
			this.btAuto.Style = 2;
			this.btAuto.TabIndex = 37;
			this.btAuto.Text = "Auto";
			this.btAuto.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btAuto.Click += new System.EventHandler(this.btAuto_Click);
			// 
			// btModell
			// 
			this.btModell.BackgroundOpacity = 0.5D;
			this.btModell.BorderColor = System.Drawing.Color.Transparent;
			this.btModell.BorderCornerSize = 10;
			this.btModell.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btModell.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btModell.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btModell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btModell.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btModell.ImageDefault = global::Rundholz.Properties.Resources.Modell;
			this.btModell.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btModell.Location = new System.Drawing.Point(234, 260);
			this.btModell.Name = "btModell";
			this.btModell.PressedBackColor = System.Drawing.Color.DimGray;
			this.btModell.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btModell.Size = new System.Drawing.Size(71, 72);
			this.btModell.StretchImage = true;
			this.btModell.Style = 2;
			this.btModell.TabIndex = 38;
			this.btModell.Text = "Modell";
			this.btModell.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btModell.Click += new System.EventHandler(this.btModell_Click);
			// 
			// btEnde
			// 
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(404, 356);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = 1;
			this.btEnde.TabIndex = 85;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(318, 356);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = 1;
			this.btAnfang.TabIndex = 84;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// btNeuSchicht
			// 
			this.btNeuSchicht.BackgroundOpacity = 0.5D;
			this.btNeuSchicht.BorderColor = System.Drawing.Color.Transparent;
			this.btNeuSchicht.BorderCornerSize = 10;
			this.btNeuSchicht.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btNeuSchicht.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNeuSchicht.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeuSchicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btNeuSchicht.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btNeuSchicht.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btNeuSchicht.Location = new System.Drawing.Point(404, 260);
			this.btNeuSchicht.Name = "btNeuSchicht";
			this.btNeuSchicht.PressedBackColor = System.Drawing.Color.DimGray;
			this.btNeuSchicht.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btNeuSchicht.Size = new System.Drawing.Size(71, 72);
			this.btNeuSchicht.StretchImage = true;
			this.btNeuSchicht.Style = 2;
			this.btNeuSchicht.TabIndex = 86;
			this.btNeuSchicht.Text = "Neu Schicht";
			this.btNeuSchicht.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btNeuSchicht.Click += new System.EventHandler(this.btNeuSchicht_Click);
			// 
			// btOpen
			// 
			this.btOpen.BackgroundOpacity = 0.5D;
			this.btOpen.BorderColor = System.Drawing.Color.Transparent;
			this.btOpen.BorderCornerSize = 10;
			this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.DotLine;
			this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.btOpen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btOpen.Location = new System.Drawing.Point(169, 260);
			this.btOpen.Name = "btOpen";
			this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btOpen.Size = new System.Drawing.Size(71, 72);
			this.btOpen.StretchImage = true;
			this.btOpen.Style = 2;
			this.btOpen.TabIndex = 87;
			this.btOpen.Text = "Öffnen";
			this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// FormSelVorbel
			// 
			this.ClientSize = new System.Drawing.Size(502, 394);
			this.Controls.Add(this.btOpen);
			this.Controls.Add(this.btNeuSchicht);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.btModell);
			this.Controls.Add(this.btAuto);
			this.Controls.Add(this.gridFiles);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.lbListe);
			this.Name = "FormSelVorbel";
			this.ShowCloseButton = true;
			((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbListe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btModell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btNeuSchicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btOpen)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
