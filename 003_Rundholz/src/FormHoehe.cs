/*
 * Records height measurements for the sections of one pile in two workflows, chosen by
 * Globals.theApp.iSV_zuerst. With 1, the section rows already exist and only HOEHE is filled in,
 * row by row. With 2, each row is created here while TEIL steps through "A vorne", "A hinten", "B
 * vorne" and "B hinten". The rows live in dsSektionsdaten under ID_TYPE 1, and Hochrechnung
 * condenses them into averaged heights and lengths on the ID_TYPE 2 row before control passes to
 * another form. Konfig builds the preview grids and places every input field from the XML layout,
 * and ShowPrev fills those grids by stepping the shared Dataset cursor back and then forward
 * again. InitDialog must run after the constructor so that the layout, the filter and the starting
 * record exist, and m_bChanged, set by each save or delete, makes CanExit hold the user on the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Sense;
using Resco.Controls.OutlookControls;

namespace Rundholz
{
	public partial class FormHoehe : Sense.FormDb
	{
		/// <summary>
		/// Binds the form to the shared section dataset and connects each text box to its column
		/// and label; the layout, display pages and enable states are applied later by Konfig,
		/// which InitDialog calls.
		/// </summary>
		public FormHoehe(Sense.ClassAppBase app, int theme) : base(app, theme)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// Close button visibility follows the app-wide setting.
			ShowCloseButton = Globals.theApp.bShowClose;

			iconForm.BackgroundImage = Keyboards.bmpWood;

			// Datenbank verknüpfen
			Dataset = (ClassDbDataset)Globals.theApp.dsSektionsdaten;
			Keyboard = Keyboards.keyb_hoehe;

			// Each call pairs a text box with the column of the same name and with its label; the
			// call for tbTEIL is the only one that passes another control, tbHOEHE, where all the
			// others pass null.
			tbPOLTER.SetProperties(Dataset.Field("POLTER"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbPOLTER, null, 1);
			tbSEKT_LANG.SetProperties(Dataset.Field("SEKT_LANG"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbSEKT_LANG, null, 3);
			tbSEKTION.SetProperties(Dataset.Field("SEKTION"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbSEKTION, null, 2);
			tbTEIL.SetProperties(Dataset.Field("TEIL"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbTEIL, tbHOEHE, 3);
			tbHOEHE.SetProperties(Dataset.Field("HOEHE"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbHOEHE, null, 3);
			tbLANG_v.SetProperties(Dataset.Field("LANG_v"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_v, null, 3);
			tbLANG_h.SetProperties(Dataset.Field("LANG_h"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_h, null, 3);
			tbLANG_Av.SetProperties(Dataset.Field("LANG_Av"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_Av, null, 3);
			tbLANG_Ah.SetProperties(Dataset.Field("LANG_Ah"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_Ah, null, 3);
			tbLANG_A.SetProperties(Dataset.Field("LANG_A"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_A, null, 3);
			tbLANG_Bv.SetProperties(Dataset.Field("LANG_Bv"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_Bv, null, 3);
			tbLANG_Bh.SetProperties(Dataset.Field("LANG_Bh"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_Bh, null, 3);
			tbLANG_B.SetProperties(Dataset.Field("LANG_B"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbLANG_B, null, 3);
			tbUFakt.SetProperties(Dataset.Field("UFakt"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbUFakt, null, 16);
			tbRFakt.SetProperties(Dataset.Field("RFakt"), (uint)TextBoxDb.Anzeigen.Eingabefeld, null, lbRFakt, null, 16);
			CentralField = null;
		}
		
		/// <summary>
		/// The order matters: base setup, then Konfig rebuilds grids and field layout, then page 1
		/// is shown and the header text composed, then the filter on the ID_TYPE 1 rows of the
		/// current pile is applied, and only after that is the cursor positioned for the selected
		/// workflow.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			Konfig();
			Page = 1; ShowPage();

			if(bShowHeader) 
			{
				// The header takes the configured title when the mask name is enabled; otherwise
				// it starts empty.
				lbHeader.Text = theApp.GetKonfigString("Holzdaten", "Sektionsvermessung");
			}
			else 
			{
				lbHeader.Text = "";
			}
			if(bShowListenname) 
			{
				// Appends the list name in brackets, so a title T with LISTE 17 gives "T (17)";
				// with the title off only " (17)" remains.
				lbHeader.Text += " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			}
			ClearFields();
			// Outside pile-list mode the rows are also restricted to the current lot; with id_File
			// 5, lPolter 12 and lLos 3 the filter reads "ID_FILE = 5 AND ID_TYPE = 1 AND POLTER =
			// 12 AND LOS = 3".
			if (Globals.bPolterListe == false) 
			{
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 " +
					"AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			}
			else 
			{
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 " +
					"AND POLTER = " + Globals.theApp.lPolter);
			}
			// Workflow 1 opens on the first row that still lacks a height; m_bRestore keeps an
			// existing change flag instead of clearing it.
			if (Globals.theApp.iSV_zuerst == 1) 
			{
				SetEdit();
				if (m_bRestore == false) m_bChanged = false;
			}		
			else 
			{
				// Workflow 2 jumps past the last row and prepares the next one to enter; the
				// change flag is kept when the previous form was formHoeheBer or when m_bRestore
				// is set.
				OnButtonEnde();
				if (theApp.oldForm != Globals.theApp.formHoeheBer && m_bRestore == false)	// nach Hochrechnung schon m_bChanged = true
				{
					m_bChanged = false;
				}
			}
			// In workflow 2 each visit starts with bSV_Changed cleared, so only edits made during
			// this visit count as changes.
			if (Globals.theApp.iSV_zuerst == 2) Globals.bSV_Changed = false;
		}


		/// <summary>
		/// Runs after a field edit; when lastfield names a field, a DU_STAT of 1 or 3 becomes 2
		/// while 0 and 2 stay as they are, and bSV_Changed marks the section data as modified for
		/// the later Hochrechnung and completion messages.
		/// </summary>
		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			if(lastfield != null)
			{
				if(theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || theApp.ConvertToInt(Field("DU_STAT").lVal) == 3) Field("DU_STAT").lVal = (int)2;
				Globals.bSV_Changed = true;
			}
		}

		/// <summary>
		/// Prepares the edit buffer for a new row in workflow 2 without saving it. With no rows it
		/// starts a fresh pile at section 1, "A vorne". Otherwise the Field values are still those
		/// of the last row read, so POLTER, TEIL and SEKT_LANG carry over and only SEKTION or TEIL
		/// are adjusted.
		/// </summary>
		private void SetDatBuf()
		{
			if(Dataset.RecordCount == 0)
			{
				ClearFields();
				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("ID_TYPE").lVal = (int)1;
				// LOS gets the current lot in workflow 1 and -1 otherwise.
				if (Globals.theApp.iSV_zuerst == 1) Field("LOS").lVal = Globals.theApp.lLos;
				else Field("LOS").lVal = (int)-1;
				tbPOLTER.SetValue(Globals.theApp.lPolter);
				tbSEKTION.SetValue((int)1);
				tbTEIL.SetValue("A vorne");
			}
			else
			{
				// A row that follows an "A vorne" or "A hinten" row continues the same part with
				// the next section number; for example, "A vorne" section 4 leads to "A vorne"
				// section 5.
				if(Field("TEIL").GetNoSpacesValue() == "A vorne")
				{
					tbSEKTION.SetValue(theApp.ConvertToInt(Field("SEKTION").lVal) + (int)1);
				}
				if(Field("TEIL").GetNoSpacesValue() == "A hinten")
				{
					tbSEKTION.SetValue(theApp.ConvertToInt(Field("SEKTION").lVal) + (int)1);
				}
				// After the front B row the rear A part begins at section 1 and takes over the
				// section length of the nearest earlier A row.
				if(Field("TEIL").GetNoSpacesValue() == "B vorne")
				{
					tbTEIL.SetValue("A hinten");
					tbSEKTION.SetValue((int)1);
					SetVorSektLaengeA();
				}
			}
			// The height starts empty so that Test insists on a new entry, and DU_STAT 0 plus a
			// fresh UUID mark the row as new.
			tbHOEHE.SetValue((long?)null);
			Field("DU_STAT").lVal = (int)0;
			Field("UUID").strVal = Guid.NewGuid().ToString();
			Focus();
			// Focus goes to the section length first when it is still 0 and is editable on the
			// same page as the height; otherwise it goes straight to the height.
			if (Globals.theApp.iSV_zuerst == 2)
			{
				if (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) == (long)0 && tbSEKT_LANG.Page == tbHOEHE.Page && tbSEKT_LANG.Enabled)
				{
					tbSEKT_LANG.Focus();
				}
				else
				{
					tbHOEHE.Focus();
				}
			}
			else
			{
				tbHOEHE.Focus();
			}
		}

		/// <summary>
		/// After the base loads the current row, focus is taken and handed to the height field so
		/// that entry can continue at once.
		/// </summary>
		public override void Read()
		{
			base.Read();
			Focus();
			tbHOEHE.Focus();
		}

		/// <summary>
		/// Workflow 1 stores the length columns as null (see btEnter_Click), so the lengths shown
		/// come from the public str fields instead of from the row.
		/// </summary>
		public override void FillEdit()
		{
			base.FillEdit();
			if (Globals.theApp.iSV_zuerst == 1) 
			{
				tbSEKT_LANG.Text = strSEKT_LANG;
				tbLANG_v.Text = strLANG_v;
				tbLANG_h.Text = strLANG_h;
				tbLANG_Av.Text = strLANG_Av;
				tbLANG_Ah.Text = strLANG_Ah;
				tbLANG_A.Text = strLANG_A;
				tbLANG_Bv.Text = strLANG_Bv;
				tbLANG_Bh.Text = strLANG_Bh;
				tbLANG_B.Text = strLANG_B;
				tbRFakt.Text = strRFakt;
				tbUFakt.Text = strUFakt;
			}
		}

		/// <summary>
		/// Workflow 1 start: blanks every preview row, then walks forward from the current cursor
		/// to the first row whose HOEHE is null, so entry resumes where it stopped.
		/// </summary>
		private void SetEdit()
		{
			// Anzeige setzen
			for(int i = 0; i < gridPrev.Length; i++)
			{
				for(int j = 0; j < gridPrev[i].Rows.Count; j++)
				{
					gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
				}
			}
			while(!Dataset.Eof)
			{
				// The walk stops on the first row whose height is still null.
				if(Dataset.Load("HOEHE").lVal == null) break; 
				Dataset.MoveNext();
			}
			// When every row already has a height the walk ends at Eof, and the cursor is put back
			// on the last row so that Read has a record to load.
			if(Dataset.Eof) Dataset.MoveLast();
			// The previews are built relative to this cursor position, so the row must be in place
			// before ShowPrev.
			Read();
			ShowPrev();
			FillEdit();
		}

		/// <summary>
		/// Moves to the end of the data: in workflow 1 onto the last row, in workflow 2 past it so
		/// that SetDatBuf prepares the next row.
		/// </summary>
		private void OnButtonEnde() 
		{
			// Anzeige setzen
			for(int i = 0; i < gridPrev.Length; i++)
			{
				for(int j = 0; j < gridPrev[i].Rows.Count; j++)
				{
					gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
				}
			}
			if(Globals.theApp.iSV_zuerst == 1) 
			{
				if(!Dataset.Eof)
				{
					Dataset.MoveLast(); 
					Read();
				}
				ShowPrev();
				FillEdit();
			}
			else 
			{
				if(!Dataset.Eof)
				{
					Dataset.MoveLast(); 
					Read();
				}
				// A finished pile ends with "B hinten", and that row stays current for correction
				// instead of a new row being started; with no rows the cursor is already at Eof
				// and SetDatBuf starts a new pile.
				if (Field("TEIL").GetNoSpacesValue() != "B hinten") Dataset.MoveNext();
				ShowPrev();
				if(Dataset.Eof) SetDatBuf();
			}
		}
		
		/// <summary>
		/// Reads the current row first so that TEIL reflects it. Workflow 1 then steps one row
		/// ahead but never past the last row; workflow 2 steps ahead unless the row is "B hinten",
		/// and prepares a new row when it runs off the end.
		/// </summary>
		public override void MoveNext()
		{
			if(!Dataset.Eof)
			{
				Focus();
				Read();
				if(Globals.theApp.iSV_zuerst == 1) 
				{
					Dataset.MoveNext(); 
					// In workflow 1 the last row is a hard stop: stepping beyond it puts the
					// cursor back.
					if(Dataset.Eof) Dataset.MovePrev();
					ShowPrev();
					Read();
				}
				else 
				{
					if (Field("TEIL").GetNoSpacesValue() != "B hinten") Dataset.MoveNext();
					if(Dataset.Eof) SetDatBuf();
					else Read();
					ShowPrev();
				}
			}
		}

		/// <summary>
		/// Steps back one row when not at Bof and refreshes the previews and fields; there is no
		/// wrap-around.
		/// </summary>
		public override void MovePrev()
		{
			if(!Dataset.Bof)
			{
				Dataset.MovePrev();
				ShowPrev();
				Read();
			}
		}

		/// <summary>
		/// Condenses the ID_TYPE 1 height rows into the ID_TYPE 2 summary row. Each derived value
		/// is written through Field, and formHoeheBer.Calc is called for it only when it differs
		/// from the stored value, so unchanged summaries trigger no recalculation there.
		/// </summary>
		private void Hochrechnung()
		{
			long iHoeheA, iAnzA, iHoeheB1, iHoeheB2;

			if(Globals.theApp.iSV_zuerst == 1) 
			{
				Dataset.MoveFirst();
				iHoeheA = (long)0;
				iAnzA = (long)0;
				iHoeheB1 = (long)0;
				iHoeheB2 = (long)0;
				while(!Dataset.Eof)
				{
					// All A rows, front and rear, feed one mean, while a B part keeps only the
					// height of its last row in the scan.
					if(Dataset.Load("TEIL").GetNoSpacesValue() == "A vorne" || Dataset.Load("TEIL").GetNoSpacesValue() == "A hinten")
					{
						iHoeheA += theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
						iAnzA++;
					}
					if(Dataset.Load("TEIL").GetNoSpacesValue() == "B vorne")
					{
						iHoeheB1 = theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
					}
					if(Dataset.Load("TEIL").GetNoSpacesValue() == "B hinten")
					{
						iHoeheB2 = theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
					}
					Dataset.MoveNext();
				}

				if(Globals.bPolterListe == false)
				{					
					// In workflow 1 the summary row is selected with the same pile and lot
					// conditions as the height rows, and it is read rather than created.
					Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 " + 
						"AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				}
				else 
				{
					Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 " + 
						"AND POLTER = " + Globals.theApp.lPolter);
				}

				Globals.theApp.dsSektionsdaten.Read();
				// Rounded mean: heights 180, 195 and 200 give 575 / 3 = 191.67, plus 0.5,
				// truncated to 192.
				Globals.theApp.dsSektionsdaten.Field("HOHE_A").lVal = (int)((float)iHoeheA / iAnzA + 0.5);
				if (Globals.theApp.dsSektionsdaten.Field("HOHE_A").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_A").lVal)
				{
					Globals.theApp.formHoeheBer.Calc("HOHE_A");
				}
				// Without a rear length (LANG_h of 0) only the front B height counts; otherwise B
				// is the rounded mean of front and rear, so 150 and 161 give 155.5 + 0.5,
				// truncated to 156.
				if(Globals.theApp.ConvertToLong(Globals.theApp.dsSektionsdaten.Field("LANG_h").lVal) == (long)0)
				{
					Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal = iHoeheB1;
					if (Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_B").lVal)
					{
						Globals.theApp.formHoeheBer.Calc("HOHE_B");
					}
				}
				if(Globals.theApp.ConvertToLong(Globals.theApp.dsSektionsdaten.Field("LANG_h").lVal) > (long)0)
				{
					Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal = (int)(((long)iHoeheB1 + (long)iHoeheB2) / (double)2 + (double)0.5);
					if (Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_B").lVal)
					{
						Globals.theApp.formHoeheBer.Calc("HOHE_B");
					}
				}
				// The summary row is saved. The switch to FormSelHoehe happens here only when
				// iSV_stkl is 0, because with strength classes enabled btEnter_Click handles the
				// next step itself.
				Globals.theApp.dsSektionsdaten.SaveDs();

				if(Globals.theApp.iSV_stkl == 0)
				{
					Globals.theApp.SwitchToForm("FormSelHoehe");
				}
			}
			else
			{
				// Workflow 2 with no rows aborts with a message and leaves the summary untouched.
				if(Dataset.RecordCount == 0)
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Sektionsauswahl", "Hochrechnung nicht möglich, da keine Sektionshöhen vorhanden!"), theApp.GetKonfigString("Allgemein", "Abbruch"));
				}
				else
				{
					Dataset.MoveFirst();
					// These counters are public fields and stay set after the method returns;
					// front and rear A rows are counted separately, and their sum is the divisor
					// of the A mean.
					sektionen_v = 0;
					sektionen_h = 0;
					sekt_lang = 0;
					lSumHoeheA = 0;
					lHoeheBvorne = 0;
					lHoeheBhinten = 0;
					long lVorSektLaengeB = 0;
					long lHintSektLaengeB = 0;
					// One scan gathers all the totals; a later "B vorne" or "B hinten" row
					// overwrites the height and length taken from an earlier one.
					while(!Dataset.Eof)
					{
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "A vorne")
						{
							lSumHoeheA += theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
							sektionen_v++;
						}
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "A hinten")
						{
							lSumHoeheA += theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
							sektionen_h++;
						}
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "B vorne")
						{
							lHoeheBvorne = theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
							lVorSektLaengeB = theApp.ConvertToLong(Dataset.Load("SEKT_LANG").lVal);
						}
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "B hinten")
						{
							lHoeheBhinten = theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
							lHintSektLaengeB = theApp.ConvertToLong(Dataset.Load("SEKT_LANG").lVal);
						}
						// sekt_lang ends as the SEKT_LANG of the last A row in data order.
						if(Dataset.Load("TEIL").GetNoSpacesValue()[0]=='A') sekt_lang = theApp.ConvertToInt(Dataset.Load("SEKT_LANG").lVal);
						Dataset.MoveNext();
					}					
					Globals.bSvHochrechnungFirstTime = false;
					// The summary is rewritten only when something was entered or deleted on this
					// visit, and it is looked up per pile without LOS even outside pile-list mode;
					// either way the user moves on to FormHoeheBer.
					if (m_bChanged)
					{
						// Satz lesen/anlegen
						Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 " + 
							"AND POLTER = " + Globals.theApp.lPolter);
						// A missing summary row is created from file, type 2, pile, reduction
						// factor and last WO, and bSvHochrechnungFirstTime flags that it is new.
						if(Globals.theApp.dsSektionsdaten.Eof) 
						{
							Globals.theApp.dsSektionsdaten.ClearFields();
							Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
							Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = (int)2;
							// LOS is stored only outside pile-list mode and only when a real lot,
							// not -1, is active.
							if (!Globals.bPolterListe && !Globals.theApp.lLos.Equals((long)-1))
							{
								Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
							}
							Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
							// ENTR takes the first tcENTR entry when there is one.
							if(Globals.tcENTR.Length > 0) Globals.theApp.dsSektionsdaten.Field("ENTR").strVal = Globals.tcENTR[0];
							Globals.theApp.dsSektionsdaten.Field("RFakt").lVal = Globals.theApp.iReduktionsfaktor;
							Globals.theApp.dsSektionsdaten.Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
							Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = (int)0;
							Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
							Globals.bSvHochrechnungFirstTime = true;
						}
						else Globals.theApp.dsSektionsdaten.Read();
						// formHoeheBer is created on demand because its Calc is needed below even
						// if that form was never opened.
						if(Globals.theApp.formHoeheBer == null) Globals.theApp.formHoeheBer = new FormHoeheBer(theApp, (int)0);
						Globals.theApp.dsSektionsdaten.Field("SEKT_LANG").lVal = sekt_lang;
						// A B side without any height also loses its stored length.
						if (lHoeheBvorne == 0) Globals.theApp.dsSektionsdaten.Field("LANG_Bv").lVal = (long)0;
						if (lHoeheBhinten == 0) Globals.theApp.dsSektionsdaten.Field("LANG_Bh").lVal = (long)0;
						// For a newly created row (Eof) every value counts as changed and triggers
						// Calc.
						if(Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("SEKT_LANG").lVal != Globals.theApp.dsSektionsdaten.Load("SEKT_LANG").lVal)
						{
							Globals.theApp.formHoeheBer.Calc("SEKT_LANG");
						}
						// The same rounded mean over front and rear A rows together: 180 and 195
						// give 187.5 + 0.5, truncated to 188.
						Globals.theApp.dsSektionsdaten.Field("HOHE_A").lVal = (int)((float)lSumHoeheA / (sektionen_v + sektionen_h) + 0.5);
						if(Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("HOHE_A").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_A").lVal)
						{
							Globals.theApp.formHoeheBer.Calc("HOHE_A");
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsSektionsdaten.Field("LANG_h").lVal) == (long)0)
						{
							Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal = lHoeheBvorne;
							if(Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_B").lVal)
							{
								Globals.theApp.formHoeheBer.Calc("HOHE_B");
							}
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsSektionsdaten.Field("LANG_h").lVal) > (long)0)
						{
							Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal = (int)(((long)lHoeheBvorne + 
								(long)lHoeheBhinten) / (double)2 + (double)0.5);
							if(Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("HOHE_B").lVal != Globals.theApp.dsSektionsdaten.Load("HOHE_B").lVal)
							{
								Globals.theApp.formHoeheBer.Calc("HOHE_B");
							}
						}
						if (lVorSektLaengeB > 0)
						{
							// B section lengths are stored times ten, so a SEKT_LANG of 25 gives
							// LANG_Bv 250; a zero length leaves the value set above.
							Globals.theApp.dsSektionsdaten.Field("LANG_Bv").lVal = lVorSektLaengeB * 10;
							if (Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("LANG_Bv").lVal != Globals.theApp.dsSektionsdaten.Load("LANG_Bv").lVal)
							{
								Globals.theApp.formHoeheBer.Calc("LANG_Bv");
							}
						}
						if (lHintSektLaengeB > 0)
						{
							Globals.theApp.dsSektionsdaten.Field("LANG_Bh").lVal = lHintSektLaengeB * 10;
							if (Globals.theApp.dsSektionsdaten.Eof || Globals.theApp.dsSektionsdaten.Field("LANG_Bh").lVal != Globals.theApp.dsSektionsdaten.Load("LANG_Bh").lVal)
							{
								Globals.theApp.formHoeheBer.Calc("LANG_Bh");
							}
						}
						Globals.theApp.dsSektionsdaten.SaveDs();
					}
					// Switches to FormHoeheBer even when nothing was rewritten.
					Globals.theApp.SwitchToForm("FormHoeheBer");
				}
			}
		}

		/// <summary>
		/// Enter key handling. Workflow 2 saves the buffer, handles pile renumbering and the
		/// consistency of A lengths, then advances or starts Hochrechnung. Workflow 1 saves only
		/// the height and advances, finishing with Hochrechnung and an optional strength-class step
		/// once every row has a height.
		/// </summary>
		public override void btEnter_Click(System.Object sender, System.EventArgs e)
		{	
			Focus();

			if(Globals.theApp.iSV_zuerst == 2)
			{
				// With both m_bChanged and bChanged false, pressing Enter on an empty new buffer
				// at Eof, or on a "B hinten" row, goes straight to Hochrechnung without saving.
				if (m_bChanged == false && Dataset.RecordCount > 0 && theApp.ConvertToInt(Field("HOEHE").lVal) == 0 && Dataset.Eof)
				{
					Hochrechnung();
					return;
				}
				if (m_bChanged == false && Dataset.RecordCount > 0 && Field("TEIL").GetNoSpacesValue() == "B hinten" && bChanged == false)
				{
					Hochrechnung();
					return;
				}
				// iIndex remembers the row position so that the cursor can return to it after the
				// full-file scans below.
				int iIndex = Dataset.Index;
				bool bChange = true;
				long lPolter = theApp.ConvertToLong(Field("POLTER").lVal);
				// A changed pile number is accepted only after confirmation and only when no entry
				// in dsPolterdaten already has it; otherwise the field is reset to the current
				// pile and bChange blocks the renumbering.
				if(lPolter != (long)0 && Globals.theApp.lPolter != lPolter) 
				{
					if(theApp.ShowMessageYesNo1(theApp.GetKonfigString("Holzdaten", "Polter-Nummer wirklich ändern?")) == DialogResult.Yes)
					{
						// Test Polter bereits vorhanden
						Globals.theApp.dsPolterdaten.MoveFirst();
						while(!Globals.theApp.dsPolterdaten.Eof)
						{
							if(theApp.ConvertToLong(Globals.theApp.dsPolterdaten.Load("POLTER").lVal) == lPolter)
							{
								theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"), theApp.GetKonfigString("Allgemein", "Abbruch"));
								bChange = false;
								tbPOLTER.SetValue(Globals.theApp.lPolter);
								break;
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}
					else 
					{
						bChange = false;
						tbPOLTER.SetValue(Globals.theApp.lPolter);
					}
				}

				// Edit
				if(SaveDs())
				{
					// When bChange is true, every row of the file carrying the current pile number
					// gets lPolter through SaveDsNoUpdate and a single Update. The filter is then
					// re-applied for the new pile and the old position restored.
					if(bChange)
					{
						Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
						while(!Dataset.Eof)
						{
							if(Dataset.Load("POLTER").lVal == Globals.theApp.lPolter) 
							{
								Dataset.Read();
								Dataset.Field("POLTER").lVal = lPolter;
								Dataset.SaveDsNoUpdate();
							}
							Dataset.MoveNext();
						}
						Dataset.Update();

						Globals.theApp.lPolter = lPolter;
						Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
						Dataset.Index = iIndex;
						Dataset.Read();
					}
					// After an A row is saved, all A rows of the pile must share its section
					// length. If any row differs, the user is told, every non-B row of this pile
					// in the file is set to that length, and the section filter is restored.
					if(Field("TEIL").GetNoSpacesValue()[0] == 'A' && Dataset.RecordCount > 1)
					{
						// iSektLaenge is the just-saved length that the other A rows are compared
						// with and set to.
						int iSektLaenge = theApp.ConvertToInt(Field("SEKT_LANG").lVal);
						Dataset.MoveFirst();
						while(!Dataset.Eof)
						{
							if (theApp.ConvertToInt(Dataset.Load("SEKT_LANG").lVal) != iSektLaenge && Dataset.Load("TEIL").GetFormatedValue()[0] != 'B')
							{
								theApp.ShowMessageOk(theApp.GetKonfigString("Sektionsauswahl", "Sektionslängen vom A-Teil wurden geändert!"));
								Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
								while(!Dataset.Eof)
								{
									if(Dataset.Load("POLTER").lVal == Globals.theApp.lPolter && Dataset.Load("TEIL").GetFormatedValue()[0] != 'B') 
									{
										Dataset.Read();
										Dataset.Field("SEKT_LANG").lVal = iSektLaenge;
										Dataset.SaveDsNoUpdate();
									}
									Dataset.MoveNext();
								}
								Dataset.Update();
								Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
								break;
							}
							Dataset.MoveNext();
						}
						Dataset.Index = iIndex;
						Dataset.Read();
					}
					// From here on CanExit refuses to leave the form for the rest of this visit.
					m_bChanged = true;
					// A saved "B hinten" completes the pile, so Hochrechnung starts through
					// btHochrechnung_Click, which first checks that no height is missing.
					if (Field("TEIL").GetNoSpacesValue() == "B hinten")
					{
						theApp.ShowMessageOk(theApp.GetKonfigString("Sektionsauswahl", "Höhenerfassung ist vollständig, Hochrechnung wird nun durchgeführt!"));
						btHochrechnung_Click(null, null);
					}
					else
					{
						// Otherwise the next existing row is loaded, or at the end a new one is
						// prepared; after a front B row the user first chooses between running
						// Hochrechnung now and also measuring the rear.
						Dataset.MoveNext();
						if(Dataset.Eof) 
						{
							if (Field("TEIL").GetNoSpacesValue() == "B vorne"
								&& theApp.ShowMessageYesNo(theApp.GetKonfigString("Sektionsauswahl", "Hochrechnung durchführen oder Polter auch hinten vermessen?"), theApp.GetKonfigString("Sektionsauswahl", "Hoch"), theApp.GetKonfigString("Sektionsauswahl", "hinten")) == DialogResult.Yes)
							{
								btHochrechnung_Click(null, null);
								return;
							}
							else
							{
								SetDatBuf();
							}
						}
						else Read();
						ShowPrev();
					}
				}
			}
			else // Globals.theApp.iSV_zuerst == 1
			{
				// Workflow 1 clears every length column before saving, so the row keeps only its
				// height data; the displayed lengths return from the str fields in FillEdit.
				Field("SEKT_LANG").lVal = null;
				Field("LANG_v").lVal = null;
				Field("LANG_h").lVal = null;
				Field("LANG_Av").lVal = null;
				Field("LANG_Ah").lVal = null;
				Field("LANG_A").lVal = null;
				Field("LANG_Bv").lVal = null;
				Field("LANG_Bh").lVal = null;
				Field("LANG_B").lVal = null;
			
				// Edit
				if(SaveDs())
				{
					m_bChanged = true;
					// Nach Eingabe nächsten Datensatz lesen!!!!!
					Dataset.MoveNext();
					// After the last row, a missing height stops here with a message; with all
					// heights present and changes made, Hochrechnung runs before the
					// strength-class question.
					if(Dataset.Eof) 
					{
						if(IsHoeheNull())
						{
							theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Hochrechnung nicht möglich, da noch nicht alle Sektionen erfasst sind!"));
							return;
						}
						else
						{
							if(Globals.bSV_Changed)
							{
								theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Alle Sektionen sind vermessen, Hochrechnung wird nun durchgeführt!"));
								Hochrechnung();
							}
						}
						// With strength classes enabled, the form's Dataset is re-filtered to the
						// ID_TYPE 3 rows of the pile, and InitDialog later restores the ID_TYPE 1
						// filter.
						if(Globals.theApp.iSV_stkl == 1)
						{
							DialogResult ret = DialogResult.Cancel;
							if(Globals.bPolterListe == false)
							{
								Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 " + 
									"AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
							}
							else 
							{
								Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 " + 
									"AND POLTER = " + Globals.theApp.lPolter);
							}
							// The user is asked only when no ID_TYPE 3 row exists yet; an existing
							// row chooses Yes or No by whether STUECK is empty, and Hilf then
							// passes 1 or 2 to formStklVerteilung.
							if(Dataset.Eof) ret = theApp.ShowMessage3Buttons(theApp.GetKonfigString("Sektionsauswahl", "Stärkeklassenverteilung erfassen?"), theApp.GetKonfigString("Sektionsauswahl", "Stück"), theApp.GetKonfigString("Sektionsauswahl", "Prozent"), theApp.GetKonfigString("Allgemein", "NEIN"), (int)3);
							else
							{
								if (Dataset.Load("STUECK").IsEmpty) ret = DialogResult.No;
								else ret = DialogResult.Yes;
							}
							if(ret == DialogResult.Yes) 
							{
								((FormBase)Globals.theApp.formStklVerteilung).Hilf = (int)1;
								theApp.SwitchToForm((FormBase)Globals.theApp.formStklVerteilung);
							}
							if(ret == DialogResult.No) 
							{
								((FormBase)Globals.theApp.formStklVerteilung).Hilf = (int)2;
								theApp.SwitchToForm((FormBase)Globals.theApp.formStklVerteilung);
							}
							// Cancel discards all ID_TYPE 3 rows of the pile and returns to
							// formSelHoehe.
							if(ret == DialogResult.Cancel)
							{
								if(Globals.bSV_Changed) theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
								if(Globals.bPolterListe == false) 
								{
									Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 " + 
										"AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
								}
								else 
								{
									Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 " + 
										"AND POLTER = " + Globals.theApp.lPolter);
								}
								theApp.SwitchToForm(Globals.theApp.formSelHoehe);
							}
						}
						else
						{
							if(Globals.bSV_Changed) theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
							theApp.SwitchToForm(Globals.theApp.formSelHoehe);
						}
					}
					else 
					{
						// Skipping applies only when Hilf is 0. If formHoeheBer.bBv is off, a "B
						// vorne" row or a row with HOEHE 0 is stepped over; if bBh is off, the
						// same applies to a "B hinten" row. Each check skips at most one row.
						if (Hilf == 0 && !Globals.theApp.formHoeheBer.bBv)
						{
							if (Dataset.Load("TEIL").GetNoSpacesValue() == "B vorne" || Dataset.Load("HOEHE").lVal == 0)
							{
								Dataset.MoveNext();
							}
						}
						if (Hilf == 0 && !Globals.theApp.formHoeheBer.bBh)
						{
							if (Dataset.Load("TEIL").GetNoSpacesValue() == "B hinten" || Dataset.Load("HOEHE").lVal == 0)
							{
								Dataset.MoveNext();
							}
						}
						ShowPrev();
						Read();
					}
				}
			}
		}

		/// <summary>
		/// Returns the text values for preview grid iGrid from the row at the cursor. The grid is
		/// the iGrid-th layout row whose Grid value is above 0: with Grid values "0", "2", "1",
		/// grid 0 is the second row and grid 1 the third. Each Feld gives one entry in layout
		/// order, unknown names stay null, and null is returned when no such grid exists.
		/// </summary>
		private string [] MakePrevString(int iGrid)
		{
			int iGrids = 0, i;

			for(int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++) 
			{
				XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[j];
				if(theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Grid").InnerText) > (int)0)
				{
					if(iGrid == iGrids) 
					{
						string [] tc = new string[node_zeile.SelectNodes("Feld").Count];
						for(i = 0; i < node_zeile.SelectNodes("Feld").Count; i++) 
						{
							switch(node_zeile.SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText) 
							{
								case "Polter":
									tc[i] = Dataset.Load("POLTER").GetNoSpacesValue();
									break;
								case "Sektion":
									tc[i] = Dataset.Load("SEKTION").GetNoSpacesValue();
									break;
								case "Höhe":
									tc[i] = Dataset.Load("HOEHE").GetNoSpacesValue();
									break;
								case "Teil":
									tc[i] = Dataset.Load("TEIL").GetNoSpacesValue();
									break;
								case "Sektionslänge":
									// Workflow 1 shows the length from strSEKT_LANG, matching
									// FillEdit, because its rows store no length.
									if (Globals.theApp.iSV_zuerst == 1) tc[i] = strSEKT_LANG;
									else tc[i] = Dataset.Load("SEKT_LANG").GetNoSpacesValue();
									break;
								// Pile lengths and factors always come from the str fields, so
								// they are the same on every preview line.
								case "Polterlänge_v":
									tc[i] = strLANG_v;
									break;
								case "Polterlänge_h":
									tc[i] = strLANG_h;
									break;
								case "Polterlänge_Av":
									tc[i] = strLANG_Av;
									break;
								case "Polterlänge_Ah":
									tc[i] = strLANG_Ah;
									break;
								case "Polterlänge_A":
									tc[i] = strLANG_A;
									break;
								case "Polterlänge_Bv":
									tc[i] = strLANG_Bv;
									break;
								case "Polterlänge_Bh":
									tc[i] = strLANG_Bh;
									break;
								case "Polterlänge_B":
									tc[i] = strLANG_B;
									break;
								case "Reduktionsfaktor":
									tc[i] = strRFakt;
									break;
								case "Umrechnungsfaktor":
									tc[i] = strUFakt;
									break;
							}
						}
						return tc;
					}
					iGrids++;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills each grid bottom-up with the rows before the cursor, then steps forward as many
		/// times as it stepped back, so the cursor ends where it started. With three grid rows and
		/// the cursor on row 5, grid rows 2, 1 and 0 show rows 4, 3 and 2.
		/// </summary>
		private void ShowPrev()
		{
			int i, j, iMov = 0;

			for(i = 0; i < gridPrev.Length; i++)
			{
				int iRows = gridPrev[i].Rows.Count;
				iMov = 0;
				for(j = 1; j <= gridPrev[i].Rows.Count; j++)
				{
					if(!Dataset.Bof)
					{
						Dataset.MovePrev();
						iMov++;		// statt  Zaehler = iSuch;
						if(iRows > j-1) gridPrev[i].Rows[iRows-j].StringData = MakePrevString(i);
					}
					else
					{
						// Once Bof is reached, the remaining upper grid rows are blanked.
						if(iRows > j-1) gridPrev[i].Rows[iRows-j].StringData = new string[gridPrev[i].Columns.Count];
					}
				}
				// iMov counts the backward steps, so this loop undoes exactly those steps.
				for(j = 0; j < iMov; j++) Dataset.MoveNext();	// statt  Dataset.Index = Zaehler;			
				gridPrev[i].Refresh();	// SmartGrid refreshen!!!!
			}
		}

		/// <summary>
		/// True when any row of the current filter still has a null HOEHE, whereas a height of 0
		/// counts as present. The cursor index is saved and restored so that callers keep their
		/// position.
		/// </summary>
		private bool IsHoeheNull()
		{
			int iIndex = Dataset.Index;
			bool bRet = false;

			Dataset.MoveFirst();
			while(!Dataset.Eof)
			{
				if(Dataset.Load("HOEHE").lVal == null) bRet = true;	// noch nicht alle erfasst
				Dataset.MoveNext();
			}
			Dataset.Index = iIndex;
			return bRet;
		}

		/// <summary>
		/// Guard for every navigation button: without changes leaving is free. After changes,
		/// workflow 1, and workflow 2 with rows, refuse with a message. Workflow 2 with no rows
		/// left offers to delete every section row of the pile in the file, of any ID_TYPE, plus
		/// the pile itself, and allows leaving only on Yes.
		/// </summary>
		private bool CanExit()
		{
			if(m_bChanged)
			{
				if(Globals.theApp.iSV_zuerst == 1) 
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Verlassen erst nach Erfassung aller Sektionen möglich!"));
				}
				else 
				{
					if(Dataset.RecordCount > 0) 
					{
						theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Verlassen erst nach Hochrechnung möglich!"));
					}
					else 
					{
						if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Sektionsauswahl", "Sektionsvermessung verlassen und komplett löschen?"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
						{
							Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName + " " +
								"WHERE ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
							Globals.theApp.DeletePolter(Globals.theApp.lPolter);
							return true;
						}
						else
						{
							return false;
						}
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Close leads back to FormSelHoehe only when CanExit allows it.
		/// </summary>
		public override void btClose_Click(System.Object sender, System.EventArgs e)
		{
			if (CanExit()) 
			{
				Globals.theApp.SwitchToForm("FormSelHoehe");
			}
		}

		/// <summary>
		/// Blanks the previews and shows the first row, which has no rows before it to preview; an
		/// empty set only sounds the warning.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e)
		{
			// Anzeige löschen
			for(int i = 0; i < gridPrev.Length; i++)
			{
				for(int j = 0; j < gridPrev[i].Rows.Count; j++)
				{
					gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
				}
				gridPrev[i].Refresh();	// SmartGrid refreshen!!!!
			}
			Dataset.MoveFirst();
			if(Dataset.Eof) theApp.PlayHard();	// Warnung!
			else Read();
		}

		private void btEnde_Click(object sender, System.EventArgs e)
		{
			OnButtonEnde();
		}

		/// <summary>
		/// Returns the first field that fails its check, or null when everything passes. Every
		/// field named in the layout is checked, hidden ones included, and then the height rules
		/// follow.
		/// </summary>
		protected override Sense.TextBoxDb Test()
		{
			// Test notwendiger Felder, es gelten auch die verdeckten Felder!
			for(int i=0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				for(int j=0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count; j++)
				{
					Sense.TextBoxDb field = null;
					Sense.MyLabel lb = null;

					string name = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;

					GetField(ref lb, ref field, name);

					if(field.FieldTest == TestFlags.Offset)
					{
						string [] tcOK = null;
						if (tcOK == null || tcOK[0].Trim() == "") field.FieldTest = TestFlags.NotEmpty;
						else if(theApp.TextOffset(tcOK, field.DbField.GetFormatedValue()) == -1 || field.DbField.IsEmpty)
						{
							theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lb.Text));
							return field;
						}
					}
					// NotEmpty ("frei" in the layout) fields must hold a value.
					if(field.FieldTest == TestFlags.NotEmpty && field.DbField.IsEmpty)
					{
						theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lb.Text));
						return field;
					}
					// Overmark ("einmal") fields are checked only while no row exists yet, which
					// means on the first row, and the user may continue without them.
					if(field.FieldTest == TestFlags.Overmark && Dataset.RecordCount == 0 && field.DbField.IsEmpty)
					{
						if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lb.Text)) == DialogResult.No) return field;
					}
				}
			}

			// The height is mandatory regardless of the layout.
			if (Field("HOEHE").lVal == null)
			{
				theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tbHOEHE.Label.Text));
				return tbHOEHE;
			}
			else
			{
				// nur bei aktuell erfassten Datensätzen prüfen; sonst nach dem Lesen!
				if (theApp.ConvertToInt(Field("HOEHE").lVal) > 0 && !Dataset.Eof)
				{
					// The range check runs only for a positive height on an existing row whose
					// value differs from the stored one. iHoeheVon and iHoeheBis each apply only
					// when above 0; with iHoeheVon 100, an entry of 80 asks for confirmation, and
					// No returns tbHOEHE.
					if (Field("HOEHE").lVal != Dataset.Load("HOEHE").lVal)
					{
						if (Globals.theApp.iHoeheVon > 0 && Field("HOEHE").lVal < Globals.theApp.iHoeheVon)
						{
							if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Höhe korrekt?")) == DialogResult.No)
							{
								return tbHOEHE;
							}
						}
						if (Globals.theApp.iHoeheBis > 0 && Field("HOEHE").lVal > Globals.theApp.iHoeheBis)
						{
							if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Höhe korrekt?")) == DialogResult.No)
							{
								return tbHOEHE;
							}
						}
					}
				}
			}
			
			return null;
		}

		/// <summary>
		/// Hochrechnung runs only when every row has a height.
		/// </summary>
		public void btHochrechnung_Click(object sender, System.EventArgs e)
		{
			if(IsHoeheNull())
			{
				theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Hochrechnung nicht möglich, da noch nicht alle Sektionen erfasst sind!"));
				return;
			}
			else
			{
				Hochrechnung();
			}
		}

		/// <summary>
		/// Maps a layout field name to its text box and label; an unknown name leaves both
		/// references as the caller passed them, and every caller here passes null.
		/// </summary>
		private void GetField(ref Sense.MyLabel label, ref Sense.TextBoxDb field, string name)
		{
			switch(name)
			{
				case "Polter":
					field = this.tbPOLTER;
					label = this.lbPOLTER;
					break;
				case "Sektion":
					field = this.tbSEKTION;
					label = this.lbSEKTION;
					break;
				case "Höhe":
					field = this.tbHOEHE;
					label = this.lbHOEHE;
					break;
				case "Teil":
					field = this.tbTEIL;
					label = this.lbTEIL;
					break;
				case "Sektionslänge":
					field = this.tbSEKT_LANG;
					label = this.lbSEKT_LANG;
					break;
				case "Polterlänge_v":
					field = this.tbLANG_v;
					label = this.lbLANG_v;
					break;
				case "Polterlänge_h":
					field = this.tbLANG_h;
					label = this.lbLANG_h;
					break;
				case "Polterlänge_Av":
					field = this.tbLANG_Av;
					label = this.lbLANG_Av;
					break;
				case "Polterlänge_Ah":
					field = this.tbLANG_Ah;
					label = this.lbLANG_Ah;
					break;
				case "Polterlänge_A":
					field = this.tbLANG_A;
					label = this.lbLANG_A;
					break;
				case "Polterlänge_Bv":
					field = this.tbLANG_Bv;
					label = this.lbLANG_Bv;
					break;
				case "Polterlänge_Bh":
					field = this.tbLANG_Bh;
					label = this.lbLANG_Bh;
					break;
				case "Polterlänge_B":
					field = this.tbLANG_B;
					label = this.lbLANG_B;
					break;
				case "Reduktionsfaktor":
					field = this.tbRFakt;
					label = this.lbRFakt;
					break;
				case "Umrechnungsfaktor":
					field = this.tbUFakt;
					label = this.lbUFakt;
					break;
			}
		}

		/// <summary>
		/// Applies the XML layout under Oberflaeche/Sektionsvermessung. It sets the top bar,
		/// rebuilds the preview grids, places every configured field and label row by row, assigns
		/// display pages and validation modes, and ends with fixed enable states. Heights and
		/// widths are given per mille of the default screen size and scaled by the app factors.
		/// </summary>
		private void Konfig()
		{
			XmlNode node = null;

			// oberflaeche auslesen
			node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung");
			// Eingabezeilen holds the layout rows that Test, MakePrevString and the placement
			// below all read.
			node_rundholz_eingabezeilen = node.SelectSingleNode("Eingabezeilen");
			node.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");
			XmlNode node_topleiste = node.SelectSingleNode("Top-Leiste");
			// TopLeiste setzen
			XmlNode node_anzeige_topleiste = node_topleiste.SelectSingleNode("Anzeige_Top-Leiste");
			XmlNode node_anzeige_icon = node_topleiste.SelectSingleNode("Anzeige_Icon");
			XmlNode node_anzeige_maskenname = node_topleiste.SelectSingleNode("Anzeige_Maskenname");
			XmlNode node_anzeige_listenname = node_topleiste.SelectSingleNode("Anzeige_Listenname");
			XmlNode node_anzeige_datum = node_topleiste.SelectSingleNode("Anzeige_Datum");
			XmlNode node_anzeige_zeit = node_topleiste.SelectSingleNode("Anzeige_Zeit");
			XmlNode node_anzeige_akku = node_topleiste.SelectSingleNode("Anzeige_Akku");
			XmlNode node_anzeige_minimize = node_topleiste.SelectSingleNode("Anzeige_Minimieren");

			this.BackColor = System.Drawing.Color.Black;

			// Top-Leiste
			if(node_anzeige_topleiste.InnerText == "0") 
			{
				panelTop.Visible = false;
			}
			else 
			{
				panelTop.Visible = true;
			}
			// Without the icon, the header starts at the left edge.
			if(node_anzeige_icon.InnerText == "0") 
			{
				iconForm.Visible = false;
				lbHeader.Left = (int)0;
			}
			else 
			{
				iconForm.Visible = true;
			}
			if(node_anzeige_maskenname.InnerText == "0") 
			{
				lbHeader.Visible = false;
				bShowHeader = false;
			}
			else 
			{
				lbHeader.Visible = true;
				bShowHeader = true;
			}
			if(node_anzeige_listenname.InnerText == "1") 
			{
				bShowListenname = true;
				lbHeader.Visible = true;
			}
			else 
			{
				bShowListenname = false;
			}
			// The date label and battery bar start at their base positions, and a hidden minimize
			// button or battery bar shifts them right by the freed width.
			lbDateTime.Left = iLeft1;
			progressBar1.Left = iLeft2;
			if(theApp.bFullScreen) 
			{
				if(node_anzeige_minimize.InnerText == "0") 
				{
					btMin.Visible = false;
					progressBar1.Left = progressBar1.Left + btMin.Width;
					lbDateTime.Left = lbDateTime.Left + btMin.Width;
				}
				else 
				{
					btMin.Visible = true;
				}
			}
			if(node_anzeige_akku.InnerText == "0") 
			{
				progressBar1.Visible = false;
				if(!btMin.Visible) 
				{
					lbDateTime.Left = theApp.iWidth - lbDateTime.Width - (int)(10 * theApp.fFactorX);
				}
				else 
				{
					lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
				}
			}
			else 
			{
				progressBar1.Visible = true;
			}
			// The date and time flags combine as 2 and 1, so showing both gives 3 and showing
			// neither hides the label.
			iDateTimeVisible = (int)0;
			if(node_anzeige_datum.InnerText == "1") iDateTimeVisible = iDateTimeVisible + 2;
			if(node_anzeige_zeit.InnerText == "1") iDateTimeVisible = iDateTimeVisible + 1;
			if(iDateTimeVisible == 0) 
			{
				lbDateTime.Visible = false;
			}
			else 
			{
				lbDateTime.Visible = true;
			}
			// The header stretches up to the date label, or up to the battery bar when the date is
			// hidden.
			if(lbDateTime.Visible) 
			{
				lbHeader.Width = lbDateTime.Left - lbHeader.Left;
			}
			else 
			{
				lbHeader.Width = progressBar1.Left - lbHeader.Left;
			}

			// Grids
			XmlNodeList ndlst_grid = node.SelectNodes("Grid");
			int iGrids= 0, i, j;

			// The first pass counts the layout rows with a Grid value above 0 so that the arrays
			// can be sized.
			for(i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++) 
			{
				if(theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > (int)0)
				{
					iGrids++;
				}
			}
			// Konfig runs on every InitDialog, so grids from the previous run are removed before
			// new ones are added.
			if (gridPrev != null)
			{
				for(i = 0; i < gridPrev.Length; i++) this.Controls.Remove(gridPrev[i]);
			}
			// Grids are stored in the order of their rows, so grid n is the n-th row with a
			// positive Grid value, the same index that MakePrevString uses.
			gridPrev = new MyGrid[iGrids];
			gridlines = new string[iGrids];
			iGrids = 0;
			float ffontsize;

			for(i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++) 
			{
				if(theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > (int)0)
				{
					gridPrev[iGrids] = new MyGrid(this.theApp);
					gridPrev[iGrids].Enabled = false;
					gridPrev[iGrids].ScrollBars = System.Windows.Forms.ScrollBars.None;
					this.Controls.Add(gridPrev[iGrids]);

					int iGridID = 0;
					// The grid style is the Grid entry whose Grid-ID text equals the row's Grid
					// text; without a match the first entry is used.
					for(j = 0; j < ndlst_grid.Count; j++) 
					{
						if(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == ndlst_grid[j].SelectSingleNode("Grid-ID").InnerText) 
						{
							iGridID = j;
							break;
						}
					}

					XmlNode node_gesamthoehe = ndlst_grid[iGridID].SelectSingleNode("Gesamthoehe");
					XmlNode node_ueberschriften = ndlst_grid[iGridID].SelectSingleNode("Ueberschriften");
					XmlNode node_ueberschriften_hoehe = node_ueberschriften.SelectSingleNode("Hoehe");
					XmlNode node_ueberschriften_schriftgroesse = node_ueberschriften.SelectSingleNode("Schriftgroesse");
					XmlNode node_ueberschriften_schriftfarbe = node_ueberschriften.SelectSingleNode("Schriftfarbe");
					XmlNode node_ueberschriften_hintergrundfarbe = node_ueberschriften.SelectSingleNode("Hintergrundfarbe");
					XmlNode node_zeilen = ndlst_grid[iGridID].SelectSingleNode("Zeilen");
					XmlNode node_zeilen_anzahl = node_zeilen.SelectSingleNode("Anzahl");
					XmlNode node_zeilen_hoehe = node_zeilen.SelectSingleNode("Hoehe");
					XmlNode node_zeilen_schriftgroesse = node_zeilen.SelectSingleNode("Schriftgroesse");
					XmlNode node_zeilen_schriftfarbe = node_zeilen.SelectSingleNode("Schriftfarbe");
					XmlNode node_zeilen_hintergrundfarbe = node_zeilen.SelectSingleNode("Hintergrundfarbe");
					XmlNode node_zeilen_gitteranzeige = node_zeilen.SelectSingleNode("Gitter-Anzeige");

					gridPrev[iGrids].Left = 0;
					// Grids span the default width scaled by fFactorX until they are narrowed to
					// their last field further below.
					gridPrev[iGrids].Width = (int)(theApp.iDefaultWidth * this.theApp.fFactorX);
					// Gesamthoehe in Promille der 1. Zeile setzen
					gridPrev[iGrids].Height = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_gesamthoehe.InnerText) / 1000);
					// The height is per mille of iDefaultHeight: Gesamthoehe 250 with
					// iDefaultHeight 480 gives 120, before scaling by fFactorY.
					gridPrev[iGrids].Height = (int)(gridPrev[iGrids].Height * this.theApp.fFactorY);
					if(panelTop.Visible) 
					{
						gridPrev[iGrids].Top = panelTop.Height;
					}
					else 
					{
						gridPrev[iGrids].Top = (int)0;
					}
					gridPrev[iGrids].Bounds = new Rectangle(gridPrev[iGrids].Left, gridPrev[iGrids].Top, gridPrev[iGrids].Width, gridPrev[iGrids].Height);

					// The header height follows the same per-mille rule as the grid height.
					gridPrev[iGrids].ColumnHeaderHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_ueberschriften_hoehe.InnerText) / 1000);
					gridPrev[iGrids].ColumnHeaderHeight = (int)(gridPrev[iGrids].ColumnHeaderHeight * this.theApp.fFactorY);
					// Font sizes are the configured size times fFactorFont times 0.6, so 20 gives
					// 12 at factor 1.
					ffontsize = theApp.ConvertToInt(node_ueberschriften_schriftgroesse.InnerText) * theApp.fFactorFont;
					ffontsize = (float)(ffontsize * 0.6);
					gridPrev[iGrids].HeaderStyle.Font =
						new Font(theApp.FontGeneral, ffontsize, FontStyle.Bold);
					gridPrev[iGrids].HeaderStyle.ForeColor = Sense.ClassAppBase.GetColor(node_ueberschriften_schriftfarbe.InnerText);
					gridPrev[iGrids].HeaderStyle.BackColor = Sense.ClassAppBase.GetColor(node_ueberschriften_hintergrundfarbe.InnerText);
					gridPrev[iGrids].HeaderGridLineColor = Sense.ClassAppBase.GetColor(node_ueberschriften_schriftfarbe.InnerText);
					gridPrev[iGrids].Rows.Clear();
					gridPrev[iGrids].RowHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_zeilen_hoehe.InnerText) / 1000);
					gridPrev[iGrids].RowHeight = (int)(gridPrev[iGrids].RowHeight * this.theApp.fFactorY);
					// Creates the configured number of empty rows that ShowPrev later fills.
					for(int c = 0; c < theApp.ConvertToInt(node_zeilen_anzahl.InnerText); c++) 
					{
						Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row();
						row.Height = gridPrev[iGrids].RowHeight;
						gridPrev[iGrids].Rows.Add(row);
					}
					ffontsize = theApp.ConvertToInt(node_zeilen_schriftgroesse.InnerText) * theApp.fFactorFont;
					ffontsize = (float)(ffontsize * 0.6);
					gridPrev[iGrids].Font =
						new Font(theApp.FontGeneral, ffontsize, FontStyle.Bold);
					gridPrev[iGrids].ForeColor = Sense.ClassAppBase.GetColor(node_zeilen_schriftfarbe.InnerText);
					gridPrev[iGrids].AlternatingForeColor = Sense.ClassAppBase.GetColor(node_zeilen_schriftfarbe.InnerText);
					gridPrev[iGrids].BackColor = Sense.ClassAppBase.GetColor(node_zeilen_hintergrundfarbe.InnerText);
					gridPrev[iGrids].AlternatingBackColor = Sense.ClassAppBase.GetColor(node_zeilen_hintergrundfarbe.InnerText);
					// "Aus" paints the grid lines in the row colour and turns them off; "Spalte"
					// turns row lines off and leaves column lines to the columns below; anything
					// else draws all lines. The mode is kept in gridlines for the columns.
					if(node_zeilen_gitteranzeige.InnerText == "Aus")
					{
						gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_zeilen_hintergrundfarbe.InnerText);
						gridPrev[iGrids].GridLines = false;
					}
					else if(node_zeilen_gitteranzeige.InnerText == "Spalte")
					{
						gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_zeilen_schriftfarbe.InnerText);
						gridPrev[iGrids].GridLines = false;
					}
					else 
					{
						gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_zeilen_schriftfarbe.InnerText);
						gridPrev[iGrids].GridLines = true;
					}
					gridlines[iGrids] = node_zeilen_gitteranzeige.InnerText;
					// Damit Feldnamen doppelt vorkommen können
					gridPrev[iGrids].Columns.Clear();
					iGrids++;
				}
			}			

			// Every field starts on page 32768, and fields missing from the layout, or whose
			// Anzeigeebene is not 1 to 4, keep this value.
			tbPOLTER.Page = 32768u;
			tbSEKTION.Page = 32768u;
			tbHOEHE.Page = 32768u;
			tbTEIL.Page = 32768u;
			tbSEKT_LANG.Page = 32768u;
			tbLANG_v.Page = 32768u;
			tbLANG_h.Page = 32768u;
			tbLANG_Av.Page = 32768u;
			tbLANG_Ah.Page = 32768u;
			tbLANG_A.Page = 32768u;
			tbLANG_Bv.Page = 32768u;
			tbLANG_Bh.Page = 32768u;
			tbLANG_B.Page = 32768u;
			tbRFakt.Page = 32768u;
			tbUFakt.Page = 32768u;
			firstfield = null;

			// Eingabezeilen
			int tabindex = 0;
			int top = 0;
			int left = 0;
			int height = 0;
			int iRow = 0;
			iGrids = 0;
			// Header height for labels in Grid 0 rows: taken from the first grid if one exists,
			// else computed from the first grid definition, else 0.
			int hKopf = gridPrev.Length > 0 ? gridPrev[0].ColumnHeaderHeight : ndlst_grid.Count == 0 ? 0 : (int)((int)(theApp.iDefaultHeight * theApp.ConvertToDouble(ndlst_grid[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000) * this.theApp.fFactorY);
			for(i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				XmlNode node_anzeigeebene = node_zeile.SelectSingleNode("Anzeigeebene");
				XmlNode node_position = node_zeile.SelectSingleNode("Position");
				XmlNode node_zeilenhoehe = node_zeile.SelectSingleNode("Zeilenhoehe");
				XmlNodeList ndlst_felder = node_zeile.SelectNodes("Feld");

				// Fixe Vorgaben
				left = 0;
				// Höhe in Promille der Gesamthöhe?
				height = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_zeilenhoehe.InnerText) / 1000);
				// Row height is Zeilenhoehe per mille of iDefaultHeight, scaled by fFactorY.
				height = (int)(height * theApp.fFactorY);

				// Top berechnen
				// wenn Element = 0, dann PanelTop.Height in Ansatz bringen
				if(panelTop.Visible) 
				{
					top = panelTop.Height;
				}
				else 
				{
					top = (int)0;
				}
				// Top is built by adding, for each position j below this row's Position, the
				// height of the last layout row in document order whose Position is at most j,
				// plus that row's grid height when its Grid is above 0, or the header height when
				// its Grid is 0. A row at Position 2 after a 40-high Position 1 row without a grid
				// therefore starts 40 below the top bar.
				int iCalcHeight = height;		// Basis für Top	
				// Position errechnen
				for(j = 1; j < theApp.ConvertToInt(node_position.InnerText); j++)
				{
					iRow = 0;
					for(int k = 0; k < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; k++)
					{
						if(theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Position").InnerText) <= j) 
						{
							iCalcHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
							iCalcHeight = (int)(iCalcHeight * theApp.fFactorY);
							int iGridLine;
							if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Grid").InnerText == "nein") 
							{
								iGridLine = -1;
							}
							else 
							{
								iGridLine = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Grid").InnerText);
							}
							if(iGridLine > 0) 
							{
								iCalcHeight+= gridPrev[iRow++].Height;
							}
							if(iGridLine == 0) 
							{
								iCalcHeight+= hKopf;
							}
						}
					}
					top+= iCalcHeight;
				}

				int iGridLine2;
				// "nein" marks a row without a grid (-1); 0 puts labels above the fields; a
				// positive value places the grid first and the fields beneath it.
				if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == "nein") 
				{
					iGridLine2 = -1;
				}
				else 
				{
					iGridLine2 = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);
				}
				// The grid takes the row's top, and the fields are pushed below it.
				if(iGridLine2 > 0) 
				{
					gridPrev[iGrids].Top = top;
					top+= gridPrev[iGrids].Height;
				}

				for(j = 0; j < ndlst_felder.Count; j++)
				{
					Sense.TextBoxDb field = null;
					Sense.MyLabel label = null;

					// Name
					string name = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;

					GetField(ref label, ref field, name);

					// Grid
					if(iGridLine2 > 0)
					{
						// In grid rows each field also becomes a grid column titled like the
						// field, and its label is collapsed to nothing because the column header
						// already shows the title.
						Resco.Controls.SmartGrid.Column Spalte = new Resco.Controls.SmartGrid.Column();
						Spalte.HeaderText = ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
						Spalte.HeaderStyle = "HeaderStyle";
						Spalte.Width = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
						Spalte.Width = Spalte.MinimumWidth = (int)(Spalte.Width * this.theApp.fFactorX);
						// Numeric columns default to right alignment, and "links", "rechts" and
						// "mittig" override that default.
						if(field.DbField.Type == Sense.ValidationType.Number)
						{
							Spalte.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
						}
						else
						{
							Spalte.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
						}
						if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
						{
							if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
							{
								Spalte.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
							}
							else if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
							{
								Spalte.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
							}
							else if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
							{
								Spalte.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
							}								
						}
						if(gridlines[iGrids] == "Aus")
						{
							Spalte.GridLine = false;
						}
						else if(gridlines[iGrids] == "Spalte")
						{
							Spalte.GridLine = true;
						}
						else if(gridlines[iGrids] == "Zeile")
						{
							Spalte.GridLine = false;
						}
						else 
						{
							Spalte.GridLine = true;
						}
						gridPrev[iGrids].Columns.Add(Spalte);
						if (label != null) label.Bounds = new Rectangle(0,0,0,0);
					}

					// Tab order follows the layout order.
					field.TabIndex = tabindex++;

					if (label != null) 
					{
						ffontsize = theApp.ConvertToInt(ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
						ffontsize = (float)(ffontsize * 0.6);
						label.Font = new Font(theApp.FontGeneral, ffontsize, FontStyle.Bold);
						label.ForeColor = label.DisabledForeColor = label.PressedForeColor = Sense.ClassAppBase.GetColor(ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
						label.BackColor = label.FocusedBackColor = label.PressedBackColor = Sense.ClassAppBase.GetColor(ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
						label.Text = ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
					}
					// Fields use the same font rule as labels: the configured size times
					// fFactorFont times 0.6.
					ffontsize = theApp.ConvertToInt(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
					ffontsize = (float)(ffontsize * 0.6);
					field.Font = new Font(theApp.FontGeneral, ffontsize, FontStyle.Bold);
					field.ForeColor = field.DisabledForeColor = Sense.ClassAppBase.GetColor(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);

					// An empty background colour keeps the designer default.
					if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
					{
						field.BackColor = Sense.ClassAppBase.GetColor(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
					}
					if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
					{
						if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
						{
							field.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
						}
						else if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
						{
							field.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
						}
						else if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
						{
							field.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
						}								
					}
					// "Aktiv" changes the enable state only for "True" or "False"; the fixed
					// states at the end override some of these.
					if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
					{
						if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True") 
						{
							field.Enabled = true;
						}
						else if(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False") 
						{
							field.Enabled = false;
						}
					}
					// "nein", "fix", "frei" and "einmal" select the check Test applies: None,
					// Offset, NotEmpty or Overmark; empty text keeps the current setting.
					if (ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "") 
					{
						if (ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein") 
						{
							field.FieldTest = TestFlags.None;
						}
						else if (ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix") 
						{
							field.FieldTest = TestFlags.Offset;
						}
						else if (ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei") 
						{
							field.FieldTest = TestFlags.NotEmpty;
						}
						else if (ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal") 
						{
							field.FieldTest = TestFlags.Overmark;
						}
					}
					// Anzeigeebene values 1 to 4 map to the page bits 1, 2, 4 and 8.
					if(node_anzeigeebene.InnerText == "1")
					{
						field.Page = 1u;
					}
					if(node_anzeigeebene.InnerText == "2")
					{
						field.Page = 2u;
					}
					if(node_anzeigeebene.InnerText == "3")
					{
						field.Page = 4u;
					}
					if(node_anzeigeebene.InnerText == "4")
					{
						field.Page = 8u;
					}

					// Widths are rounded per-mille values: 135 per mille of 480 is 64.8, plus 0.5,
					// truncated to 65, before scaling by fFactorX.
					int ul_width = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(ndlst_felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					ul_width = (int)(ul_width * theApp.fFactorX);
					int bx_width = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(ndlst_felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					bx_width = (int)(bx_width * theApp.fFactorX);

					// Without a grid, the label and field sit side by side. With Grid 0, the label
					// sits above the field at header height and only the field width advances
					// left. In grid rows the field sits below the grid.
					if (label != null && iGridLine2 == -1) 
					{
						label.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
						label.Bounds = new Rectangle(left, top, ul_width, height);
						left+= ul_width;
					}
					// Einbau der Überschrift in den Grid
					if(label != null && iGridLine2 == 0) 
					{
						label.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
						label.Bounds = new Rectangle(left, top, ul_width-1, hKopf);
						field.Bounds = new Rectangle(left, top+hKopf, bx_width, height);
						left+= bx_width;
					}
					else
					{
						field.Bounds = new Rectangle(left, top, bx_width, height);
						left+= bx_width;
					}

					// firstfield is the first enabled field in layout order.
					if(firstfield == null && field.Enabled) firstfield = field;
					// The grid is narrowed to end at the right edge of its last field.
					if(iGridLine2 > 0 && j == ndlst_felder.Count-1) 
					{
						gridPrev[iGrids].Width = field.Right;
					}
				}
				if(iGridLine2 > 0)
					iGrids++;
			}

			// Eingabefelder ohne Eingabe und ohne Test!
			if(Globals.theApp.iSV_zuerst == 1) 
			{
				// These states override the layout. The pile number is fixed in workflow 1, TEIL
				// can be entered but not typed into, and only workflow 2 lets the section length
				// be edited; POLTER must never be empty.
				tbPOLTER.Enabled = false;
			}
			tbSEKTION.Enabled = false;
			tbTEIL.Enabled = true;
			tbTEIL.ReadOnly = true;
			tbSEKT_LANG.Enabled = false;
			tbLANG_v.Enabled = false;
			tbLANG_h.Enabled = false;
			tbLANG_Av.Enabled = false;
			tbLANG_Ah.Enabled = false;
			tbLANG_A.Enabled = false;
			tbLANG_Bv.Enabled = false;
			tbLANG_Bh.Enabled = false;
			tbLANG_B.Enabled = false;
			tbHOEHE.Enabled = true;
			tbPOLTER.FieldTest = TestFlags.NotEmpty;
			if(Globals.theApp.iSV_zuerst == 2) 
			{
				tbSEKT_LANG.Enabled = true;
			}
		}

		/// <summary>
		/// Each navigation button first has to pass CanExit; the Listenkopf buttons open FormKopf
		/// with the header number in id_Kopf and id_Los reset to 0.
		/// </summary>
		private void btListenkopf1_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf = (int)1;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		private void btVorbelegUeber_Click(object sender, System.EventArgs e)
		{
			if(CanExit())
			{
				Globals.theApp.id_Vorbel = -1;
				Globals.theApp.SwitchToForm("FormSelVorbel");
			}
		}

		/// <summary>
		/// Opens the wood form for type 1 and, after the switch, starts its timer2 at 100 ms.
		/// </summary>
		private void btRundholz_Click(object sender, System.EventArgs e)
		{
			if(CanExit())
			{
				Globals.theApp.CheckDatum((int)3, (int)0);
				Globals.theApp.formHolz.idType = (int)1;
				Globals.theApp.SwitchToForm("FormHolz");
				Globals.theApp.formHolz.timer2.Interval = (int)100;
				Globals.theApp.formHolz.timer2.Enabled = true;
			}
		}

		private void btSchichtholz_Click(object sender, System.EventArgs e)
		{
			if(CanExit())
			{
				Globals.theApp.formHolz.idType = (int)2;
				Globals.theApp.SwitchToForm("FormHolz");
			}
		}

		/// <summary>
		/// Opens the selection and immediately triggers its new-entry action.
		/// </summary>
		private void btMantelNeu_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.SwitchToForm("FormSelMantel");
				Globals.theApp.formSelMantel.btNeu_Click(null, null);
			}
		}

		/// <summary>
		/// Opens the selection with id_Waldort -2 and no current pile.
		/// </summary>
		private void btMantelUeber_Click(object sender, System.EventArgs e)
		{
			if(CanExit())
			{
				Globals.theApp.id_Waldort = -2;
				Globals.theApp.lPolter = 0;
				Globals.theApp.SwitchToForm("FormSelMantel");
			}
		}

		private void btListenkopf2_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf =(int)2;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		private void btListenkopf3_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf =(int)3;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		private void btListenkopf4_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf =(int)4;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		private void btListenkopf5_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf =(int)5;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		private void btListenkopf6_Click(object sender, System.EventArgs e)
		{
			if (CanExit())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf =(int)6;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		/// <summary>
		/// Manual backup: the current index of each dataset is saved before Sichern and restored
		/// afterwards.
		/// </summary>
		private void btDatensicherung_Click(object sender, System.EventArgs e)
		{
			if (theApp.ShowMessageYesNo2(theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes) 
			{
				// sonst muss der entspr. Record in der DB gesucht werden! -> zu komplex!!
				int iKopf = Globals.theApp.dsKopfdaten.Index;
				int iPolter = Globals.theApp.dsPolterdaten.Index;
				int iLos = Globals.theApp.dsLosdaten.Index;
				int iWaldort = Globals.theApp.dsWaldortdaten.Index;
				int iSekt = Dataset.Index;

				Globals.theApp.Sichern(false, "");

				// Filter wegen DeleteDS() in Sichern() wieder auf die aktuelle Datei setzen!
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				// The section filter returns without the LOS condition, in the same form as in
				// pile-list mode.
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 " +
					"AND POLTER = " + Globals.theApp.lPolter);

				Globals.theApp.dsKopfdaten.Index = iKopf;
				Globals.theApp.dsPolterdaten.Index = iPolter;
				Globals.theApp.dsLosdaten.Index = iLos;
				Globals.theApp.dsWaldortdaten.Index = iWaldort;
				Dataset.Index = iSekt;
			}
		}

		/// <summary>
		/// Deletes the current row, in workflow 2 only, then renumbers the sections so that the
		/// front and rear A parts each run 1, 2, 3 without gaps. Deleting front section 2 of 1, 2,
		/// 3 turns 3 into 2, and B rows keep their numbers.
		/// </summary>
		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if(Globals.theApp.iSV_zuerst == 2) 
			{
				if(Dataset.Eof == false)
				{
					if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) == DialogResult.Yes) 
					{
						m_bChanged = true;
						Globals.bSV_Changed = true;
						// Both change flags are set before deleting, so CanExit blocks leaving and
						// Hochrechnung rewrites the summary.
						Dataset.DeleteDs();

						int iIndex = Dataset.Index;
						Dataset.MoveFirst(); 
						int iNextAnfSekt = 1;
						int iNextEndSekt = 1;
						while(!Dataset.Eof)
						{
							if(Dataset.Load("TEIL").GetNoSpacesValue() == "A vorne") 
							{
								if (theApp.ConvertToInt(Dataset.Load("SEKTION").lVal) != iNextAnfSekt)
								{
									Dataset.Read();
									Dataset.Field("SEKTION").lVal = iNextAnfSekt;
									Dataset.SaveDs();
								}
								iNextAnfSekt++;
							}
							if(Dataset.Load("TEIL").GetNoSpacesValue() == "A hinten") 
							{
								if (theApp.ConvertToInt(Dataset.Load("SEKTION").lVal) != iNextEndSekt)
								{
									Dataset.Read();
									Dataset.Field("SEKTION").lVal = iNextEndSekt;
									Dataset.SaveDs();
								}
								iNextEndSekt++;
							}
							Dataset.MoveNext();
						}
						Dataset.Index = iIndex;
						if(Dataset.Eof) // es waren alle Anzeigewerte aktuell
						{
							Dataset.MoveFirst();
							OnButtonEnde();
						}
						else
						{
							// Otherwise the row now at the kept position is shown with its
							// previews.
							Read();
							ShowPrev();
						}
					}
				}
				else theApp.PlayHard();
				tbHOEHE.Focus();
			}
		}

		// Aufteilung in Anfang und Ende
		private void ChangeTeil()
		{
			// Workflow 2 only. When the cursor is on the last row or on a new buffer, each entry
			// into TEIL cycles the part relative to the previous row. After a previous "A vorne"
			// section 3, the current "A vorne" becomes "B vorne" section 1 with length 0, then "A
			// hinten" section 1, then "A vorne" section 4. After "A hinten" it cycles to "B
			// hinten", then back to "A hinten" with the next section number.
			if(Globals.theApp.iSV_zuerst == 2)
			{
				if (Dataset.Index > 0)
				{
					// Only the last row or the unsaved buffer changes its part here; earlier rows
					// are left as they are.
					if(Dataset.Eof || Dataset.Index == Dataset.RecordCount - 1)
					{
						// The previous row is read with Load and the cursor is moved back, leaving
						// the edited values in Field untouched.
						Dataset.MovePrev();
						
						string strTeilOld = Dataset.Load("TEIL").GetNoSpacesValue();
						int iSektTeilOld = theApp.ConvertToInt(Dataset.Load("SEKTION").lVal);
						
						Dataset.MoveNext();

						if(strTeilOld == "A vorne" && Field("TEIL").GetNoSpacesValue() == "A vorne")
						{
							tbTEIL.SetValue("B vorne");
							tbSEKT_LANG.SetValue(0);
							tbSEKTION.SetValue(1);
							if (tbSEKT_LANG.Page == tbHOEHE.Page && tbSEKT_LANG.Enabled)
							{
								tbSEKT_LANG.Focus();
							}
						}
						else if(strTeilOld == "A vorne" && Field("TEIL").GetNoSpacesValue() == "B vorne")
						{
							tbTEIL.SetValue("A hinten");
							tbSEKTION.SetValue(1);
							tbHOEHE.Focus();
						}
						else if(strTeilOld == "A vorne" && Field("TEIL").GetNoSpacesValue() == "A hinten")
						{
							tbTEIL.SetValue("A vorne");
							tbSEKTION.SetValue(iSektTeilOld+1);
						}
						else if(strTeilOld == "A hinten" && Field("TEIL").GetNoSpacesValue() == "A hinten")
						{
							tbTEIL.SetValue("B hinten");
							tbSEKT_LANG.SetValue(0);
							tbSEKTION.SetValue(1);
							if (tbSEKT_LANG.Page == tbHOEHE.Page && tbSEKT_LANG.Enabled)
							{
								tbSEKT_LANG.Focus();
							}
						}
						else if(strTeilOld == "A hinten" && Field("TEIL").GetNoSpacesValue() == "B hinten")
						{
							tbTEIL.SetValue("A hinten");
							tbSEKTION.SetValue(iSektTeilOld+1);
							tbHOEHE.Focus();
						}
					}
				}
				// Any A result takes its section length from the nearest earlier A row.
				if (Field("TEIL").GetNoSpacesValue()[0] == 'A')
				{
					SetVorSektLaengeA();
				}
			}
		}

		/// <summary>
		/// setzt bei der Erstaufnahme die Länge vom A-Teil bei B-Teil neu an
		/// </summary>
		private void SetVorSektLaengeA()
		{
			// Walks back from the cursor to the nearest row whose TEIL starts with 'A' and shows
			// its SEKT_LANG; when no such row is found the buffer's own value is kept, and the
			// index is restored either way.
			int indexakt = Dataset.Index;
			long? sektlaenge = Field("SEKT_LANG").lVal;
			while (!Dataset.Bof)
			{
				Dataset.MovePrev();
				if (Dataset.Load("TEIL").GetNoSpacesValue()[0] == 'A')
				{
					sektlaenge = Dataset.Load("SEKT_LANG").lVal;
					break;
				}
			}
			Dataset.Index = indexakt;
			tbSEKT_LANG.SetValue(sektlaenge);
		}

		public override void FieldEntered(string lastfield)
		{
			// Only leaving TEIL has an effect: the part is cycled and focus moves on to the
			// height.
			if(lastfield == "TEIL")
			{
				ChangeTeil();
				// geht weil keine Tabulatorreihenfolge geändert ist!!!!!!
				tbHOEHE.Focus();
			}
		}
		
	}
}
