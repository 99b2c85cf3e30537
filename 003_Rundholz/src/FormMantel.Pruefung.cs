/*
 * Checks the round-timber entry shown in FormMantel and returns the text box that should get focus
 * when a check fails, or null when all checks pass. Test runs its checks in a fixed order:
 * volume-table status, per-field rules from the node_rundholz_eingabezeilen XML layout, value
 * ranges, coordinates and use of the pile (POLTER) number. It then copies pile, lot and shared
 * header values to every record of the pile through Dataset and Globals.theApp.dsManteldaten, and
 * keeps dsPolterdaten in step. Last, it compares the entry against an automatic preset from
 * dsVorbeldaten. Several checks end in a yes/no dialog, so the user can accept an unusual value
 * and carry on.
 */
using System;
using System.Windows.Forms;

using Sense;
using OpenNETCF.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using Resco.Controls.SmartGrid;
namespace Rundholz
{
    public partial class FormMantel : FormDb
    {
        /// <summary>
        /// Overridden check of FormDb. The return value is the control to focus: null only at the
        /// very end when nothing blocked, CentralField for errors not tied to one input, or the
        /// failing text box. The method also writes data. It can rename a pile row in
        /// dsPolterdaten, rewrite POLTER, LOS, WO_ID, Kal, Nutz and the coordinates across all
        /// records of the pile, and change Globals.theApp.lPolter and lLos before a later check
        /// returns a field.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // m_iZDM is only consulted when bZopf is set, HA is filled and LANG and DM are above
            // 0. Codes 1, 2 and 3 each stop with their own message, and any other code passes. For
            // example, LANG = 0 skips the whole block even when m_iZDM is 2.
            if (bZopf == true && Field("HA").IsEmpty == false && Globals.theApp.ConvertToLong(Field("LANG").lVal) > 0 && Globals.theApp.ConvertToLong(Field("DM").lVal) > 0)
            {
                if (Globals.theApp.m_iZDM == 1)
                {
                    Globals.theApp.ShowMessageOk("Kubaturtabelle nicht vorhanden!");
                    return CentralField;
                }
                if (Globals.theApp.m_iZDM == 2)
                {
                    Globals.theApp.ShowMessageOk("Länge nicht in Tabelle vorhanden!");
                    return CentralField;
                }
                if (Globals.theApp.m_iZDM == 3)
                {
                    Globals.theApp.ShowMessageOk("Durchmesser nicht in Tabelle vorhanden!");
                    return CentralField;
                }
            }
            // Walks the input layout from the XML node. Each Zeile holds Feld entries whose
            // Feldname is resolved into a label and a text box, and the label text goes into the
            // error messages below. SelectNodes is evaluated again on every loop test and index.
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count; j++)
                {
                    TextBoxDb tb = null;
                    MyLabel tl = null;
                    String fieldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                    // GetField fills tl and tb by reference. Both are dereferenced below without a
                    // null check, so every Feldname in the layout has to map to a field of this
                    // form.
                    GetField(ref tl,ref tb,fieldname);
                    // Waldort is tested through WO_ID, not through its own text. A failure sends
                    // the user to FormSelWaldort with WOWahl = 2 instead of returning the box.
                    if (tb.DbField.Name == "Waldort")
                    {
                        // MustFill and CorrectFill are treated alike here: a WO_ID of 0 blocks,
                        // with no choice offered.
                        if (tb.FieldTest == TestFlags.MustFill || tb.FieldTest == TestFlags.CorrectFill)
                        {
                            if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt!"));
                                Globals.theApp.WOWahl = 2;
                                Globals.theApp.SwitchToForm("FormSelWaldort");
                                return CentralField;
                            }
                        }
                        // FillTest only asks while the filtered Dataset holds no records, that is,
                        // for the first record; later records pass even with WO_ID 0. Answering
                        // Yes continues the field loop.
                        if (tb.FieldTest == TestFlags.FillTest && this.Dataset.RecordCount == 0)
                        {
                            if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
                            {
                                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No)
                                {
                                    Globals.theApp.WOWahl = 2;
                                    Globals.theApp.SwitchToForm("FormSelWaldort");
                                    return CentralField;
                                }
                            }
                        }
                    }
                    else if (tb.DbField.Name != "GKL" || Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) < 0 || Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] != 6)
                    {
                        // Reached for every field except GKL when HS_HAUPT is found in tcHS and
                        // its iHS_Gruppe entry is 6; in that case GKL is not checked at all. When
                        // HS_HAUPT is missing from tcHS, TextOffset gives -1, and the
                        // short-circuit stops iHS_Gruppe from being indexed with it.
                        if (tb.FieldTest == TestFlags.CorrectFill)
                        {
                            // The list of allowed values is chosen by the identity of the text
                            // box. Any box not named below leaves the list null.
                            String[] passendeFelder = null;

                            if (tb == tbHA)
                            {
                                passendeFelder = Globals.tcHA;
                            }
                            if (tb == tbHS)
                            {
                                passendeFelder = Globals.tcHS_KB;
                            }
                            if (tb == tbGKL)
                            {
                                passendeFelder = Globals.tcGKL_KB;
                            }
                            if (tb == tbSTKL)
                            {
                                passendeFelder = Globals.tcSTKL_KB;
                            }
                            if (tb == tbENTR)
                            {
                                passendeFelder = Globals.tcENTR;
                            }
                            if (tb == tbKal)
                            {
                                passendeFelder = Globals.tcKal;
                            }
                            if (tb == tbNutz)
                            {
                                passendeFelder = Globals.tcNutz;
                            }
                            if (tb == tbFrei1)
                            {
                                passendeFelder = Globals.tcFrei1;
                            }
                            if (tb == tbFrei2)
                            {
                                passendeFelder = Globals.tcFrei2;
                            }
                            if (tb == tbFrei3)
                            {
                                passendeFelder = Globals.tcFrei3;
                            }
                            // The formatted field value is compared against the list. For the HS
                            // box the value taken is HS_HAUPT from the Dataset, not HS itself.
                            string wert = tb.DbField.GetFormatedValue();
                            if (tb.DbField.Name == "HS")
                            {
                                wert = this.Dataset.Field("HS_HAUPT").GetFormatedValue();
                            }
                            // A missing list, or one whose first entry is blank, turns CorrectFill
                            // into MustFill on the text box itself. The check below then still
                            // demands a value, and later calls of Test see MustFill for this box.
                            if (passendeFelder == null || passendeFelder[0].Trim() == "")
                            {
                                tb.FieldTest = TestFlags.MustFill;
                            }
                            else if (Globals.theApp.TextOffset(passendeFelder, wert) == -1 || tb.DbField.IsEmpty == true)
                            {
                                // Reached when TextOffset returns -1 (value not in the list) or
                                // the field is empty; $feld$ is replaced by the label text and the
                                // box gets focus.
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tl.Text));
                                return tb;
                            }
                        }
                        // Runs after the CorrectFill block, so a box that was just switched to
                        // MustFill is checked for emptiness in the same pass.
                        if (tb.FieldTest == TestFlags.MustFill && tb.DbField.IsEmpty == true)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tl.Text));
                            return tb;
                        }
                        // As with Waldort, FillTest only prompts for the first record of the
                        // current filter. Only a No answer returns the box.
                        if (tb.FieldTest == TestFlags.FillTest && this.Dataset.RecordCount == 0 && tb.DbField.IsEmpty == true)
                        {
                            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", tl.Text)) == DialogResult.No)
                            {
                                return tb;
                            }
                        }
                    }
                }
            }

            // Positions and Eof flags are kept here so the edited record can be found again after
            // the Dataset filter is swapped below.
            int iIndex = 0;
            bool bEof = false;
            int PolterIndex = 0;
            bool bEof2 = false;
            int index = 0;
            // Each range bound is active only when it is above 0. A value outside the range asks
            // for confirmation, and only No blocks. For example, with iDmVon = 10, iDmBis = 0 and
            // DM = 8, the lower check asks and the upper check is off.
            if (Globals.theApp.iDmVon > 0 && Field("DM").lVal < Globals.theApp.iDmVon)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
                {
                    return tbDM;
                }
            }
            if (Globals.theApp.iDmBis > 0 && Field("DM").lVal > Globals.theApp.iDmBis)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
                {
                    return tbDM;
                }
            }
            if (Globals.theApp.iLgVon > 0 && Field("LANG").lVal < Globals.theApp.iLgVon)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
                {
                    return tbLANG;
                }
            }
            if (Globals.theApp.iLgBis > 0 && Field("LANG").lVal > Globals.theApp.iLgBis)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
                {
                    return tbLANG;
                }
            }
            // An FM value above 999999 is a hard error with no confirmation.
            if (Field("FM").lVal > 999999)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Massen-Angaben zu hoch!"));
                return CentralField;
            }

            // Plausi-Test Koordinaten ===============================
            if (Field("LONGITUDE").IsEmpty == false)
            {
                // Coordinates are only checked when entered. No message is shown here before the
                // box is returned.
                if (Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()) == false)
                {
                    return tbLONGITUDE;
                }
            }
            if (Field("LATITUDE").IsEmpty == false)
            {
                if (Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue()) == false)
                {
                    return tbLATITUDE;
                }
            }
            // Polter-Nummer Eingabe ===============================
            if (!Field("POLTER").IsEmpty)
            {
                // Scans every pile row in dsPolterdaten for the entered POLTER. A row with no
                // GRUPPE is claimed for tcGRUPPE[2], saved, and ends the scan. A row of another
                // group blocks. A row of the same group passes only if no ID_TYPE 3 record outside
                // the current pile uses the same number.
                Globals.theApp.dsPolterdaten.MoveFirst();
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    if (Field("POLTER").GetFormatedValue() == Globals.theApp.dsPolterdaten.Load("POLTER").GetFormatedValue())
                    {
                        if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty)
                        {
                            Globals.theApp.dsPolterdaten.Read();
                            Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[2]; /* Rundholze */
                            Globals.theApp.dsPolterdaten.SaveDs();
                            break;
                        }
                        else
                        {
                            // GetNoSpacesValue and Trim make the group comparison ignore padding.
                            if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[2].Trim())
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                return tbPOLTER;
                            }
                            else
                            {
                                // The Dataset filter is switched to ID_TYPE 3 records of other
                                // piles, and without bPolterListe the LOS must match as well. The
                                // index is kept so the ID_TYPE 1 view and the cursor can be
                                // restored on both exits below.
                                index = this.Dataset.Index;
                                if (Globals.bPolterListe)
                                {
                                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER <> " + Globals.theApp.lPolter);
                                }
                                else
                                {
                                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER <> " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                                }
                                while (!this.Dataset.Eof)
                                {
                                    if (this.Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
                                    {
                                        if (Globals.bPolterListe)
                                        {
                                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                                        }
                                        else
                                        {
                                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                                        }
                                        // Filter and cursor are restored before returning, so the
                                        // form is back on the record being edited.
                                        this.Dataset.Index = index;
                                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                        return tbPOLTER;
                                    }
                                    this.Dataset.MoveNext();
                                }
                                if (Globals.bPolterListe)
                                {
                                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                                }
                                else
                                {
                                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                                }
                                this.Dataset.Index = index;
                            }
                        }
                    }
                    // A match of the same group does not break, so the scan goes on over the
                    // remaining pile rows.
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
            }
            // Polter-Nummer Eingabe ===============================
            if (this.Dataset.RecordCount > 0)
            {
                // Records in the current filter mean the pile already has entries. A changed
                // POLTER then becomes a rename of the whole pile once the user confirms.
                if (Globals.bPolterListe)
                {
                    if (Field("POLTER").lVal != Globals.theApp.lPolter)
                    {
                        if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Polter-Nummer wirklich ändern?")) == DialogResult.Yes)
                        {
                            Globals.theApp.dsPolterdaten.MoveFirst();
                            while (!Globals.theApp.dsPolterdaten.Eof)
                            {
                                if (Field("POLTER").lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                                {
                                    break;
                                }
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            // Renames the pile row that holds the old number lPolter to the
                            // entered number. Only the first matching row is changed.
                            Globals.theApp.dsPolterdaten.MoveFirst();
                            while (!Globals.theApp.dsPolterdaten.Eof)
                            {
                                if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter)
                                {
                                    Globals.theApp.dsPolterdaten.Read();
                                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
                                    Globals.theApp.dsPolterdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            // Eof is read before SaveDs, so it shows whether the cursor was past
                            // the last record. The index is kept so the cursor can return after
                            // the filter changes.
                            bEof = this.Dataset.Eof;
                            this.Dataset.SaveDs();
                            PolterIndex = this.Dataset.Index;
                            // This filter has no ID_TYPE condition, so every record of the old
                            // pile is rewritten. lPolter then takes the new number, which the
                            // filters below use.
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
                            Globals.theApp.lPolter = Field("POLTER").lVal;
                            // Writes the new POLTER into each dsManteldaten record from its
                            // current position to Eof using SaveDsNoUpdate. A single Update
                            // afterwards commits the batch.
                            while (!Globals.theApp.dsManteldaten.Eof)
                            {
                                Globals.theApp.dsManteldaten.Read();
                                Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                                Globals.theApp.dsManteldaten.SaveDsNoUpdate();
                                Globals.theApp.dsManteldaten.MoveNext();
                            }
                            Globals.theApp.dsManteldaten.Update();
                            // Returns to the ID_TYPE 1 view of the renamed pile at the saved
                            // index.
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                            this.Dataset.Index = PolterIndex;
                            Globals.theApp.dsManteldaten.Read();
                            // When the cursor was at Eof before saving, the record now current in
                            // dsManteldaten is deleted and the cursor moves on.
                            if (bEof == true)
                            {
                                Globals.theApp.dsManteldaten.DeleteDs();
                                Globals.theApp.dsManteldaten.MoveNext();
                            }
                        }
                        else
                        {
                            // No puts the old number back into the box and stops with
                            // CentralField; nothing has been written at this point.
                            tbPOLTER.SetValue(Globals.theApp.lPolter);
                            return this.CentralField;
                        }
                    }
                }
                else
                {
                    if (Field("POLTER").lVal != Globals.theApp.lPolter || Field("LOS").lVal != Globals.theApp.lLos)
                    {
                        // Same rename as above, keyed on both POLTER and LOS. dsPolterdaten is
                        // first reset to all pile rows of the file.
                        if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Los/Polter-Nummer wirklich ändern?")) == DialogResult.Yes)
                        {
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                            Globals.theApp.dsPolterdaten.MoveFirst();
                            while (!Globals.theApp.dsPolterdaten.Eof)
                            {
                                if (Field("POLTER").lVal == (Globals.theApp.dsPolterdaten.Load("POLTER").lVal) && Field("LOS").lVal == (Globals.theApp.dsPolterdaten.Load("LOS").lVal))
                                {
                                    break;
                                }
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            Globals.theApp.dsPolterdaten.MoveFirst();
                            while (!Globals.theApp.dsPolterdaten.Eof)
                            {
                                if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter && Globals.theApp.dsPolterdaten.Load("LOS").lVal == Globals.theApp.lLos)
                                {
                                    // Only the row that matches both old numbers is rewritten.
                                    Globals.theApp.dsPolterdaten.Read();
                                    Globals.theApp.dsPolterdaten.Field("LOS").lVal = Field("LOS").lVal;
                                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
                                    Globals.theApp.dsPolterdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            // Same sequence of save, rewrite, restore and delete-at-Eof as the
                            // POLTER-only branch. Here LOS and POLTER are set together, and both
                            // lLos and lPolter are updated.
                            bEof2 = this.Dataset.Eof;
                            this.Dataset.SaveDs();
                            iIndex = this.Dataset.Index;
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                            Globals.theApp.lPolter = Field("POLTER").lVal;
                            Globals.theApp.lLos = Field("LOS").lVal;
                            while (!Globals.theApp.dsManteldaten.Eof)
                            {
                                Globals.theApp.dsManteldaten.Read();
                                Globals.theApp.dsManteldaten.Field("LOS").lVal = Globals.theApp.lLos;
                                Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                                Globals.theApp.dsManteldaten.SaveDsNoUpdate();
                                Globals.theApp.dsManteldaten.MoveNext();
                            }
                            Globals.theApp.dsManteldaten.Update();
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                            this.Dataset.Index = iIndex;
                            Globals.theApp.dsManteldaten.Read();
                            if (bEof2 == true)
                            {
                                Globals.theApp.dsManteldaten.DeleteDs();
                                Globals.theApp.dsManteldaten.MoveNext();
                            }
                        }
                        else
                        {
                            // No puts both old numbers back and stops with CentralField, leaving
                            // all data unchanged.
                            tbLOS.SetValue(Globals.theApp.lLos);
                            tbPOLTER.SetValue(Globals.theApp.lPolter);
                            return this.CentralField;
                        }
                    }
                }
                // Test auf Änderung von Los, Waldort, Kalamität, Nutzungsart, Koordinaten und ggf. im ganzen Polter ändern
                for (int k = 0; k < 5; k++)
                {
                    // Each pass k compares one shared value with its cached copy: 0 is LOS against
                    // m_lLos, 1 is WO_ID against m_lWO, 2 is Kal against m_csKal, 3 is Nutz
                    // against m_csNutz, and 4 is both coordinates. For example, with m_csKal = "1"
                    // and Kal now "2", pass 2 rewrites Kal in every record of the pile.
                    bool test = false;
                    if (k == 0 && Field("LOS").lVal != m_lLos)
                    {
                        test = true;
                    }
                    if (k == 1 && Field("WO_ID").lVal != m_lWO)
                    {
                        test = true;
                    }
                    if (k == 2 && Field("Kal").GetFormatedValue() != m_csKal)
                    {
                        test = true;
                    }
                    if (k == 3 && Field("Nutz").GetFormatedValue() != m_csNutz)
                    {
                        test = true;
                    }
                    if (k == 4)
                    {
                        if (Field("LONGITUDE").GetFormatedValue() != m_csPolterLong || Field("LATITUDE").GetFormatedValue() != m_csPolterLat)
                        {
                            test = true;
                        }
                    }
                    if (test == true)
                    {
                        // Eof and index are taken before SaveDs, as in the rename above, so the
                        // cursor can be restored and the Eof case handled.
                        bool bEof3 = this.Dataset.Eof;
                        int iIndex3 = this.Dataset.Index;
                        this.Dataset.SaveDs();
                        // This filter has no ID_TYPE condition and uses the current lPolter, and
                        // without bPolterListe also lLos, so all records of the pile are covered.
                        if (Globals.bPolterListe)
                        {
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
                        }
                        else
                        {

                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                        }
                        // The cache is updated before the loop, so the loop writes the new value.
                        // Afterwards the cache matches the form, and the same pass does not fire
                        // again on the next call.
                        if (k == 0)
                        {
                            m_lLos = Field("LOS").lVal;
                        }
                        if (k == 1)
                        {
                            m_lWO = Field("WO_ID").lVal;
                        }
                        if (k == 2)
                        {
                            m_csKal = Field("Kal").GetFormatedValue();
                        }
                        if (k == 3)
                        {
                            m_csNutz = Field("Nutz").GetFormatedValue();
                        }
                        if (k == 4)
                        {
                            m_csPolterLong = Field("LONGITUDE").GetFormatedValue();
                            m_csPolterLat = Field("LATITUDE").GetFormatedValue();
                        }
                        // Writes only the value for this pass into each dsManteldaten record up to
                        // Eof. A single Update follows the loop.
                        while (!Globals.theApp.dsManteldaten.Eof)
                        {
                            Globals.theApp.dsManteldaten.Read();
                            if (k == 0)
                            {
                                Globals.theApp.dsManteldaten.Field("LOS").lVal = m_lLos;
                            }
                            if (k == 1)
                            {
                                Globals.theApp.dsManteldaten.Field("WO_ID").lVal = m_lWO;
                            }
                            if (k == 2)
                            {
                                Globals.theApp.dsManteldaten.Field("Kal").strVal = m_csKal;
                            }
                            if (k == 3)
                            {
                                Globals.theApp.dsManteldaten.Field("Nutz").strVal = m_csNutz;
                            }
                            if (k == 4)
                            {
                                Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = m_csPolterLong;
                                Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = m_csPolterLat;
                            }
                            Globals.theApp.dsManteldaten.SaveDsNoUpdate();
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                        Globals.theApp.dsManteldaten.Update();


                        if (Globals.bPolterListe)
                        {
                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                        }
                        else
                        {

                            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                        }
                        this.Dataset.Index = iIndex3;
                        Globals.theApp.dsManteldaten.Read();
                        // Same Eof handling as in the renames: the current dsManteldaten record is
                        // deleted when the cursor had been at Eof.
                        if (bEof3 == true)
                        {
                            Globals.theApp.dsManteldaten.DeleteDs();
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                        // The message only appears when dsManteldaten still holds records after
                        // the rewrite.
                        if (Globals.theApp.dsManteldaten.RecordCount > 0)
                        {
                            if (k == 0)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Los wurde im gesamten Polter geändert!"));
                            }
                            if (k == 1)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Waldort wurde im gesamten Polter geändert!"));
                            }
                            if (k == 2)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Kalamität wurde im gesamten Polter geändert!"));
                            }
                            if (k == 3)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Nutzungsart wurde im gesamten Polter geändert!"));
                            }
                            if (k == 4)
                            {
                                // For coordinates, dsPolterdaten is also filtered to this pile,
                                // and its row is updated when either value differs. Without
                                // bPolterListe the LOS comes from the form field.
                                if (Globals.bPolterListe)
                                {
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
                                }
                                else
                                {
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue() + " AND POLTER = " + Globals.theApp.lPolter);
                                }
                                if (Globals.theApp.dsPolterdaten.Load("LATITUDE").GetFormatedValue() != Field("LATITUDE").GetFormatedValue() || Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetFormatedValue() != Field("LONGITUDE").GetFormatedValue())
                                {
                                    Globals.theApp.dsPolterdaten.Read();
                                    Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                                    Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                                    Globals.theApp.dsPolterdaten.SaveDs();
                                }
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Koordinaten wurden im gesamten Polter geändert!"));
                            }
                        }
                    }
                }
            }
            else
            {
                // First record in the current filter: the entered POLTER, and without bPolterListe
                // also LOS, becomes the current pile, and the Dataset filter follows it.
                if (Globals.bPolterListe)
                {
                    Globals.theApp.lPolter = Field("POLTER").lVal;
                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
                }
                else
                {
                    Globals.theApp.lPolter = Field("POLTER").lVal;
                    Globals.theApp.lLos = Field("LOS").lVal;
                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                }
            }
            // The preset check runs only when the header record has AUTO_VB = 1. index2 is then
            // used as the 1-based position of the matching preset in dsVorbeldaten, and 0 leads to
            // the prompt that no preset is defined. LANG is passed twice.
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
            {
                int index2 = 0;
                long? iAnzahl = 0;
                Globals.theApp.GetAutoVorbel(1, Field("HA"), Field("HS"), Field("GKL"), Field("LANG"), Field("LANG"), Field("STKL"), ref index2, ref iAnzahl);
                if (index2 == 0)
                {
                    if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == DialogResult.No)
                    {
                        return this.CentralField;
                    }
                }
                else
                {
                    // Calls MoveFirst and then index2 - 1 MoveNext. For example, index2 = 3 moves
                    // twice and lands on the third preset.
                    Globals.theApp.dsVorbeldaten.MoveFirst();
                    for (int j = 1; j < index2; j++)
                    {
                        Globals.theApp.dsVorbeldaten.MoveNext();
                    }
                    // bFelder becomes true when any of the eight preset fields is filled and
                    // differs from the form value. Empty preset fields never count as a
                    // difference. Only a No answer blocks.
                    bool bFelder = false;
                    if (Globals.theApp.dsVorbeldaten.Load("LOS").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("LOS").GetFormatedValue() != Field("LOS").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("POLTER").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("POLTER").GetFormatedValue() != Field("POLTER").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("ENTR").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("ENTR").GetFormatedValue() != Field("ENTR").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("Kal").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Kal").GetFormatedValue() != Field("Kal").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("Nutz").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Nutz").GetFormatedValue() != Field("Nutz").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("Bemerk").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Bemerk").GetFormatedValue() != Field("Bemerk").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("Preis").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Preis").GetFormatedValue() != Field("Preis").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (Globals.theApp.dsVorbeldaten.Load("WO_ID").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("WO_ID").GetFormatedValue() != Field("WO_ID").GetFormatedValue())
                    {
                        bFelder = true;
                    }
                    if (bFelder == true)
                    {
                        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == DialogResult.No)
                        {
                            return this.CentralField;
                        }
                    }
                }
            }
            // null tells the caller that no check blocked.
            return null;
        }
    }
}
