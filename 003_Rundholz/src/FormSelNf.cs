/*
 * Shows the records of dsNFdaten that belong to the current file in a grid and lets the user pick,
 * open, create or delete one. InitDialog rebuilds the grid from configuration set 9 on each entry
 * and preselects the row whose identity matches the SEL_NF value stored in the header record.
 * SetFile turns the selected grid row into the shared id_Nummernfolge and writes it back to
 * SEL_NF; opening and deleting both go through it. The action buttons start hidden, and only those
 * named in the NF-Uebersicht menu configuration are placed and shown. Closing returns to FormHolz
 * or FormSelFile, depending on the form this one was entered from.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Sense;
using Resco.Controls.SmartGrid;
using System.ComponentModel;
using Resco.Controls.CommonControls;

namespace Rundholz
{
	/// <summary>
	/// Its state lives mostly in Globals.theApp, which FormHolz and FormNf read after this form
	/// switches to them.
	/// </summary>
	public class FormSelNf : FormKeyb
	{
		// Controls
		private System.ComponentModel.IContainer components;
		private Sense.MyButton btNeu;
		private Sense.MyButton btLoeschen;
		private Sense.MyLabel lbListe;
		public Resco.Controls.SmartGrid.Column columnNf;
		public Resco.Controls.SmartGrid.Column columnLager;
		private Resco.Controls.SmartGrid.Column columnDatum;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		private Sense.MyButton btOpen;
		public Sense.MyGrid gridFiles;
		private Sense.MyButton btRundholz;
		
		private List<MyButton> list_buttons = new List<MyButton>();

		// Systemvariablen
		private XmlNodeList node_auswahl_liste_felder;
		public string xmlNummernfolgen;
       
		// Für die Oberflächenkonfiguration
		private XmlNodeList node_kartenreiter_liste_tab;

		/// <summary>
		/// Sets the default layout for the current orientation first, because KonfigTabs afterwards
		/// replaces only the X position and width of each configured button and keeps its Top and
		/// Height.
		/// </summary>
		public FormSelNf(ClassAppBase app, int theme) : base(app, theme)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			// Bilder
			iconForm.BackgroundImage = Keyboards.bmpDefault;
			btNeu.ImageDefault = Keyboards.bmpNew;
			btOpen.ImageDefault = Keyboards.bmpOpen;
			btLoeschen.ImageDefault = Keyboards.bmpDelete;
			btRundholz.ImageDefault = Keyboards.bmpWood;

			lbHeader.Text = "NF-Übersicht";
			// Liste
			if (theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
				// iFixHeight shrinks the grid and raises the button row by the same amount, so
				// they stay adjacent; with iFixHeight 0 the grid is 360 high and buttons start at
				// 435.
				gridFiles.Bounds = new Rectangle(10, 70, 1004, 360-Globals.iFixHeight);
				// Tasten
				btNeu.Bounds = new Rectangle(30, 435-Globals.iFixHeight, 125,125);
				btOpen.Bounds = new Rectangle(198, 435-Globals.iFixHeight, 125,125);
				btLoeschen.Bounds = new Rectangle(366, 435-Globals.iFixHeight, 125,125);
				btRundholz.Bounds = new Rectangle(534, 435-Globals.iFixHeight, 125,125);
			}
				// Normal
			else
			{
				lbListe.Bounds = new Rectangle(0, 50, 600, 30);
				gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
				// Tasten
				btNeu.Bounds = new Rectangle(360, 825-Globals.iFixHeight, 120,150);
				btOpen.Bounds = new Rectangle(0, 825-Globals.iFixHeight, 120,150);
				btLoeschen.Bounds = new Rectangle(120, 825-Globals.iFixHeight, 120,150);
				btRundholz.Bounds = new Rectangle(0, 825-Globals.iFixHeight, 120,150);
			}
			// Buttons stay hidden unless KonfigTabs finds them in the configuration.
			btNeu.Visible = false;
			btOpen.Visible = false;
			btLoeschen.Visible = false;
			btRundholz.Visible = false;
			gridFiles.BringToFront();
            
			// Konfig Tuner
			KonfigTabs();
		}
		#region InitDialog

		/// <summary>
		/// Runs on every entry, so grid and selection always reflect the current file and header
		/// record.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			// Keyboard
			SetKeyboard(Keyboards.keyb_empty_auswahl);

			string strRaster = null, TI = null;
			// Konfiguration
			Globals.theApp.KonfigGrid(9, gridFiles, ref node_auswahl_liste_felder, ref strRaster, ref TI);
			lbHeader.Text = TI;
            
			// ueberschrift für diesen Mandanten
			lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

			// aktuelle Nummernfolge im Kontext festlegen
			Globals.theApp.id_Nummernfolge = Globals.theApp.dsKopfdaten.Load("SEL_NF").lVal;

			// Daten
			Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			// Clearing the columns also drops the designer's NF/Datum/Lagerort columns, so only
			// configured columns remain.
			gridFiles.Rows.Clear();
			gridFiles.Columns.Clear();

			// Spalten
			int width = 0;
			for (int i=0; i < node_auswahl_liste_felder.Count; i++)
			{
				Column col = new Column();
				col.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
				col.HeaderStyle = "HeaderStyle";
				// Breite is in thousandths of the grid width, rounded to nearest: a 1004-wide grid
				// with Breite 250 gives 251.5, truncated to 251.
				col.Width = col.MinimumWidth = (int)(gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
				col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter; // default
				// An empty or unrecognised Ausrichtung keeps the MiddleCenter default.
				if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
				{
					if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
						col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
						col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
						col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
				}
				// The last column fills any width left over.
				if (i == (node_auswahl_liste_felder.Count - 1))
				{
					col.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				}

				// "Aus" and "Zeile" turn column grid lines off; "Spalte" and any other value turn
				// them on.
				if (strRaster == "Aus")
				{
					col.GridLine = false;
				}
				else if (strRaster == "Spalte")
				{
					col.GridLine = true;
				}
				else if (strRaster == "Zeile")
				{
					col.GridLine = false;
				}
				else
				{
					col.GridLine = true;
				}

				col.CustomizeCells = true;
				width += col.Width;
				gridFiles.Columns.Add(col);
			}

			// gefundene Nummernfolgen in Grid eintragen
			Globals.theApp.dsNFdaten.MoveFirst();	// hier gehts los
			while (!Globals.theApp.dsNFdaten.Eof)
			{
				// One cell per configured field, read from the current record by the field's Name,
				// in the same order as the columns.
				string [] s = new string[node_auswahl_liste_felder.Count];
				for (int j=0; j < node_auswahl_liste_felder.Count; j++)
				{
					// Daten aus Datenbank laden
					s[j] = Globals.theApp.dsNFdaten.Load(node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
				}
				// Zeile im Grid
				Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(s);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);

				// wenn DS-Key wird eingetragen (falls NF bereits vorhanden, wird selektiert)
				if (Globals.theApp.id_Nummernfolge == Globals.theApp.dsNFdaten.Identity)
				{
					// Grid rows are added in record order, so this index equals the dataset
					// position later used by SetFile.
					gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				}
				
				// nächster Datensatz
				Globals.theApp.dsNFdaten.MoveNext();
			}

			// falls noch keine NF vergeben wurde, wird die erste in der Auswahl verwendet
			gridFiles.Refresh();
			// -1 means no sequence has been chosen yet, so the first row is preselected if there
			// is one.
			if (Globals.theApp.id_Nummernfolge == -1 && gridFiles.Rows.Count > 0)
			{
				gridFiles.ActiveRowIndex = 0;
			}
			gridFiles.Focus();
			//------------------------------------------------------------------------------

			// Soll wieder zurückgeblendet werden ? von FormNF ?
			if (Globals.theApp.oldForm != Globals.theApp.formNf)
			{
				if (Globals.theApp.oldForm == Globals.theApp.formHolz)
				{
					Hilf = 1;
				}
				else
				{
					Hilf = 0;
				}
			}
		}
		#endregion

		#region btClose
		// Schliessen -------------------------------------------------------------------------
		public override void btClose_Click(object sender, System.EventArgs e)
		{
			// Hilf 1 means this form was entered from FormHolz.
			if (Hilf == 1)
				Globals.theApp.SwitchToForm("FormHolz");
			else
				Globals.theApp.SwitchToForm("FormSelFile");
		}
		/// <summary>
		/// Returns false, changing nothing, when the dataset is empty or no row is active;
		/// otherwise it positions dsNFdaten by grid index, which relies on grid and dataset having
		/// the same order.
		/// </summary>
		private bool SetFile()
		{

			// ist eine Nummernfolge markiert ?
			if (Globals.theApp.dsNFdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
			{	
				Globals.theApp.dsNFdaten.Index = gridFiles.ActiveRowIndex;
				// aktuelle Nummernfolge im Kontext merken
				Globals.theApp.id_Nummernfolge = Globals.theApp.dsNFdaten.Identity;
				// aktuelle Nummernfolge in Kopfdatensatz merken
				Globals.theApp.dsKopfdaten.Read();
				// The header record is re-read before the change so only SEL_NF is altered on
				// save.
				Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
				Globals.theApp.dsKopfdaten.SaveDs();
				return (true);
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region btNeu, btLoeschen, btAendern
		public void btNeu_Click(object sender, System.EventArgs e)
		{
			// -1 tells FormNf to create a new sequence instead of editing one.
			Globals.theApp.id_Nummernfolge = -1;
			Globals.theApp.SwitchToForm("FormNf");
		}
		private void btLoeschen_Click(object sender, System.EventArgs e)
		{
			// SetFile positions dsNFdaten on the selected record, so the NF value and DeleteDs
			// below refer to that row.
			if (SetFile())
			{
				if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("NF-Auswahl", "Soll die angewählte Nummernfolge wirklich gelöscht werden?")) == DialogResult.Yes)
				{
					// Holzdaten rows of this file carrying the sequence's NF value are removed
					// before the sequence record itself.
					Globals.theApp.dsHolzdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File +
						" AND NF = " + Globals.theApp.dsNFdaten.Load("NF").lVal);
					Globals.theApp.dsNFdaten.DeleteDs();
					// The grid row is removed too, keeping grid indices aligned with dataset
					// positions.
					gridFiles.Rows.RemoveAt(gridFiles.ActiveRowIndex);
					gridFiles.Refresh();
					// falls ganz unten gelöscht wird
					if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
					{
						gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
					}
				}
				gridFiles.Focus();
			}
		}
        
		#endregion
        
		#region Anfang / Ende
		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			// Pages up by the number of whole rows visible: height 300 and row height 40 give 7,
			// so index 10 goes to 3 and index 5 is clamped to 0.
			int rows = gridFiles.Height / gridFiles.RowHeight;
			if( gridFiles.ActiveRowIndex - rows >= 0 )
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - rows;
			else
				gridFiles.ActiveRowIndex = 0;
		}
		private void btEnde_Click(object sender, System.EventArgs e)
		{
			int rows = gridFiles.Height / gridFiles.RowHeight;
			// Pages down by the same count, clamped to the last row.
			if( gridFiles.ActiveRowIndex + rows < gridFiles.Rows.Count)
				gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + rows;
			else
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
		}
		#endregion

		#region bt_Del / btEnter
		/// <summary>
		/// The Del key goes through the same confirmed delete path as the button.
		/// </summary>
		protected override void btDel_Click(object sender, System.EventArgs e)
		{
			this.btLoeschen_Click(sender, e);
		}
		


		/// <summary>
		/// FormNf is opened only when a row was selected and stored.
		/// </summary>
		public override void btEnter_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
                Globals.theApp.SwitchToForm("FormNf");
		}

		public void btOpen_Click(object sender, System.EventArgs e)
		{
			 btEnter_Click(sender, e);
		}
		#endregion
		
		// Konfiguration Links ------------------------------------------------------------------
		private MyButton GetButton(string strTaste)
		{
			// Maps a configured Funktion name to its button; unknown names return null and are
			// skipped by KonfigTabs.
			switch (strTaste)
			{
				case "NF-Neu":			return btNeu;	
				case "NF-Editieren":	return btOpen;
				case "NF-Löschen":		return btLoeschen;
                case "Rundholz":        return btRundholz;
			}
			return null;
		}

		private void KonfigTabs()
		{
			// Without this configuration node every action button stays hidden.
			XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("NF-Uebersicht");

			if (node != null)
			{

				/************************************************
				 *	==> Hauptmenue-Kartenreiter aktualisieren
				 ***********************************************/
				XmlNode node_kartenreiter = node.SelectSingleNode("Menue");

				// Click-Event schon in Designer eingebunden

				// Wenn Kartenreiter vorhanden -> Hauptmenue ggf. Nach konfiguration auffuellen
				node_kartenreiter_liste_tab = node_kartenreiter.SelectNodes("Tab");

				for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
				{
					MyButton btt = null;
					XmlNodeList node_liste_taste = node_kartenreiter_liste_tab[i].SelectNodes("Taste");
					for (int j = 0; j < node_liste_taste.Count; j++)
					{
						// A Funktion listed under several tabs is applied each time, the last
						// entry winning.
						btt = GetButton(node_liste_taste[j].SelectSingleNode("Funktion").InnerText);
						if (btt != null)
						{
							// Position and Breite are thousandths of iDefaultWidth, truncated:
							// iDefaultWidth 1024 and Position 500 give X 512.
							btt.Bounds = new Rectangle
															(
															(int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_liste_taste[j].SelectSingleNode("Position").InnerText) / 1000.0),
															btt.Top,
															(int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_liste_taste[j].SelectSingleNode("Breite").InnerText) / 1000.0),
															btt.Height
															);
							btt.Text = node_liste_taste[j].SelectSingleNode("Text").InnerText;
							btt.Visible = true;
						}
					}
				}
			}
		}

        private void btRundholz_Click(object sender, EventArgs e)
        {
            // Sets up FormHolz's context before switching: id_Waldort -2, search and rebooking
            // flags off, idType 1.
            Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.bFind = false;
			Globals.theApp.bUmbuch = false;
			Globals.theApp.formHolz.idType = 1;
            Globals.theApp.SwitchToForm("FormHolz");
            // timer2 is started after the switch with a 100 ms interval.
            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true;             
        }
		#region WindowsDesigner
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposing of managed components when called from Dispose(), then the base form
			// disposes its controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btRundholz = new Sense.MyButton();
			this.btNeu = new Sense.MyButton();
			this.btLoeschen = new Sense.MyButton();
			this.lbListe = new Sense.MyLabel();
			this.gridFiles = new Sense.MyGrid();
			this.columnNf = new Resco.Controls.SmartGrid.Column();
			this.columnDatum = new Resco.Controls.SmartGrid.Column();
			this.columnLager = new Resco.Controls.SmartGrid.Column();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.btOpen = new Sense.MyButton();
			this.SuspendLayout();
			// 
			// btNeu
			// 
			this.btNeu.Active = true;
			this.btNeu.BackgroundOpacity = 0.5;
			this.btNeu.BorderColor = System.Drawing.Color.Transparent;
			this.btNeu.BorderCornerSize = 10;
			this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
			this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btNeu.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btNeu.Location = new System.Drawing.Point(401, 260);
			this.btNeu.Name = "btNeu";
			this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
			this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btNeu.Size = new System.Drawing.Size(71, 72);
			this.btNeu.StretchImage = true;
			this.btNeu.Style = 2;
			this.btNeu.TabIndex = 35;
			this.btNeu.TabStop = false;
			this.btNeu.Text = "Neu";
			this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btNeu.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
			// 
			// btLoeschen
			// 
			this.btLoeschen.Active = true;
			this.btLoeschen.BackgroundOpacity = 0.5;
			this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.BorderCornerSize = 10;
			this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
			this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btLoeschen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btLoeschen.Location = new System.Drawing.Point(3, 260);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btLoeschen.Size = new System.Drawing.Size(71, 72);
			this.btLoeschen.StretchImage = true;
			this.btLoeschen.Style = 2;
			this.btLoeschen.TabIndex = 34;
			this.btLoeschen.TabStop = false;
			this.btLoeschen.Text = "Löschen";
			this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btLoeschen.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.gridFiles.Columns.Add(this.columnNf);
			this.gridFiles.Columns.Add(this.columnDatum);
			this.gridFiles.Columns.Add(this.columnLager);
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
			// columnNf
			// 
			this.columnNf.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
			this.columnNf.HeaderText = "NF";
			this.columnNf.Name = "columnNf";
			// 
			// columnDatum
			// 
			this.columnDatum.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
			this.columnDatum.HeaderText = "Datum";
			this.columnDatum.Name = "columnDatum";
			// 
			// columnLager
			// 
			this.columnLager.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
			this.columnLager.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			this.columnLager.HeaderText = "Lagerort";
			this.columnLager.Name = "columnLager";
			this.columnLager.Width = 293;
			// 
			// btEnde
			// 
			this.btEnde.Active = true;
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(316, 297);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = 1;
			this.btEnde.TabIndex = 85;
			this.btEnde.TabStop = false;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.Active = true;
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(230, 297);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = 1;
			this.btAnfang.TabIndex = 84;
			this.btAnfang.TabStop = false;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// btOpen
			// 
			this.btOpen.Active = true;
			this.btOpen.BackgroundOpacity = 0.5;
			this.btOpen.BorderColor = System.Drawing.Color.Transparent;
			this.btOpen.BorderCornerSize = 10;
			this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
			this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btOpen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			this.btOpen.Location = new System.Drawing.Point(69, 260);
			this.btOpen.Name = "btOpen";
			this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
			this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btOpen.Size = new System.Drawing.Size(71, 72);
			this.btOpen.StretchImage = true;
			this.btOpen.Style = 2;
			this.btOpen.TabIndex = 87;
			this.btOpen.TabStop = false;
			this.btOpen.Text = "Öffnen";
			this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btOpen.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// btRundholz
			// 
			this.btRundholz.Active = true;
			this.btRundholz.BackgroundOpacity = 0.5;
			this.btRundholz.BorderColor = System.Drawing.Color.Transparent;
			this.btRundholz.BorderCornerSize = 10;
			this.btRundholz.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
			this.btRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btRundholz.FocusedBorderColor = System.Drawing.Color.Transparent;
			this.btRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btRundholz.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			this.btRundholz.Location = new System.Drawing.Point(712, 469);
			this.btRundholz.Name = "btRundholz";
			this.btRundholz.PressedBackColor = System.Drawing.Color.DimGray;
            this.btRundholz.PressedBorderColor = System.Drawing.Color.Transparent;
			this.btRundholz.Size = new System.Drawing.Size(79, 72);
			this.btRundholz.StretchImage = true;
			this.btRundholz.Style = 2;
			this.btRundholz.TabIndex = 92;
			this.btRundholz.TabStop = false;
            this.btRundholz.Text = "Foto";
			this.btRundholz.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			this.btRundholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btRundholz.Click += new System.EventHandler(this.btRundholz_Click);
			// 
			// FormSelNf
			// 
			this.ClientSize = new System.Drawing.Size(502, 335);
			this.Controls.Add(this.btRundholz);
			this.Controls.Add(this.btOpen);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.gridFiles);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.lbListe);
			this.Name = "FormSelNf";
			this.ShowCloseButton = true;
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
