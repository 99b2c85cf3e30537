/*
 * Button, timer and keyboard handlers for the Mantel form, which derives from FormDb and works
 * almost entirely through shared state on Globals.theApp and the XML configuration in
 * Globals.node_konfig. Most navigation buttons share one guard: while search mode (bSuche) is on
 * or Hilf equals 2 they only call PlayHard. Otherwise, usually after CanExit agrees, they set
 * selection fields on Globals.theApp and switch to another form by name. Other handlers add
 * records to dsVorbeldaten from the current field values, flag one of them as MODELL, and toggle
 * AUTO_VB in dsKopfdaten while mirroring it into the Auto-VB config node. AfterSetKeyboard rewires
 * the "." key into a "+1" key for the LOS and POLTER fields.
 */
using System;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using System.Runtime.Remoting;
using Sense;


namespace Rundholz
{
	public partial class FormMantel : FormDb
	{
        #region Handlers
        #region btRundholz_Click
        /// <summary>
        /// Opens FormHolz with idType 1 after CheckDatum(3, 0). The target form's idType must be
        /// set before SwitchToForm so that FormHolz sees the right type when it becomes active.
        /// </summary>
        private void btRundholz_Click(object sender, System.EventArgs e)
		{
            // Shared guard used by most buttons here: in search mode or with Hilf at 2 the click
            // only triggers PlayHard, and no selection state is touched.
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.CheckDatum(3, 0);
                Globals.theApp.formHolz.idType = 1;
                Globals.theApp.SwitchToForm("FormHolz");
                // timer2 is armed only after the switch, so its first Tick, 100 ms later, runs
                // from the message loop once FormHolz is the current form.
                Globals.theApp.formHolz.timer2.Interval = 100;
                Globals.theApp.formHolz.timer2.Enabled = true;
            }
		}
		#endregion
		#region btSchichtholz_Click
		/// <summary>
		/// Same as btRundholz_Click but with idType 2, and without the CheckDatum call or the
		/// FormHolz timer.
		/// </summary>
		private void btSchichtholz_Click(object sender, System.EventArgs e)
		{
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.formHolz.idType = 2;
                Globals.theApp.SwitchToForm("FormHolz");
            }
		}
        #endregion
        #region btHoehenNeu_Click
        /// <summary>
        /// The form is switched first, and then its btNeu_Click is invoked directly with null
        /// sender and event arguments, so that handler must not depend on either argument.
        /// </summary>
        private void btHoehenNeu_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.SwitchToForm("FormSelHoehe");
                Globals.theApp.formSelHoehe.btNeu_Click(null, null);
            }
        }
		#endregion
		#region btHoehenUeber_Click
		/// <summary>
		/// id_Waldort and lPolter are written before the switch because FormSelHoehe reads them
		/// from Globals.theApp once it is shown.
		/// </summary>
		private void btHoehenUeber_Click(object sender, System.EventArgs e)
		{
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.lPolter = 0;
                Globals.theApp.SwitchToForm("FormSelHoehe");
            }
        }
        #endregion
        #region btLosUeber_Click
        /// <summary>
        /// id_Los is set to -1 before FormSelLos is opened, so the selection form starts from that
        /// value rather than from a previously chosen lot.
        /// </summary>
        private void btLosUeber_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = -1;
                Globals.theApp.SwitchToForm("FormSelLos");
            }
        }
        #endregion
        #region btPolterUeber_Click
        /// <summary>
        /// Besides resetting id_Polter, this passes the current LOS value with all spaces removed
        /// to FormSelPolter through Globals.strPolterListe.
        /// </summary>
        private void btPolterUeber_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Polter = -1;
                Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
                Globals.theApp.SwitchToForm("FormSelPolter");
            }
        }
        #endregion
        #region btKopieren_Click
        /// <summary>
        /// Appends a new preset record built from the current fields, with the MODELL flag off.
        /// MoveLast followed by MoveNext puts the cursor one past the last record, and ClearFields
        /// empties the buffer, before CreateVorbel fills it and SaveDs writes it. btModell_Click
        /// uses the same sequence.
        /// </summary>
        private void btKopieren_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.dsVorbeldaten.MoveLast();
			Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
            Globals.theApp.dsVorbeldaten.SaveDs();
            // FillVorbel(2) runs after the save so that the rebuilt preset display includes the
            // new record.
            Globals.theApp.FillVorbel(2);
			Invalidate();
		}
		#endregion
		#region CreateVorbel
		/// <summary>
		/// Fills the dsVorbeldaten field buffer from this form's current values. The caller must
		/// position the dataset and clear its fields first, and must call SaveDs afterwards. Each
		/// value is copied only when the matching text box on formVorbel has a Page other than
		/// 32768 and the source value is present. Text fields must be non-empty, and LOS, LANG and
		/// POLTER must be nonzero after ConvertToInt. Anything skipped keeps the cleared value.
		/// </summary>
		private void CreateVorbel()
		{
			Globals.theApp.formVorbel.idType = 1;
			// Konfig runs after idType is set to 1 and before any Page value is read, because the
			// Page checks below depend on how formVorbel is configured for that type.
			Globals.theApp.formVorbel.Konfig();
            
            // ID_TYPE 1 and the current id_File are always written. These match the filter that
            // btDatensicherung_Click later uses to re-query dsVorbeldaten, so the new record
            // belongs to that result set.
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = 1;
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
            if (Globals.theApp.formVorbel.tbHA.Page != (uint)32768 && !Field("HA").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
			}
            if (Globals.theApp.formVorbel.tbHS.Page != (uint)32768 && !Field("HS").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            }
            if (Globals.theApp.formVorbel.tbSTKL_VON.Page != (uint)32768 && !Field("STKL").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("STKL_VON").strVal = Field("STKL").strVal;
			}
			// STKL_VON and STKL_BIS both take the single STKL value, so a current class of 3
			// becomes the range 3 to 3.
			if (Globals.theApp.formVorbel.tbSTKL_BIS.Page != (uint)32768 && !Field("STKL").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("STKL_BIS").strVal = Field("STKL").strVal;
			}
			if (Globals.theApp.formVorbel.tbGKL.Page != (uint)32768 && !Field("GKL").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
			}
			// A LOS of 0 counts as absent here, so a record created while LOS is 0 keeps the
			// cleared LOS.
			if (Globals.theApp.formVorbel.tbLOS.Page != (uint)32768 && Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0)
            {
				Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
			}
			if (Globals.theApp.formVorbel.tbENTR.Page != (uint)32768 && !Field("ENTR").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            }
            if (Globals.theApp.formVorbel.tbKal.Page != (uint)32768 && !Field("Kal").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            }
            if (Globals.theApp.formVorbel.tbNutz.Page != (uint)32768 && !Field("Nutz").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;
            }
			if (Globals.theApp.formVorbel.tbLANG.Page != (uint)32768 && Globals.theApp.ConvertToInt(Field("LANG").lVal) != 0)
            {
				Globals.theApp.dsVorbeldaten.Field("LANG").lVal = Field("LANG").lVal;
			}
			if (Globals.theApp.formVorbel.tbPOLTER.Page != (uint)32768 && Globals.theApp.ConvertToInt(Field("POLTER").lVal) != 0)
            {
				Globals.theApp.dsVorbeldaten.Field("POLTER").lVal = Field("POLTER").lVal;
			}
			if (Globals.theApp.formVorbel.tbBemerk.Page != (uint)32768 && !Field("Bemerk").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
			}
			if (Globals.theApp.formVorbel.tbWaldort.Page != (uint)32768 && !Field("WO_ID").IsEmpty)
            {
				Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;
			}
			// UUID for Vorbel (create unique UUID)
			Globals.theApp.dsVorbeldaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
		}
		#endregion
		#region btAuto_Click
		/// <summary>
		/// Asks whether presets should be applied automatically, stores the answer in AUTO_VB of
		/// dsKopfdaten, and mirrors it into the configuration. The dialog variant depends on the
		/// stored value: ShowMessageYesNo when AUTO_VB is already 1, otherwise ShowMessageYesNo1.
		/// Yes stores 1, and every other result stores 0.
		/// </summary>
		private void btAuto_Click(object sender, System.EventArgs e)
		{
            // Read loads the current Kopfdaten record so that the AUTO_VB test below sees stored
            // data, not a stale field buffer.
            Globals.theApp.dsKopfdaten.Read();
            DialogResult dlgResult;
			if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1 && Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal != null)
            {
                dlgResult = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
            else
            {
                dlgResult = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
			if (dlgResult == DialogResult.Yes)
			{
				Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
			}
			else
			{
				Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
			}
			Globals.theApp.dsKopfdaten.SaveDs();
			// The old text of the Auto-VB node is kept so that the XML file is written only when
			// the value actually changes. The Daten/Holzdaten/Optionen/Auto-VB path must exist, or
			// the chained SelectSingleNode calls throw.
			string strAuto = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
			if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 && Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal != null)
			{
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
			}
			else
			{
				Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
			}
			if (strAuto != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
			{
				// Example: the stored node is "0" and the user answers Yes. The node becomes "1",
				// differs from strAuto, and the XML is saved. If the user answers No, nothing is
				// written.
				Globals.SaveXml();
			}
            // Focus returns to the form and then to CentralField so that input continues in the
            // central field after the dialog closes.
            Focus();
            CentralField.Focus();
		}
		#endregion
		#region btModell_Click
		/// <summary>
		/// Makes a new record from the current fields the single preset model. The first pass sets
		/// MODELL to 0 and saves on every record that has it at 1. A new record with MODELL 1 is
		/// then appended, and the 1-based position of the flagged record is stored in
		/// m_iVorbModell.
		/// </summary>
		private void btModell_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.dsVorbeldaten.MoveFirst();
			while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                // Read loads each record before its MODELL value is tested and possibly rewritten.
                // The later scans use Load instead and do not call Read.
                Globals.theApp.dsVorbeldaten.Read();
				if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != null)
                {
					Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
				}
				Globals.theApp.dsVorbeldaten.MoveNext();
			}
			Globals.theApp.dsVorbeldaten.MoveLast();
			Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
            Globals.theApp.dsVorbeldaten.SaveDs();
			m_bVorbModell = true;
			if (m_bVorbModell)
			{
				Globals.theApp.dsVorbeldaten.MoveFirst();
				while (!Globals.theApp.dsVorbeldaten.Eof)
                {
					// The position is stored 1-based: a flagged record at Index 4 gives
					// m_iVorbModell 5. If several records carried the flag, the last one scanned
					// wins.
					if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Load("MODELL").lVal != null)
					{
						m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					}
					Globals.theApp.dsVorbeldaten.MoveNext();
				}
			}
            Globals.theApp.FillVorbel(2);
			Refresh();
			m_bVorbModell = true;
			if (m_bVorbModell)
			{
				// The same scan runs again after FillVorbel(2) and Refresh have rebuilt the
				// display, so m_iVorbModell reflects the dataset as it stands at the end of the
				// handler.
				Globals.theApp.dsVorbeldaten.MoveFirst();
				while (!Globals.theApp.dsVorbeldaten.Eof)
                {
					if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Load("MODELL").lVal != null)
					{
						m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					}
					Globals.theApp.dsVorbeldaten.MoveNext();
				}
			}
		}
		#endregion
		#region btModellDel_Click
		/// <summary>
		/// Removes the model flag from every preset record, saving each one that had MODELL 1, then
		/// refreshes the preset display and sets m_bVorbModell to false.
		/// </summary>
		private void btModellDel_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.dsVorbeldaten.MoveFirst();
			while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                Globals.theApp.dsVorbeldaten.Read();
				if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1 && Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != null)
                {
					Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
				}
                Globals.theApp.dsVorbeldaten.MoveNext();
			}
            Globals.theApp.FillVorbel(2);
			Refresh();
            m_bVorbModell = false;
        }
        #endregion
        #region btListenkopf2...6_Click
        /// <summary>
        /// The five Listenkopf buttons differ only in the id_Kopf they set (2 to 6). Each clears
        /// id_Los to 0 before FormKopf is opened.
        /// </summary>
        private void btListenkopf2_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = 0;
                Globals.theApp.id_Kopf = 2;
                Globals.theApp.SwitchToForm("FormKopf");
            }
        }
        private void btListenkopf3_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = 0;
                Globals.theApp.id_Kopf = 3;
                Globals.theApp.SwitchToForm("FormKopf");
            }
        }
        private void btListenkopf4_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = 0;
                Globals.theApp.id_Kopf = 4;
                Globals.theApp.SwitchToForm("FormKopf");
            }
        }
        private void btListenkopf5_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = 0;
                Globals.theApp.id_Kopf = 5;
                Globals.theApp.SwitchToForm("FormKopf");
            }
        }
        private void btListenkopf6_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.id_Los = 0;
                Globals.theApp.id_Kopf = 6;
                Globals.theApp.SwitchToForm("FormKopf");
            }
        }
        #endregion
        #region btSuchen_Click
        /// <summary>
        /// Enters search mode. Setting bSuche makes the guarded buttons above only call PlayHard
        /// until it is cleared elsewhere. Every preview grid keeps its rows, but each row's
        /// StringData is replaced by a new array of column-count nulls, which blanks every cell.
        /// </summary>
        private void btSuchen_Click(object sender, System.EventArgs e)
        {
            bSuche = true;
            lbSuchen.Visible = true;
            lbSuchen.BringToFront();
            for (int i = 0; i < gridPrev.Length; i++)
            {
                for (int iRow = 0; iRow < gridPrev[i].Rows.Count; iRow++)
                {
                    gridPrev[i].Rows[iRow].StringData = new string[gridPrev[i].Columns.Count];
                }
                gridPrev[i].Refresh();
            }
            // The form fields and the Waldort value are also emptied, so the entry fields start
            // blank for the search.
            ClearFields();
            tbWaldort.SetValue((string)null);
            Focus();
            CentralField.Focus();
        }
        #endregion
        #region btUebersicht_Click
        /// <summary>
        /// Unlike most navigation buttons, this one does not call CanExit. It sets id_Waldort to -2
        /// and opens FormEinstellungen with 19; btUmbuchung_Click does the same with 6.
        /// </summary>
        private void btUebersicht_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormEinstellungen", 19);
            }
        }
        #endregion
        #region btUmbuchung_Click
        private void btUmbuchung_Click(object sender, System.EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormEinstellungen", 6);
            }
        }
        #endregion
        #region btAutoEinAus_Click
        /// <summary>
        /// Toggles AUTO_VB without asking. A stored 0 becomes 1, and anything else, including 1 or
        /// a null value, becomes 0. The config node is then written from the saved value and the
        /// XML is always saved, unlike btAuto_Click, which saves only on change.
        /// </summary>
        private void btAutoEinAus_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 0 && Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal != null)
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            }
            else
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            }
            Globals.theApp.dsKopfdaten.SaveDs();
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 && Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal != null)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            }
            else
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            }
            Globals.SaveXml();
            Focus();
            CentralField.Focus();
            // Both Mantel keyboards are refilled through FillAutoVb after the toggle, so their
            // keys are rebuilt from the new setting.
            Globals.theApp.FillAutoVb(Keyboards.keyb_mantel, this);
            Globals.theApp.FillAutoVb(Keyboards.keyb_manteletc, this);
        }
        #endregion
        #region btFavoriten_Click
        /// <summary>
        /// Enters favourites editing mode. bFavoriten is set here and later read by btDel_Click.
        /// The three favourite boxes and tbFav are moved to Left -1000, outside the visible area,
        /// and the preview grids are hidden. tbFav, with the favourites keyboard, becomes
        /// CentralField and receives focus.
        /// </summary>
        private void btFavoriten_Click(object sender, System.EventArgs e)
        {
            bFavoriten = true;
            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;

            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();
            for (int i = 0; i < gridPrev.Length; i++)
            {
                gridPrev[i].Visible = false;
            }

            tbHA_Fav.SetValue((string)null);
            tbHS_Fav.SetValue((string)null);
            tbGKL_Fav.SetValue((string)null);
            tbFav.Keyboard = Keyboards.keyb_mantelfav;
            CentralField = tbFav;
            CentralField.Focus();
            ShowPage();
            // AutoNextPlane is turned off after ShowPage, so input stays on tbFav instead of
            // advancing to the next plane automatically.
            AutoNextPlane = false;
        }
        #endregion
        #region timerGps_Tick
        /// <summary>
        /// One-shot timer: it disables itself first and then refocuses field_before_gps. That field
        /// must be assigned before the timer is enabled.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            timerGps.Enabled = false;
            field_before_gps.Focus();
        }
        #endregion
        #region timerLos_Tick
        /// <summary>
        /// One-shot timer that opens FormKopf with 2. Disabling it first means it fires only once
        /// per activation.
        /// </summary>
        private void timerLos_Tick(object sender, System.EventArgs e)
		{
			timerLos.Enabled = false;
			Globals.theApp.SwitchToForm("FormKopf", 2);
		}
		#endregion
		#region timerPolter_Tick
		/// <summary>
		/// One-shot timer that opens FormPolter with 2, built the same way as timerLos_Tick.
		/// </summary>
		private void timerPolter_Tick(object sender, System.EventArgs e)
		{
			timerPolter.Enabled = false;
			Globals.theApp.SwitchToForm("FormPolter",2);
        }
        #endregion
        #region btFavHaDel_Click
        /// <summary>
        /// After confirmation, removes the Mantel_HA child of the Favoriten config node and refills
        /// the favourites keyboard with FillFav(3, ...). The XML is saved whenever the Favoriten
        /// node exists, even if Mantel_HA was already absent.
        /// </summary>
        private void btFavHaDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA"));
                        Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        #endregion
        #region btFavHsDel_Click
        /// <summary>
        /// Same as btFavHaDel_Click, for the Mantel_HS favourites node.
        /// </summary>
        private void btFavHsDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS"));
                        Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        #endregion
        #region btFavGklDel_Click
        /// <summary>
        /// Same as btFavHaDel_Click, for the Mantel_Gkl favourites node.
        /// </summary>
        private void btFavGklDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl"));
                        Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        #endregion
        #region btLosPlus_Click
        /// <summary>
        /// Increments LOS by one and behaves like a normal entry: Calc("LOS") recomputes dependent
        /// values, then AfterInput finishes the input on tbLOS. A value of 9999999 wraps to 0
        /// first, so the next value is 1; otherwise 41 becomes 42. AfterSetKeyboard points the "."
        /// key at this handler while tbLOS is active.
        /// </summary>
        private void btLosPlus_Click(object sender, System.EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(Field("LOS").lVal) == 9999999)
            {
                Field("LOS").lVal = 0;
            }
            tbLOS.SetValue((long?)(Globals.theApp.ConvertToInt(Field("LOS").lVal) + 1));
            Calc("LOS");
            tbLOS.AfterInput();
        }
        #endregion

        #region btDel_Click
        /// <summary>
        /// The base delete always runs first. Only in favourites mode does a single confirmation
        /// then remove all three Mantel favourite nodes (HA, HS, Gkl), with a keyboard refill after
        /// each removal and one XML save at the end.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            base.btDel_Click(sender, e);
            if (bFavoriten)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA"));
                            Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS"));
                            Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl"));
                            Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
                        }
                        Globals.SaveXml();
                    }
                }
            }
        }
        #endregion
        #region btDatensicherung_Click
        /// <summary>
        /// Runs a manual backup through Sichern(false, "") while keeping the user's place. The
        /// cursor index of each of the six datasets is captured before the backup, five datasets
        /// are re-queried with filters tied to the current file, and every index is restored
        /// afterwards. dsKopfdaten is not re-queried, only repositioned.
        /// </summary>
        private void btDatensicherung_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                int i = Globals.theApp.dsKopfdaten.Index;
                int j = Globals.theApp.dsPolterdaten.Index;
                int k = Globals.theApp.dsLosdaten.Index;
                int l = Globals.theApp.dsWaldortdaten.Index;
                int m = Globals.theApp.dsVorbeldaten.Index;
                int n = Dataset.Index;
                Globals.theApp.Sichern(false, "");
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1");
                // With id_File 7 and lPolter 3, the form's own dataset is reloaded with "ID_FILE =
                // 7 AND ID_TYPE = 1 AND POLTER = 3".
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                // Indexes are restored by position, not by record key, so they point to the same
                // records only if the re-queried sets have the same order and size.
                Globals.theApp.dsKopfdaten.Index = i;
                Globals.theApp.dsPolterdaten.Index = j;
                Globals.theApp.dsLosdaten.Index = k;
                Globals.theApp.dsWaldortdaten.Index = l;
                Globals.theApp.dsVorbeldaten.Index = m;
                Dataset.Index = n;
            }
        }
        #endregion
        #region AfterSetKeyboard
        /// <summary>
        /// The first pass undoes any earlier rewiring: every key showing "." over "+1" goes back to
        /// a plain "." with no Control. Only when tbPOLTER or tbLOS is active is every "." key
        /// relabelled "+1" and bound by name to btPolterPlus or btLosPlus. Refresh(i, this) redraws
        /// each changed key.
        /// </summary>
        protected override void AfterSetKeyboard()
        {
            base.AfterSetKeyboard();
            for (int i = 0; i < ActKeyboard.keys.Length; i++)
            {
                if (ActKeyboard.keys[i].Text1 == "." && ActKeyboard.keys[i].Text2 == "+1")
                {
                    ActKeyboard.keys[i].Text2 = ".";
                    ActKeyboard.keys[i].Control = null;
                    ActKeyboard.Refresh(i, this);
                }
            }
            if (ActField == tbPOLTER || ActField == tbLOS)
            {
                if (ActKeyboard != null)
                {
                    for (int i = 0; i < ActKeyboard.keys.Length; i++)
                    {
                        if (ActKeyboard.keys[i].Text1 == ".")
                        {
                            ActKeyboard.keys[i].Text2 = "+1";
                            if (ActField == tbPOLTER)
                            {
                                ActKeyboard.keys[i].Control = "btPolterPlus";
                            }
                            if (ActField == tbLOS)
                            {
                                ActKeyboard.keys[i].Control = "btLosPlus";
                            }
                            ActKeyboard.Refresh(i, this);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region CODE

        #region Dispose
        /// <summary>
        /// Releases the designer's components only on an explicit dispose (disposing true).
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
        }
        #endregion

        #endregion
    }
}
