/*
 * Recalculates dependent fields after one field changes, with lastfield naming that field. After
 * the base calculation, search mode stops at once, and favourites mode only reassigns the HA, HS
 * and GKL favourite keys. Normal mode copies locked values from the previous record, looks up lot
 * and pile data, and loads or toggles presets. It then derives bark deduction, STKL, FM and a sort
 * suggestion for m_bType 1, or FM and a sort for m_bType 2, and finally handles auto-presets,
 * Kluppe strings and NF. Steps call Calc again with another field name, so values settle in order
 * through shared state: the m_*_Offset fields, the Globals tables and the header's AUTO_VB.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sense;
using System.Xml;
using Resco.Controls.OutlookControls;
using System.Drawing;
using System.Data;
using GeoViewer;

namespace Rundholz
{
    public partial class FormHolz : FormDb
    {
        #region Datenfeld-Berechnung
        /// <summary>
        /// lastfield is the name of the field just edited, or null for a general pass. With null,
        /// every field-specific block is skipped, but the FM, HNr colour and GKL steps of the
        /// m_bType branches still run. Nested calls from inside this method pass the name of the
        /// field they have just set.
        /// </summary>
        public override void Calc(string lastfield)
        {
            // The base calculation runs before the search-mode exit, so it applies in every mode,
            // including search.
            base.Calc(lastfield);
            if (bSuche)
            {
                return;
            }
            // Berechnung im Favoriten-Eingabemodus
            if (bFavoriten)
            {
                // Favourites editing is a two-step exchange driven by the keyboard tbFav currently
                // shows. On the key-selection keyboard, an HA entry switches to the HA value
                // keyboard and prompts for the new value. On the value keyboard, the chosen value
                // is stored under the key picked in step one and the selection keyboard comes
                // back.
                if (lastfield == "HA")
                {
                    // idType 1 uses the rund keyboards and idType 2 the schicht keyboards. Both
                    // write into the same Globals.tcHA_Haupt array; only the save and refill calls
                    // receive the type.
                    if (idType == 1)
                    {
                        // The keyboard currently assigned to tbFav is the only record of which
                        // step the exchange is in.
                        if (tbFav.Keyboard == Keyboards.keyb_rundfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_rundfavha;
                            SetKeyboard(Keyboards.keyb_rundfavha);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_rundfavha)
                        {
                            // The slot comes from IndexText of the selection keyboard, which still
                            // holds the key pressed in step one. A negative index stores nothing
                            // and leaves the value keyboard active, but the favourite inputs below
                            // are cleared anyway.
                            int i = Keyboards.keyb_rundfav.IndexText;
                            if (i >= 0)
                            {
                                // Write, save, then refill: FillHauptKb and FillFav run after the
                                // array and SaveHaFav have the new value, so both keyboards show
                                // it. Example: key 3 was picked, so tcHA_Haupt[3] takes tbHA.Text
                                // and the main rund keyboard is rebuilt from the whole array.
                                Globals.tcHA_Haupt[i] = tbHA.Text;
                                Globals.theApp.SaveHaFav(1);
                                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_rund, this);
                                Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_rundfav;
                                SetKeyboard(Keyboards.keyb_rundfav);
                            }
                            // All three favourite inputs are emptied after each step-two entry,
                            // whether or not a slot was written.
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                    if (idType == 2)
                    {
                        if (tbFav.Keyboard == Keyboards.keyb_schichtfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_schichtfavha;
                            SetKeyboard(Keyboards.keyb_schichtfavha);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_schichtfavha)
                        {
                            // Same two steps for idType 2: the shared tcHA_Haupt array is written,
                            // but keyb_schicht and keyb_schichtfav are refilled instead.
                            int i = Keyboards.keyb_schichtfav.IndexText;
                            if (i >= 0)
                            {
                                Globals.tcHA_Haupt[i] = tbHA.Text;
                                Globals.theApp.SaveHaFav(2);
                                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_schicht, this);
                                Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_schichtfav;
                                SetKeyboard(Keyboards.keyb_schichtfav);
                            }
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                }
                // HS favourites follow the HA pattern, using keyb_rundfavhs or keyb_schichtfavhs
                // as the value keyboard and tcHS_Haupt as the stored list.
                if (lastfield == "HS")
                {
                    // Eingabe von Favoriten-Tasten im Rundholz-Modus
                    if (idType == 1)
                    {
                        if (tbFav.Keyboard == Keyboards.keyb_rundfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_rundfavhs;
                            SetKeyboard(Keyboards.keyb_rundfavhs);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_rundfavhs)
                        {
                            int i = Keyboards.keyb_rundfav.IndexText;
                            if (i >= 0)
                            {
                                // SaveHsFav and FillHauptKb with "tbHS" must follow this write so
                                // the refilled main keyboard reads the new entry.
                                Globals.tcHS_Haupt[i] = tbHS.Text;
                                Globals.theApp.SaveHsFav(1);
                                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_rund, this);
                                Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_rundfav;
                                SetKeyboard(Keyboards.keyb_rundfav);
                            }
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                    if (idType == 2)
                    {
                        if (tbFav.Keyboard == Keyboards.keyb_schichtfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_schichtfavhs;
                            SetKeyboard(Keyboards.keyb_schichtfavhs);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_schichtfavhs)
                        {
                            int i = Keyboards.keyb_schichtfav.IndexText;
                            if (i >= 0)
                            {
                                Globals.tcHS_Haupt[i] = tbHS.Text;
                                Globals.theApp.SaveHsFav(2);
                                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_schicht, this);
                                Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_schichtfav;
                                SetKeyboard(Keyboards.keyb_schichtfav);
                            }
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                }
                // GKL favourites differ from HA and HS in one case: a tbGKL_Fav value of "x"
                // resets the whole list instead of replacing one key.
                if (lastfield == "GKL")
                {
                    // Eingabe von Favoriten-Tasten im Rundholz-Modus
                    if (idType == 1)
                    {
                        if (tbFav.Keyboard == Keyboards.keyb_rundfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_rundfavgkl;
                            SetKeyboard(Keyboards.keyb_rundfavgkl);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_rundfavgkl)
                        {
                            int i;
                            // With "x", every tcGKL_Haupt slot is blanked and slot 0 takes
                            // tbGKL.Text, so the list ends with a single entry; setting i to 0
                            // guarantees the write below runs. Otherwise the key picked in step
                            // one is replaced, as for HA.
                            if (tbGKL_Fav.Text == "x")
                            {
                                for (int j = 0; j < Globals.tcGKL_Haupt.Length; j++) Globals.tcGKL_Haupt[j] = "";
                                i = 0;
                            }
                            else i = Keyboards.keyb_rundfav.IndexText;
                            if (i >= 0)
                            {
                                Globals.tcGKL_Haupt[i] = tbGKL.Text;
                                Globals.theApp.SaveGklFav(1);
                                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_rund, this);
                                Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_rundfav;
                                SetKeyboard(Keyboards.keyb_rundfav);
                            }
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                    if (idType == 2)
                    {
                        if (tbFav.Keyboard == Keyboards.keyb_schichtfav)
                        {
                            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
                            tbFav.Keyboard = Keyboards.keyb_schichtfavgkl;
                            SetKeyboard(Keyboards.keyb_schichtfavgkl);
                        }
                        else if (tbFav.Keyboard == Keyboards.keyb_schichtfavgkl)
                        {
                            int i;
                            if (tbGKL_Fav.Text == "x")
                            {
                                // The same reset for idType 2: the shared tcGKL_Haupt is cleared
                                // regardless of type and rebuilt from slot 0.
                                for (int j = 0; j < Globals.tcGKL_Haupt.Length; j++) Globals.tcGKL_Haupt[j] = "";
                                i = 0;
                            }
                            else i = Keyboards.keyb_schichtfav.IndexText;
                            if (i >= 0)
                            {
                                Globals.tcGKL_Haupt[i] = tbGKL.Text;
                                Globals.theApp.SaveGklFav(2);
                                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_schicht, this);
                                Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                                lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
                                tbFav.Keyboard = Keyboards.keyb_schichtfav;
                                SetKeyboard(Keyboards.keyb_schichtfav);
                            }
                            tbHA_Fav.SetValue((string)null);
                            tbHS_Fav.SetValue((string)null);
                            tbGKL_Fav.SetValue((string)null);
                        }
                    }
                }
                // Favourites mode never reaches the normal field logic, the bark deduction or the
                // volume calculation.
                return;
            }
            // Berechnung im normalen Eingabemodus
            if (lastfield != null)
            {
                // Any field edit turns a DU_STAT of 1 or 3 into 2; other values are left as they
                // are.
                if ((Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1) || (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)) Field("DU_STAT").lVal = 2;
                // When KLST_N exceeds 1, the fields below are held to the previous record's
                // values. The cursor steps back, the earlier value is compared with the edited
                // one, and on a difference the earlier value is written back into the input.
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 1)
                {
                    if (lastfield == "HNr")
                    {
                        // MovePrev must precede Load so Load reads the previous record. MoveNext
                        // afterwards returns the cursor, so Dataset again points at the record
                        // being edited.
                        Dataset.MovePrev();
                        if (Field("HNr").lVal != Dataset.Load("HNr").lVal)
                        {
                            tbHNr.SetValue(Dataset.Load("HNr").lVal);
                        }
                        Dataset.MoveNext();
                    }

                    if (lastfield == "LOS")
                    {
                        Dataset.MovePrev();
                        if (Field("LOS").lVal != Dataset.Load("LOS").lVal)
                        {
                            tbLOS.SetValue(Dataset.Load("LOS").lVal);
                        }
                        Dataset.MoveNext();

                    }
                    if (lastfield == "POLTER")
                    {
                        Dataset.MovePrev();
                        if (Field("POLTER").lVal != Dataset.Load("POLTER").lVal)
                        {
                            tbPOLTER.SetValue(Dataset.Load("POLTER").lVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "HA")
                    {
                        Dataset.MovePrev();
                        // Text fields compare formatted values on both sides, so both go through
                        // the same formatting before the test.
                        if (Field("HA").GetFormatedValue() != Dataset.Load("HA").GetFormatedValue())
                        {
                            tbHA.SetValue(Dataset.Load("HA").strVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "HS")
                    {
                        Dataset.MovePrev();
                        if (Field("HS").GetFormatedValue() != Dataset.Load("HS").GetFormatedValue())
                        {
                            // The restored value is the previous record's HS_HAUPT, not its HS,
                            // although the comparison is made on HS.
                            tbHS.SetValue(Dataset.Load("HS_HAUPT").strVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "ENTR")
                    {
                        Dataset.MovePrev();
                        if (Field("ENTR").GetFormatedValue() != Dataset.Load("ENTR").GetFormatedValue())
                        {
                            tbENTR.SetValue(Dataset.Load("ENTR").strVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "Nutz")
                    {
                        Dataset.MovePrev();
                        if (Field("Nutz").GetFormatedValue() != Dataset.Load("Nutz").GetFormatedValue())
                        {
                            tbNutz.SetValue(Dataset.Load("Nutz").strVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "Kal")
                    {
                        Dataset.MovePrev();
                        if (Field("Kal").GetFormatedValue() != Dataset.Load("Kal").GetFormatedValue())
                        {
                            tbKal.SetValue(Dataset.Load("Kal").strVal);
                        }
                        Dataset.MoveNext();
                    }
                    if (lastfield == "WO_ID")
                    {
                        Dataset.MovePrev();
                        // WO_ID has no input box here; the field itself is overwritten with the
                        // previous record's value.
                        if (Field("WO_ID").lVal != Dataset.Load("WO_ID").lVal)
                        {
                            Field("WO_ID").lVal = Dataset.Load("WO_ID").lVal;
                        }
                        Dataset.MoveNext();
                    }
                }
                // Outside pile-list mode, a non-empty LOS filters dsPolterdaten to this file's
                // piles of that lot. For idType 2 the wood is also given the pile returned by
                // m_lNextPol. An empty LOS leaves the filter as it was.
                if (lastfield == "LOS")
                {
                    if (Globals.bPolterListe == false)
                    {
                        // The filter text is built by concatenation from id_File and the LOS value
                        // with spaces removed. For example, file 5 and lot 12 give "ID_FILE = 5
                        // AND LOS = 12".
                        if (!Field("LOS").IsEmpty) Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
                        // Holz dem ersten Polter aus Configdatei zuordnen
                        if (idType == 2)
                        {
                            tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                        }
                    }
                    // With HNRSET set to "Los" and lHnrOn at 0, the next HNr continues the
                    // numbering of the chosen lot.
                    if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
                    {
                        if (Globals.theApp.lHnrOn == 0)
                        {
                            // lHolznummer is reset before the search, so a lot missing from
                            // dsLosdaten yields HNr 1. The value stays shared with the STUECK step
                            // below, which also proposes lHolznummer + 1.
                            Globals.theApp.lHolznummer = 0;
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
                            {
                                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
                                {
                                    // Example: the lot's HNR_LAST is 41, so lHolznummer becomes 41
                                    // and HNr is proposed as 42. The break stops at the first row
                                    // of that lot.
                                    Globals.theApp.lHolznummer = Globals.theApp.ConvertToInt(Globals.theApp.dsLosdaten.Load("HNR_LAST").lVal);
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                            // At 9999999 the numbering wraps to 1 instead of proposing 10000000.
                            if (Globals.theApp.lHolznummer < 9999999)
                            {
                                tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                            }
                            else
                            {
                                tbHNr.SetValue(1);
                            }
                        }
                    }
                }
                // Every matching lot row is visited without a break, so the last row of that lot
                // with both coordinates filled wins. If none has both, LATITUDE and LONGITUDE keep
                // their current values.
                if (lastfield == "LOS")
                {
                    Globals.theApp.dsLosdaten.MoveFirst();
                    while (!Globals.theApp.dsLosdaten.Eof)
                    {
                        if ((Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal) && !Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty && !Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty)
                        {
                            tbLATITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
                            tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
                        }
                        Globals.theApp.dsLosdaten.MoveNext();
                    }
                }
                // A pile change clears the coordinates first, so a pile without stored coordinates
                // leaves them empty rather than keeping the lot's.
                if (lastfield == "POLTER")
                {
                    // Zurücksetzen bei Änderung Polterzettel
                    tbLATITUDE.SetValue("");
                    tbLONGITUDE.SetValue("");
                    // Jeden Polter einzeln zuordnen im Modus 'Liste von Poltern'
                    tbPOLTER.SetValue(Field("POLTER").lVal);
                    // The same last-match-wins scan as for lots, over the rows of dsPolterdaten,
                    // with rows lacking either coordinate skipped.
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        if ((Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Field("POLTER").lVal) && !Globals.theApp.dsPolterdaten.Load("LATITUDE").IsEmpty && !Globals.theApp.dsPolterdaten.Load("LONGITUDE").IsEmpty)
                        {
                            tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal);
                            tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal);
                        }
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                }

                // An HA with a non-empty tcHA_Rinde entry presets ENTR. The nested Calc("ENTR")
                // runs before m_HA_Offset is updated further below, so its bark-table step still
                // sees the previous HA. The outer call then updates m_HA_Offset and repeats that
                // step for lastfield HA.
                if (lastfield == "HA")
                {
                    int i = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
                    if (i != -1)
                    {
                        if (Globals.tcHA_Rinde[i] != "")
                        {
                            tbENTR.SetValue(Globals.tcHA_Rinde[i]);
                            Calc("ENTR");
                        }
                    }
                }
                // VORBEL_N is typed by the user. VORBEL_N_1 is passed only by the auto-preset step
                // near the end of Calc; it skips the MODELL comparison and loads the preset
                // directly.
                if (lastfield == "VORBEL_N" || lastfield == "VORBEL_N_1")
                {
                    // Preset number 0 means no preset. The user may instead create one from the
                    // current input through btKopieren_Click, and Calc stops either way.
                    if (Globals.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0)
                    {
                        LastFocused = CentralField;
                        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung aus aktueller Eingabe anlegen?")) == DialogResult.Yes)
                        {
                            btKopieren_Click(null, null);
                        }
                        return;
                    }
                    // Presets are numbered from 1: the cursor starts at the first row and steps N
                    // − 1 times, so N = 3 reads the third row. Read then loads that row into the
                    // dsVorbeldaten fields used below.
                    Globals.theApp.dsVorbeldaten.MoveFirst();
                    for (int i = 1; i < tbVORBEL_N.DbField.lVal; i++)
                    {
                        Globals.theApp.dsVorbeldaten.MoveNext();
                    }
                    Globals.theApp.dsVorbeldaten.Read();
                    // For a typed number, the nested checks test whether the current input already
                    // matches the preset, where each empty preset field matches anything. If all
                    // of them match, the preset is not reloaded; instead the user is asked to
                    // switch its MODELL flag, and Calc returns. Any mismatch falls through to
                    // loading the preset.
                    if (lastfield == "VORBEL_N")
                    {
                        // 'HA' gleich
                        if ((Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() == Field("HA").GetFormatedValue()))
                        {
                            // 'HS' gleich
                            if ((Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() == Field("HS").GetFormatedValue()))
                            {
                                // 'GKL' gleich
                                if ((Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() == Field("GKL").GetFormatedValue()))
                                {
                                    // 'LANG' gleich
                                    if ((Globals.theApp.dsVorbeldaten.Field("LANG").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("LANG").GetFormatedValue() == Field("LANG").GetFormatedValue()))
                                    {
                                        // 'AHL' gleich
                                        if ((Globals.theApp.dsVorbeldaten.Field("AHL").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("AHL").GetFormatedValue() == Field("AHL").GetFormatedValue()))
                                        {
                                            // 'LOS' gleich
                                            if ((Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue() == Field("LOS").GetFormatedValue()))
                                            {
                                                // 'ENTR' gleich
                                                if ((Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() == Field("ENTR").GetFormatedValue()))
                                                {
                                                    // 'Kal' gleich
                                                    if ((Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() == Field("Kal").GetFormatedValue()))
                                                    {
                                                        // 'Nutz' gleich
                                                        if ((Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() == Field("Nutz").GetFormatedValue()))
                                                        {
                                                            // 'POLTER' gleich
                                                            if ((Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue()))
                                                            {
                                                                // 'Preis' gleich
                                                                if ((Globals.theApp.dsVorbeldaten.Field("Preis").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("Preis").GetFormatedValue() == Field("Preis").GetFormatedValue()))
                                                                {
                                                                    // 'Bemerk' gleich
                                                                    if ((Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() == Field("Bemerk").GetFormatedValue()))
                                                                    {
                                                                        // 'Waldort' gleich
                                                                        if ((Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue() == Field("WO_ID").GetFormatedValue()))
                                                                        {
                                                                            // 'UFakt' gleich
                                                                            if ((Globals.theApp.dsVorbeldaten.Field("UFakt").IsEmpty) || (Globals.theApp.dsVorbeldaten.Field("UFakt").GetFormatedValue() == Field("UFakt").GetFormatedValue()))
                                                                            {
                                                                                // Abfrage als Modell um Rückfrage beim Laden zu vermeiden
                                                                                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1)
                                                                                {
                                                                                    // Abfrage, ob angezeigter Datensatz als Modell gesetzt werden soll
                                                                                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung als Modell aktivieren?")) == DialogResult.Yes)
                                                                                    {
                                                                                        // Activating a model resets every row with MODELL 1
                                                                                        // to 0 and saves it. The cursor then returns to the
                                                                                        // remembered index and this row alone is set to 1,
                                                                                        // so afterwards it is the only model among the rows
                                                                                        // scanned.
                                                                                        int iNo = Globals.theApp.dsVorbeldaten.Index;
                                                                                        Globals.theApp.dsVorbeldaten.MoveFirst();
                                                                                        while (!Globals.theApp.dsVorbeldaten.Eof)
                                                                                        {
                                                                                            Globals.theApp.dsVorbeldaten.Read();
                                                                                            if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                                                                                            {
                                                                                                Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                                                                                                Globals.theApp.dsVorbeldaten.SaveDs();
                                                                                            }
                                                                                            Globals.theApp.dsVorbeldaten.MoveNext();
                                                                                        }
                                                                                        // Index is set back and Read is called again because
                                                                                        // the loop left the cursor at Eof with another row's
                                                                                        // values loaded.
                                                                                        Globals.theApp.dsVorbeldaten.Index = iNo;
                                                                                        Globals.theApp.dsVorbeldaten.Read();
                                                                                        Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
                                                                                        Globals.theApp.dsVorbeldaten.SaveDs();
                                                                                        // m_iVorbModell receives the index plus one.
                                                                                        // FillVorbel(1) and Invalidate redraw the preset
                                                                                        // display, and the return skips loading the preset
                                                                                        // values.
                                                                                        m_bVorbModell = true;
                                                                                        m_iVorbModell = iNo + 1;
                                                                                        // Redraw Autovorbelegung
                                                                                        Globals.theApp.FillVorbel(1);
                                                                                        Invalidate();
                                                                                        return;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Abfrage, ob angezeigter Datensatz aus Modell entfernt werden soll
                                                                                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Modell-Vorbelegung deaktivieren?")) == DialogResult.Yes)
                                                                                    {
                                                                                        // Deactivating only clears this row's flag; no other
                                                                                        // row is touched.
                                                                                        Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                                                                                        Globals.theApp.dsVorbeldaten.SaveDs();
                                                                                        // Redraw Autovorbelegung
                                                                                        Globals.theApp.FillVorbel(1);
                                                                                        Invalidate();
                                                                                        m_bVorbModell = false;
                                                                                    }
                                                                                }
                                                                                // Reached when every field matched and the model
                                                                                // question was answered. Neither a No answer nor a
                                                                                // deactivation loads the preset values.
                                                                                return;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Speichern des aktuellen Autovorbelegungsstatus
                    int iAutoVb = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
                    // StatusWert am Kopfdatensatz erfolgt vorübergehend, um Vorbelegung zu laden
                    Globals.theApp.dsKopfdaten.Read();
                    // AUTO_VB is saved as 0 while the values load, so the AUTO_VB 1 or 2 check
                    // near the end of each nested Calc below does not match. Loading a preset
                    // therefore cannot trigger another preset lookup. The original value is put
                    // back after the last field.
                    Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
                    Globals.theApp.dsKopfdaten.SaveDs();
                    // Each preset value is applied only if filled: text fields are compared with
                    // their blank formatted form (three spaces for HA, HS, GKL and ENTR, two for
                    // Kal and Nutz, a longer run for Bemerk), and numeric fields with 0. Each
                    // value is followed by Calc for that field, so offsets, bark deduction, FM and
                    // lookups are recomputed in this order, with HA first.
                    if (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ")
                    {
                        tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
                        // Calc("HA") may preset ENTR from tcHA_Rinde; a filled ENTR in the preset
                        // replaces that value further down.
                        Calc("HA");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ")
                    {
                        tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
                        Calc("HS");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ")
                    {
                        tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
                        Calc("GKL");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LANG").lVal) != 0)
                    {
                        tbLANG.SetValue(Globals.theApp.dsVorbeldaten.Field("LANG").lVal);
                        Calc("LANG");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("AHL").lVal) != 0)
                    {
                        tbAHL.SetValue(Globals.theApp.dsVorbeldaten.Field("AHL").lVal);
                        Calc("AHL");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0)
                    {
                        tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
                        // Calc("LOS") may propose a new HNr and, for idType 2, a pile. A non-zero
                        // POLTER in the preset overrides that pile afterwards.
                        Calc("LOS");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() != "   ")
                    {
                        tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
                        Calc("ENTR");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() != "  ")
                    {
                        tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
                        Calc("Kal");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() != "  ")
                    {
                        tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
                        Calc("Nutz");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal) != 0)
                    {
                        tbPOLTER.SetValue(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal);
                        Calc("POLTER");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("Preis").lVal) != 0)
                    {
                        tbPreis.SetValue(Globals.theApp.dsVorbeldaten.Field("Preis").lVal);
                        Calc("Preis");
                    }
                    if (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() != "                                        ")
                    {
                        tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
                        Calc("Bemerk");
                    }
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0)
                    {
                        // WO_ID is written to the field directly and only on a difference. The new
                        // value is also saved as LAST_WO in the header, and SetWaldort refreshes
                        // the display.
                        if (this.Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal)
                        {
                            this.Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
                            // Waldort für nächsten Wald speichern
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = this.Field("WO_ID").lVal;
                            Globals.theApp.dsKopfdaten.SaveDs();
                            // Waldort-Anzeige neu laden
                            SetWaldort();
                        }
                    }
                    // UFakt
                    if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal) != 0)
                    {
                        // UFakt comes last, so for m_bType 2 the factor from the preset replaces
                        // whatever the HA, HS, ENTR and AHL steps derived.
                        tbUFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal);
                        Calc("UFakt");
                    }
                    // Vorbel_N_1
                    tbVORBEL_N.DbField.lVal = -1;
                    // Statuswert am Kopfdatensatz wiederherstellen
                    Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iAutoVb;
                    // Restores the AUTO_VB value read before loading. Calc then returns, because
                    // each nested call has already run the remaining steps for its own field.
                    Globals.theApp.dsKopfdaten.SaveDs();
                    return;
                }
                // A non-empty HS becomes the main sort HS_HAUPT. If HS is not in tcHS, the
                // configured SubSorte entries are searched, and HS_HAUPT is set to the Name of the
                // Holzsorte whose Nadel or Laub code equals HS. An empty HS changes nothing here.
                if (lastfield == "HS")
                {
                    // Eingabe aktiviert neue Holzart
                    if (this.Field("HS").GetNoSpacesValue() != "")
                    {
                        this.Field("HS_HAUPT").strVal = this.Field("HS").GetFormatedValue();
                        if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) == -1)
                        {
                            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
                            {
                                XmlNodeList holzsorten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
                                // break leaves only the SubSorte loop, so when several Holzsorte
                                // entries list the same code, the last one wins. With no match,
                                // HS_HAUPT keeps the HS value set above.
                                for (int iHs = 0; iHs < holzsorten.Count; iHs++)
                                {
                                    if (holzsorten[iHs].SelectSingleNode("SubSorten") != null && holzsorten[iHs].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
                                    {
                                        XmlNodeList substypen = holzsorten[iHs].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                                        for (int iSs = 0; iSs < substypen.Count; iSs++)
                                        {
                                            // wenn Eingabe in Subsorte gefunden wird, wird Hauptholzart auf die Zugehörige gesetzt

                                            if (Field("HS").GetNoSpacesValue() == substypen[iSs].SelectSingleNode("Nadel").InnerText || Field("HS").GetNoSpacesValue() == substypen[iSs].SelectSingleNode("Laub").InnerText)
                                            {
                                                this.Field("HS_HAUPT").strVal = holzsorten[iHs].SelectSingleNode("Name").InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // ChangeDSType(true) runs after HS_HAUPT is settled. Afterwards m_bGruppe
                        // 4 with iHGueteB 1 presets GKL to "B  ", and m_bGruppe 6 blanks GKL.
                        ChangeDSType(true);
                        if (m_bGruppe == 4 && Globals.theApp.iHGueteB == 1)
                        {
                            tbGKL.SetValue("B  ");
                        }
                        if (m_bGruppe == 6)
                        {
                            tbGKL.SetValue("   ");
                        }
                    }
                }
                // Offsets berechnen
                if (lastfield == "HA")
                {
                    // Offsets index the parallel Globals arrays for HA. An HA not found in tcHA is
                    // mapped to 0, so tcHA_Tabnum, tcHA_Gruppe and the other HA tables fall back
                    // to their first entry instead of being indexed with -1.
                    m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
                    if (m_HA_Offset == -1)
                    {
                        m_HA_Offset = 0;
                    }
                }
                if (lastfield == "STKL")
                {
                    // STKL keeps two offsets, one into tcSTKL_KB and one into tcSTKL_H. Unlike HA
                    // and ENTR, a missing STKL leaves -1 in either.
                    m_STKL_P_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_KB, Field("STKL").strVal);
                    m_STKL_H_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_H, Field("STKL").strVal);
                }
                if (lastfield == "ENTR")
                {
                    // ENTR is mapped the same way, with -1 becoming 0, before it indexes
                    // bENTRaktiv here and iENTR in the m_bType 1 branch.
                    m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, Field("ENTR").strVal);
                    if (m_ENTR_Offset == -1)
                    {
                        m_ENTR_Offset = 0;
                    }
                    // gemeinsame Blockaktivierung bei Änderung (ENTR) (RiAb) (RiAbArt)
                    if (Globals.bENTRaktiv[m_ENTR_Offset] == true)
                    {
                        // bENTRaktiv decides whether both RiAb inputs are editable. Enabled inputs
                        // turn White; disabled ones are greyed with LightGray, though their values
                        // stay.
                        this.tbRiAb.Enabled = true;
                        this.tbRiAb.BackColor = Color.White;
                        this.tbRiAbzoKomma.Enabled = true;
                        this.tbRiAbzoKomma.BackColor = Color.White;
                    }
                    else
                    {
                        this.tbRiAb.Enabled = false;
                        this.tbRiAb.BackColor = Color.LightGray;
                        this.tbRiAbzoKomma.Enabled = false;
                        this.tbRiAbzoKomma.BackColor = Color.LightGray;
                    }
                }

                // aktualisiere Bemerkungsflag
                if (lastfield == "Bemerk")
                {
                    // The flag is "b" for any non-empty remark and " " only when the Bemerk field
                    // is empty. The length check catches texts of two or more characters without
                    // consulting the field.
                    if (this.tbBemerk.Text.Length > 1)
                    {
                        tbBem_Flag.SetValue("b");
                    }
                    else if (this.Field("Bemerk").IsEmpty)
                    {
                        tbBem_Flag.SetValue(" ");
                    }
                    else
                    {
                        tbBem_Flag.SetValue("b");
                    }
                }
            }

            //---------------------
            // Datenfeld-Berechnung
            //---------------------

            if (m_bType == 1) // Rundholz
            {
                // DM is multiplied by 100 wherever it meets ABZUG_CM, so both are on the same
                // scale: DM 40 becomes 4000 before the deduction is subtracted.
                int iDm = Globals.theApp.ConvertToInt(this.Field("DM").lVal);
                int iLang = Globals.theApp.ConvertToInt(this.Field("LANG").lVal);

                // ---------------------------
                // Berechnung Abzug aus Lineal
                // ---------------------------
                if (lastfield != null)
                {

                    if (lastfield == "RiAbzoKomma")
                    {
                        // RiAbzoKomma holds the deduction divided by 100. It is scaled back into
                        // RiAb (2 gives 200), and Calc("RiAb") derives the hidden fields from
                        // that.
                        this.tbRiAb.SetValue((long)Globals.theApp.ConvertToInt(tbRiAbzoKomma.DbField.lVal) * 100);
                        Calc("RiAb");
                    }
                    if (lastfield == "RiAbArt")
                    {
                        // Switching RiAbArt only changes what RiAb shows: "c" displays ABZUG_CM
                        // and "%" displays ABZUG_PER. Both are kept current, so no recalculation
                        // is needed. RiAbzoKomma is refreshed by integer division, so 250 gives 2.
                        if (this.Field("RiAbArt").GetFormatedValue() == "c")
                        {
                            tbRiAb.SetValue(this.Field("ABZUG_CM").lVal);
                        }
                        if (this.Field("RiAbArt").GetFormatedValue() == "%")
                        {
                            tbRiAb.SetValue(this.Field("ABZUG_PER").lVal);
                        }
                        tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);
                    }

                    if (lastfield == "RiAb")
                    {
                        if (this.Field("RiAbArt").GetFormatedValue() == "c")
                        {
                            // In "c" mode the entry becomes ABZUG_CM. ABZUG_PER is the share of
                            // cross-section lost, (D² − (D − a)²) / D² scaled by 10000 and
                            // rounded, with D = DM × 100. Example: DM 40 and a = 200 give
                            // (16,000,000 − 14,440,000) × 10000 / 16,000,000 = 975. DM 0 leaves
                            // ABZUG_PER unchanged.
                            int iRiAb = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
                            this.Field("ABZUG_CM").lVal = iRiAb;
                            if (iDm > 0)
                            {
                                this.Field("ABZUG_PER").lVal = (long)((iDm * iDm * 10000 - (iDm * 100 - iRiAb) * (iDm * 100 - iRiAb)) * 10000f / (iDm * iDm * 10000) + 0.5);
                            }
                        }
                        if (this.Field("RiAbArt").GetFormatedValue() == "%")
                        {
                            int iRiAb = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
                            this.Field("ABZUG_PER").lVal = iRiAb;
                            // In "%" mode the inverse applies: ABZUG_CM = D − round(√(D² − DM² ×
                            // p)). Example: DM 40 and p = 975 give √(16,000,000 − 1,560,000) =
                            // 3800, so ABZUG_CM is 200. DM 0 yields 0.
                            this.Field("ABZUG_CM").lVal = iDm * 100 - (int)(Math.Sqrt(iDm * iDm * 10000 - iDm * iDm * iRiAb) + 0.5);
                        }
                    }
                    // Abzug im Rindentabellenmodus berechnen

                    if (lastfield == "DM" || lastfield == "HA" || lastfield == "ENTR")
                    {

                        // Bark-table mode needs iENTR 1 for the current ENTR and a tcHA_Tabnum
                        // above 0 for the current HA. The table number is 1-based, so 2 selects
                        // the second Rindentabellen/Tabelle. Its Variante picks the method: "c"
                        // and "%" take the row's Abzug as is, while "P" and "S" interpolate within
                        // the row.
                        if ((Globals.iENTR[m_ENTR_Offset] == 1) && (Globals.tcHA_Tabnum[m_HA_Offset] > 0))
                        {
                            // RiAb is reset before the lookup. If no row matches, RiAb stays 0
                            // while ABZUG_CM and ABZUG_PER keep their earlier values.
                            this.tbRiAb.SetValue(0);
                            tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);
                            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle") != null)
                            {
                                XmlNode node = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectSingleNode("Variante");
                                XmlNodeList nodes = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectNodes("Rindenabzug");
                                string sArt = node.InnerText;
                                // Abzugsart voreinstellen
                                if (lastfield == "HA" || lastfield == "ENTR")
                                {
                                    // Only an HA or ENTR change presets the display mode ("c" for
                                    // c and S, "%" for % and P). A DM change keeps whatever mode
                                    // the user chose.
                                    if (sArt == "c" || sArt == "S") tbRiAbArt.SetValue("c");
                                    if (sArt == "%" || sArt == "P") tbRiAbArt.SetValue("%");
                                }
                                // Rindenabzug auslesen
                                for (int iRa = 0; iRa < nodes.Count; iRa++)
                                {
                                    int iDm_Calc = iDm;
                                    // For "P" and "S", a DM beyond the last row's DmBis is clamped
                                    // to that DmBis in iDm_Calc, so large diameters still match
                                    // the last row and get its end value. The "c" and "%" variants
                                    // have no such extension.
                                    if (iRa == nodes.Count - 1)
                                    {
                                        if (sArt == "P" || sArt == "S")
                                        {
                                            if (iDm > Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmBis").InnerText))
                                            {
                                                iDm_Calc = Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmBis").InnerText);
                                            }
                                        }
                                    }

                                    // The first row with DmVon ≤ DM and iDm_Calc ≤ DmBis is used.
                                    // Its Abzug is read with commas and dots removed, so "2,5" is
                                    // converted as "25". The value is stored into both ABZUG_CM
                                    // and ABZUG_PER before the variant converts one into the
                                    // other.
                                    if (iDm >= Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmVon").InnerText) && iDm_Calc <= Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmBis").InnerText))
                                    {
                                        this.Field("ABZUG_TYPE").strVal = sArt;
                                        int iRiAb_cm = Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
                                        this.Field("ABZUG_CM").lVal = (long)iRiAb_cm;
                                        int iRiAb_per = Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
                                        this.Field("ABZUG_PER").lVal = (long)iRiAb_per;

                                        // Abzug in Prozent
                                        if (sArt == "%")
                                        {
                                            // For the % variant, the Abzug is a share scaled so
                                            // that 10000 is the whole cross-section. ABZUG_CM is
                                            // derived with the same square-root formula as the
                                            // RiAb step.
                                            iRiAb_cm = iDm * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble(iDm * iDm * 10000 - iDm * iDm * iRiAb_per)) + 0.5);
                                            this.Field("ABZUG_CM").lVal = iRiAb_cm;
                                        }

                                        // Abzug in cm
                                        if (sArt == "c" && iDm > 0)
                                        {
                                            // For the c variant, the Abzug is on the DM × 100
                                            // scale, and ABZUG_PER follows from the area formula;
                                            // DM 0 skips that step.
                                            iRiAb_per = (int)((iDm * iDm * 10000 - (iDm * 100 - iRiAb_cm) * (iDm * 100 - iRiAb_cm)) * 10000f / (iDm * iDm * 10000) + 0.5);
                                            this.Field("ABZUG_PER").lVal = iRiAb_per;
                                        }

                                        // Abzug in prozentbeerbender Tarifierung
                                        if (sArt == "P")
                                        {
                                            // The P variant interpolates a share over the row. For
                                            // the first row, the previous DmBis and Abzug are 0,
                                            // so the result is DM / DmBis × Abzug. Example: DmBis
                                            // 20, Abzug 1000 and DM 15 give 750, and ABZUG_CM
                                            // becomes 1500 − round(√(2,250,000 − 225 × 750)) =
                                            // 1500 − 1443 = 57. Later rows use the previous row's
                                            // DmBis and Abzug in the same expression.
                                            int iAbzug_Prev = 0, iDm_Prev = 0;
                                            if (iRa > 0)
                                            {
                                                iAbzug_Prev = Globals.theApp.ConvertToInt(nodes[iRa - 1].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
                                                iDm_Prev = Globals.theApp.ConvertToInt(nodes[iRa - 1].SelectSingleNode("DmBis").InnerText);
                                            }

                                            iRiAb_per = (int)(Math.Abs(((float)iDm_Calc - (float)iDm_Prev) / (float)(Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmBis").InnerText) - iDm_Prev) * Math.Abs(iRiAb_per - iAbzug_Prev) - iAbzug_Prev) + 0.5);
                                            iRiAb_cm = iDm * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble(iDm * iDm * 10000 - iDm * iDm * iRiAb_per)) + 0.5);
                                            this.Field("ABZUG_CM").lVal = iRiAb_cm;
                                        }
                                        // Abzug in staffelmodus
                                        if (sArt == "S")
                                        {
                                            // The S variant interpolates the deduction linearly
                                            // from the previous row's Abzug at its DmBis to this
                                            // row's Abzug at this DmBis, then derives ABZUG_PER.
                                            // Example for the first row: DmBis 20, Abzug 200 and
                                            // DM 15 give 15 / 20 × 200 = 150, and ABZUG_PER =
                                            // (2,250,000 − 1,822,500) × 10000 / 2,250,000 = 1900.
                                            int iAbzug_Prev = 0, iDm_Prev = 0;
                                            if (iRa > 0)
                                            {
                                                iAbzug_Prev = Globals.theApp.ConvertToInt(nodes[iRa - 1].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
                                                iDm_Prev = Globals.theApp.ConvertToInt(nodes[iRa - 1].SelectSingleNode("DmBis").InnerText);
                                            }
                                            iRiAb_cm = (int)(((float)iDm_Calc - (float)iDm_Prev) / (float)(Globals.theApp.ConvertToInt(nodes[iRa].SelectSingleNode("DmBis").InnerText) - iDm_Prev) * (iRiAb_cm - iAbzug_Prev) + iAbzug_Prev + 0.5);
                                            if (iDm > 0)
                                            {
                                                iRiAb_per = (int)((iDm * iDm * 10000 - (iDm * 100 - iRiAb_cm) * (iDm * 100 - iRiAb_cm)) * 10000f / (iDm * iDm * 10000) + 0.5);
                                                this.Field("ABZUG_PER").lVal = iRiAb_per;
                                            }
                                        }
                                        // setzen der Anzeigefelder
                                        if (this.Field("RiAbArt").GetFormatedValue() == "c")
                                        {
                                            tbRiAb.SetValue(iRiAb_cm);
                                        }
                                        if (this.Field("RiAbArt").GetFormatedValue() == "%")
                                        {
                                            tbRiAb.SetValue(iRiAb_per);
                                        }
                                        tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);

                                        // setzen der versteckten Anzeigefelder
                                        this.Field("ABZUG_CM").lVal = iRiAb_cm;
                                        this.Field("ABZUG_PER").lVal = iRiAb_per;
                                        break;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Without bark-table mode every deduction is zero, so a change of DM,
                            // HA or ENTR outside table mode also clears a previous table
                            // deduction.
                            this.tbRiAb.SetValue(0);
                            tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);
                            this.Field("ABZUG_CM").lVal = 0;
                            this.Field("ABZUG_PER").lVal = 0;
                        }

                    }
                    // Stärkeklasse vorbelegen, wenn nicht schon geschätzt
                    if (m_bGruppe != 4)
                    {
                        // STKL is proposed unless m_bGruppe is 4 or Schaetz is set. It is cleared,
                        // then the first class with bSTKL_Gruppe 1 whose range holds the diameter
                        // after deduction is taken. No matching class leaves STKL empty.
                        if (lastfield == "DM" || lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "RiAb")
                        {
                            if (Globals.theApp.ConvertToInt(this.Field("Schaetz").lVal) == 0)
                            {
                                tbSTKL.SetValue((string)null);

                                for (int iStkl = 0; iStkl < Globals.tcSTKL.Length; iStkl++)
                                {
                                    // stdm is the net diameter divided by 100. Example: DM 40 with
                                    // ABZUG_CM 200 gives 38.0. The upper test is Bis + 1
                                    // exclusive, so with Von 35 and Bis 39 a diameter of 39.5
                                    // still belongs to that class.
                                    float stdm = (float)((iDm * 100) - Globals.theApp.ConvertToLong(this.Field("ABZUG_CM").lVal)) / 100f;
                                    if (Globals.bSTKL_Gruppe[iStkl] == 1 && stdm >= Globals.iSTKL_Von[iStkl] && stdm < (Globals.iSTKL_Bis[iStkl] + 1))
                                    {
                                        // Calc("STKL") updates both STKL offsets for the proposed
                                        // class.
                                        tbSTKL.SetValue(Globals.tcSTKL[iStkl]);
                                        Calc("STKL");
                                        break;
                                    }
                                }


                            }
                        }

                    }

                }

                // Berechnung Festmeter
                long dm = (long)((iDm * 100) - Globals.theApp.ConvertToLong(this.Field("ABZUG_CM").lVal));
                long stueck = Globals.theApp.ConvertToLong(this.Field("STUECK").lVal);
                // STUECK 0 counts as one piece, so an empty count never zeroes FM.
                if (stueck == 0) stueck = 1;
                // An HNr change leaves FM untouched, and with Schaetz set the entered FM is kept.
                if (lastfield != "HNr")
                {
                    if (Globals.theApp.ConvertToInt(this.Field("Schaetz").lVal) == 0)
                    {
                        // FM is the cylinder volume of the net diameter, round(dm² × 3.1416 × LANG
                        // / 40,000,000), times the piece count. Example: dm 3800, LANG 400 and
                        // STUECK 2 give 453.65, which rounds to 454, for a total of 908. With
                        // bZopf, CalcZDM computes the per-piece value from HA, LANG and DM
                        // instead.
                        if (!bZopf) tbFM.SetValue((((long)((float)dm * (float)dm * 3.1416 * (float)iLang / 40000000f + 0.5)) * stueck));
                        else tbFM.SetValue((Globals.theApp.CalcZDM(Field("HA").GetNoSpacesValue(), iLang, iDm) * stueck));
                    }
                }

                // Sortenvorschlag
                if (lastfield == "HA" || lastfield == "HS" || lastfield == "DM" || lastfield == "LANG")
                {
                    // For the sort suggestion, dm is rounded to whole DM units: 3800 gives 38 and
                    // 3850 gives 39.
                    dm = (long)((float)dm / 100f + 0.5f);
                    // Among Holzsorte entries whose Name equals HS_HAUPT and whose Gruppe contains
                    // "Rund", the SubSorte list for the HA group (tcHA_Gruppe 'N' or 'L') is
                    // searched. The first entry whose diameter and length ranges hold dm and LANG
                    // is taken. There is no outer break, so a later matching Holzsorte can
                    // override.
                    if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
                    {
                        XmlNodeList holzeinheiten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
                        for (int j = 0; j < holzeinheiten.Count; j++)
                        {
                            if (holzeinheiten[j].SelectSingleNode("Name").InnerText == this.Field("HS_HAUPT").GetNoSpacesValue() && holzeinheiten[j].SelectSingleNode("Gruppe").InnerText.Contains("Rund"))
                            {
                                if (Globals.tcHA_Gruppe[m_HA_Offset] == 'N' && holzeinheiten[j].SelectSingleNode("SubSorten") != null && holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)   // NADEL
                                {
                                    XmlNodeList substypen = holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                                    for (int i = 0; i < substypen.Count; i++)
                                    {
                                        // Empty DmVon or DmBis widen the range to 1–199. Length
                                        // limits have separators removed before conversion, as for
                                        // Abzug.
                                        int iDmVon = 1, iDmBis = 199;
                                        if (substypen[i].SelectSingleNode("NadelDmVon").InnerText != "") iDmVon = Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("NadelDmVon").InnerText);
                                        if (substypen[i].SelectSingleNode("NadelDmBis").InnerText != "") iDmBis = Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("NadelDmBis").InnerText);
                                        if (dm >= iDmVon && dm <= iDmBis && iLang >= Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("NadelLgVon").InnerText.Replace(",", "").Replace(".", "")) && iLang <= Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("NadelLgBis").InnerText.Replace(",", "").Replace(".", "")))
                                        {
                                            // HS is set without Calc("HS"), so HS_HAUPT stays the
                                            // main sort and later suggestions still search the
                                            // same Holzsorte. A suggested HS in iHS_Gruppe 6
                                            // clears GKL.
                                            tbHS.SetValue(substypen[i].SelectSingleNode("Nadel").InnerText);
                                            // Papierholz überprüfen
                                            if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) != -1 && Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal)] == 6)
                                            {
                                                tbGKL.SetValue("");
                                            }
                                            break;
                                        }
                                    }
                                }

                                if (Globals.tcHA_Gruppe[m_HA_Offset] == 'L' && holzeinheiten[j].SelectSingleNode("SubSorten") != null && holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)  // LAUB
                                {
                                    XmlNodeList substypen = holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                                    for (int i = 0; i < substypen.Count; i++)
                                    {
                                        int iDmVon = 1, iDmBis = 199;
                                        // The Laub branch mirrors the Nadel branch, reading the
                                        // Laub-prefixed limits and code.
                                        if (substypen[i].SelectSingleNode("LaubDmVon").InnerText != "") iDmVon = Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("LaubDmVon").InnerText);
                                        if (substypen[i].SelectSingleNode("LaubDmBis").InnerText != "") iDmBis = Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("LaubDmBis").InnerText);
                                        if (dm >= iDmVon && dm <= iDmBis && iLang >= Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("LaubLgVon").InnerText.Replace(",", "").Replace(".", "")) && iLang <= Globals.theApp.ConvertToInt(substypen[i].SelectSingleNode("LaubLgBis").InnerText.Replace(",", "").Replace(".", "")))
                                        {
                                            tbHS.SetValue(substypen[i].SelectSingleNode("Laub").InnerText);
                                            // Papierholz überprüfen
                                            if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) != -1 && Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal)] == 6)
                                            {
                                                tbGKL.SetValue("");
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Automatische Holznummer falls Stueck größer 1
                if (lastfield == "STUECK")
                {
                    // More than one piece gets HNr 0. For a single piece with lHnrOn at 0, an
                    // existing record's HNr above 0 is restored; otherwise lHolznummer + 1 is
                    // proposed, wrapping to 1 at 9999999 as in the LOS step.
                    if (Globals.theApp.ConvertToInt(this.Field("STUECK").lVal) > 1)
                    {
                        tbHNr.SetValue(0);
                    }
                    else
                    {
                        if (Globals.theApp.lHnrOn == 0)
                        {
                            if (!Dataset.Eof)
                            {
                                if ((Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal) > 0))
                                {
                                    tbHNr.SetValue(Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal));
                                }
                                else
                                {
                                    if (Globals.theApp.lHolznummer < 9999999)
                                    {
                                        tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                                    }
                                    else
                                    {
                                        tbHNr.SetValue(1);
                                    }
                                }
                            }
                            else
                            {
                                if (Globals.theApp.lHolznummer < 9999999)
                                {
                                    tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                                }
                                else
                                {
                                    tbHNr.SetValue(1);
                                }
                            }
                        }
                    }
                }

                // BackColor-Berechnung fuer Holznummern
                if (Globals.theApp.ConvertToLong(this.Field("HNr").lVal) == 0)
                {
                    // The HNr background shows 0 with backFm and any other number with backHnr.
                    // This runs on every m_bType 1 pass.
                    this.tbHNr.BackColor = backFm;
                }
                else
                {
                    this.tbHNr.BackColor = backHnr;
                }

                // Entfernen des Eintrags in GKL, falls Papierholz (Sorte 6 = P )
                if ((Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) != -1) && (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6))
                {
                    // GKL is cleared and locked whenever HS_HAUPT belongs to iHS_Gruppe 6, checked
                    // on every pass, including lastfield null. Otherwise its colour and enabled
                    // state return to backGkl and bGklEnabled.
                    tbGKL.SetValue("");
                    tbGKL.BackColor = backStkl;
                    tbGKL.Enabled = false;
                }
                else
                {
                    tbGKL.BackColor = backGkl;
                    tbGKL.Enabled = bGklEnabled;
                }

            }
            // m_bType 2 derives FM from RM and a conversion factor instead of from diameter and
            // length.
            if (m_bType == 2) // Schichtholz
            {
                // Wenn die Holzart des Datensatzes beim Einlesen (Prepare) der ConfigDatei unbekannt ist, Holzeinheit anhand des Art setzen
                if (lastfield == "HS")
                {
                    // m_HS_Offset is only read here, not computed in Calc, so it must already
                    // refer to the new HS when its unit is copied into Einht_RM.
                    Field("Einht_RM").strVal = Globals.tcHS_Einheit[m_HS_Offset];
                    SetHsEinheit(Globals.tcHS_Einheit[m_HS_Offset]);
                }

                if (lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "AHL")
                {
                    // FindUmrFaktor runs for HA, HS, ENTR and AHL, so UFakt is current before FM
                    // is computed on the next line.
                    FindUmrFaktor();
                }
                // FM = round(RM × UFakt / 100), recalculated on every m_bType 2 pass. For example,
                // RM 1000 with UFakt 70 gives 700.
                tbFM.SetValue(((long)((float)(Globals.theApp.ConvertToLong(this.Field("RM").lVal)) * (float)(Globals.theApp.ConvertToLong(this.Field("UFakt").lVal)) / 100f + 0.5)));

                // Sortenvorschlag
                if ((lastfield == "HA" || (lastfield == "HS" && this.Field("HS").GetNoSpacesValue() == this.Field("HS_HAUPT").GetNoSpacesValue())) && Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
                {
                    // The suggestion runs on HA, or on HS when HS equals HS_HAUPT, that is when
                    // the main sort itself was picked. It takes the first SubSorte code of the
                    // Holzsorte whose Gruppe contains "Schicht", with no diameter or length check.
                    XmlNodeList holzeinheiten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
                    for (int j = 0; j < holzeinheiten.Count; j++)
                    {
                        if (holzeinheiten[j].SelectSingleNode("Name").InnerText == this.Field("HS_HAUPT").GetNoSpacesValue() && holzeinheiten[j].SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
                        {
                            if (Globals.tcHA_Gruppe[m_HA_Offset] == 'N' && holzeinheiten[j].SelectSingleNode("SubSorten") != null && holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)   // NADEL
                            {
                                XmlNodeList substypen = holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                                // Standard SubSorte = 1. SubSorte mit -Subsort und "N" (Nadelholz)
                                if (substypen.Count > 0)
                                {
                                    tbHS.SetValue(substypen[0].SelectSingleNode("Nadel").InnerText);
                                }
                            }
                            if (Globals.tcHA_Gruppe[m_HA_Offset] == 'L' && holzeinheiten[j].SelectSingleNode("SubSorten") != null && holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)  // LAUB
                            {
                                XmlNodeList substypen = holzeinheiten[j].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                                // Standard SubSorte = 1. SubSorte mit -Subsort und "L" (Laubholz)
                                if (substypen.Count > 0)
                                {
                                    tbHS.SetValue(substypen[0].SelectSingleNode("Laub").InnerText);
                                }
                            }
                        }
                    }
                }
            }
            // Berechnung der Vorbelegung
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 || Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
            {
                // Auto-presets apply for AUTO_VB 1 or 2 after the listed fields change.
                // GetAutoVorbel returns a preset index through iIndex, with 0 meaning none, and a
                // lot through iLos.
                if (lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "STKL" || lastfield == "AHL" || lastfield == "LANG")
                {
                    int iIndex = 0;
                    long? iLos = 0;
                    Globals.theApp.GetAutoVorbel(idType, this.Field("HA"), this.Field("HS"), this.Field("GKL"), this.Field("AHL"), this.Field("LANG"), this.Field("STKL"), ref iIndex, ref iLos);
                    if (iIndex > 0)
                    {
                        if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
                        {
                            // AUTO_VB 2 takes only the preset's LOS and recalculates the
                            // lot-dependent fields.
                            tbLOS.SetValue(iLos);
                            Calc("LOS");
                        }
                        if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
                        {
                            // AUTO_VB 1 loads the whole preset through the VORBEL_N_1 branch. That
                            // branch saves and restores AUTO_VB itself, but it reads the value
                            // already zeroed here, so it is this outer pair that puts 1 back. The
                            // return follows because the nested call has already recalculated.
                            int iAutoVbl = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
                            // StatusWert am Kopfdatensatz erfolgt vorübergehend, um Vorbelegung zu laden
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
                            Globals.theApp.dsKopfdaten.SaveDs();
                            tbVORBEL_N.DbField.lVal = iIndex;
                            Calc("VORBEL_N_1");
                            // Statuswert am Kopfdatensatz wiederherstellen
                            Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iAutoVbl;
                            Globals.theApp.dsKopfdaten.SaveDs();
                            return;
                        }
                    }
                }
            }

            if (lastfield == "Kluppe")
            {
                // The Kluppe input is disabled while its string is parsed. A ';' after the first
                // character selects ';'-separated fields. Otherwise the separator is 'ö', and
                // every Z, Y, z and y is first swapped with its partner, so "Zy" reads as "Yz".
                this.tbKluppe.Enabled = false;
                string sKluppe = tbKluppe.DbField.strVal.TrimEnd();
                int iField = 0;
                bool bCorrectMode = true;
                char cTrenn = 'ö';
                if (sKluppe.IndexOf(';') > 0)
                {
                    bCorrectMode = false;
                    cTrenn = ';';
                }
                if (bCorrectMode)
                {
                    for (int i = 0; i < sKluppe.Length; i++)
                    {
                        if (sKluppe[i] == 'Z')
                        {
                            sKluppe = Globals.ReplaceAt(sKluppe, i, 'Y');
                        }
                        else if (sKluppe[i] == 'Y')
                        {
                            sKluppe = Globals.ReplaceAt(sKluppe, i, 'Z');
                        }
                        else if (sKluppe[i] == 'z')
                        {
                            sKluppe = Globals.ReplaceAt(sKluppe, i, 'y');
                        }
                        else if (sKluppe[i] == 'y')
                        {
                            sKluppe = Globals.ReplaceAt(sKluppe, i, 'z');
                        }
                    }
                }
                // The separated format is used only if the separator occurs, the string does not
                // start with 'H', and its first 'Q' is not at position 0 or 4. Anything else goes
                // to the fixed-position format below.
                bool bOk = true;
                if (sKluppe.IndexOf(cTrenn) == -1) bOk = false;
                if (sKluppe.IndexOf('H') == 0) bOk = false;
                if ((sKluppe.IndexOf('Q') == 0) || (sKluppe.IndexOf('Q') == 4)) bOk = false;
                if (bOk)
                {
                    try
                    {
                        // Fields are cut off one at a time up to the separator. The last piece has
                        // no separator, so iIndex becomes the remaining length and the string ends
                        // empty. Only fields 0 and 6 to 11 are used, each followed by Calc, so
                        // offsets and volume follow in string order.
                        while (sKluppe != "")
                        {
                            int iIndex = sKluppe.IndexOf(cTrenn);
                            if (iIndex < 0) iIndex = sKluppe.Length;
                            string sText = sKluppe.Substring(0, iIndex);
                            switch (iField)
                            {
                                case 0: // Kennung am Anfang prüfen
                                    // Field 0 must be "2"; otherwise Calc returns at once with
                                    // nothing applied.
                                    if (sText != "2") return;
                                    break;
                                case 6: // Holznummer
                                    // HNr is taken only with lHnrOn at 0 and KLST_N below 2.
                                    if (Globals.theApp.lHnrOn == 0 && Globals.theApp.ConvertToInt(this.Field("KLST_N")) < 2)
                                    {
                                        tbHNr.SetValue(Globals.theApp.ConvertToLong(sText));
                                        Calc("HNr");
                                    }
                                    break;
                                case 7: // Baumart
                                    // Two-letter codes followed by a space are rewritten with
                                    // their umlaut form before HA is set; for example, "La "
                                    // becomes "Lä".
                                    sText = sText.Replace("La ", "Lä");
                                    sText = sText.Replace("LA ", "Lä");
                                    sText = sText.Replace("Fo ", "Fö");
                                    sText = sText.Replace("FO ", "Fö");
                                    tbHA.SetValue(sText);
                                    Calc("HA");
                                    break;
                                case 8: // Gütekl.
                                    tbGKL.SetValue(sText);
                                    Calc("GKL");
                                    break;
                                case 9: // Läng
                                    // Dots are removed from the length, so "4.00" is converted as
                                    // "400".
                                    tbLANG.SetValue(Globals.theApp.ConvertToLong(sText.Replace(".", "")));
                                    Calc("LANG");
                                    break;
                                case 10: // Durchmesser
                                    tbDM.SetValue(Globals.theApp.ConvertToLong(sText));
                                    Calc("DM");
                                    break;
                                case 11: // Bemerk
                                    // Three fixed text variants in the remark are normalised
                                    // before Bemerk is set and its flag updated.
                                    sText = sText.Replace("ß1m", "-1m");
                                    sText = sText.Replace("'1m", "-1m");
                                    sText = sText.Replace("2 Stuck", "2 Stück");
                                    tbBemerk.SetValue(sText);
                                    Calc("Bemerk");
                                    break;
                                default:
                                    break;
                            }
                            iField++;
                            if (iIndex < sKluppe.Length)
                            {
                                // Remove includes the separator, so the next field starts right
                                // after it.
                                sKluppe = sKluppe.Remove(0, iIndex + 1);
                            }
                            else
                            {
                                sKluppe = "";
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception from a conversion or a nested Calc is shown as a message.
                        // Fields set before it keep their new values.
                        Globals.theApp.ShowMessageOk(ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // Fixed-position format: an 'H' block and a 'Q' block of four characters
                        // each, then optionally four length characters, then the diameter.
                        // bCanPressEnter is turned off only when a transmitted number is out of
                        // range.
                        this.tbKluppe.bCanPressEnter = true;
                        // Spezialformat: H1 130380Q1       36 950
                        // Spezialformat: H1 130380Q1 18e10084 950
                        if (sKluppe.IndexOf("H") > -1)
                        {
                            // The character at index 2 is a 1-based HA number, checked against the
                            // count of non-blank tcHA entries. A value of 0 leaves HA unchanged,
                            // and a number that is too large shows a message. The block is then
                            // removed as four characters.
                            int iHa = Globals.theApp.ConvertToInt(sKluppe.Substring(2, 1));
                            if (iHa > 0)
                            {
                                int j = 0;
                                for (int i = 0; i < Globals.tcHA.Length; i++)
                                {
                                    if (Globals.tcHA[i].Trim() != "") j++;
                                }
                                if (iHa > j)
                                {
                                    this.tbKluppe.bCanPressEnter = false;
                                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'HA' unzulässig!"));
                                }
                                else
                                {
                                    tbHA.SetValue(Globals.tcHA[iHa - 1]);
                                    Calc("HA");
                                }
                            }
                            sKluppe = sKluppe.Remove(0, 4);
                        }
                        if (sKluppe.IndexOf("Q") > -1)
                        {
                            // The Q block is read the same way against tcGKL_KB, at index 2 of the
                            // already shortened string.
                            int iGkl = Globals.theApp.ConvertToInt(sKluppe.Substring(2, 1));
                            if (iGkl > 0)
                            {
                                int j = 0;
                                for (int i = 0; i < Globals.tcGKL_KB.Length; i++)
                                {
                                    if (Globals.tcGKL_KB[i].Trim() != "") j++;
                                }
                                if (iGkl > j)
                                {
                                    this.tbKluppe.bCanPressEnter = false;
                                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'Gkl' unzulässig!"));
                                }
                                else
                                {
                                    tbGKL.SetValue(Globals.tcGKL_KB[iGkl - 1]);
                                    Calc("GKL");
                                }
                            }
                            sKluppe = sKluppe.Remove(0, 4);
                        }
                        // Exactly six remaining characters hold length and diameter: "040036"
                        // gives LANG from "0400" and DM from "36". Any other length is taken whole
                        // as DM.
                        if (sKluppe.Length == 6)
                        {
                            tbLANG.SetValue(Globals.theApp.ConvertToLong(sKluppe.Substring(0, 4).Replace(".", "")));
                            Calc("LANG");
                            sKluppe = sKluppe.Remove(0, 4);
                        }
                        tbDM.SetValue(Globals.theApp.ConvertToLong(sKluppe));
                        Calc("DM");
                    }
                    catch (Exception ex)
                    {
                        Globals.theApp.ShowMessageOk(ex.Message);
                    }
                }
            }

            // NF can be set only when the cursor is at Eof. On a record, the stored NF is put
            // back, PlayHard is called and Calc returns.
            if (lastfield == "NF")
            {
                // bei der Eingabe einer Polterzettel-Nr aus der Holzübergabe in den Holznummernkreis springen.
                if (Dataset.Eof != true)
                {
                    tbNF.SetValue(Dataset.Load("NF").lVal);
                    Globals.theApp.PlayHard();
                    return;
                }
                // HNr is reset to 1 and LOS, HA, HS, GKL and POLTER are emptied, each through Calc
                // so their dependent values are cleared too, before the history search.
                tbHNr.SetValue(1);
                Calc("HNr");
                tbLOS.SetValue((long?)null);
                Calc("LOS");
                tbHA.SetValue((string)null);
                Calc("HA");
                tbHS.SetValue((string)null);
                Calc("HS");
                tbGKL.SetValue((string)null);
                Calc("GKL");
                tbPOLTER.SetValue((long?)null);
                Calc("POLTER");
                // Walking back from the end, the newest record with the same NF supplies HNr + 1
                // and its LOS, HA, HS, GKL and POLTER. With no such record, the cursor ends at Bof
                // and the reset values stay.
                while (Dataset.Bof != true)
                {
                    Dataset.MovePrev();
                    if (Dataset.Load("NF").lVal == Field("NF").lVal)
                    {
                        tbHNr.SetValue(Dataset.Load("HNr").lVal + 1);
                        Calc("HNr");
                        tbLOS.SetValue(Dataset.Load("LOS").lVal);
                        Calc("LOS");
                        tbHA.SetValue(Dataset.Load("HA").strVal);
                        Calc("HA");
                        tbHS.SetValue(Dataset.Load("HS").strVal);
                        Calc("HS");
                        tbGKL.SetValue(Dataset.Load("GKL").strVal);
                        Calc("GKL");
                        tbPOLTER.SetValue(Dataset.Load("POLTER").lVal);
                        Calc("POLTER");
                        break;
                    }
                }

                // MoveLast followed by MoveNext puts the cursor back at Eof, where the search
                // started.
                Dataset.MoveLast();
                Dataset.MoveNext();
                // An HNr still at 1 enables timerHNr. This happens when no earlier record has this
                // NF, or when the record found had HNr 0.
                if (Globals.theApp.ConvertToLong(this.Field("HNr").lVal) == 1)
                {
                    timerHNr.Enabled = true;
                }
            }
        }
        #endregion

    }
}
