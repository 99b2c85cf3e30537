/*
 * Prepares, restores and reacts to the entry fields of the FormHolz record form. SetDatBuf fills
 * the buffer for a new record: it carries values over from the current buffer or sets first-record
 * defaults, then clears the per-record fields and moves the KLST_N sequence on. Read redoes the
 * derived display state after an existing record is loaded. FieldEntered turns entry into
 * particular fields into actions such as toggles, dialogs and GPS reception, and ModalAction takes
 * over the result when the GPS dialog returns. The methods share m_HS_Offset, m_bType, bKlst,
 * bKlstManu, bGpsEingabe and field_before_gps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using OpenNETCF.Windows.Forms;
using OpenNETCF.Net.Ftp;
using Resco.Controls.SmartGrid;
using Sense;


using Convert = System.Convert; // Override der VB Convert Klasse

namespace Rundholz
{
    public partial class FormHolz : FormDb
    {
        /// <summary>
        /// Fills the field buffer for the next record and ends with focus on CentralField. When
        /// Dataset.Bof is false, defaults come from the values still in the buffer. Otherwise the
        /// file id, type and start values are set fresh. Both paths then clear the measurement
        /// fields and work out the KLST_N state.
        /// </summary>
        private void SetDatBuf()
        {
            if (!Dataset.Bof)
            {
                if (Field("ID_TYPE").lVal != 2 || (Field("ID_TYPE").lVal == null))
                {
                    // HNr is proposed only while lHnrOn is 0; any other value writes 0 into HNr.
                    if (Globals.theApp.lHnrOn == 0)
                    {
                        // When NF is above 0, the counter is first synced to the HNr still in the
                        // buffer, so the proposal follows the last saved number.
                        if (Globals.theApp.ConvertToInt(Field("NF").lVal) > 0)
                        {
                            Globals.theApp.lHolznummer = Field("HNr").lVal;
                        }

                        // Proposes the next number and wraps to 1 at the limit or on null, e.g. 41
                        // gives 42 and 9999999 gives 1.
                        if ((Globals.theApp.lHolznummer < 9999999) & (Globals.theApp.lHolznummer != null))
                        {
                            tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                        }
                        else
                        {
                            tbHNr.SetValue(1);
                        }
                    }
                    else
                    {
                        tbHNr.SetValue(0);
                    }
                }
                // Looks up the HS entry and falls back to HS_HAUPT when HS gives -1; the offset
                // indexes tcHS_Einheit at the next step.
                m_HS_Offset = Globals.theApp.HS_Offset(Field("HS").strVal, idType);
                if (m_HS_Offset == -1)
                {
                    m_HS_Offset = Globals.theApp.HS_Offset(Field("HS_HAUPT").strVal, idType);
                }

                SetHsEinheit(Globals.tcHS_Einheit[(int)m_HS_Offset]);
                // Polter data is narrowed to this file and LOS only outside Polter-list mode and
                // only when LOS has a value.
                if (!Globals.bPolterListe && !Field("LOS").IsEmpty)
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
                }
            }
            else
            {
                Field("ID_FILE").lVal = Globals.theApp.id_File;
                Field("ID_TYPE").lVal = idType;

                // First-record defaults: the first tcHS_KB entry, unit "RM", the first tcENTR
                // value and "c" for RiAbArt.
                m_HS_Offset = Globals.theApp.HS_Offset(Globals.tcHS_KB[0], idType);
                SetHsEinheit("RM");
                tbENTR.SetValue(Globals.tcENTR[0]);
                tbRiAbArt.SetValue("c");
                if (Field("ID_TYPE").lVal == 1)
                {
                    if (Globals.theApp.lHnrOn == 0)
                    {
                        if (Globals.theApp.lHolznummer < 9999999 && Globals.theApp.lHolznummer != null)
                        {
                            tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                        }
                        else
                        {
                            tbHNr.SetValue(1);
                        }
                    }
                    else
                    {
                        tbHNr.SetValue(0);
                    }

                    // The next Polter number is only set when tbPOLTER's Page is not 32768, it is
                    // enabled and its FieldTest is WithDef or Definitiv.
                    if (tbPOLTER.Page != 32768 && tbPOLTER.Enabled)
                    {
                        if (tbPOLTER.FieldTest == TestFlags.WithDef || tbPOLTER.FieldTest == TestFlags.Definitiv)
                        {
                            tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                        }
                    }
                }
                // WO_ID set here is replaced further down by LAST_WO from dsKopfdaten.
                Field("KLST_N").lVal = 0;
                tbKLST_A.SetValue(" ");
                tbSTUECK.Enabled = this.bStueckEnabled;

                Field("WO_ID").lVal = 0;
                Field("Schaetz").lVal = 0;
                Field("LATITUDE").strVal = null;
                Field("LONGITUDE").strVal = null;

            }

            // Cached as a byte for the STKL check below and used by other members of the class.
            m_bType = (byte)Field("ID_TYPE").lVal;

            // Type 2 gets a new Polter number and 0 pieces; every other type starts with 1 piece.
            if (Field("ID_TYPE").lVal == 2 && (Field("ID_TYPE").lVal != null))
            {
                tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                tbSTUECK.SetValue(0);
            }
            else
            {
                // With tbFM disabled, estimate mode can't be edited, so Schaetz is cleared.
                if (!tbFM.Enabled)
                {
                    Field("Schaetz").lVal = 0;
                }

                tbSTUECK.SetValue(1);
            }
            tbDM.SetValue(0);
            tbRM.SetValue(0);
            tbFM.SetValue(0);
            tbRiAb.SetValue(0);
            // Uses the same RiAb divided by 100 as Read, so both paths show RiAbzoKomma the same
            // way.
            tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
            tbBemerk.SetValue("");
            tbPreis.SetValue(0);
            tbBem_Flag.SetValue(" ");
            Field("ABZUG_CM").lVal = 0;
            Field("ABZUG_PER").lVal = 0;
            Field("DU_STAT").lVal = 0;
            // For type 1, STKL is cleared unless m_bGruppe is 4 or the record is in estimate mode
            // (Schaetz not 0).
            if (m_bType == 1 && (m_bGruppe != 4 && Globals.theApp.ConvertToInt(Field("Schaetz").lVal) == 0))
            {
                tbSTKL.SetValue("");
            }

            // KLST_N moves from 1 to 2, and from 2 to 3 only while bKlst is set; any other state
            // falls back to 0. In states 2 and 3 the record repeats lHolznummer without adding 1,
            // locks STUECK at 0 and moves GKL one grade on. For example A or AR becomes B, B or BR
            // becomes C, C becomes D, and any other grade stays.
            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 1)
            {
                this.Field("KLST_N").lVal = 2;
                tbKLST_A.SetValue("F");
                tbSTUECK.SetValue(0);
                tbSTUECK.Enabled = false;
                tbHNr.SetValue(Globals.theApp.lHolznummer);
                if ((Field("GKL").GetNoSpacesValue() == "A") || (Field("GKL").GetNoSpacesValue() == "AR"))
                {
                    tbGKL.SetValue("B");
                }
                else if ((Field("GKL").GetNoSpacesValue() == "B") || (Field("GKL").GetNoSpacesValue() == "BR"))
                {
                    tbGKL.SetValue("C");
                }
                else if ((Field("GKL").GetNoSpacesValue() == "C"))
                {
                    tbGKL.SetValue("D");
                }
            }
            else if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
            {
                if (this.bKlst)
                {
                    this.Field("KLST_N").lVal = 3;
                    tbKLST_A.SetValue("F");
                    tbSTUECK.SetValue(0);
                    tbSTUECK.Enabled = false;
                    tbHNr.SetValue(Globals.theApp.lHolznummer);

                    if ((Field("GKL").GetNoSpacesValue() == "A") || (Field("GKL").GetNoSpacesValue() == "AR"))
                    {
                        tbGKL.SetValue("B");
                    }
                    else if ((Field("GKL").GetNoSpacesValue() == "B") || (Field("GKL").GetNoSpacesValue() == "BR"))
                    {
                        tbGKL.SetValue("C");
                    }
                    else if ((Field("GKL").GetNoSpacesValue() == "C"))
                    {
                        tbGKL.SetValue("D");
                    }
                }
                else
                {
                    this.Field("KLST_N").lVal = 0;
                    tbKLST_A.SetValue(" ");
                    tbSTUECK.Enabled = this.bStueckEnabled;
                }
            }
            else
            {
                Field("KLST_N").lVal = 0;
                tbKLST_A.SetValue(" ");
                tbSTUECK.Enabled = this.bStueckEnabled;
            }
            // Both flags are reset so they apply to one record only.
            bKlstManu = false;
            bKlst = false;

            Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
            SetWaldort();
            // The preset model is written straight into the field and then recalculated through
            // Calc.
            if (m_bVorbModell)
            {
                tbVORBEL_N.DbField.lVal = m_iVorbModell;
                Calc("VORBEL_N_1");
            }
            // When HS has moved away from HS_HAUPT, HS is reset to HS_HAUPT.
            if (Field("HS_HAUPT").GetFormatedValue() != Field("HS").GetFormatedValue())
            {
                tbHS.SetValue(Field("HS_HAUPT").GetFormatedValue());
                Calc("HS");
                // At Eof the cursor walks back to the nearest record with a non-empty GKL and
                // copies it. MoveLast plus MoveNext then puts the cursor back past the last
                // record.
                if (Dataset.Eof)
                {
                    while (!Dataset.Bof)
                    {
                        Dataset.MovePrev();
                        if (!Dataset.Load("GKL").IsEmpty)
                        {
                            tbGKL.SetValue(Dataset.Load("GKL").strVal);
                            break;
                        }
                    }
                    if (!Dataset.Eof)
                    {
                        Dataset.MoveLast();
                        Dataset.MoveNext();
                    }
                }
            }
            Calc("HNr");
            Calc("ENTR");
            ChangeDSType(false);
            // Each buffer gets its own new GUID.
            Field("UUID").strVal = System.Guid.NewGuid().ToString();

            // For type 1, the very first record (RecordCount 0) takes the first tcHS_Haupt entry
            // when the KLUPPE setting is 1.
            if (idType == 1)
            {
                if (Dataset.RecordCount == 0)
                {
                    if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
                    {
                        tbHS.SetValue(Globals.tcHS_Haupt[0]);
                        Calc("HS");
                    }
                }
                SetCentralFieldRund();
            }

            // The form is focused first so that CentralField can then take the focus.
            this.Focus();
            this.CentralField.Focus();
        }

        /// <summary>
        /// Runs after base.Read has loaded a record into the fields. It works out the HS offset
        /// with the same HS_HAUPT fallback as SetDatBuf, then redoes the unit, Waldort, RiAbzoKomma
        /// and STUECK state. Waldort is only reloaded when WO_ID differs from id_Waldort. STUECK is
        /// locked only for KLST_N above 1, the states SetDatBuf creates for sequence records.
        /// Unlike SetDatBuf, only bKlstManu is reset, and the central field's text is selected for
        /// overwriting.
        /// </summary>
        public override void Read()
        {
            base.Read();

            m_HS_Offset = Globals.theApp.HS_Offset(Field("HS").strVal, idType);
            if (m_HS_Offset == -1)
            {
                m_HS_Offset = Globals.theApp.HS_Offset(Field("HS_HAUPT").strVal, idType);
            }

            ChangeDSType(false);
            SetHsEinheit(Globals.tcHS_Einheit[m_HS_Offset]);
            this.CentralField.Focus();

            if (Field("WO_ID").lVal != Globals.theApp.id_Waldort)
            {
                SetWaldort();
            }
            tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);

            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 1)
            {
                tbSTUECK.Enabled = false;
            }
            else
            {
                tbSTUECK.Enabled = true;
            }
            
            Calc("HNr");
            Calc("ENTR");
            bKlstManu = false;
            ((TouchTextBox)CentralField).SelectAll();
        }

        /// <summary>
        /// Called with the name of the field just entered; several fields act as buttons here.
        /// RiAbArt toggles between "c" and "%". Waldort opens the selection only while KLST_N is at
        /// most 1. KLST_A opens the KLST dialog. Entering FM for type 1 switches to estimate mode,
        /// and entering DM switches back. Branches that return skip all later checks.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            if (lastfield == "RiAbArt")
            {
                if (Field("RiAbArt").GetFormatedValue() == "c")
                {
                    tbRiAbArt.SetValue("%");
                }
                else
                {
                    tbRiAbArt.SetValue("c");
                }

                Calc("RiAbArt");
                this.CentralField.Focus();
            }

            if (lastfield == "Waldort")
            {
                CentralField.Focus();
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) <= 1)
                {
                    btWoWahl_Click(null, null);
                }
            }
            if (lastfield == "HNr")
            {
                // When lHnrOn is 1, nothing is filled in and the method ends here.
                if (Globals.theApp.lHnrOn == 1 && (Globals.theApp.lHnrOn != null))
                {
                    // keine Vorgabe nachtragen
                    this.CentralField.Focus();

                    return;
                }
            }
            if (lastfield == "KLST_A")
            {
                this.CentralField.Focus();
                btKlst_Click(null, null);

                return;
            }

            if (lastfield == "FM" && idType == 1)
            {
                // While searching, or for a record in a KLST_N sequence, FM entry only returns
                // focus.
                if (this.bSuche)
                {
                    CentralField.Focus();
                    return;
                }
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 0)
                {
                    this.CentralField.Focus();
                    return;
                }
                // Estimate mode: Schaetz goes to 1, DM is zeroed and recalculated and STKL is
                // cleared; the DM branch below undoes this by zeroing FM.
                if (Field("Schaetz").lVal == 0 && (Field("Schaetz").lVal != null))
                {
                    Field("Schaetz").lVal = 1;
                    tbDM.SetValue(0);
                    Calc("DM");
                    tbSTKL.SetValue((string)null);
                    SetCentralFieldRund();
                }
            }

            if (lastfield == "DM" && idType == 1)
            {
                if (Field("Schaetz").lVal == 1 && (Field("Schaetz").lVal != null))
                {
                    Field("Schaetz").lVal = 0;
                    tbFM.SetValue(0);
                    SetCentralFieldRund();
                }
            }


            // GPS handling runs only when bBayWIS is off. Once bGpsEingabe is set, entering either
            // coordinate field does nothing more.
            if (!Globals.theApp.bBayWIS)
            {
                if ((lastfield == "LATITUDE" || lastfield == "LONGITUDE"))
                {
                    if (this.bGpsEingabe == true)
                    {
                        return;
                    }

                    // Without GPS hardware and with iGPS 1 or 2, a message is shown once and
                    // bGpsEingabe blocks any further prompt.
                    if (!Globals.theApp.bGpsDetected) // keine GPS Hardware gefunden -> Fehlermeldung und kein Abruf mehr in der Erfassung
                    {
                        if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                            bGpsEingabe = true;
                            return;
                        }
                    }

                    // && binds before ||, so this reads (GPS found and iGPS not 3) or GeoViewer
                    // on.
                    if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 || Globals.theApp.bGeoViewer) //Allgemein, GPS-Empfang wählen und -> Allgemein, GeoViewer wählen
                    {
                        bool bNeuerEmpfang = true;

                        // Remembered so focus can go back to it after the GPS dialog.
                        field_before_gps = ActField;

                        // Existing coordinates are handed over through strLat and strLong; if
                        // either field is empty, both are cleared.
                        if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
                        {
                            Globals.theApp.strLat = null;
                            Globals.theApp.strLong = null;
                        }
                        else
                        {
                            Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                            Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();

                            // Only when both reception and GeoViewer are possible does the user
                            // choose; "Karte" (Yes) shows the map instead of new reception.
                            if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3
                                && Globals.theApp.bGeoViewer
                                && Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes)
                            {
                                bNeuerEmpfang = false;
                            }
                        }

                        // A new FormGps is made on each call; ModalAction disposes it and sets it
                        // to null.
                        Globals.theApp.formGps = new FormGps();

                        // New reception needs GPS, iGPS not 3 and no map choice; otherwise,
                        // including the GeoViewer-only case, the static Karte is shown. If SetApp
                        // returns false, no dialog opens.
                        if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && bNeuerEmpfang != false)
                        {
                            if (Globals.theApp.formGps.SetApp(this.theApp))
                            {
                                Globals.theApp.formGps.ShowDialog();
                            }
                        }
                        else
                        {
                            FormGps.Karte();
                        }
                    }
                }
            }

            // Entering POLTER outside Polter-list mode narrows the data to the LOS as in SetDatBuf
            // and fills the Polter list again.
            if (lastfield == "POLTER" && !Globals.bPolterListe)
            {
                if (!Field("LOS").IsEmpty)
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
                }
                Globals.theApp.FillPolter();
            }
        }

        /// <summary>
        /// Runs when the GPS dialog returns. Type 1 copies strLat and strLong into the fields and
        /// points field_before_gps at the first after-input field that is neither coordinate field.
        /// Type 2 sets bGpsEingabe and returns to tbLATITUDE. formGps is disposed for every type,
        /// and the focus step is left to timerGps.
        /// </summary>
        public override void ModalAction(int type)
        {
            Globals.theApp.formGeoViewer.Enabled = true;

            if (type == 1)
            {
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);

                // LATITUDE's after-input field is tried first; LONGITUDE's is used only when the
                // first points back to a coordinate field.
                if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE)
                {
                    field_before_gps = tbLATITUDE.GetAfterInputField();
                }

                else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE)
                {
                    field_before_gps = tbLONGITUDE.GetAfterInputField();
                }
            }
            Globals.theApp.formGps.Dispose();
            Globals.theApp.formGps = null;
            if (type == 2)
            {
                this.bGpsEingabe = true;

                field_before_gps = tbLATITUDE;
            }
            // The interval is set before the timer is enabled so that the first tick comes after
            // 300 ms.
            this.timerGps.Interval = 300;
            this.timerGps.Enabled = true; // due to restore of calling form (SetCalledFormFocus happens after modal returning)
        }
    }
}
