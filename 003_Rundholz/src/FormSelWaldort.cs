/*
 * Lists the Waldort records of the current file (Globals.theApp.dsWaldortdaten) in one of three
 * grids and lets the user pick, create, open, delete or skip one. The WALDORT_ANSICHT config value
 * (0, 1 or 2) chooses the visible grid. InitDialog fills all three grids with one row per record
 * in recordset order, so a row index in any grid is also the record's position in dsWaldortdaten.
 * SetFile turns the active row into the current record, Globals.theApp.id_Waldort and the SEL_WO
 * field of dsKopfdaten. The action handlers then call SwitchToForm with a target chosen by
 * Globals.theApp.WOWahl.
 */
namespace Rundholz
{
    using Resco.Controls.CommonControls;
    using Resco.Controls.OutlookControls;
    using Resco.Controls.SmartGrid;
    using Sense;
    using ValidationType = Sense.ValidationType;
    using Alignment = Resco.Controls.SmartGrid.Alignment;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using System.Data.SqlClient;

    /// <summary>
    /// The three grids must always hold the same number of rows in the same order, because SetFile
    /// and btLoeschen_Click use one grid's row index as an index into dsWaldortdaten and remove the
    /// same index from all three grids.
    /// </summary>
    public class FormSelWaldort : FormKeyb
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// View 0: multi-column grid whose designer columns are replaced in InitDialog by columns
        /// built from node_auswahl_liste_felder.
        /// </summary>
        private MyGrid gridFiles;
        private MyButton btNeu;
        private MyButton btLoeschen;
        private MyLabel lbListe;
        public Column column1;
        public Column column2;
        public Column column3;
        public Column column4;
        private MyButton btAnsicht;
        /// <summary>
        /// View 1: single-column grid showing the text that WOString leaves in
        /// Globals.tcWALDORT_SELECT[0] for each record.
        /// </summary>
        private MyGrid gridFiles2;
        private Column column5;
        /// <summary>
        /// View 2: single-column grid showing each record's WO_NAME field.
        /// </summary>
        private MyGrid gridFiles3;
        private Column column6;
        private MyButton btWoWaehlen;
        private MyButton btKeinWo;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        /// <summary>
        /// Set through the KonfigGrid calls in InitDialog; each node gives Name (record field),
        /// Ueberschrift (header), Breite (per-mille width) and Ausrichtung (alignment) for one
        /// gridFiles column.
        /// </summary>
        private XmlNodeList node_auswahl_liste_felder;
        /// <summary>
        /// Tab nodes read by KonfigTabs; each holds Taste nodes that place and label the buttons.
        /// </summary>
        private XmlNodeList node_kartenreiter_liste_tab;
        private MyButton btOpen;
        /// <summary>
        /// Releases the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout only; the constructor replaces bounds for the current orientation, and
        /// KonfigTabs later replaces each configured button's left edge, width and text.
        /// </summary>
        private void InitializeComponent()
        {
            ImageMargin imageMargin1 = new ImageMargin(0, 0, 0, 0);
            ImageMargin imageMargin2 = new ImageMargin(0, 0, 0, 0);
            ImageMargin imageMargin3 = new ImageMargin(0, 0, 0, 0);
            ImageMargin imageMargin4 = new ImageMargin(0, 0, 0, 0);
            ImageMargin imageMargin5 = new ImageMargin(0, 0, 0, 0);
            ImageMargin imageMargin6 = new ImageMargin(0, 0, 0, 0);
            this.gridFiles = new MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.column2 = new Resco.Controls.SmartGrid.Column();
            this.column3 = new Resco.Controls.SmartGrid.Column();
            this.column4 = new Resco.Controls.SmartGrid.Column();
            this.btNeu = new MyButton();
            this.btLoeschen = new MyButton();
            this.lbListe = new MyLabel();
            this.btAnsicht = new MyButton();
            this.gridFiles2 = new MyGrid();
            this.column5 = new Resco.Controls.SmartGrid.Column();
            this.gridFiles3 = new MyGrid();
            this.column6 = new Resco.Controls.SmartGrid.Column();
            this.btWoWaehlen = new MyButton();
            this.btKeinWo = new MyButton();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btOpen = new MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbListe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnsicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btWoWaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btKeinWo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOpen)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFiles
            // 
            this.gridFiles.ActiveColumnIndex = -1;
            this.gridFiles.ActiveRowIndex = -1;
            this.gridFiles.AllowResize = false;
            this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles.Columns.Add(this.column1);
            this.gridFiles.Columns.Add(this.column2);
            this.gridFiles.Columns.Add(this.column3);
            this.gridFiles.Columns.Add(this.column4);
            this.gridFiles.FullRowSelect = true;
            this.gridFiles.HeaderVistaStyle = true;
            this.gridFiles.KeyNavigation = true;
            this.gridFiles.Location = new System.Drawing.Point(16, 62);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFiles.SelectionVistaStyle = true;
            this.gridFiles.Size = new System.Drawing.Size(465, 92);
            this.gridFiles.TabIndex = 40;
            this.gridFiles.TouchScrolling = true;
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.Name = "column1";
            // 
            // column2
            // 
            this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column2.Name = "column2";
            // 
            // column3
            // 
            this.column3.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column3.Name = "column3";
            // 
            // column4
            // 
            this.column4.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column4.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FromLeft;
            this.column4.Name = "column4";
            this.column4.Width = 238;
            // 
            // btNeu
            // 
            this.btNeu.BackgroundOpacity = 0.5D;
            this.btNeu.BorderColor = System.Drawing.Color.Transparent;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btNeu.ImageMargin = imageMargin1;
            this.btNeu.Location = new System.Drawing.Point(170, 381);
            this.btNeu.Name = "btNeu";
            this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Size = new System.Drawing.Size(71, 72);
            this.btNeu.StretchImage = true;
            this.btNeu.Style = Sense.ControlStyle.Image_Oben;
            this.btNeu.TabIndex = 39;
            this.btNeu.Text = "Neu";
            this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btLoeschen
            // 
            this.btLoeschen.BackgroundOpacity = 0.5D;
            this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.BorderCornerSize = 10;
            this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btLoeschen.ImageMargin = imageMargin2;
            this.btLoeschen.Location = new System.Drawing.Point(93, 381);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Size = new System.Drawing.Size(71, 72);
            this.btLoeschen.StretchImage = true;
            this.btLoeschen.Style = Sense.ControlStyle.Image_Oben;
            this.btLoeschen.TabIndex = 38;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // lbListe
            // 
            this.lbListe.Enabled = false;
            this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbListe.Location = new System.Drawing.Point(16, 17);
            this.lbListe.Name = "lbListe";
            this.lbListe.Size = new System.Drawing.Size(52, 13);
            this.lbListe.Style = Sense.ControlStyle.Plain;
            this.lbListe.TabIndex = 37;
            this.lbListe.Text = "myLabel1";
            // 
            // btAnsicht
            // 
            this.btAnsicht.BackgroundOpacity = 0.5D;
            this.btAnsicht.BorderColor = System.Drawing.Color.Transparent;
            this.btAnsicht.BorderCornerSize = 10;
            this.btAnsicht.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btAnsicht.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnsicht.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAnsicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnsicht.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btAnsicht.ImageMargin = imageMargin3;
            this.btAnsicht.Location = new System.Drawing.Point(16, 381);
            this.btAnsicht.Name = "btAnsicht";
            this.btAnsicht.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAnsicht.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAnsicht.Size = new System.Drawing.Size(71, 72);
            this.btAnsicht.StretchImage = true;
            this.btAnsicht.Style = Sense.ControlStyle.Image_Oben;
            this.btAnsicht.TabIndex = 41;
            this.btAnsicht.Text = "Ansicht";
            this.btAnsicht.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAnsicht.Click += new System.EventHandler(this.btAnsicht_Click);
            // 
            // gridFiles2
            // 
            this.gridFiles2.ActiveColumnIndex = -1;
            this.gridFiles2.ActiveRowIndex = -1;
            this.gridFiles2.AllowResize = false;
            this.gridFiles2.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles2.ColumnHeadersVisible = false;
            this.gridFiles2.Columns.Add(this.column5);
            this.gridFiles2.FullRowSelect = true;
            this.gridFiles2.HeaderVistaStyle = true;
            this.gridFiles2.KeyNavigation = true;
            this.gridFiles2.Location = new System.Drawing.Point(16, 160);
            this.gridFiles2.Name = "gridFiles2";
            this.gridFiles2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFiles2.SelectionVistaStyle = true;
            this.gridFiles2.Size = new System.Drawing.Size(465, 88);
            this.gridFiles2.TabIndex = 42;
            this.gridFiles2.TouchScrolling = true;
            // 
            // column5
            // 
            this.column5.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column5.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FromLeft;
            this.column5.Name = "column5";
            this.column5.Width = 463;
            // 
            // gridFiles3
            // 
            this.gridFiles3.ActiveColumnIndex = -1;
            this.gridFiles3.ActiveRowIndex = -1;
            this.gridFiles3.AllowResize = false;
            this.gridFiles3.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles3.ColumnHeadersVisible = false;
            this.gridFiles3.Columns.Add(this.column6);
            this.gridFiles3.FullRowSelect = true;
            this.gridFiles3.HeaderVistaStyle = true;
            this.gridFiles3.KeyNavigation = true;
            this.gridFiles3.Location = new System.Drawing.Point(16, 254);
            this.gridFiles3.Name = "gridFiles3";
            this.gridFiles3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFiles3.SelectionVistaStyle = true;
            this.gridFiles3.Size = new System.Drawing.Size(465, 84);
            this.gridFiles3.TabIndex = 43;
            this.gridFiles3.TouchScrolling = true;
            // 
            // column6
            // 
            this.column6.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column6.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.FromLeft;
            this.column6.Name = "column6";
            this.column6.Width = 463;
            // 
            // btWoWaehlen
            // 
            this.btWoWaehlen.BackgroundOpacity = 0.5D;
            this.btWoWaehlen.BorderColor = System.Drawing.Color.Transparent;
            this.btWoWaehlen.BorderCornerSize = 10;
            this.btWoWaehlen.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btWoWaehlen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btWoWaehlen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btWoWaehlen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btWoWaehlen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btWoWaehlen.ImageMargin = imageMargin4;
            this.btWoWaehlen.Location = new System.Drawing.Point(261, 381);
            this.btWoWaehlen.Name = "btWoWaehlen";
            this.btWoWaehlen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btWoWaehlen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btWoWaehlen.Size = new System.Drawing.Size(71, 72);
            this.btWoWaehlen.StretchImage = true;
            this.btWoWaehlen.Style = Sense.ControlStyle.Image_Oben;
            this.btWoWaehlen.TabIndex = 44;
            this.btWoWaehlen.Text = "WO wählen";
            this.btWoWaehlen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btWoWaehlen.Click += new System.EventHandler(this.btWoWaehlen_Click);
            // 
            // btKeinWo
            // 
            this.btKeinWo.BackgroundOpacity = 0.5D;
            this.btKeinWo.BorderColor = System.Drawing.Color.Transparent;
            this.btKeinWo.BorderCornerSize = 10;
            this.btKeinWo.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btKeinWo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKeinWo.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKeinWo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKeinWo.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btKeinWo.ImageDefault = global::Rundholz.Properties.Resources.Empty;
            this.btKeinWo.ImageMargin = imageMargin5;
            this.btKeinWo.Location = new System.Drawing.Point(338, 381);
            this.btKeinWo.Name = "btKeinWo";
            this.btKeinWo.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKeinWo.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKeinWo.Size = new System.Drawing.Size(71, 72);
            this.btKeinWo.StretchImage = true;
            this.btKeinWo.Style = Sense.ControlStyle.Image_Oben;
            this.btKeinWo.TabIndex = 45;
            this.btKeinWo.Text = "kein WO";
            this.btKeinWo.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btKeinWo.Click += new System.EventHandler(this.btKeinWo_Click);
            // 
            // btEnde
            // 
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(449, 474);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = Sense.ControlStyle.Zurueck;
            this.btEnde.TabIndex = 85;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(363, 474);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = Sense.ControlStyle.Zurueck;
            this.btAnfang.TabIndex = 84;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // btOpen
            // 
            this.btOpen.BackgroundOpacity = 0.5D;
            this.btOpen.BorderColor = System.Drawing.Color.Transparent;
            this.btOpen.BorderCornerSize = 10;
            this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.SimpleTransparent;
            this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btOpen.ImageMargin = imageMargin6;
            this.btOpen.Location = new System.Drawing.Point(433, 381);
            this.btOpen.Name = "btOpen";
            this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Size = new System.Drawing.Size(71, 72);
            this.btOpen.StretchImage = true;
            this.btOpen.Style = Sense.ControlStyle.Image_Oben;
            this.btOpen.TabIndex = 87;
            this.btOpen.Text = "Öffnen";
            this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // FormSelWaldort
            // 
            this.ClientSize = new System.Drawing.Size(565, 512);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btKeinWo);
            this.Controls.Add(this.btWoWaehlen);
            this.Controls.Add(this.gridFiles3);
            this.Controls.Add(this.gridFiles2);
            this.Controls.Add(this.btAnsicht);
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.lbListe);
            this.Name = "FormSelWaldort";
            this.ShowCloseButton = true;
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbListe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnsicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btWoWaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btKeinWo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btOpen)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Builds the controls, assigns button images from Keyboards and sets bounds by screen
        /// orientation; grid contents and button visibility are left to InitDialog.
        /// </summary>
        public FormSelWaldort(ClassAppBase app, int theme)
            : base(app, theme)
        {
            this.InitializeComponent();
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.iconForm.BackgroundImage = Keyboards.bmpDefault;
            this.btNeu.ImageDefault = Keyboards.bmpNew;
            this.btOpen.ImageDefault = Keyboards.bmpOpen;
            this.btLoeschen.ImageDefault = Keyboards.bmpDelete;
            this.btAnsicht.ImageDefault = Keyboards.bmpAuswahl;
            this.btWoWaehlen.ImageDefault = Keyboards.bmpOk;

            // InitDialog overwrites this with the FormHeader value returned by KonfigGrid.
            this.lbHeader.Text = "Waldort-Übersicht";

            // All three grids get the same rectangle because only one is visible at a time;
            // buttons share slots in pairs, for example btLoeschen and btKeinWo both at x = 30 + 1
            // * (125 + 43) = 198, and KonfigTabs later sets the real left edges and widths.
            if (theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                this.lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
                this.gridFiles.Bounds = new Rectangle(10, 70, 1024 - 20, 360 - Globals.iFixHeight);
                this.gridFiles2.Bounds = new Rectangle(10, 70, 1024 - 20, 360 - Globals.iFixHeight);
                this.gridFiles3.Bounds = new Rectangle(10, 70, 1024 - 20, 360 - Globals.iFixHeight);
                this.btAnsicht.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
                this.btLoeschen.Bounds = new Rectangle(30 + 1 * (125 + 43), 435 - Globals.iFixHeight, 125, 125);
                this.btNeu.Bounds = new Rectangle(30 + 2 * (125 + 43), 435 - Globals.iFixHeight, 125, 125);
                this.btOpen.Bounds = new Rectangle(30 + 3 * (125 + 43), 435 - Globals.iFixHeight, 125, 125);
                this.btWoWaehlen.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
                this.btKeinWo.Bounds = new Rectangle(30 + 1 * (125 + 43), 435 - Globals.iFixHeight, 125, 125);
            }
            else
            {
                // In portrait every button starts at x = 0; only the Top and Height set here
                // survive, since KonfigTabs replaces the left edge and width of each configured
                // button.
                this.lbListe.Bounds = new Rectangle(0, 50, 600, 30);
                this.gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
                this.gridFiles2.Bounds = new Rectangle(5, 90, 590, 677);
                this.gridFiles3.Bounds = new Rectangle(5, 90, 590, 677);
                this.btAnsicht.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btLoeschen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btNeu.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btOpen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btWoWaehlen.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
                this.btKeinWo.Bounds = new Rectangle(0, 825 - Globals.iFixHeight, 120, 150);
            }
        }
        /// <summary>
        /// Runs each time the form is shown. It configures the grids, hides all buttons and shows
        /// only the configured ones, reloads the records when needed, rebuilds the gridFiles
        /// columns, refills all three grids and selects the row of the stored selection.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            this.SetKeyboard(Keyboards.keyb_empty_auswahl);

            string Trennlinie = null;
            string FormHeader = null;

            // gridFiles is configured with 4 as the first argument and the other grids with 0;
            // Trennlinie and FormHeader come back by ref and drive the column grid lines and the
            // header text below.
            Globals.theApp.KonfigGrid(4, this.gridFiles, ref node_auswahl_liste_felder, ref Trennlinie, ref FormHeader);
            Globals.theApp.KonfigGrid(0, this.gridFiles2, ref node_auswahl_liste_felder, ref Trennlinie, ref FormHeader);
            Globals.theApp.KonfigGrid(0, this.gridFiles3, ref node_auswahl_liste_felder, ref Trennlinie, ref FormHeader);

            this.lbHeader.Text = FormHeader;

            // Shows the LISTE label text from formKopf followed by the LISTE value of the header
            // record.
            this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

            // Every action button starts hidden; KonfigTabs makes visible only those named in the
            // configuration, so a button missing from the config stays hidden.
            this.btLoeschen.Visible = this.btWoWaehlen.Visible = this.btNeu.Visible = this.btOpen.Visible = this.btKeinWo.Visible = this.btAnsicht.Visible = false;

            this.KonfigTabs();

            // Exactly one grid is visible for the values 0, 1 and 2; any other value hides all
            // three.
            this.gridFiles.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0;
            this.gridFiles2.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1;
            this.gridFiles3.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2;

            // Restores the last selection saved in SEL_WO by SetFile, so the matching row can be
            // marked below.
            Globals.theApp.id_Waldort = Globals.theApp.dsKopfdaten.Load("SEL_WO").lVal;

            // The recordset is refiltered to the current file unless the previous form was
            // formWaldort, in which case the existing recordset and its contents are reused.
            if (Globals.theApp.oldForm != Globals.theApp.formWaldort)
            {
                Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            }

            // Columns are rebuilt on every call, so config changes take effect the next time the
            // form opens.
            this.gridFiles.Rows.Clear();
            this.gridFiles.Columns.Clear();
            for (int i = 0; i < this.node_auswahl_liste_felder.Count; i++)
            {
                Column column = new Column();
                column.HeaderText = Globals.theApp.GetKonfigString(null, this.node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
                column.HeaderStyle = "HeaderStyle";
                // Breite is in thousandths of the grid width, rounded to the nearest pixel; for a
                // 590-pixel grid and Breite 250, 590 * 250 / 1000 + 0.5 = 148. The minimum width
                // is pinned to the same value.
                column.Width = (int)((double)this.gridFiles.Width * Globals.theApp.ConvertToDouble(this.node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                column.MinimumWidth = column.Width;
                column.Alignment = Alignment.MiddleCenter;

                // Alignment defaults to centred; an empty or unrecognised Ausrichtung keeps that
                // default.
                if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
                {
                    if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
                        column.Alignment = Alignment.MiddleLeft;
                    if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
                        column.Alignment = Alignment.MiddleRight;
                    if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
                        column.Alignment = Alignment.MiddleCenter;
                }

                // Only the last column auto-sizes, so it takes up any width the per-mille columns
                // leave free.
                if (i == this.node_auswahl_liste_felder.Count - 1)
                {
                    column.AutoSizeColumnMode = AutoSizeColumnMode.FromLeft;
                }

                // "Aus" and "Zeile" turn column lines off, while "Spalte" and any other value,
                // including null when KonfigGrid sets none, turn them on.
                if (Trennlinie == "Aus")
                {
                    column.GridLine = false;
                }
                else if (Trennlinie == "Spalte")
                {
                    column.GridLine = true;
                }
                else if (Trennlinie == "Zeile")
                {
                    column.GridLine = false;
                }
                else
                    column.GridLine = true;
                this.gridFiles.Columns.Add(column);
            }

            this.gridFiles2.Rows.Clear();
            this.gridFiles3.Rows.Clear();

            // One pass over the records adds a row to each of the three grids, which keeps their
            // row indexes aligned with the record order.
            Globals.theApp.dsWaldortdaten.MoveFirst();
            while (!Globals.theApp.dsWaldortdaten.Eof)
            {
                string[] strFeld = new string[this.node_auswahl_liste_felder.Count];
                for (int i = 0; i < this.node_auswahl_liste_felder.Count; i++)
                {
                    // Each cell takes the record field named by the config node's Name element, in
                    // column order.
                    strFeld[i] = Globals.theApp.dsWaldortdaten.Load(this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
                }
                Row row = new Row(strFeld);
                row.Height = this.gridFiles.RowHeight;
                gridFiles.Rows.Add(row);

                // WOString is called for each record before tcWALDORT_SELECT[0] is read, and the
                // "WO : " prefix is stripped from that text for the view-1 row.
                Globals.theApp.WOString();

                Row row2 = new Row(new string[] { Globals.tcWALDORT_SELECT[0].Replace("WO : ", "") });
                Row row3 = new Row(new string[] { Globals.theApp.dsWaldortdaten.Load("WO_NAME").GetNoSpacesValue() });
                row2.Height = this.gridFiles2.RowHeight;
                row3.Height = this.gridFiles3.RowHeight;
                gridFiles2.Rows.Add(row2);
                gridFiles3.Rows.Add(row3);

                // The row whose record identity equals the stored id_Waldort becomes active in all
                // three grids, keeping the selection the same whichever view is shown.
                if (Globals.theApp.id_Waldort == Globals.theApp.dsWaldortdaten.Identity)
                {
                    this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                    this.gridFiles2.ActiveRowIndex = this.gridFiles2.Rows.Count - 1;
                    this.gridFiles3.ActiveRowIndex = this.gridFiles3.Rows.Count - 1;
                }

                Globals.theApp.dsWaldortdaten.MoveNext();
            }
            this.gridFiles.Refresh();
            this.gridFiles2.Refresh();
            this.gridFiles3.Refresh();

            // With no stored selection (-1) the first row is selected; an id_Waldort that matches
            // no record and is not -1 leaves the selection as the grids have it.
            if (Globals.theApp.id_Waldort == -1)
            {
                if (this.gridFiles.Rows.Count > 0)
                {
                    this.gridFiles.ActiveRowIndex = 0;
                }
                if (this.gridFiles2.Rows.Count > 0)
                {
                    this.gridFiles2.ActiveRowIndex = 0;
                }
                if (this.gridFiles3.Rows.Count > 0)
                {
                    this.gridFiles3.ActiveRowIndex = 0;
                }
            }
            // Focus goes to the visible grid so key navigation works on it at once.
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
            {
                this.gridFiles.Focus();
            }
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
            {
                this.gridFiles2.Focus();
            }
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2)
            {
                this.gridFiles3.Focus();
            }
        }

        /// <summary>
        /// In guided mode (bIsBenutzerfuerung) with WOWahl other than 4, closing returns to
        /// FormSelFile and keeps id_Waldort. Otherwise the selection is cleared to -1 and the
        /// target form depends on WOWahl: 0 FormSelFile, 1 FormHolz, 2 FormMantel, 3 FormHoeheBer,
        /// 4 FormVorbel, 5 FormEinstellungen. Any other value switches nowhere.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.bIsBenutzerfuerung && Globals.theApp.WOWahl != 4)
            {
                Globals.theApp.SwitchToForm("FormSelFile");
                return;
            }

            Globals.theApp.id_Waldort = -1;

            if (Globals.theApp.WOWahl == 0)
            {
                Globals.theApp.SwitchToForm("FormSelFile");
            }
            if (Globals.theApp.WOWahl == 1)
            {
                Globals.theApp.SwitchToForm("FormHolz");
            }
            if (Globals.theApp.WOWahl == 2)
            {
                Globals.theApp.SwitchToForm("FormMantel");
            }
            if (Globals.theApp.WOWahl == 3)
            {
                Globals.theApp.SwitchToForm("FormHoeheBer");
            }
            if (Globals.theApp.WOWahl == 4)
            {
                Globals.theApp.SwitchToForm("FormVorbel");
            }
            if (Globals.theApp.WOWahl == 5)
            {
                Globals.theApp.SwitchToForm("FormEinstellungen");
            }
        }
        /// <summary>
        /// Clears the selection to -1 before opening FormWaldort, the same form btOpen_Click opens
        /// after SetFile has set a real identity.
        /// </summary>
        public void btNeu_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
        }
        /// <summary>
        /// Cycles the view 0 → 1 → 2 → 0 and stores it in the config; any value outside 0..2
        /// restarts at 0. Only visibility changes, because all three grids were already filled in
        /// InitDialog.
        /// </summary>
        private void btAnsicht_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
            {
                Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 1);
            }
            else if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
            {
                Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 2);
            }
            else
            {
                Globals.theApp.WriteKonfig("WALDORT_ANSICHT", 0);
            }

            this.gridFiles.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0;
            this.gridFiles2.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1;
            this.gridFiles3.Visible = Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2;
        }
        /// <summary>
        /// Takes the active row of the visible grid as the record index, reads that record, sets
        /// id_Waldort to its identity and saves it to SEL_WO in dsKopfdaten. For example, active
        /// row 2 reads the third record. It returns false, changing nothing, when there are no
        /// records, no active row, or the view value is not 0..2.
        /// </summary>
        bool SetFile()
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
            {
                if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && this.gridFiles.ActiveRowIndex > -1)
                {
                    Globals.theApp.dsWaldortdaten.Index = this.gridFiles.ActiveRowIndex;
                    Globals.theApp.dsWaldortdaten.Read();
                    Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
                    Globals.theApp.dsKopfdaten.SaveDs();

                    return true;
                }
            }
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
            {
                if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && this.gridFiles2.ActiveRowIndex > -1)
                {
                    Globals.theApp.dsWaldortdaten.Index = this.gridFiles2.ActiveRowIndex;
                    Globals.theApp.dsWaldortdaten.Read();
                    Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
                    Globals.theApp.dsKopfdaten.SaveDs();

                    return true;
                }
            }
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2)
            {
                if (Globals.theApp.dsWaldortdaten.RecordCount > 0 && this.gridFiles3.ActiveRowIndex > -1)
                {
                    Globals.theApp.dsWaldortdaten.Index = this.gridFiles3.ActiveRowIndex;
                    Globals.theApp.dsWaldortdaten.Read();
                    Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;

                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
                    Globals.theApp.dsKopfdaten.SaveDs();

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes LAST_WO only for a non-negative id_Waldort, so -1 leaves the previous value while
        /// 0 from btKeinWo is stored; the header record is saved either way.
        /// </summary>
        void SaveLastWo()
        {
            Globals.theApp.dsKopfdaten.Read();
            if (Globals.theApp.id_Waldort >= 0)
            {
                Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Globals.theApp.id_Waldort;
            }
            Globals.theApp.dsKopfdaten.SaveDs();
        }

        /// <summary>
        /// In guided mode (WOWahl not 4) it always goes to FormHolz with formHolz.idType = 1, using
        /// -1 when nothing could be selected, in which case SaveLastWo keeps the old LAST_WO.
        /// Otherwise it acts only when SetFile succeeds. LAST_WO is saved for WOWahl 2 and 3, for 1
        /// only when formHolz is not in search mode (bSuche), and never for 0, 4 or 5.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.bIsBenutzerfuerung && Globals.theApp.WOWahl != 4)
            {
                if (!this.SetFile())
                {
                    Globals.theApp.id_Waldort = -1;
                }
                this.SaveLastWo();
                Globals.theApp.formHolz.idType = 1;
                Globals.theApp.SwitchToForm("FormHolz");
                return;
            }
            if (SetFile())
            {
                if (Globals.theApp.WOWahl == 0)
                {
                    Globals.theApp.SwitchToForm("FormWaldort");
                }

                if (Globals.theApp.WOWahl == 1)
                {
                    if (!Globals.theApp.formHolz.bSuche)
                    {
                        this.SaveLastWo();
                    }
                    Globals.theApp.SwitchToForm("FormHolz");
                }
                if (Globals.theApp.WOWahl == 2)
                {
                    this.SaveLastWo();
                    Globals.theApp.SwitchToForm("FormMantel");
                }

                if (Globals.theApp.WOWahl == 3)
                {
                    this.SaveLastWo();
                    Globals.theApp.SwitchToForm("FormHoeheBer");
                }
                if (Globals.theApp.WOWahl == 4)
                {
                    Globals.theApp.SwitchToForm("FormVorbel");
                }
                if (Globals.theApp.WOWahl == 5)
                {
                    Globals.theApp.SwitchToForm("FormEinstellungen");
                }
            }
        }

        /// <summary>
        /// SetFile first places dsWaldortdaten on the selected record, which DeleteDs later
        /// removes. Deletion is refused while Holz, Mantel or Sektion records, or a Vorbel record,
        /// refer to that Waldort. The user must also confirm with Yes.
        /// </summary>
        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                // Remembers the identity of the current record in the dataset tied to WOWahl,
                // because the checks below refilter those datasets; it stays -1 for WOWahl 0, 5 or
                // a dataset at Eof.
                Int64? id = -1;

                if (Globals.theApp.WOWahl == 1 && !Globals.theApp.dsHolzdaten.Eof)
                {
                    id = Globals.theApp.dsHolzdaten.Identity;
                }
                if (Globals.theApp.WOWahl == 2 && !Globals.theApp.dsManteldaten.Eof)
                {
                    id = Globals.theApp.dsManteldaten.Identity;
                }
                if (Globals.theApp.WOWahl == 3 && !Globals.theApp.dsSektionsdaten.Eof)
                {
                    id = Globals.theApp.dsSektionsdaten.Identity;
                }
                if (Globals.theApp.WOWahl == 4 && !Globals.theApp.dsVorbeldaten.Eof)
                {
                    id = Globals.theApp.dsVorbeldaten.Identity;
                }

                //Nun erst noch die Frage, ob evtl. Holzdaten zum WO vorhanden sind?

                Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity.ToString());
                Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity.ToString());
                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity.ToString());

                // Any of the three datasets having a record with this WO_ID blocks deletion; the
                // Vorbel dataset is only checked once these are all empty.
                if (Globals.theApp.dsHolzdaten.RecordCount > 0 ||
                    Globals.theApp.dsManteldaten.RecordCount > 0 ||
                    Globals.theApp.dsSektionsdaten.RecordCount > 0)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Waldortauswahl", "Waldort löschen nicht möglich, da diesem Holzdaten zugeordnet sind!"));
                }
                else
                {
                    Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND WO_ID = " + Globals.theApp.dsWaldortdaten.Identity.ToString());

                    if (Globals.theApp.dsVorbeldaten.RecordCount > 0)
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Waldortauswahl", "Waldort löschen nicht möglich, da zu diesem eine Vorbelegung existiert!"));
                    }
                    else if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Waldortauswahl", "Soll der gewählte Waldort wirklich gelöscht werden?")) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The row to remove comes from the visible grid; it stays 0 if the view
                        // value is not 0..2.
                        int pos = 0;
                        if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
                        {
                            pos = this.gridFiles.ActiveRowIndex;
                        }
                        if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
                        {
                            pos = this.gridFiles2.ActiveRowIndex;
                        }
                        if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2)
                        {
                            pos = this.gridFiles3.ActiveRowIndex;
                        }
                        // The same index is removed from all three grids so they stay aligned with
                        // each other and with the recordset after the delete.
                        Globals.theApp.dsWaldortdaten.DeleteDs();
                        this.gridFiles.Rows.RemoveAt(pos);
                        this.gridFiles2.Rows.RemoveAt(pos);
                        this.gridFiles3.Rows.RemoveAt(pos);
                        this.gridFiles.Refresh();
                        this.gridFiles2.Refresh();
                        this.gridFiles3.Refresh();
                        // If removing the row left no active row but rows remain, the last row is
                        // selected in every grid.
                        if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
                        {
                            this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                            this.gridFiles2.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                            this.gridFiles3.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                        }
                    }
                }
                // Runs whether or not anything was deleted, because the checks above refiltered
                // the datasets either way. Each dataset gets its normal filter back and is walked
                // until the remembered identity is found and read; if it is not found, the loop
                // ends at Eof.
                if (Globals.theApp.WOWahl == 1)
                {
                    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                    while (!Globals.theApp.dsHolzdaten.Eof)
                    {
                        if (Globals.theApp.dsHolzdaten.Identity == id)
                        {
                            Globals.theApp.dsHolzdaten.Read();
                            break;
                        }
                        Globals.theApp.dsHolzdaten.MoveNext();
                    }
                }
                if (Globals.theApp.WOWahl == 2)
                {
                    // Mantel records are refiltered with ID_TYPE 1 and the current Polter, Sektion
                    // records below with ID_TYPE 2, while Holz and Vorbel use formHolz.idType.
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter);
                    while (!Globals.theApp.dsManteldaten.Eof)
                    {
                        if (Globals.theApp.dsManteldaten.Identity == id)
                        {
                            Globals.theApp.dsManteldaten.Read();
                            break;
                        }
                        Globals.theApp.dsManteldaten.MoveNext();
                    }
                }
                if (Globals.theApp.WOWahl == 3)
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + " AND POLTER = " + Globals.theApp.lPolter);
                    while (!Globals.theApp.dsSektionsdaten.Eof)
                    {
                        if (Globals.theApp.dsSektionsdaten.Identity == id)
                        {
                            Globals.theApp.dsSektionsdaten.Read();
                            break;
                        }
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                }
                if (Globals.theApp.WOWahl == 4)
                {
                    Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                    while (!Globals.theApp.dsVorbeldaten.Eof)
                    {
                        if (Globals.theApp.dsVorbeldaten.Identity == id)
                        {
                            Globals.theApp.dsVorbeldaten.Read();
                            break;
                        }
                        Globals.theApp.dsVorbeldaten.MoveNext();
                    }
                }

                // Returns focus to the visible grid after the message boxes.
                if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 0)
                {
                    this.gridFiles.Focus();
                }
                if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 1)
                {
                    this.gridFiles2.Focus();
                }
                if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("WALDORT_ANSICHT")) == 2)
                {
                    this.gridFiles3.Focus();
                }
            }
        }

        /// <summary>
        /// Choosing a Waldort by button follows exactly the Enter-key path.
        /// </summary>
        private void btWoWaehlen_Click(object sender, EventArgs e)
        {
            this.btEnter_Click(sender, e);
        }

        /// <summary>
        /// Sets id_Waldort to 0, unlike the -1 used for no selection, so SaveLastWo stores 0 as
        /// LAST_WO for WOWahl 1..3. WOWahl 4 and 5 switch without saving, and WOWahl 0 switches
        /// nowhere.
        /// </summary>
        private void btKeinWo_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = 0;
            if (Globals.theApp.WOWahl == 1)
            {
                this.SaveLastWo();
                Globals.theApp.SwitchToForm("FormHolz");
            }
            if (Globals.theApp.WOWahl == 2)
            {
                this.SaveLastWo();
                Globals.theApp.SwitchToForm("FormMantel");
            }

            if (Globals.theApp.WOWahl == 3)
            {
                this.SaveLastWo();
                Globals.theApp.SwitchToForm("FormHoeheBer");
            }
            if (Globals.theApp.WOWahl == 4)
            {
                Globals.theApp.SwitchToForm("FormVorbel");
            }
            if (Globals.theApp.WOWahl == 5)
            {
                Globals.theApp.SwitchToForm("FormEinstellungen");
            }
        }
        /// <summary>
        /// Pages up by as many rows as fit in gridFiles' height, clamping at row 0; for height 677
        /// and row height 30 the page is 22 rows, so row 10 goes to 0. It acts on gridFiles only,
        /// whichever view is shown.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            int iPageSize = this.gridFiles.Height / this.gridFiles.RowHeight;
            if (this.gridFiles.ActiveRowIndex - iPageSize >= 0)
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex - iPageSize;
            }
            else
            {
                this.gridFiles.ActiveRowIndex = 0;
            }
        }
        /// <summary>
        /// Pages down by the same row count, clamping at the last row; with no rows this sets the
        /// active row to -1.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            int iPageSize = this.gridFiles.Height / this.gridFiles.RowHeight;
            if (this.gridFiles.ActiveRowIndex + iPageSize < this.gridFiles.Rows.Count)
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex + iPageSize;
            }
            else
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
            }
            return;
        }

        /// <summary>
        /// The keyboard delete key runs the same checks and confirmation as the delete button.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            this.btLoeschen_Click(sender, e);
        }

        /// <summary>
        /// Opens FormWaldort only when SetFile found a selected record, so id_Waldort holds a real
        /// identity.
        /// </summary>
        public void btOpen_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                Globals.theApp.SwitchToForm("FormWaldort");
            }
        }

        /// <summary>
        /// Maps a config Funktion string to its button; unknown strings return null, and KonfigTabs
        /// skips them.
        /// </summary>
        MyButton GetButton(string strTaste)
        {
            switch (strTaste)
            {
                case "WO-Neu": return this.btNeu;
                case "WO-Editieren": return this.btOpen;
                case "WO-Löschen": return this.btLoeschen;
                case "WO-Ansicht": return this.btAnsicht;
                case "WO-Übernehmen": return this.btWoWaehlen;
                case "WO-Keiner": return this.btKeinWo;

                default: return null;
            }
        }

        /// <summary>
        /// Reads Oberflaeche/Auswahl/Waldort-Uebersicht from the global config and uses
        /// Menue-Uebersicht when WOWahl is 0, otherwise Menue-Auswahl. For every Taste in every Tab
        /// it places, labels and shows the matching button. A button named more than once ends with
        /// the layout of its last entry.
        /// </summary>
        void KonfigTabs()
        {
            XmlNode node_konfig = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Waldort-Uebersicht");
            XmlNode node_kartenreiter = node_konfig;
            if (Globals.theApp.WOWahl == 0)
            {
                node_kartenreiter = node_kartenreiter.SelectSingleNode("Menue-Uebersicht");
            }
            else
            {
                node_kartenreiter = node_kartenreiter.SelectSingleNode("Menue-Auswahl");
            }
            this.node_kartenreiter_liste_tab = node_kartenreiter.SelectNodes("Tab");

            for (int tab = 0; tab < this.node_kartenreiter_liste_tab.Count; tab++)
            {
                MyButton bt = null;
                XmlNodeList nodes_taste = this.node_kartenreiter_liste_tab[tab].SelectNodes("Taste");
                for (int i = 0; i < nodes_taste.Count; i++)
                {
                    bt = GetButton(nodes_taste[i].SelectSingleNode("Funktion").InnerText);
                    if (bt != null)
                    {
                        // Position and Breite are thousandths of the scaled default width; with
                        // iDefaultWidth 600, fFactorX 1.0 and Position 200, the left edge is 600 *
                        // 1.0 * 200 / 1000 = 120 pixels. Top and height keep the values set in the
                        // constructor.
                        bt.Bounds = new Rectangle(
                            (int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodes_taste[i].SelectSingleNode("Position").InnerText) / 1000.0),
                            bt.Top,
                            (int)(Globals.theApp.iDefaultWidth * Globals.theApp.fFactorX * Globals.theApp.ConvertToDouble(nodes_taste[i].SelectSingleNode("Breite").InnerText) / 1000.0),
                            bt.Height);
                        bt.Text = nodes_taste[i].SelectSingleNode("Text").InnerText;
                        // The last space becomes a line break, so "WO wählen" shows as "WO" over
                        // "wählen"; text without a space gets a trailing line break, so every
                        // label ends with one.
                        if (bt.Text.IndexOf(" ") > -1)
                        {
                            int pos = bt.Text.LastIndexOf(" ");
                            bt.Text = bt.Text.Remove(pos, 1);
                            bt.Text = bt.Text.Insert(pos, "\r\n");
                        }
                        else
                        {
                            bt.Text += "\r\n";
                        }
                        bt.Visible = true;
                    }
                }
            }
        }
    }
}
