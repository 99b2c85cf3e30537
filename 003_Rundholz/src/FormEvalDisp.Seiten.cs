/*
 * Sets up and runs a preview dialog that shows total and detail grids for the loaded data.
 * InitDialog works out from the previously shown form where the dialog was opened, and stores that
 * as iOrigin. With origin 3 it builds a filtered preview with lot paging and a criteria line.
 * Every other origin presets the filter fields on formEinstellungen from the current list, lot,
 * Polter or Holz record and shows only the total grid. ShowPage switches between five tabbed
 * grids, filling each through its Insert method when first needed. btClose_Click uses the same
 * iOrigin codes to go back to the form the dialog came from.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Resco.Controls.OutlookControls;
using Sense;
using ValidationType = Sense.ValidationType;
using Alignment = Resco.Controls.OutlookControls.Alignment;

using Resco.Controls.SmartGrid;

// 	FormEvalDisp

namespace Rundholz
{
	public partial class FormEvalDisp : FormKeyb
	{
		/// <summary>
		/// Runs each time the dialog is shown. It chooses the layout and the filter values from
		/// Globals.theApp.oldForm, and both main branches then call NewInit.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			this.SetKeyboard(Keyboards.keyb_empty);
			// Coming back from the print menu leaves the preview exactly as it was: no reloading
			// and no layout changes. This return also happens before the wait cursor is switched
			// on.
			if (Globals.theApp.oldForm == Globals.theApp.formAusdrMenu)
				return;
			Globals.theApp.ShowWaitCursor(true);
			// Origin codes are 0 for formSelFile, 1 for formSelLos, 2 for formSelPolter, 4 for
			// formHolz and 3 for any other form. btClose_Click relies on the same codes, so any
			// change here must be made there as well.
			if (Globals.theApp.oldForm == Globals.theApp.formSelFile)
				iOrigin = 0;
			else if (Globals.theApp.oldForm == Globals.theApp.formSelLos)
				iOrigin = 1;
			else if (Globals.theApp.oldForm == Globals.theApp.formSelPolter)
				iOrigin = 2;
			else if (Globals.theApp.oldForm == Globals.theApp.formHolz)
				iOrigin = 4;
			else
				iOrigin = 3;
			if (iOrigin == 3)
			{
				// Origin 3 is the full preview, with tab buttons, lot paging and a criteria label
				// in place of lbListe.
				lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Vorschau") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
				btTabMantelvermessung.Visible = btTabHoehenvermessung.Visible = btTabSchichtholz.Visible = btTabRundholz.Visible = btTabGesamtsumme.Visible = touchPanel1.Visible = btAusdruck.Visible = btPreiseingabe.Visible = gridRundholz.Visible = gridSchichtholz.Visible = gridHoehenvermessung.Visible = gridMantelvermessung.Visible = btPrev.Visible = btNext.Visible = lbLos.Visible = lbUeber.Visible = lbKriterien.Visible = true;
				lbListe.Visible = false;
				gridGesamtsumme.Visible = true;
				// The header row is laid out left to right: lbUeber is sized to its measured text,
				// followed by btPrev, lbLos and btNext. btNext is placed after the measured width
				// of the configured lot caption plus "=" and the configured "all" word, so lbLos
				// has room for that text.
				lbUeber.Width = (int)this.CreateGraphics().MeasureString(lbUeber.Text, lbUeber.Font).Width;
				btPrev.Left = lbUeber.Left + lbUeber.Width;
				lbLos.Left = btPrev.Right;
				btNext.Left = lbLos.Left + (int)this.CreateGraphics().MeasureString(Globals.theApp.GetKonfigString("Vorschau", "Lose") + "=" + Globals.theApp.GetKonfigString("Vorschau", "alle"), lbLos.Font).Width;
				lbKriterien.Left = btNext.Right;
				// Loads every lot record of the current file, sorted by LOS. Its RecordCount
				// decides whether paging is shown, and the loop further down positions it on the
				// starting lot.
				Globals.theApp.dsLosdaten.ExecSql("SELECT * FROM " + Globals.theApp.dsLosdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " ORDER BY LOS");
				// Case 1: all eleven filter fields are empty, so there is no criteria text and
				// paging only depends on whether lots exist.
				if (Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty)
				{
					// With no lot records the paging controls are hidden. lbKriterien then takes
					// their place and spans the grid width to show the configured "keine" text.
					if (Globals.theApp.dsLosdaten.RecordCount == 0)
					{
						btPrev.Visible = false;
						btNext.Visible = false;
						lbLos.Visible = false;
						lbKriterien.Visible = true;
						lbKriterien.Left = btPrev.Left;
						lbKriterien.Width = gridGesamtsumme.Width;
						lbKriterien.Text = " " + Globals.theApp.GetKonfigString("Vorschau", "keine");
					}
					else
					{
						btPrev.Visible = true;
						btNext.Visible = true;
						lbLos.Visible = true;
						lbKriterien.Visible = false;
						lbLos.Left = btPrev.Right;
						lbLos.Width = btNext.Left - btPrev.Right;
						// lLos is 0 when no lot filter is given, and the search loop below then
						// looks for a lot numbered 0.
						lLos = 0;
						lbLos.TextAlignment = Alignment.MiddleCenter;
					}
				}
				else if (Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty && Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)
				{
					// Case 2: only the lot filter is set. Paging is shown and starts at the lot
					// entered in tbLOS.
					btPrev.Visible = true;
					btNext.Visible = true;
					lbLos.Visible = true;
					lbKriterien.Visible = false;
					lbLos.Left = btPrev.Right;
					lbLos.Width = btNext.Left - btPrev.Right;
					lLos =  Globals.theApp.formEinstellungen.tbLOS.DbField.lVal;
					lbLos.TextAlignment = Alignment.MiddleCenter;
				}
				else
				{
					// Case 3: at least one non-lot filter is set. Paging still depends on lot
					// records existing. lbKriterien sits after btNext, or moves into the paging
					// position when there are no lots.
					if (Globals.theApp.dsLosdaten.RecordCount == 0)
					{
						btPrev.Visible = false;
						btNext.Visible = false;
						lbLos.Visible = false;
						lbKriterien.Left = btPrev.Left;
					}
					else
					{
						btPrev.Visible = true;
						btNext.Visible = true;
						lbLos.Visible = true;
						lbLos.Left = btPrev.Right;
						lbLos.Width = btNext.Left - btPrev.Right;
						lbKriterien.Left = btNext.Right;
					}
					if (Globals.theApp.formEinstellungen.tbLOS.DbField.IsEmpty)
						lLos = 0;
					else
						lLos =  Globals.theApp.formEinstellungen.tbLOS.DbField.lVal;
					lbKriterien.Visible = true;
					// The criteria text starts as a single space and gains one ", label=value"
					// piece per active filter. A range with one open end shows "..." on that side,
					// e.g. only POLTER_BIS = 7 gives "PNr label=...-7".
					lbKriterien.Text = " ";
					if (!Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty || !Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty)
					{
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "PNr") + "=";
						if (Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.IsEmpty)
							lbKriterien.Text += "...-";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.GetNoSpacesValue() + "-";
						if (Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.IsEmpty)
							lbKriterien.Text += "...";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.GetNoSpacesValue();
					}
					if (!Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty || !Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty)
					{
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HNr") + "=";
						if (Globals.theApp.formEinstellungen.tbHNR_VON.DbField.IsEmpty)
							lbKriterien.Text += "...-";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbHNR_VON.DbField.GetNoSpacesValue() + "-";
						if (Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.IsEmpty)
							lbKriterien.Text += "...";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.GetNoSpacesValue();
					}
					if (!Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty || !Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)
					{
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Länge") + "=";
						if (Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.IsEmpty)
							lbKriterien.Text += "...-";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.GetNoSpacesValue() + "-";
						if (Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.IsEmpty)
							lbKriterien.Text += "...";
						else
							lbKriterien.Text += Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.GetNoSpacesValue();
					}
					if (!Globals.theApp.formEinstellungen.tbHA.DbField.IsEmpty)
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HA") + "=" + Globals.theApp.formEinstellungen.tbHA.DbField.GetNoSpacesValue();
					if (!Globals.theApp.formEinstellungen.tbHS.DbField.IsEmpty)
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "HS") + "=" + Globals.theApp.formEinstellungen.tbHS.DbField.GetNoSpacesValue();
					if (!Globals.theApp.formEinstellungen.tbGKL.DbField.IsEmpty)
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Gkl") + "=" + Globals.theApp.formEinstellungen.tbGKL.DbField.GetNoSpacesValue();
					if (!Globals.theApp.formEinstellungen.tbSTKL.DbField.IsEmpty)
						lbKriterien.Text += ", " + Globals.theApp.GetKonfigString("Vorschau", "Stkl") + "=" + Globals.theApp.formEinstellungen.tbSTKL.DbField.GetNoSpacesValue();
					// Removes the comma in front of the first piece. For example " , HA=5, Gkl=2"
					// becomes " HA=5, Gkl=2".
					lbKriterien.Text = lbKriterien.Text.Replace(" , ", " ");
				}
				// Moves dsLosdaten to the record whose LOS equals lLos. If no record matches, the
				// loop stops at Eof.
				Globals.theApp.dsLosdaten.MoveFirst();
				while (!Globals.theApp.dsLosdaten.Eof)
				{
					if (lLos == Globals.theApp.dsLosdaten.Load("LOS").lVal)
						break;
					Globals.theApp.dsLosdaten.MoveNext();
				}
				iPage = 0;
				// The print menu is created if it does not exist yet and is preset for this
				// preview. Only the company header and header data flags are on, and the
				// letterhead button is hidden.
				if (Globals.theApp.formAusdrMenu == null)
					Globals.theApp.formAusdrMenu = new FormAusdrMenu(Globals.theApp, 0);
				Globals.theApp.formAusdrMenu.bFirmenkopf = true;
				Globals.theApp.formAusdrMenu.bKopfdaten = true;
				Globals.theApp.formAusdrMenu.bAufnahmeliste = false;
				Globals.theApp.formAusdrMenu.bPolterAufnahmeliste = false;
				Globals.theApp.formAusdrMenu.bVerdichtung = false;
				Globals.theApp.formAusdrMenu.bPolter = false;
				Globals.theApp.formAusdrMenu.bRechnung = false;
				Globals.theApp.formAusdrMenu.bGutschrift = false;
				Globals.theApp.formAusdrMenu.bAbschlusstext = false;
				Globals.theApp.formAusdrMenu.bBriefkopf = false;
				Globals.theApp.formAusdrMenu.btBriefkopf.Visible = false;
				NewInit();
			}
			else
			{
				// formEinstellungen must exist here because its filter fields are written below,
				// before NewInit reads the current state.
				if (Globals.theApp.formEinstellungen == null)
					Globals.theApp.formEinstellungen = new FormEinstellungen(Globals.theApp, 0);
				if (iOrigin == 0)
				{
					lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Summe");
					lbListe.Text = Globals.theApp.node_kopfdaten_liste.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
					// Opened from the file list, so the lot filter and both Polter range ends are
					// cleared to cover the whole list.
					Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
					Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
					Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
				}
				if (iOrigin == 1)
				{
					lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Los-Summe");
					lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue();
					// Opened from the lot list: the filter is set to the current lot record's LOS.
					Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsLosdaten.Load("LOS").lVal;
					Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
					Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
				}
				if (iOrigin == 2)
				{
					lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Polter-Summe");
					// Globals.bPolterListe decides the label and the lot filter. When it is false,
					// the label has a lot prefix and the lot filter comes from the Polter record.
					// When it is true, the lot filter is cleared.
					if (!Globals.bPolterListe)
					{
						lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue();
						lbListe.Text += " / ";
						lbListe.Text += Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsPolterdaten.Load("LOS").lVal;
					}
					else
					{
						lbListe.Text = Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
					}
					// Setting both range ends to the same POLTER value limits the totals to that
					// single Polter.
					Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
					Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
				}
				if (iOrigin == 4)
				{
					// Opened from formHolz, the scope is taken from the current Holz record. A
					// non-empty LOS selects that lot, otherwise a non-empty POLTER selects that
					// Polter, otherwise the whole list is used.
					if (!Globals.theApp.dsHolzdaten.Field("LOS").IsEmpty)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Los-Summe");
						lbListe.Text = Globals.theApp.node_kopfdaten_lose.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsHolzdaten.Field("LOS").GetNoSpacesValue();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.dsHolzdaten.Field("LOS").lVal;
						Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
						Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
					}
					else if (!Globals.theApp.dsHolzdaten.Field("POLTER").IsEmpty)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Polter-Summe");
						lbListe.Text = Globals.theApp.node_kopfdaten_polter.SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsHolzdaten.Field("POLTER").GetNoSpacesValue();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
						Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.dsHolzdaten.Field("POLTER").lVal;
						Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsHolzdaten.Field("POLTER").lVal;
					}
					else
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Listen-Summe");
						lbListe.Text = Globals.theApp.node_kopfdaten_liste.SelectSingleNode("Kopf").SelectSingleNode("Seite").SelectSingleNode("Feld").SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
						Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = null;
						Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = null;
						Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = null;
					}
				}
				// The remaining filters are always cleared in these origins, so only the lot or
				// Polter scope set above affects the totals.
				Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal = null;
				Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal = null;
				Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal = null;
				Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal = null;
				Globals.theApp.formEinstellungen.tbHA.DbField.strVal = null;
				Globals.theApp.formEinstellungen.tbHS.DbField.strVal = null;
				Globals.theApp.formEinstellungen.tbGKL.DbField.strVal = null;
				Globals.theApp.formEinstellungen.tbSTKL.DbField.strVal = null;
				// NewInit runs only after every filter field has been set.
				NewInit();
				// Outside origin 3 the tabs, paging, price and print controls stay hidden, and
				// only lbListe and the total grid are shown.
				btTabMantelvermessung.Visible = btTabHoehenvermessung.Visible = btTabSchichtholz.Visible = btTabRundholz.Visible = btTabGesamtsumme.Visible = touchPanel1.Visible = btAusdruck.Visible = btPreiseingabe.Visible = gridRundholz.Visible = gridSchichtholz.Visible = gridHoehenvermessung.Visible = gridMantelvermessung.Visible = btPrev.Visible = btNext.Visible = lbLos.Visible = lbUeber.Visible = lbKriterien.Visible = false;
				lbListe.Visible = true;
				gridGesamtsumme.Visible = true;
			}
			Globals.theApp.ShowWaitCursor(false);
		}

		/// <summary>
		/// Shows one of the pages 0 to 4. A request for a page whose tab button is hidden falls
		/// back to page 0, the total grid.
		/// </summary>
		private void ShowPage(int page)
		{
			if (page == 1 && !btTabRundholz.Visible)
				page = 0;
			if (page == 2 && !btTabSchichtholz.Visible)
				page = 0;
			if (page == 3 && !btTabHoehenvermessung.Visible)
				page = 0;
			if (page == 4 && !btTabMantelvermessung.Visible)
				page = 0;
			if (iPage != page) { 
				iPage = page;
			}
			// Page 0 uses the empty keyboard, and every detail page uses the preview variant.
			if (iPage == 0)
				SetKeyboard(Keyboards.keyb_empty);
			else
				SetKeyboard(Keyboards.keyb_empty_vorschau);
			// ChangeState is given true only for the selected tab's button, so exactly one tab
			// appears active.
			Globals.theApp.ChangeState(btTabGesamtsumme, page == 0);
			Globals.theApp.ChangeState(btTabRundholz, page == 1);
			Globals.theApp.ChangeState(btTabSchichtholz, page == 2);
			Globals.theApp.ChangeState(btTabHoehenvermessung, page == 3);
			Globals.theApp.ChangeState(btTabMantelvermessung, page == 4);
			// Only the chosen page's grid is visible. The price and print buttons belong to the
			// total page only.
			gridGesamtsumme.Visible = page == 0;
			btPreiseingabe.Visible = page == 0;
			btAusdruck.Visible = page == 0;
			gridRundholz.Visible = page == 1;
			gridSchichtholz.Visible = page == 2;
			gridHoehenvermessung.Visible = page == 3;
			gridMantelvermessung.Visible = page == 4;

			// Each detail grid is filled by its Insert method whenever its m_bInsert flag is still
			// false, and then gets focus.
			if (page == 1)
			{
				if (m_bInsertLang == false)
					InsertLang();
				gridRundholz.Focus();
			}
			if (page == 2)
			{
				if (m_bInsertSchicht == false)
					InsertSchicht();
				gridSchichtholz.Focus();
			}
			if (page == 3)
			{
				if (m_bInsertHoehe == false)
					InsertHoehe();
				gridHoehenvermessung.Focus();
			}
			if (page == 4)
			{
				if (m_bInsertMantel == false)
					InsertMantel();
				gridMantelvermessung.Focus();
			}
		}

		/// <summary>
		/// Returns to the form matching iOrigin. Origin 3 sets id_Waldort to -2 and passes Hilf
		/// when it switches back to FormEinstellungen.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if(iOrigin == 0)
				Globals.theApp.SwitchToForm("FormSelFile");
			else if (iOrigin == 1)
				Globals.theApp.SwitchToForm("FormSelLos");
			else if (iOrigin == 2)
				Globals.theApp.SwitchToForm("FormSelPolter");
			else if (iOrigin == 4)
                        	Globals.theApp.SwitchToForm("FormHolz");
			else {
		  		Globals.theApp.id_Waldort = -2;
				Globals.theApp.SwitchToForm("FormEinstellungen", Hilf);
			}
		}

		/// <summary>
		/// The total page has no grid to focus, so focus goes to btEnter.
		/// </summary>
		void btTabGesamtsumme_Click(object sender, EventArgs e)
		{
			ShowPage(0);
			btEnter.Focus();
		}
		/// <summary>
		/// Each detail tab shows its page and then focuses that page's grid again.
		/// </summary>
		void btTabRundholz_Click(object sender, EventArgs e)
		{
			ShowPage(1);
			gridRundholz.Focus();
		}
		void btTabSchichtholz_Click(object sender, EventArgs e)
		{
			ShowPage(2);
			gridSchichtholz.Focus();
		}
		void btTabHoehenvermessung_Click(object sender, EventArgs e)
		{
			ShowPage(3);
			gridHoehenvermessung.Focus();
		}
		void btTabMantelvermessung_Click(object sender, EventArgs e)
		{
			ShowPage(4);
			gridMantelvermessung.Focus();
		}

		/// <summary>
		/// Created on the first portrait "Nr:" cell and reused for later cells, so a new Font is
		/// not created on every customize event.
		/// </summary>
		private Resco.Controls.SmartGrid.Style m_styleNrPortrait = null;

		/// <summary>
		/// Styles data cells only, never header cells. The first of columns 1 to 4 that holds an
		/// empty string decides which sum style is used. For example, a row with column 1 filled
		/// and column 2 empty gets SummeStyle2.
		/// </summary>
		private void gridRundholz_CustomizeCell(object sender, CustomizeCellEventArgs e)
		{
			if (e.Cell.Header == false)
			{
				if (e.Cell.Row.StringData[1] == "")
					e.Cell.Style = gridRundholz.SummeStyle1;
				else if (e.Cell.Row.StringData[2] == "")
					e.Cell.Style = gridRundholz.SummeStyle2;
				else if (e.Cell.Row.StringData[3] == "")
					e.Cell.Style = gridRundholz.SummeStyle3;
				else if (e.Cell.Row.StringData[4] == "")
					e.Cell.Style = gridRundholz.SummeStyle4;
				else if (e.Cell.Text.Contains("Nr:") && Globals.theApp.orientation == Sense.ClassAppBase.Orientation.Portrait)
				{
					// In portrait orientation a cell holding "Nr:" gets a line break after that
					// text. It is drawn in SummeStyle1's font face and style at 70 percent of its
					// size, e.g. 10 pt becomes 7 pt.
					String Help = e.Cell.Text;
					e.Cell.Text = Help.Replace("Nr:", "Nr:\n");
					if (m_styleNrPortrait == null)
					{
						m_styleNrPortrait = new Resco.Controls.SmartGrid.Style();
						m_styleNrPortrait.Font = new Font(gridRundholz.SummeStyle1.Font.Name,gridRundholz.SummeStyle1.Font.Size*0.7f,gridRundholz.SummeStyle1.Font.Style);
					}
					e.Cell.Style = m_styleNrPortrait;
				}
			}
		}
	}
}
