/*
 * Extrapolates the measured logs of one pile, and of one lot unless Globals.bPolterListe is set,
 * to a declared total piece count, and keeps the per-group totals in Globals.theApp.dsManteldaten.
 * InitDialog sums the ID_TYPE 1 rows per HA/HS/GKL/STKL group. When formMantel.m_bChanged is set,
 * it writes one ID_TYPE 2 row per group, then loads the ID_TYPE 3 row into the form. Entering
 * Gesamtstück runs Calc, which scales every ID_TYPE 2 row by total/measured and shifts single
 * pieces until the rounded rows add up to the total. btEnter_Click validates, checks the sample
 * size, saves and re-checks the sum before switching to FormSelMantel, while Konfig lays the
 * controls out from the XML configuration. All of this moves one shared dataset cursor, so the
 * order of Reset/ExecSql, Read and SaveDs calls matters.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Resco.Controls.OutlookControls;

using Sense;
using GeoViewer;

namespace Rundholz
{
	/// <summary>
	/// Form bound to dsManteldaten through Dataset; only the Gesamtstück box is meant for input,
	/// the other boxes show keys and totals computed by InitDialog and Calc.
	/// </summary>
	public class FormMantelBer : Sense.FormDb
	{
        private System.ComponentModel.IContainer components;
        public MyLabel lbSTUECK_GES;
        private TextBoxDb tbSTUECK_GES;
        public MyLabel lbFM;
        private TextBoxDb tbFM;
        public MyLabel lbFM_GES;
        private TextBoxDb tbFM_GES;
        public MyLabel lbSTUECK;
        private TextBoxDb tbSTUECK;
        public MyLabel lbLOS;
        private TextBoxDb tbLOS;
        public MyLabel lbPOLTER;
        private TextBoxDb tbPOLTER;

        /// <summary>
        /// Gesamtstück as it stood when InitDialog finished; btEnter_Click compares against it to
        /// detect an untouched dialog and restores it after a rounding mismatch.
        /// </summary>
        long lOriginal = 0;
        /// <summary>
        /// Gate for the extrapolation in Calc: set by InitDialog, cleared whenever the form is
        /// left, so a Calc("STUECK_GES") from elsewhere does nothing here.
        /// </summary>
        bool bCalcGesStk = false;
        /// <summary>
        /// Total piece count for which the user already accepted a too-small sample, so the same
        /// total is not asked about twice; reset to null on every InitDialog.
        /// </summary>
        long? lTempGesStk = null;
        /// <summary>
        /// Set by Konfig from Anzeige_Maskenname and read by InitDialog to decide whether the
        /// header shows the mask name.
        /// </summary>
        bool bShowHeader = false;
        /// <summary>
        /// Set by Konfig from Anzeige_Listenname; when true InitDialog appends the LISTE value of
        /// dsKopfdaten in parentheses to the header.
        /// </summary>
        bool bShowListenname = false;
        /// <summary>
        /// Eingabezeilen node of the MV_Hochrechnung configuration, stored by Konfig and walked
        /// again by btEnter_Click to validate the same fields it laid out.
        /// </summary>
        System.Xml.XmlNode node_rundholz_eingabezeilen = null;

        protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Designer layout; Konfig later replaces font, colours, tab order and bounds of every
        /// control whose name appears in the configuration rows.
        /// </summary>
        void InitializeComponent()
        {
            this.lbSTUECK_GES = new Sense.MyLabel();
            this.tbSTUECK_GES = new Sense.TextBoxDb();
            this.lbFM = new Sense.MyLabel();
            this.tbFM = new Sense.TextBoxDb();
            this.lbFM_GES = new Sense.MyLabel();
            this.tbFM_GES = new Sense.TextBoxDb();
            this.lbSTUECK = new Sense.MyLabel();
            this.tbSTUECK = new Sense.TextBoxDb();
            this.lbLOS = new Sense.MyLabel();
            this.tbLOS = new Sense.TextBoxDb();
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            ((System.ComponentModel.ISupportInitialize)(this.lbSTUECK_GES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFM_GES)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSTUECK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPOLTER)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSTUECK_GES
            // 
            this.lbSTUECK_GES.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbSTUECK_GES.Enabled = false;
            this.lbSTUECK_GES.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSTUECK_GES.Location = new System.Drawing.Point(22, 85);
            this.lbSTUECK_GES.Name = "lbSTUECK_GES";
            this.lbSTUECK_GES.Size = new System.Drawing.Size(96, 22);
            this.lbSTUECK_GES.Style = 2;
            this.lbSTUECK_GES.TabIndex = 64;
            this.lbSTUECK_GES.Text = "Gesamtstück";
            this.lbSTUECK_GES.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbSTUECK_GES.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSTUECK_GES
            // 
            this.tbSTUECK_GES.AfterInputField = null;
            this.tbSTUECK_GES.AutoNext = true;
            this.tbSTUECK_GES.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTUECK_GES.Caret = Sense.CaretType.Left;
            this.tbSTUECK_GES.ClipboardEnabled = false;
            this.tbSTUECK_GES.DbField = null;
            this.tbSTUECK_GES.DecimalPlaces = 0;
            this.tbSTUECK_GES.FieldPreset = false;
            this.tbSTUECK_GES.FieldTest = Sense.TestFlags.None;
            this.tbSTUECK_GES.FixedEntry = false;
            this.tbSTUECK_GES.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTUECK_GES.ForeColor = System.Drawing.Color.White;
            this.tbSTUECK_GES.Keyboard = null;
            this.tbSTUECK_GES.Label = null;
            this.tbSTUECK_GES.LengthFieldDecimals = ((short)(1));
            this.tbSTUECK_GES.Location = new System.Drawing.Point(124, 82);
            this.tbSTUECK_GES.Name = "tbSTUECK_GES";
            this.tbSTUECK_GES.Page = ((uint)(0u));
            this.tbSTUECK_GES.Size = new System.Drawing.Size(72, 25);
            this.tbSTUECK_GES.Style = Sense.ControlStyle.TextBox;
            this.tbSTUECK_GES.TabIndex = 63;
            this.tbSTUECK_GES.TabStop = false;
            this.tbSTUECK_GES.ValidateFor = Sense.ValidationType.Any;
            // 
            // lbFM
            // 
            this.lbFM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbFM.Enabled = false;
            this.lbFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFM.Location = new System.Drawing.Point(235, 88);
            this.lbFM.Name = "lbFM";
            this.lbFM.Size = new System.Drawing.Size(96, 22);
            this.lbFM.Style = 2;
            this.lbFM.TabIndex = 66;
            this.lbFM.Text = "Gesamt-FM";
            this.lbFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbFM.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbFM
            // 
            this.tbFM.AfterInputField = null;
            this.tbFM.AutoNext = true;
            this.tbFM.BackColor = System.Drawing.SystemColors.Window;
            this.tbFM.Caret = Sense.CaretType.Left;
            this.tbFM.ClipboardEnabled = false;
            this.tbFM.DbField = null;
            this.tbFM.DecimalPlaces = 0;
            this.tbFM.Enabled = false;
            this.tbFM.FieldPreset = false;
            this.tbFM.FieldTest = Sense.TestFlags.None;
            this.tbFM.FixedEntry = false;
            this.tbFM.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbFM.ForeColor = System.Drawing.Color.White;
            this.tbFM.Keyboard = null;
            this.tbFM.Label = null;
            this.tbFM.LengthFieldDecimals = ((short)(1));
            this.tbFM.Location = new System.Drawing.Point(337, 85);
            this.tbFM.Name = "tbFM";
            this.tbFM.Page = ((uint)(0u));
            this.tbFM.Size = new System.Drawing.Size(72, 25);
            this.tbFM.Style = Sense.ControlStyle.TextBox;
            this.tbFM.TabIndex = 65;
            this.tbFM.TabStop = false;
            this.tbFM.ValidateFor = Sense.ValidationType.Any;
            // 
            // lbFM_GES
            // 
            this.lbFM_GES.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbFM_GES.Enabled = false;
            this.lbFM_GES.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFM_GES.Location = new System.Drawing.Point(314, 12);
            this.lbFM_GES.Name = "lbFM_GES";
            this.lbFM_GES.Size = new System.Drawing.Size(96, 22);
            this.lbFM_GES.Style = 2;
            this.lbFM_GES.TabIndex = 70;
            this.lbFM_GES.Text = "FM";
            this.lbFM_GES.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbFM_GES.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbFM_GES
            // 
            this.tbFM_GES.AfterInputField = null;
            this.tbFM_GES.AutoNext = true;
            this.tbFM_GES.BackColor = System.Drawing.SystemColors.Window;
            this.tbFM_GES.Caret = Sense.CaretType.Left;
            this.tbFM_GES.ClipboardEnabled = false;
            this.tbFM_GES.DbField = null;
            this.tbFM_GES.DecimalPlaces = 0;
            this.tbFM_GES.Enabled = false;
            this.tbFM_GES.FieldPreset = false;
            this.tbFM_GES.FieldTest = Sense.TestFlags.None;
            this.tbFM_GES.FixedEntry = false;
            this.tbFM_GES.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbFM_GES.ForeColor = System.Drawing.Color.White;
            this.tbFM_GES.Keyboard = null;
            this.tbFM_GES.Label = null;
            this.tbFM_GES.LengthFieldDecimals = ((short)(1));
            this.tbFM_GES.Location = new System.Drawing.Point(325, 40);
            this.tbFM_GES.Name = "tbFM_GES";
            this.tbFM_GES.Page = ((uint)(0u));
            this.tbFM_GES.Size = new System.Drawing.Size(72, 25);
            this.tbFM_GES.Style = Sense.ControlStyle.TextBox;
            this.tbFM_GES.TabIndex = 69;
            this.tbFM_GES.TabStop = false;
            this.tbFM_GES.ValidateFor = Sense.ValidationType.Any;
            // 
            // lbSTUECK
            // 
            this.lbSTUECK.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbSTUECK.Enabled = false;
            this.lbSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSTUECK.Location = new System.Drawing.Point(212, 12);
            this.lbSTUECK.Name = "lbSTUECK";
            this.lbSTUECK.Size = new System.Drawing.Size(96, 22);
            this.lbSTUECK.Style = 2;
            this.lbSTUECK.TabIndex = 68;
            this.lbSTUECK.Text = "Stück";
            this.lbSTUECK.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbSTUECK.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSTUECK
            // 
            this.tbSTUECK.AfterInputField = null;
            this.tbSTUECK.AutoNext = true;
            this.tbSTUECK.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTUECK.Caret = Sense.CaretType.Left;
            this.tbSTUECK.ClipboardEnabled = false;
            this.tbSTUECK.DbField = null;
            this.tbSTUECK.DecimalPlaces = 0;
            this.tbSTUECK.Enabled = false;
            this.tbSTUECK.FieldPreset = false;
            this.tbSTUECK.FieldTest = Sense.TestFlags.None;
            this.tbSTUECK.FixedEntry = false;
            this.tbSTUECK.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTUECK.ForeColor = System.Drawing.Color.White;
            this.tbSTUECK.Keyboard = null;
            this.tbSTUECK.Label = null;
            this.tbSTUECK.LengthFieldDecimals = ((short)(1));
            this.tbSTUECK.Location = new System.Drawing.Point(226, 40);
            this.tbSTUECK.Name = "tbSTUECK";
            this.tbSTUECK.Page = ((uint)(0u));
            this.tbSTUECK.Size = new System.Drawing.Size(72, 25);
            this.tbSTUECK.Style = Sense.ControlStyle.TextBox;
            this.tbSTUECK.TabIndex = 67;
            this.tbSTUECK.TabStop = false;
            this.tbSTUECK.ValidateFor = Sense.ValidationType.Any;
            // 
            // lbLOS
            // 
            this.lbLOS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbLOS.Enabled = false;
            this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLOS.Location = new System.Drawing.Point(114, 12);
            this.lbLOS.Name = "lbLOS";
            this.lbLOS.Size = new System.Drawing.Size(96, 22);
            this.lbLOS.Style = 2;
            this.lbLOS.TabIndex = 74;
            this.lbLOS.Text = "Los";
            this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbLOS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLOS
            // 
            this.tbLOS.AfterInputField = null;
            this.tbLOS.AutoNext = true;
            this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
            this.tbLOS.Caret = Sense.CaretType.Left;
            this.tbLOS.ClipboardEnabled = false;
            this.tbLOS.DbField = null;
            this.tbLOS.DecimalPlaces = 0;
            this.tbLOS.Enabled = false;
            this.tbLOS.FieldPreset = false;
            this.tbLOS.FieldTest = Sense.TestFlags.None;
            this.tbLOS.FixedEntry = false;
            this.tbLOS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLOS.ForeColor = System.Drawing.Color.White;
            this.tbLOS.Keyboard = null;
            this.tbLOS.Label = null;
            this.tbLOS.LengthFieldDecimals = ((short)(1));
            this.tbLOS.Location = new System.Drawing.Point(125, 40);
            this.tbLOS.Name = "tbLOS";
            this.tbLOS.Page = ((uint)(0u));
            this.tbLOS.Size = new System.Drawing.Size(72, 25);
            this.tbLOS.Style = Sense.ControlStyle.TextBox;
            this.tbLOS.TabIndex = 73;
            this.tbLOS.TabStop = false;
            this.tbLOS.ValidateFor = Sense.ValidationType.Any;
            // 
            // lbPOLTER
            // 
            this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Label;
            this.lbPOLTER.Enabled = false;
            this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER.Location = new System.Drawing.Point(12, 12);
            this.lbPOLTER.Name = "lbPOLTER";
            this.lbPOLTER.Size = new System.Drawing.Size(96, 22);
            this.lbPOLTER.Style = 2;
            this.lbPOLTER.TabIndex = 72;
            this.lbPOLTER.Text = "PNr";
            this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.CenterJustified;
            this.lbPOLTER.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPOLTER
            // 
            this.tbPOLTER.AfterInputField = null;
            this.tbPOLTER.AutoNext = true;
            this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER.Caret = Sense.CaretType.Left;
            this.tbPOLTER.ClipboardEnabled = false;
            this.tbPOLTER.DbField = null;
            this.tbPOLTER.DecimalPlaces = 0;
            this.tbPOLTER.Enabled = false;
            this.tbPOLTER.FieldPreset = false;
            this.tbPOLTER.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER.FixedEntry = false;
            this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER.ForeColor = System.Drawing.Color.White;
            this.tbPOLTER.Keyboard = null;
            this.tbPOLTER.Label = null;
            this.tbPOLTER.LengthFieldDecimals = ((short)(1));
            this.tbPOLTER.Location = new System.Drawing.Point(26, 40);
            this.tbPOLTER.Name = "tbPOLTER";
            this.tbPOLTER.Page = ((uint)(0u));
            this.tbPOLTER.Size = new System.Drawing.Size(72, 25);
            this.tbPOLTER.Style = Sense.ControlStyle.TextBox;
            this.tbPOLTER.TabIndex = 71;
            this.tbPOLTER.TabStop = false;
            this.tbPOLTER.ValidateFor = Sense.ValidationType.Any;
            // 
            // FormMantelBer
            // 
            this.ClientSize = new System.Drawing.Size(546, 396);
            this.Controls.Add(this.lbLOS);
            this.Controls.Add(this.tbLOS);
            this.Controls.Add(this.lbPOLTER);
            this.Controls.Add(this.tbPOLTER);
            this.Controls.Add(this.lbFM_GES);
            this.Controls.Add(this.tbFM_GES);
            this.Controls.Add(this.lbSTUECK);
            this.Controls.Add(this.tbSTUECK);
            this.Controls.Add(this.lbFM);
            this.Controls.Add(this.tbFM);
            this.Controls.Add(this.lbSTUECK_GES);
            this.Controls.Add(this.tbSTUECK_GES);
            this.Name = "FormMantelBer";
            ((System.ComponentModel.ISupportInitialize)(this.lbSTUECK_GES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFM_GES)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSTUECK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPOLTER)).EndInit();
            this.ResumeLayout(false);

        }
        #region metodos

        /// <summary>
        /// Binds the form to the shared dsManteldaten dataset and its text boxes to the columns
        /// POLTER, LOS, STUECK, FM, STUECK_GES and FM_GES.
        /// </summary>
        public FormMantelBer(Sense.ClassAppBase app, int theme) : base(app, theme) // default constructor
		{
			InitializeComponent();
			
            ShowCloseButton = Globals.theApp.bShowClose;

			iconForm.BackgroundImage = Keyboards.bmpRechner;

            Dataset = Globals.theApp.dsManteldaten;

			Keyboard = Keyboards.keyb_mantelber;

			// SetProperties ties each box to its dataset column and to the label shown next to it,
			// which btEnter_Click uses for message text.
			tbPOLTER.SetProperties( Dataset.Field( "POLTER" ), 1, null, lbPOLTER, null, 0 );
            tbLOS.SetProperties(Dataset.Field("LOS"), 1, null, lbLOS, null, 0);
            tbSTUECK.SetProperties( Dataset.Field( "STUECK" ), 1, null, lbSTUECK, null, 0 );
			tbFM.SetProperties( Dataset.Field( "FM" ), 1, null, lbFM, null, 0 );
            tbSTUECK_GES.SetProperties(Dataset.Field("STUECK_GES"), 1, null, lbSTUECK_GES, null, 3);
			tbFM_GES.SetProperties( Dataset.Field( "FM_GES" ), 1, null, lbFM_GES, null, 0 );

			// Gesamtstück is the field focused after InitDialog and after an unfinished Enter.
			CentralField = tbSTUECK_GES;

		}
		/// <summary>
		/// Rebuilds the group totals, loads the form's own record and runs a first extrapolation.
		/// The later steps depend on the cursor state left by the earlier ones.
		/// </summary>
		public override void InitDialog()
        {
			base.InitDialog();

            // Must run before the header code below, because it sets bShowHeader and
            // bShowListenname.
            Konfig();

            if (bShowHeader)
                lbHeader.Text = theApp.GetKonfigString("Holzdaten", "MV-Hochrechnung");
            else
                lbHeader.Text = "";

            if (bShowListenname)
                lbHeader.Text += "(" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

            // Sorting by HA, HS, GKL, STKL lets the loop below detect group boundaries by
            // comparing each row with the previous key only.
            if (Globals.bPolterListe)
                Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " ORDER BY HA, HS, GKL, STKL, ENTR");
            else
                    Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos + " ORDER BY HA, HS, GKL, STKL, ENTR");

            // Taken from the first row only; LOS, WO_ID, Kal, Nutz, LATITUDE and LONGITUDE are
            // copied unchanged into every group row written below.
            long? lLos = Globals.theApp.dsManteldaten.Load("LOS").lVal;
            long? lWO_ID = Globals.theApp.dsManteldaten.Load("WO_ID").lVal;
            string ha = Globals.theApp.dsManteldaten.Load("HA").GetFormatedValue();
            string hs = Globals.theApp.dsManteldaten.Load("HS").GetFormatedValue();
            string gkl = Globals.theApp.dsManteldaten.Load("GKL").GetFormatedValue();
            string stkl = Globals.theApp.dsManteldaten.Load("STKL").GetFormatedValue();
            string entr = Globals.theApp.dsManteldaten.Load("ENTR").GetFormatedValue();
            string sKal = Globals.theApp.dsManteldaten.Load("Kal").GetFormatedValue();
            string sNutz = Globals.theApp.dsManteldaten.Load("Nutz").GetFormatedValue();
            string sLat = Globals.theApp.dsManteldaten.Load("LATITUDE").GetFormatedValue();
            string sLon = Globals.theApp.dsManteldaten.Load("LONGITUDE").GetFormatedValue();
            // The plain sums restart per group, while the _alle sums run over every ID_TYPE 1 row
            // and become the form's STUECK and FM.
            long? lFM_Summe = 0;
            long? lSTUECK_Summe = 0;
            long? lFM_Summe_alle = 0;
            long? lSTUECK_Summe_alle = 0;

            while (!Globals.theApp.dsManteldaten.Eof)
            {
                // A change in any of the four key columns closes the previous group; ENTR is not
                // part of the key. The first row matches the key loaded above, so no empty group
                // is written.
                if ((ha != Globals.theApp.dsManteldaten.Load("HA").GetFormatedValue()) || (hs != Globals.theApp.dsManteldaten.Load("HS").GetFormatedValue()) || (gkl != Globals.theApp.dsManteldaten.Load("GKL").GetFormatedValue()) || (stkl != Globals.theApp.dsManteldaten.Load("STKL").GetFormatedValue()))
                {
                    // Group rows are written only when the measurement form flagged changes;
                    // otherwise the keys and sums are still reset so the totals stay correct.
                    if (Globals.theApp.formMantel.m_bChanged)
                    {
                        // Reset replaces the rows of dsManteldaten, so the position in the ID_TYPE
                        // 1 list is saved and restored after the query below is re-run.
                        int index = Globals.theApp.dsManteldaten.Index;
                        if (Globals.bPolterListe)
                            Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                        else
                            Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                        // Moving past the last record and clearing the fields prepares a new
                        // record that SaveDs stores.
                        Globals.theApp.dsManteldaten.MoveLast();
                        Globals.theApp.dsManteldaten.MoveNext();
                        Globals.theApp.dsManteldaten.ClearFields();
                        Globals.theApp.dsManteldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                        Globals.theApp.dsManteldaten.Field("ID_TYPE").lVal = 2;
                        Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                        Globals.theApp.dsManteldaten.Field("LOS").lVal = lLos;
                        Globals.theApp.dsManteldaten.Field("HA").strVal = ha;
                        Globals.theApp.dsManteldaten.Field("HS").strVal = hs;
                        Globals.theApp.dsManteldaten.Field("GKL").strVal = gkl;
                        Globals.theApp.dsManteldaten.Field("STKL").strVal = stkl;
                        // ENTR stays empty in group rows because a group can mix several ENTR
                        // values.
                        Globals.theApp.dsManteldaten.Field("ENTR").strVal = null;
                        Globals.theApp.dsManteldaten.Field("STUECK").lVal = lSTUECK_Summe;
                        Globals.theApp.dsManteldaten.Field("FM").lVal = lFM_Summe;
                        Globals.theApp.dsManteldaten.Field("Kal").strVal = sKal;
                        Globals.theApp.dsManteldaten.Field("Nutz").strVal = sNutz;
                        Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = sLat;
                        Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = sLon;
                        // DU_STAT starts at 0 for a new group row; Calc and btEnter_Click change
                        // it only for rows at 1 or 3.
                        Globals.theApp.dsManteldaten.Field("DU_STAT").lVal = 0;
                        Globals.theApp.dsManteldaten.Field("WO_ID").lVal = lWO_ID;
                        // Each group row gets a fresh GUID as its UUID.
                        Globals.theApp.dsManteldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                        Globals.theApp.dsManteldaten.SaveDs();

                        // Reloads the ordered ID_TYPE 1 rows and restores the saved index, so
                        // iteration resumes at the row that opened the new group.
                        if (Globals.bPolterListe)
                            Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " ORDER BY HA, HS, GKL, STKL, ENTR");
                        else
                                Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos + " ORDER BY HA, HS, GKL, STKL, ENTR");
                        Globals.theApp.dsManteldaten.Index = index;
                    }
                    // The row under the cursor becomes the new key and is added to the fresh sums
                    // just below, after these are zeroed.
                    ha = Globals.theApp.dsManteldaten.Load("HA").GetFormatedValue();
                    hs = Globals.theApp.dsManteldaten.Load("HS").GetFormatedValue();
                    gkl = Globals.theApp.dsManteldaten.Load("GKL").GetFormatedValue();
                    stkl = Globals.theApp.dsManteldaten.Load("STKL").GetFormatedValue();
                    entr = Globals.theApp.dsManteldaten.Load("ENTR").GetFormatedValue();
                    lFM_Summe = 0;
                    lSTUECK_Summe = 0;
                }
                else
                {
                    // entr keeps the common ENTR of the current group and turns null as soon as
                    // two rows differ.
                    if (entr != Globals.theApp.dsManteldaten.Load("ENTR").GetFormatedValue())
                        entr = null;
                }

                // Example: rows (A,3 pcs,12), (A,2 pcs,8), (B,4 pcs,20) give group A 5 pieces/20
                // FM, group B 4/20 and totals 9/40.
                lFM_Summe += Globals.theApp.dsManteldaten.Load("FM").lVal;
                lSTUECK_Summe += Globals.theApp.dsManteldaten.Load("STUECK").lVal;

                lFM_Summe_alle += Globals.theApp.dsManteldaten.Load("FM").lVal;
                lSTUECK_Summe_alle += Globals.theApp.dsManteldaten.Load("STUECK").lVal;

                Globals.theApp.dsManteldaten.MoveNext();
            }
            

            // The last group never sees a key change inside the loop, so its row is written here
            // with the same steps.
            if (Globals.theApp.formMantel.m_bChanged)
            {
                if (Globals.bPolterListe)
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                else
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                
                    Globals.theApp.dsManteldaten.MoveLast();
                Globals.theApp.dsManteldaten.MoveNext();
                Globals.theApp.dsManteldaten.ClearFields();
                Globals.theApp.dsManteldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                Globals.theApp.dsManteldaten.Field("ID_TYPE").lVal = 2;
                Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                Globals.theApp.dsManteldaten.Field("LOS").lVal = lLos;
                Globals.theApp.dsManteldaten.Field("HA").strVal = ha;
                Globals.theApp.dsManteldaten.Field("HS").strVal = hs;
                Globals.theApp.dsManteldaten.Field("GKL").strVal = gkl;
                Globals.theApp.dsManteldaten.Field("STKL").strVal = stkl;
                Globals.theApp.dsManteldaten.Field("ENTR").strVal = null;
                Globals.theApp.dsManteldaten.Field("STUECK").lVal = lSTUECK_Summe;
                Globals.theApp.dsManteldaten.Field("FM").lVal = lFM_Summe;
                Globals.theApp.dsManteldaten.Field("Kal").strVal = sKal;
                Globals.theApp.dsManteldaten.Field("Nutz").strVal = sNutz;
                Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = sLat;
                Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = sLon;
                Globals.theApp.dsManteldaten.Field("DU_STAT").lVal = 0;
                Globals.theApp.dsManteldaten.Field("WO_ID").lVal = lWO_ID;
                Globals.theApp.dsManteldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                Globals.theApp.dsManteldaten.SaveDs();
            }

            // Switches the form's dataset to the single ID_TYPE 3 record that holds Gesamtstück
            // and Gesamt-FM for this pile or lot.
            if (Globals.bPolterListe)
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
            else
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
            // Read loads that record into the field buffers that Field() and the text boxes work
            // on.
            Read();

            // Measured totals from all ID_TYPE 1 rows, the divisor for the extrapolation factor.
            tbSTUECK.SetValue(lSTUECK_Summe_alle);
            tbFM.SetValue(lFM_Summe_alle);
            // Copies the attributes of the first ID_TYPE 1 row into the summary record.
            Field("Kal").strVal = sKal;
            Field("Nutz").strVal = sNutz;
            Field("LATITUDE").strVal = sLat;
            Field("LONGITUDE").strVal = sLon;
            Field("WO_ID").lVal = lWO_ID;

            // The sample-size question must be asked again for every opening, and Calc must be
            // enabled before it is called.
            lTempGesStk = null;
            bCalcGesStk = true;
            // Recomputes Gesamt-FM and the group rows from the stored Gesamtstück before the user
            // edits it.
            Calc("STUECK_GES");
            CentralField.Focus();
            // Taken after Calc so it reflects the value the dialog actually shows.
            lOriginal = theApp.ConvertToLong(Field("STUECK_GES").lVal);
		}
		/// <summary>
		/// After the base calculation, scales the ID_TYPE 2 group rows to the entered Gesamtstück
		/// and writes Gesamt-FM. It leaves dsManteldaten positioned on the ID_TYPE 3 record.
		/// </summary>
		public override void Calc(string lastfield)
        {
			base.Calc(lastfield);
            // Only the Gesamtstück field triggers the extrapolation, and only while bCalcGesStk is
            // set.
            if ((lastfield == "STUECK_GES") && bCalcGesStk)
            {
                long? lGesStk = Field("STUECK_GES").lVal;

                // Stores the edited summary record before the query below replaces the rows of
                // dsManteldaten.
                Globals.theApp.dsManteldaten.SaveDs();
                // Example: Gesamtstück 300 over 120 measured pieces gives a factor of 2.5.
                float? factor = (float)theApp.ConvertToInt(Field("STUECK_GES").lVal) / Field("STUECK").lVal;

                // Ordered group rows of this pile, or of this pile and lot, the same set
                // InitDialog writes.
                if (Globals.bPolterListe)
                    Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " ORDER BY HA, HS, GKL, STKL");
                else
                    Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos + " ORDER BY HA, HS, GKL, STKL");
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    // Read copies the current row into the Field buffers, while Load keeps
                    // returning the stored value, which the comparison two lines below depends on.
                    Globals.theApp.dsManteldaten.Read();
                    // Adding 0.5 before the cast to long rounds half up: 7 pieces × 2.5 = 17.5 →
                    // 18; 33 FM × 2.5 = 82.5 → 83.
                    Globals.theApp.dsManteldaten.Field("STUECK_GES").lVal = (long)(((float)Globals.theApp.dsManteldaten.Field("STUECK").lVal * factor) + 0.5);
                    Globals.theApp.dsManteldaten.Field("FM_GES").lVal = (long)(((float)theApp.ConvertToDouble(Globals.theApp.dsManteldaten.Field("FM").lVal) * factor) + 0.5);
                    // A row with DU_STAT 1 or 3 whose extrapolated pieces or FM actually change is
                    // set to 2; unchanged rows and other states keep their value.
                    if (((Globals.theApp.dsManteldaten.Field("STUECK_GES").lVal != Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal) || (Globals.theApp.dsManteldaten.Field("FM_GES").lVal != Globals.theApp.dsManteldaten.Load("FM_GES").lVal)) && ((theApp.ConvertToInt(Globals.theApp.dsManteldaten.Field("DU_STAT").lVal) == 1) || (theApp.ConvertToInt(Globals.theApp.dsManteldaten.Field("DU_STAT").lVal) == 3)))
                        Globals.theApp.dsManteldaten.Field("DU_STAT").lVal = 2;
                    Globals.theApp.dsManteldaten.SaveDs();

                    Globals.theApp.dsManteldaten.MoveNext();
                }

                // Sum of the rounded group counts, which can miss the target because each row is
                // rounded on its own.
                long? lSTUECK_Summe_alle = 0;
                Globals.theApp.dsManteldaten.MoveFirst();
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    lSTUECK_Summe_alle += theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal);

                    Globals.theApp.dsManteldaten.MoveNext();
                }

                // Add one piece when the rounded sum is too small, remove one when it is too
                // large.
                int iKorr = 1;
                if (lSTUECK_Summe_alle > lGesStk)
                    iKorr = -1;
                // At most one pass per group row. Each pass changes one row and flags it in
                // KORR_STUECK, so no row is corrected twice.
                for (int i = 0; i < Globals.theApp.dsManteldaten.RecordCount; i++)
                {
                    // Example: rounded rows 18, 13 and 10 sum to 41 against 40; pass one lowers 18
                    // to 17, the sum equals 40 and the remaining passes do nothing.
                    if (lSTUECK_Summe_alle != lGesStk)
                    {
                        long lMaxStk = 0;
                        int iMaxIndex = -1;
                        Globals.theApp.dsManteldaten.MoveFirst();
                        while (!Globals.theApp.dsManteldaten.Eof)
                        {
                            // Picks the largest unflagged row; the strict comparison keeps the
                            // first of equal rows.
                            if ((Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal > lMaxStk) && (theApp.ConvertToInt(Globals.theApp.dsManteldaten.Load("KORR_STUECK").lVal) == 0))
                            {
                                // Rows holding a single piece are never picked, in either
                                // direction.
                                if (Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal > 1)
                                {
                                    lMaxStk = theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal);
                                    iMaxIndex = Globals.theApp.dsManteldaten.Index;
                                }
                            }
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                        // If no row qualifies, nothing changes and the sum stays off;
                        // btEnter_Click detects that through its own sum check.
                        if (iMaxIndex != -1)
                        {
                            Globals.theApp.dsManteldaten.Index = iMaxIndex;
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("STUECK_GES").lVal = Globals.theApp.dsManteldaten.Field("STUECK_GES").lVal + iKorr;
                            Globals.theApp.dsManteldaten.Field("KORR_STUECK").lVal = 1;
                            Globals.theApp.dsManteldaten.SaveDs();
                        }

                        // The sum is rebuilt after every correction, so each pass tests the
                        // current difference.
                        lSTUECK_Summe_alle = 0;
                        Globals.theApp.dsManteldaten.MoveFirst();
                        while (!Globals.theApp.dsManteldaten.Eof)
                        {
                            lSTUECK_Summe_alle += theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal);

                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                    }
                }

                // The corrected rows are summed into Gesamt-FM, and their KORR_STUECK flags are
                // cleared so the next Calc starts with every row eligible.
                long? lFM_Summe_alle = 0;
                Globals.theApp.dsManteldaten.MoveFirst();
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    lFM_Summe_alle += theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("FM_GES").lVal);

                    Globals.theApp.dsManteldaten.Read();
                    Globals.theApp.dsManteldaten.Field("KORR_STUECK").lVal = 0;
                    Globals.theApp.dsManteldaten.SaveDs();

                    Globals.theApp.dsManteldaten.MoveNext();
                }

                // Returns the dataset to the ID_TYPE 3 record so the form keeps editing the
                // summary record.
                if (Globals.bPolterListe)
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
                else
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                Globals.theApp.dsManteldaten.Read();
                // Gesamt-FM is the sum of the rounded row values, not the measured FM times the
                // factor.
                tbFM_GES.SetValue(lFM_Summe_alle);
            }
		}
		/// <summary>
		/// Validates, checks limits and the sample size, saves, and leaves for FormSelMantel only
		/// when the group rows add up to the entered total. Every early exit sets m_bChanged so
		/// group rows are written again.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			// Moving focus off the text box lets the edit in progress reach its field before it is
			// tested.
			Focus();

			// Walks the same configured fields Konfig laid out.
			for( int k=0; k<node_rundholz_eingabezeilen.SelectNodes( "Zeile" ).Count; k++ )
			{
                for( int i=0; i<node_rundholz_eingabezeilen.SelectNodes( "Zeile" )[k].SelectNodes( "Feld" ).Count; i++ )
				{
					TextBoxDb fld = null;
					MyLabel label = null;
                    string feldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;

					GetField( ref label, ref fld, feldname );

					// Fix fields are switched to Free when no value list is present, so the
					// emptiness test below applies to them.
					if( fld.FieldTest == TestFlags.Fix )
					{
                        string[] alst_list = null;
						if( alst_list == null || alst_list[0].Trim() == "" )
							fld.FieldTest = TestFlags.Free;
						else if( theApp.TextOffset( alst_list, fld.DbField.GetFormatedValue() ) == -1 || fld.DbField.IsEmpty )
						{
                            theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));

							fld.Focus();
                            Globals.theApp.formMantel.m_bChanged = true;
							return; // nicht weiter testen!
						}
					}

					// A Free field must hold a value; the first empty one stops the check.
					if(fld.FieldTest == TestFlags.Free && fld.DbField.IsEmpty )
					{
						theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", label.Text));
						fld.Focus();
                        Globals.theApp.formMantel.m_bChanged = true;
                        return; // nicht weiter testen!
					}
				}
			}

            // Load returns the stored Gesamtstück and Field the edited one. Equality later means
            // the record was already saved with this total.
            long? lStkOrg = Dataset.Load("STUECK_GES").lVal;
            long? lStk = Field("STUECK_GES").lVal;
            long? lLAGER_Summe_alle = Field("STUECK_GES").lVal;
            float? factor = (float)Field("STUECK_GES").lVal / Field("STUECK").lVal;
            // Upper bound of the extrapolated Gesamt-FM; the message refers to the piece count
            // because that is what drives it.
            if (Field("FM_GES").lVal > 999999)
            {
                theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Stück-Angabe zu hoch!"));
                tbSTUECK_GES.Focus();
                Globals.theApp.formMantel.m_bChanged = true;
                return;
            }
            // The total cannot be below the measured count, which would give a factor under 1;
            // both totals are zeroed to force new input.
            if (Field("STUECK_GES").lVal < Field("STUECK").lVal)
            {
                theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!"), theApp.GetKonfigString("Allgemein", "Abbruch"));
                tbSTUECK_GES.SetValue(0);
                tbFM_GES.SetValue(0);
                tbSTUECK_GES.Focus();
                Globals.theApp.formMantel.m_bChanged = true;
                return;
            }

            // Nothing changed since opening: leave without saving or recalculating.
            if (!Globals.theApp.formMantel.m_bChanged && Field("STUECK_GES").lVal == lOriginal)
            {
                Globals.theApp.id_Waldort = -2;
                bCalcGesStk = false;
                Globals.theApp.SwitchToForm("FormSelMantel");
                return;
            }
            // A changed summary record with DU_STAT 1 or 3 is set to 2, as Calc does for group
            // rows.
            if ((theApp.ConvertToInt(Field("DU_STAT").lVal) == 1) || (theApp.ConvertToInt(Field("DU_STAT").lVal) == 3))
                Field("DU_STAT").lVal = 2;

            // The sample-size check is skipped when the user already accepted this total.
            if (lTempGesStk != lStk)
            {
                // Required measured count by Gesamtstück: up to 500 → 25% but at least 50;
                // 501–1500 → 20% but at least 125; from 1501 → 15% but at least 300. Example: 400
                // → 100; 1000 → 200; 1600 → 300.
                double dMinimumStk = 0;
                if (Field("STUECK_GES").lVal <= 500)
                {
                    dMinimumStk = theApp.ConvertToDouble(Field("STUECK_GES").lVal) * 0.25;
                    if (dMinimumStk < 50)
                        dMinimumStk = 50;
                }
                if ((Field("STUECK_GES").lVal >= 501) && (Field("STUECK_GES").lVal <= 1500))
                {
                    dMinimumStk = theApp.ConvertToDouble(Field("STUECK_GES").lVal) * 0.20;
                    if (dMinimumStk < 125)
                        dMinimumStk = 125;
                }
                if (Field("STUECK_GES").lVal >= 1501)
                {
                    dMinimumStk = theApp.ConvertToDouble(Field("STUECK_GES").lVal) * 0.15;
                    if (dMinimumStk < 300)
                        dMinimumStk = 300;
                }
                // Values below 1 are not matched by any band and leave the minimum at 0.
                if (Field("STUECK").lVal < dMinimumStk)
                {
                    // iStichprobenumfang 1 blocks, 2 asks and remembers a yes in lTempGesStk; any
                    // other value skips the check.
                    if (Globals.theApp.iStichprobenumfang == 1)
                    {
                        theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Stichprobenumfang zu gering!"), theApp.GetKonfigString("Allgemein", "Abbruch"));
                        tbSTUECK_GES.Focus();
                        Globals.theApp.formMantel.m_bChanged = true;
                        return;
                    }
                    else if (Globals.theApp.iStichprobenumfang == 2)
                    {
                        if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Stichprobenumfang zu gering! Möchten Sie fortfahren?"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
                        {
                            tbSTUECK_GES.Focus();
                            Globals.theApp.formMantel.m_bChanged = true;
                            return;
                        }
                        else
                            lTempGesStk = lStk;
                    }
                }
            }



            // Only after a successful save are the group rows re-summed to confirm the
            // distribution.
            if (SaveDs())
            {
                if (Globals.bPolterListe)
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                else
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                // Sum of STUECK_GES over the group rows as Calc left them.
                lLAGER_Summe_alle = 0;
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    lLAGER_Summe_alle += Globals.theApp.dsManteldaten.Load("STUECK_GES").lVal;

                    Globals.theApp.dsManteldaten.MoveNext();
                }

                if (Globals.bPolterListe)
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
                else
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                Read();
                // A mismatch means the single-piece correction could not reach the total. The
                // stored total is restored, recalculated and saved again.
                if (lLAGER_Summe_alle != lStk)
                {
                    theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Rundungsdifferenz aufgetreten, es müssen mehr oder weniger Stämme vermessen werden!"), theApp.GetKonfigString("Allgemein", "Abbruch"));
                    tbSTUECK_GES.SetValue(lOriginal);
                    Calc("STUECK_GES");
                    SaveDs();
                    tbSTUECK_GES.Focus();
                }
                else
                {
                    // Finishes only when the stored total already equalled the entered one.
                    // Otherwise the first Enter just saves, and a second Enter with the same value
                    // completes.
                    if (lStkOrg == lStk)
                    {
                        theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
                        // Records the summary row as the selected one in the header dataset before
                        // switching forms.
                        Globals.theApp.id_Mantel = Dataset.Identity;
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_MV").lVal = Globals.theApp.id_Mantel;
                        Globals.theApp.dsKopfdaten.SaveDs();
                        Globals.theApp.id_Waldort = -2;
                        bCalcGesStk = false;
                        Globals.theApp.SwitchToForm("FormSelMantel");
                    }
                    else
                        CentralField.Focus();
                }
            }
		}
		/// <summary>
		/// Leaves back to the measurement form without saving; clearing bCalcGesStk keeps Calc
		/// inactive.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = -2;
            bCalcGesStk = false;
            Globals.theApp.SwitchToForm("FormMantel");
		}
		/// <summary>
		/// Maps a configured German field name to its text box and label. An unknown name leaves
		/// both references as the caller passed them.
		/// </summary>
		void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			switch( name )
			{
				case "Polter":
					field = tbPOLTER;
                    label = lbPOLTER;
					break;
                case "Los":
                    field = tbLOS;
                    label = lbLOS;
                    break;
                case "Stück":
					field = tbSTUECK;
                    label = lbSTUECK;
					break;
                case "Festmeter":
					field = tbFM;
                    label = lbFM;
					break;
				case "Gesamtstück":
					field = tbSTUECK_GES;
                    label = lbSTUECK_GES;
					break;
				case "Gesamt-FM":
					field = tbFM_GES;
                    label = lbFM_GES;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Applies the Mantelvermessung settings of Globals.node_konfig to the top bar. It then
		/// lays out the MV_Hochrechnung rows and stores them for btEnter_Click.
		/// </summary>
		void Konfig()
		{
			System.Xml.XmlNode node;

			// The configuration nodes are read without checks, so every node named here must
			// exist.
			node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");

			System.Xml.XmlNode hintergrund = node.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");
			System.Xml.XmlNode toppanel = node.SelectSingleNode("Top-Leiste");
			System.Xml.XmlNode anz_toppanel = toppanel.SelectSingleNode("Anzeige_Top-Leiste");
            System.Xml.XmlNode anz_icon = toppanel.SelectSingleNode("Anzeige_Icon");
            System.Xml.XmlNode anz_maskname = toppanel.SelectSingleNode("Anzeige_Maskenname");
            System.Xml.XmlNode anz_listname = toppanel.SelectSingleNode("Anzeige_Listenname");
            System.Xml.XmlNode anz_datum = toppanel.SelectSingleNode("Anzeige_Datum");
			System.Xml.XmlNode anz_zeit = toppanel.SelectSingleNode("Anzeige_Zeit");
			System.Xml.XmlNode anz_akku = toppanel.SelectSingleNode("Anzeige_Akku");
			System.Xml.XmlNode anz_groesse = toppanel.SelectSingleNode("Anzeige_Minimieren");

			// "Standard" keeps the inherited background colour.
			if( hintergrund.InnerText != "Standard" )
				BackColor = ClassAppBase.GetColor( hintergrund.InnerText );

			if( anz_toppanel.InnerText == "0" )
                panelTop.Visible = false;
			else
                panelTop.Visible = true;

            // Without the icon the header starts at the left edge.
            if (anz_icon.InnerText == "0")
            {
                iconForm.Visible = false;
                lbHeader.Left = 0;
            }
            else
                iconForm.Visible = true;

            // The list name, when enabled, shows the header even if the mask name is off.
            if (anz_maskname.InnerText == "0")
            {
                lbHeader.Visible = false;
                bShowHeader = false;
            }
            else
            {
                lbHeader.Visible = true;
                bShowHeader = true;
            }

            if (anz_listname.InnerText == "1")
            {
                bShowListenname = true;
                lbHeader.Visible = true;
            }
            else
                bShowListenname = false;

            // Start from the base positions; the steps below only shift them right.
            lbDateTime.Left = iLeft1;
            progressBar1.Left = iLeft2;

            // Hiding the minimise button is only possible in full screen, and its width moves the
            // battery bar and date label right.
            if (theApp.bFullScreen)
            {
                if (anz_groesse.InnerText == "0")
                {
                    btMin.Visible = false;
                    progressBar1.Left += btMin.Width;
                    lbDateTime.Left += btMin.Width;
                }
                else
                    btMin.Visible = true;
            }

            // Without the battery bar the date label sits 10 scaled pixels from the right edge if
            // the minimise button is hidden; otherwise it takes over the bar's space.
            if (anz_akku.InnerText == "0")
            {
                progressBar1.Visible = false;
                if (!btMin.Visible)
                    lbDateTime.Left = theApp.iWidth - lbDateTime.Width - (int)(10 * theApp.fFactorX);
                else
                    lbDateTime.Left += progressBar1.Width;
            }
            else
                progressBar1.Visible = true;

			// Date adds 2 and time adds 1, so the value ranges from 0 (neither) to 3 (both).
			iDateTimeVisible = 0;
			if( anz_datum.InnerText == "1" )
				iDateTimeVisible += 2;
			if( anz_zeit.InnerText == "1" )
				iDateTimeVisible++;
			if( iDateTimeVisible == 0 )
				lbDateTime.Visible = false;
			else
                lbDateTime.Visible = true;

            // The header stretches up to the first visible element on its right.
            if (lbDateTime.Visible)
                lbHeader.Width = lbDateTime.Left - lbHeader.Left;
            else
                lbHeader.Width = progressBar1.Left - lbHeader.Left;

            node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung");
            // Every box starts with Page 0x8000; only Anzeigeebene 1 to 4 below replace that
            // value.
            tbPOLTER.Page = 0x8000;
            tbLOS.Page = 0x8000;
            tbSTUECK.Page = 0x8000;
            tbFM_GES.Page = 0x8000;
            tbSTUECK_GES.Page = 0x8000;
            tbFM.Page = 0x8000;
            node_rundholz_eingabezeilen = node.SelectSingleNode("Eingabezeilen");

            // Tab order follows configuration order across all rows.
            int tab_index=0;
            int top=0;
            int iHeight=0;
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                System.Xml.XmlNode zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                System.Xml.XmlNode anzebeb = zeile.SelectSingleNode("Anzeigeebene");
                System.Xml.XmlNode position = zeile.SelectSingleNode("Position");
                System.Xml.XmlNode zeilenhoehe = zeile.SelectSingleNode("Zeilenhoehe");
                System.Xml.XmlNodeList felder = zeile.SelectNodes("Feld");
                int fieldleft = 0;
                // Heights are thousandths of iDefaultHeight, scaled by fFactorY. Example: 125 of
                // 320 gives 40 before scaling.
                iHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(zeilenhoehe.InnerText) / 1000);
                iHeight = (int)(iHeight * theApp.fFactorY);
                top = panelTop.Bottom;
                int h = iHeight;
                // For each position k before this row's position, the height of the last row in
                // document order whose position is at most k is added. With none, this row's own
                // height is used. Example: a position 3 row below position 1 and 2 rows of 40 and
                // 50 starts 90 below the top bar.
                for (int k = 1; k < theApp.ConvertToInt(position.InnerText); k++)
                {
                    for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
                    {
                        if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText) <= k)
                        {
                            h = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
                            h = (int)(h * theApp.fFactorY);
                        }
                    }
                    top += h;
                }
                for (int j = 0; j < felder.Count; j++)
                {
                    // Preset so an unknown field name still yields a box; the label stays null and
                    // only the box is placed.
                    TextBoxDb fld = tbPOLTER;
                    MyLabel label = null;
                    string feldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;

                    GetField(ref label, ref fld, feldname);

                    fld.TabIndex = tab_index++;

                    float fSize;
                    if(label != null)
                    {
                        // Configured font sizes are scaled by fFactorFont and then by 0.6; an
                        // empty label colour node is passed to GetColor as is.
                        fSize = (float)theApp.ConvertToInt(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
                        fSize *= 0.6f;
                        label.Font = new System.Drawing.Font(theApp.FontGeneral, fSize, FontStyle.Bold);
                        label.ForeColor = label.DisabledForeColor = label.PressedForeColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                        label.BackColor = label.FocusedBackColor = label.PressedBackColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                        label.Text = felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                    }

                    fSize = (float)theApp.ConvertToInt(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
                    fSize *= 0.6f;
                    fld.Font = new System.Drawing.Font(theApp.FontGeneral, fSize, FontStyle.Bold);
                    fld.ForeColor = fld.DisabledForeColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
                    // Empty background and alignment values keep what the designer set.
                    if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        fld.BackColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
                    if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                    {
                        if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            fld.TextAlign = HorizontalAlignment.Left;
                        else if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            fld.TextAlign = HorizontalAlignment.Right;
                        else if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            fld.TextAlign = HorizontalAlignment.Center;
                    }
                    if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                    {
                        if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                            fld.Enabled = true;
                        else if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                            fld.Enabled = false;
                    }
                    if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                    {
                        if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                            fld.FieldTest = TestFlags.None;
                        else if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                            fld.FieldTest = TestFlags.Fix;
                        else if(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                            fld.FieldTest = TestFlags.Free;
                    }
                    // Anzeigeebene 1, 2, 3, 4 map to page bits 1, 2, 4, 8.
                    if(anzebeb.InnerText == "1")
                        fld.Page = 1;
                    if(anzebeb.InnerText == "2")
                        fld.Page = 2;
                    if(anzebeb.InnerText == "3")
                        fld.Page = 4;
                    if(anzebeb.InnerText == "4")
                        fld.Page = 8;


                    // Widths are thousandths of iDefaultWidth rounded half up, then scaled by
                    // fFactorX. Example: 250 of 480 gives 120.
                    int w = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                    w = (int)(w * theApp.fFactorX);
                    int w1 = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                    w1 = (int)(w1 * theApp.fFactorX);
                    if (label != null)
                    {
                        // Label then box are placed left to right, each starting where the
                        // previous one ended.
                        label.Bounds = new System.Drawing.Rectangle(fieldleft, top, w, iHeight);
                        fieldleft += w;
                    }                        
                    fld.Bounds = new System.Drawing.Rectangle(fieldleft, top, w1, iHeight);
                    fieldleft += w1;
                }
            }
		}
        #endregion
    }
}
