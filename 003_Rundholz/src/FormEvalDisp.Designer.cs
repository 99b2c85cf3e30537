using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Resco.Controls;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;

using Sense;

namespace Rundholz
{
	public partial class FormEvalDisp : FormKeyb
	{
		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private Sense.MyButton btTabMantelvermessung;
		private Sense.MyButton btTabHoehenvermessung;
		private Sense.MyButton btTabSchichtholz;
		private Sense.MyButton btTabRundholz;
		private Sense.MyButton btTabGesamtsumme;
		private Resco.Controls.CommonControls.TouchPanel touchPanel1;
		private Sense.MyButton btAusdruck;
		private Sense.MyButton btPreiseingabe;
		private Sense.MyRichTextBox gridGesamtsumme;
		private Sense.MyGrid gridRundholz;
		private Sense.MyGrid gridSchichtholz;
		private Sense.MyGrid gridHoehenvermessung;
		private Sense.MyGrid gridMantelvermessung;
		private Sense.MyButton btPrev;
		private Sense.MyButton btNext;
		private Sense.MyLabel lbLos;
		private Sense.MyLabel lbUeber;
		private Sense.MyLabel lbKriterien;
		private Sense.MyLabel lbListe;
		private Sense.ButtonKeyb btEnde;
		private Sense.ButtonKeyb btAnfang;
		
		int iPage;
		int iOrigin;
		
		bool m_bInsertLang;
		bool m_bInsertSchicht;
		bool m_bInsertHoehe;
		bool m_bInsertMantel;

		public double dFmRund;
		public long lStkRund;
		public double dLaeRund;
		double dPreisRund;

		public double dFmSchicht;
		public double dRmSchicht;
		public long lStkSchicht;
		double dPreisSchicht;

		public double dFmMantel;
		public long lStkMantel;
		double dPreisMantel;

		public double dFmHoehe;
		public double dRmHoehe;
		long lStkHoehe;
		double dPreisHoehe;

		public string strWhereRund;
		public string strWhereSchicht;
		public string strWhereMantel;
		public string strWhereHoehe;



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			Resco.Controls.OutlookControls.ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			Resco.Controls.OutlookControls.ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
			btTabMantelvermessung = new Sense.MyButton();
			btTabHoehenvermessung = new Sense.MyButton();
			btTabSchichtholz = new Sense.MyButton();
			btTabRundholz = new Sense.MyButton();
			btTabGesamtsumme = new Sense.MyButton();
			touchPanel1 = new Resco.Controls.CommonControls.TouchPanel();
			btAusdruck = new Sense.MyButton();
			btPreiseingabe = new Sense.MyButton();
			gridGesamtsumme = new Sense.MyRichTextBox();
			gridRundholz = new Sense.MyGrid();
			gridSchichtholz = new Sense.MyGrid();
			gridHoehenvermessung = new Sense.MyGrid();
			gridMantelvermessung = new Sense.MyGrid();
			btPrev = new Sense.MyButton();
			btNext = new Sense.MyButton();
			lbLos = new Sense.MyLabel();
			lbUeber = new Sense.MyLabel();
			lbKriterien = new Sense.MyLabel();
			lbListe = new Sense.MyLabel();
			btEnde = new Sense.ButtonKeyb();
			btAnfang = new Sense.ButtonKeyb();
			touchPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// btTabMantelvermessung
			// 
			btTabMantelvermessung.DialogResult = DialogResult.OK;
			btTabMantelvermessung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btTabMantelvermessung.Location = new System.Drawing.Point(515, 42);
			btTabMantelvermessung.Name = "btTabMantelvermessung";
			btTabMantelvermessung.Size = new System.Drawing.Size(115, 21);
			btTabMantelvermessung.Style = 3;
			btTabMantelvermessung.TabIndex = 31;
			btTabMantelvermessung.Text = "Mantel";
			btTabMantelvermessung.VistaButtonInflate = new System.Drawing.Size(0, 0);
			btTabMantelvermessung.Click += new System.EventHandler(btTabMantelvermessung_Click);
			// 
			// btTabHoehenvermessung
			// 
			btTabHoehenvermessung.DialogResult = DialogResult.OK;
			btTabHoehenvermessung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btTabHoehenvermessung.Location = new System.Drawing.Point(376, 42);
			btTabHoehenvermessung.Name = "btTabHoehenvermessung";
			btTabHoehenvermessung.Size = new System.Drawing.Size(110, 21);
			btTabHoehenvermessung.Style = 3;
			btTabHoehenvermessung.TabIndex = 30;
			btTabHoehenvermessung.Text = "Höhen";
			btTabHoehenvermessung.VistaButtonInflate = new System.Drawing.Size(0, 0);
			btTabHoehenvermessung.Click += new System.EventHandler(btTabHoehenvermessung_Click);
			// 
			// btTabSchichtholz
			// 
			btTabSchichtholz.DialogResult = DialogResult.OK;
			btTabSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btTabSchichtholz.ForeColor = System.Drawing.SystemColors.ControlText;
			btTabSchichtholz.Location = new System.Drawing.Point(245, 42);
			btTabSchichtholz.Name = "btTabSchichtholz";
			btTabSchichtholz.Size = new System.Drawing.Size(89, 21);
			btTabSchichtholz.Style = 3;
			btTabSchichtholz.TabIndex = 29;
			btTabSchichtholz.Text = "Schicht";
			btTabSchichtholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			btTabSchichtholz.Click += new System.EventHandler(btTabSchichtholz_Click);
			// 
			// btTabRundholz
			// 
			btTabRundholz.DialogResult = DialogResult.OK;
			btTabRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btTabRundholz.Location = new System.Drawing.Point(115, 42);
			btTabRundholz.Name = "btTabRundholz";
			btTabRundholz.Size = new System.Drawing.Size(89, 21);
			btTabRundholz.Style = 3;
			btTabRundholz.TabIndex = 28;
			btTabRundholz.Text = "Rund";
			btTabRundholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			btTabRundholz.Click += new System.EventHandler(btTabRundholz_Click);
			// 
			// btTabGesamtsumme
			// 
			btTabGesamtsumme.DialogResult = DialogResult.OK;
			btTabGesamtsumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btTabGesamtsumme.Location = new System.Drawing.Point(20, 42);
			btTabGesamtsumme.Name = "btTabGesamtsumme";
			btTabGesamtsumme.Size = new System.Drawing.Size(89, 21);
			btTabGesamtsumme.Style = 3;
			btTabGesamtsumme.TabIndex = 27;
			btTabGesamtsumme.Text = "Gesamt";
			btTabGesamtsumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
			btTabGesamtsumme.Click += new System.EventHandler(btTabGesamtsumme_Click);
			// 
			// touchPanel1
			// 
			touchPanel1.BackColor = System.Drawing.SystemColors.Control;
			touchPanel1.Location = new System.Drawing.Point(7, 70);
			touchPanel1.Name = "touchPanel1";
			touchPanel1.Size = new System.Drawing.Size(650, 19);
			touchPanel1.TabIndex = 26;
			touchPanel1.Text = "touchPanel1";
			// 
			// btAusdruck
			// 
			btAusdruck.BackgroundOpacity = 0.5;
			btAusdruck.BorderColor = System.Drawing.Color.Transparent;
			btAusdruck.BorderCornerSize = 10;
			btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.Stretch;
			btAusdruck.DialogResult = DialogResult.OK;
			btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
			btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			btAusdruck.ImageMargin = imageMargin1;
			btAusdruck.Location = new System.Drawing.Point(197, 451);
			btAusdruck.Name = "btAusdruck";
			btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
			btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
			btAusdruck.Size = new System.Drawing.Size(71, 72);
			btAusdruck.StretchImage = true;
			btAusdruck.Style = 2;
			btAusdruck.TabIndex = 33;
			btAusdruck.Text = "Ausdruck";
			btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			btAusdruck.Click += new System.EventHandler(btAusdruck_Click);
			// 
			// btPreiseingabe
			// 
			btPreiseingabe.BackgroundOpacity = 0.5;
			btPreiseingabe.BorderColor = System.Drawing.Color.Transparent;
			btPreiseingabe.BorderCornerSize = 10;
			btPreiseingabe.BorderStyle = Resco.Controls.RescoBorderStyle.Stretch;
			btPreiseingabe.DialogResult = DialogResult.OK;
			btPreiseingabe.FocusedBorderColor = System.Drawing.Color.Transparent;
			btPreiseingabe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btPreiseingabe.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			btPreiseingabe.ImageMargin = imageMargin2;
			btPreiseingabe.Location = new System.Drawing.Point(20, 451);
			btPreiseingabe.Name = "btPreiseingabe";
			btPreiseingabe.PressedBackColor = System.Drawing.Color.DimGray;
			btPreiseingabe.PressedBorderColor = System.Drawing.Color.Transparent;
			btPreiseingabe.Size = new System.Drawing.Size(89, 72);
			btPreiseingabe.StretchImage = true;
			btPreiseingabe.Style = 2;
			btPreiseingabe.TabIndex = 36;
			btPreiseingabe.Text = "Preis- eingabe";
			btPreiseingabe.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			btPreiseingabe.Click += new System.EventHandler(btPreiseingabe_Click);
			// 
			// gridGesamtsumme
			// 
			gridGesamtsumme.Location = new System.Drawing.Point(12, 95);
			gridGesamtsumme.Name = "gridGesamtsumme";
			gridGesamtsumme.ReadOnly = true;
			gridGesamtsumme.Size = new System.Drawing.Size(143, 58);
			gridGesamtsumme.TabIndex = 37;
			gridGesamtsumme.Text = "";
			// 
			// gridRundholz
			// 
			gridRundholz.Name = "gridRundholz";
			// 
			// gridSchichtholz
			// 
			gridSchichtholz.Name = "gridSchichtholz";
			// 
			// gridHoehenvermessung
			// 
			gridHoehenvermessung.Name = "gridHoehenvermessung";
			// 
			// gridMantelvermessung
			// 
			gridMantelvermessung.Name = "gridMantelvermessung";
			// 
			// btPrev
			// 
			btPrev.BackColor = System.Drawing.Color.White;
			btPrev.BorderCornerSize = 10;
			btPrev.BorderStyle = Resco.Controls.RescoBorderStyle.Stretch;
			btPrev.DialogResult = DialogResult.OK;
			btPrev.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			btPrev.ForeColor = System.Drawing.Color.Black;
			btPrev.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.RightToLeft);
			btPrev.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, Resco.Controls.OutlookControls.FillDirection.RightToLeft);
			btPrev.Location = new System.Drawing.Point(133, 0);
			btPrev.Name = "btPrev";
			btPrev.Size = new System.Drawing.Size(57, 36);
			btPrev.Style = 99;
			btPrev.TabIndex = 42;
			btPrev.StretchImage = true;
			btPrev.Click += new System.EventHandler(btPrev_Click);
			// 
			// btNext
			// 
			btNext.BackColor = System.Drawing.Color.White;
			btNext.BorderCornerSize = 10;
			btNext.BorderStyle = Resco.Controls.RescoBorderStyle.Stretch;
			btNext.DialogResult = DialogResult.OK;
			btNext.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			btNext.ForeColor = System.Drawing.Color.Black;
			btNext.Location = new System.Drawing.Point(262, 0);
			btNext.Name = "btNext";
			btNext.Size = new System.Drawing.Size(57, 36);
			btNext.Style = 99;
			btNext.TabIndex = 43;
			btNext.StretchImage = true;
			btNext.Click += new System.EventHandler(btNext_Click);
			// 
			// lbLos
			// 
			lbLos.Enabled = false;
			lbLos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			lbLos.Location = new System.Drawing.Point(197, 0);
			lbLos.Name = "lbLos";
			lbLos.Size = new System.Drawing.Size(59, 36);
			lbLos.Style = 1;
			lbLos.TabIndex = 44;
			lbLos.Text = "Los = alle";
			// 
			// lbUeber
			// 
			lbUeber.Enabled = false;
			lbUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			lbUeber.Location = new System.Drawing.Point(7, 0);
			lbUeber.Name = "lbUeber";
			lbUeber.Size = new System.Drawing.Size(59, 36);
			lbUeber.Style = 1;
			lbUeber.TabIndex = 45;
			lbUeber.Text = "Kriterien:";
			lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbKriterien
			// 
			lbKriterien.Enabled = false;
			lbKriterien.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			lbKriterien.Location = new System.Drawing.Point(325, 0);
			lbKriterien.Name = "lbKriterien";
			lbKriterien.Size = new System.Drawing.Size(59, 36);
			lbKriterien.Style = 1;
			lbKriterien.TabIndex = 46;
			lbKriterien.Text = "PNr=...";
			lbKriterien.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbListe
			// 
			lbListe.BackColor = System.Drawing.Color.Transparent;
			lbListe.Enabled = false;
			lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			lbListe.Location = new System.Drawing.Point(12, 11);
			lbListe.Name = "lbListe";
			lbListe.PressedBackColor = System.Drawing.Color.PowderBlue;
			lbListe.PressedBorderColor = System.Drawing.Color.SteelBlue;
			lbListe.Size = new System.Drawing.Size(52, 13);
			lbListe.Style = 1;
			lbListe.TabIndex = 38;
			lbListe.Text = "myLabel1";
			lbListe.VistaButtonInflate = new System.Drawing.Size(-4, -4);
			// 
			// btEnde
			// 
			btEnde.DialogResult = DialogResult.OK;
			btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btEnde.Location = new System.Drawing.Point(404, 356);
			btEnde.Name = "btEnde";
			btEnde.Size = new System.Drawing.Size(68, 35);
			btEnde.Style = 1;
			btEnde.TabIndex = 85;
			btEnde.Text = "Ende";
			btEnde.Click += new System.EventHandler(btEnde_Click);
			// 
			// btAnfang
			// 
			btAnfang.DialogResult = DialogResult.OK;
			btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			btAnfang.Location = new System.Drawing.Point(318, 356);
			btAnfang.Name = "btAnfang";
			btAnfang.Size = new System.Drawing.Size(68, 35);
			btAnfang.Style = 1;
			btAnfang.TabIndex = 84;
			btAnfang.Text = "Anfang";
			btAnfang.Click += new System.EventHandler(btAnfang_Click);
			// 
			// FormEvalDisp
			// 
			ClientSize = new System.Drawing.Size(687, 559);
			Controls.Add(btEnde);
			Controls.Add(btAnfang);
			Controls.Add(lbKriterien);
			Controls.Add(lbUeber);
			Controls.Add(lbLos);
			Controls.Add(btNext);
			Controls.Add(btPrev);
			Controls.Add(touchPanel1);
			Controls.Add(gridMantelvermessung);
			Controls.Add(gridHoehenvermessung);
			Controls.Add(gridSchichtholz);
			Controls.Add(gridRundholz);
			Controls.Add(gridGesamtsumme);
			Controls.Add(btPreiseingabe);
			Controls.Add(btAusdruck);
			Controls.Add(btTabMantelvermessung);
			Controls.Add(btTabHoehenvermessung);
			Controls.Add(btTabSchichtholz);
			Controls.Add(btTabRundholz);
			Controls.Add(btTabGesamtsumme);
			Controls.Add(lbListe);
			Name = "FormEvalDisp";
			touchPanel1.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion


	}
}
