/*
 * Button handlers of the timber data form: stepping polter numbers, building clamp stems
 * (Klammerstamm) with up to two follow pieces, toggling the wood-number, auto-preset, calliper and
 * favourite modes, starting a search, and opening the header, selection, rebooking and overview
 * forms. Most navigation buttons refuse with PlayHard while search mode (bSuche) is on or Hilf is
 * 2. They then call CleanKlst, set an id on Globals.theApp such as id_Los, id_Polter or
 * id_Waldort, and switch form. Toggles persist their state in dsKopfdaten or the XML configuration
 * and then rebuild the affected on-screen keyboards with the Fill* methods. Many handlers also
 * depend on the Dataset cursor and the shared counters lHolznummer and lHnrOn.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Sense;

namespace Rundholz
{
    public partial class FormHolz : FormDb
    {
        #region button polter +, -
        /// <summary>
        /// The next number comes from m_lNextPol. Calc("POLTER") updates dependent fields before
        /// AfterInput runs the box's normal post-input handling.
        /// </summary>
        private void btPolterPlus_Click(object sender, EventArgs e)
        {
            tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }
        /// <summary>
        /// The previous number is derived by m_lMinusPol from the POLTER value currently in the
        /// record.
        /// </summary>
        private void btPolterMinus_Click(object sender, EventArgs e)
        {
            tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }
        #endregion

        #region button Klammerstamm
        /// <summary>
        /// KLST_N tracks a clamp stem: 0 is a plain record, 1 is the first stem (marked "K"), and 2
        /// and 3 are the first and second follow pieces (marked "F"). Search mode and estimate
        /// files (Schaetz 1) are refused.
        /// </summary>
        private void btKlst_Click(object sender, EventArgs e)
        {
            // Anzeige wird durch Plus/Minus zurückgesetzt
            if (bSuche) { Globals.theApp.PlayHard(); return; }

            // Check, ob Wald-Datei
            if (Field("Schaetz").lVal == 1) { Globals.theApp.PlayHard(); return; }

            bKlstManu = false;

            // The end of the list counts as the last position, as does the record at Index
            // RecordCount - 1 (for example Index 9 of 10 records). There, pieces are added through
            // the normal Enter path. On earlier records they are inserted after the current one.
            if (Dataset.Eof || Dataset.Index == Dataset.RecordCount - 1) // Last record
            {
                // Jump out of field to save data
                btEnter.Focus();

                // A plain record becomes the stem. Test returns the first invalid box or null.
                // Only when no box is invalid is a new wood number drawn (when lHnrOn is 1) and
                // the record saved through Enter with bKlst set.
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0)
                {
                    Field("KLST_N").lVal = 1;
                    tbKLST_A.SetValue("K");
                    tbSTUECK.Enabled = bStueckEnabled;

                    // Nummer erstmal neu beziehen
                    TextBoxDb fledErr = Test();
                    if (fledErr == null)
                    {
                        if (Globals.theApp.lHnrOn == 1)
                        {
                            Globals.theApp.lHolznummer += 1;
                            tbHNr.SetValue(Globals.theApp.lHolznummer);
                            SaveHolznummer();
                        }

                        bKlst = true;
                        btEnter_Click(sender, e);
                    }
                    else { fledErr.Focus(); }
                    return;
                }

                // A stem already marked with 1 is just saved. A first follow piece (2) is saved
                // with bKlst set. A record already at 3 is refused because at most two follow
                // pieces are allowed.
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 1)
                {
                    btEnter_Click(sender, e);
                    return;
                }

                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                {
                    bKlst = true;
                    btEnter_Click(sender, e);
                    return;
                }

                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 3)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Max. 2 Folgestücke pro Klammerstamm möglich!"));
                    CentralField.Focus();
                    return;
                }
            }

            else // not last record
            {
                // Jump out of field to save data
                btEnter.Focus();

                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0)
                {
                    // On an inner record, converting it to a stem and inserting a follow piece
                    // needs confirmation. AutoBackup(2) runs before anything is changed.
                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Satz nachträglich auf Klammerstamm ändern und Folgestück einfügen?")) == DialogResult.Yes)
                    {
                        Field("KLST_N").lVal = 1;
                        tbKLST_A.SetValue("K");
                        tbSTUECK.Enabled = bStueckEnabled;

                        // Nummer erstmal neu beziehen
                        TextBoxDb fledErr = Test();
                        if (fledErr == null)
                        {
                            AutoBackup(2);

                            if (Globals.theApp.lHnrOn == 1)
                            {
                                Globals.theApp.lHolznummer += 1;
                                tbHNr.SetValue(Globals.theApp.lHolznummer);
                                SaveHolznummer();
                            }

                            // Enter saves the stem. MovePrev, Read and MoveNext then load the
                            // record before the insert position into the field buffer, and
                            // InsertDs adds the follow piece there. If the insert fails, nothing
                            // more is changed.
                            btEnter_Click(sender, e);
                            Dataset.MovePrev(); Dataset.Read(); Dataset.MoveNext();

                            Globals.theApp.ShowWaitCursor(true);
                            bool bEingefuegt = Dataset.InsertDs();
                            Globals.theApp.ShowWaitCursor(false);
                            if (!bEingefuegt) return;

                            // Only KLST_N, the "F" mark, STUECK, GKL, DM and UUID are overridden.
                            // STUECK is zeroed and locked, so the follow piece does not count as a
                            // separate stem.
                            Field("KLST_N").lVal = 2;
                            tbKLST_A.SetValue("F");
                            tbSTUECK.SetValue(0);
                            tbSTUECK.Enabled = false;

                            // GKL hochsetzen, falls möglich
                            if (Field("GKL").GetNoSpacesValue() == "A" || Field("GKL").GetNoSpacesValue() == "AR") { tbGKL.SetValue("B"); }
                            else if (Field("GKL").GetNoSpacesValue() == "B" || Field("GKL").GetNoSpacesValue() == "BR") { tbGKL.SetValue("C"); }
                            else if (Field("GKL").GetNoSpacesValue() == "C") { tbGKL.SetValue("D"); }

                            tbDM.SetValue(0);
                            // A fresh UUID keeps the inserted piece distinct from the record its
                            // values were read from. Calc("DM") recomputes after the diameter is
                            // reset to 0.
                            Field("UUID").strVal = System.Guid.NewGuid().ToString();

                            Calc("DM");
                            Dataset.SaveDs();
                            Read();
                            return;
                        }
                        else { fledErr.Focus(); return; }
                    }
                    else { CentralField.Focus(); return; }
                }

                // A first follow piece on an inner record can get a second one the same way. No
                // new wood number is drawn here, and KLST_N becomes 3. A KLST_N of 1 on an inner
                // record has no branch, so only the focus change happens.
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                {
                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Zweites Folgestück einfügen?")) == DialogResult.Yes)
                    {
                        TextBoxDb fledErr = Test();
                        if (fledErr == null)
                        {
                            AutoBackup(2);

                            btEnter_Click(sender, e);
                            Dataset.MovePrev(); Dataset.Read(); Dataset.MoveNext();

                            Globals.theApp.ShowWaitCursor(true);
                            bool bEingefuegt = Dataset.InsertDs();
                            Globals.theApp.ShowWaitCursor(false);
                            if (!bEingefuegt) return;

                            Field("KLST_N").lVal = 3;
                            tbKLST_A.SetValue("F");
                            tbSTUECK.SetValue(0);
                            tbSTUECK.Enabled = false;

                            // GKL hochsetzen, falls möglich
                            if (Field("GKL").GetNoSpacesValue() == "A" || Field("GKL").GetNoSpacesValue() == "AR") { tbGKL.SetValue("B"); }
                            else if (Field("GKL").GetNoSpacesValue() == "B" || Field("GKL").GetNoSpacesValue() == "BR") { tbGKL.SetValue("C"); }
                            else if (Field("GKL").GetNoSpacesValue() == "C") { tbGKL.SetValue("D"); }

                            tbDM.SetValue(0);
                            Field("UUID").strVal = System.Guid.NewGuid().ToString();

                            Calc("DM");
                            Dataset.SaveDs();
                            Read();
                            return;
                        }
                        else { fledErr.Focus(); return; }
                    }
                    else { CentralField.Focus(); return; }
                }

                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 3)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Max. 2 Folgestücke pro Klammerstamm möglich!"));
                    CentralField.Focus();
                    return;
                }
            }
        }
        #endregion

        #region button Listenkopf
        /// <summary>
        /// Each of the six header buttons opens FormKopf with id_Kopf set to its number (1 to 6)
        /// and id_Los reset to 0.
        /// </summary>
        private void btListenkopf1_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 1;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf2_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 2;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf3_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 3;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf4_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 4;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf5_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 5;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf6_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 6;
            Globals.theApp.SwitchToForm("FormKopf");
        }
        #endregion

        #region button vorbelegen
        private void btVorbelegUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            // id_Vorbel -1 is set before FormSelVorbel opens in mode 1.
            Globals.theApp.id_Vorbel = -1;
            Globals.theApp.SwitchToForm("FormSelVorbel", 1);
        }
        #endregion

        #region button Rundholz
        private void btRundholz_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();
            // The result of CheckDatum(3, 0) is not used here. The form switches to round wood
            // (idType 1) regardless.
            Globals.theApp.CheckDatum(3, 0);

            Globals.theApp.formHolz.idType = 1;
            Globals.theApp.SwitchToForm("FormHolz");
            // timer2 fires after 100 ms, once the form has been shown.
            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true; // Funktion, da AdvancedList im Konstruktor nicht letzte Datensatz markiert
        }
        #endregion

        #region button Schichtholz
        private void btSchichtholz_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();
            // Leaving round wood (idType 1) with automatic backup on saves a backup with the
            // suffix "_Auto_RH" before switching to stacked wood (idType 2). The same backup runs
            // before a new shell or height stage is started.
            if (Globals.theApp.bAutoBackup && idType == 1) { Globals.theApp.Sichern(true, "_Auto_RH"); }

            Globals.theApp.formHolz.idType = 2;
            Globals.theApp.SwitchToForm("FormHolz");
        }
        #endregion

        #region button Mantel
        private void btMantelNeu_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();
            if (Globals.theApp.bAutoBackup && idType == 1) { Globals.theApp.Sichern(true, "_Auto_RH"); }

            Globals.theApp.SwitchToForm("FormSelMantel");
            // btNeu_Click is called on the selection form only after SwitchToForm, so the new
            // entry is started on the form now shown.
            Globals.theApp.formSelMantel.btNeu_Click(null, null);
        }

        private void btMantelUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            // Before the shell or height selection opens, id_Waldort is set to -2 and lPolter is
            // reset to 0.
            Globals.theApp.id_Waldort = -2;

            Globals.theApp.lPolter = 0;
            
            Globals.theApp.SwitchToForm("FormSelMantel");
        }
        #endregion

        #region button Hohenstufe
        private void btHoehenNeu_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();
            if (Globals.theApp.bAutoBackup && idType == 1) { Globals.theApp.Sichern(true, "_Auto_RH"); }

            Globals.theApp.SwitchToForm("FormSelHoehe");
            Globals.theApp.formSelHoehe.btNeu_Click(null, null);
        }

        private void btHoehenUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Waldort = -2;

            Globals.theApp.lPolter = 0;

            Globals.theApp.SwitchToForm("FormSelHoehe");
        }
        #endregion

        #region button Los
        private void btLosUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            // id_Los -1 is set before FormSelLos opens.
            Globals.theApp.id_Los = -1;

            Globals.theApp.SwitchToForm("FormSelLos");
        }
        #endregion

        #region button Polter
        private void btPolterUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            Globals.theApp.id_Polter = -1;

            // Without a polter list, the current record's LOS text becomes strPolterListe, and
            // dsLosdaten is positioned on the row with the same text. If no row matches, the
            // cursor is left at Eof.
            if (!Globals.bPolterListe)
            {
                Globals.strPolterListe = Field("LOS").GetNoSpacesValue();

                Globals.theApp.dsLosdaten.MoveFirst();
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    if (Globals.strPolterListe == Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue()) { break; }
                    Globals.theApp.dsLosdaten.MoveNext();
                }
            }

            Globals.theApp.SwitchToForm("FormSelPolter");
        }
        #endregion

        #region button NF
        private void btNfUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            CleanKlst();

            // Sets id_Polter to -1, as the polter button does, before FormSelNf opens.
            Globals.theApp.id_Polter = -1;

            Globals.theApp.SwitchToForm("FormSelNf");
        }
        #endregion

        #region button Umbuchung
        public void btUmbuchung_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            Globals.theApp.id_Waldort = -2;

            // Round wood opens the settings dialog in rebooking mode 4 and stacked wood in mode 6.
            // For any other idType only id_Waldort is changed.
            if (idType == 1) Globals.theApp.SwitchToForm("FormEinstellungen", 4); // FormHolzUmbuchen
            if (idType == 2) Globals.theApp.SwitchToForm("FormEinstellungen", 6); // FormSchichtUmbuchen
        }
        #endregion

        #region button Übersicht
        public void btUebersicht_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2) { Globals.theApp.PlayHard(); return; }

            Globals.theApp.id_Waldort = -2;
            // Mode 19 is the preview job of FormEinstellungen, which builds the overview filters.
            Globals.theApp.SwitchToForm("FormEinstellungen", 19);
        }
        #endregion

        #region button HNr. ein/aus (kein neue Nummer bei Klammerstamm

        /// <summary>
        /// The wood number can be toggled only on a plain first stem: not in search mode, not in an
        /// estimate file, with STUECK at most 1 and KLST_N 0.
        /// </summary>
        private void btHnrEinAus_Click(object sender, EventArgs e)
        {
            if (bSuche) { Globals.theApp.PlayHard(); return; }

            // Check, ob Wald-Datei
            if (Field("Schaetz").lVal == 1) { Globals.theApp.PlayHard(); return; }

            if (Globals.theApp.ConvertToInt(Field("STUECK").lVal) > 1) { Globals.theApp.PlayHard(); return; }  // 1+2 = Klammerstamm

            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 0) { Globals.theApp.PlayHard(); return; }  // Nur jeweils erster Stamm

            if (Globals.theApp.lHnrOn == 1)
            {
                // Switching lHnrOn from 1 to 0 fills tbHNr with the record's own HNr when it is
                // positive. Otherwise it uses the next counter value, and after 9999999 it wraps
                // to 1. For example, lHolznummer 41 gives 42, and 9999999 gives 1.
                Globals.theApp.lHnrOn = 0;

                if (Dataset.Eof)
                {
                    if (Globals.theApp.lHolznummer < 9999999)
                    { tbHNr.SetValue(Globals.theApp.lHolznummer + 1); }
                    else { tbHNr.SetValue(1); }
                }

                else
                {
                    if (Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal) > 0)
                    {
                        tbHNr.SetValue(Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal));
                    }
                    else
                    {
                        if (Globals.theApp.lHolznummer < 9999999)
                        { tbHNr.SetValue(Globals.theApp.lHolznummer + 1); }
                        else { tbHNr.SetValue(1); }
                    }
                }
            }
            else
            {
                CentralField.Focus();

                // Switching lHnrOn from 0 to 1 clears the number to 0.
                Globals.theApp.lHnrOn = 1;
                tbHNr.SetValue(0);
            }

            Calc("HNr");

            // The new lHnrOn is saved as HNR_ON in dsKopfdaten, and both round-wood keyboards are
            // rebuilt to show the state.
            Globals.theApp.dsKopfdaten.Read();
            Globals.theApp.dsKopfdaten.Field("HNR_ON").lVal = Globals.theApp.lHnrOn;
            Globals.theApp.dsKopfdaten.SaveDs();

            Globals.theApp.FillHnrEinAus(Keyboards.keyb_rund, this);
            Globals.theApp.FillHnrEinAus(Keyboards.keyb_rundetc, this);
        }
        #endregion

        #region button Alle Vorbel. ein/aus

        private void btAutoEinAus_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            // AUTO_VB flips between 0 and 1, and any nonzero value counts as on. The result is
            // mirrored into the configuration node Auto-VB as "1" or "0" and saved.
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 0)
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            }
            else
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            }
            Globals.theApp.dsKopfdaten.SaveDs();

            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            }
            else
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            }
            Globals.SaveXml();

            // Focus passes through btEnter before returning to CentralField, leaving the box being
            // edited first.
            btEnter.Focus();
            CentralField.Focus();

            // Only the keyboards of the current wood type are rebuilt: round wood for idType 1 and
            // stacked wood for idType 2.
            if (idType == 1)
            {
                Globals.theApp.FillAutoVb(Keyboards.keyb_rund, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_rundetc, this);
            }

            if (idType == 2)
            {
                Globals.theApp.FillAutoVb(Keyboards.keyb_schicht, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_schichtetc, this);
            }
        }
        #endregion

        #region button Kluppen ein/aus

        private void btKluppeEinAus_Click(object sender, EventArgs e)
        {
            // KLUPPE flips between 0 and 1, and any nonzero value counts as on. Both round-wood
            // keyboards are refreshed and the new state is announced before SetKluppe applies it.
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
            { Globals.theApp.WriteKonfig("KLUPPE", 1); }
            else
            { Globals.theApp.WriteKonfig("KLUPPE", 0); }

            btEnter.Focus();
            CentralField.Focus();

            Globals.theApp.FillKluppeEinAus(Keyboards.keyb_rund, this);
            Globals.theApp.FillKluppeEinAus(Keyboards.keyb_rundetc, this);


            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus ausgeschaltet!"));
            }
            else
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus aktiviert!"));
            }

            SetKluppe();
        }

        /// <summary>
        /// Reads KLUPPE again. When it is on, tbKluppe is linked to the diameter box, placed on the
        /// same page and cleared. SetCentralFieldRund runs in both cases.
        /// </summary>
        private void SetKluppe()
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
            {
                tbDM.KluppeAktiv = false;
            }
            else
            {
                tbDM.KluppeAktiv = true;
                tbDM.KluppeField = tbKluppe;
                tbKluppe.Page = tbDM.Page;
                tbKluppe.SetValue("");
            }

            SetCentralFieldRund();
        }
        #endregion

        #region button Favoriten

        private void btFavoriten_Click(object sender, EventArgs e)
        {
            // Favourite edit mode. The three favourite boxes and tbFav are moved off-screen to
            // Left -1000, the preview grids are hidden, and the boxes are cleared.
            bFavoriten = true;

            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;

            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();
            for (int i = 0; i < gridPrev.Length; i++) gridPrev[i].Visible = false;

            tbHA_Fav.SetValue((string)null);
            tbHS_Fav.SetValue((string)null);
            tbGKL_Fav.SetValue((string)null);

            if (idType == 1) tbFav.Keyboard = Keyboards.keyb_rundfav;
            if (idType == 2) tbFav.Keyboard = Keyboards.keyb_schichtfav;

            // tbFav becomes the central field with the favourite keyboard of the current wood
            // type. AutoNextPlane is switched off while a key is being chosen.
            CentralField = tbFav;
            CentralField.Focus();

            ShowPage();

            AutoNextPlane = false;
        }
        #endregion

        #region button Favoriten reset
        private void btFavHaDel_Click(object sender, EventArgs e)
        {
            // After confirmation, the stored favourite keys for the current wood type (Rund_HA or
            // Schicht_HA) are removed and that favourite keyboard is rebuilt. The XML is saved
            // whenever a Favoriten node exists, even if there was nothing to remove.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (idType == 1)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA"));
                            Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                        }
                    }
                    if (idType == 2)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA"));
                            Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                        }
                    }
                    Globals.SaveXml();
                }
            }
        }

        private void btFavHsDel_Click(object sender, EventArgs e)
        {
            // Same as the previous handler, for the Rund_HS or Schicht_HS favourites.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (idType == 1)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS"));
                            Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                        }
                    }
                    if (idType == 2)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS"));
                            Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                        }
                    }
                    Globals.SaveXml();
                }
            }
        }
        #endregion


        #region button Suchen
        private void btSuchen_Click(object sender, EventArgs e)
        {
            // Turns on search mode, which most navigation buttons and the clamp-stem and
            // wood-number buttons refuse.
            bSuche = true;

            lbSuchen.Visible = true;
            lbSuchen.BringToFront();

            for (int i = 0; i < gridPrev.Length; i++)
            {
                for (int j = 0; j < gridPrev[i].Rows.Count; j++)
                {
                    // Every preview row gets a new empty string array with one entry per column,
                    // which blanks the grid without removing rows.
                    gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
                }
                gridPrev[i].Refresh();
            }

            // For round wood the estimate flag is cleared and the central field is set again
            // before all entry fields are emptied.
            if (idType == 1)
            {
                Field("Schaetz").lVal = 0;
                SetCentralFieldRund();
            }

            ClearFields();

            tbRiAbzoKomma.SetValue((long?)null);
            tbWaldort.SetValue((string)null);

            btEnter.Focus();
            CentralField.Focus();
        }
        #endregion

        #region GPS - Timer

        /// <summary>
        /// A one-shot timer: it disables itself on the first tick and returns focus to
        /// field_before_gps.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            timerGps.Enabled = false;

            field_before_gps.Focus();
        }
        #endregion
    }
}
