/*
 * Drives a data-entry form bound to the shared dsSektionsdaten dataset: the constructor ties each
 * text box to a dataset field, a flag word, a keyboard and a label, and InitDialog either reloads
 * the current POLTER/LOS record or builds a new one from a template record and default values.
 * InitDialog also rebuilds the HS and STKL selection arrays and the favourite and main keyboards.
 * FieldEntered reacts to leaving the Waldort, LATITUDE/LONGITUDE and POLTER fields, and
 * ModalAction takes coordinates back from FormGps. btClose_Click steps back one level at a time
 * before leaving the form, and SetWaldort turns the record's WO_ID into the text shown on the
 * btWaldort key and in tbWaldort.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Xml.Linq;
using Sense;
using System.ServiceModel;
using Rundholz;
using System.Net.NetworkInformation;

namespace Rundholz
{
    public partial class FormHoeheBer : Sense.FormDb
    {
        /// <summary>
        /// Runs once per form instance, while InitDialog runs on each showing, so only static
        /// wiring is done here: layout, dataset binding and the field set-up of every text box.
        /// </summary>
        public FormHoeheBer(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            this.ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Keyboards.bmpRechner;
            if (this.theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                // lbFavoriten gets a different position and height for each screen orientation;
                // all other layout comes from InitializeComponent.
                this.lbFavoriten.Bounds = new Rectangle(252, 80, 520, 35);
            }
            else
            {
                this.lbFavoriten.Bounds = new Rectangle(40, 80, 520, 50);
            }
            // Dataset has to be assigned before the SetProperties calls below, because each one
            // looks up its field through this.Dataset.Field.
            this.Dataset = Globals.theApp.dsSektionsdaten;
            this.Keyboard = Keyboards.keyb_hoeheber;

            // Each call passes the field, a flag word parsed from a hex string, the keyboard
            // opened for the box (null for none), its label, an optional linked box and a trailing
            // integer; tbHA, tbGKL and tbLATITUDE are the boxes linked to tbHA_Proz, tbGKL_Proz
            // and tbLONGITUDE.
            tbLOS.SetProperties(this.Dataset.Field("LOS"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberlos, lbLOS, null, 10);
            tbPOLTER.SetProperties(this.Dataset.Field("POLTER"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbPOLTER, null, 1);
            tbHA.SetProperties(this.Dataset.Field("HA"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberha, lbHA, tbHA_Proz, 2);
            tbHA_Proz.SetProperties(this.Dataset.Field("HA_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbHA_Proz, null, 2);
            tbHA2.SetProperties(this.Dataset.Field("HA2"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberha2, lbHA2, null, 2);
            tbHA2_Proz.SetProperties(this.Dataset.Field("HA2_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbHA2_Proz, null, 2);
            tbHA3.SetProperties(this.Dataset.Field("HA3"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberha3, lbHA3, null, 2);
            tbHA3_Proz.SetProperties(this.Dataset.Field("HA3_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbHA3_Proz, null, 2);
            tbHS.SetProperties(this.Dataset.Field("HS"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberhs, lbHS, null, 3);
            tbGKL.SetProperties(this.Dataset.Field("GKL"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoehebergkl, lbGKL, tbGKL_Proz, 4);
            tbGKL_Proz.SetProperties(this.Dataset.Field("GKL_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbGKL_Proz, null, 4);
            tbGKL2.SetProperties(this.Dataset.Field("GKL2"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoehebergkl2, lbGKL2, null, 4);
            tbGKL2_Proz.SetProperties(this.Dataset.Field("GKL2_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbGKL2_Proz, null, 4);
            tbGKL3.SetProperties(this.Dataset.Field("GKL3"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoehebergkl3, lbGKL3, null, 4);
            tbGKL3_Proz.SetProperties(this.Dataset.Field("GKL3_Proz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbGKL3_Proz, null, 4);
            tbENTR.SetProperties(this.Dataset.Field("ENTR"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberentr, lbENTR, null, 7);
            tbSTUECK.SetProperties(this.Dataset.Field("STUECK"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbSTUECK, null, 7);
            tbKal.SetProperties(this.Dataset.Field("Kal"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoeheberschaden, lbKal, null, 8);
            tbNutz.SetProperties(this.Dataset.Field("Nutz"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_hoehebernutz, lbNutz, null, 9);
            // The coordinate, remark and free-text boxes use the alphanumeric keyboard and their
            // own flag words; the measurement and volume boxes further down get no keyboard at
            // all.
            tbLATITUDE.SetProperties(this.Dataset.Field("LATITUDE"), UInt32.Parse("008000", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbLATITUDE, tbLONGITUDE, 0);
            tbLONGITUDE.SetProperties(this.Dataset.Field("LONGITUDE"), UInt32.Parse("008000", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbLONGITUDE, null, 0);
            tbBemerk.SetProperties(this.Dataset.Field("Bemerk"), UInt32.Parse("000002", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbBemerk, null, 18);
            tbFrei1.SetProperties(this.Dataset.Field("Frei1"), UInt32.Parse("000010", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbFrei1, null, 20);
            tbFrei2.SetProperties(this.Dataset.Field("Frei2"), UInt32.Parse("000010", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbFrei2, null, 21);
            tbFrei3.SetProperties(this.Dataset.Field("Frei3"), UInt32.Parse("000010", System.Globalization.NumberStyles.HexNumber), Keyboards.keyb_alpha, lbFrei3, null, 22);
            tbAHL.SetProperties(this.Dataset.Field("AHL"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbAHL, null, 12);
            tbLANG_v.SetProperties(this.Dataset.Field("LANG_v"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_v, null, 11);
            tbLANG_h.SetProperties(this.Dataset.Field("LANG_h"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_h, null, 11);
            tbSEKT_LANG.SetProperties(this.Dataset.Field("SEKT_LANG"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbSEKT_LANG, null, 11);
            tbVOL_C.SetProperties(this.Dataset.Field("VOL_C"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbVOL_C, null, 11);
            tbLANG_Av.SetProperties(this.Dataset.Field("LANG_Av"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_Av, null, 11);
            tbLANG_Ah.SetProperties(this.Dataset.Field("LANG_Ah"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_Ah, null, 11);
            tbLANG_A.SetProperties(this.Dataset.Field("LANG_A"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_A, null, 11);
            tbLANG_Bv.SetProperties(this.Dataset.Field("LANG_Bv"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_Bv, null, 11);
            tbLANG_Bh.SetProperties(this.Dataset.Field("LANG_Bh"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_Bh, null, 11);
            tbLANG_B.SetProperties(this.Dataset.Field("LANG_B"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbLANG_B, null, 11);
            tbHOHE_A.SetProperties(this.Dataset.Field("HOHE_A"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbHOHE_A, null, 11);
            tbHOHE_B.SetProperties(this.Dataset.Field("HOHE_B"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbHOHE_B, null, 11);
            tbVOL_A.SetProperties(this.Dataset.Field("VOL_A"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbVOL_A, null, 11);
            tbVOL_B.SetProperties(this.Dataset.Field("VOL_B"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbVOL_B, null, 11);
            tbVOL.SetProperties(this.Dataset.Field("VOL"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbVOL, null, 11);
            tbRFakt.SetProperties(this.Dataset.Field("RFakt"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbRFakt, null, 14);
            tbRM.SetProperties(this.Dataset.Field("RM"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbRM, null, 15);
            tbUFakt.SetProperties(this.Dataset.Field("UFakt"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbUFakt, null, 16);
            tbFM.SetProperties(this.Dataset.Field("FM"), UInt32.Parse("060001", System.Globalization.NumberStyles.HexNumber), null, lbFM, null, 17);
            // VORBEL_N, Waldort and RiAbzoKomma are created here as standalone ClassDbField
            // objects instead of being fetched through Dataset.Field; tbVORBEL_N is later set from
            // m_iVorbModell, and tbWaldort is filled by SetWaldort.
            ClassDbField fieldVORBEL_N = new ClassDbField("VORBEL_N", ValidationType.Character, 1, 0, 0);
            tbVORBEL_N.SetProperties(fieldVORBEL_N, UInt32.Parse("008000", System.Globalization.NumberStyles.HexNumber), null, null, null, 0);
            ClassDbField fieldWaldort = new ClassDbField("Waldort", ValidationType.String, 100, 0);
            tbWaldort.SetProperties(fieldWaldort, UInt32.Parse("008000", System.Globalization.NumberStyles.HexNumber), null, lbWaldort, null, 0);
            ClassDbField fieldFav = new ClassDbField("RiAbzoKomma", ValidationType.Character, 2, 0, 0);
            tbFav.SetProperties(fieldFav, UInt32.Parse("004000", System.Globalization.NumberStyles.HexNumber), null, null, null, 1);
            // The _Fav boxes reuse the dataset fields HA, HS and GKL, so each of those fields is
            // bound to two boxes, here with a separate flag word.
            tbHA_Fav.SetProperties(this.Dataset.Field("HA"), UInt32.Parse("004000", System.Globalization.NumberStyles.HexNumber), null, null, null, 2);
            tbHS_Fav.SetProperties(this.Dataset.Field("HS"), UInt32.Parse("004000", System.Globalization.NumberStyles.HexNumber), null, null, null, 3);
            tbGKL_Fav.SetProperties(this.Dataset.Field("GKL"), UInt32.Parse("004000", System.Globalization.NumberStyles.HexNumber), null, null, null, 4);
            CentralField = null;
        }
        /// <summary>
        /// Runs every time the form is entered; which form was shown before (oldForm) decides
        /// whether the whole setup runs or an early exit keeps the current entry untouched.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            // Clearing bGpsEingabe allows the GPS handling in FieldEntered to run again after it
            // was suppressed during the previous visit.
            this.bGpsEingabe = false;
            // Coming back from the geo viewer must keep the values being edited, so all of the
            // reloading below is skipped.
            if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
            {
                return;
            }
            CentralField = null;
            SetNextEmptyField = true;
            // formHoehe is created on first use so that its m_bRestore flag can always be cleared
            // here.
            if (Globals.theApp.formHoehe == null)
            {
                Globals.theApp.formHoehe = new FormHoehe(Globals.theApp, 0);
            }
            Globals.theApp.formHoehe.m_bRestore = false;
            if (Globals.theApp.oldForm == Globals.theApp.formKopf)
            {
                // After the header form, NewPolter gets the first chance to handle the entry; when
                // it returns true, nothing further is initialised.
                if (NewPolter(Globals.theApp.lPolter))
                {
                    return;
                }
            }

            // Hilf == 2 is a one-shot state: it is reset and timerSave is started instead of
            // reloading the record.
            if (this.Hilf == 2)
            {
                this.Hilf = 0;
                timerSave.Enabled = true;
                return;
            }
            if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
            {
                // id_Waldort is -1 or higher after a Waldort form: a value of 0 or more is stored
                // as the new WO_ID, and -1 keeps the current WO_ID and only refreshes its display.
                // Lower values, such as the -2 set in btClose_Click, fall through to the full
                // reload.
                if (Globals.theApp.id_Waldort >= -1)
                {
                    if (Globals.theApp.id_Waldort >= 0)
                    {
                        Field("WO_ID").lVal = Globals.theApp.id_Waldort;
                    }
                    SetWaldort();
                    ShowFocused(true);
                    return;
                }
            }
            Konfig();
            if (this.bShowHeader == true)
            {
                lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "SV-Hochrechnung");
            }
            else
            {
                lbHeader.Text = "";
            }
            if (this.bShowListenname == true)
            {
                lbHeader.Text += " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
            }
            // A free-text field gets its own selection keyboard only when the matching value list
            // has entries; otherwise, or when the list is null, free typing is used.
            if (Globals.tcFrei1 == null || Globals.tcFrei1.Length == 0)
            {
                tbFrei1.Keyboard = Keyboards.keyb_alpha;
            }
            else
            {
                tbFrei1.Keyboard = Keyboards.keyb_rundfrei1;
            }
            if (Globals.tcFrei2 == null || Globals.tcFrei2.Length == 0)
            {
                tbFrei2.Keyboard = Keyboards.keyb_alpha;
            }
            else
            {
                tbFrei2.Keyboard = Keyboards.keyb_rundfrei2;
            }
            if (Globals.tcFrei3 == null || Globals.tcFrei3.Length == 0)
            {
                tbFrei3.Keyboard = Keyboards.keyb_alpha;
            }
            else
            {
                tbFrei3.Keyboard = Keyboards.keyb_rundfrei3;
            }

            int j = 0;
            int i;
            // Sortieren der HS-Favoriten in Haupt und Zusatz
            int g = 0;
            // Entries of tcHS whose iHS_Type is 2 are packed to the front of tcHS_Haupt and
            // tcHS_KB, and the remaining slots are set to three blanks. Because j and g never
            // exceed i, blanking slot i never overwrites an entry that has already been copied.
            // The last slot of each target array is never written. Example: with types {2,0,2} for
            // {A,B,C}, the arrays start with A, C, blanks.
            for (i = 0; i < Globals.tcHS.Length; i++)
            {
                if (i < Globals.tcHS_Haupt.Length - 1)
                {
                    Globals.tcHS_Haupt[i] = "   ";
                }
                Globals.tcHS_KB[i] = "   ";
                if (Globals.iHS_Type[i] == 2)
                {
                    if (j < Globals.tcHS_Haupt.Length - 1)
                    {
                        Globals.tcHS_Haupt[j] = Globals.tcHS[i];
                        j++;
                    }
                    if (g < Globals.tcHS_KB.Length - 1)
                    {
                        Globals.tcHS_KB[g] = Globals.tcHS[i];
                        g++;
                    }
                }
            }
            int h;
            j = 0;
            // tcSTKL_KB is fully cleared first and then gets the tcSTKL entries whose bSTKL_Gruppe
            // is 2, packed to the front; this relies on tcSTKL_KB being at least as long as
            // tcSTKL.
            for (h = 0; h < Globals.tcSTKL.Length; h++)
            {
                Globals.tcSTKL_KB[h] = "";
            }
            for (h = 0; h < Globals.tcSTKL.Length; h++)
            {
                if (Globals.bSTKL_Gruppe[h] == 2)
                {
                    Globals.tcSTKL_KB[j] = Globals.tcSTKL[h];
                    j++;
                }
            }
            // The lookup datasets are narrowed to the current file before the Fill calls use them;
            // the Vorbel set is also limited to ID_TYPE 2.
            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");

            Globals.theApp.FillVorbel(3);
            Globals.theApp.FillLose();
            Globals.theApp.FillPolter();
            m_bVorbModell = false;
            // Every Vorbel record with MODELL 1 overwrites m_iVorbModell, so the last one wins,
            // and the stored number is its index plus one. Example: matches at index 0 and 3 give
            // 4.
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                if (Globals.theApp.ConvertToInt(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal) == 1)
                {
                    m_iVorbModell = (int)Globals.theApp.dsVorbeldaten.Index + 1;
                    m_bVorbModell = true;
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }


            // Einlesen aus aktuellem Record: Wenn vorhanden weiter, sonst "reale" Werte einlesen
            if (Globals.bPolterListe == false && Globals.theApp.lLos != -1)
            {
                // LOS joins the filter only outside Polterliste mode and when a LOS is selected
                // (lLos not -1); otherwise POLTER alone selects the record.
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
            }
            else
            {
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
            }
            // No matching record means a new entry: fields are cleared, and the record whose
            // Identity equals the header's SEL_HV is read, so that any field not overwritten below
            // keeps that record's value.
            if (this.Dataset.Eof)
            {
                ClearFields();
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");
                while (!Dataset.Eof)
                {
                    if (Dataset.Identity == Globals.theApp.dsKopfdaten.Load("SEL_HV").lVal)
                    {
                        Dataset.Read();
                        break;
                    }
                    Dataset.MoveNext();
                }
                // The target filter is set again after the template scan, because the scan had
                // widened it to every ID_TYPE 2 record of the file.
                if (Globals.bPolterListe == false)
                {
                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                }
                else
                {
                    this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                }
                // The key fields come from the current selection; the length, volume, count and
                // height fields are reset to 0 so that nothing from the template is carried over.
                Field("ID_FILE").lVal = Globals.theApp.id_File;
                Field("ID_TYPE").lVal = 2;
                if (Globals.bPolterListe == false && Globals.theApp.lLos != -1)
                {
                    Field("LOS").lVal = Globals.theApp.lLos;
                }
                Field("POLTER").lVal = Globals.theApp.lPolter;
                if (Globals.tcENTR.Length > 0)
                {
                    Field("ENTR").strVal = Globals.tcENTR[0];
                }
                Field("Bemerk").strVal = null;
                Field("AHL").lVal = 0;
                Field("LANG_v").lVal = 0;
                Field("LANG_h").lVal = 0;
                Field("SEKT_LANG").lVal = 0;
                Field("VOL_A").lVal = 0;
                Field("VOL_B").lVal = 0;
                Field("VOL_C").lVal = 0;
                Field("VOL").lVal = 0;
                Field("LANG_Av").lVal = 0;
                Field("LANG_Ah").lVal = 0;
                Field("LANG_A").lVal = 0;
                Field("LANG_Bv").lVal = 0;
                Field("LANG_Bh").lVal = 0;
                Field("LANG_B").lVal = 0;
                Field("STUECK").lVal = 0;
                Field("HOHE_A").lVal = 0;
                Field("HOHE_B").lVal = 0;
                Field("RM").lVal = 0;
                Field("FM").lVal = 0;
                // RFakt starts at the application's reduction factor, and WO_ID starts at the
                // LAST_WO value stored in the header data.
                Field("RFakt").lVal = Globals.theApp.iReduktionsfaktor;

                Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
                Field("DU_STAT").lVal = System.Convert.ToInt32(0);
                // Each new record gets a freshly generated GUID string as UUID.
                Field("UUID").strVal = System.Guid.NewGuid().ToString();

                SetWaldort();

                // When a Vorbel record is marked as the model, its 1-based number is put into
                // VORBEL_N and applied through Calc before the user edits anything.
                if (m_bVorbModell == true)
                {
                    tbVORBEL_N.DbField.lVal = m_iVorbModell;
                    Calc("VORBEL_N_1");
                }


                // In Polterliste mode the coordinates are copied from the dsPolterdaten record
                // with the same POLTER number; the scan runs to the end, so a later match
                // overwrites an earlier one.
                if (Globals.bPolterListe == true)
                {
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter)
                        {
                            Field("LATITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal;
                            Field("LONGITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal;
                        }
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                }
            }
            else
            {
                // An existing record is simply read into the fields, and none of the defaults
                // above are applied.
                Globals.theApp.dsSektionsdaten.Read();
            }
            // After loading, the boxes are filled, the Waldort text is refreshed and the form
            // starts on page 1.
            FillEdit();
            SetWaldort();
            Focus();
            id_Seite = 1;
            Page = 1; ShowPage();
            ShowFocused(true);
            ChangeHSGruppe();

            // The favourite, main and auto keyboards are filled from the arrays prepared above, so
            // they have to be filled after the HS and STKL sorting.
            Globals.theApp.FillFav(4, Keyboards.keyb_hoeheberfav, this);
            Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillAutoVb(Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillAutoVb(Keyboards.keyb_hoeheberetc, this);
            this.bFavoriten = false;
            lbFavoriten.Visible = false;
            AutoNextPlane = true;
            if (Globals.theApp.iSV_zuerst == 1)
            {
                Globals.bSV_Changed = false;
            }
            // bChanged is cleared last, after all the values set by the code above, so that the
            // close prompt only reacts to edits made after loading.
            bChanged = false;
        }
        /// <summary>
        /// Receives the name of the field the user has just entered and starts the side action tied
        /// to it: choosing a Waldort, getting coordinates, or refreshing the POLTER list.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            if (lastfield == "Waldort")
            {
                ShowFocused(true);
                btWoWahl_Click(null, null);
            }

            // In SylaLin mode none of the coordinate handling runs.
            if (Globals.theApp.bSylaLin == false)
            {
                if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
                {
                    // Once set, bGpsEingabe blocks any further GPS prompt until InitDialog clears
                    // it, so the disabled-location message appears at most once per visit.
                    if (this.bGpsEingabe == true)
                    {
                        return;
                    }
                    if (Globals.theApp.bGpsDetected == false)
                    {
                        if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                            bGpsEingabe = true;
                            return;
                        }
                    }
                    // The block runs when a GPS is detected and iGPS is not 3, or whenever a geo
                    // viewer is available. Example: no GPS, iGPS 0 and a viewer present skips the
                    // message, enters here, and ends in FormGps.Karte.
                    if ((Globals.theApp.bGpsDetected == true && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer)
                    {
                        bool bEmpfang = true;
                        // field_before_gps stores the field to return to once the coordinate
                        // dialog closes.
                        field_before_gps = ActField;
                        // Existing coordinates are passed on through strLat/strLong; if either one
                        // is empty, both are cleared so that the dialog starts without a position.
                        if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
                        {
                            Globals.theApp.strLat = null;
                            Globals.theApp.strLong = null;
                        }
                        else
                        {
                            Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                            Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
                            // The user is offered a choice between the map and a new fix only when
                            // both GPS reception and the viewer are usable; choosing the map turns
                            // bEmpfang off.
                            if (Globals.theApp.bGpsDetected == true && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer)
                            {
                                if (Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes)
                                {
                                    bEmpfang = false;
                                }
                            }
                        }
                        // A new FormGps is created on every call; ModalAction later disposes it
                        // and clears the reference.
                        Globals.theApp.formGps = new FormGps();
                        if ((Globals.theApp.bGpsDetected == true && Globals.theApp.iGPS != 3) && (bEmpfang != false))
                        {
                            if (Globals.theApp.formGps.SetApp(this.theApp) != false)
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
            // Outside Polterliste mode, leaving POLTER narrows dsPolterdaten to the entered LOS
            // (if there is one) before the POLTER choices are refilled.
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
        /// Called when the coordinate dialog ends: type 1 carries coordinates back, and type 2 sets
        /// bGpsEingabe and sends focus back to tbLATITUDE.
        /// </summary>
        public override void ModalAction(int type)
        {
            // formGeoViewer is accessed without a null check, so it has to exist whenever this is
            // called.
            Globals.theApp.formGeoViewer.Enabled = true;
            if (type == 1)
            {
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);
                // The follow-up field is taken from tbLATITUDE, or from tbLONGITUDE if that one
                // doesn't help, but never when it points to one of the two coordinate boxes, since
                // that would land back in them.
                if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE)
                {
                    field_before_gps = tbLATITUDE.GetAfterInputField();
                }
                else
                {
                    if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE)
                    {
                        field_before_gps = tbLONGITUDE.GetAfterInputField();
                    }
                }
            }
            Globals.theApp.formGps.Dispose();
            Globals.theApp.formGps = null;
            if (type == 2)
            {
                bGpsEingabe = true;
                field_before_gps = tbLATITUDE;
            }
            // The focus change is not made directly here; instead timerGps is started with a 300
            // ms interval.
            timerGps.Interval = 300;
            timerGps.Enabled = true;
        }

        /// <summary>
        /// Each press undoes one level: favourites mode reloads the form, the Vorbel and etc
        /// keyboards return to the main keyboard, and a later page goes back one page. Only on page
        /// 1 is the form left.
        /// </summary>
        public override void btClose_Click(object sender, System.EventArgs e)
        {
            if (this.bFavoriten == true)
            {
                InitDialog();
                return;
            }
            if (Keyboard == Keyboards.keyb_hoehebervorbel)
            {
                SetKeyboard(Keyboards.keyb_hoeheber);
                Keyboard = Keyboards.keyb_hoeheber;
                return;
            }
            if (ActKeyboard == Keyboards.keyb_hoeheberetc)
            {
                SetKeyboard(Keyboards.keyb_hoeheber);
                return;
            }
            if (id_Seite > 1)
            {
                MovePrev();
                return;
            }

            // With unsaved changes the user must confirm; answering No keeps the form open.
            if (bChanged && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Änderungen gehen verloren, trotzdem verlassen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
            {
                return;
            }
            // iSV_zuerst decides the target form; on the FormSelHoehe route, id_Waldort is set to
            // -2 first, which is below the -1 threshold that InitDialog tests.
            if (Globals.theApp.iSV_zuerst == 2)
            {
                btEnter.Focus();
                Globals.theApp.SwitchToForm("FormHoehe");
            }
            else
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormSelHoehe");
            }
        }

        /// <summary>
        /// Resolves WO_ID to a display text and sets id_Waldort: 0 for no Waldort, the record's
        /// Identity when one is found, and -1 when none matches.
        /// </summary>
        private void SetWaldort()
        {
            int j;

            Globals.theApp.id_Waldort = -1;
            // A WO_ID of 0 means no Waldort, and the shared text becomes the bare prefix "WO : ".
            if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
            {
                Globals.tcWALDORT_SELECT[0] = "WO : ";
                Globals.theApp.id_Waldort = 0;
            }
            else
            {
                Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsWaldortdaten.MoveFirst();
                if (!Globals.theApp.dsWaldortdaten.Eof)
                {
                    while (!Globals.theApp.dsWaldortdaten.Eof)
                    {
                        // WOString is called while the cursor is on the matching record. If no
                        // record matches, tcWALDORT_SELECT[0] keeps whatever text it held before.
                        if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
                        {
                            Globals.theApp.WOString();
                            Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
                            break;
                        }
                        Globals.theApp.dsWaldortdaten.MoveNext();
                    }
                }
            }
            // Every key bound to btWaldort on the main keyboard gets the new text and is redrawn.
            for (j = 0; j < Keyboards.keyb_hoeheber.keys.Length; j++)
            {
                if (Keyboards.keyb_hoeheber.keys[j].Control == "btWaldort")
                {
                    Keyboards.keyb_hoeheber.keys[j].Text1 = Globals.tcWALDORT_SELECT[0];
                    Keyboards.keyb_hoeheber.Refresh(j, this);
                }
            }

            // The first five characters are removed, which is the length of the "WO : " prefix, so
            // "WO : X" shows as "X" in tbWaldort; the text must therefore hold at least five
            // characters.
            tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
        }
    }
}
