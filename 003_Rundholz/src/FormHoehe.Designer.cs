using System;
using System.Drawing;
using Sense;

namespace Rundholz
{
	partial class FormHoehe
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btHochrechnung = new Sense.ButtonKeyb();
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            this.lbSEKTION = new Sense.MyLabel();
            this.tbSEKTION = new Sense.TextBoxDb();
            this.lbHOEHE = new Sense.MyLabel();
            this.tbHOEHE = new Sense.TextBoxDb();
            this.btMantelUeber = new Sense.ButtonKeyb();
            this.btMantelNeu = new Sense.ButtonKeyb();
            this.btSchichtholz = new Sense.ButtonKeyb();
            this.btRundholz = new Sense.ButtonKeyb();
            this.btVorbelegUeber = new Sense.ButtonKeyb();
            this.btListenkopf1 = new Sense.ButtonKeyb();
            this.btListenkopf6 = new Sense.ButtonKeyb();
            this.btListenkopf5 = new Sense.ButtonKeyb();
            this.btListenkopf4 = new Sense.ButtonKeyb();
            this.btListenkopf3 = new Sense.ButtonKeyb();
            this.btListenkopf2 = new Sense.ButtonKeyb();
            this.lbTEIL = new Sense.MyLabel();
            this.tbTEIL = new Sense.TextBoxDb();
            this.lbSEKT_LANG = new Sense.MyLabel();
            this.tbSEKT_LANG = new Sense.TextBoxDb();
            this.btDatensicherung = new Sense.ButtonKeyb();
            this.lbLANG_v = new Sense.MyLabel();
            this.tbLANG_v = new Sense.TextBoxDb();
            this.lbLANG_h = new Sense.MyLabel();
            this.tbLANG_h = new Sense.TextBoxDb();
            this.lbLANG_Av = new Sense.MyLabel();
            this.tbLANG_Av = new Sense.TextBoxDb();
            this.lbLANG_Ah = new Sense.MyLabel();
            this.tbLANG_Ah = new Sense.TextBoxDb();
            this.lbLANG_A = new Sense.MyLabel();
            this.tbLANG_A = new Sense.TextBoxDb();
            this.lbLANG_Bv = new Sense.MyLabel();
            this.tbLANG_Bv = new Sense.TextBoxDb();
            this.lbLANG_Bh = new Sense.MyLabel();
            this.tbLANG_Bh = new Sense.TextBoxDb();
            this.lbLANG_B = new Sense.MyLabel();
            this.tbLANG_B = new Sense.TextBoxDb();
            this.lbUFakt = new Sense.MyLabel();
            this.tbUFakt = new Sense.TextBoxDb();
            this.lbRFakt = new Sense.MyLabel();
            this.tbRFakt = new Sense.TextBoxDb();
            this.btLoeschen = new Sense.ButtonKeyb();
            this.SuspendLayout();
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(249, 190);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = 1;
            this.btEnde.TabIndex = 106;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(249, 149);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = 1;
            this.btAnfang.TabIndex = 105;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // btHochrechnung
            // 
            this.btHochrechnung.Active = true;
            this.btHochrechnung.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btHochrechnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btHochrechnung.Location = new System.Drawing.Point(115, 149);
            this.btHochrechnung.Name = "btHochrechnung";
            this.btHochrechnung.Size = new System.Drawing.Size(97, 35);
            this.btHochrechnung.Style = 1;
            this.btHochrechnung.TabIndex = 104;
            this.btHochrechnung.TabStop = false;
            this.btHochrechnung.Text = "Hochrechnung";
            this.btHochrechnung.Click += new System.EventHandler(this.btHochrechnung_Click);
            // 
            // lbPOLTER
            // 
            this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbPOLTER.Enabled = false;
            this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER.Location = new System.Drawing.Point(38, 2);
            this.lbPOLTER.Name = "lbPOLTER";
            this.lbPOLTER.Size = new System.Drawing.Size(85, 22);
            this.lbPOLTER.Style = 2;
            this.lbPOLTER.TabIndex = 101;
            this.lbPOLTER.Text = "PNr";
            this.lbPOLTER.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPOLTER
            // 
            this.tbPOLTER.AfterInputField = null;
            this.tbPOLTER.AutoNext = true;
            this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER.Caret = 0;
            this.tbPOLTER.ClipboardEnabled = false;
            this.tbPOLTER.DbField = null;
            this.tbPOLTER.DecimalPlaces = 0;
            this.tbPOLTER.FieldPreset = false;
            this.tbPOLTER.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER.FixedEntry = false;
            this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER.ForeColor = System.Drawing.Color.White;
            this.tbPOLTER.Keyboard = null;
            this.tbPOLTER.Label = null;
            this.tbPOLTER.LengthFieldDecimals = 1;
            this.tbPOLTER.Location = new System.Drawing.Point(41, 71);
            this.tbPOLTER.Name = "tbPOLTER";
            this.tbPOLTER.Page = ((uint)(0u));
            this.tbPOLTER.PointInput = true;
            this.tbPOLTER.Size = new System.Drawing.Size(82, 25);
            this.tbPOLTER.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbPOLTER.TabIndex = 100;
            this.tbPOLTER.TabStop = false;
            this.tbPOLTER.ValidateFor = Sense.ValidationType.Text;
            this.tbPOLTER.Visible = false;
            // 
            // lbSEKTION
            // 
            this.lbSEKTION.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbSEKTION.Enabled = false;
            this.lbSEKTION.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSEKTION.Location = new System.Drawing.Point(151, 2);
            this.lbSEKTION.Name = "lbSEKTION";
            this.lbSEKTION.Size = new System.Drawing.Size(48, 22);
            this.lbSEKTION.Style = 2;
            this.lbSEKTION.TabIndex = 99;
            this.lbSEKTION.Text = "Sektion";
            this.lbSEKTION.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSEKTION
            // 
            this.tbSEKTION.AfterInputField = null;
            this.tbSEKTION.AutoNext = true;
            this.tbSEKTION.BackColor = System.Drawing.SystemColors.Window;
            this.tbSEKTION.Caret = 0;
            this.tbSEKTION.ClipboardEnabled = false;
            this.tbSEKTION.DbField = null;
            this.tbSEKTION.DecimalPlaces = 0;
            this.tbSEKTION.Enabled = false;
            this.tbSEKTION.FieldPreset = false;
            this.tbSEKTION.FieldTest = Sense.TestFlags.None;
            this.tbSEKTION.FixedEntry = false;
            this.tbSEKTION.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSEKTION.ForeColor = System.Drawing.Color.White;
            this.tbSEKTION.Keyboard = null;
            this.tbSEKTION.Label = null;
            this.tbSEKTION.LengthFieldDecimals = 1;
            this.tbSEKTION.Location = new System.Drawing.Point(151, 71);
            this.tbSEKTION.Name = "tbSEKTION";
            this.tbSEKTION.Page = ((uint)(0u));
            this.tbSEKTION.PointInput = true;
            this.tbSEKTION.Size = new System.Drawing.Size(45, 25);
            this.tbSEKTION.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbSEKTION.TabIndex = 98;
            this.tbSEKTION.TabStop = false;
            this.tbSEKTION.ValidateFor = Sense.ValidationType.Text;
            this.tbSEKTION.Visible = false;
            // 
            // lbHOEHE
            // 
            this.lbHOEHE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbHOEHE.Enabled = false;
            this.lbHOEHE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHOEHE.Location = new System.Drawing.Point(208, 1);
            this.lbHOEHE.Name = "lbHOEHE";
            this.lbHOEHE.Size = new System.Drawing.Size(72, 22);
            this.lbHOEHE.Style = 2;
            this.lbHOEHE.TabIndex = 97;
            this.lbHOEHE.Text = "Höhe";
            this.lbHOEHE.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHOEHE
            // 
            this.tbHOEHE.AfterInputField = null;
            this.tbHOEHE.AutoNext = true;
            this.tbHOEHE.BackColor = System.Drawing.SystemColors.Window;
            this.tbHOEHE.Caret = 0;
            this.tbHOEHE.ClipboardEnabled = false;
            this.tbHOEHE.DbField = null;
            this.tbHOEHE.DecimalPlaces = 0;
            this.tbHOEHE.FieldPreset = false;
            this.tbHOEHE.FieldTest = Sense.TestFlags.None;
            this.tbHOEHE.FixedEntry = false;
            this.tbHOEHE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHOEHE.ForeColor = System.Drawing.Color.White;
            this.tbHOEHE.Keyboard = null;
            this.tbHOEHE.Label = null;
            this.tbHOEHE.LengthFieldDecimals = 1;
            this.tbHOEHE.Location = new System.Drawing.Point(212, 70);
            this.tbHOEHE.Name = "tbHOEHE";
            this.tbHOEHE.Page = ((uint)(0u));
            this.tbHOEHE.PointInput = false;
            this.tbHOEHE.Size = new System.Drawing.Size(63, 25);
            this.tbHOEHE.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbHOEHE.TabIndex = 96;
            this.tbHOEHE.TabStop = false;
            this.tbHOEHE.ValidateFor = Sense.ValidationType.Text;
            this.tbHOEHE.Visible = false;
            // 
            // btMantelUeber
            // 
            this.btMantelUeber.Active = true;
            this.btMantelUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btMantelUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btMantelUeber.Location = new System.Drawing.Point(37, 316);
            this.btMantelUeber.Name = "btMantelUeber";
            this.btMantelUeber.Size = new System.Drawing.Size(86, 22);
            this.btMantelUeber.Style = 1;
            this.btMantelUeber.TabIndex = 170;
            this.btMantelUeber.TabStop = false;
            this.btMantelUeber.Text = "Mantel-Über";
            this.btMantelUeber.Click += new System.EventHandler(this.btMantelUeber_Click);
            // 
            // btMantelNeu
            // 
            this.btMantelNeu.Active = true;
            this.btMantelNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btMantelNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btMantelNeu.Location = new System.Drawing.Point(37, 296);
            this.btMantelNeu.Name = "btMantelNeu";
            this.btMantelNeu.Size = new System.Drawing.Size(86, 22);
            this.btMantelNeu.Style = 1;
            this.btMantelNeu.TabIndex = 169;
            this.btMantelNeu.TabStop = false;
            this.btMantelNeu.Text = "Mantel-Neu";
            this.btMantelNeu.Click += new System.EventHandler(this.btMantelNeu_Click);
            // 
            // btSchichtholz
            // 
            this.btSchichtholz.Active = true;
            this.btSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSchichtholz.Location = new System.Drawing.Point(37, 275);
            this.btSchichtholz.Name = "btSchichtholz";
            this.btSchichtholz.Size = new System.Drawing.Size(86, 22);
            this.btSchichtholz.Style = 1;
            this.btSchichtholz.TabIndex = 168;
            this.btSchichtholz.TabStop = false;
            this.btSchichtholz.Text = "Schichtholz";
            this.btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);
            // 
            // btRundholz
            // 
            this.btRundholz.Active = true;
            this.btRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btRundholz.Location = new System.Drawing.Point(37, 256);
            this.btRundholz.Name = "btRundholz";
            this.btRundholz.Size = new System.Drawing.Size(86, 22);
            this.btRundholz.Style = 1;
            this.btRundholz.TabIndex = 167;
            this.btRundholz.TabStop = false;
            this.btRundholz.Text = "Rundholz";
            this.btRundholz.Click += new System.EventHandler(this.btRundholz_Click);
            // 
            // btVorbelegUeber
            // 
            this.btVorbelegUeber.Active = true;
            this.btVorbelegUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btVorbelegUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btVorbelegUeber.Location = new System.Drawing.Point(37, 235);
            this.btVorbelegUeber.Name = "btVorbelegUeber";
            this.btVorbelegUeber.Size = new System.Drawing.Size(86, 22);
            this.btVorbelegUeber.Style = 1;
            this.btVorbelegUeber.TabIndex = 166;
            this.btVorbelegUeber.TabStop = false;
            this.btVorbelegUeber.Text = "Vorbeleg-Über";
            this.btVorbelegUeber.Click += new System.EventHandler(this.btVorbelegUeber_Click);
            // 
            // btListenkopf1
            // 
            this.btListenkopf1.Active = true;
            this.btListenkopf1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf1.Location = new System.Drawing.Point(129, 207);
            this.btListenkopf1.Name = "btListenkopf1";
            this.btListenkopf1.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf1.Style = 1;
            this.btListenkopf1.TabIndex = 165;
            this.btListenkopf1.TabStop = false;
            this.btListenkopf1.Text = "Listenkopf1";
            this.btListenkopf1.Click += new System.EventHandler(this.btListenkopf1_Click);
            // 
            // btListenkopf6
            // 
            this.btListenkopf6.Active = true;
            this.btListenkopf6.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf6.Location = new System.Drawing.Point(137, 316);
            this.btListenkopf6.Name = "btListenkopf6";
            this.btListenkopf6.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf6.Style = 1;
            this.btListenkopf6.TabIndex = 188;
            this.btListenkopf6.TabStop = false;
            this.btListenkopf6.Text = "Listenkopf6";
            this.btListenkopf6.Click += new System.EventHandler(this.btListenkopf6_Click);
            // 
            // btListenkopf5
            // 
            this.btListenkopf5.Active = true;
            this.btListenkopf5.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf5.Location = new System.Drawing.Point(137, 291);
            this.btListenkopf5.Name = "btListenkopf5";
            this.btListenkopf5.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf5.Style = 1;
            this.btListenkopf5.TabIndex = 187;
            this.btListenkopf5.TabStop = false;
            this.btListenkopf5.Text = "Listenkopf5";
            this.btListenkopf5.Click += new System.EventHandler(this.btListenkopf5_Click);
            // 
            // btListenkopf4
            // 
            this.btListenkopf4.Active = true;
            this.btListenkopf4.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf4.Location = new System.Drawing.Point(137, 270);
            this.btListenkopf4.Name = "btListenkopf4";
            this.btListenkopf4.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf4.Style = 1;
            this.btListenkopf4.TabIndex = 186;
            this.btListenkopf4.TabStop = false;
            this.btListenkopf4.Text = "Listenkopf4";
            this.btListenkopf4.Click += new System.EventHandler(this.btListenkopf4_Click);
            // 
            // btListenkopf3
            // 
            this.btListenkopf3.Active = true;
            this.btListenkopf3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf3.Location = new System.Drawing.Point(137, 250);
            this.btListenkopf3.Name = "btListenkopf3";
            this.btListenkopf3.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf3.Style = 1;
            this.btListenkopf3.TabIndex = 185;
            this.btListenkopf3.TabStop = false;
            this.btListenkopf3.Text = "Listenkopf3";
            this.btListenkopf3.Click += new System.EventHandler(this.btListenkopf3_Click);
            // 
            // btListenkopf2
            // 
            this.btListenkopf2.Active = true;
            this.btListenkopf2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btListenkopf2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btListenkopf2.Location = new System.Drawing.Point(137, 229);
            this.btListenkopf2.Name = "btListenkopf2";
            this.btListenkopf2.Size = new System.Drawing.Size(75, 22);
            this.btListenkopf2.Style = 1;
            this.btListenkopf2.TabIndex = 184;
            this.btListenkopf2.TabStop = false;
            this.btListenkopf2.Text = "Listenkopf2";
            this.btListenkopf2.Click += new System.EventHandler(this.btListenkopf2_Click);
            // 
            // lbTEIL
            // 
            this.lbTEIL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbTEIL.Enabled = false;
            this.lbTEIL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbTEIL.Location = new System.Drawing.Point(293, 2);
            this.lbTEIL.Name = "lbTEIL";
            this.lbTEIL.Size = new System.Drawing.Size(72, 22);
            this.lbTEIL.Style = 2;
            this.lbTEIL.TabIndex = 190;
            this.lbTEIL.Text = "Teil";
            this.lbTEIL.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbTEIL
            // 
            this.tbTEIL.AfterInputField = null;
            this.tbTEIL.AutoNext = true;
            this.tbTEIL.BackColor = System.Drawing.SystemColors.Window;
            this.tbTEIL.Caret = 0;
            this.tbTEIL.ClipboardEnabled = false;
            this.tbTEIL.DbField = null;
            this.tbTEIL.DecimalPlaces = 0;
            this.tbTEIL.FieldPreset = false;
            this.tbTEIL.FieldTest = Sense.TestFlags.None;
            this.tbTEIL.FixedEntry = false;
            this.tbTEIL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbTEIL.ForeColor = System.Drawing.Color.White;
            this.tbTEIL.Keyboard = null;
            this.tbTEIL.Label = null;
            this.tbTEIL.LengthFieldDecimals = 1;
            this.tbTEIL.Location = new System.Drawing.Point(297, 71);
            this.tbTEIL.Name = "tbTEIL";
            this.tbTEIL.Page = ((uint)(0u));
            this.tbTEIL.PointInput = true;
            this.tbTEIL.Size = new System.Drawing.Size(63, 25);
            this.tbTEIL.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbTEIL.TabIndex = 189;
            this.tbTEIL.TabStop = false;
            this.tbTEIL.ValidateFor = Sense.ValidationType.Text;
            this.tbTEIL.Visible = false;
            // 
            // lbSEKT_LANG
            // 
            this.lbSEKT_LANG.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbSEKT_LANG.Enabled = false;
            this.lbSEKT_LANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSEKT_LANG.Location = new System.Drawing.Point(371, 2);
            this.lbSEKT_LANG.Name = "lbSEKT_LANG";
            this.lbSEKT_LANG.Size = new System.Drawing.Size(81, 22);
            this.lbSEKT_LANG.Style = 2;
            this.lbSEKT_LANG.TabIndex = 192;
            this.lbSEKT_LANG.Text = "Sektionslänge";
            this.lbSEKT_LANG.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSEKT_LANG
            // 
            this.tbSEKT_LANG.AfterInputField = null;
            this.tbSEKT_LANG.AutoNext = true;
            this.tbSEKT_LANG.BackColor = System.Drawing.SystemColors.Window;
            this.tbSEKT_LANG.Caret = 0;
            this.tbSEKT_LANG.ClipboardEnabled = false;
            this.tbSEKT_LANG.DbField = null;
            this.tbSEKT_LANG.DecimalPlaces = 0;
            this.tbSEKT_LANG.FieldPreset = false;
            this.tbSEKT_LANG.FieldTest = Sense.TestFlags.None;
            this.tbSEKT_LANG.FixedEntry = false;
            this.tbSEKT_LANG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSEKT_LANG.ForeColor = System.Drawing.Color.White;
            this.tbSEKT_LANG.Keyboard = null;
            this.tbSEKT_LANG.Label = null;
            this.tbSEKT_LANG.LengthFieldDecimals = 1;
            this.tbSEKT_LANG.Location = new System.Drawing.Point(375, 71);
            this.tbSEKT_LANG.Name = "tbSEKT_LANG";
            this.tbSEKT_LANG.Page = ((uint)(0u));
            this.tbSEKT_LANG.PointInput = true;
            this.tbSEKT_LANG.Size = new System.Drawing.Size(63, 25);
            this.tbSEKT_LANG.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbSEKT_LANG.TabIndex = 191;
            this.tbSEKT_LANG.TabStop = false;
            this.tbSEKT_LANG.ValidateFor = Sense.ValidationType.Text;
            this.tbSEKT_LANG.Visible = false;
            // 
            // btDatensicherung
            // 
            this.btDatensicherung.Active = true;
            this.btDatensicherung.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDatensicherung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDatensicherung.Location = new System.Drawing.Point(252, 270);
            this.btDatensicherung.Name = "btDatensicherung";
            this.btDatensicherung.Size = new System.Drawing.Size(113, 22);
            this.btDatensicherung.Style = 1;
            this.btDatensicherung.TabIndex = 208;
            this.btDatensicherung.TabStop = false;
            this.btDatensicherung.Text = "Datensicherung";
            this.btDatensicherung.Click += new System.EventHandler(this.btDatensicherung_Click);
            // 
            // lbLANG_v
            // 
            this.lbLANG_v.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_v.Enabled = false;
            this.lbLANG_v.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_v.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_v.Name = "lbLANG_v";
            this.lbLANG_v.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_v.Style = 2;
            this.lbLANG_v.TabIndex = 192;
            this.lbLANG_v.Text = "Sektionslänge";
            this.lbLANG_v.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_v
            // 
            this.tbLANG_v.AfterInputField = null;
            this.tbLANG_v.AutoNext = true;
            this.tbLANG_v.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_v.Caret = 0;
            this.tbLANG_v.ClipboardEnabled = false;
            this.tbLANG_v.DbField = null;
            this.tbLANG_v.DecimalPlaces = 0;
            this.tbLANG_v.FieldPreset = false;
            this.tbLANG_v.FieldTest = Sense.TestFlags.None;
            this.tbLANG_v.FixedEntry = false;
            this.tbLANG_v.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_v.ForeColor = System.Drawing.Color.White;
            this.tbLANG_v.Keyboard = null;
            this.tbLANG_v.Label = null;
            this.tbLANG_v.LengthFieldDecimals = 1;
            this.tbLANG_v.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_v.Name = "tbLANG_v";
            this.tbLANG_v.Page = ((uint)(0u));
            this.tbLANG_v.PointInput = true;
            this.tbLANG_v.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_v.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_v.TabIndex = 191;
            this.tbLANG_v.TabStop = false;
            this.tbLANG_v.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_v.Visible = false;
            // 
            // lbLANG_h
            // 
            this.lbLANG_h.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_h.Enabled = false;
            this.lbLANG_h.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_h.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_h.Name = "lbLANG_h";
            this.lbLANG_h.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_h.Style = 2;
            this.lbLANG_h.TabIndex = 192;
            this.lbLANG_h.Text = "Sektionslänge";
            this.lbLANG_h.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_h
            // 
            this.tbLANG_h.AfterInputField = null;
            this.tbLANG_h.AutoNext = true;
            this.tbLANG_h.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_h.Caret = 0;
            this.tbLANG_h.ClipboardEnabled = false;
            this.tbLANG_h.DbField = null;
            this.tbLANG_h.DecimalPlaces = 0;
            this.tbLANG_h.FieldPreset = false;
            this.tbLANG_h.FieldTest = Sense.TestFlags.None;
            this.tbLANG_h.FixedEntry = false;
            this.tbLANG_h.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_h.ForeColor = System.Drawing.Color.White;
            this.tbLANG_h.Keyboard = null;
            this.tbLANG_h.Label = null;
            this.tbLANG_h.LengthFieldDecimals = 1;
            this.tbLANG_h.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_h.Name = "tbLANG_h";
            this.tbLANG_h.Page = ((uint)(0u));
            this.tbLANG_h.PointInput = true;
            this.tbLANG_h.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_h.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_h.TabIndex = 191;
            this.tbLANG_h.TabStop = false;
            this.tbLANG_h.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_h.Visible = false;
            // 
            // lbLANG_Av
            // 
            this.lbLANG_Av.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_Av.Enabled = false;
            this.lbLANG_Av.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_Av.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_Av.Name = "lbLANG_Av";
            this.lbLANG_Av.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_Av.Style = 2;
            this.lbLANG_Av.TabIndex = 192;
            this.lbLANG_Av.Text = "Sektionslänge";
            this.lbLANG_Av.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_Av
            // 
            this.tbLANG_Av.AfterInputField = null;
            this.tbLANG_Av.AutoNext = true;
            this.tbLANG_Av.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_Av.Caret = 0;
            this.tbLANG_Av.ClipboardEnabled = false;
            this.tbLANG_Av.DbField = null;
            this.tbLANG_Av.DecimalPlaces = 0;
            this.tbLANG_Av.FieldPreset = false;
            this.tbLANG_Av.FieldTest = Sense.TestFlags.None;
            this.tbLANG_Av.FixedEntry = false;
            this.tbLANG_Av.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_Av.ForeColor = System.Drawing.Color.White;
            this.tbLANG_Av.Keyboard = null;
            this.tbLANG_Av.Label = null;
            this.tbLANG_Av.LengthFieldDecimals = 1;
            this.tbLANG_Av.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_Av.Name = "tbLANG_Av";
            this.tbLANG_Av.Page = ((uint)(0u));
            this.tbLANG_Av.PointInput = true;
            this.tbLANG_Av.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_Av.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_Av.TabIndex = 191;
            this.tbLANG_Av.TabStop = false;
            this.tbLANG_Av.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_Av.Visible = false;
            // 
            // lbLANG_Ah
            // 
            this.lbLANG_Ah.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_Ah.Enabled = false;
            this.lbLANG_Ah.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_Ah.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_Ah.Name = "lbLANG_Ah";
            this.lbLANG_Ah.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_Ah.Style = 2;
            this.lbLANG_Ah.TabIndex = 192;
            this.lbLANG_Ah.Text = "Sektionslänge";
            this.lbLANG_Ah.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_Ah
            // 
            this.tbLANG_Ah.AfterInputField = null;
            this.tbLANG_Ah.AutoNext = true;
            this.tbLANG_Ah.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_Ah.Caret = 0;
            this.tbLANG_Ah.ClipboardEnabled = false;
            this.tbLANG_Ah.DbField = null;
            this.tbLANG_Ah.DecimalPlaces = 0;
            this.tbLANG_Ah.FieldPreset = false;
            this.tbLANG_Ah.FieldTest = Sense.TestFlags.None;
            this.tbLANG_Ah.FixedEntry = false;
            this.tbLANG_Ah.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_Ah.ForeColor = System.Drawing.Color.White;
            this.tbLANG_Ah.Keyboard = null;
            this.tbLANG_Ah.Label = null;
            this.tbLANG_Ah.LengthFieldDecimals = 1;
            this.tbLANG_Ah.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_Ah.Name = "tbLANG_Ah";
            this.tbLANG_Ah.Page = ((uint)(0u));
            this.tbLANG_Ah.PointInput = true;
            this.tbLANG_Ah.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_Ah.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_Ah.TabIndex = 191;
            this.tbLANG_Ah.TabStop = false;
            this.tbLANG_Ah.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_Ah.Visible = false;
            // 
            // lbLANG_A
            // 
            this.lbLANG_A.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_A.Enabled = false;
            this.lbLANG_A.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_A.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_A.Name = "lbLANG_A";
            this.lbLANG_A.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_A.Style = 2;
            this.lbLANG_A.TabIndex = 192;
            this.lbLANG_A.Text = "Sektionslänge";
            this.lbLANG_A.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_A
            // 
            this.tbLANG_A.AfterInputField = null;
            this.tbLANG_A.AutoNext = true;
            this.tbLANG_A.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_A.Caret = 0;
            this.tbLANG_A.ClipboardEnabled = false;
            this.tbLANG_A.DbField = null;
            this.tbLANG_A.DecimalPlaces = 0;
            this.tbLANG_A.FieldPreset = false;
            this.tbLANG_A.FieldTest = Sense.TestFlags.None;
            this.tbLANG_A.FixedEntry = false;
            this.tbLANG_A.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_A.ForeColor = System.Drawing.Color.White;
            this.tbLANG_A.Keyboard = null;
            this.tbLANG_A.Label = null;
            this.tbLANG_A.LengthFieldDecimals = 1;
            this.tbLANG_A.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_A.Name = "tbLANG_A";
            this.tbLANG_A.Page = ((uint)(0u));
            this.tbLANG_A.PointInput = true;
            this.tbLANG_A.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_A.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_A.TabIndex = 191;
            this.tbLANG_A.TabStop = false;
            this.tbLANG_A.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_A.Visible = false;
            // 
            // lbLANG_Bv
            // 
            this.lbLANG_Bv.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_Bv.Enabled = false;
            this.lbLANG_Bv.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_Bv.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_Bv.Name = "lbLANG_Bv";
            this.lbLANG_Bv.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_Bv.Style = 2;
            this.lbLANG_Bv.TabIndex = 192;
            this.lbLANG_Bv.Text = "Sektionslänge";
            this.lbLANG_Bv.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_Bv
            // 
            this.tbLANG_Bv.AfterInputField = null;
            this.tbLANG_Bv.AutoNext = true;
            this.tbLANG_Bv.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_Bv.Caret = 0;
            this.tbLANG_Bv.ClipboardEnabled = false;
            this.tbLANG_Bv.DbField = null;
            this.tbLANG_Bv.DecimalPlaces = 0;
            this.tbLANG_Bv.FieldPreset = false;
            this.tbLANG_Bv.FieldTest = Sense.TestFlags.None;
            this.tbLANG_Bv.FixedEntry = false;
            this.tbLANG_Bv.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_Bv.ForeColor = System.Drawing.Color.White;
            this.tbLANG_Bv.Keyboard = null;
            this.tbLANG_Bv.Label = null;
            this.tbLANG_Bv.LengthFieldDecimals = 1;
            this.tbLANG_Bv.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_Bv.Name = "tbLANG_Bv";
            this.tbLANG_Bv.Page = ((uint)(0u));
            this.tbLANG_Bv.PointInput = true;
            this.tbLANG_Bv.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_Bv.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_Bv.TabIndex = 191;
            this.tbLANG_Bv.TabStop = false;
            this.tbLANG_Bv.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_Bv.Visible = false;
            // 
            // lbLANG_Bh
            // 
            this.lbLANG_Bh.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_Bh.Enabled = false;
            this.lbLANG_Bh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_Bh.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_Bh.Name = "lbLANG_Bh";
            this.lbLANG_Bh.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_Bh.Style = 2;
            this.lbLANG_Bh.TabIndex = 192;
            this.lbLANG_Bh.Text = "Sektionslänge";
            this.lbLANG_Bh.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_Bh
            // 
            this.tbLANG_Bh.AfterInputField = null;
            this.tbLANG_Bh.AutoNext = true;
            this.tbLANG_Bh.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_Bh.Caret = 0;
            this.tbLANG_Bh.ClipboardEnabled = false;
            this.tbLANG_Bh.DbField = null;
            this.tbLANG_Bh.DecimalPlaces = 0;
            this.tbLANG_Bh.FieldPreset = false;
            this.tbLANG_Bh.FieldTest = Sense.TestFlags.None;
            this.tbLANG_Bh.FixedEntry = false;
            this.tbLANG_Bh.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_Bh.ForeColor = System.Drawing.Color.White;
            this.tbLANG_Bh.Keyboard = null;
            this.tbLANG_Bh.Label = null;
            this.tbLANG_Bh.LengthFieldDecimals = 1;
            this.tbLANG_Bh.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_Bh.Name = "tbLANG_Bh";
            this.tbLANG_Bh.Page = ((uint)(0u));
            this.tbLANG_Bh.PointInput = true;
            this.tbLANG_Bh.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_Bh.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_Bh.TabIndex = 191;
            this.tbLANG_Bh.TabStop = false;
            this.tbLANG_Bh.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_Bh.Visible = false;
            // 
            // lbLANG_B
            // 
            this.lbLANG_B.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbLANG_B.Enabled = false;
            this.lbLANG_B.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLANG_B.Location = new System.Drawing.Point(371, 2);
            this.lbLANG_B.Name = "lbLANG_A";
            this.lbLANG_B.Size = new System.Drawing.Size(81, 22);
            this.lbLANG_B.Style = 2;
            this.lbLANG_B.TabIndex = 192;
            this.lbLANG_B.Text = "Sektionslänge";
            this.lbLANG_B.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLANG_B
            // 
            this.tbLANG_B.AfterInputField = null;
            this.tbLANG_B.AutoNext = true;
            this.tbLANG_B.BackColor = System.Drawing.SystemColors.Window;
            this.tbLANG_B.Caret = 0;
            this.tbLANG_B.ClipboardEnabled = false;
            this.tbLANG_B.DbField = null;
            this.tbLANG_B.DecimalPlaces = 0;
            this.tbLANG_B.FieldPreset = false;
            this.tbLANG_B.FieldTest = Sense.TestFlags.None;
            this.tbLANG_B.FixedEntry = false;
            this.tbLANG_B.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLANG_B.ForeColor = System.Drawing.Color.White;
            this.tbLANG_B.Keyboard = null;
            this.tbLANG_B.Label = null;
            this.tbLANG_B.LengthFieldDecimals = 1;
            this.tbLANG_B.Location = new System.Drawing.Point(375, 71);
            this.tbLANG_B.Name = "tbLANG_B";
            this.tbLANG_B.Page = ((uint)(0u));
            this.tbLANG_B.PointInput = true;
            this.tbLANG_B.Size = new System.Drawing.Size(63, 25);
            this.tbLANG_B.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbLANG_B.TabIndex = 191;
            this.tbLANG_B.TabStop = false;
            this.tbLANG_B.ValidateFor = Sense.ValidationType.Text;
            this.tbLANG_B.Visible = false;
            // 
            // lbRFakt
            // 
            this.lbRFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbRFakt.Enabled = false;
            this.lbRFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbRFakt.Location = new System.Drawing.Point(298, 76);
            this.lbRFakt.Name = "lbRFakt";
            this.lbRFakt.Size = new System.Drawing.Size(59, 22);
            this.lbRFakt.Style = 2;
            this.lbRFakt.TabIndex = 112;
            this.lbRFakt.Text = "Korr%";
            this.lbRFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.lbRFakt.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbRFakt
            // 
            this.tbRFakt.AfterInputField = null;
            this.tbRFakt.AutoNext = true;
            this.tbRFakt.BackColor = System.Drawing.SystemColors.Window;
            this.tbRFakt.Caret = 0;
            this.tbRFakt.ClipboardEnabled = false;
            this.tbRFakt.DbField = null;
            this.tbRFakt.DecimalPlaces = 0;
            this.tbRFakt.FieldPreset = false;
            this.tbRFakt.FieldTest = Sense.TestFlags.None;
            this.tbRFakt.FixedEntry = false;
            this.tbRFakt.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbRFakt.ForeColor = System.Drawing.Color.White;
            this.tbRFakt.Keyboard = null;
            this.tbRFakt.Label = null;
            this.tbRFakt.LengthFieldDecimals = 1;
            this.tbRFakt.Location = new System.Drawing.Point(297, 104);
            this.tbRFakt.Name = "tbRFakt";
            this.tbRFakt.Page = ((uint)(0u));
            this.tbRFakt.PointInput = true;
            this.tbRFakt.Size = new System.Drawing.Size(60, 25);
            this.tbRFakt.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbRFakt.TabIndex = 111;
            this.tbRFakt.TabStop = false;
            this.tbRFakt.ValidateFor = Sense.ValidationType.Text;
            this.tbRFakt.Visible = false;
            // 
            // lbUFakt
            // 
            this.lbUFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.CaptionArea;
            this.lbUFakt.Enabled = false;
            this.lbUFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbUFakt.Location = new System.Drawing.Point(440, 76);
            this.lbUFakt.Name = "lbUFakt";
            this.lbUFakt.Size = new System.Drawing.Size(70, 22);
            this.lbUFakt.Style = 2;
            this.lbUFakt.TabIndex = 104;
            this.lbUFakt.Text = "UF";
            this.lbUFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            this.lbUFakt.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUFakt
            // 
            this.tbUFakt.AfterInputField = null;
            this.tbUFakt.AutoNext = true;
            this.tbUFakt.BackColor = System.Drawing.SystemColors.Window;
            this.tbUFakt.Caret = 0;
            this.tbUFakt.ClipboardEnabled = false;
            this.tbUFakt.DbField = null;
            this.tbUFakt.DecimalPlaces = 0;
            this.tbUFakt.FieldPreset = false;
            this.tbUFakt.FieldTest = Sense.TestFlags.None;
            this.tbUFakt.FixedEntry = false;
            this.tbUFakt.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUFakt.ForeColor = System.Drawing.Color.White;
            this.tbUFakt.Keyboard = null;
            this.tbUFakt.Label = null;
            this.tbUFakt.LengthFieldDecimals = 1;
            this.tbUFakt.Location = new System.Drawing.Point(443, 104);
            this.tbUFakt.Name = "tbUFakt";
            this.tbUFakt.Page = ((uint)(0u));
            this.tbUFakt.PointInput = true;
            this.tbUFakt.Size = new System.Drawing.Size(67, 25);
            this.tbUFakt.Style = Sense.TextBoxMasked.Anzeigen.Eingabefeld;
            this.tbUFakt.TabIndex = 103;
            this.tbUFakt.TabStop = false;
            this.tbUFakt.ValidateFor = Sense.ValidationType.Text;
            this.tbUFakt.Visible = false;
            // 
            // btLoeschen
            // 
            this.btLoeschen.Active = true;
            this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschen.Location = new System.Drawing.Point(267, 380);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(68, 35);
            this.btLoeschen.Style = 1;
            this.btLoeschen.TabIndex = 92;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // FormHoehe
            // 
            this.ClientSize = new System.Drawing.Size(464, 403);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btDatensicherung);
            this.Controls.Add(this.lbSEKT_LANG);
            this.Controls.Add(this.tbSEKT_LANG);
            this.Controls.Add(this.lbTEIL);
            this.Controls.Add(this.tbTEIL);
            this.Controls.Add(this.btListenkopf6);
            this.Controls.Add(this.btListenkopf5);
            this.Controls.Add(this.btListenkopf4);
            this.Controls.Add(this.btListenkopf3);
            this.Controls.Add(this.btListenkopf2);
            this.Controls.Add(this.btMantelUeber);
            this.Controls.Add(this.btMantelNeu);
            this.Controls.Add(this.btSchichtholz);
            this.Controls.Add(this.btRundholz);
            this.Controls.Add(this.btVorbelegUeber);
            this.Controls.Add(this.btListenkopf1);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btHochrechnung);
            this.Controls.Add(this.lbPOLTER);
            this.Controls.Add(this.tbPOLTER);
            this.Controls.Add(this.lbSEKTION);
            this.Controls.Add(this.tbSEKTION);
            this.Controls.Add(this.lbHOEHE);
            this.Controls.Add(this.tbHOEHE);
            this.Controls.Add(this.lbLANG_v);
            this.Controls.Add(this.tbLANG_v);
            this.Controls.Add(this.lbLANG_h);
            this.Controls.Add(this.tbLANG_h);
            this.Controls.Add(this.lbLANG_Av);
            this.Controls.Add(this.tbLANG_Av);
            this.Controls.Add(this.lbLANG_Ah);
            this.Controls.Add(this.tbLANG_Ah);
            this.Controls.Add(this.lbLANG_A);
            this.Controls.Add(this.tbLANG_A);
            this.Controls.Add(this.lbLANG_Bv);
            this.Controls.Add(this.tbLANG_Bv);
            this.Controls.Add(this.lbLANG_Bh);
            this.Controls.Add(this.tbLANG_Bh);
            this.Controls.Add(this.lbLANG_B);
            this.Controls.Add(this.tbLANG_B);
            this.Controls.Add(this.lbUFakt);
            this.Controls.Add(this.tbUFakt);
            this.Controls.Add(this.lbRFakt);
            this.Controls.Add(this.tbRFakt);
            this.Name = "FormHoehe";
            this.SetNextEmptyField = true;
            this.ResumeLayout(false);

		}

		#endregion

		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		private Sense.ButtonKeyb btHochrechnung;
		public Sense.MyLabel lbPOLTER;
		private Sense.TextBoxDb tbPOLTER;
		public Sense.MyLabel lbSEKTION;
		private Sense.TextBoxDb tbSEKTION;
		public Sense.MyLabel lbHOEHE;
		private Sense.TextBoxDb tbHOEHE;
		private Sense.ButtonKeyb btMantelUeber;
		private Sense.ButtonKeyb btMantelNeu;
		private Sense.ButtonKeyb btSchichtholz;
		private Sense.ButtonKeyb btRundholz;
		private Sense.ButtonKeyb btVorbelegUeber;
		private Sense.ButtonKeyb btListenkopf1;
		private Sense.ButtonKeyb btListenkopf6;
		private Sense.ButtonKeyb btListenkopf5;
		private Sense.ButtonKeyb btListenkopf4;
		private Sense.ButtonKeyb btListenkopf3;
		private Sense.ButtonKeyb btListenkopf2;
		public Sense.MyLabel lbTEIL;
		private Sense.TextBoxDb tbTEIL;
		public Sense.MyLabel lbSEKT_LANG;
		private Sense.TextBoxDb tbSEKT_LANG;
		private Sense.ButtonKeyb btDatensicherung;
		public Sense.MyLabel lbLANG_v;
		private Sense.TextBoxDb tbLANG_v;
		public Sense.MyLabel lbLANG_h;
		private Sense.TextBoxDb tbLANG_h;
		public Sense.MyLabel lbLANG_Av;
		private Sense.TextBoxDb tbLANG_Av;
		public Sense.MyLabel lbLANG_Ah;
		private Sense.TextBoxDb tbLANG_Ah;
		public Sense.MyLabel lbLANG_A;
		private Sense.TextBoxDb tbLANG_A;
		public Sense.MyLabel lbLANG_Bv;
		private Sense.TextBoxDb tbLANG_Bv;
		public Sense.MyLabel lbLANG_Bh;
		private Sense.TextBoxDb tbLANG_Bh;
		public Sense.MyLabel lbLANG_B;
		private Sense.TextBoxDb tbLANG_B;
		public Sense.MyLabel lbUFakt;
		private Sense.TextBoxDb tbUFakt;
		public Sense.MyLabel lbRFakt;
		private Sense.TextBoxDb tbRFakt;
		private Sense.ButtonKeyb btLoeschen;

		public bool m_bChanged = false;
		public bool m_bRestore = false;
		public string strSEKT_LANG;
		public string strLANG_v;
		public string strLANG_h;
		public string strLANG_Av;
		public string strLANG_Ah;
		public string strLANG_A;
		public string strLANG_Bv;
		public string strLANG_Bh;
		public string strLANG_B;
		public string strRFakt;
		public string strUFakt;
		private Sense.MyGrid[] gridPrev;
		private string[] gridlines;
		public int sektionen_v = 0;
		public int sektionen_h = 0;
		public int sekt_lang = 0;
		public long lSumHoeheA = 0;
		public long lHoeheBvorne = 0;
		public long lHoeheBhinten = 0;
		private bool bShowHeader = false;
		private bool bShowListenname = false;
		private TextBoxDb firstfield;
		private System.Xml.XmlNodeList node_rundholz_eingabezeilen_zeile_prevfelder;
		private System.Xml.XmlNode node_rundholz_eingabezeilen;
	}
}
