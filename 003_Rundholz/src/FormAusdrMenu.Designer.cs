using System;
using System.Drawing;
using System.Net.Mail;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Sense;

namespace Rundholz
{
	public partial class FormAusdrMenu : Sense.FormKeyb
    {
          private void InitializeComponent()
          {
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAusdrMenu));
               this.btAusdruck = new Sense.MyButton();
               this.btKopfdaten = new Sense.MyButton();
               this.btAufnahmeliste = new Sense.MyButton();
               this.btVerdichtung = new Sense.MyButton();
               this.btPolter = new Sense.MyButton();
               this.btRechnung = new Sense.MyButton();
               this.btGutschrift = new Sense.MyButton();
               this.btAbschlusstext = new Sense.MyButton();
               this.btRechnungsnummer = new Sense.MyButton();
               this.btLieferscheinsnummer = new Sense.MyButton();
               this.btGutschriftsnummer = new Sense.MyButton();
               this.btTexteingabe = new Sense.MyButton();
               this.btZuUndAbschaege = new Sense.MyButton();
               this.btFirmenkopf = new Sense.MyButton();
               this.btFirmenkopfAendern = new Sense.MyButton();
               this.btEinstellungen = new Sense.MyButton();
               this.btBriefkopf = new Sense.MyButton();
               this.SuspendLayout();
               // 
               // btAusdruck
               // 
               this.btAusdruck.Active = true;
               this.btAusdruck.BackgroundOpacity = 0.5;
               this.btAusdruck.BorderColor = System.Drawing.Color.Transparent;
               this.btAusdruck.BorderCornerSize = 10;
               this.btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btAusdruck.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btAusdruck.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btAusdruck.Location = new System.Drawing.Point(504, 372);
               this.btAusdruck.Name = "btAusdruck";
               this.btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
               this.btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btAusdruck.Size = new System.Drawing.Size(71, 72);
               this.btAusdruck.StretchImage = true;
               this.btAusdruck.Style = 2;
               this.btAusdruck.TabIndex = 34;
               this.btAusdruck.TabStop = false;
               this.btAusdruck.Text = "Drucken";
               this.btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btAusdruck.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
               // 
               // btFirmenkopf
               // 
               this.btFirmenkopf.Active = true;
               this.btFirmenkopf.BackgroundOpacity = 0.5;
               this.btFirmenkopf.BorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopf.BorderCornerSize = 10;
               this.btFirmenkopf.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btFirmenkopf.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btFirmenkopf.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btFirmenkopf.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btFirmenkopf.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btFirmenkopf.Location = new System.Drawing.Point(21, 27);
               this.btFirmenkopf.Name = "btFirmenkopf";
               this.btFirmenkopf.PressedBackColor = System.Drawing.Color.DimGray;
               this.btFirmenkopf.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopf.Size = new System.Drawing.Size(79, 75);
               this.btFirmenkopf.StretchImage = true;
               this.btFirmenkopf.Style = 2;
               this.btFirmenkopf.TabIndex = 35;
               this.btFirmenkopf.TabStop = false;
               this.btFirmenkopf.Text = "Firmenkopf";
               this.btFirmenkopf.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btFirmenkopf.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btFirmenkopf.Click += new System.EventHandler(this.btFirmenkopf_Click);
               // 
               // btKopfdaten
               // 
               this.btKopfdaten.Active = true;
               this.btKopfdaten.BackgroundOpacity = 0.5;
               this.btKopfdaten.BorderColor = System.Drawing.Color.Transparent;
               this.btKopfdaten.BorderCornerSize = 10;
               this.btKopfdaten.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btKopfdaten.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btKopfdaten.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btKopfdaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btKopfdaten.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btKopfdaten.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btKopfdaten.Location = new System.Drawing.Point(21, 27);
               this.btKopfdaten.Name = "btKopfdaten";
               this.btKopfdaten.PressedBackColor = System.Drawing.Color.DimGray;
               this.btKopfdaten.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btKopfdaten.Size = new System.Drawing.Size(79, 75);
               this.btKopfdaten.StretchImage = true;
               this.btKopfdaten.Style = 2;
               this.btKopfdaten.TabIndex = 35;
               this.btKopfdaten.TabStop = false;
               this.btKopfdaten.Text = "Kopfdaten";
               this.btKopfdaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btKopfdaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btKopfdaten.Click += new System.EventHandler(this.btKopfdaten_Click);
               // 
               // btAufnahmeliste
               // 
               this.btAufnahmeliste.Active = true;
               this.btAufnahmeliste.BackgroundOpacity = 0.5;
               this.btAufnahmeliste.BorderColor = System.Drawing.Color.Transparent;
               this.btAufnahmeliste.BorderCornerSize = 10;
               this.btAufnahmeliste.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btAufnahmeliste.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btAufnahmeliste.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btAufnahmeliste.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btAufnahmeliste.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btAufnahmeliste.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btAufnahmeliste.Location = new System.Drawing.Point(124, 27);
               this.btAufnahmeliste.Name = "btAufnahmeliste";
               this.btAufnahmeliste.PressedBackColor = System.Drawing.Color.DimGray;
               this.btAufnahmeliste.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btAufnahmeliste.Size = new System.Drawing.Size(79, 75);
               this.btAufnahmeliste.StretchImage = true;
               this.btAufnahmeliste.Style = 2;
               this.btAufnahmeliste.TabIndex = 36;
               this.btAufnahmeliste.TabStop = false;
               this.btAufnahmeliste.Text = "Aufnahmeliste";
               this.btAufnahmeliste.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btAufnahmeliste.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btAufnahmeliste.Click += new System.EventHandler(this.btAufnahmeliste_Click);
               // 
               // btVerdichtung
               // 
               this.btVerdichtung.Active = true;
               this.btVerdichtung.BackgroundOpacity = 0.5;
               this.btVerdichtung.BorderColor = System.Drawing.Color.Transparent;
               this.btVerdichtung.BorderCornerSize = 10;
               this.btVerdichtung.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btVerdichtung.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btVerdichtung.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btVerdichtung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btVerdichtung.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btVerdichtung.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btVerdichtung.Location = new System.Drawing.Point(232, 27);
               this.btVerdichtung.Name = "btVerdichtung";
               this.btVerdichtung.PressedBackColor = System.Drawing.Color.DimGray;
               this.btVerdichtung.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btVerdichtung.Size = new System.Drawing.Size(79, 75);
               this.btVerdichtung.StretchImage = true;
               this.btVerdichtung.Style = 2;
               this.btVerdichtung.TabIndex = 37;
               this.btVerdichtung.TabStop = false;
               this.btVerdichtung.Text = "Verdichtung";
               this.btVerdichtung.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btVerdichtung.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btVerdichtung.Click += new System.EventHandler(this.btVerdichtung_Click);
               // 
               // btPolter
               // 
               this.btPolter.Active = true;
               this.btPolter.BackgroundOpacity = 0.5;
               this.btPolter.BorderColor = System.Drawing.Color.Transparent;
               this.btPolter.BorderCornerSize = 10;
               this.btPolter.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btPolter.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btPolter.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btPolter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btPolter.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btPolter.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btPolter.Location = new System.Drawing.Point(338, 27);
               this.btPolter.Name = "btPolter";
               this.btPolter.PressedBackColor = System.Drawing.Color.DimGray;
               this.btPolter.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btPolter.Size = new System.Drawing.Size(79, 75);
               this.btPolter.StretchImage = true;
               this.btPolter.Style = 2;
               this.btPolter.TabIndex = 38;
               this.btPolter.TabStop = false;
               this.btPolter.Text = "MV Polter- Übersicht";
               this.btPolter.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btPolter.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btPolter.Click += new System.EventHandler(this.btPolter_Click);
               // 
               // btRechnung
               // 
               this.btRechnung.Active = true;
               this.btRechnung.BackgroundOpacity = 0.5;
               this.btRechnung.BorderColor = System.Drawing.Color.Transparent;
               this.btRechnung.BorderCornerSize = 10;
               this.btRechnung.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btRechnung.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btRechnung.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btRechnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btRechnung.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btRechnung.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btRechnung.Location = new System.Drawing.Point(21, 129);
               this.btRechnung.Name = "btRechnung";
               this.btRechnung.PressedBackColor = System.Drawing.Color.DimGray;
               this.btRechnung.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btRechnung.Size = new System.Drawing.Size(79, 75);
               this.btRechnung.StretchImage = true;
               this.btRechnung.Style = 2;
               this.btRechnung.TabIndex = 39;
               this.btRechnung.TabStop = false;
               this.btRechnung.Text = "Rechnung";
               this.btRechnung.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btRechnung.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btRechnung.Click += new System.EventHandler(this.btRechnung_Click);
               // 
               // btGutschrift
               // 
               this.btGutschrift.Active = true;
               this.btGutschrift.BackgroundOpacity = 0.5;
               this.btGutschrift.BorderColor = System.Drawing.Color.Transparent;
               this.btGutschrift.BorderCornerSize = 10;
               this.btGutschrift.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btGutschrift.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btGutschrift.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btGutschrift.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btGutschrift.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btGutschrift.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btGutschrift.Location = new System.Drawing.Point(338, 129);
               this.btGutschrift.Name = "btGutschrift";
               this.btGutschrift.PressedBackColor = System.Drawing.Color.DimGray;
               this.btGutschrift.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btGutschrift.Size = new System.Drawing.Size(79, 75);
               this.btGutschrift.StretchImage = true;
               this.btGutschrift.Style = 2;
               this.btGutschrift.TabIndex = 40;
               this.btGutschrift.TabStop = false;
               this.btGutschrift.Text = "Gutschrift";
               this.btGutschrift.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btGutschrift.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btGutschrift.Click += new System.EventHandler(this.btGutschrift_Click);
               // 
               // btAbschlusstext
               // 
               this.btAbschlusstext.Active = true;
               this.btAbschlusstext.BackgroundOpacity = 0.5;
               this.btAbschlusstext.BorderColor = System.Drawing.Color.Transparent;
               this.btAbschlusstext.BorderCornerSize = 10;
               this.btAbschlusstext.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btAbschlusstext.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btAbschlusstext.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btAbschlusstext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btAbschlusstext.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btAbschlusstext.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btAbschlusstext.Location = new System.Drawing.Point(21, 228);
               this.btAbschlusstext.Name = "btAbschlusstext";
               this.btAbschlusstext.PressedBackColor = System.Drawing.Color.DimGray;
               this.btAbschlusstext.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btAbschlusstext.Size = new System.Drawing.Size(79, 75);
               this.btAbschlusstext.StretchImage = true;
               this.btAbschlusstext.Style = 2;
               this.btAbschlusstext.TabIndex = 41;
               this.btAbschlusstext.TabStop = false;
               this.btAbschlusstext.Text = "Abschlusstext";
               this.btAbschlusstext.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btAbschlusstext.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btAbschlusstext.Click += new System.EventHandler(this.btAbschlusstext_Click);
               // 
               // btRechnungsnummer
               // 
               this.btRechnungsnummer.Active = true;
               this.btRechnungsnummer.BackgroundOpacity = 0.5;
               this.btRechnungsnummer.BorderColor = System.Drawing.Color.Transparent;
               this.btRechnungsnummer.BorderCornerSize = 10;
               this.btRechnungsnummer.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btRechnungsnummer.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btRechnungsnummer.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btRechnungsnummer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btRechnungsnummer.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btRechnungsnummer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btRechnungsnummer.Location = new System.Drawing.Point(124, 129);
               this.btRechnungsnummer.Name = "btRechnungsnummer";
               this.btRechnungsnummer.PressedBackColor = System.Drawing.Color.DimGray;
               this.btRechnungsnummer.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btRechnungsnummer.Size = new System.Drawing.Size(79, 75);
               this.btRechnungsnummer.StretchImage = true;
               this.btRechnungsnummer.Style = 2;
               this.btRechnungsnummer.TabIndex = 42;
               this.btRechnungsnummer.TabStop = false;
               this.btRechnungsnummer.Text = "Rechnungs- nummer";
               this.btRechnungsnummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btRechnungsnummer.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btRechnungsnummer.Click += new System.EventHandler(this.btRechnungsnummer_Click);
               // 
               // btLieferscheinsnummer
               // 
               this.btLieferscheinsnummer.Active = true;
               this.btLieferscheinsnummer.BackgroundOpacity = 0.5;
               this.btLieferscheinsnummer.BorderColor = System.Drawing.Color.Transparent;
               this.btLieferscheinsnummer.BorderCornerSize = 10;
               this.btLieferscheinsnummer.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btLieferscheinsnummer.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btLieferscheinsnummer.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btLieferscheinsnummer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btLieferscheinsnummer.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btLieferscheinsnummer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btLieferscheinsnummer.Location = new System.Drawing.Point(232, 129);
               this.btLieferscheinsnummer.Name = "btLieferscheinsnummer";
               this.btLieferscheinsnummer.PressedBackColor = System.Drawing.Color.DimGray;
               this.btLieferscheinsnummer.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btLieferscheinsnummer.Size = new System.Drawing.Size(79, 75);
               this.btLieferscheinsnummer.StretchImage = true;
               this.btLieferscheinsnummer.Style = 2;
               this.btLieferscheinsnummer.TabIndex = 43;
               this.btLieferscheinsnummer.TabStop = false;
               this.btLieferscheinsnummer.Text = "Lieferscheins- nummer";
               this.btLieferscheinsnummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btLieferscheinsnummer.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btLieferscheinsnummer.Click += new System.EventHandler(this.btLieferscheinsnummer_Click);
               // 
               // btGutschriftsnummer
               // 
               this.btGutschriftsnummer.Active = true;
               this.btGutschriftsnummer.BackgroundOpacity = 0.5;
               this.btGutschriftsnummer.BorderColor = System.Drawing.Color.Transparent;
               this.btGutschriftsnummer.BorderCornerSize = 10;
               this.btGutschriftsnummer.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btGutschriftsnummer.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btGutschriftsnummer.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btGutschriftsnummer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btGutschriftsnummer.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btGutschriftsnummer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btGutschriftsnummer.Location = new System.Drawing.Point(442, 129);
               this.btGutschriftsnummer.Name = "btGutschriftsnummer";
               this.btGutschriftsnummer.PressedBackColor = System.Drawing.Color.DimGray;
               this.btGutschriftsnummer.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btGutschriftsnummer.Size = new System.Drawing.Size(79, 75);
               this.btGutschriftsnummer.StretchImage = true;
               this.btGutschriftsnummer.Style = 2;
               this.btGutschriftsnummer.TabIndex = 44;
               this.btGutschriftsnummer.TabStop = false;
               this.btGutschriftsnummer.Text = "Gutschrifts- nummer";
               this.btGutschriftsnummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btGutschriftsnummer.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btGutschriftsnummer.Click += new System.EventHandler(this.btGutschriftsnummer_Click);
               // 
               // btTexteingabe
               // 
               this.btTexteingabe.Active = true;
               this.btTexteingabe.BackgroundOpacity = 0.5;
               this.btTexteingabe.BorderColor = System.Drawing.Color.Transparent;
               this.btTexteingabe.BorderCornerSize = 10;
               this.btTexteingabe.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btTexteingabe.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btTexteingabe.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btTexteingabe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btTexteingabe.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btTexteingabe.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btTexteingabe.Location = new System.Drawing.Point(124, 228);
               this.btTexteingabe.Name = "btTexteingabe";
               this.btTexteingabe.PressedBackColor = System.Drawing.Color.DimGray;
               this.btTexteingabe.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btTexteingabe.Size = new System.Drawing.Size(79, 75);
               this.btTexteingabe.StretchImage = true;
               this.btTexteingabe.Style = 2;
               this.btTexteingabe.TabIndex = 45;
               this.btTexteingabe.TabStop = false;
               this.btTexteingabe.Text = "Texteingabe";
               this.btTexteingabe.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btTexteingabe.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btTexteingabe.Click += new System.EventHandler(this.btTexteingabe_Click);
               // 
               // btZuUndAbschaege
               // 
               this.btZuUndAbschaege.Active = true;
               this.btZuUndAbschaege.BackgroundOpacity = 0.5;
               this.btZuUndAbschaege.BorderColor = System.Drawing.Color.Transparent;
               this.btZuUndAbschaege.BorderCornerSize = 10;
               this.btZuUndAbschaege.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btZuUndAbschaege.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btZuUndAbschaege.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btZuUndAbschaege.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btZuUndAbschaege.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btZuUndAbschaege.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btZuUndAbschaege.Location = new System.Drawing.Point(232, 228);
               this.btZuUndAbschaege.Name = "btZuUndAbschaege";
               this.btZuUndAbschaege.PressedBackColor = System.Drawing.Color.DimGray;
               this.btZuUndAbschaege.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btZuUndAbschaege.Size = new System.Drawing.Size(79, 75);
               this.btZuUndAbschaege.StretchImage = true;
               this.btZuUndAbschaege.Style = 2;
               this.btZuUndAbschaege.TabIndex = 46;
               this.btZuUndAbschaege.TabStop = false;
               this.btZuUndAbschaege.Text = "Zu- und Abschläge";
               this.btZuUndAbschaege.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btZuUndAbschaege.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btZuUndAbschaege.Click += new System.EventHandler(this.btZuUndAbschaege_Click);
               // 
               // btFirmenkopfAendern
               // 
               this.btFirmenkopfAendern.Active = true;
               this.btFirmenkopfAendern.BackgroundOpacity = 0.5;
               this.btFirmenkopfAendern.BorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopfAendern.BorderCornerSize = 10;
               this.btFirmenkopfAendern.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btFirmenkopfAendern.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btFirmenkopfAendern.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopfAendern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btFirmenkopfAendern.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btFirmenkopfAendern.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btFirmenkopfAendern.Location = new System.Drawing.Point(338, 228);
               this.btFirmenkopfAendern.Name = "btFirmenkopfAendern";
               this.btFirmenkopfAendern.PressedBackColor = System.Drawing.Color.DimGray;
               this.btFirmenkopfAendern.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btFirmenkopfAendern.Size = new System.Drawing.Size(79, 75);
               this.btFirmenkopfAendern.StretchImage = true;
               this.btFirmenkopfAendern.Style = 2;
               this.btFirmenkopfAendern.TabIndex = 47;
               this.btFirmenkopfAendern.TabStop = false;
               this.btFirmenkopfAendern.Text = "Firmenkopf ändern";
               this.btFirmenkopfAendern.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btFirmenkopfAendern.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btFirmenkopfAendern.Click += new System.EventHandler(this.btFirmenkopfAendern_Click);
               // 
               // btEinstellungen
               // 
               this.btEinstellungen.Active = true;
               this.btEinstellungen.BackgroundOpacity = 0.5;
               this.btEinstellungen.BorderColor = System.Drawing.Color.Transparent;
               this.btEinstellungen.BorderCornerSize = 10;
               this.btEinstellungen.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btEinstellungen.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btEinstellungen.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btEinstellungen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btEinstellungen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btEinstellungen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btEinstellungen.Location = new System.Drawing.Point(338, 228);
               this.btEinstellungen.Name = "btEinstellungen";
               this.btEinstellungen.PressedBackColor = System.Drawing.Color.DimGray;
               this.btEinstellungen.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btEinstellungen.Size = new System.Drawing.Size(79, 75);
               this.btEinstellungen.StretchImage = true;
               this.btEinstellungen.Style = 2;
               this.btEinstellungen.TabIndex = 47;
               this.btEinstellungen.TabStop = false;
               this.btEinstellungen.Text = "Einstellungen";
               this.btEinstellungen.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btEinstellungen.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btEinstellungen.Click += new System.EventHandler(this.btEinstellungen_Click);
               // 
               // btBriefkopf
               // 
               this.btBriefkopf.Active = true;
               this.btBriefkopf.BackgroundOpacity = 0.5;
               this.btBriefkopf.BorderColor = System.Drawing.Color.Transparent;
               this.btBriefkopf.BorderCornerSize = 10;
               this.btBriefkopf.BorderStyle = Resco.Controls.RescoBorderStyle.Sunken;
               this.btBriefkopf.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.btBriefkopf.FocusedBorderColor = System.Drawing.Color.Transparent;
               this.btBriefkopf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
               this.btBriefkopf.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
               this.btBriefkopf.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
               this.btBriefkopf.Location = new System.Drawing.Point(21, 27);
               this.btBriefkopf.Name = "btBriefkopf";
               this.btBriefkopf.PressedBackColor = System.Drawing.Color.DimGray;
               this.btBriefkopf.PressedBorderColor = System.Drawing.Color.Transparent;
               this.btBriefkopf.Size = new System.Drawing.Size(79, 75);
               this.btBriefkopf.StretchImage = true;
               this.btBriefkopf.Style = 2;
               this.btBriefkopf.TabIndex = 35;
               this.btBriefkopf.TabStop = false;
               this.btBriefkopf.Text = "Briefkopf";
               this.btBriefkopf.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
               this.btBriefkopf.VistaButtonInflate = new System.Drawing.Size(0, 0);
               this.btBriefkopf.Click += new System.EventHandler(this.btBriefkopf_Click);
               // 
               // FormAusdrMenu
               // 
               this.ClientSize = new System.Drawing.Size(587, 456);
               this.Controls.Add(this.btBriefkopf);
               this.Controls.Add(this.btEinstellungen);
               this.Controls.Add(this.btFirmenkopfAendern);
               this.Controls.Add(this.btZuUndAbschaege);
               this.Controls.Add(this.btTexteingabe);
               this.Controls.Add(this.btGutschriftsnummer);
               this.Controls.Add(this.btLieferscheinsnummer);
               this.Controls.Add(this.btRechnungsnummer);
               this.Controls.Add(this.btAbschlusstext);
               this.Controls.Add(this.btGutschrift);
               this.Controls.Add(this.btRechnung);
               this.Controls.Add(this.btPolter);
               this.Controls.Add(this.btVerdichtung);
               this.Controls.Add(this.btAufnahmeliste);
               this.Controls.Add(this.btKopfdaten);
               this.Controls.Add(this.btFirmenkopf);
               this.Controls.Add(this.btAusdruck);
               this.Name = "FormAusdrMenu";
               this.ResumeLayout(false);

          }
     }
}
