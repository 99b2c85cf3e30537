using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace Rundholz
{
	public partial class FormHoeheBer : Sense.FormDb
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbNutz = new Sense.MyLabel();
			this.tbNutz = new Sense.TextBoxDb();
			this.lbKal = new Sense.MyLabel();
			this.tbKal = new Sense.TextBoxDb();
			this.lbLOS = new Sense.MyLabel();
			this.tbLOS = new Sense.TextBoxDb();
			this.lbPOLTER = new Sense.MyLabel();
			this.tbPOLTER = new Sense.TextBoxDb();
			this.lbFM = new Sense.MyLabel();
			this.tbFM = new Sense.TextBoxDb();
			this.lbSTUECK = new Sense.MyLabel();
			this.tbSTUECK = new Sense.TextBoxDb();
			this.lbGKL = new Sense.MyLabel();
			this.tbGKL = new Sense.TextBoxDb();
			this.lbGKL_Proz = new Sense.MyLabel();
			this.tbGKL_Proz = new Sense.TextBoxDb();
			this.lbGKL2 = new Sense.MyLabel();
			this.tbGKL2 = new Sense.TextBoxDb();
			this.lbGKL2_Proz = new Sense.MyLabel();
			this.tbGKL2_Proz = new Sense.TextBoxDb();
			this.lbGKL3 = new Sense.MyLabel();
			this.tbGKL3 = new Sense.TextBoxDb();
			this.lbGKL3_Proz = new Sense.MyLabel();
			this.tbGKL3_Proz = new Sense.TextBoxDb();
			this.lbHS = new Sense.MyLabel();
			this.tbHS = new Sense.TextBoxDb();
			this.lbHA = new Sense.MyLabel();
			this.tbHA = new Sense.TextBoxDb();
			this.lbHA_Proz = new Sense.MyLabel();
			this.tbHA_Proz = new Sense.TextBoxDb();
			this.lbHA2 = new Sense.MyLabel();
			this.tbHA2 = new Sense.TextBoxDb();
			this.lbHA2_Proz = new Sense.MyLabel();
			this.tbHA2_Proz = new Sense.TextBoxDb();
			this.lbHA3 = new Sense.MyLabel();
			this.tbHA3 = new Sense.TextBoxDb();
			this.lbHA3_Proz = new Sense.MyLabel();
			this.tbHA3_Proz = new Sense.TextBoxDb();
			this.lbENTR = new Sense.MyLabel();
			this.tbENTR = new Sense.TextBoxDb();
			this.lbAHL = new Sense.MyLabel();
			this.tbAHL = new Sense.TextBoxDb();
			this.lbUFakt = new Sense.MyLabel();
			this.tbUFakt = new Sense.TextBoxDb();
			this.lbRM = new Sense.MyLabel();
			this.tbRM = new Sense.TextBoxDb();
			this.lbLANG_v = new Sense.MyLabel();
			this.tbLANG_v = new Sense.TextBoxDb();
			this.lbRFakt = new Sense.MyLabel();
			this.tbRFakt = new Sense.TextBoxDb();
			this.lbBemerk = new Sense.MyLabel();
			this.tbBemerk = new Sense.TextBoxDb();
			this.lbFrei2 = new Sense.MyLabel();
			this.tbFrei2 = new Sense.TextBoxDb();
			this.lbFrei1 = new Sense.MyLabel();
			this.tbFrei1 = new Sense.TextBoxDb();
			this.lbFrei3 = new Sense.MyLabel();
			this.tbFrei3 = new Sense.TextBoxDb();
			this.btWoWahl = new Sense.ButtonKeyb();
			this.btVorbel = new Sense.ButtonKeyb();
			this.tbLONGITUDE = new Sense.TextBoxDb();
			this.tbLATITUDE = new Sense.TextBoxDb();
			this.lbLONGITUDE = new Sense.MyLabel();
			this.lbLATITUDE = new Sense.MyLabel();
			this.tbVORBEL_N = new Sense.TextBoxDb();
			this.btModellDel = new Sense.ButtonKeyb();
			this.btModell = new Sense.ButtonKeyb();
			this.btAuto = new Sense.ButtonKeyb();
			this.btKopieren = new Sense.ButtonKeyb();
			this.lbWaldort = new Sense.MyLabel();
			this.tbWaldort = new Sense.TextBoxDb();
			this.btEtc = new Sense.ButtonKeyb();
			this.btWoNeu = new Sense.ButtonKeyb();
			this.btWaldort = new Sense.ButtonKeyb();
			this.lbSEKT_LANG = new Sense.MyLabel();
			this.tbSEKT_LANG = new Sense.TextBoxDb();
			this.btVorbelegUeber = new Sense.ButtonKeyb();
			this.timerPolter = new System.Windows.Forms.Timer();
			this.timerLos = new System.Windows.Forms.Timer();
			this.btAutoAus = new Sense.ButtonKeyb();
			this.btAutoEin = new Sense.ButtonKeyb();
			this.tbFav = new Sense.TextBoxDb();
			this.tbHS_Fav = new Sense.TextBoxDb();
			this.tbHA_Fav = new Sense.TextBoxDb();
			this.lbFavoriten = new Sense.MyLabel();
			this.btFavoriten = new Sense.ButtonKeyb();
			this.timerGps = new System.Windows.Forms.Timer();
			this.btPolterUeber = new Sense.ButtonKeyb();
			this.btLosUeber = new Sense.ButtonKeyb();
			this.tbGKL_Fav = new Sense.TextBoxDb();
			this.btFavGklDel = new Sense.ButtonKeyb();
			this.btFavHsDel = new Sense.ButtonKeyb();
			this.btFavHaDel = new Sense.ButtonKeyb();
			this.btDatensicherung = new Sense.ButtonKeyb();
			this.lbLANG_h = new Sense.MyLabel();
			this.tbLANG_h = new Sense.TextBoxDb();
			this.tbVOL_A = new Sense.TextBoxDb();
			this.lbVOL_A = new Sense.MyLabel();
			this.tbVOL_B = new Sense.TextBoxDb();
			this.lbVOL_B = new Sense.MyLabel();
			this.tbVOL_C = new Sense.TextBoxDb();
			this.lbVOL_C = new Sense.MyLabel();
			this.tbVOL = new Sense.TextBoxDb();
			this.lbVOL = new Sense.MyLabel();
			this.tbLANG_Av = new Sense.TextBoxDb();
			this.lbLANG_Av = new Sense.MyLabel();
			this.tbLANG_Ah = new Sense.TextBoxDb();
			this.lbLANG_Ah = new Sense.MyLabel();
			this.tbLANG_A = new Sense.TextBoxDb();
			this.lbLANG_A = new Sense.MyLabel();
			this.tbLANG_B = new Sense.TextBoxDb();
			this.lbLANG_B = new Sense.MyLabel();
			this.tbLANG_Bh = new Sense.TextBoxDb();
			this.lbLANG_Bh = new Sense.MyLabel();
			this.tbLANG_Bv = new Sense.TextBoxDb();
			this.lbLANG_Bv = new Sense.MyLabel();
			this.tbHOHE_B = new Sense.TextBoxDb();
			this.lbHOHE_B = new Sense.MyLabel();
			this.tbHOHE_A = new Sense.TextBoxDb();
			this.lbHOHE_A = new Sense.MyLabel();
			this.btLosPlus = new Sense.ButtonKeyb();
			this.btPolterPlus = new Sense.ButtonKeyb();
			this.btPolterMinus = new Sense.ButtonKeyb();
			this.timerSave = new System.Windows.Forms.Timer();
			this.timerCalc = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// lbNutz
			// 
			this.lbNutz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbNutz.Enabled = false;
			this.lbNutz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNutz.Location = new System.Drawing.Point(524, 12);
			this.lbNutz.Name = "lbNutz";
			this.lbNutz.Size = new System.Drawing.Size(50, 22);
			this.lbNutz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbNutz.TabIndex = 90;
			this.lbNutz.Text = "Nutz";
			this.lbNutz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbNutz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbNutz
			// 
			this.tbNutz.AfterInputField = null;
			this.tbNutz.AutoNext = true;
			this.tbNutz.BackColor = System.Drawing.SystemColors.Window;
			this.tbNutz.Caret = 0;
			this.tbNutz.ClipboardEnabled = false;
			this.tbNutz.DbField = null;
			this.tbNutz.DecimalPlaces = 0;
			this.tbNutz.FieldPreset = false;
			this.tbNutz.FieldTest = Sense.TestFlags.None;
			this.tbNutz.FixedEntry = false;
			this.tbNutz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbNutz.ForeColor = System.Drawing.Color.White;
			this.tbNutz.Keyboard = null;
			this.tbNutz.Label = null;
			this.tbNutz.LengthFieldDecimals = 1;
			this.tbNutz.Location = new System.Drawing.Point(524, 40);
			this.tbNutz.Name = "tbNutz";
			this.tbNutz.Page = ((uint)(0u));
			this.tbNutz.PointInput = true;
			this.tbNutz.Size = new System.Drawing.Size(47, 25);
			this.tbNutz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbNutz.TabIndex = 89;
			this.tbNutz.TabStop = false;
			this.tbNutz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbNutz.Visible = false;
			// 
			// lbKal
			// 
			this.lbKal.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbKal.Enabled = false;
			this.lbKal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbKal.Location = new System.Drawing.Point(472, 12);
			this.lbKal.Name = "lbKal";
			this.lbKal.Size = new System.Drawing.Size(46, 22);
			this.lbKal.Style = Sense.MyLabel.Styles.Panel3;
			this.lbKal.TabIndex = 88;
			this.lbKal.Text = "Kal";
			this.lbKal.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbKal.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbKal
			// 
			this.tbKal.AfterInputField = null;
			this.tbKal.AutoNext = true;
			this.tbKal.BackColor = System.Drawing.SystemColors.Window;
			this.tbKal.Caret = 0;
			this.tbKal.ClipboardEnabled = false;
			this.tbKal.DbField = null;
			this.tbKal.DecimalPlaces = 0;
			this.tbKal.FieldPreset = false;
			this.tbKal.FieldTest = Sense.TestFlags.None;
			this.tbKal.FixedEntry = false;
			this.tbKal.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbKal.ForeColor = System.Drawing.Color.White;
			this.tbKal.Keyboard = null;
			this.tbKal.Label = null;
			this.tbKal.LengthFieldDecimals = 1;
			this.tbKal.Location = new System.Drawing.Point(474, 40);
			this.tbKal.Name = "tbKal";
			this.tbKal.Page = ((uint)(0u));
			this.tbKal.PointInput = true;
			this.tbKal.Size = new System.Drawing.Size(44, 25);
			this.tbKal.Style = Sense.TextBoxDb.Styles.Value;
			this.tbKal.TabIndex = 87;
			this.tbKal.TabStop = false;
			this.tbKal.ValidateFor = Sense.ValidationType.Calculation;
			this.tbKal.Visible = false;
			// 
			// lbLOS
			// 
			this.lbLOS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLOS.Enabled = false;
			this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLOS.Location = new System.Drawing.Point(589, 12);
			this.lbLOS.Name = "lbLOS";
			this.lbLOS.Size = new System.Drawing.Size(72, 22);
			this.lbLOS.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLOS.TabIndex = 86;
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
			this.tbLOS.LengthFieldDecimals = 1;
			this.tbLOS.Location = new System.Drawing.Point(589, 40);
			this.tbLOS.Name = "tbLOS";
			this.tbLOS.Page = ((uint)(0u));
			this.tbLOS.PointInput = true;
			this.tbLOS.Size = new System.Drawing.Size(72, 25);
			this.tbLOS.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLOS.TabIndex = 85;
			this.tbLOS.TabStop = false;
			this.tbLOS.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLOS.Visible = false;
			// 
			// lbPOLTER
			// 
			this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbPOLTER.Enabled = false;
			this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbPOLTER.Location = new System.Drawing.Point(9, 10);
			this.lbPOLTER.Name = "lbPOLTER";
			this.lbPOLTER.Size = new System.Drawing.Size(71, 22);
			this.lbPOLTER.Style = Sense.MyLabel.Styles.Panel3;
			this.lbPOLTER.TabIndex = 84;
			this.lbPOLTER.Text = "PNr";
			this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbPOLTER.Enabled = false;
			this.tbPOLTER.FieldPreset = false;
			this.tbPOLTER.FieldTest = Sense.TestFlags.None;
			this.tbPOLTER.FixedEntry = false;
			this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbPOLTER.ForeColor = System.Drawing.Color.White;
			this.tbPOLTER.Keyboard = null;
			this.tbPOLTER.Label = null;
			this.tbPOLTER.LengthFieldDecimals = 1;
			this.tbPOLTER.Location = new System.Drawing.Point(8, 38);
			this.tbPOLTER.Name = "tbPOLTER";
			this.tbPOLTER.Page = ((uint)(0u));
			this.tbPOLTER.PointInput = true;
			this.tbPOLTER.Size = new System.Drawing.Size(72, 25);
			this.tbPOLTER.Style = Sense.TextBoxDb.Styles.Value;
			this.tbPOLTER.TabIndex = 83;
			this.tbPOLTER.TabStop = false;
			this.tbPOLTER.ValidateFor = Sense.ValidationType.Calculation;
			this.tbPOLTER.Visible = false;
			// 
			// lbFM
			// 
			this.lbFM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbFM.Enabled = false;
			this.lbFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbFM.Location = new System.Drawing.Point(520, 76);
			this.lbFM.Name = "lbFM";
			this.lbFM.Size = new System.Drawing.Size(72, 22);
			this.lbFM.Style = Sense.MyLabel.Styles.Panel3;
			this.lbFM.TabIndex = 82;
			this.lbFM.Text = "FM";
			this.lbFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbFM.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbFM
			// 
			this.tbFM.AfterInputField = null;
			this.tbFM.AutoNext = true;
			this.tbFM.BackColor = System.Drawing.SystemColors.Window;
			this.tbFM.Caret = 0;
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
			this.tbFM.LengthFieldDecimals = 1;
			this.tbFM.Location = new System.Drawing.Point(520, 104);
			this.tbFM.Name = "tbFM";
			this.tbFM.Page = ((uint)(0u));
			this.tbFM.PointInput = true;
			this.tbFM.Size = new System.Drawing.Size(72, 25);
			this.tbFM.Style = Sense.TextBoxDb.Styles.Value;
			this.tbFM.TabIndex = 81;
			this.tbFM.TabStop = false;
			this.tbFM.ValidateFor = Sense.ValidationType.Calculation;
			this.tbFM.Visible = false;
			// 
			// lbSTUECK
			// 
			this.lbSTUECK.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbSTUECK.Enabled = false;
			this.lbSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSTUECK.Location = new System.Drawing.Point(310, 12);
			this.lbSTUECK.Name = "lbSTUECK";
			this.lbSTUECK.Size = new System.Drawing.Size(73, 22);
			this.lbSTUECK.Style = Sense.MyLabel.Styles.Panel3;
			this.lbSTUECK.TabIndex = 80;
			this.lbSTUECK.Text = "Stück";
			this.lbSTUECK.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbSTUECK.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbSTUECK
			// 
			this.tbSTUECK.AfterInputField = null;
			this.tbSTUECK.AutoNext = true;
			this.tbSTUECK.BackColor = System.Drawing.SystemColors.Window;
			this.tbSTUECK.Caret = 0;
			this.tbSTUECK.ClipboardEnabled = false;
			this.tbSTUECK.DbField = null;
			this.tbSTUECK.DecimalPlaces = 0;
			this.tbSTUECK.FieldPreset = false;
			this.tbSTUECK.FieldTest = Sense.TestFlags.None;
			this.tbSTUECK.FixedEntry = false;
			this.tbSTUECK.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbSTUECK.ForeColor = System.Drawing.Color.White;
			this.tbSTUECK.Keyboard = null;
			this.tbSTUECK.Label = null;
			this.tbSTUECK.LengthFieldDecimals = 1;
			this.tbSTUECK.Location = new System.Drawing.Point(310, 40);
			this.tbSTUECK.Name = "tbSTUECK";
			this.tbSTUECK.Page = ((uint)(0u));
			this.tbSTUECK.PointInput = true;
			this.tbSTUECK.Size = new System.Drawing.Size(72, 25);
			this.tbSTUECK.Style = Sense.TextBoxDb.Styles.Value;
			this.tbSTUECK.TabIndex = 79;
			this.tbSTUECK.TabStop = false;
			this.tbSTUECK.ValidateFor = Sense.ValidationType.Calculation;
			this.tbSTUECK.Visible = false;
			// 
			// lbGKL
			// 
			this.lbGKL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL.Enabled = false;
			this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL.Location = new System.Drawing.Point(205, 12);
			this.lbGKL.Name = "lbGKL";
			this.lbGKL.Size = new System.Drawing.Size(48, 22);
			this.lbGKL.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL.TabIndex = 96;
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
			this.tbGKL.LengthFieldDecimals = 1;
			this.tbGKL.Location = new System.Drawing.Point(208, 40);
			this.tbGKL.Name = "tbGKL";
			this.tbGKL.Page = ((uint)(0u));
			this.tbGKL.PointInput = true;
			this.tbGKL.Size = new System.Drawing.Size(45, 25);
			this.tbGKL.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL.TabIndex = 95;
			this.tbGKL.TabStop = false;
			this.tbGKL.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL.Visible = false;
			// 
			// lbGKL_Proz
			// 
			this.lbGKL_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL_Proz.Enabled = false;
			this.lbGKL_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL_Proz.Location = new System.Drawing.Point(205, 12);
			this.lbGKL_Proz.Name = "lbGKL_Proz";
			this.lbGKL_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbGKL_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL_Proz.TabIndex = 96;
			this.lbGKL_Proz.Text = "GKL_Proz";
			this.lbGKL_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbGKL_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL_Proz
			// 
			this.tbGKL_Proz.AfterInputField = null;
			this.tbGKL_Proz.AutoNext = true;
			this.tbGKL_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL_Proz.Caret = 0;
			this.tbGKL_Proz.ClipboardEnabled = false;
			this.tbGKL_Proz.DbField = null;
			this.tbGKL_Proz.DecimalPlaces = 0;
			this.tbGKL_Proz.FieldPreset = false;
			this.tbGKL_Proz.FieldTest = Sense.TestFlags.None;
			this.tbGKL_Proz.FixedEntry = false;
			this.tbGKL_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL_Proz.ForeColor = System.Drawing.Color.White;
			this.tbGKL_Proz.Keyboard = null;
			this.tbGKL_Proz.Label = null;
			this.tbGKL_Proz.LengthFieldDecimals = 1;
			this.tbGKL_Proz.Location = new System.Drawing.Point(208, 40);
			this.tbGKL_Proz.Name = "tbGKL_Proz";
			this.tbGKL_Proz.Page = ((uint)(0u));
			this.tbGKL_Proz.PointInput = true;
			this.tbGKL_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbGKL_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL_Proz.TabIndex = 95;
			this.tbGKL_Proz.TabStop = false;
			this.tbGKL_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL_Proz.Visible = false;
			// 
			// lbGKL2
			// 
			this.lbGKL2.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL2.Enabled = false;
			this.lbGKL2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL2.Location = new System.Drawing.Point(205, 12);
			this.lbGKL2.Name = "lbGKL2";
			this.lbGKL2.Size = new System.Drawing.Size(48, 22);
			this.lbGKL2.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL2.TabIndex = 96;
			this.lbGKL2.Text = "GKL2";
			this.lbGKL2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbGKL2.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL2
			// 
			this.tbGKL2.AfterInputField = null;
			this.tbGKL2.AutoNext = true;
			this.tbGKL2.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL2.Caret = 0;
			this.tbGKL2.ClipboardEnabled = false;
			this.tbGKL2.DbField = null;
			this.tbGKL2.DecimalPlaces = 0;
			this.tbGKL2.FieldPreset = false;
			this.tbGKL2.FieldTest = Sense.TestFlags.None;
			this.tbGKL2.FixedEntry = false;
			this.tbGKL2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL2.ForeColor = System.Drawing.Color.White;
			this.tbGKL2.Keyboard = null;
			this.tbGKL2.Label = null;
			this.tbGKL2.LengthFieldDecimals = 1;
			this.tbGKL2.Location = new System.Drawing.Point(208, 40);
			this.tbGKL2.Name = "tbGKL2";
			this.tbGKL2.Page = ((uint)(0u));
			this.tbGKL2.PointInput = true;
			this.tbGKL2.Size = new System.Drawing.Size(45, 25);
			this.tbGKL2.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL2.TabIndex = 95;
			this.tbGKL2.TabStop = false;
			this.tbGKL2.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL2.Visible = false;
			// 
			// lbGKL2_Proz
			// 
			this.lbGKL2_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL2_Proz.Enabled = false;
			this.lbGKL2_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL2_Proz.Location = new System.Drawing.Point(205, 12);
			this.lbGKL2_Proz.Name = "lbGKL2_Proz";
			this.lbGKL2_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbGKL2_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL2_Proz.TabIndex = 96;
			this.lbGKL2_Proz.Text = "GKL2_Proz";
			this.lbGKL2_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbGKL2_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL2_Proz
			// 
			this.tbGKL2_Proz.AfterInputField = null;
			this.tbGKL2_Proz.AutoNext = true;
			this.tbGKL2_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL2_Proz.Caret = 0;
			this.tbGKL2_Proz.ClipboardEnabled = false;
			this.tbGKL2_Proz.DbField = null;
			this.tbGKL2_Proz.DecimalPlaces = 0;
			this.tbGKL2_Proz.FieldPreset = false;
			this.tbGKL2_Proz.FieldTest = Sense.TestFlags.None;
			this.tbGKL2_Proz.FixedEntry = false;
			this.tbGKL2_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL2_Proz.ForeColor = System.Drawing.Color.White;
			this.tbGKL2_Proz.Keyboard = null;
			this.tbGKL2_Proz.Label = null;
			this.tbGKL2_Proz.LengthFieldDecimals = 1;
			this.tbGKL2_Proz.Location = new System.Drawing.Point(208, 40);
			this.tbGKL2_Proz.Name = "tbGKL2_Proz";
			this.tbGKL2_Proz.Page = ((uint)(0u));
			this.tbGKL2_Proz.PointInput = true;
			this.tbGKL2_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbGKL2_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL2_Proz.TabIndex = 95;
			this.tbGKL2_Proz.TabStop = false;
			this.tbGKL2_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL2_Proz.Visible = false;
			// 
			// lbGKL3
			// 
			this.lbGKL3.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL3.Enabled = false;
			this.lbGKL3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL3.Location = new System.Drawing.Point(205, 12);
			this.lbGKL3.Name = "lbGKL3";
			this.lbGKL3.Size = new System.Drawing.Size(48, 22);
			this.lbGKL3.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL3.TabIndex = 96;
			this.lbGKL3.Text = "GKL3";
			this.lbGKL3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbGKL3.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL3
			// 
			this.tbGKL3.AfterInputField = null;
			this.tbGKL3.AutoNext = true;
			this.tbGKL3.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL3.Caret = 0;
			this.tbGKL3.ClipboardEnabled = false;
			this.tbGKL3.DbField = null;
			this.tbGKL3.DecimalPlaces = 0;
			this.tbGKL3.FieldPreset = false;
			this.tbGKL3.FieldTest = Sense.TestFlags.None;
			this.tbGKL3.FixedEntry = false;
			this.tbGKL3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL3.ForeColor = System.Drawing.Color.White;
			this.tbGKL3.Keyboard = null;
			this.tbGKL3.Label = null;
			this.tbGKL3.LengthFieldDecimals = 1;
			this.tbGKL3.Location = new System.Drawing.Point(208, 40);
			this.tbGKL3.Name = "tbGKL3";
			this.tbGKL3.Page = ((uint)(0u));
			this.tbGKL3.PointInput = true;
			this.tbGKL3.Size = new System.Drawing.Size(45, 25);
			this.tbGKL3.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL3.TabIndex = 95;
			this.tbGKL3.TabStop = false;
			this.tbGKL3.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL3.Visible = false;
			// 
			// lbGKL3_Proz
			// 
			this.lbGKL3_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbGKL3_Proz.Enabled = false;
			this.lbGKL3_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL3_Proz.Location = new System.Drawing.Point(205, 12);
			this.lbGKL3_Proz.Name = "lbGKL3_Proz";
			this.lbGKL3_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbGKL3_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbGKL3_Proz.TabIndex = 96;
			this.lbGKL3_Proz.Text = "GKL3_Proz";
			this.lbGKL3_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbGKL3_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL3_Proz
			// 
			this.tbGKL3_Proz.AfterInputField = null;
			this.tbGKL3_Proz.AutoNext = true;
			this.tbGKL3_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL3_Proz.Caret = 0;
			this.tbGKL3_Proz.ClipboardEnabled = false;
			this.tbGKL3_Proz.DbField = null;
			this.tbGKL3_Proz.DecimalPlaces = 0;
			this.tbGKL3_Proz.FieldPreset = false;
			this.tbGKL3_Proz.FieldTest = Sense.TestFlags.None;
			this.tbGKL3_Proz.FixedEntry = false;
			this.tbGKL3_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL3_Proz.ForeColor = System.Drawing.Color.White;
			this.tbGKL3_Proz.Keyboard = null;
			this.tbGKL3_Proz.Label = null;
			this.tbGKL3_Proz.LengthFieldDecimals = 1;
			this.tbGKL3_Proz.Location = new System.Drawing.Point(208, 40);
			this.tbGKL3_Proz.Name = "tbGKL3_Proz";
			this.tbGKL3_Proz.Page = ((uint)(0u));
			this.tbGKL3_Proz.PointInput = true;
			this.tbGKL3_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbGKL3_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL3_Proz.TabIndex = 95;
			this.tbGKL3_Proz.TabStop = false;
			this.tbGKL3_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL3_Proz.Visible = false;
			// 
			// lbHS
			// 
			this.lbHS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHS.Enabled = false;
			this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHS.Location = new System.Drawing.Point(154, 12);
			this.lbHS.Name = "lbHS";
			this.lbHS.Size = new System.Drawing.Size(48, 22);
			this.lbHS.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHS.TabIndex = 94;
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
			this.tbHS.LengthFieldDecimals = 1;
			this.tbHS.Location = new System.Drawing.Point(157, 40);
			this.tbHS.Name = "tbHS";
			this.tbHS.Page = ((uint)(0u));
			this.tbHS.PointInput = true;
			this.tbHS.Size = new System.Drawing.Size(45, 25);
			this.tbHS.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHS.TabIndex = 93;
			this.tbHS.TabStop = false;
			this.tbHS.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHS.Visible = false;
			// 
			// lbHA
			// 
			this.lbHA.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA.Enabled = false;
			this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA.Location = new System.Drawing.Point(96, 12);
			this.lbHA.Name = "lbHA";
			this.lbHA.Size = new System.Drawing.Size(48, 22);
			this.lbHA.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA.TabIndex = 92;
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
			this.tbHA.LengthFieldDecimals = 1;
			this.tbHA.Location = new System.Drawing.Point(99, 40);
			this.tbHA.Name = "tbHA";
			this.tbHA.Page = ((uint)(0u));
			this.tbHA.PointInput = true;
			this.tbHA.Size = new System.Drawing.Size(45, 25);
			this.tbHA.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA.TabIndex = 91;
			this.tbHA.TabStop = false;
			this.tbHA.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA.Visible = false;
			// 
			// lbHA_Proz
			// 
			this.lbHA_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA_Proz.Enabled = false;
			this.lbHA_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA_Proz.Location = new System.Drawing.Point(96, 12);
			this.lbHA_Proz.Name = "lbHA_Proz";
			this.lbHA_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbHA_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA_Proz.TabIndex = 92;
			this.lbHA_Proz.Text = "HA_Proz";
			this.lbHA_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHA_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA_Proz
			// 
			this.tbHA_Proz.AfterInputField = null;
			this.tbHA_Proz.AutoNext = true;
			this.tbHA_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA_Proz.Caret = 0;
			this.tbHA_Proz.ClipboardEnabled = false;
			this.tbHA_Proz.DbField = null;
			this.tbHA_Proz.DecimalPlaces = 0;
			this.tbHA_Proz.FieldPreset = false;
			this.tbHA_Proz.FieldTest = Sense.TestFlags.None;
			this.tbHA_Proz.FixedEntry = false;
			this.tbHA_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA_Proz.ForeColor = System.Drawing.Color.White;
			this.tbHA_Proz.Keyboard = null;
			this.tbHA_Proz.Label = null;
			this.tbHA_Proz.LengthFieldDecimals = 1;
			this.tbHA_Proz.Location = new System.Drawing.Point(99, 40);
			this.tbHA_Proz.Name = "tbHA_Proz";
			this.tbHA_Proz.Page = ((uint)(0u));
			this.tbHA_Proz.PointInput = true;
			this.tbHA_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbHA_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA_Proz.TabIndex = 91;
			this.tbHA_Proz.TabStop = false;
			this.tbHA_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA_Proz.Visible = false;
			// 
			// lbHA2
			// 
			this.lbHA2.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA2.Enabled = false;
			this.lbHA2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA2.Location = new System.Drawing.Point(96, 12);
			this.lbHA2.Name = "lbHA2";
			this.lbHA2.Size = new System.Drawing.Size(48, 22);
			this.lbHA2.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA2.TabIndex = 92;
			this.lbHA2.Text = "HA2";
			this.lbHA2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHA2.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA2
			// 
			this.tbHA2.AfterInputField = null;
			this.tbHA2.AutoNext = true;
			this.tbHA2.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA2.Caret = 0;
			this.tbHA2.ClipboardEnabled = false;
			this.tbHA2.DbField = null;
			this.tbHA2.DecimalPlaces = 0;
			this.tbHA2.FieldPreset = false;
			this.tbHA2.FieldTest = Sense.TestFlags.None;
			this.tbHA2.FixedEntry = false;
			this.tbHA2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA2.ForeColor = System.Drawing.Color.White;
			this.tbHA2.Keyboard = null;
			this.tbHA2.Label = null;
			this.tbHA2.LengthFieldDecimals = 1;
			this.tbHA2.Location = new System.Drawing.Point(99, 40);
			this.tbHA2.Name = "tbHA2";
			this.tbHA2.Page = ((uint)(0u));
			this.tbHA2.PointInput = true;
			this.tbHA2.Size = new System.Drawing.Size(45, 25);
			this.tbHA2.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA2.TabIndex = 91;
			this.tbHA2.TabStop = false;
			this.tbHA2.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA2.Visible = false;
			// 
			// lbHA2_Proz
			// 
			this.lbHA2_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA2_Proz.Enabled = false;
			this.lbHA2_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA2_Proz.Location = new System.Drawing.Point(96, 12);
			this.lbHA2_Proz.Name = "lbHA2_Proz";
			this.lbHA2_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbHA2_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA2_Proz.TabIndex = 92;
			this.lbHA2_Proz.Text = "HA2_Proz";
			this.lbHA2_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHA2_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA2_Proz
			// 
			this.tbHA2_Proz.AfterInputField = null;
			this.tbHA2_Proz.AutoNext = true;
			this.tbHA2_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA2_Proz.Caret = 0;
			this.tbHA2_Proz.ClipboardEnabled = false;
			this.tbHA2_Proz.DbField = null;
			this.tbHA2_Proz.DecimalPlaces = 0;
			this.tbHA2_Proz.FieldPreset = false;
			this.tbHA2_Proz.FieldTest = Sense.TestFlags.None;
			this.tbHA2_Proz.FixedEntry = false;
			this.tbHA2_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA2_Proz.ForeColor = System.Drawing.Color.White;
			this.tbHA2_Proz.Keyboard = null;
			this.tbHA2_Proz.Label = null;
			this.tbHA2_Proz.LengthFieldDecimals = 1;
			this.tbHA2_Proz.Location = new System.Drawing.Point(99, 40);
			this.tbHA2_Proz.Name = "tbHA2_Proz";
			this.tbHA2_Proz.Page = ((uint)(0u));
			this.tbHA2_Proz.PointInput = true;
			this.tbHA2_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbHA2_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA2_Proz.TabIndex = 91;
			this.tbHA2_Proz.TabStop = false;
			this.tbHA2_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA2_Proz.Visible = false;
			// 
			// lbHA3
			// 
			this.lbHA3.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA3.Enabled = false;
			this.lbHA3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA3.Location = new System.Drawing.Point(96, 12);
			this.lbHA3.Name = "lbHA3";
			this.lbHA3.Size = new System.Drawing.Size(48, 22);
			this.lbHA3.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA3.TabIndex = 92;
			this.lbHA3.Text = "HA3";
			this.lbHA3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHA3.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA3
			// 
			this.tbHA3.AfterInputField = null;
			this.tbHA3.AutoNext = true;
			this.tbHA3.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA3.Caret = 0;
			this.tbHA3.ClipboardEnabled = false;
			this.tbHA3.DbField = null;
			this.tbHA3.DecimalPlaces = 0;
			this.tbHA3.FieldPreset = false;
			this.tbHA3.FieldTest = Sense.TestFlags.None;
			this.tbHA3.FixedEntry = false;
			this.tbHA3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA3.ForeColor = System.Drawing.Color.White;
			this.tbHA3.Keyboard = null;
			this.tbHA3.Label = null;
			this.tbHA3.LengthFieldDecimals = 1;
			this.tbHA3.Location = new System.Drawing.Point(99, 40);
			this.tbHA3.Name = "tbHA3";
			this.tbHA3.Page = ((uint)(0u));
			this.tbHA3.PointInput = true;
			this.tbHA3.Size = new System.Drawing.Size(45, 25);
			this.tbHA3.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA3.TabIndex = 91;
			this.tbHA3.TabStop = false;
			this.tbHA3.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA3.Visible = false;
			// 
			// lbHA3_Proz
			// 
			this.lbHA3_Proz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHA3_Proz.Enabled = false;
			this.lbHA3_Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA3_Proz.Location = new System.Drawing.Point(96, 12);
			this.lbHA3_Proz.Name = "lbHA3_Proz";
			this.lbHA3_Proz.Size = new System.Drawing.Size(48, 22);
			this.lbHA3_Proz.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHA3_Proz.TabIndex = 92;
			this.lbHA3_Proz.Text = "HA3_Proz";
			this.lbHA3_Proz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHA3_Proz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA3_Proz
			// 
			this.tbHA3_Proz.AfterInputField = null;
			this.tbHA3_Proz.AutoNext = true;
			this.tbHA3_Proz.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA3_Proz.Caret = 0;
			this.tbHA3_Proz.ClipboardEnabled = false;
			this.tbHA3_Proz.DbField = null;
			this.tbHA3_Proz.DecimalPlaces = 0;
			this.tbHA3_Proz.FieldPreset = false;
			this.tbHA3_Proz.FieldTest = Sense.TestFlags.None;
			this.tbHA3_Proz.FixedEntry = false;
			this.tbHA3_Proz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA3_Proz.ForeColor = System.Drawing.Color.White;
			this.tbHA3_Proz.Keyboard = null;
			this.tbHA3_Proz.Label = null;
			this.tbHA3_Proz.LengthFieldDecimals = 1;
			this.tbHA3_Proz.Location = new System.Drawing.Point(99, 40);
			this.tbHA3_Proz.Name = "tbHA3_Proz";
			this.tbHA3_Proz.Page = ((uint)(0u));
			this.tbHA3_Proz.PointInput = true;
			this.tbHA3_Proz.Size = new System.Drawing.Size(45, 25);
			this.tbHA3_Proz.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA3_Proz.TabIndex = 91;
			this.tbHA3_Proz.TabStop = false;
			this.tbHA3_Proz.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA3_Proz.Visible = false;
			// 
			// lbENTR
			// 
			this.lbENTR.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbENTR.Enabled = false;
			this.lbENTR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbENTR.Location = new System.Drawing.Point(397, 12);
			this.lbENTR.Name = "lbENTR";
			this.lbENTR.Size = new System.Drawing.Size(69, 22);
			this.lbENTR.Style = Sense.MyLabel.Styles.Panel3;
			this.lbENTR.TabIndex = 100;
			this.lbENTR.Text = "Entr";
			this.lbENTR.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbENTR.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbENTR
			// 
			this.tbENTR.AfterInputField = null;
			this.tbENTR.AutoNext = true;
			this.tbENTR.BackColor = System.Drawing.SystemColors.Window;
			this.tbENTR.Caret = 0;
			this.tbENTR.ClipboardEnabled = false;
			this.tbENTR.DbField = null;
			this.tbENTR.DecimalPlaces = 0;
			this.tbENTR.FieldPreset = false;
			this.tbENTR.FieldTest = Sense.TestFlags.None;
			this.tbENTR.FixedEntry = false;
			this.tbENTR.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbENTR.ForeColor = System.Drawing.Color.White;
			this.tbENTR.Keyboard = null;
			this.tbENTR.Label = null;
			this.tbENTR.LengthFieldDecimals = 1;
			this.tbENTR.Location = new System.Drawing.Point(397, 40);
			this.tbENTR.Name = "tbENTR";
			this.tbENTR.Page = ((uint)(0u));
			this.tbENTR.PointInput = true;
			this.tbENTR.Size = new System.Drawing.Size(69, 25);
			this.tbENTR.Style = Sense.TextBoxDb.Styles.Value;
			this.tbENTR.TabIndex = 99;
			this.tbENTR.TabStop = false;
			this.tbENTR.ValidateFor = Sense.ValidationType.Calculation;
			this.tbENTR.Visible = false;
			// 
			// lbAHL
			// 
			this.lbAHL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbAHL.Enabled = false;
			this.lbAHL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbAHL.Location = new System.Drawing.Point(156, 76);
			this.lbAHL.Name = "lbAHL";
			this.lbAHL.Size = new System.Drawing.Size(70, 22);
			this.lbAHL.Style = Sense.MyLabel.Styles.Panel3;
			this.lbAHL.TabIndex = 106;
			this.lbAHL.Text = "AHL";
			this.lbAHL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbAHL.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbAHL
			// 
			this.tbAHL.AfterInputField = null;
			this.tbAHL.AutoNext = true;
			this.tbAHL.BackColor = System.Drawing.SystemColors.Window;
			this.tbAHL.Caret = 0;
			this.tbAHL.ClipboardEnabled = false;
			this.tbAHL.DbField = null;
			this.tbAHL.DecimalPlaces = 0;
			this.tbAHL.FieldPreset = false;
			this.tbAHL.FieldTest = Sense.TestFlags.None;
			this.tbAHL.FixedEntry = false;
			this.tbAHL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbAHL.ForeColor = System.Drawing.Color.White;
			this.tbAHL.Keyboard = null;
			this.tbAHL.Label = null;
			this.tbAHL.LengthFieldDecimals = 1;
			this.tbAHL.Location = new System.Drawing.Point(156, 104);
			this.tbAHL.Name = "tbAHL";
			this.tbAHL.Page = ((uint)(0u));
			this.tbAHL.PointInput = true;
			this.tbAHL.Size = new System.Drawing.Size(67, 25);
			this.tbAHL.Style = Sense.TextBoxDb.Styles.Value;
			this.tbAHL.TabIndex = 105;
			this.tbAHL.TabStop = false;
			this.tbAHL.ValidateFor = Sense.ValidationType.Calculation;
			this.tbAHL.Visible = false;
			// 
			// lbUFakt
			// 
			this.lbUFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbUFakt.Enabled = false;
			this.lbUFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbUFakt.Location = new System.Drawing.Point(440, 76);
			this.lbUFakt.Name = "lbUFakt";
			this.lbUFakt.Size = new System.Drawing.Size(70, 22);
			this.lbUFakt.Style = Sense.MyLabel.Styles.Panel3;
			this.lbUFakt.TabIndex = 104;
			this.lbUFakt.Text = "UF";
			this.lbUFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbUFakt.Style = Sense.TextBoxDb.Styles.Value;
			this.tbUFakt.TabIndex = 103;
			this.tbUFakt.TabStop = false;
			this.tbUFakt.ValidateFor = Sense.ValidationType.Calculation;
			this.tbUFakt.Visible = false;
			// 
			// lbRM
			// 
			this.lbRM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbRM.Enabled = false;
			this.lbRM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbRM.Location = new System.Drawing.Point(361, 76);
			this.lbRM.Name = "lbRM";
			this.lbRM.Size = new System.Drawing.Size(70, 22);
			this.lbRM.Style = Sense.MyLabel.Styles.Panel3;
			this.lbRM.TabIndex = 102;
			this.lbRM.Text = "RM";
			this.lbRM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbRM.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbRM
			// 
			this.tbRM.AfterInputField = null;
			this.tbRM.AutoNext = true;
			this.tbRM.BackColor = System.Drawing.SystemColors.Window;
			this.tbRM.Caret = 0;
			this.tbRM.ClipboardEnabled = false;
			this.tbRM.DbField = null;
			this.tbRM.DecimalPlaces = 0;
			this.tbRM.Enabled = false;
			this.tbRM.FieldPreset = false;
			this.tbRM.FieldTest = Sense.TestFlags.None;
			this.tbRM.FixedEntry = false;
			this.tbRM.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbRM.ForeColor = System.Drawing.Color.White;
			this.tbRM.Keyboard = null;
			this.tbRM.Label = null;
			this.tbRM.LengthFieldDecimals = 1;
			this.tbRM.Location = new System.Drawing.Point(364, 104);
			this.tbRM.Name = "tbRM";
			this.tbRM.Page = ((uint)(0u));
			this.tbRM.PointInput = true;
			this.tbRM.Size = new System.Drawing.Size(67, 25);
			this.tbRM.Style = Sense.TextBoxDb.Styles.Value;
			this.tbRM.TabIndex = 101;
			this.tbRM.TabStop = false;
			this.tbRM.ValidateFor = Sense.ValidationType.Calculation;
			this.tbRM.Visible = false;
			// 
			// lbLANG_v
			// 
			this.lbLANG_v.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_v.Enabled = false;
			this.lbLANG_v.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_v.Location = new System.Drawing.Point(6, 76);
			this.lbLANG_v.Name = "lbLANG_v";
			this.lbLANG_v.Size = new System.Drawing.Size(72, 22);
			this.lbLANG_v.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_v.TabIndex = 108;
			this.lbLANG_v.Text = "Länge";
			this.lbLANG_v.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbLANG_v.Location = new System.Drawing.Point(6, 104);
			this.tbLANG_v.Name = "tbLANG_v";
			this.tbLANG_v.Page = ((uint)(0u));
			this.tbLANG_v.PointInput = true;
			this.tbLANG_v.Size = new System.Drawing.Size(72, 25);
			this.tbLANG_v.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_v.TabIndex = 107;
			this.tbLANG_v.TabStop = false;
			this.tbLANG_v.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_v.Visible = false;
			// 
			// lbRFakt
			// 
			this.lbRFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbRFakt.Enabled = false;
			this.lbRFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbRFakt.Location = new System.Drawing.Point(298, 76);
			this.lbRFakt.Name = "lbRFakt";
			this.lbRFakt.Size = new System.Drawing.Size(59, 22);
			this.lbRFakt.Style = Sense.MyLabel.Styles.Panel3;
			this.lbRFakt.TabIndex = 112;
			this.lbRFakt.Text = "Korr%";
			this.lbRFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbRFakt.Style = Sense.TextBoxDb.Styles.Value;
			this.tbRFakt.TabIndex = 111;
			this.tbRFakt.TabStop = false;
			this.tbRFakt.ValidateFor = Sense.ValidationType.Calculation;
			this.tbRFakt.Visible = false;
			// 
			// lbBemerk
			// 
			this.lbBemerk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbBemerk.Enabled = false;
			this.lbBemerk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbBemerk.Location = new System.Drawing.Point(12, 164);
			this.lbBemerk.Name = "lbBemerk";
			this.lbBemerk.Size = new System.Drawing.Size(73, 22);
			this.lbBemerk.Style = Sense.MyLabel.Styles.Panel3;
			this.lbBemerk.TabIndex = 114;
			this.lbBemerk.Text = "Bem.";
			this.lbBemerk.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbBemerk.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbBemerk
			// 
			this.tbBemerk.AfterInputField = null;
			this.tbBemerk.AutoNext = true;
			this.tbBemerk.BackColor = System.Drawing.SystemColors.Window;
			this.tbBemerk.Caret = 0;
			this.tbBemerk.ClipboardEnabled = false;
			this.tbBemerk.DbField = null;
			this.tbBemerk.DecimalPlaces = 0;
			this.tbBemerk.FieldPreset = false;
			this.tbBemerk.FieldTest = Sense.TestFlags.None;
			this.tbBemerk.FixedEntry = false;
			this.tbBemerk.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbBemerk.ForeColor = System.Drawing.Color.White;
			this.tbBemerk.Keyboard = null;
			this.tbBemerk.Label = null;
			this.tbBemerk.LengthFieldDecimals = 1;
			this.tbBemerk.Location = new System.Drawing.Point(99, 161);
			this.tbBemerk.Name = "tbBemerk";
			this.tbBemerk.Page = ((uint)(0u));
			this.tbBemerk.PointInput = true;
			this.tbBemerk.Size = new System.Drawing.Size(332, 25);
			this.tbBemerk.Style = Sense.TextBoxDb.Styles.Value;
			this.tbBemerk.TabIndex = 113;
			this.tbBemerk.TabStop = false;
			this.tbBemerk.ValidateFor = Sense.ValidationType.Calculation;
			this.tbBemerk.Visible = false;
			// 
			// lbFrei2
			// 
			this.lbFrei2.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbFrei2.Enabled = false;
			this.lbFrei2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbFrei2.Location = new System.Drawing.Point(2, 217);
			this.lbFrei2.Name = "lbFrei2";
			this.lbFrei2.Size = new System.Drawing.Size(59, 22);
			this.lbFrei2.Style = Sense.MyLabel.Styles.Panel3;
			this.lbFrei2.TabIndex = 60;
			this.lbFrei2.Text = "Frei2";
			this.lbFrei2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbFrei2.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbFrei2
			// 
			this.tbFrei2.AfterInputField = null;
			this.tbFrei2.AutoNext = true;
			this.tbFrei2.BackColor = System.Drawing.SystemColors.Window;
			this.tbFrei2.Caret = 0;
			this.tbFrei2.ClipboardEnabled = false;
			this.tbFrei2.DbField = null;
			this.tbFrei2.DecimalPlaces = 0;
			this.tbFrei2.FieldPreset = false;
			this.tbFrei2.FieldTest = Sense.TestFlags.None;
			this.tbFrei2.FixedEntry = false;
			this.tbFrei2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbFrei2.ForeColor = System.Drawing.Color.White;
			this.tbFrei2.Keyboard = null;
			this.tbFrei2.Label = null;
			this.tbFrei2.LengthFieldDecimals = 1;
			this.tbFrei2.Location = new System.Drawing.Point(89, 214);
			this.tbFrei2.Name = "tbFrei2";
			this.tbFrei2.Page = ((uint)(0u));
			this.tbFrei2.Size = new System.Drawing.Size(152, 25);
			this.tbFrei2.Style = Sense.TextBoxDb.Styles.Value;
			this.tbFrei2.TabIndex = 59;
			this.tbFrei2.TabStop = false;
			this.tbFrei2.ValidateFor = Sense.ValidationType.Calculation;
			this.tbFrei2.Visible = false;
			// 
			// lbFrei1
			// 
			this.lbFrei1.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbFrei1.Enabled = false;
			this.lbFrei1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbFrei1.Location = new System.Drawing.Point(268, 186);
			this.lbFrei1.Name = "lbFrei1";
			this.lbFrei1.Size = new System.Drawing.Size(59, 22);
			this.lbFrei1.Style = Sense.MyLabel.Styles.Panel3;
			this.lbFrei1.TabIndex = 62;
			this.lbFrei1.Text = "Frei1";
			this.lbFrei1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbFrei1.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbFrei1
			// 
			this.tbFrei1.AfterInputField = null;
			this.tbFrei1.AutoNext = true;
			this.tbFrei1.BackColor = System.Drawing.SystemColors.Window;
			this.tbFrei1.Caret = 0;
			this.tbFrei1.ClipboardEnabled = false;
			this.tbFrei1.DbField = null;
			this.tbFrei1.DecimalPlaces = 0;
			this.tbFrei1.FieldPreset = false;
			this.tbFrei1.FieldTest = Sense.TestFlags.None;
			this.tbFrei1.FixedEntry = false;
			this.tbFrei1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbFrei1.ForeColor = System.Drawing.Color.White;
			this.tbFrei1.Keyboard = null;
			this.tbFrei1.Label = null;
			this.tbFrei1.LengthFieldDecimals = 1;
			this.tbFrei1.Location = new System.Drawing.Point(355, 183);
			this.tbFrei1.Name = "tbFrei1";
			this.tbFrei1.Page = ((uint)(0u));
			this.tbFrei1.Size = new System.Drawing.Size(152, 25);
			this.tbFrei1.Style = Sense.TextBoxDb.Styles.Value;
			this.tbFrei1.TabIndex = 61;
			this.tbFrei1.TabStop = false;
			this.tbFrei1.ValidateFor = Sense.ValidationType.Calculation;
			this.tbFrei1.Visible = false;
			// 
			// lbFrei3
			// 
			this.lbFrei3.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbFrei3.Enabled = false;
			this.lbFrei3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbFrei3.Location = new System.Drawing.Point(268, 217);
			this.lbFrei3.Name = "lbFrei3";
			this.lbFrei3.Size = new System.Drawing.Size(59, 22);
			this.lbFrei3.Style = Sense.MyLabel.Styles.Panel3;
			this.lbFrei3.TabIndex = 64;
			this.lbFrei3.Text = "Frei3";
			this.lbFrei3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbFrei3.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbFrei3
			// 
			this.tbFrei3.AfterInputField = null;
			this.tbFrei3.AutoNext = true;
			this.tbFrei3.BackColor = System.Drawing.SystemColors.Window;
			this.tbFrei3.Caret = 0;
			this.tbFrei3.ClipboardEnabled = false;
			this.tbFrei3.DbField = null;
			this.tbFrei3.DecimalPlaces = 0;
			this.tbFrei3.FieldPreset = false;
			this.tbFrei3.FieldTest = Sense.TestFlags.None;
			this.tbFrei3.FixedEntry = false;
			this.tbFrei3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbFrei3.ForeColor = System.Drawing.Color.White;
			this.tbFrei3.Keyboard = null;
			this.tbFrei3.Label = null;
			this.tbFrei3.LengthFieldDecimals = 1;
			this.tbFrei3.Location = new System.Drawing.Point(355, 214);
			this.tbFrei3.Name = "tbFrei3";
			this.tbFrei3.Page = ((uint)(0u));
			this.tbFrei3.Size = new System.Drawing.Size(152, 25);
			this.tbFrei3.Style = Sense.TextBoxDb.Styles.Value;
			this.tbFrei3.TabIndex = 63;
			this.tbFrei3.TabStop = false;
			this.tbFrei3.ValidateFor = Sense.ValidationType.Calculation;
			this.tbFrei3.Visible = false;
			// 
			// btWoWahl
			// 
			this.btWoWahl.Active = true;
			this.btWoWahl.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWoWahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWoWahl.Location = new System.Drawing.Point(17, 239);
			this.btWoWahl.Name = "btWoWahl";
			this.btWoWahl.Size = new System.Drawing.Size(88, 35);
			this.btWoWahl.Style = Sense.ButtonKeyb.Styles.Action;
			this.btWoWahl.TabIndex = 115;
			this.btWoWahl.TabStop = false;
			this.btWoWahl.Text = "WO-Übersicht";
			this.btWoWahl.Click += new System.EventHandler(this.btWoWahl_Click);
			// 
			// btVorbel
			// 
			this.btVorbel.Active = true;
			this.btVorbel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btVorbel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btVorbel.Location = new System.Drawing.Point(170, 308);
			this.btVorbel.Name = "btVorbel";
			this.btVorbel.Size = new System.Drawing.Size(68, 35);
			this.btVorbel.Style = Sense.ButtonKeyb.Styles.Action;
			this.btVorbel.TabIndex = 116;
			this.btVorbel.TabStop = false;
			this.btVorbel.Text = "Vorbel";
			this.btVorbel.Click += new System.EventHandler(this.btVorbel_Click);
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
			this.tbLONGITUDE.Location = new System.Drawing.Point(457, 239);
			this.tbLONGITUDE.Name = "tbLONGITUDE";
			this.tbLONGITUDE.Page = ((uint)(0u));
			this.tbLONGITUDE.PointInput = true;
			this.tbLONGITUDE.Size = new System.Drawing.Size(108, 25);
			this.tbLONGITUDE.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLONGITUDE.TabIndex = 148;
			this.tbLONGITUDE.TabStop = false;
			this.tbLONGITUDE.ValidateFor = Sense.ValidationType.Calculation;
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
			this.tbLATITUDE.Location = new System.Drawing.Point(455, 208);
			this.tbLATITUDE.Name = "tbLATITUDE";
			this.tbLATITUDE.Page = ((uint)(0u));
			this.tbLATITUDE.PointInput = true;
			this.tbLATITUDE.Size = new System.Drawing.Size(104, 25);
			this.tbLATITUDE.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLATITUDE.TabIndex = 147;
			this.tbLATITUDE.TabStop = false;
			this.tbLATITUDE.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLATITUDE.Visible = false;
			// 
			// lbLONGITUDE
			// 
			this.lbLONGITUDE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLONGITUDE.Enabled = false;
			this.lbLONGITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLONGITUDE.Location = new System.Drawing.Point(400, 243);
			this.lbLONGITUDE.Name = "lbLONGITUDE";
			this.lbLONGITUDE.Size = new System.Drawing.Size(51, 22);
			this.lbLONGITUDE.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLONGITUDE.TabIndex = 145;
			this.lbLONGITUDE.Text = "Länge";
			this.lbLONGITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLONGITUDE.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// lbLATITUDE
			// 
			this.lbLATITUDE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLATITUDE.Enabled = false;
			this.lbLATITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLATITUDE.Location = new System.Drawing.Point(400, 212);
			this.lbLATITUDE.Name = "lbLATITUDE";
			this.lbLATITUDE.Size = new System.Drawing.Size(49, 22);
			this.lbLATITUDE.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLATITUDE.TabIndex = 146;
			this.lbLATITUDE.Text = "Breite";
			this.lbLATITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLATITUDE.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbVORBEL_N
			// 
			this.tbVORBEL_N.AfterInputField = null;
			this.tbVORBEL_N.AutoNext = true;
			this.tbVORBEL_N.BackColor = System.Drawing.SystemColors.Window;
			this.tbVORBEL_N.Caret = 0;
			this.tbVORBEL_N.ClipboardEnabled = false;
			this.tbVORBEL_N.DbField = null;
			this.tbVORBEL_N.DecimalPlaces = 0;
			this.tbVORBEL_N.FieldPreset = false;
			this.tbVORBEL_N.FieldTest = Sense.TestFlags.None;
			this.tbVORBEL_N.FixedEntry = false;
			this.tbVORBEL_N.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbVORBEL_N.ForeColor = System.Drawing.Color.White;
			this.tbVORBEL_N.Keyboard = null;
			this.tbVORBEL_N.Label = null;
			this.tbVORBEL_N.LengthFieldDecimals = 1;
			this.tbVORBEL_N.Location = new System.Drawing.Point(615, 265);
			this.tbVORBEL_N.Name = "tbVORBEL_N";
			this.tbVORBEL_N.Page = ((uint)(0u));
			this.tbVORBEL_N.PointInput = true;
			this.tbVORBEL_N.Size = new System.Drawing.Size(36, 25);
			this.tbVORBEL_N.Style = Sense.TextBoxDb.Styles.Value;
			this.tbVORBEL_N.TabIndex = 149;
			this.tbVORBEL_N.TabStop = false;
			this.tbVORBEL_N.ValidateFor = Sense.ValidationType.Calculation;
			this.tbVORBEL_N.Visible = false;
			// 
			// btModellDel
			// 
			this.btModellDel.Active = true;
			this.btModellDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btModellDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btModellDel.Location = new System.Drawing.Point(508, 394);
			this.btModellDel.Name = "btModellDel";
			this.btModellDel.Size = new System.Drawing.Size(68, 35);
			this.btModellDel.Style = Sense.ButtonKeyb.Styles.Action;
			this.btModellDel.TabIndex = 153;
			this.btModellDel.TabStop = false;
			this.btModellDel.Text = "ModellDel";
			this.btModellDel.Click += new System.EventHandler(this.btModellDel_Click);
			// 
			// btModell
			// 
			this.btModell.Active = true;
			this.btModell.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btModell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btModell.Location = new System.Drawing.Point(508, 353);
			this.btModell.Name = "btModell";
			this.btModell.Size = new System.Drawing.Size(68, 35);
			this.btModell.Style = Sense.ButtonKeyb.Styles.Action;
			this.btModell.TabIndex = 152;
			this.btModell.TabStop = false;
			this.btModell.Text = "Modell";
			this.btModell.Click += new System.EventHandler(this.btModell_Click);
			// 
			// btAuto
			// 
			this.btAuto.Active = true;
			this.btAuto.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAuto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAuto.Location = new System.Drawing.Point(508, 316);
			this.btAuto.Name = "btAuto";
			this.btAuto.Size = new System.Drawing.Size(68, 35);
			this.btAuto.Style = Sense.ButtonKeyb.Styles.Action;
			this.btAuto.TabIndex = 151;
			this.btAuto.TabStop = false;
			this.btAuto.Text = "Auto";
			this.btAuto.Click += new System.EventHandler(this.btAuto_Click);
			// 
			// btKopieren
			// 
			this.btKopieren.Active = true;
			this.btKopieren.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btKopieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btKopieren.Location = new System.Drawing.Point(508, 275);
			this.btKopieren.Name = "btKopieren";
			this.btKopieren.Size = new System.Drawing.Size(68, 35);
			this.btKopieren.Style = Sense.ButtonKeyb.Styles.Action;
			this.btKopieren.TabIndex = 150;
			this.btKopieren.TabStop = false;
			this.btKopieren.Text = "Kopieren";
			this.btKopieren.Click += new System.EventHandler(this.btKopieren_Click);
			// 
			// lbWaldort
			// 
			this.lbWaldort.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbWaldort.Enabled = false;
			this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWaldort.Location = new System.Drawing.Point(9, 206);
			this.lbWaldort.Name = "lbWaldort";
			this.lbWaldort.Size = new System.Drawing.Size(70, 22);
			this.lbWaldort.Style = Sense.MyLabel.Styles.Panel3;
			this.lbWaldort.TabIndex = 155;
			this.lbWaldort.Text = "Waldort";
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
			this.tbWaldort.Enabled = false;
			this.tbWaldort.FieldPreset = false;
			this.tbWaldort.FieldTest = Sense.TestFlags.None;
			this.tbWaldort.FixedEntry = false;
			this.tbWaldort.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbWaldort.ForeColor = System.Drawing.Color.White;
			this.tbWaldort.Keyboard = null;
			this.tbWaldort.Label = null;
			this.tbWaldort.LengthFieldDecimals = 1;
			this.tbWaldort.Location = new System.Drawing.Point(99, 206);
			this.tbWaldort.Name = "tbWaldort";
			this.tbWaldort.Page = ((uint)(0u));
			this.tbWaldort.PointInput = true;
			this.tbWaldort.Size = new System.Drawing.Size(67, 25);
			this.tbWaldort.Style = Sense.TextBoxDb.Styles.Value;
			this.tbWaldort.TabIndex = 154;
			this.tbWaldort.TabStop = false;
			this.tbWaldort.ValidateFor = Sense.ValidationType.Calculation;
			this.tbWaldort.Visible = false;
			// 
			// btEtc
			// 
			this.btEtc.Active = true;
			this.btEtc.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEtc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEtc.Location = new System.Drawing.Point(170, 353);
			this.btEtc.Name = "btEtc";
			this.btEtc.Size = new System.Drawing.Size(74, 35);
			this.btEtc.Style = Sense.ButtonKeyb.Styles.Action;
			this.btEtc.TabIndex = 156;
			this.btEtc.TabStop = false;
			this.btEtc.Text = "Etc";
			this.btEtc.Click += new System.EventHandler(this.btEtc_Click);
			// 
			// btWoNeu
			// 
			this.btWoNeu.Active = true;
			this.btWoNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWoNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWoNeu.Location = new System.Drawing.Point(21, 287);
			this.btWoNeu.Name = "btWoNeu";
			this.btWoNeu.Size = new System.Drawing.Size(84, 23);
			this.btWoNeu.Style = Sense.ButtonKeyb.Styles.Action;
			this.btWoNeu.TabIndex = 176;
			this.btWoNeu.TabStop = false;
			this.btWoNeu.Text = "WO-Neu";
			this.btWoNeu.Click += new System.EventHandler(this.btWoNeu_Click);
			// 
			// btWaldort
			// 
			this.btWaldort.Active = true;
			this.btWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWaldort.Location = new System.Drawing.Point(14, 266);
			this.btWaldort.Name = "btWaldort";
			this.btWaldort.Size = new System.Drawing.Size(91, 24);
			this.btWaldort.Style = Sense.ButtonKeyb.Styles.Action;
			this.btWaldort.TabIndex = 175;
			this.btWaldort.TabStop = false;
			this.btWaldort.Text = "WO-Anzeige";
			this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
			// 
			// lbSEKT_LANG
			// 
			this.lbSEKT_LANG.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbSEKT_LANG.Enabled = false;
			this.lbSEKT_LANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSEKT_LANG.Location = new System.Drawing.Point(598, 76);
			this.lbSEKT_LANG.Name = "lbSEKT_LANG";
			this.lbSEKT_LANG.Size = new System.Drawing.Size(72, 22);
			this.lbSEKT_LANG.Style = Sense.MyLabel.Styles.Panel3;
			this.lbSEKT_LANG.TabIndex = 178;
			this.lbSEKT_LANG.Text = "Sekt-Länge";
			this.lbSEKT_LANG.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbSEKT_LANG.Location = new System.Drawing.Point(598, 104);
			this.tbSEKT_LANG.Name = "tbSEKT_LANG";
			this.tbSEKT_LANG.Page = ((uint)(0u));
			this.tbSEKT_LANG.PointInput = true;
			this.tbSEKT_LANG.Size = new System.Drawing.Size(72, 25);
			this.tbSEKT_LANG.Style = Sense.TextBoxDb.Styles.Value;
			this.tbSEKT_LANG.TabIndex = 177;
			this.tbSEKT_LANG.TabStop = false;
			this.tbSEKT_LANG.ValidateFor = Sense.ValidationType.Calculation;
			this.tbSEKT_LANG.Visible = false;
			// 
			// btVorbelegUeber
			// 
			this.btVorbelegUeber.Active = true;
			this.btVorbelegUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btVorbelegUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btVorbelegUeber.Location = new System.Drawing.Point(21, 328);
			this.btVorbelegUeber.Name = "btVorbelegUeber";
			this.btVorbelegUeber.Size = new System.Drawing.Size(93, 23);
			this.btVorbelegUeber.Style = Sense.ButtonKeyb.Styles.Action;
			this.btVorbelegUeber.TabIndex = 179;
			this.btVorbelegUeber.TabStop = false;
			this.btVorbelegUeber.Text = "Vorbeleg-Über";
			this.btVorbelegUeber.Click += new System.EventHandler(this.btVorbelegUeber_Click);
			// 
			// timerLos
			// 
			this.timerLos.Interval = 100;
			this.timerLos.Tick += new System.EventHandler(this.timerLos_Tick);
			// 
			// timerPolter
			// 
			this.timerPolter.Interval = 100;
			this.timerPolter.Tick += new System.EventHandler(this.timerPolter_Tick);
			// 
			// btAutoAus
			// 
			this.btAutoAus.Active = true;
			this.btAutoAus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAutoAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAutoAus.Location = new System.Drawing.Point(589, 340);
			this.btAutoAus.Name = "btAutoAus";
			this.btAutoAus.Size = new System.Drawing.Size(81, 35);
			this.btAutoAus.Style = Sense.ButtonKeyb.Styles.Action;
			this.btAutoAus.TabIndex = 197;
			this.btAutoAus.TabStop = false;
			this.btAutoAus.Text = "Auto aus";
			this.btAutoAus.Click += new System.EventHandler(this.btAutoEinAus_Click);
			// 
			// btAutoEin
			// 
			this.btAutoEin.Active = true;
			this.btAutoEin.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAutoEin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAutoEin.Location = new System.Drawing.Point(589, 303);
			this.btAutoEin.Name = "btAutoEin";
			this.btAutoEin.Size = new System.Drawing.Size(81, 35);
			this.btAutoEin.Style = Sense.ButtonKeyb.Styles.Action;
			this.btAutoEin.TabIndex = 196;
			this.btAutoEin.TabStop = false;
			this.btAutoEin.Text = "Auto ein";
			this.btAutoEin.Click += new System.EventHandler(this.btAutoEinAus_Click);
			// 
			// tbFav
			// 
			this.tbFav.AfterInputField = null;
			this.tbFav.AutoNext = true;
			this.tbFav.BackColor = System.Drawing.SystemColors.Window;
			this.tbFav.Caret = 0;
			this.tbFav.ClipboardEnabled = false;
			this.tbFav.DbField = null;
			this.tbFav.DecimalPlaces = 0;
			this.tbFav.FieldPreset = false;
			this.tbFav.FieldTest = Sense.TestFlags.None;
			this.tbFav.FixedEntry = false;
			this.tbFav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbFav.ForeColor = System.Drawing.Color.White;
			this.tbFav.Keyboard = null;
			this.tbFav.Label = null;
			this.tbFav.LengthFieldDecimals = 1;
			this.tbFav.Location = new System.Drawing.Point(377, 317);
			this.tbFav.Name = "tbFav";
			this.tbFav.Page = ((uint)(0u));
			this.tbFav.PointInput = true;
			this.tbFav.Size = new System.Drawing.Size(45, 25);
			this.tbFav.Style = Sense.TextBoxDb.Styles.Value;
			this.tbFav.TabIndex = 202;
			this.tbFav.TabStop = false;
			this.tbFav.ValidateFor = Sense.ValidationType.Calculation;
			this.tbFav.Visible = false;
			// 
			// tbHS_Fav
			// 
			this.tbHS_Fav.AfterInputField = null;
			this.tbHS_Fav.AutoNext = true;
			this.tbHS_Fav.BackColor = System.Drawing.SystemColors.Window;
			this.tbHS_Fav.Caret = 0;
			this.tbHS_Fav.ClipboardEnabled = false;
			this.tbHS_Fav.DbField = null;
			this.tbHS_Fav.DecimalPlaces = 0;
			this.tbHS_Fav.Enabled = false;
			this.tbHS_Fav.FieldPreset = false;
			this.tbHS_Fav.FieldTest = Sense.TestFlags.None;
			this.tbHS_Fav.FixedEntry = false;
			this.tbHS_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHS_Fav.ForeColor = System.Drawing.Color.White;
			this.tbHS_Fav.Keyboard = null;
			this.tbHS_Fav.Label = null;
			this.tbHS_Fav.LengthFieldDecimals = 1;
			this.tbHS_Fav.Location = new System.Drawing.Point(376, 363);
			this.tbHS_Fav.Name = "tbHS_Fav";
			this.tbHS_Fav.Page = ((uint)(0u));
			this.tbHS_Fav.PointInput = true;
			this.tbHS_Fav.Size = new System.Drawing.Size(45, 25);
			this.tbHS_Fav.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHS_Fav.TabIndex = 201;
			this.tbHS_Fav.TabStop = false;
			this.tbHS_Fav.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHS_Fav.Visible = false;
			// 
			// tbHA_Fav
			// 
			this.tbHA_Fav.AfterInputField = null;
			this.tbHA_Fav.AutoNext = true;
			this.tbHA_Fav.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA_Fav.Caret = 0;
			this.tbHA_Fav.ClipboardEnabled = false;
			this.tbHA_Fav.DbField = null;
			this.tbHA_Fav.DecimalPlaces = 0;
			this.tbHA_Fav.Enabled = false;
			this.tbHA_Fav.FieldPreset = false;
			this.tbHA_Fav.FieldTest = Sense.TestFlags.None;
			this.tbHA_Fav.FixedEntry = false;
			this.tbHA_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA_Fav.ForeColor = System.Drawing.Color.White;
			this.tbHA_Fav.Keyboard = null;
			this.tbHA_Fav.Label = null;
			this.tbHA_Fav.LengthFieldDecimals = 1;
			this.tbHA_Fav.Location = new System.Drawing.Point(376, 339);
			this.tbHA_Fav.Name = "tbHA_Fav";
			this.tbHA_Fav.Page = ((uint)(0u));
			this.tbHA_Fav.PointInput = true;
			this.tbHA_Fav.Size = new System.Drawing.Size(45, 25);
			this.tbHA_Fav.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHA_Fav.TabIndex = 200;
			this.tbHA_Fav.TabStop = false;
			this.tbHA_Fav.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHA_Fav.Visible = false;
			// 
			// lbFavoriten
			// 
			this.lbFavoriten.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbFavoriten.Enabled = false;
			this.lbFavoriten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbFavoriten.Location = new System.Drawing.Point(270, 335);
			this.lbFavoriten.Name = "lbFavoriten";
			this.lbFavoriten.Size = new System.Drawing.Size(101, 22);
			this.lbFavoriten.Style = Sense.MyLabel.Styles.Panel3;
			this.lbFavoriten.TabIndex = 199;
			this.lbFavoriten.Text = "Favoriten";
			this.lbFavoriten.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// btFavoriten
			// 
			this.btFavoriten.Active = true;
			this.btFavoriten.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btFavoriten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btFavoriten.Location = new System.Drawing.Point(302, 363);
			this.btFavoriten.Name = "btFavoriten";
			this.btFavoriten.Size = new System.Drawing.Size(68, 35);
			this.btFavoriten.Style = Sense.ButtonKeyb.Styles.Action;
			this.btFavoriten.TabIndex = 198;
			this.btFavoriten.TabStop = false;
			this.btFavoriten.Text = "Favoriten";
			this.btFavoriten.Click += new System.EventHandler(this.btFavoriten_Click);
			// 
			// timerGps
			// 
			this.timerGps.Tick += new System.EventHandler(this.timerGps_Tick);
			// 
			// btPolterUeber
			// 
			this.btPolterUeber.Active = true;
			this.btPolterUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterUeber.Location = new System.Drawing.Point(40, 407);
			this.btPolterUeber.Name = "btPolterUeber";
			this.btPolterUeber.Size = new System.Drawing.Size(86, 22);
			this.btPolterUeber.Style = Sense.ButtonKeyb.Styles.Action;
			this.btPolterUeber.TabIndex = 204;
			this.btPolterUeber.TabStop = false;
			this.btPolterUeber.Text = "Polter-Über";
			this.btPolterUeber.Click += new System.EventHandler(this.btPolterUeber_Click);
			// 
			// btLosUeber
			// 
			this.btLosUeber.Active = true;
			this.btLosUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLosUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLosUeber.Location = new System.Drawing.Point(40, 382);
			this.btLosUeber.Name = "btLosUeber";
			this.btLosUeber.Size = new System.Drawing.Size(86, 22);
			this.btLosUeber.Style = Sense.ButtonKeyb.Styles.Action;
			this.btLosUeber.TabIndex = 203;
			this.btLosUeber.TabStop = false;
			this.btLosUeber.Text = "Los-Über";
			this.btLosUeber.Click += new System.EventHandler(this.btLosUeber_Click);
			// 
			// tbGKL_Fav
			// 
			this.tbGKL_Fav.AfterInputField = null;
			this.tbGKL_Fav.AutoNext = true;
			this.tbGKL_Fav.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL_Fav.Caret = 0;
			this.tbGKL_Fav.ClipboardEnabled = false;
			this.tbGKL_Fav.DbField = null;
			this.tbGKL_Fav.DecimalPlaces = 0;
			this.tbGKL_Fav.Enabled = false;
			this.tbGKL_Fav.FieldPreset = false;
			this.tbGKL_Fav.FieldTest = Sense.TestFlags.None;
			this.tbGKL_Fav.FixedEntry = false;
			this.tbGKL_Fav.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL_Fav.ForeColor = System.Drawing.Color.White;
			this.tbGKL_Fav.Keyboard = null;
			this.tbGKL_Fav.Label = null;
			this.tbGKL_Fav.LengthFieldDecimals = 1;
			this.tbGKL_Fav.Location = new System.Drawing.Point(378, 394);
			this.tbGKL_Fav.Name = "tbGKL_Fav";
			this.tbGKL_Fav.Page = ((uint)(0u));
			this.tbGKL_Fav.PointInput = true;
			this.tbGKL_Fav.Size = new System.Drawing.Size(45, 25);
			this.tbGKL_Fav.Style = Sense.TextBoxDb.Styles.Value;
			this.tbGKL_Fav.TabIndex = 205;
			this.tbGKL_Fav.TabStop = false;
			this.tbGKL_Fav.ValidateFor = Sense.ValidationType.Calculation;
			this.tbGKL_Fav.Visible = false;
			// 
			// btFavGklDel
			// 
			this.btFavGklDel.Active = true;
			this.btFavGklDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btFavGklDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btFavGklDel.Location = new System.Drawing.Point(426, 384);
			this.btFavGklDel.Name = "btFavGklDel";
			this.btFavGklDel.Size = new System.Drawing.Size(81, 35);
			this.btFavGklDel.Style = Sense.ButtonKeyb.Styles.Action;
			this.btFavGklDel.TabIndex = 208;
			this.btFavGklDel.TabStop = false;
			this.btFavGklDel.Text = "FavGklDel";
			this.btFavGklDel.Click += new System.EventHandler(this.btFavGklDel_Click);
			// 
			// btFavHsDel
			// 
			this.btFavHsDel.Active = true;
			this.btFavHsDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btFavHsDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btFavHsDel.Location = new System.Drawing.Point(426, 351);
			this.btFavHsDel.Name = "btFavHsDel";
			this.btFavHsDel.Size = new System.Drawing.Size(81, 35);
			this.btFavHsDel.Style = Sense.ButtonKeyb.Styles.Action;
			this.btFavHsDel.TabIndex = 207;
			this.btFavHsDel.TabStop = false;
			this.btFavHsDel.Text = "FavHsDel";
			this.btFavHsDel.Click += new System.EventHandler(this.btFavHsDel_Click);
			// 
			// btFavHaDel
			// 
			this.btFavHaDel.Active = true;
			this.btFavHaDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btFavHaDel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btFavHaDel.Location = new System.Drawing.Point(426, 316);
			this.btFavHaDel.Name = "btFavHaDel";
			this.btFavHaDel.Size = new System.Drawing.Size(81, 35);
			this.btFavHaDel.Style = Sense.ButtonKeyb.Styles.Action;
			this.btFavHaDel.TabIndex = 206;
			this.btFavHaDel.TabStop = false;
			this.btFavHaDel.Text = "FavHaDel";
			this.btFavHaDel.Click += new System.EventHandler(this.btFavHaDel_Click);
			// 
			// btDatensicherung
			// 
			this.btDatensicherung.Active = true;
			this.btDatensicherung.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDatensicherung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btDatensicherung.Location = new System.Drawing.Point(280, 224);
			this.btDatensicherung.Name = "btDatensicherung";
			this.btDatensicherung.Size = new System.Drawing.Size(113, 22);
			this.btDatensicherung.Style = Sense.ButtonKeyb.Styles.Action;
			this.btDatensicherung.TabIndex = 209;
			this.btDatensicherung.TabStop = false;
			this.btDatensicherung.Text = "Datensicherung";
			this.btDatensicherung.Click += new System.EventHandler(this.btDatensicherung_Click);
			// 
			// lbLANG_h
			// 
			this.lbLANG_h.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_h.Enabled = false;
			this.lbLANG_h.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_h.Location = new System.Drawing.Point(84, 76);
			this.lbLANG_h.Name = "lbLANG_h";
			this.lbLANG_h.Size = new System.Drawing.Size(72, 22);
			this.lbLANG_h.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_h.TabIndex = 211;
			this.lbLANG_h.Text = "Länge";
			this.lbLANG_h.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbLANG_h.Location = new System.Drawing.Point(84, 104);
			this.tbLANG_h.Name = "tbLANG_h";
			this.tbLANG_h.Page = ((uint)(0u));
			this.tbLANG_h.PointInput = true;
			this.tbLANG_h.Size = new System.Drawing.Size(72, 25);
			this.tbLANG_h.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_h.TabIndex = 210;
			this.tbLANG_h.TabStop = false;
			this.tbLANG_h.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_h.Visible = false;
			// 
			// tbVOL_A
			// 
			this.tbVOL_A.AfterInputField = null;
			this.tbVOL_A.AutoNext = true;
			this.tbVOL_A.BackColor = System.Drawing.SystemColors.Window;
			this.tbVOL_A.Caret = 0;
			this.tbVOL_A.ClipboardEnabled = false;
			this.tbVOL_A.DbField = null;
			this.tbVOL_A.DecimalPlaces = 0;
			this.tbVOL_A.FieldPreset = false;
			this.tbVOL_A.FieldTest = Sense.TestFlags.None;
			this.tbVOL_A.FixedEntry = false;
			this.tbVOL_A.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbVOL_A.Keyboard = null;
			this.tbVOL_A.Label = null;
			this.tbVOL_A.LengthFieldDecimals = 1;
			this.tbVOL_A.Location = new System.Drawing.Point(61, 131);
			this.tbVOL_A.Name = "tbVOL_A";
			this.tbVOL_A.Page = ((uint)(0u));
			this.tbVOL_A.PointInput = true;
			this.tbVOL_A.Size = new System.Drawing.Size(44, 25);
			this.tbVOL_A.Style = Sense.TextBoxDb.Styles.Value;
			this.tbVOL_A.TabIndex = 213;
			this.tbVOL_A.TabStop = false;
			this.tbVOL_A.ValidateFor = Sense.ValidationType.Calculation;
			this.tbVOL_A.Visible = false;
			// 
			// lbVOL_A
			// 
			this.lbVOL_A.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbVOL_A.Enabled = false;
			this.lbVOL_A.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbVOL_A.Location = new System.Drawing.Point(6, 135);
			this.lbVOL_A.Name = "lbVOL_A";
			this.lbVOL_A.Size = new System.Drawing.Size(49, 22);
			this.lbVOL_A.Style = Sense.MyLabel.Styles.Panel3;
			this.lbVOL_A.TabIndex = 212;
			this.lbVOL_A.Text = "VolA";
			this.lbVOL_A.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbVOL_A.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbVOL_B
			// 
			this.tbVOL_B.AfterInputField = null;
			this.tbVOL_B.AutoNext = true;
			this.tbVOL_B.BackColor = System.Drawing.SystemColors.Window;
			this.tbVOL_B.Caret = 0;
			this.tbVOL_B.ClipboardEnabled = false;
			this.tbVOL_B.DbField = null;
			this.tbVOL_B.DecimalPlaces = 0;
			this.tbVOL_B.FieldPreset = false;
			this.tbVOL_B.FieldTest = Sense.TestFlags.None;
			this.tbVOL_B.FixedEntry = false;
			this.tbVOL_B.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbVOL_B.Keyboard = null;
			this.tbVOL_B.Label = null;
			this.tbVOL_B.LengthFieldDecimals = 1;
			this.tbVOL_B.Location = new System.Drawing.Point(166, 127);
			this.tbVOL_B.Name = "tbVOL_B";
			this.tbVOL_B.Page = ((uint)(0u));
			this.tbVOL_B.PointInput = true;
			this.tbVOL_B.Size = new System.Drawing.Size(44, 25);
			this.tbVOL_B.Style = Sense.TextBoxDb.Styles.Value;
			this.tbVOL_B.TabIndex = 215;
			this.tbVOL_B.TabStop = false;
			this.tbVOL_B.ValidateFor = Sense.ValidationType.Calculation;
			this.tbVOL_B.Visible = false;
			// 
			// lbVOL_B
			// 
			this.lbVOL_B.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbVOL_B.Enabled = false;
			this.lbVOL_B.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbVOL_B.Location = new System.Drawing.Point(111, 131);
			this.lbVOL_B.Name = "lbVOL_B";
			this.lbVOL_B.Size = new System.Drawing.Size(49, 22);
			this.lbVOL_B.Style = Sense.MyLabel.Styles.Panel3;
			this.lbVOL_B.TabIndex = 214;
			this.lbVOL_B.Text = "VolB";
			this.lbVOL_B.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbVOL_B.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbVOL_C
			// 
			this.tbVOL_C.AfterInputField = null;
			this.tbVOL_C.AutoNext = true;
			this.tbVOL_C.BackColor = System.Drawing.SystemColors.Window;
			this.tbVOL_C.Caret = 0;
			this.tbVOL_C.ClipboardEnabled = false;
			this.tbVOL_C.DbField = null;
			this.tbVOL_C.DecimalPlaces = 0;
			this.tbVOL_C.FieldPreset = false;
			this.tbVOL_C.FieldTest = Sense.TestFlags.None;
			this.tbVOL_C.FixedEntry = false;
			this.tbVOL_C.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbVOL_C.Keyboard = null;
			this.tbVOL_C.Label = null;
			this.tbVOL_C.LengthFieldDecimals = 1;
			this.tbVOL_C.Location = new System.Drawing.Point(271, 129);
			this.tbVOL_C.Name = "tbVOL_C";
			this.tbVOL_C.Page = ((uint)(0u));
			this.tbVOL_C.PointInput = true;
			this.tbVOL_C.Size = new System.Drawing.Size(44, 25);
			this.tbVOL_C.Style = Sense.TextBoxDb.Styles.Value;
			this.tbVOL_C.TabIndex = 217;
			this.tbVOL_C.TabStop = false;
			this.tbVOL_C.ValidateFor = Sense.ValidationType.Calculation;
			this.tbVOL_C.Visible = false;
			// 
			// lbVOL_C
			// 
			this.lbVOL_C.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbVOL_C.Enabled = false;
			this.lbVOL_C.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbVOL_C.Location = new System.Drawing.Point(216, 133);
			this.lbVOL_C.Name = "lbVOL_C";
			this.lbVOL_C.Size = new System.Drawing.Size(49, 22);
			this.lbVOL_C.Style = Sense.MyLabel.Styles.Panel3;
			this.lbVOL_C.TabIndex = 216;
			this.lbVOL_C.Text = "VolC";
			this.lbVOL_C.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbVOL_C.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbVOL
			// 
			this.tbVOL.AfterInputField = null;
			this.tbVOL.AutoNext = true;
			this.tbVOL.BackColor = System.Drawing.SystemColors.Window;
			this.tbVOL.Caret = 0;
			this.tbVOL.ClipboardEnabled = false;
			this.tbVOL.DbField = null;
			this.tbVOL.DecimalPlaces = 0;
			this.tbVOL.FieldPreset = false;
			this.tbVOL.FieldTest = Sense.TestFlags.None;
			this.tbVOL.FixedEntry = false;
			this.tbVOL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbVOL.Keyboard = null;
			this.tbVOL.Label = null;
			this.tbVOL.LengthFieldDecimals = 1;
			this.tbVOL.Location = new System.Drawing.Point(377, 130);
			this.tbVOL.Name = "tbVOL";
			this.tbVOL.Page = ((uint)(0u));
			this.tbVOL.PointInput = true;
			this.tbVOL.Size = new System.Drawing.Size(44, 25);
			this.tbVOL.Style = Sense.TextBoxDb.Styles.Value;
			this.tbVOL.TabIndex = 219;
			this.tbVOL.TabStop = false;
			this.tbVOL.ValidateFor = Sense.ValidationType.Calculation;
			this.tbVOL.Visible = false;
			// 
			// lbVOL
			// 
			this.lbVOL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbVOL.Enabled = false;
			this.lbVOL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbVOL.Location = new System.Drawing.Point(322, 134);
			this.lbVOL.Name = "lbVOL";
			this.lbVOL.Size = new System.Drawing.Size(49, 22);
			this.lbVOL.Style = Sense.MyLabel.Styles.Panel3;
			this.lbVOL.TabIndex = 218;
			this.lbVOL.Text = "Vol";
			this.lbVOL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbVOL.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_Av.Keyboard = null;
			this.tbLANG_Av.Label = null;
			this.tbLANG_Av.LengthFieldDecimals = 1;
			this.tbLANG_Av.Location = new System.Drawing.Point(530, 142);
			this.tbLANG_Av.Name = "tbLANG_Av";
			this.tbLANG_Av.Page = ((uint)(0u));
			this.tbLANG_Av.PointInput = true;
			this.tbLANG_Av.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_Av.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_Av.TabIndex = 221;
			this.tbLANG_Av.TabStop = false;
			this.tbLANG_Av.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_Av.Visible = false;
			// 
			// lbLANG_Av
			// 
			this.lbLANG_Av.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_Av.Enabled = false;
			this.lbLANG_Av.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_Av.Location = new System.Drawing.Point(475, 146);
			this.lbLANG_Av.Name = "lbLANG_Av";
			this.lbLANG_Av.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_Av.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_Av.TabIndex = 220;
			this.lbLANG_Av.Text = "LängeAv";
			this.lbLANG_Av.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_Av.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_Ah.Keyboard = null;
			this.tbLANG_Ah.Label = null;
			this.tbLANG_Ah.LengthFieldDecimals = 1;
			this.tbLANG_Ah.Location = new System.Drawing.Point(629, 138);
			this.tbLANG_Ah.Name = "tbLANG_Ah";
			this.tbLANG_Ah.Page = ((uint)(0u));
			this.tbLANG_Ah.PointInput = true;
			this.tbLANG_Ah.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_Ah.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_Ah.TabIndex = 223;
			this.tbLANG_Ah.TabStop = false;
			this.tbLANG_Ah.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_Ah.Visible = false;
			// 
			// lbLANG_Ah
			// 
			this.lbLANG_Ah.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_Ah.Enabled = false;
			this.lbLANG_Ah.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_Ah.Location = new System.Drawing.Point(574, 142);
			this.lbLANG_Ah.Name = "lbLANG_Ah";
			this.lbLANG_Ah.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_Ah.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_Ah.TabIndex = 222;
			this.lbLANG_Ah.Text = "LängeAh";
			this.lbLANG_Ah.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_Ah.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_A.Keyboard = null;
			this.tbLANG_A.Label = null;
			this.tbLANG_A.LengthFieldDecimals = 1;
			this.tbLANG_A.Location = new System.Drawing.Point(734, 134);
			this.tbLANG_A.Name = "tbLANG_A";
			this.tbLANG_A.Page = ((uint)(0u));
			this.tbLANG_A.PointInput = true;
			this.tbLANG_A.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_A.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_A.TabIndex = 225;
			this.tbLANG_A.TabStop = false;
			this.tbLANG_A.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_A.Visible = false;
			// 
			// lbLANG_A
			// 
			this.lbLANG_A.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_A.Enabled = false;
			this.lbLANG_A.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_A.Location = new System.Drawing.Point(679, 138);
			this.lbLANG_A.Name = "lbLANG_A";
			this.lbLANG_A.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_A.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_A.TabIndex = 224;
			this.lbLANG_A.Text = "LängaA";
			this.lbLANG_A.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_A.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_B.Keyboard = null;
			this.tbLANG_B.Label = null;
			this.tbLANG_B.LengthFieldDecimals = 1;
			this.tbLANG_B.Location = new System.Drawing.Point(734, 162);
			this.tbLANG_B.Name = "tbLANG_B";
			this.tbLANG_B.Page = ((uint)(0u));
			this.tbLANG_B.PointInput = true;
			this.tbLANG_B.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_B.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_B.TabIndex = 231;
			this.tbLANG_B.TabStop = false;
			this.tbLANG_B.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_B.Visible = false;
			// 
			// lbLANG_B
			// 
			this.lbLANG_B.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_B.Enabled = false;
			this.lbLANG_B.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_B.Location = new System.Drawing.Point(679, 166);
			this.lbLANG_B.Name = "lbLANG_B";
			this.lbLANG_B.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_B.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_B.TabIndex = 230;
			this.lbLANG_B.Text = "LängaB";
			this.lbLANG_B.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_B.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_Bh.Keyboard = null;
			this.tbLANG_Bh.Label = null;
			this.tbLANG_Bh.LengthFieldDecimals = 1;
			this.tbLANG_Bh.Location = new System.Drawing.Point(629, 166);
			this.tbLANG_Bh.Name = "tbLANG_Bh";
			this.tbLANG_Bh.Page = ((uint)(0u));
			this.tbLANG_Bh.PointInput = true;
			this.tbLANG_Bh.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_Bh.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_Bh.TabIndex = 229;
			this.tbLANG_Bh.TabStop = false;
			this.tbLANG_Bh.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_Bh.Visible = false;
			// 
			// lbLANG_Bh
			// 
			this.lbLANG_Bh.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_Bh.Enabled = false;
			this.lbLANG_Bh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_Bh.Location = new System.Drawing.Point(574, 170);
			this.lbLANG_Bh.Name = "lbLANG_Bh";
			this.lbLANG_Bh.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_Bh.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_Bh.TabIndex = 228;
			this.lbLANG_Bh.Text = "LängeBh";
			this.lbLANG_Bh.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_Bh.VistaButtonInflate = new System.Drawing.Size(0, 0);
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
			this.tbLANG_Bv.Keyboard = null;
			this.tbLANG_Bv.Label = null;
			this.tbLANG_Bv.LengthFieldDecimals = 1;
			this.tbLANG_Bv.Location = new System.Drawing.Point(530, 170);
			this.tbLANG_Bv.Name = "tbLANG_Bv";
			this.tbLANG_Bv.Page = ((uint)(0u));
			this.tbLANG_Bv.PointInput = true;
			this.tbLANG_Bv.Size = new System.Drawing.Size(44, 25);
			this.tbLANG_Bv.Style = Sense.TextBoxDb.Styles.Value;
			this.tbLANG_Bv.TabIndex = 227;
			this.tbLANG_Bv.TabStop = false;
			this.tbLANG_Bv.ValidateFor = Sense.ValidationType.Calculation;
			this.tbLANG_Bv.Visible = false;
			// 
			// lbLANG_Bv
			// 
			this.lbLANG_Bv.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbLANG_Bv.Enabled = false;
			this.lbLANG_Bv.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG_Bv.Location = new System.Drawing.Point(475, 174);
			this.lbLANG_Bv.Name = "lbLANG_Bv";
			this.lbLANG_Bv.Size = new System.Drawing.Size(49, 22);
			this.lbLANG_Bv.Style = Sense.MyLabel.Styles.Panel3;
			this.lbLANG_Bv.TabIndex = 226;
			this.lbLANG_Bv.Text = "LängeBv";
			this.lbLANG_Bv.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbLANG_Bv.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHOHE_B
			// 
			this.tbHOHE_B.AfterInputField = null;
			this.tbHOHE_B.AutoNext = true;
			this.tbHOHE_B.BackColor = System.Drawing.SystemColors.Window;
			this.tbHOHE_B.Caret = 0;
			this.tbHOHE_B.ClipboardEnabled = false;
			this.tbHOHE_B.DbField = null;
			this.tbHOHE_B.DecimalPlaces = 0;
			this.tbHOHE_B.FieldPreset = false;
			this.tbHOHE_B.FieldTest = Sense.TestFlags.None;
			this.tbHOHE_B.FixedEntry = false;
			this.tbHOHE_B.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHOHE_B.Keyboard = null;
			this.tbHOHE_B.Label = null;
			this.tbHOHE_B.LengthFieldDecimals = 1;
			this.tbHOHE_B.Location = new System.Drawing.Point(725, 204);
			this.tbHOHE_B.Name = "tbHOHE_B";
			this.tbHOHE_B.Page = ((uint)(0u));
			this.tbHOHE_B.PointInput = true;
			this.tbHOHE_B.Size = new System.Drawing.Size(44, 25);
			this.tbHOHE_B.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHOHE_B.TabIndex = 235;
			this.tbHOHE_B.TabStop = false;
			this.tbHOHE_B.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHOHE_B.Visible = false;
			// 
			// lbHOHE_B
			// 
			this.lbHOHE_B.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHOHE_B.Enabled = false;
			this.lbHOHE_B.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHOHE_B.Location = new System.Drawing.Point(670, 208);
			this.lbHOHE_B.Name = "lbHOHE_B";
			this.lbHOHE_B.Size = new System.Drawing.Size(49, 22);
			this.lbHOHE_B.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHOHE_B.TabIndex = 234;
			this.lbHOHE_B.Text = "HöheB";
			this.lbHOHE_B.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHOHE_B.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHOHE_A
			// 
			this.tbHOHE_A.AfterInputField = null;
			this.tbHOHE_A.AutoNext = true;
			this.tbHOHE_A.BackColor = System.Drawing.SystemColors.Window;
			this.tbHOHE_A.Caret = 0;
			this.tbHOHE_A.ClipboardEnabled = false;
			this.tbHOHE_A.DbField = null;
			this.tbHOHE_A.DecimalPlaces = 0;
			this.tbHOHE_A.FieldPreset = false;
			this.tbHOHE_A.FieldTest = Sense.TestFlags.None;
			this.tbHOHE_A.FixedEntry = false;
			this.tbHOHE_A.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHOHE_A.Keyboard = null;
			this.tbHOHE_A.Label = null;
			this.tbHOHE_A.LengthFieldDecimals = 1;
			this.tbHOHE_A.Location = new System.Drawing.Point(620, 208);
			this.tbHOHE_A.Name = "tbHOHE_A";
			this.tbHOHE_A.Page = ((uint)(0u));
			this.tbHOHE_A.PointInput = true;
			this.tbHOHE_A.Size = new System.Drawing.Size(44, 25);
			this.tbHOHE_A.Style = Sense.TextBoxDb.Styles.Value;
			this.tbHOHE_A.TabIndex = 233;
			this.tbHOHE_A.TabStop = false;
			this.tbHOHE_A.ValidateFor = Sense.ValidationType.Calculation;
			this.tbHOHE_A.Visible = false;
			// 
			// lbHOHE_A
			// 
			this.lbHOHE_A.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ThemeDependent3;
			this.lbHOHE_A.Enabled = false;
			this.lbHOHE_A.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHOHE_A.Location = new System.Drawing.Point(565, 212);
			this.lbHOHE_A.Name = "lbHOHE_A";
			this.lbHOHE_A.Size = new System.Drawing.Size(49, 22);
			this.lbHOHE_A.Style = Sense.MyLabel.Styles.Panel3;
			this.lbHOHE_A.TabIndex = 232;
			this.lbHOHE_A.Text = "HöheA";
			this.lbHOHE_A.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbHOHE_A.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// btLosPlus
			// 
			this.btLosPlus.Active = true;
			this.btLosPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLosPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLosPlus.Location = new System.Drawing.Point(372, 424);
			this.btLosPlus.Name = "btLosPlus";
			this.btLosPlus.Size = new System.Drawing.Size(68, 35);
			this.btLosPlus.Style = Sense.ButtonKeyb.Styles.Action;
			this.btLosPlus.TabIndex = 154;
			this.btLosPlus.TabStop = false;
			this.btLosPlus.Text = "P+1";
			this.btLosPlus.Click += new System.EventHandler(this.btLosPlus_Click);
			// 
			// btPolterPlus
			// 
			this.btPolterPlus.Active = true;
			this.btPolterPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterPlus.Location = new System.Drawing.Point(269, 313);
			this.btPolterPlus.Name = "btPolterPlus";
			this.btPolterPlus.Size = new System.Drawing.Size(84, 44);
			this.btPolterPlus.Style = Sense.ButtonKeyb.Styles.Action;
			this.btPolterPlus.TabIndex = 89;
			this.btPolterPlus.TabStop = false;
			this.btPolterPlus.Text = "P+1";
			this.btPolterPlus.Click += new System.EventHandler(this.btPolterPlus_Click);
			// 
			// btPolterMinus
			// 
			this.btPolterMinus.Active = true;
			this.btPolterMinus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterMinus.Location = new System.Drawing.Point(364, 313);
			this.btPolterMinus.Name = "btPolterMinus";
			this.btPolterMinus.Size = new System.Drawing.Size(84, 44);
			this.btPolterMinus.Style = Sense.ButtonKeyb.Styles.Action;
			this.btPolterMinus.TabIndex = 90;
			this.btPolterMinus.TabStop = false;
			this.btPolterMinus.Text = "P-1";
			this.btPolterMinus.Click += new System.EventHandler(this.btPolterMinus_Click);
			// 
			// timerSave
			// 
			this.timerSave.Tick += new System.EventHandler(this.timerSave_Tick);
			// 
			// timerCalc
			// 
			this.timerCalc.Interval = 100;
			this.timerCalc.Tick += new System.EventHandler(this.timerCalc_Tick);
			// 
			// FormHoeheBer
			// 
			this.ClientSize = new System.Drawing.Size(780, 471);
			this.Controls.Add(this.btPolterMinus);
			this.Controls.Add(this.btPolterPlus);
			this.Controls.Add(this.btLosPlus);
			this.Controls.Add(this.tbHOHE_B);
			this.Controls.Add(this.lbHOHE_B);
			this.Controls.Add(this.tbHOHE_A);
			this.Controls.Add(this.lbHOHE_A);
			this.Controls.Add(this.tbLANG_B);
			this.Controls.Add(this.lbLANG_B);
			this.Controls.Add(this.tbLANG_Bh);
			this.Controls.Add(this.lbLANG_Bh);
			this.Controls.Add(this.tbLANG_Bv);
			this.Controls.Add(this.lbLANG_Bv);
			this.Controls.Add(this.tbLANG_A);
			this.Controls.Add(this.lbLANG_A);
			this.Controls.Add(this.tbLANG_Ah);
			this.Controls.Add(this.lbLANG_Ah);
			this.Controls.Add(this.tbLANG_Av);
			this.Controls.Add(this.lbLANG_Av);
			this.Controls.Add(this.tbVOL);
			this.Controls.Add(this.lbVOL);
			this.Controls.Add(this.tbVOL_C);
			this.Controls.Add(this.lbVOL_C);
			this.Controls.Add(this.tbVOL_B);
			this.Controls.Add(this.lbVOL_B);
			this.Controls.Add(this.tbVOL_A);
			this.Controls.Add(this.lbVOL_A);
			this.Controls.Add(this.lbLANG_h);
			this.Controls.Add(this.tbLANG_h);
			this.Controls.Add(this.btDatensicherung);
			this.Controls.Add(this.btFavGklDel);
			this.Controls.Add(this.btFavHsDel);
			this.Controls.Add(this.btFavHaDel);
			this.Controls.Add(this.tbGKL_Fav);
			this.Controls.Add(this.btPolterUeber);
			this.Controls.Add(this.btLosUeber);
			this.Controls.Add(this.tbFav);
			this.Controls.Add(this.tbHS_Fav);
			this.Controls.Add(this.tbHA_Fav);
			this.Controls.Add(this.lbFavoriten);
			this.Controls.Add(this.btFavoriten);
			this.Controls.Add(this.btAutoAus);
			this.Controls.Add(this.btAutoEin);
			this.Controls.Add(this.btVorbelegUeber);
			this.Controls.Add(this.lbSEKT_LANG);
			this.Controls.Add(this.tbSEKT_LANG);
			this.Controls.Add(this.btWoNeu);
			this.Controls.Add(this.btWaldort);
			this.Controls.Add(this.btEtc);
			this.Controls.Add(this.lbWaldort);
			this.Controls.Add(this.tbWaldort);
			this.Controls.Add(this.btModellDel);
			this.Controls.Add(this.btModell);
			this.Controls.Add(this.btAuto);
			this.Controls.Add(this.btKopieren);
			this.Controls.Add(this.tbVORBEL_N);
			this.Controls.Add(this.tbLONGITUDE);
			this.Controls.Add(this.tbLATITUDE);
			this.Controls.Add(this.lbLONGITUDE);
			this.Controls.Add(this.lbLATITUDE);
			this.Controls.Add(this.btVorbel);
			this.Controls.Add(this.btWoWahl);
			this.Controls.Add(this.lbFrei3);
			this.Controls.Add(this.tbFrei3);
			this.Controls.Add(this.lbFrei1);
			this.Controls.Add(this.tbFrei1);
			this.Controls.Add(this.lbFrei2);
			this.Controls.Add(this.tbFrei2);
			this.Controls.Add(this.lbBemerk);
			this.Controls.Add(this.tbBemerk);
			this.Controls.Add(this.lbRFakt);
			this.Controls.Add(this.tbRFakt);
			this.Controls.Add(this.lbLANG_v);
			this.Controls.Add(this.tbLANG_v);
			this.Controls.Add(this.lbAHL);
			this.Controls.Add(this.tbAHL);
			this.Controls.Add(this.lbUFakt);
			this.Controls.Add(this.tbUFakt);
			this.Controls.Add(this.lbRM);
			this.Controls.Add(this.tbRM);
			this.Controls.Add(this.lbENTR);
			this.Controls.Add(this.tbENTR);
			this.Controls.Add(this.lbGKL3_Proz);
			this.Controls.Add(this.tbGKL3_Proz);
			this.Controls.Add(this.lbGKL3);
			this.Controls.Add(this.tbGKL3);
			this.Controls.Add(this.lbGKL2_Proz);
			this.Controls.Add(this.tbGKL2_Proz);
			this.Controls.Add(this.lbGKL2);
			this.Controls.Add(this.tbGKL2);
			this.Controls.Add(this.lbGKL_Proz);
			this.Controls.Add(this.tbGKL_Proz);
			this.Controls.Add(this.lbGKL);
			this.Controls.Add(this.tbGKL);
			this.Controls.Add(this.lbHS);
			this.Controls.Add(this.tbHS);
			this.Controls.Add(this.lbHA3_Proz);
			this.Controls.Add(this.tbHA3_Proz);
			this.Controls.Add(this.lbHA3);
			this.Controls.Add(this.tbHA3);
			this.Controls.Add(this.lbHA2_Proz);
			this.Controls.Add(this.tbHA2_Proz);
			this.Controls.Add(this.lbHA2);
			this.Controls.Add(this.tbHA2);
			this.Controls.Add(this.lbHA_Proz);
			this.Controls.Add(this.tbHA_Proz);
			this.Controls.Add(this.lbHA);
			this.Controls.Add(this.tbHA);
			this.Controls.Add(this.lbNutz);
			this.Controls.Add(this.tbNutz);
			this.Controls.Add(this.lbKal);
			this.Controls.Add(this.tbKal);
			this.Controls.Add(this.lbLOS);
			this.Controls.Add(this.tbLOS);
			this.Controls.Add(this.lbPOLTER);
			this.Controls.Add(this.tbPOLTER);
			this.Controls.Add(this.lbFM);
			this.Controls.Add(this.tbFM);
			this.Controls.Add(this.lbSTUECK);
			this.Controls.Add(this.tbSTUECK);
			this.Name = "FormHoeheBer";
			this.SetNextEmptyField = true;
			this.ResumeLayout(false);

		}
	}
}
