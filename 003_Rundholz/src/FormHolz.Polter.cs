/*
 * Part of the FormHolz form, covering tasks around the current record. NewPolter and NewNf look up
 * a POLTER or NF number in the shared datasets on Globals.theApp and create a record for it if
 * none exists. Other handlers delete records, including whole Klammerstamm groups; move to the
 * first record or start a new entry; and write preset (Vorbel) records and model records from the
 * current field values. The methods share the record cursors of these datasets, and several test
 * Eof to mean "not found", so cursor order matters. Form switches are deferred to one-shot timers
 * that NewPolter and NewNf start.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Summary description for FormHolz
    /// </summary>
    public partial class FormHolz : Sense.FormDb
    {
        /// <summary>
        /// Ensures a Polter record exists for lPolter in the current file. It returns true only
        /// when a new record was created and the user goes straight on to edit it. A null or zero
        /// number, or one that already exists, returns false. Declining the edit also returns
        /// false, after the POLTER box may be set to the next free number.
        /// </summary>
        private bool NewPolter(long? lPolter)
        {
            if (lPolter != null && lPolter != 0)
            {
                // When no Polter list is in use and a Los is set, the dataset is first narrowed to
                // the current file and Los. The search below then only finds Polter numbers within
                // that Los.
                if (Globals.bPolterListe == false && Globals.theApp.lLos != null)
                {
                    Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                }
                Globals.theApp.dsPolterdaten.MoveFirst();
                long? dbNF = 0;
                // Linear scan that stops on the first record whose POLTER equals lPolter. Falling
                // through to Eof means the number is new.
                while (Globals.theApp.dsPolterdaten.Eof == false)
                {
                    long nId = (long)Globals.theApp.dsPolterdaten.Identity;
                    dbNF = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
                    if (lPolter == dbNF)
                    {
                        break;
                    }
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                if (Globals.theApp.dsPolterdaten.Eof)
                {
                    // Every existing record gets LAST 0, so among the records visited only the
                    // record created below ends up with LAST 1.
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                    // The new values are set while the cursor stands at Eof after the loop.
                    // btKopieren_Click reaches the same position with MoveLast and MoveNext before
                    // it saves a new record.
                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    if (Globals.bPolterListe == false)
                    {
                        Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;
                    }
                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
                    // GRUPPE is taken from tcGRUPPE[0] for type 1 and from tcGRUPPE[1] for type 2.
                    // Any other m_bType leaves it as it is.
                    if (m_bType == 1)
                    {
                        Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
                    }
                    if (m_bType == 2)
                    {
                        Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[1];
                    }
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;

                    // The form's GPS values are copied only if both boxes are enabled and neither
                    // has Page 32768. Otherwise the new Polter gets null coordinates.
                    if (tbLATITUDE.Page != 32768 && tbLONGITUDE.Page != 32768 && tbLATITUDE.Enabled == true && tbLONGITUDE.Enabled == true)
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                    }
                    else
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                    }

                    Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1;
                    DateTime dNow = DateTime.Now;
                    // Builds a zero-padded day.month.year string. For example, day 5 and month 3
                    // give "05.03." followed by the four-digit year.
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dNow.Day, dNow.Month, dNow.Year);
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;
                    // Konfig and PresetPolter run before SaveDs, so anything they write into the
                    // fields is stored with the new record.
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();
                    Globals.theApp.dsPolterdaten.SaveDs();
                    Globals.theApp.FillPolter();
                    // After FillPolter the cursor is moved to the last record. Its Identity then
                    // becomes id_Polter below.
                    Globals.theApp.dsPolterdaten.MoveLast();
                    // An iFragePolter of 1 skips the question and always goes on to editing. A
                    // value of 0 asks the user. Any other value behaves like answering No.
                    if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
                        // The new Polter is remembered as SEL_POL. With a Polter list it goes into
                        // the Kopfdaten record. Otherwise it goes into the Losdaten record whose
                        // LOS matches this form's LOS. If no Los matches, nothing is stored.
                        if (Globals.bPolterListe)
                        {
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsKopfdaten.SaveDs();
                        }
                        else
                        {
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
                            {
                                long? dbl = Globals.theApp.dsLosdaten.Load("LOS").lVal;
                                long? db = Field("LOS").lVal;
                                if (dbl == db)
                                {
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                                    Globals.theApp.dsLosdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                        }
                        // The switch to FormPolter happens on the timer tick rather than here,
                        // after this handler has returned.
                        timerPolter.Enabled = true;
                        return true;
                    }
                    else
                    {
                        // Only for ID_TYPE 2 is the POLTER box refilled with m_lNextPol() when the
                        // user declines editing.
                        if (Field("ID_TYPE").lVal == 2)
                        {
                            tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                        }
                        CentralField.Focus();
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Ensures an NF record exists for lNummernfolge. When a record is created, the method
        /// opens FormNf and returns. In every other case (null, zero or an existing number) it goes
        /// on to NewLos with the current Los.
        /// </summary>
        private void NewNf(long? lNummernfolge)
        {
            if (lNummernfolge != null && lNummernfolge != 0)
            {
                Globals.theApp.dsNFdaten.MoveFirst();
                long? db = 0;
                while (Globals.theApp.dsNFdaten.Eof == false)
                {
                    long nId = (long)Globals.theApp.dsNFdaten.Identity;
                    db = Globals.theApp.dsNFdaten.Load("NF").lVal;
                    if (lNummernfolge == db)
                    {
                        break;
                    }
                    Globals.theApp.dsNFdaten.MoveNext();
                }
                if (Globals.theApp.dsNFdaten.Eof)
                {
                    // ClearFields runs with the cursor at Eof before the new record's fields are
                    // filled, the same pattern btKopieren_Click uses before saving a new record.
                    Globals.theApp.dsNFdaten.ClearFields();
                    Globals.theApp.dsNFdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsNFdaten.Field("NF").lVal = lNummernfolge;
                    Globals.theApp.dsNFdaten.Field("NF1").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF2").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF3").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF4").strVal = null;
                    Globals.theApp.dsNFdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    Globals.theApp.dsNFdaten.Field("DU_STAT").lVal = 0;
                    Globals.theApp.formNf.Konfig();
                    Globals.theApp.formNf.PresetNummernfolge();
                    Globals.theApp.dsNFdaten.SaveDs();
                    Globals.theApp.FillNummernfolgen();
                    Globals.theApp.dsNFdaten.MoveLast();
                    // The cursor is moved to the last record after FillNummernfolgen, and that
                    // record's Identity is stored both as id_Nummernfolge and as SEL_NF in
                    // Kopfdaten.
                    Globals.theApp.id_Nummernfolge = Globals.theApp.dsNFdaten.Identity;
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
                    Globals.theApp.dsKopfdaten.SaveDs();
                    // The form is switched here at once and timerNf switches again on its tick.
                    Globals.theApp.SwitchToForm("FormNf", 1);
                    timerNf.Enabled = true;
                    return;
                }
            }
            NewLos(Globals.theApp.lLos);
        }
        /// <summary>
        /// Both Waldort buttons set WOWahl to 1 before opening the Waldort selection form.
        /// </summary>
        private void btWoWahl_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.WOWahl = 1;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }
        private void btWaldort_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.WOWahl = 1;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }
        /// <summary>
        /// Deletes the current record after confirmation, together with its Klammerstamm group when
        /// KLST_N is 1 or 2 (only for m_bType 1). It then removes the Polter if no other record
        /// still uses it, may step back the Holznummer counter, and repositions the form. In search
        /// mode, or at Eof, it only plays the error sound.
        /// </summary>
        private void btLoeschen_Click(object sender, System.EventArgs e)
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            if (!Dataset.Eof)
            {
                bool bDel = false;
                bool bKlst = false;
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) == DialogResult.Yes)
                {
                    if (m_bType == 1)
                    {
                        // KLST_N 1 or 2 deletes the whole group. The user must confirm a second
                        // time with a separate dialog call.
                        if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 1 || Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                        {
                            if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Dieses Löschen bewirkt das Löschen des gesamten Klammerstammes! Trotzdem fortsetzen?")) == DialogResult.Yes)
                            {
                                // From a record with KLST_N 2 the cursor steps back one record
                                // before deleting. Only one step back is taken.
                                if(Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                                {
                                    MovePrev();
                                }
                                // Deletes records as long as the next record has KLST_N above 1.
                                // Trace: records with KLST_N 1, 2, 0 and the cursor on 2 →
                                // MovePrev to 1 → delete 1, read 2 → delete 2, read 0 → stop. The
                                // record with 0 is kept.
                                do {
                                    Dataset.DeleteDs();
                                    if (!Dataset.Eof)
                                    {
                                        Globals.theApp.dsHolzdaten.Read();
                                    }
                                }while(!Dataset.Eof && Globals.theApp.ConvertToInt(Globals.theApp.dsHolzdaten.Field("KLST_N").lVal) > 1) ;

                                bDel = true;
                            }
                        }
                        else
                        {
                            // A KLST_N above 2 deletes just this one record but sets bKlst. That
                            // keeps the Holznummer counter from being stepped back further down.
                            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 2)
                            {
                                bKlst = true;
                            }

                            Dataset.DeleteDs();
                            bDel = true;
                        }
                    }
                    else
                    {
                        if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 2)
                        {
                            bKlst = true;
                        }

                        Dataset.DeleteDs();
                        bDel = true;
                    }


                    if (bDel)
                    {
                        // For m_bType 2 the Polter is always deleted. For other types it is
                        // deleted only when no other record at a different index carries the same
                        // POLTER.
                        if (m_bType == 2)
                        {
                            Globals.theApp.DeletePolter(Field("POLTER").lVal);
                        }
                        else
                        {
                            // The scan moves the dataset cursor, so the index is saved here and
                            // restored at the end. The comparison value comes from
                            // Field("POLTER"), which the scan does not reload.
                            int iIndex = Dataset.Index;
                            Dataset.MoveFirst();
                            while (!Dataset.Eof)
                            {
                                if (Globals.theApp.ConvertToLong(Dataset.Load("POLTER").lVal) == Globals.theApp.ConvertToLong(Field("POLTER").lVal))
                                {
                                    if (Dataset.Index != iIndex)
                                    {
                                        break;
                                    }
                                }
                                Dataset.MoveNext();
                            }
                            if (Dataset.Eof)
                            {
                                Globals.theApp.DeletePolter(Field("POLTER").lVal);
                            }
                            Dataset.Index = iIndex;
                        }
                    }
                    // Eof after deletion means the last record was removed.
                    if (Dataset.Eof)
                    {
                        if (idType == 1)
                        {
                            // Under those conditions the counter is stepped back when the deleted
                            // HNr equals lHolznummer. For example, a counter of 57 with HNr 57
                            // becomes 56 and is saved.
                            if (Globals.theApp.lHnrOn == 0)
                            {
                                if (Globals.theApp.lHolznummer == Field("HNr").lVal)
                                {
                                    if (!bKlst)
                                    {
                                        Globals.theApp.lHolznummer = Globals.theApp.lHolznummer - 1;
                                        SaveHolznummer();
                                    }
                                }
                            }
                        }

                        // With no records left the dialog is reset. Otherwise the new last record
                        // is read into the fields and the cursor is put back to Eof before
                        // OnButtonEnde.
                        if (Dataset.RecordCount == 0)
                        {
                            InitDialog();
                        }
                        else
                        {
                            Dataset.MovePrev();
                            Dataset.Read();
                            Dataset.MoveNext();
                            OnButtonEnde();
                        }
                        return;
                    }
                    else
                    {
                        // The cursor is still on a record, so that record is shown.
                        Read();
                    }
                }
            }
            else
            {
                Globals.theApp.PlayHard();
            }
            CentralField.Focus();
        }
        /// <summary>
        /// Jumps to the first record. This is blocked in search and favourites mode.
        /// </summary>
        private void btAnfang_Click(object sender, System.EventArgs e)
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
            CleanKlst();

            // Each row of every preview grid gets a new empty string array sized to its column
            // count, which clears the previous values before the first record is read.
            for (int iGrid = 0; iGrid < gridPrev.Length; iGrid++)
            {
                for (int iIndex = 0; iIndex < gridPrev[iGrid].Rows.Count; iIndex++)
                {
                    gridPrev[iGrid].Rows[iIndex].StringData = new string[gridPrev[iGrid].Columns.Count];
                }
                gridPrev[iGrid].Refresh();
            }

            Dataset.MoveFirst();
            // An empty dataset leaves the cursor at Eof, so only the error sound plays.
            if (Dataset.Eof)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                Read();
            }
            SetKeyboard(Keyboard);
        }
        /// <summary>
        /// Leaves the current record for a fresh entry through CleanKlst and InitDialog. This is
        /// blocked in search and favourites mode.
        /// </summary>
        private void btEnde_Click(object sender, System.EventArgs e)
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
            // Focus moves to btEnter before the dialog is reset.
            btEnter.Focus();
            CleanKlst();
            InitDialog();
        }
        private void btTastatur_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.NotAvailable();
        }
        /// <summary>
        /// The timers below are one-shot: each disables itself first, so a single enable leads to
        /// exactly one focus change or form switch.
        /// </summary>
        private void timerHNr_Tick(object sender, System.EventArgs e)
        {
            timerHNr.Enabled = false;
            tbHNr.Focus();
        }
        private void timerLos_Tick(object sender, System.EventArgs e)
        {
            timerLos.Enabled = false;
            Globals.theApp.SwitchToForm("FormKopf", 1);
        }
        private void timerPolter_Tick(object sender, System.EventArgs e)
        {
            timerPolter.Enabled = false;
            Globals.theApp.SwitchToForm("FormPolter", 1);
        }
        private void timerNf_Tick(object sender, System.EventArgs e)
        {
            timerNf.Enabled = false;
            Globals.theApp.SwitchToForm("FormNf", 1);
        }
        /// <summary>
        /// When the previous record already has a POLTER, the user is asked whether to start a new
        /// Polter. If they agree, the next number is entered and recalculated.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            timer2.Enabled = false;
            if (Globals.bFragePolterNeu && Dataset.Bof == false)
            {
                // The cursor steps back to peek at the previous POLTER and then steps forward
                // again, so it ends on the record it started on. The Bof check keeps the step back
                // from running off the start.
                Dataset.MovePrev();
                bool bNewPol = Dataset.Load("POLTER").IsEmpty;
                Dataset.MoveNext();
                if (!bNewPol)
                {
                    if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter?")) == DialogResult.Yes)
                    {
                        tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                        Calc("POLTER");
                        tbPOLTER.Focus();
                    }
                }
            }
        }
       
        /// <summary>
        /// Fills the fields of the dataset cursor's current record in dsVorbeldaten from the
        /// current record. It does not move the cursor or save. Callers first place the cursor at
        /// Eof with ClearFields and afterwards set MODELL and call SaveDs.
        /// </summary>
        private void CreateVorbel()
        {
            Globals.theApp.formVorbel.idType = idType;
            Globals.theApp.formVorbel.Konfig();
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = Field("ID_TYPE").lVal;
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
            // Each value is copied only if its box on formVorbel does not have Page 32768 and the
            // source is non-empty. For numeric fields the source must be non-zero after
            // ConvertToInt.
            if (Globals.theApp.formVorbel.tbHA.Page != 32768 && !Field("HA").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
            if (Globals.theApp.formVorbel.tbHS.Page != 32768 && !Field("HS").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            if (Globals.theApp.formVorbel.tbGKL.Page != 32768 && !Field("GKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
            if (Globals.theApp.formVorbel.tbLOS.Page != 32768 && Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
            if (Globals.theApp.formVorbel.tbENTR.Page != 32768 && !Field("ENTR").IsEmpty) Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            if (Globals.theApp.formVorbel.tbKal.Page != 32768 && !Field("Kal").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            if (Globals.theApp.formVorbel.tbNutz.Page != 32768 && !Field("Nutz").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;

            // ID_TYPE 1 copies Stärkeklasse (STKL, into both STKL_VON and STKL_BIS), LANG and
            // POLTER. ID_TYPE 2 copies AHL and UFakt. Other types copy neither set.
            switch (Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal))
            {
                case 1:
                    if (Globals.theApp.formVorbel.tbSTKL_VON.Page != 32768 && !Field("STKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("STKL_VON").strVal = Field("STKL").strVal;
                    if (Globals.theApp.formVorbel.tbSTKL_BIS.Page != 32768 && !Field("STKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("STKL_BIS").strVal = Field("STKL").strVal;
                    if (Globals.theApp.formVorbel.tbLANG.Page != 32768 && Globals.theApp.ConvertToInt(Field("LANG").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("LANG").lVal = Field("LANG").lVal;
                    if (Globals.theApp.formVorbel.tbPOLTER.Page != 32768 && Globals.theApp.ConvertToInt(Field("POLTER").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("POLTER").lVal = Field("POLTER").lVal;
                    break;
                case 2:
                    if (Globals.theApp.formVorbel.tbAHL.Page != 32768 && Globals.theApp.ConvertToInt(Field("AHL").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("AHL").lVal = Field("AHL").lVal;
                    if (Globals.theApp.formVorbel.tbUFakt.Page != 32768 && Globals.theApp.ConvertToInt(Field("UFakt").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("UFakt").lVal = Field("UFakt").lVal;
                    break;
            }

            if (Globals.theApp.formVorbel.tbBemerk.Page != 32768 && !Field("Bemerk").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
            if (Globals.theApp.formVorbel.tbWaldort.Page != 32768 && !Field("WO_ID").IsEmpty) Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;
            // Every preset record created this way gets a fresh UUID.
            Globals.theApp.dsVorbeldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Stores the current values as a new preset record with MODELL 0. It then refreshes the
        /// preset list.
        /// </summary>
        private void btKopieren_Click(object sender, EventArgs e)
        {
            // MoveLast followed by MoveNext leaves the cursor at Eof, and ClearFields empties the
            // fields before they are filled.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();

            CreateVorbel();

            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
            Globals.theApp.dsVorbeldaten.SaveDs();

            Globals.theApp.FillVorbel(1);
            Invalidate();
        }

        /// <summary>
        /// Asks whether presets should be applied automatically based on HA, HS, Gkl, Stkl and
        /// Länge. The answer is stored as AUTO_VB 1 or 0 in Kopfdaten and mirrored into the XML
        /// configuration.
        /// </summary>
        private void btAuto_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            DialogResult r;
            // Which of the two dialog calls is used depends on the stored AUTO_VB value.
            if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1) 
            { 
                r = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
            else 
            { 
                r = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
            if (r == DialogResult.Yes)
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            }
            else
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            }
            Globals.theApp.dsKopfdaten.SaveDs();

            // The old text of the Daten/Holzdaten/Optionen/Auto-VB node is kept, so the
            // configuration is written with SaveXml only when the value actually changed.
            string sOld = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            }
            else
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            }
            if (sOld != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
            {
                Globals.SaveXml();
            }

            
            // Focus passes through btEnter before it returns to CentralField.
            btEnter.Focus();
            CentralField.Focus();
        }
        /// <summary>
        /// Turns the current values into the one model preset. The MODELL flag is cleared on every
        /// existing preset record. A new record with MODELL 1 is then saved, and m_iVorbModell
        /// receives that record's one-based position.
        /// </summary>
        private void btModell_Click(object sender, EventArgs e)
        {
            // alle evtl. vorhandenen Modelle löschen. Es darf nur noch 1 Modell (aktuelles) geben
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while(Globals.theApp.dsVorbeldaten.Eof == false)
            {
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }

            // aktuelles Modell erzeugen, also aus Vorbelegung, wenn auf Modell geschaltet wurde
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();

            CreateVorbel();
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
            Globals.theApp.dsVorbeldaten.SaveDs();

            m_bVorbModell = true;

            if(m_bVorbModell)
            {
                // The scan stores Index + 1 for each record with MODELL 1. For example, a model
                // record at index 4 gives m_iVorbModell 5.
                Globals.theApp.dsVorbeldaten.MoveFirst();
                while(Globals.theApp.dsVorbeldaten.Eof == false)
                {
                    if(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                    {
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    }
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
            }
            Globals.theApp.FillVorbel(1);
            Refresh();
            m_bVorbModell = true;
            if (m_bVorbModell)
            {
                Globals.theApp.dsVorbeldaten.MoveFirst();
                while (Globals.theApp.dsVorbeldaten.Eof == false)
                {
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                    {
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    }
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
            }
        }
        /// <summary>
        /// Clears the MODELL flag on every preset record, refreshes the list and sets m_bVorbModell
        /// to false. No preset record is deleted.
        /// </summary>
        private void btModellDel_Click(object sender, EventArgs e)
        {
            // alle evtl. vorhandenen Modelle löschen. Es darf nur noch 1 Modell (aktuelles) geben
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (Globals.theApp.dsVorbeldaten.Eof == false)
            {
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }

            Globals.theApp.FillVorbel(1);
            Refresh();
            m_bVorbModell = false;

        }

        /// <summary>
        /// Opens the Waldort form for a new entry, with id_Waldort set to -1. This is blocked in
        /// search mode.
        /// </summary>
        private void btWoNeu_Click(object sender, EventArgs e)
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            Globals.theApp.WOWahl = 1;
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
        }
        /// <summary>
        /// Maps a configured field name to its text box and label on this form through the ref
        /// parameters. A name that matches no case leaves both unchanged. "CalcFlag" sets only the
        /// field and leaves the label as passed in.
        /// </summary>
        public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
        {
            switch (name)
            {
                case "Holznummer":
                    field = tbHNr;
                    label = lbHNr;
                    break;
                case "Klammerstamm":
                    field = tbKLST_A;
                    label = lbKLST_A;
                    break;
                case "Holzart":
                    field = tbHA;
                    label = lbHA;
                    break;
                case "Holzsorte":
                    field = tbHS;
                    label = lbHS;
                    break;
                case "Güte":
                    field = tbGKL;
                    label = lbGKL;
                    break;
                case "Länge":
                    field = tbLANG;
                    label = lbLANG;
                    break;
                case "Durchmesser":
                    field = tbDM;
                    label = lbDM;
                    break;
                case "Raummeter":
                    field = tbRM;
                    label = lbRM;
                    break;
                case "Umrechnungsfaktor":
                    field = tbUFakt;
                    label = lbUFakt;
                    break;
                case "Stärkeklasse":
                    field = tbSTKL;
                    label = lbSTKL;
                    break;
                case "Festmeter":
                    field = tbFM;
                    label = lbFM;
                    break;
                case "Los":
                    field = tbLOS;
                    label = lbLOS;
                    break;
                case "NF":
                    field = tbNF;
                    label = lbNF;
                    break;
                case "Polter":
                    field = tbPOLTER;
                    label = lbPOLTER;
                    break;
                case "Stück":
                    field = tbSTUECK;
                    label = lbSTUECK;
                    break;
                case "AHL":
                    field = tbAHL;
                    label = lbAHL;
                    break;
                case "Entrindung":
                    field = tbENTR;
                    label = lbENTR;
                    break;
                case "Rindenabzug":
                    field = tbRiAb;
                    label = lbRiAb;
                    break;
                case "RiAbz-oKomma":
                    field = tbRiAbzoKomma;
                    label = lbRiAbzoKomma;
                    break;
                case "Entr-Einheit":
                    field = tbRiAbArt;
                    label = lbRiAbArt;
                    break;
                case "Kalamität":
                    field = tbKal;
                    label = lbKal;
                    break;
                case "Nutzungsart":
                    field = tbNutz;
                    label = lbNutz;
                    break;
                case "Bemerkung":
                    field = tbBemerk;
                    label = lbBemerk;
                    break;
                case "Einzelpreis":
                    field = tbPreis;
                    label = lbPreis;
                    break;
                case "Frei1":
                    field = tbFrei1;
                    label = lbFrei1;
                    break;
                case "Frei2":
                    field = tbFrei2;
                    label = lbFrei2;
                    break;
                case "Frei3":
                    field = tbFrei3;
                    label = lbFrei3;
                    break;
                case "CalcFlag":
                    field = tbBem_Flag;
                    break;
                case "GPS-Breite":
                    field = tbLATITUDE;
                    label = lbLATITUDE;
                    break;
                case "GPS-Länge":
                    field = tbLONGITUDE;
                    label = lbLONGITUDE;
                    break;
                case "Waldort":
                    field = tbWaldort;
                    label = lbWaldort;
                    break;

            }
        }
    }
}
