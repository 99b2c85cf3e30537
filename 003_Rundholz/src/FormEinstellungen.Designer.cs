using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Sense;

#pragma warning disable 108

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb

    {
        #region Init

        private void InitializeComponent()
        {
            this.lbPRODUCTKEY = new Sense.MyLabel();
            this.tbPRODUCTKEY = new Sense.TextBoxDb();
            this.lbPRODUCTKEYGEO = new Sense.MyLabel();
            this.tbPRODUCTKEYGEO = new Sense.TextBoxDb();
            this.lbHardware = new Sense.MyLabel();
            this.lbSerial = new Sense.MyLabel();
            this.lbStatus = new Sense.MyLabel();
            this.lbSTKL = new Sense.MyLabel();
            this.tbSTKL = new Sense.TextBoxDb();
            this.lbGKL = new Sense.MyLabel();
            this.tbGKL = new Sense.TextBoxDb();
            this.lbHS = new Sense.MyLabel();
            this.tbHS = new Sense.TextBoxDb();
            this.lbHA = new Sense.MyLabel();
            this.tbHA = new Sense.TextBoxDb();
            this.lbLOS = new Sense.MyLabel();
            this.tbLOS = new Sense.TextBoxDb();
            this.lbPOLTER_VON = new Sense.MyLabel();
            this.tbPOLTER_VON = new Sense.TextBoxDb();
            this.tbPOLTER_BIS = new Sense.TextBoxDb();
            this.lbPOLTER_BIS = new Sense.MyLabel();
            this.lbHNR_BIS = new Sense.MyLabel();
            this.tbHNR_BIS = new Sense.TextBoxDb();
            this.lbHNR_VON = new Sense.MyLabel();
            this.tbHNR_VON = new Sense.TextBoxDb();
            this.lbLAENGE_BIS = new Sense.MyLabel();
            this.tbLAENGE_BIS = new Sense.TextBoxDb();
            this.lbLAENGE_VON = new Sense.MyLabel();
            this.tbLAENGE_VON = new Sense.TextBoxDb();
            this.lbLISTE2 = new Sense.MyLabel();
            this.tbLISTE2 = new Sense.TextBoxDb();
            this.lbDATUM_BIS = new Sense.MyLabel();
            this.tbDATUM_BIS = new Sense.TextBoxDb();
            this.lbDATUM_VON = new Sense.MyLabel();
            this.tbDATUM_VON = new Sense.TextBoxDb();
            this.lbUmbuchBereich = new Sense.MyLabel();
            this.lbAendernAuf = new Sense.MyLabel();
            this.lbUmbuchHnrBis = new Sense.MyLabel();
            this.tbUmbuchHnrBis = new Sense.TextBoxDb();
            this.lbUmbuchHnrVon = new Sense.MyLabel();
            this.tbUmbuchHnrVon = new Sense.TextBoxDb();
            this.lbUmbuchLosVon = new Sense.MyLabel();
            this.tbUmbuchLosVon = new Sense.TextBoxDb();
            this.lbUmbuchPolterVon = new Sense.MyLabel();
            this.tbUmbuchPolterVon = new Sense.TextBoxDb();
            this.lbUmbuchLosBis = new Sense.MyLabel();
            this.tbUmbuchLosBis = new Sense.TextBoxDb();
            this.lbUmbuchPolterBis = new Sense.MyLabel();
            this.tbUmbuchPolterBis = new Sense.TextBoxDb();
            this.lbWaldort = new Sense.MyLabel();
            this.tbWaldort = new Sense.TextBoxDb();
            this.tbHardware = new Sense.TextBoxDb();
            this.tbSerial = new Sense.TextBoxDb();
            this.tbZeile1 = new Sense.TextBoxDb();
            this.tbZeile2 = new Sense.TextBoxDb();
            this.tbZeile3 = new Sense.TextBoxDb();
            this.tbZeile4 = new Sense.TextBoxDb();
            this.tbZeile5 = new Sense.TextBoxDb();
            this.lbZuAbNummer = new Sense.MyLabel();
            this.tbZuAbNummer = new Sense.TextBoxDb();
            this.lbZuAbName = new Sense.MyLabel();
            this.tbZuAbName = new Sense.TextBoxDb();
            this.lbZuAbWert = new Sense.MyLabel();
            this.tbZuAbVorzeichen = new Sense.TextBoxDb();
            this.tbZuAbWert = new Sense.TextBoxDb();
            this.lbZuAbAktiv = new Sense.MyLabel();
            this.chbZuAbAktiv = new Resco.Controls.CommonControls.TouchCheckBox();
            this.tbZuAbBerechnung = new Sense.TextBoxDb();
            this.btLosPlus = new Sense.ButtonKeyb();
            this.btPolterPlus = new Sense.ButtonKeyb();
            this.btPolterMinus = new Sense.ButtonKeyb();
            this.lbAusdruckDrucker = new Sense.MyLabel();
            this.tbAusdruckDrucker = new Sense.TextBoxDb();
            this.lbAusdruckPfad = new Sense.MyLabel();
            this.tbAusdruckPfad = new Sense.TextBoxDb();
            this.lbAusdruckPort = new Sense.MyLabel();
            this.tbAusdruckPort = new Sense.TextBoxDb();
            this.lbAusdruckBaud = new Sense.MyLabel();
            this.tbAusdruckBaud = new Sense.TextBoxDb();
            this.lbAusdruckAnzeige = new Sense.MyLabel();
            this.tbAusdruckAnzeige = new Sense.TextBoxDb();
            this.lbAusdruckVariante = new Sense.MyLabel();
            this.tbAusdruckVariante = new Sense.TextBoxDb();
            this.lbAusdruckPolterdaten = new Sense.MyLabel();
            this.tbAusdruckPolterdaten = new Sense.TextBoxDb();
            this.btDeaktivieren = new Sense.MyButton();
            this.SuspendLayout();
            // 
            // lbPRODUCTKEY
            // 
            this.lbPRODUCTKEY.Enabled = false;
            this.lbPRODUCTKEY.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPRODUCTKEY.Location = new System.Drawing.Point(9, 33);
            this.lbPRODUCTKEY.Name = "lbPRODUCTKEY";
            this.lbPRODUCTKEY.Size = new System.Drawing.Size(139, 22);
            this.lbPRODUCTKEY.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbPRODUCTKEY.TabIndex = 153;
            this.lbPRODUCTKEY.Text = "Produktschlüssel:";
            this.lbPRODUCTKEY.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbPRODUCTKEY.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPRODUCTKEY
            // 
            this.tbPRODUCTKEY.AfterInputField = null;
            this.tbPRODUCTKEY.AutoNext = true;
            this.tbPRODUCTKEY.BackColor = System.Drawing.SystemColors.Window;
            this.tbPRODUCTKEY.Caret = 0;
            this.tbPRODUCTKEY.ClipboardEnabled = true;
            this.tbPRODUCTKEY.DbField = null;
            this.tbPRODUCTKEY.DecimalPlaces = 0;
            this.tbPRODUCTKEY.Enabled = false;
            this.tbPRODUCTKEY.FieldPreset = false;
            this.tbPRODUCTKEY.FieldTest = Sense.TestFlags.None;
            this.tbPRODUCTKEY.FixedEntry = false;
            this.tbPRODUCTKEY.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPRODUCTKEY.ForeColor = System.Drawing.Color.White;
            this.tbPRODUCTKEY.Keyboard = null;
            this.tbPRODUCTKEY.Label = null;
            this.tbPRODUCTKEY.LengthFieldDecimals = ((byte)(1));
            this.tbPRODUCTKEY.Location = new System.Drawing.Point(154, 33);
            this.tbPRODUCTKEY.Name = "tbPRODUCTKEY";
            this.tbPRODUCTKEY.Page = ((uint)(0u));
            this.tbPRODUCTKEY.Size = new System.Drawing.Size(241, 25);
            this.tbPRODUCTKEY.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbPRODUCTKEY.TabIndex = 0;
            this.tbPRODUCTKEY.TabStop = false;
            this.tbPRODUCTKEY.ValidateFor = Sense.ValidationType.None;
            // 
            // lbPRODUCTKEYGEO
            // 
            this.lbPRODUCTKEYGEO.Enabled = false;
            this.lbPRODUCTKEYGEO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPRODUCTKEYGEO.Location = new System.Drawing.Point(9, 33);
            this.lbPRODUCTKEYGEO.Name = "lbPRODUCTKEYGEO";
            this.lbPRODUCTKEYGEO.Size = new System.Drawing.Size(139, 22);
            this.lbPRODUCTKEYGEO.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbPRODUCTKEYGEO.TabIndex = 153;
            this.lbPRODUCTKEYGEO.Text = "Produktschlüssel:";
            this.lbPRODUCTKEYGEO.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbPRODUCTKEYGEO.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPRODUCTKEYGEO
            // 
            this.tbPRODUCTKEYGEO.AfterInputField = null;
            this.tbPRODUCTKEYGEO.AutoNext = true;
            this.tbPRODUCTKEYGEO.BackColor = System.Drawing.SystemColors.Window;
            this.tbPRODUCTKEYGEO.Caret = 0;
            this.tbPRODUCTKEYGEO.ClipboardEnabled = true;
            this.tbPRODUCTKEYGEO.DbField = null;
            this.tbPRODUCTKEYGEO.DecimalPlaces = 0;
            this.tbPRODUCTKEYGEO.Enabled = false;
            this.tbPRODUCTKEYGEO.FieldPreset = false;
            this.tbPRODUCTKEYGEO.FieldTest = Sense.TestFlags.None;
            this.tbPRODUCTKEYGEO.FixedEntry = false;
            this.tbPRODUCTKEYGEO.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPRODUCTKEYGEO.ForeColor = System.Drawing.Color.White;
            this.tbPRODUCTKEYGEO.Keyboard = null;
            this.tbPRODUCTKEYGEO.Label = null;
            this.tbPRODUCTKEYGEO.LengthFieldDecimals = ((byte)(1));
            this.tbPRODUCTKEYGEO.Location = new System.Drawing.Point(154, 33);
            this.tbPRODUCTKEYGEO.Name = "tbPRODUCTKEYGEO";
            this.tbPRODUCTKEYGEO.Page = ((uint)(0u));
            this.tbPRODUCTKEYGEO.Size = new System.Drawing.Size(241, 25);
            this.tbPRODUCTKEYGEO.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbPRODUCTKEYGEO.TabIndex = 0;
            this.tbPRODUCTKEYGEO.TabStop = false;
            this.tbPRODUCTKEYGEO.ValidateFor = Sense.ValidationType.None;
            // 
            // lbHardware
            // 
            this.lbHardware.Enabled = false;
            this.lbHardware.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHardware.Location = new System.Drawing.Point(9, 9);
            this.lbHardware.Name = "lbHardware";
            this.lbHardware.Size = new System.Drawing.Size(139, 22);
            this.lbHardware.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbHardware.TabIndex = 154;
            this.lbHardware.Text = "Hardware:";
            this.lbHardware.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbHardware.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbSerial
            // 
            this.lbSerial.Enabled = false;
            this.lbSerial.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSerial.Location = new System.Drawing.Point(9, 9);
            this.lbSerial.Name = "lbSerial";
            this.lbSerial.Size = new System.Drawing.Size(139, 22);
            this.lbSerial.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbSerial.TabIndex = 154;
            this.lbSerial.Text = "lbSerial:";
            this.lbSerial.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSerial.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbStatus
            // 
            this.lbStatus.Enabled = false;
            this.lbStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStatus.Location = new System.Drawing.Point(9, 61);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(139, 22);
            this.lbStatus.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbStatus.TabIndex = 155;
            this.lbStatus.Text = "Status:";
            this.lbStatus.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbStatus.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbSTKL
            // 
            this.lbSTKL.Enabled = false;
            this.lbSTKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSTKL.Location = new System.Drawing.Point(212, 190);
            this.lbSTKL.Name = "lbSTKL";
            this.lbSTKL.Size = new System.Drawing.Size(48, 22);
            this.lbSTKL.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbSTKL.TabIndex = 165;
            this.lbSTKL.Text = "Stkl";
            this.lbSTKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSTKL.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSTKL
            // 
            this.tbSTKL.AfterInputField = null;
            this.tbSTKL.AutoNext = true;
            this.tbSTKL.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTKL.Caret = 0;
            this.tbSTKL.ClipboardEnabled = false;
            this.tbSTKL.DbField = null;
            this.tbSTKL.DecimalPlaces = 0;
            this.tbSTKL.FieldPreset = false;
            this.tbSTKL.FieldTest = Sense.TestFlags.None;
            this.tbSTKL.FixedEntry = false;
            this.tbSTKL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTKL.ForeColor = System.Drawing.Color.White;
            this.tbSTKL.Keyboard = null;
            this.tbSTKL.Label = null;
            this.tbSTKL.LengthFieldDecimals = ((byte)(1));
            this.tbSTKL.Location = new System.Drawing.Point(266, 190);
            this.tbSTKL.Name = "tbSTKL";
            this.tbSTKL.Page = ((uint)(0u));
            this.tbSTKL.Size = new System.Drawing.Size(45, 25);
            this.tbSTKL.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbSTKL.TabIndex = 7;
            this.tbSTKL.TabStop = false;
            this.tbSTKL.ValidateFor = Sense.ValidationType.None;
            // 
            // lbGKL
            // 
            this.lbGKL.Enabled = false;
            this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGKL.Location = new System.Drawing.Point(212, 162);
            this.lbGKL.Name = "lbGKL";
            this.lbGKL.Size = new System.Drawing.Size(48, 22);
            this.lbGKL.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbGKL.TabIndex = 163;
            this.lbGKL.Text = "Gkl";
            this.lbGKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbGKL.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbGKL
            // 
            this.tbGKL.AfterInputField = null;
            this.tbGKL.AutoNext = true;
            this.tbGKL.BackColor = System.Drawing.SystemColors.Window;
            this.tbGKL.Caret = 0;
            this.tbGKL.ClipboardEnabled = false;
            this.tbGKL.DbField = null;
            this.tbGKL.DecimalPlaces = 0;
            this.tbGKL.FieldPreset = false;
            this.tbGKL.FieldTest = Sense.TestFlags.None;
            this.tbGKL.FixedEntry = false;
            this.tbGKL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbGKL.ForeColor = System.Drawing.Color.White;
            this.tbGKL.Keyboard = null;
            this.tbGKL.Label = null;
            this.tbGKL.LengthFieldDecimals = ((byte)(1));
            this.tbGKL.Location = new System.Drawing.Point(266, 162);
            this.tbGKL.Name = "tbGKL";
            this.tbGKL.Page = ((uint)(0u));
            this.tbGKL.Size = new System.Drawing.Size(45, 25);
            this.tbGKL.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbGKL.TabIndex = 6;
            this.tbGKL.TabStop = false;
            this.tbGKL.ValidateFor = Sense.ValidationType.None;
            // 
            // lbHS
            // 
            this.lbHS.Enabled = false;
            this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHS.Location = new System.Drawing.Point(212, 134);
            this.lbHS.Name = "lbHS";
            this.lbHS.Size = new System.Drawing.Size(48, 22);
            this.lbHS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbHS.TabIndex = 161;
            this.lbHS.Text = "HS";
            this.lbHS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbHS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHS
            // 
            this.tbHS.AfterInputField = null;
            this.tbHS.AutoNext = true;
            this.tbHS.BackColor = System.Drawing.SystemColors.Window;
            this.tbHS.Caret = 0;
            this.tbHS.ClipboardEnabled = false;
            this.tbHS.DbField = null;
            this.tbHS.DecimalPlaces = 0;
            this.tbHS.FieldPreset = false;
            this.tbHS.FieldTest = Sense.TestFlags.None;
            this.tbHS.FixedEntry = false;
            this.tbHS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHS.ForeColor = System.Drawing.Color.White;
            this.tbHS.Keyboard = null;
            this.tbHS.Label = null;
            this.tbHS.LengthFieldDecimals = ((byte)(1));
            this.tbHS.Location = new System.Drawing.Point(266, 134);
            this.tbHS.Name = "tbHS";
            this.tbHS.Page = ((uint)(0u));
            this.tbHS.Size = new System.Drawing.Size(45, 25);
            this.tbHS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbHS.TabIndex = 5;
            this.tbHS.TabStop = false;
            this.tbHS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbHA
            // 
            this.lbHA.Enabled = false;
            this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHA.Location = new System.Drawing.Point(212, 106);
            this.lbHA.Name = "lbHA";
            this.lbHA.Size = new System.Drawing.Size(48, 22);
            this.lbHA.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbHA.TabIndex = 159;
            this.lbHA.Text = "HA";
            this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbHA.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHA
            // 
            this.tbHA.AfterInputField = null;
            this.tbHA.AutoNext = true;
            this.tbHA.BackColor = System.Drawing.SystemColors.Window;
            this.tbHA.Caret = 0;
            this.tbHA.ClipboardEnabled = false;
            this.tbHA.DbField = null;
            this.tbHA.DecimalPlaces = 0;
            this.tbHA.FieldPreset = false;
            this.tbHA.FieldTest = Sense.TestFlags.None;
            this.tbHA.FixedEntry = false;
            this.tbHA.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHA.ForeColor = System.Drawing.Color.White;
            this.tbHA.Keyboard = null;
            this.tbHA.Label = null;
            this.tbHA.LengthFieldDecimals = ((byte)(1));
            this.tbHA.Location = new System.Drawing.Point(266, 103);
            this.tbHA.Name = "tbHA";
            this.tbHA.Page = ((uint)(0u));
            this.tbHA.Size = new System.Drawing.Size(45, 25);
            this.tbHA.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbHA.TabIndex = 4;
            this.tbHA.TabStop = false;
            this.tbHA.ValidateFor = Sense.ValidationType.None;
            // 
            // lbLOS
            // 
            this.lbLOS.Enabled = false;
            this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLOS.Location = new System.Drawing.Point(12, 107);
            this.lbLOS.Name = "lbLOS";
            this.lbLOS.Size = new System.Drawing.Size(48, 22);
            this.lbLOS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbLOS.TabIndex = 157;
            this.lbLOS.Text = "Los";
            this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbLOS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLOS
            // 
            this.tbLOS.AfterInputField = null;
            this.tbLOS.AutoNext = true;
            this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
            this.tbLOS.Caret = 0;
            this.tbLOS.ClipboardEnabled = false;
            this.tbLOS.DbField = null;
            this.tbLOS.DecimalPlaces = 0;
            this.tbLOS.FieldPreset = false;
            this.tbLOS.FieldTest = Sense.TestFlags.None;
            this.tbLOS.FixedEntry = false;
            this.tbLOS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLOS.ForeColor = System.Drawing.Color.White;
            this.tbLOS.Keyboard = null;
            this.tbLOS.Label = null;
            this.tbLOS.LengthFieldDecimals = ((byte)(1));
            this.tbLOS.Location = new System.Drawing.Point(66, 104);
            this.tbLOS.Name = "tbLOS";
            this.tbLOS.Page = ((uint)(0u));
            this.tbLOS.Size = new System.Drawing.Size(58, 25);
            this.tbLOS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbLOS.TabIndex = 1;
            this.tbLOS.TabStop = false;
            this.tbLOS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbPOLTER_VON
            // 
            this.lbPOLTER_VON.Enabled = false;
            this.lbPOLTER_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPOLTER_VON.Location = new System.Drawing.Point(12, 135);
            this.lbPOLTER_VON.Name = "lbPOLTER_VON";
            this.lbPOLTER_VON.Size = new System.Drawing.Size(48, 22);
            this.lbPOLTER_VON.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbPOLTER_VON.TabIndex = 167;
            this.lbPOLTER_VON.Text = "PNr";
            this.lbPOLTER_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbPOLTER_VON.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPOLTER_VON
            // 
            this.tbPOLTER_VON.AfterInputField = null;
            this.tbPOLTER_VON.AutoNext = true;
            this.tbPOLTER_VON.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER_VON.Caret = 0;
            this.tbPOLTER_VON.ClipboardEnabled = false;
            this.tbPOLTER_VON.DbField = null;
            this.tbPOLTER_VON.DecimalPlaces = 0;
            this.tbPOLTER_VON.FieldPreset = false;
            this.tbPOLTER_VON.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER_VON.FixedEntry = false;
            this.tbPOLTER_VON.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER_VON.ForeColor = System.Drawing.Color.White;
            this.tbPOLTER_VON.Keyboard = null;
            this.tbPOLTER_VON.Label = null;
            this.tbPOLTER_VON.LengthFieldDecimals = ((byte)(1));
            this.tbPOLTER_VON.Location = new System.Drawing.Point(63, 135);
            this.tbPOLTER_VON.Name = "tbPOLTER_VON";
            this.tbPOLTER_VON.Page = ((uint)(0u));
            this.tbPOLTER_VON.Size = new System.Drawing.Size(45, 25);
            this.tbPOLTER_VON.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbPOLTER_VON.TabIndex = 2;
            this.tbPOLTER_VON.TabStop = false;
            this.tbPOLTER_VON.ValidateFor = Sense.ValidationType.None;
            // 
            // tbPOLTER_BIS
            // 
            this.tbPOLTER_BIS.AfterInputField = null;
            this.tbPOLTER_BIS.AutoNext = true;
            this.tbPOLTER_BIS.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER_BIS.Caret = 0;
            this.tbPOLTER_BIS.ClipboardEnabled = false;
            this.tbPOLTER_BIS.DbField = null;
            this.tbPOLTER_BIS.DecimalPlaces = 0;
            this.tbPOLTER_BIS.FieldPreset = false;
            this.tbPOLTER_BIS.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER_BIS.FixedEntry = false;
            this.tbPOLTER_BIS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER_BIS.ForeColor = System.Drawing.Color.White;
            this.tbPOLTER_BIS.Keyboard = null;
            this.tbPOLTER_BIS.Label = null;
            this.tbPOLTER_BIS.LengthFieldDecimals = ((byte)(1));
            this.tbPOLTER_BIS.Location = new System.Drawing.Point(154, 135);
            this.tbPOLTER_BIS.Name = "tbPOLTER_BIS";
            this.tbPOLTER_BIS.Page = ((uint)(0u));
            this.tbPOLTER_BIS.Size = new System.Drawing.Size(45, 25);
            this.tbPOLTER_BIS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbPOLTER_BIS.TabIndex = 3;
            this.tbPOLTER_BIS.TabStop = false;
            this.tbPOLTER_BIS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbPOLTER_BIS
            // 
            this.lbPOLTER_BIS.Enabled = false;
            this.lbPOLTER_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPOLTER_BIS.Location = new System.Drawing.Point(114, 138);
            this.lbPOLTER_BIS.Name = "lbPOLTER_BIS";
            this.lbPOLTER_BIS.Size = new System.Drawing.Size(34, 22);
            this.lbPOLTER_BIS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbPOLTER_BIS.TabIndex = 169;
            this.lbPOLTER_BIS.Text = "-";
            this.lbPOLTER_BIS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbHNR_BIS
            // 
            this.lbHNR_BIS.Enabled = false;
            this.lbHNR_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHNR_BIS.Location = new System.Drawing.Point(114, 169);
            this.lbHNR_BIS.Name = "lbHNR_BIS";
            this.lbHNR_BIS.Size = new System.Drawing.Size(34, 22);
            this.lbHNR_BIS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbHNR_BIS.TabIndex = 173;
            this.lbHNR_BIS.Text = "-";
            this.lbHNR_BIS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHNR_BIS
            // 
            this.tbHNR_BIS.AfterInputField = null;
            this.tbHNR_BIS.AutoNext = true;
            this.tbHNR_BIS.BackColor = System.Drawing.SystemColors.Window;
            this.tbHNR_BIS.Caret = 0;
            this.tbHNR_BIS.ClipboardEnabled = false;
            this.tbHNR_BIS.DbField = null;
            this.tbHNR_BIS.DecimalPlaces = 0;
            this.tbHNR_BIS.FieldPreset = false;
            this.tbHNR_BIS.FieldTest = Sense.TestFlags.None;
            this.tbHNR_BIS.FixedEntry = false;
            this.tbHNR_BIS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHNR_BIS.ForeColor = System.Drawing.Color.White;
            this.tbHNR_BIS.Keyboard = null;
            this.tbHNR_BIS.Label = null;
            this.tbHNR_BIS.LengthFieldDecimals = ((byte)(1));
            this.tbHNR_BIS.Location = new System.Drawing.Point(154, 166);
            this.tbHNR_BIS.Name = "tbHNR_BIS";
            this.tbHNR_BIS.Page = ((uint)(0u));
            this.tbHNR_BIS.Size = new System.Drawing.Size(45, 25);
            this.tbHNR_BIS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbHNR_BIS.TabIndex = 171;
            this.tbHNR_BIS.TabStop = false;
            this.tbHNR_BIS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbHNR_VON
            // 
            this.lbHNR_VON.Enabled = false;
            this.lbHNR_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHNR_VON.Location = new System.Drawing.Point(12, 166);
            this.lbHNR_VON.Name = "lbHNR_VON";
            this.lbHNR_VON.Size = new System.Drawing.Size(48, 22);
            this.lbHNR_VON.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbHNR_VON.TabIndex = 172;
            this.lbHNR_VON.Text = "HNr";
            this.lbHNR_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbHNR_VON.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHNR_VON
            // 
            this.tbHNR_VON.AfterInputField = null;
            this.tbHNR_VON.AutoNext = true;
            this.tbHNR_VON.BackColor = System.Drawing.SystemColors.Window;
            this.tbHNR_VON.Caret = 0;
            this.tbHNR_VON.ClipboardEnabled = false;
            this.tbHNR_VON.DbField = null;
            this.tbHNR_VON.DecimalPlaces = 0;
            this.tbHNR_VON.FieldPreset = false;
            this.tbHNR_VON.FieldTest = Sense.TestFlags.None;
            this.tbHNR_VON.FixedEntry = false;
            this.tbHNR_VON.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHNR_VON.ForeColor = System.Drawing.Color.White;
            this.tbHNR_VON.Keyboard = null;
            this.tbHNR_VON.Label = null;
            this.tbHNR_VON.LengthFieldDecimals = ((byte)(1));
            this.tbHNR_VON.Location = new System.Drawing.Point(63, 166);
            this.tbHNR_VON.Name = "tbHNR_VON";
            this.tbHNR_VON.Page = ((uint)(0u));
            this.tbHNR_VON.Size = new System.Drawing.Size(45, 25);
            this.tbHNR_VON.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbHNR_VON.TabIndex = 170;
            this.tbHNR_VON.TabStop = false;
            this.tbHNR_VON.ValidateFor = Sense.ValidationType.None;
            // 
            // lbLAENGE_BIS
            // 
            this.lbLAENGE_BIS.Enabled = false;
            this.lbLAENGE_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLAENGE_BIS.Location = new System.Drawing.Point(114, 200);
            this.lbLAENGE_BIS.Name = "lbLAENGE_BIS";
            this.lbLAENGE_BIS.Size = new System.Drawing.Size(34, 22);
            this.lbLAENGE_BIS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbLAENGE_BIS.TabIndex = 177;
            this.lbLAENGE_BIS.Text = "-";
            this.lbLAENGE_BIS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLAENGE_BIS
            // 
            this.tbLAENGE_BIS.AfterInputField = null;
            this.tbLAENGE_BIS.AutoNext = true;
            this.tbLAENGE_BIS.BackColor = System.Drawing.SystemColors.Window;
            this.tbLAENGE_BIS.Caret = 0;
            this.tbLAENGE_BIS.ClipboardEnabled = false;
            this.tbLAENGE_BIS.DbField = null;
            this.tbLAENGE_BIS.DecimalPlaces = 0;
            this.tbLAENGE_BIS.FieldPreset = false;
            this.tbLAENGE_BIS.FieldTest = Sense.TestFlags.None;
            this.tbLAENGE_BIS.FixedEntry = false;
            this.tbLAENGE_BIS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLAENGE_BIS.ForeColor = System.Drawing.Color.White;
            this.tbLAENGE_BIS.Keyboard = null;
            this.tbLAENGE_BIS.Label = null;
            this.tbLAENGE_BIS.LengthFieldDecimals = ((byte)(1));
            this.tbLAENGE_BIS.Location = new System.Drawing.Point(154, 197);
            this.tbLAENGE_BIS.Name = "tbLAENGE_BIS";
            this.tbLAENGE_BIS.Page = ((uint)(0u));
            this.tbLAENGE_BIS.Size = new System.Drawing.Size(45, 25);
            this.tbLAENGE_BIS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbLAENGE_BIS.TabIndex = 175;
            this.tbLAENGE_BIS.TabStop = false;
            this.tbLAENGE_BIS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbLAENGE_VON
            // 
            this.lbLAENGE_VON.Enabled = false;
            this.lbLAENGE_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLAENGE_VON.Location = new System.Drawing.Point(12, 197);
            this.lbLAENGE_VON.Name = "lbLAENGE_VON";
            this.lbLAENGE_VON.Size = new System.Drawing.Size(48, 22);
            this.lbLAENGE_VON.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbLAENGE_VON.TabIndex = 176;
            this.lbLAENGE_VON.Text = "Länge";
            this.lbLAENGE_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbLAENGE_VON.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLAENGE_VON
            // 
            this.tbLAENGE_VON.AfterInputField = null;
            this.tbLAENGE_VON.AutoNext = true;
            this.tbLAENGE_VON.BackColor = System.Drawing.SystemColors.Window;
            this.tbLAENGE_VON.Caret = 0;
            this.tbLAENGE_VON.ClipboardEnabled = false;
            this.tbLAENGE_VON.DbField = null;
            this.tbLAENGE_VON.DecimalPlaces = 0;
            this.tbLAENGE_VON.FieldPreset = false;
            this.tbLAENGE_VON.FieldTest = Sense.TestFlags.None;
            this.tbLAENGE_VON.FixedEntry = false;
            this.tbLAENGE_VON.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLAENGE_VON.ForeColor = System.Drawing.Color.White;
            this.tbLAENGE_VON.Keyboard = null;
            this.tbLAENGE_VON.Label = null;
            this.tbLAENGE_VON.LengthFieldDecimals = ((byte)(1));
            this.tbLAENGE_VON.Location = new System.Drawing.Point(63, 197);
            this.tbLAENGE_VON.Name = "tbLAENGE_VON";
            this.tbLAENGE_VON.Page = ((uint)(0u));
            this.tbLAENGE_VON.Size = new System.Drawing.Size(45, 25);
            this.tbLAENGE_VON.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbLAENGE_VON.TabIndex = 174;
            this.tbLAENGE_VON.TabStop = false;
            this.tbLAENGE_VON.ValidateFor = Sense.ValidationType.None;
            // 
            // lbLISTE2
            // 
            this.lbLISTE2.Enabled = false;
            this.lbLISTE2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLISTE2.Location = new System.Drawing.Point(114, 200);
            this.lbLISTE2.Name = "lbLISTE2";
            this.lbLISTE2.Size = new System.Drawing.Size(34, 22);
            this.lbLISTE2.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbLISTE2.TabIndex = 177;
            this.lbLISTE2.Text = "-";
            this.lbLISTE2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbLISTE2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLISTE2
            // 
            this.tbLISTE2.AfterInputField = null;
            this.tbLISTE2.AutoNext = true;
            this.tbLISTE2.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE2.Caret = 0;
            this.tbLISTE2.ClipboardEnabled = false;
            this.tbLISTE2.DbField = null;
            this.tbLISTE2.DecimalPlaces = 0;
            this.tbLISTE2.FieldPreset = false;
            this.tbLISTE2.FieldTest = Sense.TestFlags.None;
            this.tbLISTE2.FixedEntry = false;
            this.tbLISTE2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE2.ForeColor = System.Drawing.Color.White;
            this.tbLISTE2.Keyboard = null;
            this.tbLISTE2.Label = null;
            this.tbLISTE2.LengthFieldDecimals = ((byte)(1));
            this.tbLISTE2.Location = new System.Drawing.Point(154, 197);
            this.tbLISTE2.Name = "tbLISTE2";
            this.tbLISTE2.Page = ((uint)(0u));
            this.tbLISTE2.Size = new System.Drawing.Size(45, 25);
            this.tbLISTE2.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbLISTE2.TabIndex = 175;
            this.tbLISTE2.TabStop = false;
            this.tbLISTE2.ValidateFor = Sense.ValidationType.None;
            // 
            // lbDATUM_BIS
            // 
            this.lbDATUM_BIS.Enabled = false;
            this.lbDATUM_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDATUM_BIS.Location = new System.Drawing.Point(114, 200);
            this.lbDATUM_BIS.Name = "lbDATUM_BIS";
            this.lbDATUM_BIS.Size = new System.Drawing.Size(34, 22);
            this.lbDATUM_BIS.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbDATUM_BIS.TabIndex = 177;
            this.lbDATUM_BIS.Text = "-";
            this.lbDATUM_BIS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbDATUM_BIS
            // 
            this.tbDATUM_BIS.AfterInputField = null;
            this.tbDATUM_BIS.AutoNext = true;
            this.tbDATUM_BIS.BackColor = System.Drawing.SystemColors.Window;
            this.tbDATUM_BIS.Caret = 0;
            this.tbDATUM_BIS.ClipboardEnabled = false;
            this.tbDATUM_BIS.DbField = null;
            this.tbDATUM_BIS.DecimalPlaces = 0;
            this.tbDATUM_BIS.FieldPreset = false;
            this.tbDATUM_BIS.FieldTest = Sense.TestFlags.None;
            this.tbDATUM_BIS.FixedEntry = false;
            this.tbDATUM_BIS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbDATUM_BIS.ForeColor = System.Drawing.Color.White;
            this.tbDATUM_BIS.Keyboard = null;
            this.tbDATUM_BIS.Label = null;
            this.tbDATUM_BIS.LengthFieldDecimals = ((byte)(1));
            this.tbDATUM_BIS.Location = new System.Drawing.Point(154, 197);
            this.tbDATUM_BIS.Name = "tbDATUM_BIS";
            this.tbDATUM_BIS.Page = ((uint)(0u));
            this.tbDATUM_BIS.Size = new System.Drawing.Size(45, 25);
            this.tbDATUM_BIS.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbDATUM_BIS.TabIndex = 175;
            this.tbDATUM_BIS.TabStop = false;
            this.tbDATUM_BIS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbDATUM_VON
            // 
            this.lbDATUM_VON.Enabled = false;
            this.lbDATUM_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDATUM_VON.Location = new System.Drawing.Point(12, 197);
            this.lbDATUM_VON.Name = "lbDATUM_VON";
            this.lbDATUM_VON.Size = new System.Drawing.Size(48, 22);
            this.lbDATUM_VON.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbDATUM_VON.TabIndex = 176;
            this.lbDATUM_VON.Text = "Länge";
            this.lbDATUM_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbDATUM_VON.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbDATUM_VON
            // 
            this.tbDATUM_VON.AfterInputField = null;
            this.tbDATUM_VON.AutoNext = true;
            this.tbDATUM_VON.BackColor = System.Drawing.SystemColors.Window;
            this.tbDATUM_VON.Caret = 0;
            this.tbDATUM_VON.ClipboardEnabled = false;
            this.tbDATUM_VON.DbField = null;
            this.tbDATUM_VON.DecimalPlaces = 0;
            this.tbDATUM_VON.FieldPreset = false;
            this.tbDATUM_VON.FieldTest = Sense.TestFlags.None;
            this.tbDATUM_VON.FixedEntry = false;
            this.tbDATUM_VON.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbDATUM_VON.ForeColor = System.Drawing.Color.White;
            this.tbDATUM_VON.Keyboard = null;
            this.tbDATUM_VON.Label = null;
            this.tbDATUM_VON.LengthFieldDecimals = ((byte)(1));
            this.tbDATUM_VON.Location = new System.Drawing.Point(63, 197);
            this.tbDATUM_VON.Name = "tbDATUM_VON";
            this.tbDATUM_VON.Page = ((uint)(0u));
            this.tbDATUM_VON.Size = new System.Drawing.Size(45, 25);
            this.tbDATUM_VON.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbDATUM_VON.TabIndex = 174;
            this.tbDATUM_VON.TabStop = false;
            this.tbDATUM_VON.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchBereich
            // 
            this.lbUmbuchBereich.Enabled = false;
            this.lbUmbuchBereich.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchBereich.Location = new System.Drawing.Point(394, 80);
            this.lbUmbuchBereich.Name = "lbUmbuchBereich";
            this.lbUmbuchBereich.Size = new System.Drawing.Size(172, 22);
            this.lbUmbuchBereich.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchBereich.TabIndex = 178;
            this.lbUmbuchBereich.Text = "*** Umbuch-Bereich ***";
            this.lbUmbuchBereich.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbAendernAuf
            // 
            this.lbAendernAuf.Enabled = false;
            this.lbAendernAuf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAendernAuf.Location = new System.Drawing.Point(394, 200);
            this.lbAendernAuf.Name = "lbAendernAuf";
            this.lbAendernAuf.Size = new System.Drawing.Size(172, 22);
            this.lbAendernAuf.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAendernAuf.TabIndex = 179;
            this.lbAendernAuf.Text = "*** Ändern auf ***";
            this.lbAendernAuf.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // lbUmbuchHnrBis
            // 
            this.lbUmbuchHnrBis.Enabled = false;
            this.lbUmbuchHnrBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchHnrBis.Location = new System.Drawing.Point(481, 111);
            this.lbUmbuchHnrBis.Name = "lbUmbuchHnrBis";
            this.lbUmbuchHnrBis.Size = new System.Drawing.Size(34, 22);
            this.lbUmbuchHnrBis.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchHnrBis.TabIndex = 183;
            this.lbUmbuchHnrBis.Text = "-";
            this.lbUmbuchHnrBis.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchHnrBis
            // 
            this.tbUmbuchHnrBis.AfterInputField = null;
            this.tbUmbuchHnrBis.AutoNext = true;
            this.tbUmbuchHnrBis.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchHnrBis.Caret = 0;
            this.tbUmbuchHnrBis.ClipboardEnabled = false;
            this.tbUmbuchHnrBis.DbField = null;
            this.tbUmbuchHnrBis.DecimalPlaces = 0;
            this.tbUmbuchHnrBis.FieldPreset = false;
            this.tbUmbuchHnrBis.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchHnrBis.FixedEntry = false;
            this.tbUmbuchHnrBis.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchHnrBis.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchHnrBis.Keyboard = null;
            this.tbUmbuchHnrBis.Label = null;
            this.tbUmbuchHnrBis.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchHnrBis.Location = new System.Drawing.Point(521, 108);
            this.tbUmbuchHnrBis.Name = "tbUmbuchHnrBis";
            this.tbUmbuchHnrBis.Page = ((uint)(0u));
            this.tbUmbuchHnrBis.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchHnrBis.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchHnrBis.TabIndex = 181;
            this.tbUmbuchHnrBis.TabStop = false;
            this.tbUmbuchHnrBis.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchHnrVon
            // 
            this.lbUmbuchHnrVon.Enabled = false;
            this.lbUmbuchHnrVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchHnrVon.Location = new System.Drawing.Point(379, 108);
            this.lbUmbuchHnrVon.Name = "lbUmbuchHnrVon";
            this.lbUmbuchHnrVon.Size = new System.Drawing.Size(48, 22);
            this.lbUmbuchHnrVon.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchHnrVon.TabIndex = 182;
            this.lbUmbuchHnrVon.Text = "HNr";
            this.lbUmbuchHnrVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbUmbuchHnrVon.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchHnrVon
            // 
            this.tbUmbuchHnrVon.AfterInputField = null;
            this.tbUmbuchHnrVon.AutoNext = true;
            this.tbUmbuchHnrVon.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchHnrVon.Caret = 0;
            this.tbUmbuchHnrVon.ClipboardEnabled = false;
            this.tbUmbuchHnrVon.DbField = null;
            this.tbUmbuchHnrVon.DecimalPlaces = 0;
            this.tbUmbuchHnrVon.FieldPreset = false;
            this.tbUmbuchHnrVon.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchHnrVon.FixedEntry = false;
            this.tbUmbuchHnrVon.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchHnrVon.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchHnrVon.Keyboard = null;
            this.tbUmbuchHnrVon.Label = null;
            this.tbUmbuchHnrVon.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchHnrVon.Location = new System.Drawing.Point(430, 108);
            this.tbUmbuchHnrVon.Name = "tbUmbuchHnrVon";
            this.tbUmbuchHnrVon.Page = ((uint)(0u));
            this.tbUmbuchHnrVon.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchHnrVon.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchHnrVon.TabIndex = 180;
            this.tbUmbuchHnrVon.TabStop = false;
            this.tbUmbuchHnrVon.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchLosVon
            // 
            this.lbUmbuchLosVon.Enabled = false;
            this.lbUmbuchLosVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchLosVon.Location = new System.Drawing.Point(379, 139);
            this.lbUmbuchLosVon.Name = "lbUmbuchLosVon";
            this.lbUmbuchLosVon.Size = new System.Drawing.Size(48, 22);
            this.lbUmbuchLosVon.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchLosVon.TabIndex = 185;
            this.lbUmbuchLosVon.Text = "Los";
            this.lbUmbuchLosVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbUmbuchLosVon.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchLosVon
            // 
            this.tbUmbuchLosVon.AfterInputField = null;
            this.tbUmbuchLosVon.AutoNext = true;
            this.tbUmbuchLosVon.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchLosVon.Caret = 0;
            this.tbUmbuchLosVon.ClipboardEnabled = false;
            this.tbUmbuchLosVon.DbField = null;
            this.tbUmbuchLosVon.DecimalPlaces = 0;
            this.tbUmbuchLosVon.FieldPreset = false;
            this.tbUmbuchLosVon.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchLosVon.FixedEntry = false;
            this.tbUmbuchLosVon.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchLosVon.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchLosVon.Keyboard = null;
            this.tbUmbuchLosVon.Label = null;
            this.tbUmbuchLosVon.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchLosVon.Location = new System.Drawing.Point(430, 139);
            this.tbUmbuchLosVon.Name = "tbUmbuchLosVon";
            this.tbUmbuchLosVon.Page = ((uint)(0u));
            this.tbUmbuchLosVon.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchLosVon.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchLosVon.TabIndex = 184;
            this.tbUmbuchLosVon.TabStop = false;
            this.tbUmbuchLosVon.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchPolterVon
            // 
            this.lbUmbuchPolterVon.Enabled = false;
            this.lbUmbuchPolterVon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchPolterVon.Location = new System.Drawing.Point(481, 139);
            this.lbUmbuchPolterVon.Name = "lbUmbuchPolterVon";
            this.lbUmbuchPolterVon.Size = new System.Drawing.Size(37, 22);
            this.lbUmbuchPolterVon.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchPolterVon.TabIndex = 187;
            this.lbUmbuchPolterVon.Text = "Polter";
            this.lbUmbuchPolterVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbUmbuchPolterVon.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchPolterVon
            // 
            this.tbUmbuchPolterVon.AfterInputField = null;
            this.tbUmbuchPolterVon.AutoNext = true;
            this.tbUmbuchPolterVon.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchPolterVon.Caret = 0;
            this.tbUmbuchPolterVon.ClipboardEnabled = false;
            this.tbUmbuchPolterVon.DbField = null;
            this.tbUmbuchPolterVon.DecimalPlaces = 0;
            this.tbUmbuchPolterVon.FieldPreset = false;
            this.tbUmbuchPolterVon.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchPolterVon.FixedEntry = false;
            this.tbUmbuchPolterVon.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchPolterVon.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchPolterVon.Keyboard = null;
            this.tbUmbuchPolterVon.Label = null;
            this.tbUmbuchPolterVon.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchPolterVon.Location = new System.Drawing.Point(521, 139);
            this.tbUmbuchPolterVon.Name = "tbUmbuchPolterVon";
            this.tbUmbuchPolterVon.Page = ((uint)(0u));
            this.tbUmbuchPolterVon.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchPolterVon.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchPolterVon.TabIndex = 186;
            this.tbUmbuchPolterVon.TabStop = false;
            this.tbUmbuchPolterVon.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchLosBis
            // 
            this.lbUmbuchLosBis.Enabled = false;
            this.lbUmbuchLosBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchLosBis.Location = new System.Drawing.Point(379, 228);
            this.lbUmbuchLosBis.Name = "lbUmbuchLosBis";
            this.lbUmbuchLosBis.Size = new System.Drawing.Size(48, 22);
            this.lbUmbuchLosBis.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchLosBis.TabIndex = 189;
            this.lbUmbuchLosBis.Text = "Los";
            this.lbUmbuchLosBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbUmbuchLosBis.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchLosBis
            // 
            this.tbUmbuchLosBis.AfterInputField = null;
            this.tbUmbuchLosBis.AutoNext = true;
            this.tbUmbuchLosBis.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchLosBis.Caret = 0;
            this.tbUmbuchLosBis.ClipboardEnabled = false;
            this.tbUmbuchLosBis.DbField = null;
            this.tbUmbuchLosBis.DecimalPlaces = 0;
            this.tbUmbuchLosBis.FieldPreset = false;
            this.tbUmbuchLosBis.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchLosBis.FixedEntry = false;
            this.tbUmbuchLosBis.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchLosBis.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchLosBis.Keyboard = null;
            this.tbUmbuchLosBis.Label = null;
            this.tbUmbuchLosBis.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchLosBis.Location = new System.Drawing.Point(430, 228);
            this.tbUmbuchLosBis.Name = "tbUmbuchLosBis";
            this.tbUmbuchLosBis.Page = ((uint)(0u));
            this.tbUmbuchLosBis.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchLosBis.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchLosBis.TabIndex = 188;
            this.tbUmbuchLosBis.TabStop = false;
            this.tbUmbuchLosBis.ValidateFor = Sense.ValidationType.None;
            // 
            // lbUmbuchPolterBis
            // 
            this.lbUmbuchPolterBis.Enabled = false;
            this.lbUmbuchPolterBis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbUmbuchPolterBis.Location = new System.Drawing.Point(481, 228);
            this.lbUmbuchPolterBis.Name = "lbUmbuchPolterBis";
            this.lbUmbuchPolterBis.Size = new System.Drawing.Size(37, 22);
            this.lbUmbuchPolterBis.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbUmbuchPolterBis.TabIndex = 191;
            this.lbUmbuchPolterBis.Text = "Polter";
            this.lbUmbuchPolterBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbUmbuchPolterBis.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbUmbuchPolterBis
            // 
            this.tbUmbuchPolterBis.AfterInputField = null;
            this.tbUmbuchPolterBis.AutoNext = true;
            this.tbUmbuchPolterBis.BackColor = System.Drawing.SystemColors.Window;
            this.tbUmbuchPolterBis.Caret = 0;
            this.tbUmbuchPolterBis.ClipboardEnabled = false;
            this.tbUmbuchPolterBis.DbField = null;
            this.tbUmbuchPolterBis.DecimalPlaces = 0;
            this.tbUmbuchPolterBis.FieldPreset = false;
            this.tbUmbuchPolterBis.FieldTest = Sense.TestFlags.None;
            this.tbUmbuchPolterBis.FixedEntry = false;
            this.tbUmbuchPolterBis.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbUmbuchPolterBis.ForeColor = System.Drawing.Color.White;
            this.tbUmbuchPolterBis.Keyboard = null;
            this.tbUmbuchPolterBis.Label = null;
            this.tbUmbuchPolterBis.LengthFieldDecimals = ((byte)(1));
            this.tbUmbuchPolterBis.Location = new System.Drawing.Point(521, 228);
            this.tbUmbuchPolterBis.Name = "tbUmbuchPolterBis";
            this.tbUmbuchPolterBis.Page = ((uint)(0u));
            this.tbUmbuchPolterBis.Size = new System.Drawing.Size(45, 25);
            this.tbUmbuchPolterBis.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbUmbuchPolterBis.TabIndex = 190;
            this.tbUmbuchPolterBis.TabStop = false;
            this.tbUmbuchPolterBis.ValidateFor = Sense.ValidationType.None;
            // 
            // lbWaldort
            // 
            this.lbWaldort.Enabled = false;
            this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWaldort.Location = new System.Drawing.Point(376, 255);
            this.lbWaldort.Name = "lbWaldort";
            this.lbWaldort.Size = new System.Drawing.Size(70, 22);
            this.lbWaldort.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbWaldort.TabIndex = 193;
            this.lbWaldort.Text = "WO";
            this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbWaldort
            // 
            this.tbWaldort.AfterInputField = null;
            this.tbWaldort.AutoNext = true;
            this.tbWaldort.BackColor = System.Drawing.SystemColors.Window;
            this.tbWaldort.Caret = 0;
            this.tbWaldort.ClipboardEnabled = false;
            this.tbWaldort.DbField = null;
            this.tbWaldort.DecimalPlaces = 0;
            this.tbWaldort.FieldPreset = false;
            this.tbWaldort.FieldTest = Sense.TestFlags.None;
            this.tbWaldort.FixedEntry = false;
            this.tbWaldort.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbWaldort.ForeColor = System.Drawing.Color.White;
            this.tbWaldort.Keyboard = null;
            this.tbWaldort.Label = null;
            this.tbWaldort.LengthFieldDecimals = ((byte)(1));
            this.tbWaldort.Location = new System.Drawing.Point(452, 256);
            this.tbWaldort.Name = "tbWaldort";
            this.tbWaldort.Page = ((uint)(0u));
            this.tbWaldort.ReadOnly = true;
            this.tbWaldort.Size = new System.Drawing.Size(114, 25);
            this.tbWaldort.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbWaldort.TabIndex = 192;
            this.tbWaldort.TabStop = false;
            this.tbWaldort.ValidateFor = Sense.ValidationType.None;
            // 
            // tbHardware
            // 
            this.tbHardware.AfterInputField = null;
            this.tbHardware.AutoNext = true;
            this.tbHardware.BackColor = System.Drawing.SystemColors.Window;
            this.tbHardware.Caret = 0;
            this.tbHardware.ClipboardEnabled = true;
            this.tbHardware.DbField = null;
            this.tbHardware.DecimalPlaces = 0;
            this.tbHardware.FieldPreset = false;
            this.tbHardware.FieldTest = Sense.TestFlags.None;
            this.tbHardware.FixedEntry = false;
            this.tbHardware.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHardware.ForeColor = System.Drawing.Color.White;
            this.tbHardware.Keyboard = null;
            this.tbHardware.Label = null;
            this.tbHardware.LengthFieldDecimals = ((byte)(1));
            this.tbHardware.Location = new System.Drawing.Point(154, 6);
            this.tbHardware.Name = "tbHardware";
            this.tbHardware.Page = ((uint)(0u));
            this.tbHardware.ReadOnly = true;
            this.tbHardware.Size = new System.Drawing.Size(241, 25);
            this.tbHardware.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbHardware.TabIndex = 194;
            this.tbHardware.TabStop = false;
            this.tbHardware.ValidateFor = Sense.ValidationType.None;
            // 
            // tbSerial
            // 
            this.tbSerial.AfterInputField = null;
            this.tbSerial.AutoNext = true;
            this.tbSerial.BackColor = System.Drawing.SystemColors.Window;
            this.tbSerial.Caret = 0;
            this.tbSerial.ClipboardEnabled = true;
            this.tbSerial.DbField = null;
            this.tbSerial.DecimalPlaces = 0;
            this.tbSerial.FieldPreset = false;
            this.tbSerial.FieldTest = Sense.TestFlags.None;
            this.tbSerial.FixedEntry = false;
            this.tbSerial.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSerial.ForeColor = System.Drawing.Color.White;
            this.tbSerial.Keyboard = null;
            this.tbSerial.Label = null;
            this.tbSerial.LengthFieldDecimals = ((byte)(1));
            this.tbSerial.Location = new System.Drawing.Point(154, 6);
            this.tbSerial.Name = "tbSerial";
            this.tbSerial.Page = ((uint)(0u));
            this.tbSerial.ReadOnly = true;
            this.tbSerial.Size = new System.Drawing.Size(241, 25);
            this.tbSerial.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbSerial.TabIndex = 194;
            this.tbSerial.TabStop = false;
            this.tbSerial.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZeile1
            // 
            this.tbZeile1.AfterInputField = null;
            this.tbZeile1.AutoNext = true;
            this.tbZeile1.BackColor = System.Drawing.SystemColors.Window;
            this.tbZeile1.Caret = 0;
            this.tbZeile1.ClipboardEnabled = false;
            this.tbZeile1.DbField = null;
            this.tbZeile1.DecimalPlaces = 0;
            this.tbZeile1.FieldPreset = false;
            this.tbZeile1.FieldTest = Sense.TestFlags.None;
            this.tbZeile1.FixedEntry = false;
            this.tbZeile1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZeile1.ForeColor = System.Drawing.Color.White;
            this.tbZeile1.Keyboard = null;
            this.tbZeile1.Label = null;
            this.tbZeile1.LengthFieldDecimals = ((byte)(1));
            this.tbZeile1.Location = new System.Drawing.Point(15, 228);
            this.tbZeile1.Name = "tbZeile1";
            this.tbZeile1.Page = ((uint)(0u));
            this.tbZeile1.Size = new System.Drawing.Size(342, 25);
            this.tbZeile1.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZeile1.TabIndex = 195;
            this.tbZeile1.TabStop = false;
            this.tbZeile1.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZeile2
            // 
            this.tbZeile2.AfterInputField = null;
            this.tbZeile2.AutoNext = true;
            this.tbZeile2.BackColor = System.Drawing.SystemColors.Window;
            this.tbZeile2.Caret = 0;
            this.tbZeile2.ClipboardEnabled = false;
            this.tbZeile2.DbField = null;
            this.tbZeile2.DecimalPlaces = 0;
            this.tbZeile2.FieldPreset = false;
            this.tbZeile2.FieldTest = Sense.TestFlags.None;
            this.tbZeile2.FixedEntry = false;
            this.tbZeile2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZeile2.ForeColor = System.Drawing.Color.White;
            this.tbZeile2.Keyboard = null;
            this.tbZeile2.Label = null;
            this.tbZeile2.LengthFieldDecimals = ((byte)(1));
            this.tbZeile2.Location = new System.Drawing.Point(15, 252);
            this.tbZeile2.Name = "tbZeile2";
            this.tbZeile2.Page = ((uint)(0u));
            this.tbZeile2.Size = new System.Drawing.Size(342, 25);
            this.tbZeile2.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZeile2.TabIndex = 196;
            this.tbZeile2.TabStop = false;
            this.tbZeile2.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZeile3
            // 
            this.tbZeile3.AfterInputField = null;
            this.tbZeile3.AutoNext = true;
            this.tbZeile3.BackColor = System.Drawing.SystemColors.Window;
            this.tbZeile3.Caret = 0;
            this.tbZeile3.ClipboardEnabled = false;
            this.tbZeile3.DbField = null;
            this.tbZeile3.DecimalPlaces = 0;
            this.tbZeile3.FieldPreset = false;
            this.tbZeile3.FieldTest = Sense.TestFlags.None;
            this.tbZeile3.FixedEntry = false;
            this.tbZeile3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZeile3.ForeColor = System.Drawing.Color.White;
            this.tbZeile3.Keyboard = null;
            this.tbZeile3.Label = null;
            this.tbZeile3.LengthFieldDecimals = ((byte)(1));
            this.tbZeile3.Location = new System.Drawing.Point(15, 272);
            this.tbZeile3.Name = "tbZeile3";
            this.tbZeile3.Page = ((uint)(0u));
            this.tbZeile3.Size = new System.Drawing.Size(342, 25);
            this.tbZeile3.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZeile3.TabIndex = 197;
            this.tbZeile3.TabStop = false;
            this.tbZeile3.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZeile4
            // 
            this.tbZeile4.AfterInputField = null;
            this.tbZeile4.AutoNext = true;
            this.tbZeile4.BackColor = System.Drawing.SystemColors.Window;
            this.tbZeile4.Caret = 0;
            this.tbZeile4.ClipboardEnabled = false;
            this.tbZeile4.DbField = null;
            this.tbZeile4.DecimalPlaces = 0;
            this.tbZeile4.FieldPreset = false;
            this.tbZeile4.FieldTest = Sense.TestFlags.None;
            this.tbZeile4.FixedEntry = false;
            this.tbZeile4.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZeile4.ForeColor = System.Drawing.Color.White;
            this.tbZeile4.Keyboard = null;
            this.tbZeile4.Label = null;
            this.tbZeile4.LengthFieldDecimals = ((byte)(1));
            this.tbZeile4.Location = new System.Drawing.Point(15, 294);
            this.tbZeile4.Name = "tbZeile4";
            this.tbZeile4.Page = ((uint)(0u));
            this.tbZeile4.Size = new System.Drawing.Size(342, 25);
            this.tbZeile4.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZeile4.TabIndex = 198;
            this.tbZeile4.TabStop = false;
            this.tbZeile4.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZeile5
            // 
            this.tbZeile5.AfterInputField = null;
            this.tbZeile5.AutoNext = true;
            this.tbZeile5.BackColor = System.Drawing.SystemColors.Window;
            this.tbZeile5.Caret = 0;
            this.tbZeile5.ClipboardEnabled = false;
            this.tbZeile5.DbField = null;
            this.tbZeile5.DecimalPlaces = 0;
            this.tbZeile5.FieldPreset = false;
            this.tbZeile5.FieldTest = Sense.TestFlags.None;
            this.tbZeile5.FixedEntry = false;
            this.tbZeile5.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZeile5.ForeColor = System.Drawing.Color.White;
            this.tbZeile5.Keyboard = null;
            this.tbZeile5.Label = null;
            this.tbZeile5.LengthFieldDecimals = ((byte)(1));
            this.tbZeile5.Location = new System.Drawing.Point(15, 313);
            this.tbZeile5.Name = "tbZeile5";
            this.tbZeile5.Page = ((uint)(0u));
            this.tbZeile5.Size = new System.Drawing.Size(342, 25);
            this.tbZeile5.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZeile5.TabIndex = 199;
            this.tbZeile5.TabStop = false;
            this.tbZeile5.ValidateFor = Sense.ValidationType.None;
            // 
            // lbZuAbNummer
            // 
            this.lbZuAbNummer.Enabled = false;
            this.lbZuAbNummer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZuAbNummer.Location = new System.Drawing.Point(12, 362);
            this.lbZuAbNummer.Name = "lbZuAbNummer";
            this.lbZuAbNummer.Size = new System.Drawing.Size(73, 22);
            this.lbZuAbNummer.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbZuAbNummer.TabIndex = 201;
            this.lbZuAbNummer.Text = "Nummer:";
            this.lbZuAbNummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbZuAbNummer.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbZuAbNummer
            // 
            this.tbZuAbNummer.AfterInputField = null;
            this.tbZuAbNummer.AutoNext = true;
            this.tbZuAbNummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbZuAbNummer.Caret = 0;
            this.tbZuAbNummer.ClipboardEnabled = false;
            this.tbZuAbNummer.DbField = null;
            this.tbZuAbNummer.DecimalPlaces = 0;
            this.tbZuAbNummer.Enabled = false;
            this.tbZuAbNummer.FieldPreset = false;
            this.tbZuAbNummer.FieldTest = Sense.TestFlags.None;
            this.tbZuAbNummer.FixedEntry = false;
            this.tbZuAbNummer.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZuAbNummer.ForeColor = System.Drawing.Color.White;
            this.tbZuAbNummer.Keyboard = null;
            this.tbZuAbNummer.Label = null;
            this.tbZuAbNummer.LengthFieldDecimals = ((byte)(1));
            this.tbZuAbNummer.Location = new System.Drawing.Point(91, 359);
            this.tbZuAbNummer.Name = "tbZuAbNummer";
            this.tbZuAbNummer.Page = ((uint)(0u));
            this.tbZuAbNummer.Size = new System.Drawing.Size(58, 25);
            this.tbZuAbNummer.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZuAbNummer.TabIndex = 200;
            this.tbZuAbNummer.TabStop = false;
            this.tbZuAbNummer.ValidateFor = Sense.ValidationType.None;
            // 
            // lbZuAbName
            // 
            this.lbZuAbName.Enabled = false;
            this.lbZuAbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZuAbName.Location = new System.Drawing.Point(12, 393);
            this.lbZuAbName.Name = "lbZuAbName";
            this.lbZuAbName.Size = new System.Drawing.Size(73, 22);
            this.lbZuAbName.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbZuAbName.TabIndex = 203;
            this.lbZuAbName.Text = "Name:";
            this.lbZuAbName.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbZuAbName.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbZuAbName
            // 
            this.tbZuAbName.AfterInputField = null;
            this.tbZuAbName.AutoNext = true;
            this.tbZuAbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbZuAbName.Caret = 0;
            this.tbZuAbName.ClipboardEnabled = false;
            this.tbZuAbName.DbField = null;
            this.tbZuAbName.DecimalPlaces = 0;
            this.tbZuAbName.FieldPreset = false;
            this.tbZuAbName.FieldTest = Sense.TestFlags.None;
            this.tbZuAbName.FixedEntry = false;
            this.tbZuAbName.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZuAbName.ForeColor = System.Drawing.Color.White;
            this.tbZuAbName.Keyboard = null;
            this.tbZuAbName.Label = null;
            this.tbZuAbName.LengthFieldDecimals = ((byte)(1));
            this.tbZuAbName.Location = new System.Drawing.Point(91, 390);
            this.tbZuAbName.Name = "tbZuAbName";
            this.tbZuAbName.Page = ((uint)(0u));
            this.tbZuAbName.Size = new System.Drawing.Size(411, 25);
            this.tbZuAbName.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZuAbName.TabIndex = 202;
            this.tbZuAbName.TabStop = false;
            this.tbZuAbName.ValidateFor = Sense.ValidationType.None;
            // 
            // lbZuAbWert
            // 
            this.lbZuAbWert.Enabled = false;
            this.lbZuAbWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZuAbWert.Location = new System.Drawing.Point(12, 421);
            this.lbZuAbWert.Name = "lbZuAbWert";
            this.lbZuAbWert.Size = new System.Drawing.Size(73, 22);
            this.lbZuAbWert.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbZuAbWert.TabIndex = 205;
            this.lbZuAbWert.Text = "Wert:";
            this.lbZuAbWert.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbZuAbWert.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbZuAbVorzeichen
            // 
            this.tbZuAbVorzeichen.AfterInputField = null;
            this.tbZuAbVorzeichen.AutoNext = true;
            this.tbZuAbVorzeichen.BackColor = System.Drawing.SystemColors.Window;
            this.tbZuAbVorzeichen.Caret = 0;
            this.tbZuAbVorzeichen.ClipboardEnabled = false;
            this.tbZuAbVorzeichen.DbField = null;
            this.tbZuAbVorzeichen.DecimalPlaces = 0;
            this.tbZuAbVorzeichen.Enabled = false;
            this.tbZuAbVorzeichen.FieldPreset = false;
            this.tbZuAbVorzeichen.FieldTest = Sense.TestFlags.None;
            this.tbZuAbVorzeichen.FixedEntry = false;
            this.tbZuAbVorzeichen.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZuAbVorzeichen.ForeColor = System.Drawing.Color.White;
            this.tbZuAbVorzeichen.Keyboard = null;
            this.tbZuAbVorzeichen.Label = null;
            this.tbZuAbVorzeichen.LengthFieldDecimals = ((byte)(1));
            this.tbZuAbVorzeichen.Location = new System.Drawing.Point(91, 418);
            this.tbZuAbVorzeichen.Name = "tbZuAbVorzeichen";
            this.tbZuAbVorzeichen.Page = ((uint)(0u));
            this.tbZuAbVorzeichen.Size = new System.Drawing.Size(58, 25);
            this.tbZuAbVorzeichen.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZuAbVorzeichen.TabIndex = 204;
            this.tbZuAbVorzeichen.TabStop = false;
            this.tbZuAbVorzeichen.ValidateFor = Sense.ValidationType.None;
            // 
            // tbZuAbWert
            // 
            this.tbZuAbWert.AfterInputField = null;
            this.tbZuAbWert.AutoNext = true;
            this.tbZuAbWert.BackColor = System.Drawing.SystemColors.Window;
            this.tbZuAbWert.Caret = 0;
            this.tbZuAbWert.ClipboardEnabled = false;
            this.tbZuAbWert.DbField = null;
            this.tbZuAbWert.DecimalPlaces = 0;
            this.tbZuAbWert.FieldPreset = false;
            this.tbZuAbWert.FieldTest = Sense.TestFlags.None;
            this.tbZuAbWert.FixedEntry = false;
            this.tbZuAbWert.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZuAbWert.ForeColor = System.Drawing.Color.White;
            this.tbZuAbWert.Keyboard = null;
            this.tbZuAbWert.Label = null;
            this.tbZuAbWert.LengthFieldDecimals = ((byte)(1));
            this.tbZuAbWert.Location = new System.Drawing.Point(154, 418);
            this.tbZuAbWert.Name = "tbZuAbWert";
            this.tbZuAbWert.Page = ((uint)(0u));
            this.tbZuAbWert.Size = new System.Drawing.Size(89, 25);
            this.tbZuAbWert.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZuAbWert.TabIndex = 206;
            this.tbZuAbWert.TabStop = false;
            this.tbZuAbWert.ValidateFor = Sense.ValidationType.None;
            // 
            // lbZuAbAktiv
            // 
            this.lbZuAbAktiv.Enabled = false;
            this.lbZuAbAktiv.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbZuAbAktiv.Location = new System.Drawing.Point(170, 359);
            this.lbZuAbAktiv.Name = "lbZuAbAktiv";
            this.lbZuAbAktiv.Size = new System.Drawing.Size(73, 22);
            this.lbZuAbAktiv.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbZuAbAktiv.TabIndex = 207;
            this.lbZuAbAktiv.Text = "Aktiv:";
            this.lbZuAbAktiv.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbZuAbAktiv.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // chbZuAbAktiv
            // 
            this.chbZuAbAktiv.BackColor = System.Drawing.Color.White;
            this.chbZuAbAktiv.CheckBoxSize = new System.Drawing.Size(15, 15);
            this.chbZuAbAktiv.Checked = true;
            this.chbZuAbAktiv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbZuAbAktiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbZuAbAktiv.Location = new System.Drawing.Point(250, 359);
            this.chbZuAbAktiv.Name = "chbZuAbAktiv";
            this.chbZuAbAktiv.Size = new System.Drawing.Size(25, 24);
            this.chbZuAbAktiv.TabIndex = 208;
            this.chbZuAbAktiv.CheckChanged += new System.EventHandler(this.chbZuAbAktiv_CheckChanged);
            // 
            // tbZuAbBerechnung
            // 
            this.tbZuAbBerechnung.AfterInputField = null;
            this.tbZuAbBerechnung.AutoNext = true;
            this.tbZuAbBerechnung.BackColor = System.Drawing.SystemColors.Window;
            this.tbZuAbBerechnung.Caret = 0;
            this.tbZuAbBerechnung.ClipboardEnabled = false;
            this.tbZuAbBerechnung.DbField = null;
            this.tbZuAbBerechnung.DecimalPlaces = 0;
            this.tbZuAbBerechnung.Enabled = false;
            this.tbZuAbBerechnung.FieldPreset = false;
            this.tbZuAbBerechnung.FieldTest = Sense.TestFlags.None;
            this.tbZuAbBerechnung.FixedEntry = false;
            this.tbZuAbBerechnung.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbZuAbBerechnung.ForeColor = System.Drawing.Color.White;
            this.tbZuAbBerechnung.Keyboard = null;
            this.tbZuAbBerechnung.Label = null;
            this.tbZuAbBerechnung.LengthFieldDecimals = ((byte)(1));
            this.tbZuAbBerechnung.Location = new System.Drawing.Point(249, 418);
            this.tbZuAbBerechnung.Name = "tbZuAbBerechnung";
            this.tbZuAbBerechnung.Page = ((uint)(0u));
            this.tbZuAbBerechnung.Size = new System.Drawing.Size(41, 25);
            this.tbZuAbBerechnung.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbZuAbBerechnung.TabIndex = 209;
            this.tbZuAbBerechnung.TabStop = false;
            this.tbZuAbBerechnung.ValidateFor = Sense.ValidationType.None;
            // 
            // btLosPlus
            // 
            this.btLosPlus.Active = true;
            this.btLosPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLosPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btLosPlus.Location = new System.Drawing.Point(372, 424);
            this.btLosPlus.Name = "btLosPlus";
            this.btLosPlus.Size = new System.Drawing.Size(68, 35);
            this.btLosPlus.Style = Resco.Controls.OutlookControls.ImageButton.ButtonType.Large;
            this.btLosPlus.TabIndex = 154;
            this.btLosPlus.TabStop = false;
            this.btLosPlus.Text = "P+1";
            this.btLosPlus.Click += new System.EventHandler(this.btLosPlus_Click);
            // 
            // btPolterPlus
            // 
            this.btPolterPlus.Active = true;
            this.btPolterPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btPolterPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPolterPlus.Location = new System.Drawing.Point(372, 424);
            this.btPolterPlus.Name = "btPolterPlus";
            this.btPolterPlus.Size = new System.Drawing.Size(68, 35);
            this.btPolterPlus.Style = Resco.Controls.OutlookControls.ImageButton.ButtonType.Large;
            this.btPolterPlus.TabIndex = 154;
            this.btPolterPlus.TabStop = false;
            this.btPolterPlus.Text = "P+1";
            this.btPolterPlus.Click += new System.EventHandler(this.btPolterPlus_Click);
            // 
            // btPolterMinus
            // 
            this.btPolterMinus.Active = true;
            this.btPolterMinus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btPolterMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPolterMinus.Location = new System.Drawing.Point(372, 455);
            this.btPolterMinus.Name = "btPolterMinus";
            this.btPolterMinus.Size = new System.Drawing.Size(68, 35);
            this.btPolterMinus.Style = Resco.Controls.OutlookControls.ImageButton.ButtonType.Large;
            this.btPolterMinus.TabIndex = 155;
            this.btPolterMinus.TabStop = false;
            this.btPolterMinus.Text = "P-1";
            this.btPolterMinus.Click += new System.EventHandler(this.btPolterMinus_Click);
            // 
            // lbAusdruckDrucker
            // 
            this.lbAusdruckDrucker.Enabled = false;
            this.lbAusdruckDrucker.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckDrucker.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckDrucker.Name = "lbAusdruckDrucker";
            this.lbAusdruckDrucker.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckDrucker.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckDrucker.TabIndex = 153;
            this.lbAusdruckDrucker.Text = "Drucker:";
            this.lbAusdruckDrucker.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckDrucker.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckDrucker
            // 
            this.tbAusdruckDrucker.AfterInputField = null;
            this.tbAusdruckDrucker.AutoNext = true;
            this.tbAusdruckDrucker.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckDrucker.Caret = 0;
            this.tbAusdruckDrucker.ClipboardEnabled = true;
            this.tbAusdruckDrucker.DbField = null;
            this.tbAusdruckDrucker.DecimalPlaces = 0;
            this.tbAusdruckDrucker.Enabled = true;
            this.tbAusdruckDrucker.FieldPreset = false;
            this.tbAusdruckDrucker.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckDrucker.FixedEntry = false;
            this.tbAusdruckDrucker.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckDrucker.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckDrucker.Keyboard = null;
            this.tbAusdruckDrucker.Label = null;
            this.tbAusdruckDrucker.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckDrucker.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckDrucker.Name = "tbAusdruckDrucker";
            this.tbAusdruckDrucker.Page = ((uint)(0u));
            this.tbAusdruckDrucker.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckDrucker.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckDrucker.TabIndex = 0;
            this.tbAusdruckDrucker.TabStop = false;
            this.tbAusdruckDrucker.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckPfad
            // 
            this.lbAusdruckPfad.Enabled = false;
            this.lbAusdruckPfad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckPfad.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckPfad.Name = "lbAusdruckPfad";
            this.lbAusdruckPfad.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckPfad.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckPfad.TabIndex = 153;
            this.lbAusdruckPfad.Text = "Drucker:";
            this.lbAusdruckPfad.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckPfad.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckPfad
            // 
            this.tbAusdruckPfad.AfterInputField = null;
            this.tbAusdruckPfad.AutoNext = true;
            this.tbAusdruckPfad.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckPfad.Caret = 0;
            this.tbAusdruckPfad.ClipboardEnabled = true;
            this.tbAusdruckPfad.DbField = null;
            this.tbAusdruckPfad.DecimalPlaces = 0;
            this.tbAusdruckPfad.Enabled = false;
            this.tbAusdruckPfad.FieldPreset = false;
            this.tbAusdruckPfad.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckPfad.FixedEntry = false;
            this.tbAusdruckPfad.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckPfad.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckPfad.Keyboard = null;
            this.tbAusdruckPfad.Label = null;
            this.tbAusdruckPfad.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckPfad.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckPfad.Name = "tbAusdruckPfad";
            this.tbAusdruckPfad.Page = ((uint)(0u));
            this.tbAusdruckPfad.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckPfad.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckPfad.TabIndex = 0;
            this.tbAusdruckPfad.TabStop = false;
            this.tbAusdruckPfad.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckPort
            // 
            this.lbAusdruckPort.Enabled = false;
            this.lbAusdruckPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckPort.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckPort.Name = "lbAusdruckPort";
            this.lbAusdruckPort.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckPort.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckPort.TabIndex = 153;
            this.lbAusdruckPort.Text = "Drucker:";
            this.lbAusdruckPort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckPort.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckPort
            // 
            this.tbAusdruckPort.AfterInputField = null;
            this.tbAusdruckPort.AutoNext = true;
            this.tbAusdruckPort.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckPort.Caret = 0;
            this.tbAusdruckPort.ClipboardEnabled = true;
            this.tbAusdruckPort.DbField = null;
            this.tbAusdruckPort.DecimalPlaces = 0;
            this.tbAusdruckPort.Enabled = true;
            this.tbAusdruckPort.FieldPreset = false;
            this.tbAusdruckPort.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckPort.FixedEntry = false;
            this.tbAusdruckPort.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckPort.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckPort.Keyboard = null;
            this.tbAusdruckPort.Label = null;
            this.tbAusdruckPort.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckPort.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckPort.Name = "tbAusdruckPort";
            this.tbAusdruckPort.Page = ((uint)(0u));
            this.tbAusdruckPort.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckPort.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckPort.TabIndex = 0;
            this.tbAusdruckPort.TabStop = false;
            this.tbAusdruckPort.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckBaud
            // 
            this.lbAusdruckBaud.Enabled = false;
            this.lbAusdruckBaud.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckBaud.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckBaud.Name = "lbAusdruckBaud";
            this.lbAusdruckBaud.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckBaud.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckBaud.TabIndex = 153;
            this.lbAusdruckBaud.Text = "Drucker:";
            this.lbAusdruckBaud.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckBaud.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckBaud
            // 
            this.tbAusdruckBaud.AfterInputField = null;
            this.tbAusdruckBaud.AutoNext = true;
            this.tbAusdruckBaud.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckBaud.Caret = 0;
            this.tbAusdruckBaud.ClipboardEnabled = true;
            this.tbAusdruckBaud.DbField = null;
            this.tbAusdruckBaud.DecimalPlaces = 0;
            this.tbAusdruckBaud.Enabled = true;
            this.tbAusdruckBaud.FieldPreset = false;
            this.tbAusdruckBaud.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckBaud.FixedEntry = false;
            this.tbAusdruckBaud.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckBaud.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckBaud.Keyboard = null;
            this.tbAusdruckBaud.Label = null;
            this.tbAusdruckBaud.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckBaud.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckBaud.Name = "tbAusdruckBaud";
            this.tbAusdruckBaud.Page = ((uint)(0u));
            this.tbAusdruckBaud.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckBaud.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckBaud.TabIndex = 0;
            this.tbAusdruckBaud.TabStop = false;
            this.tbAusdruckBaud.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckAnzeige
            // 
            this.lbAusdruckAnzeige.Enabled = false;
            this.lbAusdruckAnzeige.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckAnzeige.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckAnzeige.Name = "lbAusdruckAnzeige";
            this.lbAusdruckAnzeige.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckAnzeige.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckAnzeige.TabIndex = 153;
            this.lbAusdruckAnzeige.Text = "Drucker:";
            this.lbAusdruckAnzeige.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckAnzeige.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckAnzeige
            // 
            this.tbAusdruckAnzeige.AfterInputField = null;
            this.tbAusdruckAnzeige.AutoNext = true;
            this.tbAusdruckAnzeige.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckAnzeige.Caret = 0;
            this.tbAusdruckAnzeige.ClipboardEnabled = true;
            this.tbAusdruckAnzeige.DbField = null;
            this.tbAusdruckAnzeige.DecimalPlaces = 0;
            this.tbAusdruckAnzeige.Enabled = true;
            this.tbAusdruckAnzeige.FieldPreset = false;
            this.tbAusdruckAnzeige.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckAnzeige.FixedEntry = false;
            this.tbAusdruckAnzeige.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckAnzeige.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckAnzeige.Keyboard = null;
            this.tbAusdruckAnzeige.Label = null;
            this.tbAusdruckAnzeige.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckAnzeige.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckAnzeige.Name = "tbAusdruckAnzeige";
            this.tbAusdruckAnzeige.Page = ((uint)(0u));
            this.tbAusdruckAnzeige.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckAnzeige.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckAnzeige.TabIndex = 0;
            this.tbAusdruckAnzeige.TabStop = false;
            this.tbAusdruckAnzeige.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckVariante
            // 
            this.lbAusdruckVariante.Enabled = false;
            this.lbAusdruckVariante.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckVariante.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckVariante.Name = "lbAusdruckVariante";
            this.lbAusdruckVariante.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckVariante.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckVariante.TabIndex = 153;
            this.lbAusdruckVariante.Text = "Drucker:";
            this.lbAusdruckVariante.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckVariante.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckVariante
            // 
            this.tbAusdruckVariante.AfterInputField = null;
            this.tbAusdruckVariante.AutoNext = true;
            this.tbAusdruckVariante.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckVariante.Caret = 0;
            this.tbAusdruckVariante.ClipboardEnabled = true;
            this.tbAusdruckVariante.DbField = null;
            this.tbAusdruckVariante.DecimalPlaces = 0;
            this.tbAusdruckVariante.Enabled = true;
            this.tbAusdruckVariante.FieldPreset = false;
            this.tbAusdruckVariante.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckVariante.FixedEntry = false;
            this.tbAusdruckVariante.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckVariante.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckVariante.Keyboard = null;
            this.tbAusdruckVariante.Label = null;
            this.tbAusdruckVariante.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckVariante.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckVariante.Name = "tbAusdruckVariante";
            this.tbAusdruckVariante.Page = ((uint)(0u));
            this.tbAusdruckVariante.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckVariante.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckVariante.TabIndex = 0;
            this.tbAusdruckVariante.TabStop = false;
            this.tbAusdruckVariante.ValidateFor = Sense.ValidationType.None;
            // 
            // lbAusdruckPolterdaten
            // 
            this.lbAusdruckPolterdaten.Enabled = false;
            this.lbAusdruckPolterdaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAusdruckPolterdaten.Location = new System.Drawing.Point(9, 33);
            this.lbAusdruckPolterdaten.Name = "lbAusdruckPolterdaten";
            this.lbAusdruckPolterdaten.Size = new System.Drawing.Size(139, 22);
            this.lbAusdruckPolterdaten.Style = Resco.Controls.OutlookControls.GradientLabel.LabelType.Large;
            this.lbAusdruckPolterdaten.TabIndex = 153;
            this.lbAusdruckPolterdaten.Text = "Drucker:";
            this.lbAusdruckPolterdaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbAusdruckPolterdaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbAusdruckPolterdaten
            // 
            this.tbAusdruckPolterdaten.AfterInputField = null;
            this.tbAusdruckPolterdaten.AutoNext = true;
            this.tbAusdruckPolterdaten.BackColor = System.Drawing.SystemColors.Window;
            this.tbAusdruckPolterdaten.Caret = 0;
            this.tbAusdruckPolterdaten.ClipboardEnabled = true;
            this.tbAusdruckPolterdaten.DbField = null;
            this.tbAusdruckPolterdaten.DecimalPlaces = 0;
            this.tbAusdruckPolterdaten.Enabled = true;
            this.tbAusdruckPolterdaten.FieldPreset = false;
            this.tbAusdruckPolterdaten.FieldTest = Sense.TestFlags.None;
            this.tbAusdruckPolterdaten.FixedEntry = false;
            this.tbAusdruckPolterdaten.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbAusdruckPolterdaten.ForeColor = System.Drawing.Color.White;
            this.tbAusdruckPolterdaten.Keyboard = null;
            this.tbAusdruckPolterdaten.Label = null;
            this.tbAusdruckPolterdaten.LengthFieldDecimals = ((byte)(1));
            this.tbAusdruckPolterdaten.Location = new System.Drawing.Point(154, 33);
            this.tbAusdruckPolterdaten.Name = "tbAusdruckPolterdaten";
            this.tbAusdruckPolterdaten.Page = ((uint)(0u));
            this.tbAusdruckPolterdaten.Size = new System.Drawing.Size(241, 25);
            this.tbAusdruckPolterdaten.Style = Resco.Controls.OutlookControls.TextBoxControl.TextBoxStyle.Large;
            this.tbAusdruckPolterdaten.TabIndex = 0;
            this.tbAusdruckPolterdaten.TabStop = false;
            this.tbAusdruckPolterdaten.ValidateFor = Sense.ValidationType.None;
            // 
            // btDeaktivieren
            // 
            this.btDeaktivieren.Active = true;
            this.btDeaktivieren.BorderCornerSize = 10;
            this.btDeaktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.Round;
            this.btDeaktivieren.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.RightNavigation;
            this.btDeaktivieren.GradientColors.FillDirection = Resco.Controls.OutlookControls.FillDirection.Vertical;
            this.btDeaktivieren.GradientColors.StartColor = System.Drawing.Color.LightGray;
            this.btDeaktivieren.GradientColors.EndColor = System.Drawing.Color.DimGray;
            this.btDeaktivieren.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btDeaktivieren.Location = new System.Drawing.Point(131, 77);
            this.btDeaktivieren.Name = "btDeaktivieren";
            this.btDeaktivieren.Size = new System.Drawing.Size(101, 97);
            this.btDeaktivieren.Style = Resco.Controls.OutlookControls.ImageButton.ButtonType.Large;
            this.btDeaktivieren.TabIndex = 35;
            this.btDeaktivieren.TabStop = false;
            this.btDeaktivieren.Text = "Aktivieren";
            this.btDeaktivieren.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btDeaktivieren.Click += new System.EventHandler(this.btDeaktivieren_Click);
            // 
            // FormEinstellungen
            // 
            this.ClientSize = new System.Drawing.Size(578, 480);
            this.Controls.Add(this.btDeaktivieren);
            this.Controls.Add(this.btPolterMinus);
            this.Controls.Add(this.btPolterPlus);
            this.Controls.Add(this.btLosPlus);
            this.Controls.Add(this.tbZuAbBerechnung);
            this.Controls.Add(this.chbZuAbAktiv);
            this.Controls.Add(this.lbZuAbAktiv);
            this.Controls.Add(this.tbZuAbWert);
            this.Controls.Add(this.lbZuAbWert);
            this.Controls.Add(this.tbZuAbVorzeichen);
            this.Controls.Add(this.lbZuAbName);
            this.Controls.Add(this.tbZuAbName);
            this.Controls.Add(this.lbZuAbNummer);
            this.Controls.Add(this.tbZuAbNummer);
            this.Controls.Add(this.tbZeile5);
            this.Controls.Add(this.tbZeile4);
            this.Controls.Add(this.tbZeile3);
            this.Controls.Add(this.tbZeile2);
            this.Controls.Add(this.tbZeile1);
            this.Controls.Add(this.tbHardware);
            this.Controls.Add(this.tbSerial);
            this.Controls.Add(this.lbWaldort);
            this.Controls.Add(this.tbWaldort);
            this.Controls.Add(this.lbUmbuchPolterBis);
            this.Controls.Add(this.tbUmbuchPolterBis);
            this.Controls.Add(this.lbUmbuchLosBis);
            this.Controls.Add(this.tbUmbuchLosBis);
            this.Controls.Add(this.lbUmbuchPolterVon);
            this.Controls.Add(this.tbUmbuchPolterVon);
            this.Controls.Add(this.lbUmbuchLosVon);
            this.Controls.Add(this.tbUmbuchLosVon);
            this.Controls.Add(this.lbUmbuchHnrBis);
            this.Controls.Add(this.tbUmbuchHnrBis);
            this.Controls.Add(this.lbUmbuchHnrVon);
            this.Controls.Add(this.tbUmbuchHnrVon);
            this.Controls.Add(this.lbAendernAuf);
            this.Controls.Add(this.lbUmbuchBereich);
            this.Controls.Add(this.lbLAENGE_BIS);
            this.Controls.Add(this.tbLAENGE_BIS);
            this.Controls.Add(this.lbLAENGE_VON);
            this.Controls.Add(this.tbLAENGE_VON);
            this.Controls.Add(this.lbLISTE2);
            this.Controls.Add(this.tbLISTE2);
            this.Controls.Add(this.lbDATUM_BIS);
            this.Controls.Add(this.tbDATUM_BIS);
            this.Controls.Add(this.lbDATUM_VON);
            this.Controls.Add(this.tbDATUM_VON);
            this.Controls.Add(this.lbHNR_BIS);
            this.Controls.Add(this.tbHNR_BIS);
            this.Controls.Add(this.lbHNR_VON);
            this.Controls.Add(this.tbHNR_VON);
            this.Controls.Add(this.lbPOLTER_BIS);
            this.Controls.Add(this.tbPOLTER_BIS);
            this.Controls.Add(this.lbPOLTER_VON);
            this.Controls.Add(this.tbPOLTER_VON);
            this.Controls.Add(this.lbSTKL);
            this.Controls.Add(this.tbSTKL);
            this.Controls.Add(this.lbGKL);
            this.Controls.Add(this.tbGKL);
            this.Controls.Add(this.lbHS);
            this.Controls.Add(this.tbHS);
            this.Controls.Add(this.lbHA);
            this.Controls.Add(this.tbHA);
            this.Controls.Add(this.lbLOS);
            this.Controls.Add(this.tbLOS);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbHardware);
            this.Controls.Add(this.lbSerial);
            this.Controls.Add(this.lbPRODUCTKEY);
            this.Controls.Add(this.tbPRODUCTKEY);
            this.Controls.Add(this.lbPRODUCTKEYGEO);
            this.Controls.Add(this.tbPRODUCTKEYGEO);
            this.Controls.Add(this.lbAusdruckDrucker);
            this.Controls.Add(this.tbAusdruckDrucker);
            this.Controls.Add(this.lbAusdruckPfad);
            this.Controls.Add(this.tbAusdruckPfad);
            this.Controls.Add(this.lbAusdruckPort);
            this.Controls.Add(this.tbAusdruckPort);
            this.Controls.Add(this.lbAusdruckBaud);
            this.Controls.Add(this.tbAusdruckBaud);
            this.Controls.Add(this.lbAusdruckAnzeige);
            this.Controls.Add(this.tbAusdruckAnzeige);
            this.Controls.Add(this.lbAusdruckVariante);
            this.Controls.Add(this.tbAusdruckVariante);
            this.Controls.Add(this.lbAusdruckPolterdaten);
            this.Controls.Add(this.tbAusdruckPolterdaten);
            this.Name = "FormEinstellungen";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
