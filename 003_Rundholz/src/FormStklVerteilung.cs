/*
 * A wood-volume distribution form that splits a section's total cubic-metre values across the
 * strength classes listed in Globals.tcSTKL, either by piece counts per class (Hilf == 1) or by
 * percentages per class (Hilf == 2). InitDialog reads the section totals from the ID_TYPE 2 record
 * and any existing ID_TYPE 3 distribution rows into per-class arrays. Class buttons then edit
 * those arrays, and the Paint handler draws each class label with its current value. SaveValues
 * deletes the old ID_TYPE 3 rows, writes one row for each class with a non-zero entry, and
 * switches to formSelHoehe. The arrays, iKey and the two hidden text boxes are shared state
 * between the click handlers, Calc and the painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Sense;

namespace Rundholz
{
	public class FormStklVerteilung : FormDb
	{
		private TextBoxDb tbProzent = null;
		private TextBoxDb tbStk = null;
		private ButtonKeyb btStkl01 = null;
		private ButtonKeyb btStkl02 = null;
		private ButtonKeyb btStkl03 = null;
		private ButtonKeyb btStkl04 = null;
		private ButtonKeyb btStkl05 = null;
		private ButtonKeyb btStkl06 = null;
		private ButtonKeyb btStkl07 = null;
		private ButtonKeyb btStkl08 = null;
		private ButtonKeyb btStkl09 = null;
		private ButtonKeyb btStkl10 = null;
		private ButtonKeyb btStkl11 = null;
		private ButtonKeyb btStkl12 = null;
		private ButtonKeyb btPlusMinus = null;
		private ButtonKeyb btHochrechnung = null;
		/// <summary>
		/// True means a class button adds one piece; false means the next class button removes one
		/// piece and then switches back to adding.
		/// </summary>
		private bool bPlusMinus = true;

		/// <summary>
		/// Index of the class whose button was pressed last; -1 until any class button is clicked.
		/// In percent mode, Calc writes into this slot.
		/// </summary>
		int iKey;
		/// <summary>
		/// Percentages are stored in hundredths, so 10000 means 100.00 % and 2550 means 25.50 %.
		/// All three arrays are indexed in parallel with Globals.tcSTKL.
		/// </summary>
		int[] iProzent;
		int[] iStueck;
		int[] iDuStat;

		/// <summary>
		/// Section totals read in InitDialog, used as the base that SaveValues distributes. iGesStk
		/// is overwritten with the counted sum before a count-mode save.
		/// </summary>
		int iGesFm;
		int iGesRm;
		int iGesStk;

		/// <summary>
		/// Set by any class button press or by the clear-and-skip path; SaveValues only rewrites
		/// the database when this or Globals.bSV_Changed is set.
		/// </summary>
		bool m_bChanged;



		public FormStklVerteilung(ClassAppBase app, int theme)
				: base(app, theme)
		{
			// Both text boxes use number style and are bound to dataset fields later in the
			// constructor. They are never shown at a normal position except tbProzent, which is
			// moved over a class button while a percentage is being typed.
			tbProzent = new TextBoxDb(theApp, this);
			tbProzent.Name = "tbProzent";
			tbProzent.Style = (ushort)TextBoxMasked.attrStyle.NUMBER;

			tbStk = new TextBoxDb(theApp, this);
			tbStk.Name = "tbStk";
			tbStk.Style = (ushort)TextBoxMasked.attrStyle.NUMBER;

			// Each class button gets the same handler. The handler derives the class index from
			// the two digits at the end of the button name, so these names must keep the form
			// btStklNN.
			btStkl01 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl01.Name = "btStkl01";
			btStkl01.Click += new EventHandler(btStkl_Click);

			btStkl02 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl02.Name = "btStkl02";
			btStkl02.Click += new EventHandler(btStkl_Click);

			btStkl03 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl03.Name = "btStkl03";
			btStkl03.Click += new EventHandler(btStkl_Click);

			btStkl04 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl04.Name = "btStkl04";
			btStkl04.Click += new EventHandler(btStkl_Click);

			btStkl05 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl05.Name = "btStkl05";
			btStkl05.Click += new EventHandler(btStkl_Click);

			btStkl06 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl06.Name = "btStkl06";
			btStkl06.Click += new EventHandler(btStkl_Click);

			btStkl07 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl07.Name = "btStkl07";
			btStkl07.Click += new EventHandler(btStkl_Click);

			btStkl08 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl08.Name = "btStkl08";
			btStkl08.Click += new EventHandler(btStkl_Click);

			btStkl09 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl09.Name = "btStkl09";
			btStkl09.Click += new EventHandler(btStkl_Click);

			btStkl10 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl10.Name = "btStkl10";
			btStkl10.Click += new EventHandler(btStkl_Click);

			btStkl11 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl11.Name = "btStkl11";
			btStkl11.Click += new EventHandler(btStkl_Click);

			btStkl12 = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btStkl12.Name = "btStkl12";
			btStkl12.Click += new EventHandler(btStkl_Click);

			btPlusMinus = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btPlusMinus.Name = "btPlusMinus";
			btPlusMinus.Click += new EventHandler(btPlusMinus_Click);

			btHochrechnung = new ButtonKeyb((ClassAppBase)Globals.theApp);
			btHochrechnung.Name = "btHochrechnung";
			btHochrechnung.Click += new EventHandler(btHochrechnung_Click);


			AddView(tbProzent);
			AddView(tbStk);
			AddView(btStkl01);
			AddView(btStkl02);
			AddView(btStkl03);
			AddView(btStkl04);
			AddView(btStkl05);
			AddView(btStkl06);
			AddView(btStkl07);
			AddView(btStkl08);
			AddView(btStkl09);
			AddView(btStkl10);
			AddView(btStkl11);
			AddView(btStkl12);
			AddView(btPlusMinus);
			AddView(btHochrechnung);


			this.iconForm.BackgroundImage = Rundholz.Properties.Resources.Wood;
			this.Paint += new PaintEventHandler(FormStklVerteilung_Paint);
			Dataset = Globals.theApp.dsSektionsdaten;
			tbProzent.SetProperties(Dataset.Field("PROZENT"), 0x0001, Keyboards.keyb_stklverteilung_proz2, (MyLabel)null, tbStk, 0);
			tbStk.SetProperties(Dataset.Field("STUECK"), 0x8000, Keyboards.keyb_stklverteilung_proz1, (MyLabel)null, tbStk, 0);
			CentralField = null;
		}

		public override void InitDialog()
		{
			base.InitDialog();

			tbProzent.TextAlign = HorizontalAlignment.Center;

			// Untertitel übernehmen
			this.lbHeader.Text = Globals.theApp.formHoehe.lbHeader.Text;

			// Felder außerhalb platzieren
			tbStk.Bounds = new Rectangle(-1000, 0, 100, 100);
			// The negative X position keeps the text boxes off screen but still focusable, so
			// keyboard input can flow into them without visible edit fields.
			tbProzent.Bounds = new Rectangle(-1000, 0, 100, 100);
			iKey = -1;

			// In count mode the text boxes are disabled, because counts are changed only by the
			// class buttons.
			if (Hilf == 1)
			{
				tbStk.Enabled = false;
				tbProzent.Enabled = false;
			}
			else
			{
				tbStk.Enabled = true;
				tbProzent.Enabled = true;
			}


			// Tastaturdefinition übernehmen
			if (Hilf == 1) Keyboard = Keyboards.keyb_stklverteilung_stk;
			else Keyboard = Keyboards.keyb_stklverteilung_proz1;
			SetKeyboard(Keyboard);


			// Arrays für Prozente und Stückzahlen initialisieren
			iProzent = new int[Globals.iStklCount];
			// The arrays are sized from Globals.iStklCount, while only twelve class buttons exist;
			// indices from button names therefore run 0 to 11.
			iStueck = new int[Globals.iStklCount];
			iDuStat = new int[Globals.iStklCount];

			// Daten auslesen
			if ( Globals.bPolterListe )
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
			else Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + 
							  " AND LOS = " + Globals.theApp.lLos);
			
			

			// Totals are taken from the record the dataset is positioned on right after the
			// ID_TYPE 2 reset, which is the first matching row.
			iGesFm = theApp.ConvertToInt(Dataset.Load("FM").lVal);
			iGesRm = theApp.ConvertToInt(Dataset.Load("RM").lVal);
			iGesStk = theApp.ConvertToInt(Dataset.Load("STUECK").lVal);


			// keine Veränderung 
			m_bChanged = false;

			// für STKL_Verteilung aktuellen Stand lesen
			if ( Globals.bPolterListe )
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
			else Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + 
							  " AND LOS = " + Globals.theApp.lLos);


			// Listen löschen
			for (int i = 0; i < Globals.iStklCount; ++i)
			{
				// The arrays are zeroed so that classes without a stored ID_TYPE 3 row show as
				// empty.
				iProzent[i] = 0;
				iStueck[i] = 0;
				iDuStat[i] = 0;
			}

			// schreiben in Listen
			while (!Dataset.Eof)
			{
				// Each stored row is matched to a slot by comparing its STKL value, with spaces
				// removed, to the class code table. A row whose code is not in the table is
				// ignored. A later row with the same code overwrites an earlier one.
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					if (Globals.tcSTKL[i] == Dataset.Load("STKL").GetNoSpacesValue())
					{
						iProzent[i] = theApp.ConvertToInt(Dataset.Load("PROZENT").lVal);
						iStueck[i] = theApp.ConvertToInt(Dataset.Load("STUECK").lVal);
						iDuStat[i] = theApp.ConvertToInt(Dataset.Load("DU_STAT").lVal);
					}
				}
				Dataset.MoveNext();
			}

			// Anzeigen
			ShowValues(-1);
			// The form always starts in add mode, whatever state it was left in before.
			bPlusMinus = true;

			// Wenn Prozentbezogen, Stk-Feld erstmal aktiv
			if (Hilf == 2) tbStk.Focus();

		}

		public override void btClose_Click(Object sender, EventArgs e)
		{
			// While a percentage is being typed, Close acts as cancel: the previous field value is
			// restored and focus returns to the hidden piece field instead of leaving the form.
			if (Hilf == 2 && ActKeyboard == Keyboards.keyb_stklverteilung_proz2)
			{
				tbProzent.SetValue(tbProzent.DbField.lValOld);
				tbStk.Focus();
				return;
			}

			if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Sektionsauswahl", "Stärkeklassenerfassung löschen und überspringen?")) == DialogResult.Yes)
			{
				// On confirmation, all counts and percentages are zeroed and marked as changed.
				// SaveValues then deletes the stored rows and writes none, so the section ends up
				// with no class distribution.
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					iStueck[i] = 0;
					iProzent[i] = 0;
				}

				m_bChanged = true;
				SaveValues();
			}
		}

		private void SaveValues()
		{
			// With nothing changed here or elsewhere, the form is left without touching the
			// database.
			if (!m_bChanged && !Globals.bSV_Changed)
			{
				Globals.theApp.SwitchToForm(Globals.theApp.formSelHoehe);
				return;
			}

			// With changes only flagged globally, the completion message is still shown, but the
			// stored distribution is left as it is.
			if (!m_bChanged && Globals.bSV_Changed)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
				Globals.theApp.SwitchToForm(Globals.theApp.formSelHoehe);
				return;
			}


			// Altdaten löschen
			if ( Globals.bPolterListe )
				Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File + 
				                   " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
			else Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File + 
				                    " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + 
				                    " AND LOS = " + Globals.theApp.lLos);


			// After the old rows are deleted, the dataset is reset to the same filter so the new
			// rows are saved under it.
			if ( Globals.bPolterListe )
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
			else
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + 
				              " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter +
							  " AND LOS = " + Globals.theApp.lLos);
		
								  

			if (Hilf == 1)
			{
				// Gesamtstückzahl ermitteln
				iGesStk = 0;
				// The piece total is recomputed from the entered counts, not taken from the
				// ID_TYPE 2 record. Rows are written only where a count is above zero, so a total
				// of zero means no row is written and no division happens.
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					iGesStk += iStueck[i];
				}

				// Daten schreiben
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					if (iStueck[i] > 0)
					{
						Dataset.ClearFields();
						Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Dataset.Field("ID_TYPE").lVal = 3;
						Dataset.Field("STKL").strVal = Globals.tcSTKL[i];
						Dataset.Field("STUECK").lVal = iStueck[i];
						// RM and FM are split in proportion to the share of pieces, rounded to
						// whole units. For example, iGesRm 500 with 3 of 10 pieces gives
						// 1.0*500*3/10 = 150.
						Dataset.Field("RM").lValEx = (int)Math.Round(1.0 * iGesRm * iStueck[i] / iGesStk, 0);
						Dataset.Field("FM").lValEx = (int)Math.Round(1.0 * iGesFm * iStueck[i] / iGesStk, 0);
            			Dataset.Field("POLTER").lVal = Globals.theApp.lPolter;
						
						if ( !Globals.bPolterListe ) Dataset.Field("LOS").lVal = Globals.theApp.lLos;
						Dataset.Field("DU_STAT").lVal = 0;				//Statistik Dummy Nr.
						Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();

						Dataset.SaveDs();
						Dataset.MoveNext();
					}
				}
			}

			if (Hilf == 2)
			{
				// Daten schreiben
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					// Only classes with a positive percentage get a row. The percentage is stored
					// as entered, in hundredths.
					if (iProzent[i] > 0)
					{
						Dataset.ClearFields();
						Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Dataset.Field("ID_TYPE").lVal = 3;
						Dataset.Field("STKL").strVal = Globals.tcSTKL[i];
						Dataset.Field("PROZENT").lVal = iProzent[i];
						// Dividing by 10000 turns hundredths of a percent into a fraction. For
						// example, iGesFm 800 at 2500 (25.00 %) gives 800*2500/10000 = 200.
						Dataset.Field("RM").lValEx = (int)Math.Round(1.0 * iGesRm * iProzent[i] / 10000, 0);
						Dataset.Field("FM").lValEx = (int)Math.Round(1.0 * iGesFm * iProzent[i] / 10000, 0);
						Dataset.Field("POLTER").lVal = Globals.theApp.lPolter;
						if ( !Globals.bPolterListe ) Dataset.Field("LOS").lVal = Globals.theApp.lLos;
						Dataset.Field("DU_STAT").lVal = 0;				//Statistik Dummy Nr.
						Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();

						Dataset.SaveDs();
						Dataset.MoveNext();
					}
				}
			}

			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
			Globals.theApp.SwitchToForm(Globals.theApp.formSelHoehe);

		}

		public override void btEnter_Click(Object sender, EventArgs e)
		{
			// In count mode, Enter saves at once, without checking the counts.
			if (Hilf == 1)
			{
				SaveValues();
			}

			if (Hilf == 2)
			{
				// wenn Prozenteingabe soeben endete, jetzt Stk-Eingabe
				if (ActKeyboard == Keyboards.keyb_stklverteilung_proz2)
				{
					tbStk.Focus();
					return;
				}

				int iSum = 0;
				for (int i = 0; i < Globals.iStklCount; ++i)
				{
					iSum += iProzent[i];
				}

				// The percentages must add up to exactly 100.00 % (10000), or all be zero. For
				// example, 3333+3333+3333 = 9999 is rejected and the message shows 99.99.
				if (iSum != 10000 && iSum != 0)
				{
					// Summe prüfen
					theApp.ShowMessageOk(theApp.GetKonfigString("Sektionsauswahl", "Summe aller Prozente ungleich 100 (aktuell xx.xx%), bitte korrigieren!").Replace("xx.xx", string.Format("{0,0:0.00}", iSum / 100.0)));
					return;
				}

				SaveValues();
			}
		}

		private void btStkl_Click(object sender, EventArgs e)
		{
			m_bChanged = true;
			// wenn Prozenteingabe aktiv war
			if (Hilf == 2 && ActKeyboard == Keyboards.keyb_stklverteilung_proz2)
			{
				Calc(null);
			}

			// Characters 6 and 7 of the button name are the class number. For example, "btStkl07"
			// gives "07", so iKey = 7 - 1 = 6.
			iKey = theApp.ConvertToInt(((Control)sender).Name.Substring(6, 2)) - 1;

			if (Hilf == 1)
			{
				if (bPlusMinus)
				{
					++iStueck[iKey];
					ShowValues(iKey);
				}
				else
				{
					// A minus press on a class with zero pieces leaves both the count and minus
					// mode unchanged. A successful decrement returns to add mode and redraws all
					// classes, so the "- " prefix disappears everywhere.
					if (iStueck[iKey] > 0)
					{
						--iStueck[iKey];
						bPlusMinus = true;
						ShowValues(-1);
					}
				}
			}

			if (Hilf == 2)
			{
				// The edit box starts with the stored percentage of the pressed class.
				tbProzent.SetValue(iProzent[iKey]);
				tbProzent.DbField.lVal = -1;
				int y, x;
				int top = Keyboards.keyb_stklverteilung_proz1.Top;
				// The edit box is placed over the pressed button: four columns in QVGA_P
				// orientation, three otherwise. For example, in QVGA_P, iKey 5 gives row 1 and
				// column 1, so x = (160+10)*fFactorX. All design coordinates are scaled by the app
				// factors.
				if (theApp.orientation == ClassAppBase.Orientation.QVGA_P)
				{
					y = iKey / 4;
					x = iKey % 4;
					tbProzent.Bounds = new Rectangle((int)((x * 160 + 10) * theApp.fFactorX),
													 (int)((top + y * Globals.iKeyHeight / 3 + 90) * theApp.fFactorY),
													 (int)((Keyboards.keyb_stklverteilung_proz1.keys[iKey].Width - 20) * theApp.fFactorX),
													 (int)(40 * theApp.fFactorY));
				}
				else
				{
					y = iKey / 3;
					x = iKey % 3;
					tbProzent.Bounds = new Rectangle((int)((x * 200 + 15) * theApp.fFactorX),
								 (int)((top + y * Globals.iKeyHeight / 8 + 60) * theApp.fFactorY),
								 (int)((Keyboards.keyb_stklverteilung_proz1.keys[iKey].Width - 30) * theApp.fFactorX),
								 (int)(42 * theApp.fFactorY));
				}
				tbProzent.Focus();
				// Only the pressed key is refreshed, so its label redraws at the top while the
				// edit box is over it.
				ActKeyboard.Refresh(iKey, this);
			}
		}

		public override void Calc(string lastfield)
		{
			if (Hilf == 2)
			{
				// The typed value is taken as hundredths of a percent, so it uses the same scale
				// as the rest of iProzent.
				iProzent[iKey] = theApp.ConvertToInt(tbProzent.DbField.lVal);
				tbStk.Focus();
				ShowValues(-1);
			}
		}

		/// <summary>
		/// A key of -1 refreshes every class key; any other value refreshes only that index. In
		/// percent mode both percent keyboards are refreshed.
		/// </summary>
		private void ShowValues(int key)
		{
			for (int i = 0; i < Globals.iStklCount; ++i)
			{
				if (key == -1 || key == i)
				{
					if (Hilf == 1) Keyboards.keyb_stklverteilung_stk.Refresh(i, this);
					if (Hilf == 2)
					{
						Keyboards.keyb_stklverteilung_proz1.Refresh(i, this);
						Keyboards.keyb_stklverteilung_proz2.Refresh(i, this);
					}

				}
			}
		}

		private void FormStklVerteilung_Paint(object sender, PaintEventArgs e)
		{
			// Painting can occur before InitDialog has created the arrays, so nothing is drawn
			// until then.
			if (iStueck == null) return;
			for (int i = 0; i < Globals.iStklCount; ++i)
			{
				int y, x, iKeyHeight;
				// Font sizes scale with the app font factor; 0.6 shrinks them further to fit the
				// class buttons.
				Font f1 = new Font("Tahoma", 25 * (float)theApp.fFactorFont * .6f, FontStyle.Bold);
				Font f2 = new Font("Tahoma", 20 * (float)theApp.fFactorFont * .6f, FontStyle.Regular);
				SolidBrush b = new SolidBrush(Color.Black);

				if (Hilf == 1)
				{
					string strMinus = "";
					// In minus mode every class label gets a "- " prefix as a visible hint that
					// the next press removes a piece.
					if (!bPlusMinus) strMinus = "- ";

					Rectangle r;
					int top = Keyboards.keyb_stklverteilung_stk.Top;
					// The rectangles repeat the button grid used in btStkl_Click: four columns in
					// QVGA_P and three otherwise, with the key height divided to get row spacing.
					if (theApp.orientation == ClassAppBase.Orientation.QVGA_P)
					{
						iKeyHeight = Globals.iKeyHeight / 3;
						y = i / 4;
						x = i % 4;
						r = new Rectangle(
									  (int)((x * 200 + 224) * theApp.fFactorX),
									  (int)((top + y * iKeyHeight + 40) * theApp.fFactorY),
									  (int)(Keyboards.keyb_stklverteilung_stk.keys[i].Width * theApp.fFactorX),
									  (int)((iKeyHeight - 80) * theApp.fFactorY));
					}
					else
					{
						iKeyHeight = Globals.iKeyHeight / 6;
						y = i / 3;
						x = i % 3;
						r = new Rectangle(
									  (int)((x * 200) * theApp.fFactorX),
									  (int)((top + y * iKeyHeight + 25) * theApp.fFactorY),
									  (int)(Keyboards.keyb_stklverteilung_stk.keys[i].Width * theApp.fFactorX),
									  (int)((iKeyHeight - 50) * theApp.fFactorY));
					}


					// A class with pieces shows its code at the top and the count at the bottom.
					// An empty class shows only its code, centred.
					if (iStueck[i] > 0)
					{
						StringFormat f = new StringFormat();
						f.Alignment = StringAlignment.Center;
						f.LineAlignment = StringAlignment.Near;
						e.Graphics.DrawString(strMinus + Globals.tcSTKL[i], f1, b, r, f);
						f.LineAlignment = StringAlignment.Far;
						e.Graphics.DrawString(string.Format("{0} Stk", iStueck[i]), f2, b, r, f);
					}
					else
					{
						StringFormat f = new StringFormat();
						f.LineAlignment = StringAlignment.Center;
						f.Alignment = StringAlignment.Center;
						e.Graphics.DrawString(strMinus + Globals.tcSTKL[i], f1, b, r, f);
					}


				}


				if (Hilf == 2)
				{
					int top = Keyboards.keyb_stklverteilung_proz1.Top;

					Rectangle r;
					if (theApp.orientation == ClassAppBase.Orientation.QVGA_P)
					{
						iKeyHeight = Globals.iKeyHeight / 3;
						y = i / 4;
						x = i % 4;
						r = new Rectangle(
									  (int)((x * 160) * theApp.fFactorX),
									  (int)((top + y * iKeyHeight + 40) * theApp.fFactorY),
									  (int)(Keyboards.keyb_stklverteilung_proz1.keys[i].Width * theApp.fFactorX),
									  (int)((iKeyHeight - 80) * theApp.fFactorY));
					}
					else
					{
						iKeyHeight = Globals.iKeyHeight / 8;
						y = i / 3;
						x = i % 3;
						r = new Rectangle(
									  (int)((x * 200) * theApp.fFactorX),
									  (int)((top + y * iKeyHeight + 10) * theApp.fFactorY),
									  (int)(Keyboards.keyb_stklverteilung_proz1.keys[i].Width * theApp.fFactorX),
									  (int)((iKeyHeight - 20) * theApp.fFactorY));
					}



					if (iProzent[i] > 0)
					{
						StringFormat f = new StringFormat();
						f.Alignment = StringAlignment.Center;
						f.LineAlignment = StringAlignment.Near;
						e.Graphics.DrawString(Globals.tcSTKL[i], f1, b, r, f);
						f.LineAlignment = StringAlignment.Far;
						// Hundredths are divided by 100.0 and shown with two decimals; for
						// example, 2550 is shown as "25.50 %".
						e.Graphics.DrawString(string.Format("{0,0:0.00} %", iProzent[i] / 100.0), f2, b, r, f);
					}
					else
					{
						StringFormat f = new StringFormat();
						// While the edit box covers this class, its label moves to the top so it
						// stays readable above the box.
						if (tbProzent.Visible && iKey == i) f.LineAlignment = StringAlignment.Near;
						else f.LineAlignment = StringAlignment.Center;
						f.Alignment = StringAlignment.Center;
						e.Graphics.DrawString(Globals.tcSTKL[i], f1, b, r, f);
					}
				}
			}
		}
		#region Button onClicks
		private void btPlusMinus_Click(Object sender, EventArgs e)
		{
			// The mode flips for the next class press, and all keys redraw because every label's
			// prefix changes.
			bPlusMinus = !bPlusMinus;
			ShowValues(-1);
		}

		private void btHochrechnung_Click(Object sender, EventArgs e)
		{
			// The extrapolation button shares the Enter logic, including the percentage-sum check.
			btEnter_Click(sender, e);
		}
		#endregion
	}
}
