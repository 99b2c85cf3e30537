using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
    partial class FormKopf
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbLISTE = new Sense.TextBoxDb();
            this.lbLISTE = new Sense.MyLabel();
            this.lbLISTE1 = new Sense.MyLabel();
            this.tbLISTE1 = new Sense.TextBoxDb();
            this.lbLOS = new Sense.MyLabel();
            this.tbLOS = new Sense.TextBoxDb();
            this.lbDATUM = new Sense.MyLabel();
            this.tbDATUM = new Sense.TextBoxDb();
            this.lbHNRSET = new Sense.MyLabel();
            this.tbHNRSET = new Sense.TextBoxDb();
            this.tbLONGITUDE = new Sense.TextBoxDb();
            this.tbLATITUDE = new Sense.TextBoxDb();
            this.lbLONGITUDE = new Sense.MyLabel();
            this.lbLATITUDE = new Sense.MyLabel();
            this.lbLISTE2 = new Sense.MyLabel();
            this.tbLISTE2 = new Sense.TextBoxDb();
            this.lbLISTE3 = new Sense.MyLabel();
            this.tbLISTE3 = new Sense.TextBoxDb();
            this.lbLISTE4 = new Sense.MyLabel();
            this.tbLISTE4 = new Sense.TextBoxDb();
            this.lbLISTE5 = new Sense.MyLabel();
            this.tbLISTE5 = new Sense.TextBoxDb();
            this.lbLISTE6 = new Sense.MyLabel();
            this.tbLISTE6 = new Sense.TextBoxDb();
            this.lbLISTE7 = new Sense.MyLabel();
            this.tbLISTE7 = new Sense.TextBoxDb();
            this.lbLISTE8 = new Sense.MyLabel();
            this.tbLISTE8 = new Sense.TextBoxDb();
            this.lbLISTE9 = new Sense.MyLabel();
            this.tbLISTE9 = new Sense.TextBoxDb();
            this.lbLISTE10 = new Sense.MyLabel();
            this.tbLISTE10 = new Sense.TextBoxDb();
            this.lbLISTE20 = new Sense.MyLabel();
            this.tbLISTE20 = new Sense.TextBoxDb();
            this.lbLISTE19 = new Sense.MyLabel();
            this.tbLISTE19 = new Sense.TextBoxDb();
            this.lbLISTE18 = new Sense.MyLabel();
            this.tbLISTE18 = new Sense.TextBoxDb();
            this.lbLISTE17 = new Sense.MyLabel();
            this.tbLISTE17 = new Sense.TextBoxDb();
            this.lbLISTE16 = new Sense.MyLabel();
            this.tbLISTE16 = new Sense.TextBoxDb();
            this.lbLISTE15 = new Sense.MyLabel();
            this.tbLISTE15 = new Sense.TextBoxDb();
            this.lbLISTE14 = new Sense.MyLabel();
            this.tbLISTE14 = new Sense.TextBoxDb();
            this.lbLISTE13 = new Sense.MyLabel();
            this.tbLISTE13 = new Sense.TextBoxDb();
            this.lbLISTE12 = new Sense.MyLabel();
            this.tbLISTE12 = new Sense.TextBoxDb();
            this.lbLISTE11 = new Sense.MyLabel();
            this.tbLISTE11 = new Sense.TextBoxDb();
            this.lbLISTE30 = new Sense.MyLabel();
            this.tbLISTE30 = new Sense.TextBoxDb();
            this.lbLISTE29 = new Sense.MyLabel();
            this.tbLISTE29 = new Sense.TextBoxDb();
            this.lbLISTE28 = new Sense.MyLabel();
            this.tbLISTE28 = new Sense.TextBoxDb();
            this.lbLISTE27 = new Sense.MyLabel();
            this.tbLISTE27 = new Sense.TextBoxDb();
            this.lbLISTE26 = new Sense.MyLabel();
            this.tbLISTE26 = new Sense.TextBoxDb();
            this.lbLISTE25 = new Sense.MyLabel();
            this.tbLISTE25 = new Sense.TextBoxDb();
            this.lbLISTE24 = new Sense.MyLabel();
            this.tbLISTE24 = new Sense.TextBoxDb();
            this.lbLISTE23 = new Sense.MyLabel();
            this.tbLISTE23 = new Sense.TextBoxDb();
            this.lbLISTE22 = new Sense.MyLabel();
            this.tbLISTE22 = new Sense.TextBoxDb();
            this.lbLISTE21 = new Sense.MyLabel();
            this.tbLISTE21 = new Sense.TextBoxDb();
            this.lbLISTE40 = new Sense.MyLabel();
            this.tbLISTE40 = new Sense.TextBoxDb();
            this.lbLISTE39 = new Sense.MyLabel();
            this.tbLISTE39 = new Sense.TextBoxDb();
            this.lbLISTE38 = new Sense.MyLabel();
            this.tbLISTE38 = new Sense.TextBoxDb();
            this.lbLISTE37 = new Sense.MyLabel();
            this.tbLISTE37 = new Sense.TextBoxDb();
            this.lbLISTE36 = new Sense.MyLabel();
            this.tbLISTE36 = new Sense.TextBoxDb();
            this.lbLISTE35 = new Sense.MyLabel();
            this.tbLISTE35 = new Sense.TextBoxDb();
            this.lbLISTE34 = new Sense.MyLabel();
            this.tbLISTE34 = new Sense.TextBoxDb();
            this.lbLISTE33 = new Sense.MyLabel();
            this.tbLISTE33 = new Sense.TextBoxDb();
            this.lbLISTE32 = new Sense.MyLabel();
            this.tbLISTE32 = new Sense.TextBoxDb();
            this.lbLISTE31 = new Sense.MyLabel();
            this.tbLISTE31 = new Sense.TextBoxDb();
            this.timerPresetFrage = new System.Windows.Forms.Timer();
            this.timerPreset = new System.Windows.Forms.Timer();
            this.timerGps = new System.Windows.Forms.Timer();
            this.timerKontakte = new System.Windows.Forms.Timer();
            this.tbSuche1 = new Sense.TextBoxDb();
            this.lbSuche1 = new Sense.MyLabel();
            this.btSuche1 = new Sense.MyButton();
            this.btSuche2 = new Sense.MyButton();
            this.tbSuche2 = new Sense.TextBoxDb();
            this.lbSuche2 = new Sense.MyLabel();
            this.btSuche3 = new Sense.MyButton();
            this.tbSuche3 = new Sense.TextBoxDb();
            this.lbSuche3 = new Sense.MyLabel();
            this.btSuche4 = new Sense.MyButton();
            this.tbSuche4 = new Sense.TextBoxDb();
            this.lbSuche4 = new Sense.MyLabel();
            this.btSuche5 = new Sense.MyButton();
            this.tbSuche5 = new Sense.TextBoxDb();
            this.lbSuche5 = new Sense.MyLabel();
            this.SuspendLayout();
            // 
            // tbLISTE
            // 
            this.tbLISTE.AfterInputField = null;
            this.tbLISTE.AutoNext = true;
            this.tbLISTE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE.Caret = 0;
            this.tbLISTE.ClipboardEnabled = false;
            this.tbLISTE.DbField = null;
            this.tbLISTE.DecimalPlaces = 0;
            this.tbLISTE.FieldPreset = false;
            this.tbLISTE.FieldTest = Sense.TestFlags.None;
            this.tbLISTE.FixedEntry = false;
            this.tbLISTE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE.Keyboard = null;
            this.tbLISTE.Label = null;
            this.tbLISTE.LengthFieldDecimals = 1;
            this.tbLISTE.Location = new System.Drawing.Point(82, 6);
            this.tbLISTE.Name = "tbLISTE";
            this.tbLISTE.Page = ((uint)(0u));
            this.tbLISTE.PointInput = true;
            this.tbLISTE.Size = new System.Drawing.Size(100, 25);
            this.tbLISTE.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE.TabIndex = 0;
            this.tbLISTE.TabStop = false;
            this.tbLISTE.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE.Visible = false;
            // 
            // lbLISTE
            // 
            this.lbLISTE.Enabled = false;
            this.lbLISTE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE.Location = new System.Drawing.Point(4, 9);
            this.lbLISTE.Name = "lbLISTE";
            this.lbLISTE.Size = new System.Drawing.Size(72, 22);
            this.lbLISTE.Style = 1;
            this.lbLISTE.TabIndex = 15;
            this.lbLISTE.Text = "Liste:";
            this.lbLISTE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLISTE1
            // 
            this.lbLISTE1.Enabled = false;
            this.lbLISTE1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE1.Location = new System.Drawing.Point(4, 102);
            this.lbLISTE1.Name = "lbLISTE1";
            this.lbLISTE1.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE1.Style = 1;
            this.lbLISTE1.TabIndex = 14;
            this.lbLISTE1.Text = "Liste1:";
            this.lbLISTE1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE1
            // 
            this.tbLISTE1.AfterInputField = null;
            this.tbLISTE1.AutoNext = true;
            this.tbLISTE1.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE1.Caret = 0;
            this.tbLISTE1.ClipboardEnabled = false;
            this.tbLISTE1.DbField = null;
            this.tbLISTE1.DecimalPlaces = 0;
            this.tbLISTE1.FieldPreset = false;
            this.tbLISTE1.FieldTest = Sense.TestFlags.None;
            this.tbLISTE1.FixedEntry = false;
            this.tbLISTE1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE1.Keyboard = null;
            this.tbLISTE1.Label = null;
            this.tbLISTE1.LengthFieldDecimals = 1;
            this.tbLISTE1.Location = new System.Drawing.Point(96, 102);
            this.tbLISTE1.Name = "tbLISTE1";
            this.tbLISTE1.Page = ((uint)(0u));
            this.tbLISTE1.PointInput = true;
            this.tbLISTE1.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE1.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE1.TabIndex = 2;
            this.tbLISTE1.TabStop = false;
            this.tbLISTE1.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE1.Visible = false;
            // 
            // lbLOS
            // 
            this.lbLOS.Enabled = false;
            this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLOS.Location = new System.Drawing.Point(188, 9);
            this.lbLOS.Name = "lbLOS";
            this.lbLOS.Size = new System.Drawing.Size(41, 22);
            this.lbLOS.Style = 1;
            this.lbLOS.TabIndex = 13;
            this.lbLOS.Text = "Los:";
            this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
            this.tbLOS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLOS.Keyboard = null;
            this.tbLOS.Label = null;
            this.tbLOS.LengthFieldDecimals = 1;
            this.tbLOS.Location = new System.Drawing.Point(235, 9);
            this.tbLOS.Name = "tbLOS";
            this.tbLOS.Page = ((uint)(0u));
            this.tbLOS.PointInput = true;
            this.tbLOS.Size = new System.Drawing.Size(60, 25);
            this.tbLOS.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLOS.TabIndex = 4;
            this.tbLOS.TabStop = false;
            this.tbLOS.ValidateFor = Sense.ValidationType.None;
            this.tbLOS.Visible = false;
            // 
            // lbDATUM
            // 
            this.lbDATUM.Enabled = false;
            this.lbDATUM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDATUM.Location = new System.Drawing.Point(4, 40);
            this.lbDATUM.Name = "lbDATUM";
            this.lbDATUM.Size = new System.Drawing.Size(86, 22);
            this.lbDATUM.Style = 1;
            this.lbDATUM.TabIndex = 12;
            this.lbDATUM.Text = "Datum:";
            this.lbDATUM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbDATUM
            // 
            this.tbDATUM.AfterInputField = null;
            this.tbDATUM.AutoNext = true;
            this.tbDATUM.BackColor = System.Drawing.SystemColors.Window;
            this.tbDATUM.Caret = 0;
            this.tbDATUM.ClipboardEnabled = false;
            this.tbDATUM.DbField = null;
            this.tbDATUM.DecimalPlaces = 0;
            this.tbDATUM.FieldPreset = false;
            this.tbDATUM.FieldTest = Sense.TestFlags.None;
            this.tbDATUM.FixedEntry = false;
            this.tbDATUM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDATUM.Keyboard = null;
            this.tbDATUM.Label = null;
            this.tbDATUM.LengthFieldDecimals = 1;
            this.tbDATUM.Location = new System.Drawing.Point(96, 40);
            this.tbDATUM.Name = "tbDATUM";
            this.tbDATUM.Page = ((uint)(0u));
            this.tbDATUM.PointInput = true;
            this.tbDATUM.Size = new System.Drawing.Size(166, 25);
            this.tbDATUM.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbDATUM.TabIndex = 6;
            this.tbDATUM.TabStop = false;
            this.tbDATUM.ValidateFor = Sense.ValidationType.None;
            this.tbDATUM.Visible = false;
            // 
            // lbHNRSET
            // 
            this.lbHNRSET.Enabled = false;
            this.lbHNRSET.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHNRSET.Location = new System.Drawing.Point(4, 74);
            this.lbHNRSET.Name = "lbHNRSET";
            this.lbHNRSET.Size = new System.Drawing.Size(86, 22);
            this.lbHNRSET.Style = 1;
            this.lbHNRSET.TabIndex = 0;
            this.lbHNRSET.Text = "Hnrset:";
            this.lbHNRSET.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbHNRSET
            // 
            this.tbHNRSET.AfterInputField = null;
            this.tbHNRSET.AutoNext = true;
            this.tbHNRSET.BackColor = System.Drawing.SystemColors.Window;
            this.tbHNRSET.Caret = 0;
            this.tbHNRSET.ClipboardEnabled = false;
            this.tbHNRSET.DbField = null;
            this.tbHNRSET.DecimalPlaces = 0;
            this.tbHNRSET.FieldPreset = false;
            this.tbHNRSET.FieldTest = Sense.TestFlags.None;
            this.tbHNRSET.FixedEntry = false;
            this.tbHNRSET.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHNRSET.Keyboard = null;
            this.tbHNRSET.Label = null;
            this.tbHNRSET.LengthFieldDecimals = 1;
            this.tbHNRSET.Location = new System.Drawing.Point(96, 71);
            this.tbHNRSET.Name = "tbHNRSET";
            this.tbHNRSET.Page = ((uint)(0u));
            this.tbHNRSET.PointInput = true;
            this.tbHNRSET.Size = new System.Drawing.Size(166, 25);
            this.tbHNRSET.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbHNRSET.TabIndex = 10;
            this.tbHNRSET.TabStop = false;
            this.tbHNRSET.ValidateFor = Sense.ValidationType.None;
            this.tbHNRSET.Visible = false;
            // 
            // tbLONGITUDE
            // 
            this.tbLONGITUDE.AfterInputField = null;
            this.tbLONGITUDE.AutoNext = true;
            this.tbLONGITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE.Caret = 0;
            this.tbLONGITUDE.ClipboardEnabled = false;
            this.tbLONGITUDE.DbField = null;
            this.tbLONGITUDE.DecimalPlaces = 0;
            this.tbLONGITUDE.FieldPreset = false;
            this.tbLONGITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE.FixedEntry = false;
            this.tbLONGITUDE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE.Keyboard = null;
            this.tbLONGITUDE.Label = null;
            this.tbLONGITUDE.LengthFieldDecimals = 1;
            this.tbLONGITUDE.Location = new System.Drawing.Point(570, 40);
            this.tbLONGITUDE.Name = "tbLONGITUDE";
            this.tbLONGITUDE.Page = ((uint)(0u));
            this.tbLONGITUDE.PointInput = true;
            this.tbLONGITUDE.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLONGITUDE.TabIndex = 140;
            this.tbLONGITUDE.TabStop = false;
            this.tbLONGITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE.Visible = false;
            // 
            // tbLATITUDE
            // 
            this.tbLATITUDE.AfterInputField = null;
            this.tbLATITUDE.AutoNext = true;
            this.tbLATITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE.Caret = 0;
            this.tbLATITUDE.ClipboardEnabled = false;
            this.tbLATITUDE.DbField = null;
            this.tbLATITUDE.DecimalPlaces = 0;
            this.tbLATITUDE.FieldPreset = false;
            this.tbLATITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE.FixedEntry = false;
            this.tbLATITUDE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE.Keyboard = null;
            this.tbLATITUDE.Label = null;
            this.tbLATITUDE.LengthFieldDecimals = 1;
            this.tbLATITUDE.Location = new System.Drawing.Point(568, 9);
            this.tbLATITUDE.Name = "tbLATITUDE";
            this.tbLATITUDE.Page = ((uint)(0u));
            this.tbLATITUDE.PointInput = true;
            this.tbLATITUDE.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLATITUDE.TabIndex = 139;
            this.tbLATITUDE.TabStop = false;
            this.tbLATITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE.Visible = false;
            // 
            // lbLONGITUDE
            // 
            this.lbLONGITUDE.Enabled = false;
            this.lbLONGITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE.Location = new System.Drawing.Point(513, 44);
            this.lbLONGITUDE.Name = "lbLONGITUDE";
            this.lbLONGITUDE.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE.Style = 1;
            this.lbLONGITUDE.TabIndex = 137;
            this.lbLONGITUDE.Text = "Länge:";
            this.lbLONGITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLATITUDE
            // 
            this.lbLATITUDE.Enabled = false;
            this.lbLATITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE.Location = new System.Drawing.Point(513, 13);
            this.lbLATITUDE.Name = "lbLATITUDE";
            this.lbLATITUDE.Size = new System.Drawing.Size(49, 22);
            this.lbLATITUDE.Style = 1;
            this.lbLATITUDE.TabIndex = 138;
            this.lbLATITUDE.Text = "Breite:";
            this.lbLATITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLISTE2
            // 
            this.lbLISTE2.Enabled = false;
            this.lbLISTE2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE2.Location = new System.Drawing.Point(4, 124);
            this.lbLISTE2.Name = "lbLISTE2";
            this.lbLISTE2.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE2.Style = 1;
            this.lbLISTE2.TabIndex = 142;
            this.lbLISTE2.Text = "Liste2:";
            this.lbLISTE2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
            this.tbLISTE2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE2.Keyboard = null;
            this.tbLISTE2.Label = null;
            this.tbLISTE2.LengthFieldDecimals = 1;
            this.tbLISTE2.Location = new System.Drawing.Point(96, 124);
            this.tbLISTE2.Name = "tbLISTE2";
            this.tbLISTE2.Page = ((uint)(0u));
            this.tbLISTE2.PointInput = true;
            this.tbLISTE2.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE2.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE2.TabIndex = 141;
            this.tbLISTE2.TabStop = false;
            this.tbLISTE2.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE2.Visible = false;
            // 
            // lbLISTE3
            // 
            this.lbLISTE3.Enabled = false;
            this.lbLISTE3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE3.Location = new System.Drawing.Point(4, 143);
            this.lbLISTE3.Name = "lbLISTE3";
            this.lbLISTE3.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE3.Style = 1;
            this.lbLISTE3.TabIndex = 144;
            this.lbLISTE3.Text = "Liste3:";
            this.lbLISTE3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE3
            // 
            this.tbLISTE3.AfterInputField = null;
            this.tbLISTE3.AutoNext = true;
            this.tbLISTE3.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE3.Caret = 0;
            this.tbLISTE3.ClipboardEnabled = false;
            this.tbLISTE3.DbField = null;
            this.tbLISTE3.DecimalPlaces = 0;
            this.tbLISTE3.FieldPreset = false;
            this.tbLISTE3.FieldTest = Sense.TestFlags.None;
            this.tbLISTE3.FixedEntry = false;
            this.tbLISTE3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE3.Keyboard = null;
            this.tbLISTE3.Label = null;
            this.tbLISTE3.LengthFieldDecimals = 1;
            this.tbLISTE3.Location = new System.Drawing.Point(96, 143);
            this.tbLISTE3.Name = "tbLISTE3";
            this.tbLISTE3.Page = ((uint)(0u));
            this.tbLISTE3.PointInput = true;
            this.tbLISTE3.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE3.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE3.TabIndex = 143;
            this.tbLISTE3.TabStop = false;
            this.tbLISTE3.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE3.Visible = false;
            // 
            // lbLISTE4
            // 
            this.lbLISTE4.Enabled = false;
            this.lbLISTE4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE4.Location = new System.Drawing.Point(4, 174);
            this.lbLISTE4.Name = "lbLISTE4";
            this.lbLISTE4.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE4.Style = 1;
            this.lbLISTE4.TabIndex = 146;
            this.lbLISTE4.Text = "Liste4:";
            this.lbLISTE4.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE4
            // 
            this.tbLISTE4.AfterInputField = null;
            this.tbLISTE4.AutoNext = true;
            this.tbLISTE4.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE4.Caret = 0;
            this.tbLISTE4.ClipboardEnabled = false;
            this.tbLISTE4.DbField = null;
            this.tbLISTE4.DecimalPlaces = 0;
            this.tbLISTE4.FieldPreset = false;
            this.tbLISTE4.FieldTest = Sense.TestFlags.None;
            this.tbLISTE4.FixedEntry = false;
            this.tbLISTE4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE4.Keyboard = null;
            this.tbLISTE4.Label = null;
            this.tbLISTE4.LengthFieldDecimals = 1;
            this.tbLISTE4.Location = new System.Drawing.Point(96, 174);
            this.tbLISTE4.Name = "tbLISTE4";
            this.tbLISTE4.Page = ((uint)(0u));
            this.tbLISTE4.PointInput = true;
            this.tbLISTE4.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE4.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE4.TabIndex = 145;
            this.tbLISTE4.TabStop = false;
            this.tbLISTE4.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE4.Visible = false;
            // 
            // lbLISTE5
            // 
            this.lbLISTE5.Enabled = false;
            this.lbLISTE5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE5.Location = new System.Drawing.Point(4, 205);
            this.lbLISTE5.Name = "lbLISTE5";
            this.lbLISTE5.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE5.Style = 1;
            this.lbLISTE5.TabIndex = 148;
            this.lbLISTE5.Text = "Liste5:";
            this.lbLISTE5.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE5
            // 
            this.tbLISTE5.AfterInputField = null;
            this.tbLISTE5.AutoNext = true;
            this.tbLISTE5.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE5.Caret = 0;
            this.tbLISTE5.ClipboardEnabled = false;
            this.tbLISTE5.DbField = null;
            this.tbLISTE5.DecimalPlaces = 0;
            this.tbLISTE5.FieldPreset = false;
            this.tbLISTE5.FieldTest = Sense.TestFlags.None;
            this.tbLISTE5.FixedEntry = false;
            this.tbLISTE5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE5.Keyboard = null;
            this.tbLISTE5.Label = null;
            this.tbLISTE5.LengthFieldDecimals = 1;
            this.tbLISTE5.Location = new System.Drawing.Point(96, 205);
            this.tbLISTE5.Name = "tbLISTE5";
            this.tbLISTE5.Page = ((uint)(0u));
            this.tbLISTE5.PointInput = true;
            this.tbLISTE5.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE5.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE5.TabIndex = 147;
            this.tbLISTE5.TabStop = false;
            this.tbLISTE5.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE5.Visible = false;
            // 
            // lbLISTE6
            // 
            this.lbLISTE6.Enabled = false;
            this.lbLISTE6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE6.Location = new System.Drawing.Point(4, 236);
            this.lbLISTE6.Name = "lbLISTE6";
            this.lbLISTE6.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE6.Style = 1;
            this.lbLISTE6.TabIndex = 150;
            this.lbLISTE6.Text = "Liste6:";
            this.lbLISTE6.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE6
            // 
            this.tbLISTE6.AfterInputField = null;
            this.tbLISTE6.AutoNext = true;
            this.tbLISTE6.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE6.Caret = 0;
            this.tbLISTE6.ClipboardEnabled = false;
            this.tbLISTE6.DbField = null;
            this.tbLISTE6.DecimalPlaces = 0;
            this.tbLISTE6.FieldPreset = false;
            this.tbLISTE6.FieldTest = Sense.TestFlags.None;
            this.tbLISTE6.FixedEntry = false;
            this.tbLISTE6.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE6.Keyboard = null;
            this.tbLISTE6.Label = null;
            this.tbLISTE6.LengthFieldDecimals = 1;
            this.tbLISTE6.Location = new System.Drawing.Point(96, 236);
            this.tbLISTE6.Name = "tbLISTE6";
            this.tbLISTE6.Page = ((uint)(0u));
            this.tbLISTE6.PointInput = true;
            this.tbLISTE6.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE6.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE6.TabIndex = 149;
            this.tbLISTE6.TabStop = false;
            this.tbLISTE6.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE6.Visible = false;
            // 
            // lbLISTE7
            // 
            this.lbLISTE7.Enabled = false;
            this.lbLISTE7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE7.Location = new System.Drawing.Point(4, 267);
            this.lbLISTE7.Name = "lbLISTE7";
            this.lbLISTE7.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE7.Style = 1;
            this.lbLISTE7.TabIndex = 152;
            this.lbLISTE7.Text = "Liste7:";
            this.lbLISTE7.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE7
            // 
            this.tbLISTE7.AfterInputField = null;
            this.tbLISTE7.AutoNext = true;
            this.tbLISTE7.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE7.Caret = 0;
            this.tbLISTE7.ClipboardEnabled = false;
            this.tbLISTE7.DbField = null;
            this.tbLISTE7.DecimalPlaces = 0;
            this.tbLISTE7.FieldPreset = false;
            this.tbLISTE7.FieldTest = Sense.TestFlags.None;
            this.tbLISTE7.FixedEntry = false;
            this.tbLISTE7.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE7.Keyboard = null;
            this.tbLISTE7.Label = null;
            this.tbLISTE7.LengthFieldDecimals = 1;
            this.tbLISTE7.Location = new System.Drawing.Point(96, 267);
            this.tbLISTE7.Name = "tbLISTE7";
            this.tbLISTE7.Page = ((uint)(0u));
            this.tbLISTE7.PointInput = true;
            this.tbLISTE7.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE7.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE7.TabIndex = 151;
            this.tbLISTE7.TabStop = false;
            this.tbLISTE7.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE7.Visible = false;
            // 
            // lbLISTE8
            // 
            this.lbLISTE8.Enabled = false;
            this.lbLISTE8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE8.Location = new System.Drawing.Point(4, 298);
            this.lbLISTE8.Name = "lbLISTE8";
            this.lbLISTE8.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE8.Style = 1;
            this.lbLISTE8.TabIndex = 154;
            this.lbLISTE8.Text = "Liste8:";
            this.lbLISTE8.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE8
            // 
            this.tbLISTE8.AfterInputField = null;
            this.tbLISTE8.AutoNext = true;
            this.tbLISTE8.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE8.Caret = 0;
            this.tbLISTE8.ClipboardEnabled = false;
            this.tbLISTE8.DbField = null;
            this.tbLISTE8.DecimalPlaces = 0;
            this.tbLISTE8.FieldPreset = false;
            this.tbLISTE8.FieldTest = Sense.TestFlags.None;
            this.tbLISTE8.FixedEntry = false;
            this.tbLISTE8.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE8.Keyboard = null;
            this.tbLISTE8.Label = null;
            this.tbLISTE8.LengthFieldDecimals = 1;
            this.tbLISTE8.Location = new System.Drawing.Point(96, 298);
            this.tbLISTE8.Name = "tbLISTE8";
            this.tbLISTE8.Page = ((uint)(0u));
            this.tbLISTE8.PointInput = true;
            this.tbLISTE8.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE8.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE8.TabIndex = 153;
            this.tbLISTE8.TabStop = false;
            this.tbLISTE8.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE8.Visible = false;
            // 
            // lbLISTE9
            // 
            this.lbLISTE9.Enabled = false;
            this.lbLISTE9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE9.Location = new System.Drawing.Point(4, 329);
            this.lbLISTE9.Name = "lbLISTE9";
            this.lbLISTE9.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE9.Style = 1;
            this.lbLISTE9.TabIndex = 156;
            this.lbLISTE9.Text = "Liste9:";
            this.lbLISTE9.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE9
            // 
            this.tbLISTE9.AfterInputField = null;
            this.tbLISTE9.AutoNext = true;
            this.tbLISTE9.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE9.Caret = 0;
            this.tbLISTE9.ClipboardEnabled = false;
            this.tbLISTE9.DbField = null;
            this.tbLISTE9.DecimalPlaces = 0;
            this.tbLISTE9.FieldPreset = false;
            this.tbLISTE9.FieldTest = Sense.TestFlags.None;
            this.tbLISTE9.FixedEntry = false;
            this.tbLISTE9.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE9.Keyboard = null;
            this.tbLISTE9.Label = null;
            this.tbLISTE9.LengthFieldDecimals = 1;
            this.tbLISTE9.Location = new System.Drawing.Point(96, 329);
            this.tbLISTE9.Name = "tbLISTE9";
            this.tbLISTE9.Page = ((uint)(0u));
            this.tbLISTE9.PointInput = true;
            this.tbLISTE9.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE9.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE9.TabIndex = 155;
            this.tbLISTE9.TabStop = false;
            this.tbLISTE9.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE9.Visible = false;
            // 
            // lbLISTE10
            // 
            this.lbLISTE10.Enabled = false;
            this.lbLISTE10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE10.Location = new System.Drawing.Point(4, 360);
            this.lbLISTE10.Name = "lbLISTE10";
            this.lbLISTE10.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE10.Style = 1;
            this.lbLISTE10.TabIndex = 158;
            this.lbLISTE10.Text = "Liste10:";
            this.lbLISTE10.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE10
            // 
            this.tbLISTE10.AfterInputField = null;
            this.tbLISTE10.AutoNext = true;
            this.tbLISTE10.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE10.Caret = 0;
            this.tbLISTE10.ClipboardEnabled = false;
            this.tbLISTE10.DbField = null;
            this.tbLISTE10.DecimalPlaces = 0;
            this.tbLISTE10.FieldPreset = false;
            this.tbLISTE10.FieldTest = Sense.TestFlags.None;
            this.tbLISTE10.FixedEntry = false;
            this.tbLISTE10.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE10.Keyboard = null;
            this.tbLISTE10.Label = null;
            this.tbLISTE10.LengthFieldDecimals = 1;
            this.tbLISTE10.Location = new System.Drawing.Point(96, 360);
            this.tbLISTE10.Name = "tbLISTE10";
            this.tbLISTE10.Page = ((uint)(0u));
            this.tbLISTE10.PointInput = true;
            this.tbLISTE10.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE10.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE10.TabIndex = 157;
            this.tbLISTE10.TabStop = false;
            this.tbLISTE10.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE10.Visible = false;
            // 
            // lbLISTE20
            // 
            this.lbLISTE20.Enabled = false;
            this.lbLISTE20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE20.Location = new System.Drawing.Point(223, 360);
            this.lbLISTE20.Name = "lbLISTE20";
            this.lbLISTE20.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE20.Style = 1;
            this.lbLISTE20.TabIndex = 178;
            this.lbLISTE20.Text = "Liste20:";
            this.lbLISTE20.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE20
            // 
            this.tbLISTE20.AfterInputField = null;
            this.tbLISTE20.AutoNext = true;
            this.tbLISTE20.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE20.Caret = 0;
            this.tbLISTE20.ClipboardEnabled = false;
            this.tbLISTE20.DbField = null;
            this.tbLISTE20.DecimalPlaces = 0;
            this.tbLISTE20.FieldPreset = false;
            this.tbLISTE20.FieldTest = Sense.TestFlags.None;
            this.tbLISTE20.FixedEntry = false;
            this.tbLISTE20.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE20.Keyboard = null;
            this.tbLISTE20.Label = null;
            this.tbLISTE20.LengthFieldDecimals = 1;
            this.tbLISTE20.Location = new System.Drawing.Point(315, 360);
            this.tbLISTE20.Name = "tbLISTE20";
            this.tbLISTE20.Page = ((uint)(0u));
            this.tbLISTE20.PointInput = true;
            this.tbLISTE20.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE20.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE20.TabIndex = 177;
            this.tbLISTE20.TabStop = false;
            this.tbLISTE20.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE20.Visible = false;
            // 
            // lbLISTE19
            // 
            this.lbLISTE19.Enabled = false;
            this.lbLISTE19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE19.Location = new System.Drawing.Point(223, 329);
            this.lbLISTE19.Name = "lbLISTE19";
            this.lbLISTE19.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE19.Style = 1;
            this.lbLISTE19.TabIndex = 176;
            this.lbLISTE19.Text = "Liste19:";
            this.lbLISTE19.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE19
            // 
            this.tbLISTE19.AfterInputField = null;
            this.tbLISTE19.AutoNext = true;
            this.tbLISTE19.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE19.Caret = 0;
            this.tbLISTE19.ClipboardEnabled = false;
            this.tbLISTE19.DbField = null;
            this.tbLISTE19.DecimalPlaces = 0;
            this.tbLISTE19.FieldPreset = false;
            this.tbLISTE19.FieldTest = Sense.TestFlags.None;
            this.tbLISTE19.FixedEntry = false;
            this.tbLISTE19.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE19.Keyboard = null;
            this.tbLISTE19.Label = null;
            this.tbLISTE19.LengthFieldDecimals = 1;
            this.tbLISTE19.Location = new System.Drawing.Point(315, 329);
            this.tbLISTE19.Name = "tbLISTE19";
            this.tbLISTE19.Page = ((uint)(0u));
            this.tbLISTE19.PointInput = true;
            this.tbLISTE19.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE19.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE19.TabIndex = 175;
            this.tbLISTE19.TabStop = false;
            this.tbLISTE19.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE19.Visible = false;
            // 
            // lbLISTE18
            // 
            this.lbLISTE18.Enabled = false;
            this.lbLISTE18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE18.Location = new System.Drawing.Point(223, 298);
            this.lbLISTE18.Name = "lbLISTE18";
            this.lbLISTE18.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE18.Style = 1;
            this.lbLISTE18.TabIndex = 174;
            this.lbLISTE18.Text = "Liste18:";
            this.lbLISTE18.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE18
            // 
            this.tbLISTE18.AfterInputField = null;
            this.tbLISTE18.AutoNext = true;
            this.tbLISTE18.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE18.Caret = 0;
            this.tbLISTE18.ClipboardEnabled = false;
            this.tbLISTE18.DbField = null;
            this.tbLISTE18.DecimalPlaces = 0;
            this.tbLISTE18.FieldPreset = false;
            this.tbLISTE18.FieldTest = Sense.TestFlags.None;
            this.tbLISTE18.FixedEntry = false;
            this.tbLISTE18.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE18.Keyboard = null;
            this.tbLISTE18.Label = null;
            this.tbLISTE18.LengthFieldDecimals = 1;
            this.tbLISTE18.Location = new System.Drawing.Point(315, 298);
            this.tbLISTE18.Name = "tbLISTE18";
            this.tbLISTE18.Page = ((uint)(0u));
            this.tbLISTE18.PointInput = true;
            this.tbLISTE18.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE18.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE18.TabIndex = 173;
            this.tbLISTE18.TabStop = false;
            this.tbLISTE18.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE18.Visible = false;
            // 
            // lbLISTE17
            // 
            this.lbLISTE17.Enabled = false;
            this.lbLISTE17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE17.Location = new System.Drawing.Point(223, 267);
            this.lbLISTE17.Name = "lbLISTE17";
            this.lbLISTE17.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE17.Style = 1;
            this.lbLISTE17.TabIndex = 172;
            this.lbLISTE17.Text = "Liste17:";
            this.lbLISTE17.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE17
            // 
            this.tbLISTE17.AfterInputField = null;
            this.tbLISTE17.AutoNext = true;
            this.tbLISTE17.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE17.Caret = 0;
            this.tbLISTE17.ClipboardEnabled = false;
            this.tbLISTE17.DbField = null;
            this.tbLISTE17.DecimalPlaces = 0;
            this.tbLISTE17.FieldPreset = false;
            this.tbLISTE17.FieldTest = Sense.TestFlags.None;
            this.tbLISTE17.FixedEntry = false;
            this.tbLISTE17.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE17.Keyboard = null;
            this.tbLISTE17.Label = null;
            this.tbLISTE17.LengthFieldDecimals = 1;
            this.tbLISTE17.Location = new System.Drawing.Point(315, 267);
            this.tbLISTE17.Name = "tbLISTE17";
            this.tbLISTE17.Page = ((uint)(0u));
            this.tbLISTE17.PointInput = true;
            this.tbLISTE17.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE17.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE17.TabIndex = 171;
            this.tbLISTE17.TabStop = false;
            this.tbLISTE17.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE17.Visible = false;
            // 
            // lbLISTE16
            // 
            this.lbLISTE16.Enabled = false;
            this.lbLISTE16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE16.Location = new System.Drawing.Point(223, 236);
            this.lbLISTE16.Name = "lbLISTE16";
            this.lbLISTE16.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE16.Style = 1;
            this.lbLISTE16.TabIndex = 170;
            this.lbLISTE16.Text = "Liste16:";
            this.lbLISTE16.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE16
            // 
            this.tbLISTE16.AfterInputField = null;
            this.tbLISTE16.AutoNext = true;
            this.tbLISTE16.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE16.Caret = 0;
            this.tbLISTE16.ClipboardEnabled = false;
            this.tbLISTE16.DbField = null;
            this.tbLISTE16.DecimalPlaces = 0;
            this.tbLISTE16.FieldPreset = false;
            this.tbLISTE16.FieldTest = Sense.TestFlags.None;
            this.tbLISTE16.FixedEntry = false;
            this.tbLISTE16.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE16.Keyboard = null;
            this.tbLISTE16.Label = null;
            this.tbLISTE16.LengthFieldDecimals = 1;
            this.tbLISTE16.Location = new System.Drawing.Point(315, 236);
            this.tbLISTE16.Name = "tbLISTE16";
            this.tbLISTE16.Page = ((uint)(0u));
            this.tbLISTE16.PointInput = true;
            this.tbLISTE16.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE16.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE16.TabIndex = 169;
            this.tbLISTE16.TabStop = false;
            this.tbLISTE16.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE16.Visible = false;
            // 
            // lbLISTE15
            // 
            this.lbLISTE15.Enabled = false;
            this.lbLISTE15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE15.Location = new System.Drawing.Point(223, 205);
            this.lbLISTE15.Name = "lbLISTE15";
            this.lbLISTE15.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE15.Style = 1;
            this.lbLISTE15.TabIndex = 168;
            this.lbLISTE15.Text = "Liste15:";
            this.lbLISTE15.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE15
            // 
            this.tbLISTE15.AfterInputField = null;
            this.tbLISTE15.AutoNext = true;
            this.tbLISTE15.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE15.Caret = 0;
            this.tbLISTE15.ClipboardEnabled = false;
            this.tbLISTE15.DbField = null;
            this.tbLISTE15.DecimalPlaces = 0;
            this.tbLISTE15.FieldPreset = false;
            this.tbLISTE15.FieldTest = Sense.TestFlags.None;
            this.tbLISTE15.FixedEntry = false;
            this.tbLISTE15.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE15.Keyboard = null;
            this.tbLISTE15.Label = null;
            this.tbLISTE15.LengthFieldDecimals = 1;
            this.tbLISTE15.Location = new System.Drawing.Point(315, 205);
            this.tbLISTE15.Name = "tbLISTE15";
            this.tbLISTE15.Page = ((uint)(0u));
            this.tbLISTE15.PointInput = true;
            this.tbLISTE15.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE15.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE15.TabIndex = 167;
            this.tbLISTE15.TabStop = false;
            this.tbLISTE15.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE15.Visible = false;
            // 
            // lbLISTE14
            // 
            this.lbLISTE14.Enabled = false;
            this.lbLISTE14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE14.Location = new System.Drawing.Point(223, 174);
            this.lbLISTE14.Name = "lbLISTE14";
            this.lbLISTE14.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE14.Style = 1;
            this.lbLISTE14.TabIndex = 166;
            this.lbLISTE14.Text = "Liste14:";
            this.lbLISTE14.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE14
            // 
            this.tbLISTE14.AfterInputField = null;
            this.tbLISTE14.AutoNext = true;
            this.tbLISTE14.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE14.Caret = 0;
            this.tbLISTE14.ClipboardEnabled = false;
            this.tbLISTE14.DbField = null;
            this.tbLISTE14.DecimalPlaces = 0;
            this.tbLISTE14.FieldPreset = false;
            this.tbLISTE14.FieldTest = Sense.TestFlags.None;
            this.tbLISTE14.FixedEntry = false;
            this.tbLISTE14.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE14.Keyboard = null;
            this.tbLISTE14.Label = null;
            this.tbLISTE14.LengthFieldDecimals = 1;
            this.tbLISTE14.Location = new System.Drawing.Point(315, 174);
            this.tbLISTE14.Name = "tbLISTE14";
            this.tbLISTE14.Page = ((uint)(0u));
            this.tbLISTE14.PointInput = true;
            this.tbLISTE14.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE14.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE14.TabIndex = 165;
            this.tbLISTE14.TabStop = false;
            this.tbLISTE14.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE14.Visible = false;
            // 
            // lbLISTE13
            // 
            this.lbLISTE13.Enabled = false;
            this.lbLISTE13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE13.Location = new System.Drawing.Point(223, 143);
            this.lbLISTE13.Name = "lbLISTE13";
            this.lbLISTE13.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE13.Style = 1;
            this.lbLISTE13.TabIndex = 164;
            this.lbLISTE13.Text = "Liste13:";
            this.lbLISTE13.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE13
            // 
            this.tbLISTE13.AfterInputField = null;
            this.tbLISTE13.AutoNext = true;
            this.tbLISTE13.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE13.Caret = 0;
            this.tbLISTE13.ClipboardEnabled = false;
            this.tbLISTE13.DbField = null;
            this.tbLISTE13.DecimalPlaces = 0;
            this.tbLISTE13.FieldPreset = false;
            this.tbLISTE13.FieldTest = Sense.TestFlags.None;
            this.tbLISTE13.FixedEntry = false;
            this.tbLISTE13.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE13.Keyboard = null;
            this.tbLISTE13.Label = null;
            this.tbLISTE13.LengthFieldDecimals = 1;
            this.tbLISTE13.Location = new System.Drawing.Point(315, 143);
            this.tbLISTE13.Name = "tbLISTE13";
            this.tbLISTE13.Page = ((uint)(0u));
            this.tbLISTE13.PointInput = true;
            this.tbLISTE13.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE13.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE13.TabIndex = 163;
            this.tbLISTE13.TabStop = false;
            this.tbLISTE13.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE13.Visible = false;
            // 
            // lbLISTE12
            // 
            this.lbLISTE12.Enabled = false;
            this.lbLISTE12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE12.Location = new System.Drawing.Point(223, 124);
            this.lbLISTE12.Name = "lbLISTE12";
            this.lbLISTE12.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE12.Style = 1;
            this.lbLISTE12.TabIndex = 162;
            this.lbLISTE12.Text = "Liste12:";
            this.lbLISTE12.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE12
            // 
            this.tbLISTE12.AfterInputField = null;
            this.tbLISTE12.AutoNext = true;
            this.tbLISTE12.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE12.Caret = 0;
            this.tbLISTE12.ClipboardEnabled = false;
            this.tbLISTE12.DbField = null;
            this.tbLISTE12.DecimalPlaces = 0;
            this.tbLISTE12.FieldPreset = false;
            this.tbLISTE12.FieldTest = Sense.TestFlags.None;
            this.tbLISTE12.FixedEntry = false;
            this.tbLISTE12.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE12.Keyboard = null;
            this.tbLISTE12.Label = null;
            this.tbLISTE12.LengthFieldDecimals = 1;
            this.tbLISTE12.Location = new System.Drawing.Point(315, 124);
            this.tbLISTE12.Name = "tbLISTE12";
            this.tbLISTE12.Page = ((uint)(0u));
            this.tbLISTE12.PointInput = true;
            this.tbLISTE12.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE12.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE12.TabIndex = 161;
            this.tbLISTE12.TabStop = false;
            this.tbLISTE12.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE12.Visible = false;
            // 
            // lbLISTE11
            // 
            this.lbLISTE11.Enabled = false;
            this.lbLISTE11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE11.Location = new System.Drawing.Point(223, 102);
            this.lbLISTE11.Name = "lbLISTE11";
            this.lbLISTE11.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE11.Style = 1;
            this.lbLISTE11.TabIndex = 160;
            this.lbLISTE11.Text = "Liste11:";
            this.lbLISTE11.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE11
            // 
            this.tbLISTE11.AfterInputField = null;
            this.tbLISTE11.AutoNext = true;
            this.tbLISTE11.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE11.Caret = 0;
            this.tbLISTE11.ClipboardEnabled = false;
            this.tbLISTE11.DbField = null;
            this.tbLISTE11.DecimalPlaces = 0;
            this.tbLISTE11.FieldPreset = false;
            this.tbLISTE11.FieldTest = Sense.TestFlags.None;
            this.tbLISTE11.FixedEntry = false;
            this.tbLISTE11.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE11.Keyboard = null;
            this.tbLISTE11.Label = null;
            this.tbLISTE11.LengthFieldDecimals = 1;
            this.tbLISTE11.Location = new System.Drawing.Point(315, 102);
            this.tbLISTE11.Name = "tbLISTE11";
            this.tbLISTE11.Page = ((uint)(0u));
            this.tbLISTE11.PointInput = true;
            this.tbLISTE11.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE11.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE11.TabIndex = 159;
            this.tbLISTE11.TabStop = false;
            this.tbLISTE11.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE11.Visible = false;
            // 
            // lbLISTE30
            // 
            this.lbLISTE30.Enabled = false;
            this.lbLISTE30.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE30.Location = new System.Drawing.Point(447, 357);
            this.lbLISTE30.Name = "lbLISTE30";
            this.lbLISTE30.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE30.Style = 1;
            this.lbLISTE30.TabIndex = 198;
            this.lbLISTE30.Text = "Liste30:";
            this.lbLISTE30.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE30
            // 
            this.tbLISTE30.AfterInputField = null;
            this.tbLISTE30.AutoNext = true;
            this.tbLISTE30.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE30.Caret = 0;
            this.tbLISTE30.ClipboardEnabled = false;
            this.tbLISTE30.DbField = null;
            this.tbLISTE30.DecimalPlaces = 0;
            this.tbLISTE30.FieldPreset = false;
            this.tbLISTE30.FieldTest = Sense.TestFlags.None;
            this.tbLISTE30.FixedEntry = false;
            this.tbLISTE30.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE30.Keyboard = null;
            this.tbLISTE30.Label = null;
            this.tbLISTE30.LengthFieldDecimals = 1;
            this.tbLISTE30.Location = new System.Drawing.Point(539, 357);
            this.tbLISTE30.Name = "tbLISTE30";
            this.tbLISTE30.Page = ((uint)(0u));
            this.tbLISTE30.PointInput = true;
            this.tbLISTE30.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE30.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE30.TabIndex = 197;
            this.tbLISTE30.TabStop = false;
            this.tbLISTE30.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE30.Visible = false;
            // 
            // lbLISTE29
            // 
            this.lbLISTE29.Enabled = false;
            this.lbLISTE29.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE29.Location = new System.Drawing.Point(447, 326);
            this.lbLISTE29.Name = "lbLISTE29";
            this.lbLISTE29.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE29.Style = 1;
            this.lbLISTE29.TabIndex = 196;
            this.lbLISTE29.Text = "Liste29:";
            this.lbLISTE29.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE29
            // 
            this.tbLISTE29.AfterInputField = null;
            this.tbLISTE29.AutoNext = true;
            this.tbLISTE29.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE29.Caret = 0;
            this.tbLISTE29.ClipboardEnabled = false;
            this.tbLISTE29.DbField = null;
            this.tbLISTE29.DecimalPlaces = 0;
            this.tbLISTE29.FieldPreset = false;
            this.tbLISTE29.FieldTest = Sense.TestFlags.None;
            this.tbLISTE29.FixedEntry = false;
            this.tbLISTE29.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE29.Keyboard = null;
            this.tbLISTE29.Label = null;
            this.tbLISTE29.LengthFieldDecimals = 1;
            this.tbLISTE29.Location = new System.Drawing.Point(539, 326);
            this.tbLISTE29.Name = "tbLISTE29";
            this.tbLISTE29.Page = ((uint)(0u));
            this.tbLISTE29.PointInput = true;
            this.tbLISTE29.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE29.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE29.TabIndex = 195;
            this.tbLISTE29.TabStop = false;
            this.tbLISTE29.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE29.Visible = false;
            // 
            // lbLISTE28
            // 
            this.lbLISTE28.Enabled = false;
            this.lbLISTE28.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE28.Location = new System.Drawing.Point(447, 295);
            this.lbLISTE28.Name = "lbLISTE28";
            this.lbLISTE28.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE28.Style = 1;
            this.lbLISTE28.TabIndex = 194;
            this.lbLISTE28.Text = "Liste28:";
            this.lbLISTE28.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE28
            // 
            this.tbLISTE28.AfterInputField = null;
            this.tbLISTE28.AutoNext = true;
            this.tbLISTE28.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE28.Caret = 0;
            this.tbLISTE28.ClipboardEnabled = false;
            this.tbLISTE28.DbField = null;
            this.tbLISTE28.DecimalPlaces = 0;
            this.tbLISTE28.FieldPreset = false;
            this.tbLISTE28.FieldTest = Sense.TestFlags.None;
            this.tbLISTE28.FixedEntry = false;
            this.tbLISTE28.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE28.Keyboard = null;
            this.tbLISTE28.Label = null;
            this.tbLISTE28.LengthFieldDecimals = 1;
            this.tbLISTE28.Location = new System.Drawing.Point(539, 295);
            this.tbLISTE28.Name = "tbLISTE28";
            this.tbLISTE28.Page = ((uint)(0u));
            this.tbLISTE28.PointInput = true;
            this.tbLISTE28.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE28.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE28.TabIndex = 193;
            this.tbLISTE28.TabStop = false;
            this.tbLISTE28.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE28.Visible = false;
            // 
            // lbLISTE27
            // 
            this.lbLISTE27.Enabled = false;
            this.lbLISTE27.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE27.Location = new System.Drawing.Point(447, 264);
            this.lbLISTE27.Name = "lbLISTE27";
            this.lbLISTE27.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE27.Style = 1;
            this.lbLISTE27.TabIndex = 192;
            this.lbLISTE27.Text = "Liste27:";
            this.lbLISTE27.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE27
            // 
            this.tbLISTE27.AfterInputField = null;
            this.tbLISTE27.AutoNext = true;
            this.tbLISTE27.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE27.Caret = 0;
            this.tbLISTE27.ClipboardEnabled = false;
            this.tbLISTE27.DbField = null;
            this.tbLISTE27.DecimalPlaces = 0;
            this.tbLISTE27.FieldPreset = false;
            this.tbLISTE27.FieldTest = Sense.TestFlags.None;
            this.tbLISTE27.FixedEntry = false;
            this.tbLISTE27.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE27.Keyboard = null;
            this.tbLISTE27.Label = null;
            this.tbLISTE27.LengthFieldDecimals = 1;
            this.tbLISTE27.Location = new System.Drawing.Point(539, 264);
            this.tbLISTE27.Name = "tbLISTE27";
            this.tbLISTE27.Page = ((uint)(0u));
            this.tbLISTE27.PointInput = true;
            this.tbLISTE27.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE27.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE27.TabIndex = 191;
            this.tbLISTE27.TabStop = false;
            this.tbLISTE27.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE27.Visible = false;
            // 
            // lbLISTE26
            // 
            this.lbLISTE26.Enabled = false;
            this.lbLISTE26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE26.Location = new System.Drawing.Point(447, 233);
            this.lbLISTE26.Name = "lbLISTE26";
            this.lbLISTE26.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE26.Style = 1;
            this.lbLISTE26.TabIndex = 190;
            this.lbLISTE26.Text = "Liste26:";
            this.lbLISTE26.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE26
            // 
            this.tbLISTE26.AfterInputField = null;
            this.tbLISTE26.AutoNext = true;
            this.tbLISTE26.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE26.Caret = 0;
            this.tbLISTE26.ClipboardEnabled = false;
            this.tbLISTE26.DbField = null;
            this.tbLISTE26.DecimalPlaces = 0;
            this.tbLISTE26.FieldPreset = false;
            this.tbLISTE26.FieldTest = Sense.TestFlags.None;
            this.tbLISTE26.FixedEntry = false;
            this.tbLISTE26.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE26.Keyboard = null;
            this.tbLISTE26.Label = null;
            this.tbLISTE26.LengthFieldDecimals = 1;
            this.tbLISTE26.Location = new System.Drawing.Point(539, 233);
            this.tbLISTE26.Name = "tbLISTE26";
            this.tbLISTE26.Page = ((uint)(0u));
            this.tbLISTE26.PointInput = true;
            this.tbLISTE26.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE26.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE26.TabIndex = 189;
            this.tbLISTE26.TabStop = false;
            this.tbLISTE26.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE26.Visible = false;
            // 
            // lbLISTE25
            // 
            this.lbLISTE25.Enabled = false;
            this.lbLISTE25.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE25.Location = new System.Drawing.Point(447, 202);
            this.lbLISTE25.Name = "lbLISTE25";
            this.lbLISTE25.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE25.Style = 1;
            this.lbLISTE25.TabIndex = 188;
            this.lbLISTE25.Text = "Liste25:";
            this.lbLISTE25.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE25
            // 
            this.tbLISTE25.AfterInputField = null;
            this.tbLISTE25.AutoNext = true;
            this.tbLISTE25.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE25.Caret = 0;
            this.tbLISTE25.ClipboardEnabled = false;
            this.tbLISTE25.DbField = null;
            this.tbLISTE25.DecimalPlaces = 0;
            this.tbLISTE25.FieldPreset = false;
            this.tbLISTE25.FieldTest = Sense.TestFlags.None;
            this.tbLISTE25.FixedEntry = false;
            this.tbLISTE25.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE25.Keyboard = null;
            this.tbLISTE25.Label = null;
            this.tbLISTE25.LengthFieldDecimals = 1;
            this.tbLISTE25.Location = new System.Drawing.Point(539, 202);
            this.tbLISTE25.Name = "tbLISTE25";
            this.tbLISTE25.Page = ((uint)(0u));
            this.tbLISTE25.PointInput = true;
            this.tbLISTE25.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE25.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE25.TabIndex = 187;
            this.tbLISTE25.TabStop = false;
            this.tbLISTE25.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE25.Visible = false;
            // 
            // lbLISTE24
            // 
            this.lbLISTE24.Enabled = false;
            this.lbLISTE24.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE24.Location = new System.Drawing.Point(447, 171);
            this.lbLISTE24.Name = "lbLISTE24";
            this.lbLISTE24.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE24.Style = 1;
            this.lbLISTE24.TabIndex = 186;
            this.lbLISTE24.Text = "Liste24:";
            this.lbLISTE24.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE24
            // 
            this.tbLISTE24.AfterInputField = null;
            this.tbLISTE24.AutoNext = true;
            this.tbLISTE24.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE24.Caret = 0;
            this.tbLISTE24.ClipboardEnabled = false;
            this.tbLISTE24.DbField = null;
            this.tbLISTE24.DecimalPlaces = 0;
            this.tbLISTE24.FieldPreset = false;
            this.tbLISTE24.FieldTest = Sense.TestFlags.None;
            this.tbLISTE24.FixedEntry = false;
            this.tbLISTE24.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE24.Keyboard = null;
            this.tbLISTE24.Label = null;
            this.tbLISTE24.LengthFieldDecimals = 1;
            this.tbLISTE24.Location = new System.Drawing.Point(539, 171);
            this.tbLISTE24.Name = "tbLISTE24";
            this.tbLISTE24.Page = ((uint)(0u));
            this.tbLISTE24.PointInput = true;
            this.tbLISTE24.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE24.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE24.TabIndex = 185;
            this.tbLISTE24.TabStop = false;
            this.tbLISTE24.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE24.Visible = false;
            // 
            // lbLISTE23
            // 
            this.lbLISTE23.Enabled = false;
            this.lbLISTE23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE23.Location = new System.Drawing.Point(447, 140);
            this.lbLISTE23.Name = "lbLISTE23";
            this.lbLISTE23.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE23.Style = 1;
            this.lbLISTE23.TabIndex = 184;
            this.lbLISTE23.Text = "Liste23:";
            this.lbLISTE23.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE23
            // 
            this.tbLISTE23.AfterInputField = null;
            this.tbLISTE23.AutoNext = true;
            this.tbLISTE23.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE23.Caret = 0;
            this.tbLISTE23.ClipboardEnabled = false;
            this.tbLISTE23.DbField = null;
            this.tbLISTE23.DecimalPlaces = 0;
            this.tbLISTE23.FieldPreset = false;
            this.tbLISTE23.FieldTest = Sense.TestFlags.None;
            this.tbLISTE23.FixedEntry = false;
            this.tbLISTE23.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE23.Keyboard = null;
            this.tbLISTE23.Label = null;
            this.tbLISTE23.LengthFieldDecimals = 1;
            this.tbLISTE23.Location = new System.Drawing.Point(539, 140);
            this.tbLISTE23.Name = "tbLISTE23";
            this.tbLISTE23.Page = ((uint)(0u));
            this.tbLISTE23.PointInput = true;
            this.tbLISTE23.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE23.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE23.TabIndex = 183;
            this.tbLISTE23.TabStop = false;
            this.tbLISTE23.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE23.Visible = false;
            // 
            // lbLISTE22
            // 
            this.lbLISTE22.Enabled = false;
            this.lbLISTE22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE22.Location = new System.Drawing.Point(447, 121);
            this.lbLISTE22.Name = "lbLISTE22";
            this.lbLISTE22.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE22.Style = 1;
            this.lbLISTE22.TabIndex = 182;
            this.lbLISTE22.Text = "Liste22:";
            this.lbLISTE22.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE22
            // 
            this.tbLISTE22.AfterInputField = null;
            this.tbLISTE22.AutoNext = true;
            this.tbLISTE22.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE22.Caret = 0;
            this.tbLISTE22.ClipboardEnabled = false;
            this.tbLISTE22.DbField = null;
            this.tbLISTE22.DecimalPlaces = 0;
            this.tbLISTE22.FieldPreset = false;
            this.tbLISTE22.FieldTest = Sense.TestFlags.None;
            this.tbLISTE22.FixedEntry = false;
            this.tbLISTE22.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE22.Keyboard = null;
            this.tbLISTE22.Label = null;
            this.tbLISTE22.LengthFieldDecimals = 1;
            this.tbLISTE22.Location = new System.Drawing.Point(539, 121);
            this.tbLISTE22.Name = "tbLISTE22";
            this.tbLISTE22.Page = ((uint)(0u));
            this.tbLISTE22.PointInput = true;
            this.tbLISTE22.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE22.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE22.TabIndex = 181;
            this.tbLISTE22.TabStop = false;
            this.tbLISTE22.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE22.Visible = false;
            // 
            // lbLISTE21
            // 
            this.lbLISTE21.Enabled = false;
            this.lbLISTE21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE21.Location = new System.Drawing.Point(447, 99);
            this.lbLISTE21.Name = "lbLISTE21";
            this.lbLISTE21.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE21.Style = 1;
            this.lbLISTE21.TabIndex = 180;
            this.lbLISTE21.Text = "Liste21:";
            this.lbLISTE21.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE21
            // 
            this.tbLISTE21.AfterInputField = null;
            this.tbLISTE21.AutoNext = true;
            this.tbLISTE21.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE21.Caret = 0;
            this.tbLISTE21.ClipboardEnabled = false;
            this.tbLISTE21.DbField = null;
            this.tbLISTE21.DecimalPlaces = 0;
            this.tbLISTE21.FieldPreset = false;
            this.tbLISTE21.FieldTest = Sense.TestFlags.None;
            this.tbLISTE21.FixedEntry = false;
            this.tbLISTE21.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE21.Keyboard = null;
            this.tbLISTE21.Label = null;
            this.tbLISTE21.LengthFieldDecimals = 1;
            this.tbLISTE21.Location = new System.Drawing.Point(539, 99);
            this.tbLISTE21.Name = "tbLISTE21";
            this.tbLISTE21.Page = ((uint)(0u));
            this.tbLISTE21.PointInput = true;
            this.tbLISTE21.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE21.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE21.TabIndex = 179;
            this.tbLISTE21.TabStop = false;
            this.tbLISTE21.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE21.Visible = false;
            // 
            // lbLISTE40
            // 
            this.lbLISTE40.Enabled = false;
            this.lbLISTE40.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE40.Location = new System.Drawing.Point(690, 354);
            this.lbLISTE40.Name = "lbLISTE40";
            this.lbLISTE40.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE40.Style = 1;
            this.lbLISTE40.TabIndex = 218;
            this.lbLISTE40.Text = "Liste40:";
            this.lbLISTE40.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE40
            // 
            this.tbLISTE40.AfterInputField = null;
            this.tbLISTE40.AutoNext = true;
            this.tbLISTE40.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE40.Caret = 0;
            this.tbLISTE40.ClipboardEnabled = false;
            this.tbLISTE40.DbField = null;
            this.tbLISTE40.DecimalPlaces = 0;
            this.tbLISTE40.FieldPreset = false;
            this.tbLISTE40.FieldTest = Sense.TestFlags.None;
            this.tbLISTE40.FixedEntry = false;
            this.tbLISTE40.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE40.Keyboard = null;
            this.tbLISTE40.Label = null;
            this.tbLISTE40.LengthFieldDecimals = 1;
            this.tbLISTE40.Location = new System.Drawing.Point(782, 354);
            this.tbLISTE40.Name = "tbLISTE40";
            this.tbLISTE40.Page = ((uint)(0u));
            this.tbLISTE40.PointInput = true;
            this.tbLISTE40.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE40.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE40.TabIndex = 217;
            this.tbLISTE40.TabStop = false;
            this.tbLISTE40.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE40.Visible = false;
            // 
            // lbLISTE39
            // 
            this.lbLISTE39.Enabled = false;
            this.lbLISTE39.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE39.Location = new System.Drawing.Point(690, 323);
            this.lbLISTE39.Name = "lbLISTE39";
            this.lbLISTE39.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE39.Style = 1;
            this.lbLISTE39.TabIndex = 216;
            this.lbLISTE39.Text = "Liste39:";
            this.lbLISTE39.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE39
            // 
            this.tbLISTE39.AfterInputField = null;
            this.tbLISTE39.AutoNext = true;
            this.tbLISTE39.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE39.Caret = 0;
            this.tbLISTE39.ClipboardEnabled = false;
            this.tbLISTE39.DbField = null;
            this.tbLISTE39.DecimalPlaces = 0;
            this.tbLISTE39.FieldPreset = false;
            this.tbLISTE39.FieldTest = Sense.TestFlags.None;
            this.tbLISTE39.FixedEntry = false;
            this.tbLISTE39.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE39.Keyboard = null;
            this.tbLISTE39.Label = null;
            this.tbLISTE39.LengthFieldDecimals = 1;
            this.tbLISTE39.Location = new System.Drawing.Point(782, 323);
            this.tbLISTE39.Name = "tbLISTE39";
            this.tbLISTE39.Page = ((uint)(0u));
            this.tbLISTE39.PointInput = true;
            this.tbLISTE39.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE39.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE39.TabIndex = 215;
            this.tbLISTE39.TabStop = false;
            this.tbLISTE39.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE39.Visible = false;
            // 
            // lbLISTE38
            // 
            this.lbLISTE38.Enabled = false;
            this.lbLISTE38.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE38.Location = new System.Drawing.Point(690, 292);
            this.lbLISTE38.Name = "lbLISTE38";
            this.lbLISTE38.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE38.Style = 1;
            this.lbLISTE38.TabIndex = 214;
            this.lbLISTE38.Text = "Liste38:";
            this.lbLISTE38.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE38
            // 
            this.tbLISTE38.AfterInputField = null;
            this.tbLISTE38.AutoNext = true;
            this.tbLISTE38.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE38.Caret = 0;
            this.tbLISTE38.ClipboardEnabled = false;
            this.tbLISTE38.DbField = null;
            this.tbLISTE38.DecimalPlaces = 0;
            this.tbLISTE38.FieldPreset = false;
            this.tbLISTE38.FieldTest = Sense.TestFlags.None;
            this.tbLISTE38.FixedEntry = false;
            this.tbLISTE38.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE38.Keyboard = null;
            this.tbLISTE38.Label = null;
            this.tbLISTE38.LengthFieldDecimals = 1;
            this.tbLISTE38.Location = new System.Drawing.Point(782, 292);
            this.tbLISTE38.Name = "tbLISTE38";
            this.tbLISTE38.Page = ((uint)(0u));
            this.tbLISTE38.PointInput = true;
            this.tbLISTE38.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE38.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE38.TabIndex = 213;
            this.tbLISTE38.TabStop = false;
            this.tbLISTE38.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE38.Visible = false;
            // 
            // lbLISTE37
            // 
            this.lbLISTE37.Enabled = false;
            this.lbLISTE37.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE37.Location = new System.Drawing.Point(690, 261);
            this.lbLISTE37.Name = "lbLISTE37";
            this.lbLISTE37.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE37.Style = 1;
            this.lbLISTE37.TabIndex = 212;
            this.lbLISTE37.Text = "Liste37:";
            this.lbLISTE37.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE37
            // 
            this.tbLISTE37.AfterInputField = null;
            this.tbLISTE37.AutoNext = true;
            this.tbLISTE37.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE37.Caret = 0;
            this.tbLISTE37.ClipboardEnabled = false;
            this.tbLISTE37.DbField = null;
            this.tbLISTE37.DecimalPlaces = 0;
            this.tbLISTE37.FieldPreset = false;
            this.tbLISTE37.FieldTest = Sense.TestFlags.None;
            this.tbLISTE37.FixedEntry = false;
            this.tbLISTE37.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE37.Keyboard = null;
            this.tbLISTE37.Label = null;
            this.tbLISTE37.LengthFieldDecimals = 1;
            this.tbLISTE37.Location = new System.Drawing.Point(782, 261);
            this.tbLISTE37.Name = "tbLISTE37";
            this.tbLISTE37.Page = ((uint)(0u));
            this.tbLISTE37.PointInput = true;
            this.tbLISTE37.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE37.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE37.TabIndex = 211;
            this.tbLISTE37.TabStop = false;
            this.tbLISTE37.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE37.Visible = false;
            // 
            // lbLISTE36
            // 
            this.lbLISTE36.Enabled = false;
            this.lbLISTE36.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE36.Location = new System.Drawing.Point(690, 230);
            this.lbLISTE36.Name = "lbLISTE36";
            this.lbLISTE36.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE36.Style = 1;
            this.lbLISTE36.TabIndex = 210;
            this.lbLISTE36.Text = "Liste36:";
            this.lbLISTE36.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE36
            // 
            this.tbLISTE36.AfterInputField = null;
            this.tbLISTE36.AutoNext = true;
            this.tbLISTE36.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE36.Caret = 0;
            this.tbLISTE36.ClipboardEnabled = false;
            this.tbLISTE36.DbField = null;
            this.tbLISTE36.DecimalPlaces = 0;
            this.tbLISTE36.FieldPreset = false;
            this.tbLISTE36.FieldTest = Sense.TestFlags.None;
            this.tbLISTE36.FixedEntry = false;
            this.tbLISTE36.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE36.Keyboard = null;
            this.tbLISTE36.Label = null;
            this.tbLISTE36.LengthFieldDecimals = 1;
            this.tbLISTE36.Location = new System.Drawing.Point(782, 230);
            this.tbLISTE36.Name = "tbLISTE36";
            this.tbLISTE36.Page = ((uint)(0u));
            this.tbLISTE36.PointInput = true;
            this.tbLISTE36.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE36.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE36.TabIndex = 209;
            this.tbLISTE36.TabStop = false;
            this.tbLISTE36.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE36.Visible = false;
            // 
            // lbLISTE35
            // 
            this.lbLISTE35.Enabled = false;
            this.lbLISTE35.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE35.Location = new System.Drawing.Point(690, 199);
            this.lbLISTE35.Name = "lbLISTE35";
            this.lbLISTE35.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE35.Style = 1;
            this.lbLISTE35.TabIndex = 208;
            this.lbLISTE35.Text = "Liste35:";
            this.lbLISTE35.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE35
            // 
            this.tbLISTE35.AfterInputField = null;
            this.tbLISTE35.AutoNext = true;
            this.tbLISTE35.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE35.Caret = 0;
            this.tbLISTE35.ClipboardEnabled = false;
            this.tbLISTE35.DbField = null;
            this.tbLISTE35.DecimalPlaces = 0;
            this.tbLISTE35.FieldPreset = false;
            this.tbLISTE35.FieldTest = Sense.TestFlags.None;
            this.tbLISTE35.FixedEntry = false;
            this.tbLISTE35.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE35.Keyboard = null;
            this.tbLISTE35.Label = null;
            this.tbLISTE35.LengthFieldDecimals = 1;
            this.tbLISTE35.Location = new System.Drawing.Point(782, 199);
            this.tbLISTE35.Name = "tbLISTE35";
            this.tbLISTE35.Page = ((uint)(0u));
            this.tbLISTE35.PointInput = true;
            this.tbLISTE35.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE35.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE35.TabIndex = 207;
            this.tbLISTE35.TabStop = false;
            this.tbLISTE35.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE35.Visible = false;
            // 
            // lbLISTE34
            // 
            this.lbLISTE34.Enabled = false;
            this.lbLISTE34.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE34.Location = new System.Drawing.Point(690, 168);
            this.lbLISTE34.Name = "lbLISTE34";
            this.lbLISTE34.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE34.Style = 1;
            this.lbLISTE34.TabIndex = 206;
            this.lbLISTE34.Text = "Liste34:";
            this.lbLISTE34.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE34
            // 
            this.tbLISTE34.AfterInputField = null;
            this.tbLISTE34.AutoNext = true;
            this.tbLISTE34.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE34.Caret = 0;
            this.tbLISTE34.ClipboardEnabled = false;
            this.tbLISTE34.DbField = null;
            this.tbLISTE34.DecimalPlaces = 0;
            this.tbLISTE34.FieldPreset = false;
            this.tbLISTE34.FieldTest = Sense.TestFlags.None;
            this.tbLISTE34.FixedEntry = false;
            this.tbLISTE34.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE34.Keyboard = null;
            this.tbLISTE34.Label = null;
            this.tbLISTE34.LengthFieldDecimals = 1;
            this.tbLISTE34.Location = new System.Drawing.Point(782, 168);
            this.tbLISTE34.Name = "tbLISTE34";
            this.tbLISTE34.Page = ((uint)(0u));
            this.tbLISTE34.PointInput = true;
            this.tbLISTE34.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE34.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE34.TabIndex = 205;
            this.tbLISTE34.TabStop = false;
            this.tbLISTE34.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE34.Visible = false;
            // 
            // lbLISTE33
            // 
            this.lbLISTE33.Enabled = false;
            this.lbLISTE33.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE33.Location = new System.Drawing.Point(690, 137);
            this.lbLISTE33.Name = "lbLISTE33";
            this.lbLISTE33.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE33.Style = 1;
            this.lbLISTE33.TabIndex = 204;
            this.lbLISTE33.Text = "Liste33:";
            this.lbLISTE33.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE33
            // 
            this.tbLISTE33.AfterInputField = null;
            this.tbLISTE33.AutoNext = true;
            this.tbLISTE33.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE33.Caret = 0;
            this.tbLISTE33.ClipboardEnabled = false;
            this.tbLISTE33.DbField = null;
            this.tbLISTE33.DecimalPlaces = 0;
            this.tbLISTE33.FieldPreset = false;
            this.tbLISTE33.FieldTest = Sense.TestFlags.None;
            this.tbLISTE33.FixedEntry = false;
            this.tbLISTE33.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE33.Keyboard = null;
            this.tbLISTE33.Label = null;
            this.tbLISTE33.LengthFieldDecimals = 1;
            this.tbLISTE33.Location = new System.Drawing.Point(782, 137);
            this.tbLISTE33.Name = "tbLISTE33";
            this.tbLISTE33.Page = ((uint)(0u));
            this.tbLISTE33.PointInput = true;
            this.tbLISTE33.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE33.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE33.TabIndex = 203;
            this.tbLISTE33.TabStop = false;
            this.tbLISTE33.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE33.Visible = false;
            // 
            // lbLISTE32
            // 
            this.lbLISTE32.Enabled = false;
            this.lbLISTE32.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE32.Location = new System.Drawing.Point(690, 118);
            this.lbLISTE32.Name = "lbLISTE32";
            this.lbLISTE32.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE32.Style = 1;
            this.lbLISTE32.TabIndex = 202;
            this.lbLISTE32.Text = "Liste32:";
            this.lbLISTE32.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE32
            // 
            this.tbLISTE32.AfterInputField = null;
            this.tbLISTE32.AutoNext = true;
            this.tbLISTE32.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE32.Caret = 0;
            this.tbLISTE32.ClipboardEnabled = false;
            this.tbLISTE32.DbField = null;
            this.tbLISTE32.DecimalPlaces = 0;
            this.tbLISTE32.FieldPreset = false;
            this.tbLISTE32.FieldTest = Sense.TestFlags.None;
            this.tbLISTE32.FixedEntry = false;
            this.tbLISTE32.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE32.Keyboard = null;
            this.tbLISTE32.Label = null;
            this.tbLISTE32.LengthFieldDecimals = 1;
            this.tbLISTE32.Location = new System.Drawing.Point(782, 118);
            this.tbLISTE32.Name = "tbLISTE32";
            this.tbLISTE32.Page = ((uint)(0u));
            this.tbLISTE32.PointInput = true;
            this.tbLISTE32.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE32.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE32.TabIndex = 201;
            this.tbLISTE32.TabStop = false;
            this.tbLISTE32.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE32.Visible = false;
            // 
            // lbLISTE31
            // 
            this.lbLISTE31.Enabled = false;
            this.lbLISTE31.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLISTE31.Location = new System.Drawing.Point(690, 96);
            this.lbLISTE31.Name = "lbLISTE31";
            this.lbLISTE31.Size = new System.Drawing.Size(86, 22);
            this.lbLISTE31.Style = 1;
            this.lbLISTE31.TabIndex = 200;
            this.lbLISTE31.Text = "Liste31:";
            this.lbLISTE31.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLISTE31
            // 
            this.tbLISTE31.AfterInputField = null;
            this.tbLISTE31.AutoNext = true;
            this.tbLISTE31.BackColor = System.Drawing.SystemColors.Window;
            this.tbLISTE31.Caret = 0;
            this.tbLISTE31.ClipboardEnabled = false;
            this.tbLISTE31.DbField = null;
            this.tbLISTE31.DecimalPlaces = 0;
            this.tbLISTE31.FieldPreset = false;
            this.tbLISTE31.FieldTest = Sense.TestFlags.None;
            this.tbLISTE31.FixedEntry = false;
            this.tbLISTE31.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLISTE31.Keyboard = null;
            this.tbLISTE31.Label = null;
            this.tbLISTE31.LengthFieldDecimals = 1;
            this.tbLISTE31.Location = new System.Drawing.Point(782, 96);
            this.tbLISTE31.Name = "tbLISTE31";
            this.tbLISTE31.Page = ((uint)(0u));
            this.tbLISTE31.PointInput = true;
            this.tbLISTE31.Size = new System.Drawing.Size(109, 25);
            this.tbLISTE31.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbLISTE31.TabIndex = 199;
            this.tbLISTE31.TabStop = false;
            this.tbLISTE31.ValidateFor = Sense.ValidationType.None;
            this.tbLISTE31.Visible = false;
            // 
            // timerPresetFrage
            // 
            this.timerPresetFrage.Interval = 100;
            this.timerPresetFrage.Tick += new System.EventHandler(this.timerPresetFrage_Tick);
            // 
            // timerPreset
            // 
            this.timerPreset.Interval = 100;
            this.timerPreset.Tick += new System.EventHandler(this.timerPreset_Tick);
            // 
            // timerGps
            // 
            this.timerGps.Tick += new System.EventHandler(this.timerGps_Tick);
            // 
            // timerKontakte
            // 
            this.timerKontakte.Tick += new System.EventHandler(this.timerKontakte_Tick);
            // 
            // tbSuche1
            // 
            this.tbSuche1.AfterInputField = null;
            this.tbSuche1.AutoNext = true;
            this.tbSuche1.BackColor = System.Drawing.SystemColors.Window;
            this.tbSuche1.Caret = 0;
            this.tbSuche1.ClipboardEnabled = false;
            this.tbSuche1.DbField = null;
            this.tbSuche1.DecimalPlaces = 0;
            this.tbSuche1.FieldPreset = false;
            this.tbSuche1.FieldTest = Sense.TestFlags.None;
            this.tbSuche1.FixedEntry = false;
            this.tbSuche1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSuche1.Keyboard = null;
            this.tbSuche1.Label = null;
            this.tbSuche1.LengthFieldDecimals = 1;
            this.tbSuche1.Location = new System.Drawing.Point(782, 26);
            this.tbSuche1.Name = "tbSuche1";
            this.tbSuche1.Page = ((uint)(0u));
            this.tbSuche1.PointInput = true;
            this.tbSuche1.Size = new System.Drawing.Size(108, 25);
            this.tbSuche1.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbSuche1.TabIndex = 220;
            this.tbSuche1.TabStop = false;
            this.tbSuche1.ValidateFor = Sense.ValidationType.None;
            this.tbSuche1.Visible = false;
            // 
            // lbSuche1
            // 
            this.lbSuche1.Enabled = false;
            this.lbSuche1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSuche1.Location = new System.Drawing.Point(725, 26);
            this.lbSuche1.Name = "lbSuche1";
            this.lbSuche1.Size = new System.Drawing.Size(51, 22);
            this.lbSuche1.Style = 1;
            this.lbSuche1.TabIndex = 219;
            this.lbSuche1.Text = "Suche:";
            this.lbSuche1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // btSuche1
            // 
            this.btSuche1.Active = true;
            this.btSuche1.BorderCornerSize = 0;
            this.btSuche1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSuche1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSuche1.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSuche1.Location = new System.Drawing.Point(909, 12);
            this.btSuche1.Name = "btSuche1";
            this.btSuche1.Size = new System.Drawing.Size(48, 39);
            this.btSuche1.StretchImage = true;
            this.btSuche1.Style = 99;
            this.btSuche1.TabIndex = 221;
            this.btSuche1.TabStop = false;
            this.btSuche1.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSuche1.Click += new System.EventHandler(this.btSuche1_Click);
            // 
            // btSuche2
            // 
            this.btSuche2.Active = true;
            this.btSuche2.BorderCornerSize = 0;
            this.btSuche2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSuche2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSuche2.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSuche2.Location = new System.Drawing.Point(910, 43);
            this.btSuche2.Name = "btSuche2";
            this.btSuche2.Size = new System.Drawing.Size(48, 39);
            this.btSuche2.StretchImage = true;
            this.btSuche2.Style = 99;
            this.btSuche2.TabIndex = 224;
            this.btSuche2.TabStop = false;
            this.btSuche2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSuche2.Click += new System.EventHandler(this.btSuche2_Click);
            // 
            // tbSuche2
            // 
            this.tbSuche2.AfterInputField = null;
            this.tbSuche2.AutoNext = true;
            this.tbSuche2.BackColor = System.Drawing.SystemColors.Window;
            this.tbSuche2.Caret = 0;
            this.tbSuche2.ClipboardEnabled = false;
            this.tbSuche2.DbField = null;
            this.tbSuche2.DecimalPlaces = 0;
            this.tbSuche2.FieldPreset = false;
            this.tbSuche2.FieldTest = Sense.TestFlags.None;
            this.tbSuche2.FixedEntry = false;
            this.tbSuche2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSuche2.Keyboard = null;
            this.tbSuche2.Label = null;
            this.tbSuche2.LengthFieldDecimals = 1;
            this.tbSuche2.Location = new System.Drawing.Point(783, 57);
            this.tbSuche2.Name = "tbSuche2";
            this.tbSuche2.Page = ((uint)(0u));
            this.tbSuche2.PointInput = true;
            this.tbSuche2.Size = new System.Drawing.Size(108, 25);
            this.tbSuche2.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbSuche2.TabIndex = 223;
            this.tbSuche2.TabStop = false;
            this.tbSuche2.ValidateFor = Sense.ValidationType.None;
            this.tbSuche2.Visible = false;
            // 
            // lbSuche2
            // 
            this.lbSuche2.Enabled = false;
            this.lbSuche2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSuche2.Location = new System.Drawing.Point(726, 57);
            this.lbSuche2.Name = "lbSuche2";
            this.lbSuche2.Size = new System.Drawing.Size(51, 22);
            this.lbSuche2.Style = 1;
            this.lbSuche2.TabIndex = 222;
            this.lbSuche2.Text = "Suche:";
            this.lbSuche2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // btSuche3
            // 
            this.btSuche3.Active = true;
            this.btSuche3.BorderCornerSize = 0;
            this.btSuche3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSuche3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSuche3.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSuche3.Location = new System.Drawing.Point(910, 43);
            this.btSuche3.Name = "btSuche3";
            this.btSuche3.Size = new System.Drawing.Size(48, 39);
            this.btSuche3.StretchImage = true;
            this.btSuche3.Style = 99;
            this.btSuche3.TabIndex = 224;
            this.btSuche3.TabStop = false;
            this.btSuche3.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSuche3.Click += new System.EventHandler(this.btSuche3_Click);
            // 
            // tbSuche3
            // 
            this.tbSuche3.AfterInputField = null;
            this.tbSuche3.AutoNext = true;
            this.tbSuche3.BackColor = System.Drawing.SystemColors.Window;
            this.tbSuche3.Caret = 0;
            this.tbSuche3.ClipboardEnabled = false;
            this.tbSuche3.DbField = null;
            this.tbSuche3.DecimalPlaces = 0;
            this.tbSuche3.FieldPreset = false;
            this.tbSuche3.FieldTest = Sense.TestFlags.None;
            this.tbSuche3.FixedEntry = false;
            this.tbSuche3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSuche3.Keyboard = null;
            this.tbSuche3.Label = null;
            this.tbSuche3.LengthFieldDecimals = 1;
            this.tbSuche3.Location = new System.Drawing.Point(783, 57);
            this.tbSuche3.Name = "tbSuche3";
            this.tbSuche3.Page = ((uint)(0u));
            this.tbSuche3.PointInput = true;
            this.tbSuche3.Size = new System.Drawing.Size(108, 25);
            this.tbSuche3.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbSuche3.TabIndex = 223;
            this.tbSuche3.TabStop = false;
            this.tbSuche3.ValidateFor = Sense.ValidationType.None;
            this.tbSuche3.Visible = false;
            // 
            // lbSuche3
            // 
            this.lbSuche3.Enabled = false;
            this.lbSuche3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSuche3.Location = new System.Drawing.Point(726, 57);
            this.lbSuche3.Name = "lbSuche3";
            this.lbSuche3.Size = new System.Drawing.Size(51, 22);
            this.lbSuche3.Style = 1;
            this.lbSuche3.TabIndex = 222;
            this.lbSuche3.Text = "Suche:";
            this.lbSuche3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // btSuche4
            // 
            this.btSuche4.Active = true;
            this.btSuche4.BorderCornerSize = 0;
            this.btSuche4.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSuche4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSuche4.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSuche4.Location = new System.Drawing.Point(910, 43);
            this.btSuche4.Name = "btSuche4";
            this.btSuche4.Size = new System.Drawing.Size(48, 39);
            this.btSuche4.StretchImage = true;
            this.btSuche4.Style = 99;
            this.btSuche4.TabIndex = 224;
            this.btSuche4.TabStop = false;
            this.btSuche4.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSuche4.Click += new System.EventHandler(this.btSuche4_Click);
            // 
            // tbSuche4
            // 
            this.tbSuche4.AfterInputField = null;
            this.tbSuche4.AutoNext = true;
            this.tbSuche4.BackColor = System.Drawing.SystemColors.Window;
            this.tbSuche4.Caret = 0;
            this.tbSuche4.ClipboardEnabled = false;
            this.tbSuche4.DbField = null;
            this.tbSuche4.DecimalPlaces = 0;
            this.tbSuche4.FieldPreset = false;
            this.tbSuche4.FieldTest = Sense.TestFlags.None;
            this.tbSuche4.FixedEntry = false;
            this.tbSuche4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSuche4.Keyboard = null;
            this.tbSuche4.Label = null;
            this.tbSuche4.LengthFieldDecimals = 1;
            this.tbSuche4.Location = new System.Drawing.Point(783, 57);
            this.tbSuche4.Name = "tbSuche4";
            this.tbSuche4.Page = ((uint)(0u));
            this.tbSuche4.PointInput = true;
            this.tbSuche4.Size = new System.Drawing.Size(108, 25);
            this.tbSuche4.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbSuche4.TabIndex = 223;
            this.tbSuche4.TabStop = false;
            this.tbSuche4.ValidateFor = Sense.ValidationType.None;
            this.tbSuche4.Visible = false;
            // 
            // lbSuche4
            // 
            this.lbSuche4.Enabled = false;
            this.lbSuche4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSuche4.Location = new System.Drawing.Point(726, 57);
            this.lbSuche4.Name = "lbSuche4";
            this.lbSuche4.Size = new System.Drawing.Size(51, 22);
            this.lbSuche4.Style = 1;
            this.lbSuche4.TabIndex = 222;
            this.lbSuche4.Text = "Suche:";
            this.lbSuche4.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // btSuche5
            // 
            this.btSuche5.Active = true;
            this.btSuche5.BorderCornerSize = 0;
            this.btSuche5.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSuche5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSuche5.ImageDefault = global::Rundholz.Properties.Resources.Lupe;
            this.btSuche5.Location = new System.Drawing.Point(910, 43);
            this.btSuche5.Name = "btSuche5";
            this.btSuche5.Size = new System.Drawing.Size(48, 39);
            this.btSuche5.StretchImage = true;
            this.btSuche5.Style = 99;
            this.btSuche5.TabIndex = 224;
            this.btSuche5.TabStop = false;
            this.btSuche5.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSuche5.Click += new System.EventHandler(this.btSuche5_Click);
            // 
            // tbSuche5
            // 
            this.tbSuche5.AfterInputField = null;
            this.tbSuche5.AutoNext = true;
            this.tbSuche5.BackColor = System.Drawing.SystemColors.Window;
            this.tbSuche5.Caret = 0;
            this.tbSuche5.ClipboardEnabled = false;
            this.tbSuche5.DbField = null;
            this.tbSuche5.DecimalPlaces = 0;
            this.tbSuche5.FieldPreset = false;
            this.tbSuche5.FieldTest = Sense.TestFlags.None;
            this.tbSuche5.FixedEntry = false;
            this.tbSuche5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSuche5.Keyboard = null;
            this.tbSuche5.Label = null;
            this.tbSuche5.LengthFieldDecimals = 1;
            this.tbSuche5.Location = new System.Drawing.Point(783, 57);
            this.tbSuche5.Name = "tbSuche5";
            this.tbSuche5.Page = ((uint)(0u));
            this.tbSuche5.PointInput = true;
            this.tbSuche5.Size = new System.Drawing.Size(108, 25);
            this.tbSuche5.Style = Sense.TextBoxMaskedStyle.StandardStyle;
            this.tbSuche5.TabIndex = 223;
            this.tbSuche5.TabStop = false;
            this.tbSuche5.ValidateFor = Sense.ValidationType.None;
            this.tbSuche5.Visible = false;
            // 
            // lbSuche5
            // 
            this.lbSuche5.Enabled = false;
            this.lbSuche5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSuche5.Location = new System.Drawing.Point(726, 57);
            this.lbSuche5.Name = "lbSuche5";
            this.lbSuche5.Size = new System.Drawing.Size(51, 22);
            this.lbSuche5.Style = 1;
            this.lbSuche5.TabIndex = 222;
            this.lbSuche5.Text = "Suche:";
            this.lbSuche5.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // FormKopf
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1011, 403);
            this.Controls.Add(this.btSuche5);
            this.Controls.Add(this.tbSuche5);
            this.Controls.Add(this.lbSuche5);
            this.Controls.Add(this.btSuche4);
            this.Controls.Add(this.tbSuche4);
            this.Controls.Add(this.lbSuche4);
            this.Controls.Add(this.btSuche3);
            this.Controls.Add(this.tbSuche3);
            this.Controls.Add(this.lbSuche3);
            this.Controls.Add(this.btSuche2);
            this.Controls.Add(this.tbSuche2);
            this.Controls.Add(this.lbSuche2);
            this.Controls.Add(this.btSuche1);
            this.Controls.Add(this.tbSuche1);
            this.Controls.Add(this.lbSuche1);
            this.Name = "FormKopf";
            this.SetNextEmptyField = true;
            this.Text = "Mobile Rundholz-NG";
            this.ResumeLayout(false);
        }
    }
}
