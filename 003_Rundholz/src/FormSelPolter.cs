/*
 * Lists the Polter records of the current file in a grid and opens other forms to create, edit,
 * delete, total, photograph or map the selected record. The constructor lays out the controls and
 * calls KonfigTabs, which shows only the buttons named in the configuration. InitDialog rebuilds
 * the grid's columns and rows each time the form is shown. The handlers call SetFile to line up
 * the dataset cursor with the active grid row before they switch forms. Two extra modes share this
 * grid. In selection mode, clicks mark rows in m_bArray for the map. When Hilf is 99, the rows
 * come from the xmlPolter text and the marked rows are imported through a web service. All data
 * and navigation state lives in Globals.theApp.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.Xml;

using System.IO;

using Sense;
using OpenNETCF.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;

using System.ServiceModel;

namespace Rundholz
{
	/// <summary>
	/// Members used here but not declared, such as Hilf, lbHeader, iconForm, theApp and
	/// SetKeyboard, come from the FormKeyb base class chain.
	/// </summary>
	public class FormSelPolter : FormKeyb
	{
        private System.ComponentModel.IContainer components = null;
        private MyButton btNeu;
        private MyButton btLoeschen;
        private MyLabel lbListe;
        /// <summary>
        /// These designer columns only exist until the first InitDialog. That method clears all
        /// grid columns and adds new ones built from the configured field list.
        /// </summary>
        public Resco.Controls.SmartGrid.Column columnPolter;
        public Resco.Controls.SmartGrid.Column columnLager;
        private Resco.Controls.SmartGrid.Column columnDatum;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        private MyButton btOpen;
        private MyButton btSumme;
        private MyButton btGisEinzel;
        private MyButton btGisAlle;
        private MyButton btGisAbfuhrkarte;
        public Sense.MyLabel lbAktiviereGPS;
        public MyGrid gridFiles;
        private MyButton btFoto;
		
        /// <summary>
        /// Disposes the component container only when disposing is true and it is not null. The
        /// base class disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
				{
					components.Dispose();
				}
            }
            base.Dispose(disposing);
        }

		#region Vom Designer erstellter Code

        /// <summary>
        /// Sets the initial layout and wires the click, cell and paint handlers. The constructor
        /// later overwrites the bounds of most of these controls, and KonfigTabs overwrites their X
        /// position, width, text and visibility.
        /// </summary>
        private void InitializeComponent()
        {
            Resco.Controls.OutlookControls.ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin4 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin5 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin7 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btFoto = new Sense.MyButton();
            this.btNeu = new Sense.MyButton();
            this.btLoeschen = new Sense.MyButton();
            this.lbListe = new Sense.MyLabel();
            this.gridFiles = new Sense.MyGrid();
            this.columnPolter = new Resco.Controls.SmartGrid.Column();
            this.columnDatum = new Resco.Controls.SmartGrid.Column();
            this.columnLager = new Resco.Controls.SmartGrid.Column();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btOpen = new Sense.MyButton();
            this.btSumme = new Sense.MyButton();
            this.btGisEinzel = new Sense.MyButton();
            this.btGisAlle = new Sense.MyButton();
            this.btGisAbfuhrkarte = new Sense.MyButton();
            this.lbAktiviereGPS = new Sense.MyLabel();
            this.SuspendLayout();
            // 
            // btNeu
            // 
            this.btNeu.Active = true;
            this.btNeu.BackgroundOpacity = 0.5D;
            this.btNeu.BorderColor = System.Drawing.Color.Transparent;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btNeu.ImageMargin = imageMargin1;

            this.btNeu.Location = new System.Drawing.Point(401, 260);
            this.btNeu.Name = "btNeu";
            this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Size = new System.Drawing.Size(71, 72);
            this.btNeu.StretchImage = true;
            this.btNeu.Style = Sense.MyButton.eStyle.standard;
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
            this.btLoeschen.BackgroundOpacity = 0.5D;
            this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.BorderCornerSize = 10;
            this.btLoeschen.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btLoeschen.ImageMargin = imageMargin2;

            this.btLoeschen.Location = new System.Drawing.Point(3, 260);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Size = new System.Drawing.Size(71, 72);
            this.btLoeschen.StretchImage = true;
            this.btLoeschen.Style = Sense.MyButton.eStyle.standard;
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
            this.lbListe.Style = Sense.MyLabel.eStyle.standard;
            this.lbListe.TabIndex = 33;
            this.lbListe.Text = "myLabel1";
            // 
            // gridFiles
            // 
            this.gridFiles.ActiveColumnIndex = -1;
            this.gridFiles.ActiveRowIndex = -1;
            this.gridFiles.AllowResize = false;
            this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles.Columns.Add(this.columnPolter);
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
            this.gridFiles.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridFiles_CustomizeCell);
            this.gridFiles.CellClick += new Resco.Controls.SmartGrid.CellClickHandler(this.gridFiles_CellClick);
            this.gridFiles.Paint += new System.Windows.Forms.PaintEventHandler(this.gridFiles_Paint);
            // 
            // columnPolter
            // 
            this.columnPolter.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnPolter.HeaderText = "PNr";
            this.columnPolter.Name = "columnPolter";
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
            this.columnLager.AutoSizeColumnMode = ((Resco.Controls.SmartGrid.AutoSizeColumnMode)(AutoSizeColumnMode.Fill));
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
            this.btEnde.Style = Sense.ButtonKeyb.eStyle.standard;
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
            this.btAnfang.Style = Sense.ButtonKeyb.eStyle.standard;
            this.btAnfang.TabIndex = 84;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // btOpen
            // 
            this.btOpen.Active = true;
            this.btOpen.BackgroundOpacity = 0.5D;
            this.btOpen.BorderColor = System.Drawing.Color.Transparent;
            this.btOpen.BorderCornerSize = 10;
            this.btOpen.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btOpen.ImageMargin = imageMargin3;

            this.btOpen.Location = new System.Drawing.Point(69, 260);
            this.btOpen.Name = "btOpen";
            this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Size = new System.Drawing.Size(71, 72);
            this.btOpen.StretchImage = true;
            this.btOpen.Style = Sense.MyButton.eStyle.standard;
            this.btOpen.TabIndex = 87;
            this.btOpen.TabStop = false;
            this.btOpen.Text = "Öffnen";
            this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btOpen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btSumme
            // 
            this.btSumme.Active = true;
            this.btSumme.BackgroundOpacity = 0.5D;
            this.btSumme.BorderColor = System.Drawing.Color.Transparent;
            this.btSumme.BorderCornerSize = 10;
            this.btSumme.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btSumme.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSumme.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btSumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSumme.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btSumme.ImageMargin = imageMargin4;

            this.btSumme.Location = new System.Drawing.Point(146, 260);
            this.btSumme.Name = "btSumme";
            this.btSumme.PressedBackColor = System.Drawing.Color.DimGray;
            this.btSumme.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btSumme.Size = new System.Drawing.Size(78, 72);
            this.btSumme.StretchImage = true;
            this.btSumme.Style = Sense.MyButton.eStyle.standard;
            this.btSumme.TabIndex = 88;
            this.btSumme.TabStop = false;
            this.btSumme.Text = "Polter Summe";
            this.btSumme.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btSumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSumme.Click += new System.EventHandler(this.btSumme_Click);
            // 
            // btGisEinzel
            // 
            this.btGisEinzel.Active = true;
            this.btGisEinzel.BackgroundOpacity = 0.5D;
            this.btGisEinzel.BorderColor = System.Drawing.Color.Transparent;
            this.btGisEinzel.BorderCornerSize = 10;
            this.btGisEinzel.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btGisEinzel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGisEinzel.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGisEinzel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGisEinzel.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btGisEinzel.ImageMargin = imageMargin5;

            this.btGisEinzel.Location = new System.Drawing.Point(230, 219);
            this.btGisEinzel.Name = "btGisEinzel";
            this.btGisEinzel.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGisEinzel.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGisEinzel.Size = new System.Drawing.Size(80, 72);
            this.btGisEinzel.StretchImage = true;
            this.btGisEinzel.Style = Sense.MyButton.eStyle.standard;
            this.btGisEinzel.TabIndex = 89;
            this.btGisEinzel.TabStop = false;
            this.btGisEinzel.Text = "GIS-Einzel";
            this.btGisEinzel.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btGisEinzel.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGisEinzel.Click += new System.EventHandler(this.btGisEinzel_Click);
            // 
            // btGisAlle
            // 
            this.btGisAlle.Active = true;
            this.btGisAlle.BackgroundOpacity = 0.5D;
            this.btGisAlle.BorderColor = System.Drawing.Color.Transparent;
            this.btGisAlle.BorderCornerSize = 10;
            this.btGisAlle.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btGisAlle.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGisAlle.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGisAlle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGisAlle.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btGisAlle.ImageMargin = imageMargin7;

            this.btGisAlle.Location = new System.Drawing.Point(316, 219);
            this.btGisAlle.Name = "btGisAlle";
            this.btGisAlle.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGisAlle.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGisAlle.Size = new System.Drawing.Size(79, 72);
            this.btGisAlle.StretchImage = true;
            this.btGisAlle.Style = Sense.MyButton.eStyle.standard;
            this.btGisAlle.TabIndex = 90;
            this.btGisAlle.TabStop = false;
            this.btGisAlle.Text = "GIS-Alle";
            this.btGisAlle.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btGisAlle.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGisAlle.Click += new System.EventHandler(this.btGisAlle_Click);
            // 
            // btGisAbfuhrkarte
            // 
            this.btGisAbfuhrkarte.Active = true;
            this.btGisAbfuhrkarte.BackgroundOpacity = 0.5D;
            this.btGisAbfuhrkarte.BorderColor = System.Drawing.Color.Transparent;
            this.btGisAbfuhrkarte.BorderCornerSize = 10;
            this.btGisAbfuhrkarte.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btGisAbfuhrkarte.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGisAbfuhrkarte.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGisAbfuhrkarte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGisAbfuhrkarte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btGisAbfuhrkarte.ImageMargin = imageMargin7;

            this.btGisAbfuhrkarte.Location = new System.Drawing.Point(316, 219);
            this.btGisAbfuhrkarte.Name = "btGisAbfuhrkarte";
            this.btGisAbfuhrkarte.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGisAbfuhrkarte.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGisAbfuhrkarte.Size = new System.Drawing.Size(79, 72);
            this.btGisAbfuhrkarte.StretchImage = true;
            this.btGisAbfuhrkarte.Style = Sense.MyButton.eStyle.standard;
            this.btGisAbfuhrkarte.TabIndex = 90;
            this.btGisAbfuhrkarte.TabStop = false;
            this.btGisAbfuhrkarte.Text = "GIS-Abfuhrkarte";
            this.btGisAbfuhrkarte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btGisAbfuhrkarte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGisAbfuhrkarte.Click += new System.EventHandler(this.btGisAbfuhrkarte_Click);
            // 
            // lbAktiviereGPS
            // 
            this.lbAktiviereGPS.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(Resco.Controls.OutlookControls.ImageButton.ButtonType.Image));
            this.lbAktiviereGPS.Enabled = false;
            this.lbAktiviereGPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbAktiviereGPS.Location = new System.Drawing.Point(278, 29);
            this.lbAktiviereGPS.Name = "lbAktiviereGPS";
            this.lbAktiviereGPS.Size = new System.Drawing.Size(139, 22);
            this.lbAktiviereGPS.Style = Sense.MyLabel.eStyle.standarderror;
            this.lbAktiviereGPS.TabIndex = 177;
            this.lbAktiviereGPS.Text = "Aktiviere GPS";
            this.lbAktiviereGPS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btFoto
            // 
            this.btFoto.Active = true;
            this.btFoto.BackgroundOpacity = 0.5D;
            this.btFoto.BorderColor = System.Drawing.Color.Transparent;
            this.btFoto.BorderCornerSize = 10;
            this.btFoto.BorderStyle = ((Resco.Controls.RescoBorderStyle)(3));
            this.btFoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btFoto.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btFoto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFoto.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.btFoto.Location = new System.Drawing.Point(712, 469);
            this.btFoto.Name = "btFoto";
            this.btFoto.PressedBackColor = System.Drawing.Color.DimGray;
            this.btFoto.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btFoto.Size = new System.Drawing.Size(79, 72);
            this.btFoto.StretchImage = true;
            this.btFoto.Style = Sense.MyButton.eStyle.standard;
            this.btFoto.TabIndex = 92;
            this.btFoto.TabStop = false;
            this.btFoto.Text = "Foto";
            this.btFoto.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btFoto.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btFoto.Click += new System.EventHandler(this.btFoto_Click);
            // 
            // FormSelPolter
            // 
            this.ClientSize = new System.Drawing.Size(502, 335);
            this.Controls.Add(this.btFoto);
            this.Controls.Add(this.lbAktiviereGPS);
            this.Controls.Add(this.btGisAbfuhrkarte);
            this.Controls.Add(this.btGisAlle);
            this.Controls.Add(this.btGisEinzel);
            this.Controls.Add(this.btSumme);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.lbListe);
            this.Name = "FormSelPolter";
            this.ShowCloseButton = true;
            this.ResumeLayout(false);
        }
		
		#endregion
		
		/// <summary>
		/// Field definitions returned by KonfigGrid. Each node has Name, Ueberschrift, Breite and
		/// Ausrichtung children. Node i describes both grid column i and cell i of every row.
		/// </summary>
		private System.Xml.XmlNodeList node_auswahl_liste_felder;
		/// <summary>
		/// When true, grid clicks toggle marks instead of choosing a record, and the Del and Enter
		/// keys act on the marks.
		/// </summary>
		private bool bSelectionsmodus = false;

		/// <summary>
		/// Holds one mark per grid row, with index equal to the row index. It is null outside
		/// selection mode, and gridFiles_CustomizeCell checks for null before reading it.
		/// </summary>
		private bool[] m_bArray;
		
		/// <summary>
		/// Height added to the grid when a selection mode starts, so that the grid reaches down to
		/// the bottom of btGisAbfuhrkarte. Every exit path subtracts it again. For example, with a
		/// button bottom of 560 and a grid bottom of 430, the grid grows by 130.
		/// </summary>
		private int iHeightDiff;

		/// <summary>
		/// X offset of a GPS-Flag column that has an empty header. gridFiles_Paint draws the map
		/// icon there. The value -1 means no such column, so no icon is drawn.
		/// </summary>
		private int iLeftGps = -1;
		private int iLeftFoto = -1;
		private int iWidthGps;
		private int iWidthFoto;
		
		/// <summary>
		/// XML text whose DocumentElement root holds Polter children. Both InitDialog and
		/// btEnter_Click read it by position, so Polter node i matches grid row i.
		/// </summary>
		public string xmlPolter;
		
		private System.Xml.XmlNodeList node_kartenreiter_liste_tab;
		
		/// <summary>
		/// list_addons and list_buttons are filled together in KonfigTabs, so equal indexes refer
		/// to the same add-on. GetButton depends on that pairing.
		/// </summary>
		private List<string> list_addons = new List<string>();
		private List<MyButton> list_buttons = new List<MyButton>();
        /// <summary>
        /// Order matters here. InitializeComponent creates the controls, orientation-dependent
        /// bounds set the Top and Height values, all buttons are hidden, and finally KonfigTabs
        /// sets the X position and width of the configured buttons and makes them visible again.
        /// </summary>
        public FormSelPolter(ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;

            iconForm.BackgroundImage = Keyboards.bmpDefault;
            btSumme.ImageDefault = Keyboards.bmpInfo;
            btNeu.ImageDefault = Keyboards.bmpNew;
            btOpen.ImageDefault = Keyboards.bmpOpen;
            btLoeschen.ImageDefault = Keyboards.bmpDelete;
            btGisAlle.ImageDefault = Keyboards.bmpKarte;
            btGisEinzel.ImageDefault = Keyboards.bmpKarte;
            btGisAbfuhrkarte.ImageDefault = Keyboards.bmpKarte;
            btFoto.ImageDefault = Keyboards.bmpCamera;

			lbHeader.Text = "Polter-Übersicht";

			// In landscape, the button row starts at y = 435 - iFixHeight. For example, with
			// iFixHeight 0 the buttons span y 435 to 560. Buttons that share a rectangle are
			// separated later by the X positions from the configuration.
			if (theApp.orientation == ClassAppBase.Orientation.landscape)
			{
				this.lbListe.Bounds = new System.Drawing.Rectangle(0, 35, 1024, 25);
				this.gridFiles.Bounds = new System.Drawing.Rectangle(10, 70, 1004, 360-Globals.iFixHeight);

				this.btNeu.Bounds = new System.Drawing.Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				this.btOpen.Bounds = new System.Drawing.Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				this.btLoeschen.Bounds = new System.Drawing.Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				this.btSumme.Bounds = new System.Drawing.Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
                this.btFoto.Bounds = new System.Drawing.Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
                this.btGisEinzel.Bounds = new System.Drawing.Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
				this.btGisAlle.Bounds = new System.Drawing.Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
                this.btGisAbfuhrkarte.Bounds = new System.Drawing.Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
                this.lbAktiviereGPS.Bounds = new System.Drawing.Rectangle(362, 200, 300, 35);
			}
			else
			{
			    this.lbListe.Bounds = new System.Drawing.Rectangle(0, 50, 600, 30);
			    this.gridFiles.Bounds = new System.Drawing.Rectangle(5, 90, 590, 677);

			    this.btNeu.Bounds = new System.Drawing.Rectangle(360, 825 - Globals.iFixHeight, 120, 150);
			    this.btOpen.Bounds = new System.Drawing.Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
			    this.btLoeschen.Bounds = new System.Drawing.Rectangle(120, 825 - Globals.iFixHeight, 120, 150);
			    this.btSumme.Bounds = new System.Drawing.Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
			    this.btFoto.Bounds = new System.Drawing.Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btGisEinzel.Bounds = new System.Drawing.Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
			    this.btGisAlle.Bounds = new System.Drawing.Rectangle(480, 825 - Globals.iFixHeight, 120, 150);
                this.btGisAbfuhrkarte.Bounds = new System.Drawing.Rectangle(480, 825 - Globals.iFixHeight, 120, 150);
			    this.lbAktiviereGPS.Bounds = new System.Drawing.Rectangle(150, 200, 300, 50);
			}
			// Hidden so that only the buttons that GetButton resolves for a configured Taste
			// become visible.
			this.btNeu.Visible = false;
			this.btOpen.Visible = false;
			this.btLoeschen.Visible = false;
			this.btSumme.Visible = false;
            this.btFoto.Visible = false;
            this.btGisEinzel.Visible = false;
			this.btGisAlle.Visible = false;
            this.btGisAbfuhrkarte.Visible = false;
            // Keeps the grid drawn above the buttons it overlaps once a selection mode stretches
            // it down over the button row.
            this.gridFiles.BringToFront();
			KonfigTabs();
		}
		
		/// <summary>
		/// Runs each time the form is shown. It also runs from btClose_Click,
		/// btGisAbfuhrkarte_Click and GisAlle to rebuild the list after the mode changes. It
		/// reconfigures the header form, filters dsPolterdaten, rebuilds the columns and rows, and
		/// restores the active row.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			
			// Hilf 99 forces selection mode. btGisAbfuhrkarte_Click may already have set
			// bSelectionsmodus before calling this method.
			if (Hilf == 99)
			    bSelectionsmodus = true;
            
			// Cleared so that gridFiles_CustomizeCell shows no stale marks while the rows are
			// rebuilt.
			m_bArray = null;
			if (bSelectionsmodus)
			{
				this.SetKeyboard(Keyboards.keyb_empty_selektion);
			}
			else
			{
			    this.SetKeyboard(Keyboards.keyb_empty_auswahl);
			}

			string strLinienart = null;
			string strCaption = null;
			
			// formKopf is configured twice: first with the list header nodes and id_Los 0, then
			// with the lot header nodes and id_Los -1. Its labels lbLISTE and lbLOS are read below
			// for the lbListe text.
			Globals.theApp.id_Kopf = 1;
			Globals.theApp.id_Los = 0;
			Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_liste;
			Globals.theApp.formKopf.id_Seite = 1;
			Globals.theApp.formKopf.Konfig();

			Globals.theApp.id_Kopf = 1; // Losdaten
			Globals.theApp.id_Los = -1;
			Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
			Globals.theApp.formKopf.id_Seite = 1;
			Globals.theApp.formKopf.Konfig();

			if (Hilf == 99)
			{
			    // KonfigGrid fills the field list, line style and caption through ref parameters.
			    // Selector 8 is used for the XML import list and selector 3 for the normal Polter
			    // list.
			    Globals.theApp.KonfigGrid(8, this.gridFiles, ref node_auswahl_liste_felder, ref strLinienart, ref strCaption);
			    lbHeader.Text = strCaption;
			    lbListe.Text = "";
			}
			else
			{
			    Globals.theApp.KonfigGrid(3, this.gridFiles, ref node_auswahl_liste_felder, ref strLinienart, ref strCaption);
			    lbHeader.Text = strCaption;

			    // The list view shows the LISTE label and value. The lot view appends " / ", the
			    // lot label and strPolterListe, for example "Liste 12 / Los 3".
			    if (Globals.bPolterListe)
			    {
			        this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
			    }
			    else
			    {
			        this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() + " / " + Globals.theApp.formKopf.lbLOS.Text + " " + Globals.strPolterListe;
			    }

			    // SEL_POL holds the record identity last stored by SetFile. It is loaded into
			    // id_Polter so the matching row can be made active below. In the lot view with no
			    // lot set, dsPolterdaten is not reset.
			    if (Globals.bPolterListe)
			    {
			        Globals.theApp.id_Polter = Globals.theApp.dsKopfdaten.Load("SEL_POL").lVal;
			        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    }
			    else
			    {
			        if (Globals.strPolterListe != null)
			        {
			            Globals.theApp.id_Polter = Globals.theApp.dsLosdaten.Field("SEL_POL").lVal;
			            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
			        }
			    }
			}
			
			// Columns are rebuilt on every call because the field list can differ between the
			// normal mode and Hilf 99.
			this.gridFiles.Rows.Clear();
            this.gridFiles.Columns.Clear();
            int iLeft = 0;
			for (int indexFelder = 0; indexFelder < node_auswahl_liste_felder.Count; indexFelder++)
            {
                Resco.Controls.SmartGrid.Column col = new Resco.Controls.SmartGrid.Column();
                col.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[indexFelder].SelectSingleNode("Ueberschrift").InnerText);
                col.HeaderStyle = "HeaderStyle";
                // Breite is in thousandths of the grid width, rounded to the nearest pixel. For
                // example, a width of 1004 and Breite 150 give 150.6 + 0.5, truncated to 151.
                col.Width = col.MinimumWidth = (int)(this.gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[indexFelder].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                
                // An empty or unknown Ausrichtung keeps the MiddleCenter default set above.
                if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Ausrichtung").InnerText != "")
                {
                    if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Ausrichtung").InnerText == "links")
                    {
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                    }
                    else if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Ausrichtung").InnerText == "rechts")
                    {
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                    }
                    else if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Ausrichtung").InnerText == "mittig")
                    {
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                    }
                }
                // The last column fills the remaining width, so rounding leaves no gap at the
                // right edge.
                if (indexFelder == node_auswahl_liste_felder.Count - 1)
                {
                    col.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
                }
                // "Aus" and "Zeile" turn column lines off. "Spalte" and any other value, including
                // null, turn them on.
                if (strLinienart == "Aus")
                {
                    col.GridLine = false;
                }
                else if (strLinienart == "Spalte")
                {
                    col.GridLine = true;
                }
                else if (strLinienart == "Zeile")
                {
                    col.GridLine = false;
                }
                else
                {
                    col.GridLine = true;
                }
                // Without this setting, gridFiles_CustomizeCell would not run for the cells of
                // this column.
                col.CustomizeCells = true;
                // A GPS-Flag or Foto column with an empty header gets an icon drawn by
                // gridFiles_Paint. iLeft is the sum of the widths of all earlier columns. For
                // example, widths 100 and 50 put the third column at 150.
                if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "GPS-Flag" && col.HeaderText == "")
                {
                	iLeftGps = iLeft;
                    iWidthGps = col.Width;
                }
                if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "Foto" && col.HeaderText == "")
                {
                	iLeftFoto = iLeft;
                    iWidthFoto = col.Width;
                }
                iLeft += col.Width;
                this.gridFiles.Columns.Add(col);
            }
            
			// In the import mode, rows come from the Polter nodes of xmlPolter. Only the LISTE,
			// DATUM, LISTE2 and LISTE7 fields are filled, from AUFTRAG, DATUM, LI_NAME and
			// ZE_NAME. All other cells stay null.
			if (Hilf == 99)
			{
			    XmlDocument doc = new XmlDocument();
			    // With no resolver, external resources referenced by the XML text are not fetched
			    // during parsing.
			    doc.XmlResolver = null;
			    doc.LoadXml(xmlPolter);
			    XmlNodeList ds = doc.SelectSingleNode("DocumentElement").SelectNodes("Polter");

			    m_bArray = new bool[ds.Count];
			    for (int indexPolter = 0; indexPolter < ds.Count; indexPolter++)
				{
					string[] strRow = new string[node_auswahl_liste_felder.Count];
					for (int indexFelder = 0; indexFelder < node_auswahl_liste_felder.Count; indexFelder++)
					{
						if ((node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "LISTE" && ds[indexPolter].SelectSingleNode("AUFTRAG") != null))
						{
							strRow[indexFelder] = ds[indexPolter].SelectSingleNode("AUFTRAG").InnerText;
						}
						if ((node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "DATUM" && ds[indexPolter].SelectSingleNode("DATUM") != null))
						{
							strRow[indexFelder] = ds[indexPolter].SelectSingleNode("DATUM").InnerText;
						}
						if ((node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "LISTE2" && ds[indexPolter].SelectSingleNode("LI_NAME") != null))
						{
							strRow[indexFelder] = ds[indexPolter].SelectSingleNode("LI_NAME").InnerText;
						}
						if ((node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "LISTE7" && ds[indexPolter].SelectSingleNode("ZE_NAME") != null))
						{
							strRow[indexFelder] = ds[indexPolter].SelectSingleNode("ZE_NAME").InnerText;
						}
					}
					Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(strRow);
					row.Height = this.gridFiles.RowHeight;
					this.gridFiles.Rows.Add(row);
				}
				// Stretches the grid down over the button row. btClose_Click and btEnter_Click
				// subtract the same amount when leaving this mode.
				iHeightDiff = btGisAbfuhrkarte.Bottom - gridFiles.Bottom;
				gridFiles.Height += iHeightDiff;
			}
			else
			{
			    if (bSelectionsmodus)
			    {
			        // One mark per record. Grid rows are added in dataset order below, so mark i,
			        // row i and record i correspond.
			        m_bArray = new bool[Globals.theApp.dsPolterdaten.RecordCount];
			    }

			    // Rows are added in dataset order. SetFile relies on this when it uses the grid
			    // row index as the dataset Index.
			    Globals.theApp.dsPolterdaten.MoveFirst();
			    while (!Globals.theApp.dsPolterdaten.Eof)
				{
					string[] strRow = new string[node_auswahl_liste_felder.Count];
					for (int indexFelder = 0; indexFelder < node_auswahl_liste_felder.Count; indexFelder++)
					{
						// Special field names are computed. GPS-Länge and GPS-Breite map to
						// LONGITUDE and LATITUDE. GPS-Flag shows a check mark when LATITUDE is
						// set. Foto shows a photo count. Any other name is read as a dataset field
						// of that name.
						if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "GPS-Länge")
						{
							strRow[indexFelder] = Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetNoSpacesValue();
						}
						else if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "GPS-Breite")
						{
							strRow[indexFelder] = Globals.theApp.dsPolterdaten.Load("LATITUDE").GetNoSpacesValue();
						}
						else if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "GPS-Flag")
						{
							if (Globals.theApp.dsPolterdaten.Load("LATITUDE").IsEmpty)
							{
								strRow[indexFelder] = "";
							}
							else
							{
								strRow[indexFelder] = "✓";
							}
						}
                        else if (node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText == "Foto")
                        {
                            strRow[indexFelder] = "";
                            // Photos are matched by the record UUID between '#' signs in the LISTE
                            // folder. For example, two files named a#U1#1.jpg and a#U1#2.jpg show
                            // "2" for UUID U1. The cell stays blank when the folder is missing or
                            // no file matches.
                            DirectoryInfo dirInfo = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                            if (dirInfo.Exists)
                            {
                                FileInfo[] arrFileInfo = dirInfo.GetFiles("*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
                                if (arrFileInfo.Length > 0)
                                {
                                    strRow[indexFelder] = arrFileInfo.Length.ToString();
                                }
                            }
                        }
						else
						{
							strRow[indexFelder] = Globals.theApp.dsPolterdaten.Load(node_auswahl_liste_felder[indexFelder].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
						}
					}
					Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(strRow);
					row.Height = this.gridFiles.RowHeight;
					this.gridFiles.Rows.Add(row);
					// Outside selection mode, the row whose record identity equals id_Polter
					// becomes active, so a returning user sees the record picked before.
					if (!bSelectionsmodus)
					{
						if (Globals.theApp.id_Polter == Globals.theApp.dsPolterdaten.Identity)
						{
						    this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
						}
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}
			}
			
			// Every mark starts cleared after a rebuild.
			if (bSelectionsmodus)
			{
				for (int indexPolter = 0; indexPolter < m_bArray.GetLength(0); indexPolter++)
					m_bArray[indexPolter] = false;
			}
			
			gridFiles.Refresh();
			if (!bSelectionsmodus)
			{
				// id_Polter -1 is set by btNeu_Click. After returning from a new record, the first
				// row is made active if there is one.
				switch (Globals.theApp.id_Polter)
				{
					case -1: // Neues Polter
						if (gridFiles.Rows.Count > 0)
							gridFiles.ActiveRowIndex = 0;
						break;
					default:
						break;
				}
			}
			gridFiles.Focus();

			lbAktiviereGPS.Visible = false;

			// kommt von der Holzmeldung
			if (Hilf != 99)
			{
			    // Hilf records which form opened this list, so btClose_Click can return there. A
			    // return from formPolter or formEvalDisp keeps the earlier value, so editing or
			    // totalling a record does not lose the original caller.
			    if (Globals.theApp.oldForm != Globals.theApp.formPolter && Globals.theApp.oldForm != Globals.theApp.formEvalDisp)
			    {
			        if (Globals.theApp.oldForm == Globals.theApp.formHolz)
			        {
			            Hilf = 1;
			        }
			        else if (Globals.theApp.oldForm == Globals.theApp.formMantel)
			        {
			            Hilf = 2;
			        }
			        else if (Globals.theApp.oldForm == Globals.theApp.formHoeheBer)
			        {
			            Hilf = 3;
			        }
			        else if (Globals.theApp.oldForm == Globals.theApp.formVorbel)
			        {
			            Hilf = 4;
			        }
			        else
			        {
			            Hilf = 0;
			        }
			    }
			}
		}

		/// <summary>
		/// Leaves the current mode, or leaves the form. The import mode goes to the settings form,
		/// selection mode rebuilds the normal list, and otherwise Hilf 1 to 4 chooses the calling
		/// form. Hilf 0 falls back to the file or lot selection, depending on bPolterListe.
		/// </summary>
		public override void btClose_Click(object sender, System.EventArgs e)
		{
			if (Hilf == 99)
			{
				Hilf = 0;
				bSelectionsmodus = false;
				// Undoes the height added in InitDialog for this mode.
				gridFiles.Height -= iHeightDiff;
				Globals.theApp.SwitchToForm("FormEinstellungen", 17);
				return;
			}
			
			if (bSelectionsmodus)
			{
				bSelectionsmodus = false;
				// The flag is cleared before InitDialog so that the rebuild produces the normal
				// list.
				gridFiles.Height -= iHeightDiff;
				
				InitDialog();
				return;
			}
			
		    if (Hilf == 1)
		    {
		        Globals.theApp.SwitchToForm("FormHolz");
		    }
		    else if (Hilf == 2)
		    {
		        Globals.theApp.SwitchToForm("FormMantel");
		    }
		    else if (Hilf == 3)
		    {
		        Globals.theApp.SwitchToForm("FormHoeheBer");
		    }
		    else if (Hilf == 4)
		    {
		        Globals.theApp.SwitchToForm("FormVorbel");
		    }
		    else
		    {
		        if (Globals.bPolterListe)
		        {
		            Globals.theApp.SwitchToForm("FormSelFile");
		        }
		        else
		        {
		            Globals.theApp.SwitchToForm("FormSelLos");
		        }
		    }
		}

		/// <summary>
		/// Moves the dataset cursor to the active grid row and copies its identity to id_Polter. It
		/// saves that identity as SEL_POL in the header record (list view) or the lot record (lot
		/// view), so InitDialog can restore it. It returns false when there are no records or no
		/// active row, and callers then do nothing.
		/// </summary>
		private bool SetFile()
		{
		    if (Globals.theApp.dsPolterdaten.RecordCount > 0 && this.gridFiles.ActiveRowIndex > -1)
		    {
		        Globals.theApp.dsPolterdaten.Index = this.gridFiles.ActiveRowIndex;
		        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
		        if (Globals.bPolterListe)
		        {
		            Globals.theApp.dsKopfdaten.Read();
		            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
		            Globals.theApp.dsKopfdaten.SaveDs();
		        }
		        else
		        {
		            Globals.theApp.dsLosdaten.Read();
		            Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
		            Globals.theApp.dsLosdaten.SaveDs();
		        }

		        return true;
		    }
		    else
		    {
		        return false;
		    }
		}

		//btNeu_Click ist von aussen erreichbar
		public void btNeu_Click(object sender, System.EventArgs e)
		{
			// id_Polter -1 tells FormPolter to start a new record. InitDialog also reads -1 on
			// return and selects the first row.
			Globals.theApp.id_Polter = -1;
			Globals.theApp.SwitchToForm("FormPolter");
		}

		/// <summary>
		/// After confirmation, deletes the Holz, Mantel, Hoehe and Sektion rows with this POLTER
		/// number in the file (and lot, in the lot view). It then deletes the matching photos and
		/// finally the record itself. POLTER and UUID are read from the current record, so these
		/// deletions must come before DeleteDs.
		/// </summary>
		private void btLoeschen_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
			{
				if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Polterauswahl", "Polter inklusive zugehöriger Holzdaten wirklich löschen?")) == DialogResult.Yes)
				{
				    if (Globals.bPolterListe)
				    {
				        Globals.theApp.dsHolzdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
				        Globals.theApp.dsManteldaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
				        Globals.theApp.dsHoehedaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
				        Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal);
				    }
				    else
				    {
				        Globals.theApp.dsHolzdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = " + Globals.strPolterListe);
				        Globals.theApp.dsManteldaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = " + Globals.strPolterListe);
				        Globals.theApp.dsHoehedaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = " + Globals.strPolterListe);
				        Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = " + Globals.strPolterListe);
				    }

				    DirectoryInfo dirInfo = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
				    if (dirInfo.Exists)
				    {
					    FileInfo[] arrFileInfo = dirInfo.GetFiles("*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
						foreach (FileInfo fileInfo in arrFileInfo)
						{
							fileInfo.Delete();
						}
					}

				    Globals.theApp.dsPolterdaten.DeleteDs();
				    // The grid row is removed separately because the grid is not bound to the
				    // dataset.
				    this.gridFiles.Rows.RemoveAt(this.gridFiles.ActiveRowIndex);
				    this.gridFiles.Refresh();
				    // If the removal left no active row, the last remaining row becomes active.
				    if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
				    {
				        this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
				    }
				}
				this.gridFiles.Focus();
			}
		}
		
		/// <summary>
		/// Pages up by the number of rows that fit in the grid height. For example, height 300 and
		/// row height 30 give 10 rows, so active row 25 moves to 15 and row 7 moves to 0.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e) 
		{
			int iGridLines = (int)gridFiles.Height / gridFiles.RowHeight;
			if (this.gridFiles.ActiveRowIndex - iGridLines >= 0)
			{
				this.gridFiles.ActiveRowIndex -= iGridLines;
			}
			else
			{
			    this.gridFiles.ActiveRowIndex = 0;
			}
		}

		/// <summary>
		/// Pages down the same way and stops at the last row. With 10 rows per page and 25 rows in
		/// all, row 12 moves to 22 and row 18 moves to 24.
		/// </summary>
		private void btEnde_Click(object sender, System.EventArgs e) 
		{
			int iGridLines = (int)gridFiles.Height / gridFiles.RowHeight;
			if (this.gridFiles.ActiveRowIndex + iGridLines < this.gridFiles.Rows.Count)
			{
				this.gridFiles.ActiveRowIndex += iGridLines;
			}
			else
			{
			    this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
			}
		}

		/// <summary>
		/// In selection mode, this toggles all marks: if every row is marked, all are cleared,
		/// otherwise all are set. With no rows, nothing changes. Outside selection mode, it deletes
		/// the active record.
		/// </summary>
		protected override void btDel_Click(object sender, System.EventArgs e)
		{
			if (bSelectionsmodus)
			{
				bool blMarkiert = true;
				for (int iHilf = 0; iHilf < m_bArray.GetLength(0); iHilf++)
				{
					if (m_bArray[iHilf] == false)
						blMarkiert = false;
				}
				
				for (int iHilf = 0; iHilf < m_bArray.GetLength(0); iHilf++)
				{
					m_bArray[iHilf] = !blMarkiert;
				}
				
				// Repaints the cells so that gridFiles_CustomizeCell applies the new marks.
				gridFiles.UpdateLayout();
				return;
			}
			btLoeschen_Click(sender, e);
		}

		/// <summary>
		/// Enter has three meanings. In the import mode, the marked XML rows are fetched and
		/// imported. In selection mode, the marked records are shown on the map. Otherwise, the
		/// active record opens in FormPolter.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (Hilf == 99)
			{
				Globals.theApp.ShowWaitCursor(true);
				// Each marked row is fetched on its own. A failure shows its message, and the loop
				// continues with the next row.
				for (int iHilf = 0; iHilf < m_bArray.GetLength(0); iHilf++)
				{
					if (m_bArray[iHilf] == true)
					{
						try
						{
							EndpointAddress address = new EndpointAddress(Globals.netlogistikServer);
							// Transport security is used only for an https address, otherwise no
							// security. The message size limit is raised to 10000000 bytes.
							BasicHttpBinding binding = new BasicHttpBinding(address.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
							binding.MaxReceivedMessageSize = 10000000;
							ServiceClient proxy = new ServiceClient(binding, address);
							string strAuftrag = "";
							string strErrormessage = "";

							XmlDocument doc = new XmlDocument();
							doc.XmlResolver = null;
							// xmlPolter is parsed again here, and iHilf indexes its Polter nodes
							// in the same order that InitDialog used to add the rows.
							doc.LoadXml(xmlPolter);
							XmlNodeList ds = doc.SelectSingleNode("DocumentElement").SelectNodes("Polter");
							string strListe = null;
							string strListe2 = null;
							if (ds[iHilf].SelectSingleNode("AUFTRAG") != null)
								strListe = ds[iHilf].SelectSingleNode("AUFTRAG").InnerText;
							if (ds[iHilf].SelectSingleNode("KAUFNR") != null)
								strListe2 = ds[iHilf].SelectSingleNode("KAUFNR").InnerText;

							// GetListe receives the stored credentials, the AUFTRAG text and the
							// KAUFNR text, and returns the list XML in strAuftrag and any error
							// text in strErrormessage.
							proxy.GetListe(Globals.netlogistikUsername, Globals.netlogistikPassword, 
			                                   strListe, strListe2, null, ref strAuftrag, ref strErrormessage);
			                proxy.Close();
							
							Globals.theApp.formSelFile.ImportFile(strAuftrag);
							// A null importpath skips saving a copy. An empty one means the
							// program folder. The copy is named after the AUFTRAG value plus a
							// zero-padded timestamp of year, month, day, hour, minute and second,
							// where month 3 becomes 03.
							if (Globals.importpath != null)
							{
								if (Globals.importpath == "")
								{
									Globals.importpath = Globals.programpath;
								}
								string s_Fullfilename;
								DateTime dtNow = DateTime.Now;
								s_Fullfilename = Globals.importpath + Globals.strSlash + strListe + "_" + string.Format("{0,4:0000}{1,2:00}{2,2:00}{3,2:00}{4,2:00}{5,2:00}", dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Hour, dtNow.Minute, dtNow.Second) + ".xml";
								s_Fullfilename = Path.GetFullPath(s_Fullfilename);
								
								// neue Listbeschreibung einlesen
								doc = new XmlDocument();
								doc.XmlResolver = null;
								doc.LoadXml(strAuftrag);

								Directory.CreateDirectory(Globals.importpath);
								doc.Save(s_Fullfilename);
								Globals.theApp.formSelFile.ClearImport();
							}
						}
						catch (Exception ex)
						{
							Globals.theApp.ShowWaitCursor(false);
							Globals.theApp.ShowMessageOk("Netlogistik-Fehler:\n" + ex.Message);
						}
					}
				}

				// The cursor, mode flags and grid height are reset once after all rows are
				// processed, and then the form switches to the file selection.
				Globals.theApp.ShowWaitCursor(false);
				Hilf = 0;
				bSelectionsmodus = false;
				gridFiles.Height -= iHeightDiff;
				Globals.theApp.SwitchToForm("FormSelFile");
				return;
			}
			
			if (bSelectionsmodus)
			{
				// blMarkiert stays true only when no row is marked.
				bool blMarkiert = true;
				for (int iHilf = 0; iHilf < m_bArray.GetLength(0); iHilf++)
				{
					if (m_bArray[iHilf] == true)
						blMarkiert = false;
				}
				
				// With nothing marked, the user may choose to show every record. Declining keeps
				// the user in selection mode.
				if (blMarkiert == true)
				{
				    if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Polterauswahl", "Alle Polter in Karte anzeigen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
				    {
				        for (int iHilf = 0; iHilf < m_bArray.GetLength(0); iHilf++)
				        {
				            m_bArray[iHilf] = true;
				        }
				    }
				    else
				    {
				        return;
				    }
				}
				
				// Cleared before the map call, so a later InitDialog from GisAlle builds the
				// normal list.
				bSelectionsmodus = false;
				
				// Builds a filter for the marked records, for example "ID_FILE = 5 AND (POLTER = 3
				// OR POLTER = 7)". Mark i is read while the cursor is on record i, which matches
				// the row order from InitDialog.
				string sWhere;
				if (Globals.bPolterListe)
				{
				    sWhere = "ID_FILE = " + Globals.theApp.id_File + " AND (";
				}
				else
				{
				    sWhere = "ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe + " AND (";
				}
				
				Globals.theApp.dsPolterdaten.MoveFirst();
				bool blFirstTime = true;
				for (int iHilf = 0; iHilf < Globals.theApp.dsPolterdaten.RecordCount; iHilf++ )
				{
					if (m_bArray[iHilf] == true)
					{
						if (!blFirstTime)
							sWhere += " OR ";
						blFirstTime = false;
						sWhere += "POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue() ;
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}
				sWhere += ")";
				// dsPolterdaten stays limited to the marked records until a later InitDialog calls
				// Reset again.
				Globals.theApp.dsPolterdaten.Reset(sWhere);
				GisAlle(true, false, true);
				gridFiles.Height -= iHeightDiff;
				return;
			}
			
			if (SetFile())
			{
			    Globals.theApp.SwitchToForm("FormPolter");
			}
		}

		/// <summary>
		/// Delegates to btEnter_Click, so in a selection mode this button confirms the marks.
		/// </summary>
		public void btOpen_Click(object sender, System.EventArgs e)
		{
			btEnter_Click(sender, e);
		}

		/// <summary>
		/// Opens the totals form for the active record. InitDialog keeps Hilf when returning from
		/// that form.
		/// </summary>
		private void btSumme_Click(object sender, System.EventArgs e)
		{
			if (SetFile())
			{
			    Globals.theApp.SwitchToForm("FormEvalDisp");
			}
		}

		/// <summary>
		/// Maps a configured Funktion name to its button. The GIS buttons resolve only while
		/// bGeoViewer is set. A null result means the key stays hidden.
		/// </summary>
		private MyButton GetButton(string strTaste)
		{
			switch (strTaste)
			{
				case "Polter-Neu":
					return btNeu;
				case "Polter-Editieren":
					return btOpen;
				case "Polter-Löschen":
					return btLoeschen;
				case "Polter-Summe":
					return btSumme;
                case "GIS-Einzel":
                    if (!Globals.theApp.bGeoViewer)
                        break;
                    return btGisEinzel;
				case "GIS-Alle":
					if (!Globals.theApp.bGeoViewer)
                        break;
                    return btGisAlle;
                case "GIS-Abfuhrkarte":
                    if (!Globals.theApp.bGeoViewer)
                        break;
                    return btGisAbfuhrkarte;
                case "Foto":
                    return btFoto;
                default:
                    // Padding with seven spaces keeps Substring(0, 6) from throwing for names
                    // shorter than six characters. The "addon_" prefix is compared without regard
                    // to case.
                    if ((strTaste + "       ").Substring(0, 6).ToLower() == "addon_")
                    {
                        // The lowercase name must already be in list_addons. KonfigTabs registers
                        // every add-on Taste of a Tab in its first pass, before its second pass
                        // calls this method.
                        return list_buttons[list_addons.IndexOf(strTaste.ToLower())];
                    }
                    break;
			}
			return null;
		}
		
		/// <summary>
		/// Reads the Tab entries under Oberflaeche/Auswahl/Polter-Uebersicht/Menue. Each Tab is
		/// handled in two passes: the first creates and registers add-on buttons, and the second
		/// places every resolvable key. The X position and width come from thousandths of
		/// iDefaultWidth, for example 1024 * 500 / 1000 = 512. Top and Height keep the values from
		/// the constructor.
		/// </summary>
		private void KonfigTabs()
		{
			System.Xml.XmlNode node_formular = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Polter-Uebersicht");
			System.Xml.XmlNode node_menue = node_formular.SelectSingleNode("Menue");
			node_kartenreiter_liste_tab = node_menue.SelectNodes("Tab");

			for (int indexTab = 0; indexTab < node_kartenreiter_liste_tab.Count; indexTab++)
			{
				MyButton btHilf = null;
				System.Xml.XmlNodeList node_liste_tasten = node_kartenreiter_liste_tab[indexTab].SelectNodes("Taste");

				// Add-Ons kommen zuerst
				for (int indexTasten = 0; indexTasten < node_liste_tasten.Count; indexTasten++)
				{
					string strName = node_liste_tasten[indexTasten].SelectSingleNode("Funktion").InnerText;
					if ((strName + "       ").Substring(0, 6).ToLower() == "addon_")
					{
						list_addons.Add(strName.ToLower());
						MyButton btNew = new MyButton();
						btNew.ImageDefault = Keyboards.bmpKarte;
						btNew.Active = true;
						btNew.BackgroundOpacity = 0.5;
						btNew.BorderColor = Color.Transparent;
						btNew.BorderCornerSize = 10;
						btNew.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
						btNew.DialogResult = DialogResult.OK;
						btNew.FocusedBorderColor = Color.Transparent;
						btNew.Font = new Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
						btNew.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
						btNew.Location = new System.Drawing.Point(25, 469);
						btNew.Name = strName;
						btNew.PressedBackColor = Color.DimGray;
						btNew.PressedBorderColor = Color.Transparent;
						btNew.Size = new System.Drawing.Size(71, 72);
						btNew.StretchImage = true;
						btNew.Style = Sense.MyButton.eStyle.standard;
						btNew.TabIndex = 31;
						btNew.TabStop = false;
						btNew.Text = strName;
						btNew.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
						btNew.VistaButtonInflate = new System.Drawing.Size(0, 0);
						
						// auf die erste Zeile, da noch mindestens eine freie und nur ein Add-On zulaessig.
						btNew.Top = btNeu.Top;
						btNew.Height = btNeu.Height;
						btNew.Click += new System.EventHandler(this.btAddOn_Click);
						Controls.Add(btNew);
						list_buttons.Add(btNew);
					}
				}
				for (int indexTasten = 0; indexTasten < node_liste_tasten.Count; indexTasten++)
				{
					btHilf = GetButton(node_liste_tasten[indexTasten].SelectSingleNode("Funktion").InnerText);
					if (btHilf != null)
					{
						btHilf.Bounds = new System.Drawing.Rectangle((int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_liste_tasten[indexTasten].SelectSingleNode("Position").InnerText) / 1000.0), btHilf.Top, (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_liste_tasten[indexTasten].SelectSingleNode("Breite").InnerText) / 1000.0), btHilf.Height);
						btHilf.Text = node_liste_tasten[indexTasten].SelectSingleNode("Text").InnerText;
						btHilf.Visible = true;
					}
				}
			}
		}

        /// <summary>
        /// Shows only the current record on the map by calling GisAlle with bAlle false. Without a
        /// running GeoViewer, a message is shown, except for the lot case when no GIS program is
        /// configured.
        /// </summary>
        public void GisEinzeln(bool bLose)
        {
            if (Globals.theApp.bGeoViewerOrig && !Globals.theApp.bGeoViewer)
            {
                Globals.theApp.ShowMessageOk("Funktion nicht möglich, da GeoViewer nicht gestartet wurde!");
                return;
            }
            if (Globals.theApp.bGeoViewer)
            {
                GisAlle(false, bLose, false);
            }
            else
            {
                if (!bLose)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion nicht möglich, da kein GIS-Programm konfiguriert!"));
                }
            }
        }
		
		/// <summary>
		/// Builds a GeoViewer XML document. It has one Position1 element with Longitude, Latitude,
		/// ID and Text for each record that has both coordinates. For the haulage map, it also has
		/// Position2 elements for the file's geo objects. The XML is passed to formGeoViewer and
		/// that form is shown. bLose switches the source from Polter records to lot records.
		/// </summary>
		public void GisAlle(bool bAlle, bool bLose, bool bAbfuhrkarte)
		{
			if (Globals.theApp.bGeoViewerOrig && !Globals.theApp.bGeoViewer)
			{
				Globals.theApp.ShowMessageOk("Funktion nicht möglich, da GeoViewer nicht gestartet wurde!");
				return;
			}
			if (Globals.theApp.bGeoViewer)
			{
			    XmlDocument docPosition = new XmlDocument();
			    XmlNode nodeHilf;
			    string strHilfLatitude = null;
			    string strHilfLongitude = null;
			    string strHilfID = null;
			    string strHilfText = null;

			    docPosition = new XmlDocument();
			    XmlElement elemRoot = docPosition.CreateElement("GeoViewer");
			    docPosition.AppendChild(elemRoot);
			    nodeHilf = docPosition.SelectSingleNode("GeoViewer");
			    
			    // IsZenrevik adds the LISTE value to the map form header.
			    if (Globals.theApp.IsZenrevik())
			    {
			    	Globals.theApp.formGeoViewer.lbHeader.Text = "GeoViewer (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			    }
			    
			    int iHilf = 0;
			    Sense.ClassDbDataset dsHilf;
			    // With bAlle false, the loop reads the record the cursor already sits on, which
			    // the callers set through SetFile and Read.
			    if (bLose)
			    {
			        dsHilf = Globals.theApp.dsLosdaten;
			    }
			    else
			    {
			        dsHilf = Globals.theApp.dsPolterdaten;
			    }
			    if (bAlle)
			    {
			        dsHilf.MoveFirst();
			    }
			    
			    // Tabellen aktualisieren für die Summen
			    Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

			    while (!dsHilf.Eof)
				{
					// Records that lack either coordinate are skipped and not counted in iHilf.
					// The check after the loop compares that count with the record count.
					if (!dsHilf.Load("LATITUDE").IsEmpty && !dsHilf.Load("LONGITUDE").IsEmpty)
					{
						strHilfLatitude = dsHilf.Load("LATITUDE").GetNoSpacesValue();
						strHilfLongitude = dsHilf.Load("LONGITUDE").GetNoSpacesValue();
						strHilfID = dsHilf.Load("UUID").GetNoSpacesValue();
						// The record number is used as the label only for the "plus" and "demo"
						// captions.
						if (Globals.theApp.formGeoViewer.strCaption == "plus" || Globals.theApp.formGeoViewer.strCaption == "demo")
						{
							if (bLose)
							{
							    strHilfText = dsHilf.Load("LOS").GetNoSpacesValue();
							}
							else
							{
							    strHilfText = dsHilf.Load("POLTER").GetNoSpacesValue();
							}
						}
						if (bAbfuhrkarte)
						{
							if (!bLose)
							{
							    double ifmHilf = 0;
							    // The volume is summed from a different table depending on GRUPPE.
							    // tcGRUPPE[0] and [1] use Holz FM, [2] uses Mantel FM_GES with
							    // ID_TYPE 3, and [3] uses Sektion FM with ID_TYPE 2. ExecSql puts
							    // the result into the shared dataset table named after
							    // dsVorbeldaten.
							    if (dsHilf.Load("GRUPPE").GetNoSpacesValue() == Globals.tcGRUPPE[0] || dsHilf.Load("GRUPPE").GetNoSpacesValue() == Globals.tcGRUPPE[1])
							    {
									Globals.theApp.dsVorbeldaten.ExecSql("select sum(FM) as FM from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + dsHilf.Load("POLTER").GetNoSpacesValue());
									if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows.Count > 0)
									{
									    ifmHilf += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows[0]["FM"]);
									}
							    }
							    if (dsHilf.Load("GRUPPE").GetNoSpacesValue() == Globals.tcGRUPPE[2])
							    {
							    	Globals.theApp.dsVorbeldaten.ExecSql("select sum(FM_GES) as FM from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + dsHilf.Load("POLTER").GetNoSpacesValue());
							    	if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows.Count > 0)
							    	{
							    		ifmHilf += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows[0]["FM"]);
							    	}
							    }
							    if (dsHilf.Load("GRUPPE").GetNoSpacesValue() == Globals.tcGRUPPE[3])
							    {
							    	Globals.theApp.dsVorbeldaten.ExecSql("select sum(FM) as FM from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + dsHilf.Load("POLTER").GetNoSpacesValue());
							    	if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows.Count > 0)
							    	{
							    		ifmHilf += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsVorbeldaten.TableName].Rows[0]["FM"]);
							    	}
							    }
							    // The sum is divided by 100 and printed with two decimals in the
							    // invariant culture, so 1250 becomes " (12.50fm)".
							    strHilfText += string.Format(CultureInfo.InvariantCulture, " ({0,4:0.00}fm)", new object[] { ifmHilf / 100.0 });
							}
						}
						else
						{
						    // Outside the haulage map, the label is the POLTER number in the list
						    // view or LOS/POLTER in the lot view, for example "3/12".
						    if (dsHilf == Globals.theApp.dsPolterdaten && Globals.theApp.IsZenrevik())
						    {
						    	if (Globals.bPolterListe)
						    	{
						    		strHilfText = dsHilf.Load("POLTER").GetNoSpacesValue();
						    	}
						    	else
						    	{
						    		strHilfText = dsHilf.Load("LOS").GetNoSpacesValue() + "/" + dsHilf.Load("POLTER").GetNoSpacesValue();
						    	}
						    }
						}
						
						nodeHilf = docPosition.CreateElement("Position1");
						elemRoot.AppendChild(nodeHilf);

						XmlElement newelem = docPosition.CreateElement("Longitude");
						newelem.InnerText = strHilfLongitude;
						nodeHilf.AppendChild(newelem);
						
						newelem = docPosition.CreateElement("Latitude");
						newelem.InnerText = strHilfLatitude;
						nodeHilf.AppendChild(newelem);

						newelem = docPosition.CreateElement("ID");
						newelem.InnerText = strHilfID;
						nodeHilf.AppendChild(newelem);

						newelem = docPosition.CreateElement("Text");
						newelem.InnerText = strHilfText;
						nodeHilf.AppendChild(newelem);
						
						iHilf++;
					}
					
					// Showing a single record stops after the current one without moving the
					// cursor.
					if (!bAlle)
					{
					    break;
					}
					
					dsHilf.MoveNext();
				}
			// dsVorbeldaten served as the carrier for the sum queries, and is reset to the file
			// filter again here.
			Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			
			// Geo objects are added without a coordinate check and are not counted in iHilf. Geo
			// objects alone never open the map.
			if (bAbfuhrkarte)
			{
				Globals.theApp.dsGeoobjekte.Reset("ID_FILE = " + Globals.theApp.id_File);
				while (!Globals.theApp.dsGeoobjekte.Eof)
				{
					nodeHilf = docPosition.CreateElement("Position2");
					elemRoot.AppendChild(nodeHilf);

					XmlElement newelem = docPosition.CreateElement("Longitude");
					newelem.InnerText = Globals.theApp.dsGeoobjekte.Load("LONGITUDE").GetNoSpacesValue();
					nodeHilf.AppendChild(newelem);
						
					newelem = docPosition.CreateElement("Latitude");
					newelem.InnerText = Globals.theApp.dsGeoobjekte.Load("LATITUDE").GetNoSpacesValue();
					nodeHilf.AppendChild(newelem);

					newelem = docPosition.CreateElement("ID");
					newelem.InnerText = Globals.theApp.dsGeoobjekte.Load("UUID").GetNoSpacesValue();
					nodeHilf.AppendChild(newelem);

					newelem = docPosition.CreateElement("Text");
					newelem.InnerText = Globals.theApp.dsGeoobjekte.Load("TEXT").GetNoSpacesValue();
					nodeHilf.AppendChild(newelem);
					
					Globals.theApp.dsGeoobjekte.MoveNext();
				}
			}
			
			    if (iHilf > 0)
			    {
			        // When some records have no coordinates, for example 3 of 5, the user may
			        // cancel. Cancelling rebuilds the list and does not open the map.
			        if (bAlle && iHilf < dsHilf.RecordCount)
			        {
			            if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Polterauswahl", "Polterdaten enthalten teilweise keine Koordinaten!"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
			            {
			                InitDialog();
			                return;
			            }
			        }
			        if (bAbfuhrkarte)
			        {
			        	// The message type tells the map form whether it receives a haulage map or
			        	// a plain set of positions.
			        	Globals.theApp.formGeoViewer.ShowPosition(docPosition.InnerXml, PositionMsg.ABFUHRKARTE);
			        }
			        else
			        {
			        	Globals.theApp.formGeoViewer.ShowPosition(docPosition.InnerXml, PositionMsg.ALLPOSITION);
			        }
			        Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
			    }
			    else
			    {
			        // With no positions at all, the message depends on whether lots, all records
			        // or a single record were requested. The list is then rebuilt.
			        if (bLose)
			        {
			            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Losauswahl", "Keine Losdaten mit Koordinaten vorhanden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
			        }
			        else
			        {
			            if (bAlle)
			            {
			                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Keine Polterdaten mit Koordinaten vorhanden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
			            }
			            else
			            {
			                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Polterdaten enthalten keine Koordinaten!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
			            }
			        }
			        InitDialog();
			    }
			}
			else
			{
			    if (!bLose)
			    {
			        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion nicht möglich, da kein GIS-Programm konfiguriert!"));
			    }
			}
		}

		/// <summary>
		/// Read loads the fields of the record SetFile moved to, so GisAlle reads its coordinates.
		/// </summary>
		void btGisEinzel_Click(object sender, EventArgs e)
		{
			if (SetFile())
			{
			    Globals.theApp.dsPolterdaten.Read();
			    GisEinzeln(false);
			}
		}

        /// <summary>
        /// Does nothing when the list is empty.
        /// </summary>
        void btGisAlle_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsPolterdaten.RecordCount > 0)
				GisAlle(true, false, false);
		}

        /// <summary>
        /// Checks the GeoViewer state and licence caption. It then starts selection mode with a
        /// taller grid. The user marks rows and confirms with Enter, which calls GisAlle(true,
        /// false, true).
        /// </summary>
        void btGisAbfuhrkarte_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.bGeoViewerOrig && !Globals.theApp.bGeoViewer)
			{
				Globals.theApp.ShowMessageOk("Funktion nicht möglich, da GeoViewer nicht gestartet wurde!");
				return;
			}
			if (!Globals.theApp.bGeoViewer)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion nicht möglich, da kein GIS-Programm konfiguriert!"));
				return;
			}
			if (Globals.theApp.formGeoViewer.strCaption == "basis")
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl", "Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!"));
				return;
			}
			bSelectionsmodus = true;
			iHeightDiff = btGisAbfuhrkarte.Bottom - gridFiles.Bottom;
			gridFiles.Height += iHeightDiff;
			InitDialog();
		}

        /// <summary>
        /// Draws the camera and map icons into the headers of the Foto and GPS-Flag columns. Each
        /// icon is a square whose side is the smaller of header height and column width, minus 4,
        /// centred in the header cell. For example, header 30 and width 40 give a 26-pixel square
        /// at x = left + 7 and y = 2.
        /// </summary>
        private void gridFiles_Paint(object sender, PaintEventArgs e)
        {
			if (iLeftFoto > -1)
			{
				int iSize;
				if (gridFiles.ColumnHeaderHeight < iWidthFoto)
				{
					iSize = gridFiles.ColumnHeaderHeight - 4;
				}
				else
				{
					iSize = iWidthFoto - 4;
				}
                Rectangle destRect = new Rectangle(iLeftFoto + (iWidthFoto - iSize) / 2, (gridFiles.ColumnHeaderHeight - iSize) / 2, iSize, iSize);
                ImageAttributes imageAttr = new ImageAttributes();
				// The colour of the top-left pixel becomes transparent, so the bitmap background
				// is not painted.
				Color colorImageAttr = Keyboards.bmpCamera.GetPixel(0, 0);
				imageAttr.SetColorKey(colorImageAttr, colorImageAttr);
				e.Graphics.DrawImage(Keyboards.bmpCamera, destRect, 0, 0, Keyboards.bmpCamera.Width, Keyboards.bmpCamera.Height, GraphicsUnit.Pixel, imageAttr);
			}			
			if (iLeftGps > -1)
			{
				int iSize;
				if (gridFiles.ColumnHeaderHeight < iWidthGps)
				{
					iSize = gridFiles.ColumnHeaderHeight - 4;
				}
				else
				{
					iSize = iWidthGps - 4;
				}
                Rectangle destRect = new Rectangle(iLeftGps + (iWidthGps - iSize) / 2, (gridFiles.ColumnHeaderHeight - iSize) / 2, iSize, iSize);
                ImageAttributes imageAttr = new ImageAttributes();
				Color colorImageAttr = Keyboards.bmpKarte.GetPixel(0, 0);
				imageAttr.SetColorKey(colorImageAttr, colorImageAttr);
				e.Graphics.DrawImage(Keyboards.bmpKarte, destRect, 0, 0, Keyboards.bmpKarte.Width, Keyboards.bmpKarte.Height, GraphicsUnit.Pixel, imageAttr);
			}
		}

        /// <summary>
        /// Applies the selection style to marked rows and shows GPS-Flag cells as a check mark
        /// glyph.
        /// </summary>
        private void gridFiles_CustomizeCell(object sender, CustomizeCellEventArgs e)
        {
			// die markierten Dateien mit der Styl2 kennzeichnen
            if (bSelectionsmodus && m_bArray != null)
            {
                int i = e.Cell.RowIndex;
                // A negative RowIndex is skipped, so no mark is read for it.
                if (i >= 0 && m_bArray[i] == true)
                    e.Cell.Style = gridFiles.SelektionStyle;
            }
			if (e.Cell.Text == "✓")
			{
				// The style is cloned so that enlarging the font does not change the style shared
				// by other cells.
				Resco.Controls.SmartGrid.Style colStyleHilf = (Resco.Controls.SmartGrid.Style)e.Cell.Style.Clone();
				colStyleHilf.Font = new Font("Wingdings", colStyleHilf.Font.Size * 1.25f, colStyleHilf.Font.Style);
				e.Cell.Style = colStyleHilf;
				// Shown in Wingdings at 1.25 times the size, this character draws as a check mark.
				e.Cell.Text = "ü";
			}
        }

        private void gridFiles_CellClick(object sender, CellEventArgs e)
        {
            // Markieren des Tabellen-Eintrags im Selektionsmodus
            if (bSelectionsmodus)
            {
                // Only toggles the mark. The grid is repainted, and the active row is cleared so
                // only the marking style shows which rows are chosen.
                m_bArray[e.Cell.RowIndex] = !m_bArray[e.Cell.RowIndex];
                gridFiles.UpdateLayout();
                gridFiles.ActiveRowIndex = -1;
            }
        }

        /// <summary>
        /// Makes sure the photo folder for the current LISTE exists. This is the same folder
        /// InitDialog counts photos in and btLoeschen_Click deletes them from. On failure it shows
        /// the path in place of "xxx" and stops. Otherwise it loads the record and opens the photo
        /// form.
        /// </summary>
        private void btFoto_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                try
                {
                    System.IO.Directory.CreateDirectory(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                }
                catch 
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                    return;
                }
                Globals.theApp.dsPolterdaten.Read();
                Globals.theApp.SwitchToForm("FormFoto");
            }
        }
        
        public void btAddOn_Click(object sender, System.EventArgs e) 
        {
        }
	}
}
