/*
 * Builds and drives the entry form for wood records. The constructor places the overlay labels by
 * screen orientation and binds each text box to a field of the application's Holzdaten dataset, or
 * to a locally created field for helper boxes. InitDialog runs whenever the form is shown.
 * Depending on the previous form it returns early, re-reads the current record, or reconfigures
 * everything for idType 1 or 2: keyboards, header, file-filtered datasets, number sequences, lots,
 * piles and HS lists. OnButtonEnde then moves past the last record and prepares an empty entry.
 * SetHsEinheit writes a unit into the RM label and the matching grid column headers.
 */
using System;
using Sense;
using System.Windows.Forms;
using System.Drawing;
using Resco.Controls.SmartGrid;
using Resco.Controls.CommonControls;

using System.Data;

namespace Rundholz
{
    public partial class FormHolz : FormDb
    {
        /// <summary>
        /// InitializeComponent must run first, because the code below sets bounds and properties on
        /// the controls it creates.
        /// </summary>
        public FormHolz(Sense.ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;

            iconForm.BackgroundImage = Keyboards.bmpWood;

            // The three overlay labels share the top 80 px but use different x positions and
            // heights in portrait and landscape.
            if (theApp.orientation == Sense.ClassAppBase.Orientation.PORTRAIT)
            {
                lbSuchen.Bounds = new Rectangle(362, 80, 300, 35);
                lbZehner.Bounds = new Rectangle(292, 80, 440, 70);
                lbFavoriten.Bounds = new Rectangle(252, 80, 520, 35);
            }
            else
            {
                lbSuchen.Bounds = new Rectangle(150, 80, 300, 50);
                lbZehner.Bounds = new Rectangle(80, 80, 440, 70);
                lbFavoriten.Bounds = new Rectangle(40, 80, 520, 50);
            }

            lbSuchen.Text = Globals.theApp.GetKonfigString("Holzdaten", "*** Suchen ***");
            // Dataset is assigned here because every SetProperties call below looks up its field
            // through Dataset.Field.
            Dataset = Globals.theApp.dsHolzdaten;



            //Baumdaten
            tbHNr.SetProperties(Dataset.Field("HNr"), 1572871u, null, lbHNr, null, 0);
            // Each box gets its field, a flag value, an optional keyboard, its label, optional
            // linked boxes and an order number; several order numbers repeat, e.g. 5 for tbLANG
            // and tbRM.
            tbKLST_A.SetProperties(Dataset.Field("KLST_A"), 1572871u, null, lbKLST_A, null, 1);
            tbHA.SetProperties(Dataset.Field("HA"), 1572871u, Keyboards.keyb_rundha, lbHA, null, 2);
            tbHS.SetProperties(Dataset.Field("HS"), 1572871u, Keyboards.keyb_rundhs, lbHS, null, 3);
            tbGKL.SetProperties(Dataset.Field("GKL"), 1572871u, Keyboards.keyb_rundgkl, lbGKL, null, 4);
            tbLANG.SetProperties(Dataset.Field("LANG"), 1572865u, null, lbLANG, null, 5);
            // tbDM is the only box here given two extra linked boxes, tbSTUECK and tbLANG.
            tbDM.SetProperties(Dataset.Field("DM"), 1572865u, null, lbDM, tbSTUECK, tbLANG, 6);
            tbRM.SetProperties(Dataset.Field("RM"), 1572866u, null, lbRM, null, 5);
            tbUFakt.SetProperties(Dataset.Field("UFakt"), 1572870u, null, lbUFakt, null, 6);
            tbSTKL.SetProperties(Dataset.Field("STKL"), 1572871u, Keyboards.keyb_rundstkl, lbSTKL, null, 7);
            tbFM.SetProperties(Dataset.Field("FM"), 1572871u, null, lbFM, null, 8);
            tbNF.SetProperties(Dataset.Field("NF"), 1572871u, Keyboards.keyb_rundnf, lbNF, null,9);
            tbLOS.SetProperties(Dataset.Field("LOS"), 1572871u, Keyboards.keyb_rundlos, lbLOS, null, 9);
            tbPOLTER.SetProperties(Dataset.Field("POLTER"), 1572871u, Keyboards.keyb_rundpolter, lbPOLTER, null, 10);
            tbSTUECK.SetProperties(Dataset.Field("STUECK"), 3u, null, lbSTUECK, null, 11);
            tbENTR.SetProperties(Dataset.Field("ENTR"), 7u, Keyboards.keyb_rundentr, lbENTR, null, 12);
            tbRiAb.SetProperties(Dataset.Field("RiAb"), 1u, null, lbRiAb, null, 13);
            tbRiAbArt.SetProperties(Dataset.Field("RiAbArt"), 1u, null, lbRiAbArt, null,14);
            tbAHL.SetProperties(Dataset.Field("AHL"), 2u, null, lbAHL, null, 13);
            tbKal.SetProperties(Dataset.Field("Kal"), 7u, Keyboards.keyb_rundschaden, lbKal, null, 15);
            tbNutz.SetProperties(Dataset.Field("Nutz"), 7u, Keyboards.keyb_rundnutz, lbNutz, null, 16);
            tbBem_Flag.SetProperties(Dataset.Field("Bem_Flag"), 7u, null, null, null, 17);
            tbBemerk.SetProperties(Dataset.Field("Bemerk"), 8u, Keyboards.keyb_alpha, lbBemerk, null, 18);
            tbPreis.SetProperties(Dataset.Field("Preis"), 16u, Keyboards.keyb_alpha, lbPreis, null, 19);
            tbFrei1.SetProperties(Dataset.Field("Frei1"), 16u, Keyboards.keyb_alpha, lbFrei1, null, 20);
            tbFrei2.SetProperties(Dataset.Field("Frei2"), 16u, Keyboards.keyb_alpha, lbFrei2, null, 21);
            tbFrei3.SetProperties(Dataset.Field("Frei3"), 16u, Keyboards.keyb_alpha, lbFrei3, null, 22);

            // tbLATITUDE is linked to tbLONGITUDE; both share the flag value used for non-entry
            // helper fields below.
            tbLATITUDE.SetProperties(Dataset.Field("LATITUDE"), 32768u, Keyboards.keyb_alpha, lbLATITUDE, tbLONGITUDE, 0);
            tbLONGITUDE.SetProperties(Dataset.Field("LONGITUDE"), 32768u, Keyboards.keyb_alpha, lbLONGITUDE, null, 0);
            #region zusaetzliche Felder aber keine Eingabe

            // The helper boxes below are bound to fields created here, not taken from the
            // Holzdaten dataset.
            ClassDbField dbTemp = new ClassDbField("VORBEL_N", ValidationType.AlphaNum, 1, 0, 0);
            tbVORBEL_N.SetProperties(dbTemp, 32768u, null, null, null, 0);
            dbTemp = new ClassDbField("Waldort", ValidationType.Alphabetic, 100, 0);
            tbWaldort.SetProperties(dbTemp, 32768u, null, lbWaldort, null, 0);

            //Kluppe-Setzen
            dbTemp = new ClassDbField("Kluppe", ValidationType.Alphabetic, 100, 0);
            tbKluppe.SetProperties(dbTemp, 98304u, null, null, null, 0);
            // tbKluppe stays part of the form but is moved far above the visible area.
            tbKluppe.Top = -1000;

            dbTemp = new ClassDbField("RiAbzoKomma", ValidationType.AlphaNum, 2, 0, 0);
            tbRiAbzoKomma.SetProperties(dbTemp, 32768u, null, lbRiAbzoKomma, null, 0);
            // ueber Favoritentaste eingebbar
            tbFav.SetProperties(dbTemp, 16384u, null, null, null, 1);
            // The favourite boxes bind to the same HA, HS and GKL dataset fields as the main
            // boxes, with their own flag value and no label.
            tbHA_Fav.SetProperties(Dataset.Field("HA"), 16384u, null, null, null, 2);
            tbHS_Fav.SetProperties(Dataset.Field("HS"), 16384u, null, null, null, 3);
            tbGKL_Fav.SetProperties(Dataset.Field("GKL"), 16384u, null, null, null, 4);
            #endregion

            // tbDM is the field that InitDialog and OnButtonEnde return focus to.
            CentralField = tbDM;
        }

        #region Konfigurationsfunktionen
        /// <summary>
        /// Called on each show of the form; the earliest matching case for the previous form
        /// decides how much is rebuilt, and only the path that reaches the end runs the full setup
        /// and positions at a new entry.
        /// </summary>
        public override void InitDialog()
        {
            Globals.WriteLog (idType.ToString() + " InitDialog - Start");
            base.InitDialog();

            // GPS input mode is cleared on every entry, including the early returns below.
            bGpsEingabe = false;

            // Returning from the geo viewer leaves records, grids and focus untouched.
            if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
            {
                return;
            }
            
            //dsHolzdaten frisch lesen, wenn direkt aus Liste aufgerufen wird
            if (Globals.theApp.oldForm == Globals.theApp.formNf)
            {
                // Coming from the number sequence form: sequences are refilled, and the form stops
                // here if NewLos returns true or the dataset still stands on a record.
                Globals.theApp.FillNummernfolgen();
                if (NewLos(Globals.theApp.lLos)) return;
                if (!Dataset.Eof) return;
            }

            if (Globals.theApp.oldForm == Globals.theApp.formKopf)
            {
                // Same pattern for the header form, using NewPolter with the current pile number.
                if (NewPolter(Globals.theApp.lPolter)) return;
                if (!Dataset.Eof) return;
            }

            if (Globals.theApp.oldForm == Globals.theApp.formPolter)
            {
                // From the pile form the current record is kept unless the dataset is at its end.
                if (!Dataset.Eof) return;
            }

            //Waldort-Rückkehr
            if (!Globals.theApp.bIsBenutzerfuerung)
            {
                if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
                {
                    // oldForm is switched to formSelFile so a later InitDialog does not take this
                    // branch again.
                    Globals.theApp.oldForm = Globals.theApp.formSelFile;
                    // An id of -1 skips setting WO_ID but still refreshes the location and focus;
                    // ids below -1 fall through to the full setup.
                    if (Globals.theApp.id_Waldort >= -1 && Globals.theApp.id_Waldort != null)
                    {
                        if (Globals.theApp.id_Waldort >= 0)
                            Field("WO_ID").lVal = Globals.theApp.id_Waldort;
                        SetWaldort();
                        CentralField.Focus();
                        return;
                    }
                }
            }

            // Returning from the overview: previews are blanked, the current record is re-read and
            // shown, and the full setup is skipped.
            if (Hilf == 2 && Globals.theApp.oldForm == Globals.theApp.formUebersicht)
            {
                for (int j = 0; j < gridPrev.Length; j++)
                {
                    for (int i = 0; i < gridPrev[j].Rows.Count; i++)
                    {
                        gridPrev[j].Rows[i].StringData = new string[gridPrev[j].Columns.Count];
                    }
                    gridPrev[j].Refresh();
                }                
                Read();
                SetWaldort();
                ShowPrev();
                CentralField.Focus();
                return;
            }

            // Full setup starts here.
            Konfig();


            if (bShowHeader)
            {
                if (idType == 1)
                    lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Rundholz");
                if (idType == 2)
                    lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Schichtholz");
            }
            else
                lbHeader.Text = "";
            if (bShowListenname)
                lbHeader.Text += " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

            // Types 1 and 2 each have their own keyboard set; for any other idType the previous
            // keyboards stay assigned.
            if (idType == 1)
            {
                Keyboard = Keyboards.keyb_rund;
                tbHA.Keyboard = Keyboards.keyb_rundha;
                tbHS.Keyboard = Keyboards.keyb_rundhs;
                tbGKL.Keyboard = Keyboards.keyb_rundgkl;
                tbSTKL.Keyboard = Keyboards.keyb_rundstkl;
                tbLOS.Keyboard = Keyboards.keyb_rundlos;
                tbPOLTER.Keyboard = Keyboards.keyb_rundpolter;
                tbKal.Keyboard = Keyboards.keyb_rundschaden;
                tbNutz.Keyboard = Keyboards.keyb_rundnutz;
                tbENTR.Keyboard = Keyboards.keyb_rundentr;
            }
            if (idType == 2)
            {
                Keyboard = Keyboards.keyb_schicht;
                tbHA.Keyboard = Keyboards.keyb_schichtha;
                tbHS.Keyboard = Keyboards.keyb_schichths;
                tbGKL.Keyboard = Keyboards.keyb_schichtgkl;
                tbSTKL.Keyboard = Keyboards.keyb_schichtstkl;
                tbLOS.Keyboard = Keyboards.keyb_schichtlos;
                tbPOLTER.Keyboard = Keyboards.keyb_schichtpolter;
                tbKal.Keyboard = Keyboards.keyb_schichtschaden;
                tbNutz.Keyboard = Keyboards.keyb_schichtnutz;
                tbENTR.Keyboard = Keyboards.keyb_schichtentr;
            }
            // A Frei field gets its selection keyboard only when its value list is non-null and
            // non-empty, otherwise the alphabetic keyboard.
            if (Globals.tcFrei1 == null || Globals.tcFrei1.Length == 0)
                tbFrei1.Keyboard = Keyboards.keyb_alpha;
            else
                tbFrei1.Keyboard = Keyboards.keyb_rundfrei1;
            if (Globals.tcFrei2 == null || Globals.tcFrei2.Length == 0)
                tbFrei2.Keyboard = Keyboards.keyb_alpha;
            else
                tbFrei2.Keyboard = Keyboards.keyb_rundfrei2;
            if (Globals.tcFrei3 == null || Globals.tcFrei3.Length == 0)
                tbFrei3.Keyboard = Keyboards.keyb_alpha;
            else
                tbFrei3.Keyboard = Keyboards.keyb_rundfrei3;

            // In guided mode the next wood number comes from HNRSET: "Durch" takes HNR_LAST from
            // the configuration, "Los" starts at 0, anything else takes HNR_LAST from the header
            // data.
            if (Globals.theApp.bIsBenutzerfuerung)
            {
                if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Durch")
                    Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("HNR_LAST"));
                else if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
                    Globals.theApp.lHolznummer = 0;
                else
                    Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("HNR_LAST").lVal);

                Globals.theApp.lHnrOn = (long)Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal);
            }


            // The shared datasets are reset with a filter on the current file; Vorbel data is also
            // filtered by wood type.
            Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

            Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
            Globals.theApp.FillVorbel(1);

            Globals.theApp.FillNummernfolgen();
            Globals.theApp.FillLose();
            Globals.theApp.FillPolter();

            //EA2008 hat für Holztyp einen Default
            //Bei Rundholz bestand sonst Gefahr, das Modell vorbel Funktion nicht ging
            m_bVorbModell = false;
            // Scans every Vorbel record and keeps the last one with MODELL 1; e.g. matches at
            // indexes 1 and 3 give m_iVorbModell 4.
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                {
                    m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    m_bVorbModell = true;
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }


            // HS entries of this type are packed to the front of tcHS_Haupt and tcHS_KB, each
            // keeping its last slot free; e.g. tcHS A, B, C with types 1, 2, 1 and idType 1 gives
            // A, C followed by "   " blanks.
            int iCountInsert = 0;
            int iCountInsert_kb = 0;
            for (int i = 0; i < Globals.tcHS.Length; i++)
            {
                // The last slot of tcHS_Haupt is neither blanked nor filled here.
                if (i < Globals.tcHS_Haupt.Length - 1)
                    Globals.tcHS_Haupt[i] = "   ";
                Globals.tcHS_KB[i] = "   ";
                if (Globals.iHS_Type[i] == idType)
                {
                    if (iCountInsert < Globals.tcHS_Haupt.Length - 1)
                    {
                        Globals.tcHS_Haupt[iCountInsert] = Globals.tcHS[i];
                        iCountInsert++;
                    }
                    if (iCountInsert_kb < Globals.tcHS_KB.Length - 1)
                    {
                        Globals.tcHS_KB[iCountInsert_kb] = Globals.tcHS[i];
                        iCountInsert_kb++;
                    }
                }
            }

            //fehlte für button-show
            //Focus von Speicher-Button setzen, damit bei erstem Buttonclick Eingabedaten
            //fehlen und nicht schon eine Gruppe geschlossen wird
            btEnter.Focus();
            // Starts on the first input page with empty fields before the dataset is reset.
            Page = 1;
            ShowPage();
            ClearFields();

            
            // The dataset is reset with a filter on file and type, then OnButtonEnde shows the
            // last record in the previews and prepares a new entry after it.
            Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
            OnButtonEnde();

            // Only type 1 also fills the wood number and caliper on/off keys and calls SetKluppe.
            if (idType == 1)
            {
                Globals.theApp.FillFav(1, Keyboards.keyb_rundfav, this);
                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Keyboards.keyb_rund, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_rund, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_rundetc, this);
                Globals.theApp.FillHnrEinAus(Keyboards.keyb_rund, this);
                Globals.theApp.FillHnrEinAus(Keyboards.keyb_rundetc, this);
                Globals.theApp.FillKluppeEinAus(Keyboards.keyb_rund, this);
                Globals.theApp.FillKluppeEinAus(Keyboards.keyb_rundetc, this);
                SetKluppe();
            }
            if (idType == 2)
            {
                Globals.theApp.FillFav(2, Keyboards.keyb_schichtfav, this);
                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Keyboards.keyb_schicht, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_schicht, this);
                Globals.theApp.FillAutoVb(Keyboards.keyb_schichtetc, this);
            }
            bSuche = false;
            lbSuchen.Visible = false;
            lbZehner.Visible = false;
            
            bFavoriten = false;
            lbFavoriten.Visible = false;

            // Focus moves on automatically after each completed field.
            AutoNextPlane = true;


            iCounter = 0;

            if (Globals.theApp.dsKopfdaten.Load("LISTE5").GetNoSpacesValue() == "ZDM")
                bZopf = true;
            else
                bZopf = false;

            // Returning from the evaluation display puts the dataset back at the saved index; if
            // that is a valid record it is shown instead of the new entry prepared above.
            if (Globals.theApp.oldForm == Globals.theApp.formEvalDisp)
            {
                Dataset.Index = iSummeIndex;

                if (!Dataset.Eof)
                {
                    for (int j = 0; j < gridPrev.Length; j++)
                    {
                        for (int i = 0; i < gridPrev[j].Rows.Count; i++)
                        {
                            gridPrev[j].Rows[i].StringData = new string[gridPrev[j].Columns.Count];
                        }
                        gridPrev[j].Refresh();
                    }
                    Read();
                    SetWaldort();
                    ShowPrev();
                    CentralField.Focus();
                    return;
                }
            }
            // Reached only when the full setup did not end in one of the early returns.
            Globals.WriteLog (idType.ToString() + "InitDialog - Ende");
        }

        #endregion

        /// <summary>
        /// Prepares a blank entry after the last record: previews are blanked, the last record is
        /// read, the position moves past it, and the entry buffer and fields are filled.
        /// </summary>
        void OnButtonEnde()
        {
            //10.10.2007: Zur Sicherheit immer alle Daten ausgrauen, damit beim Modell-Vorbel 
            // auch hernach ausgegrautes überschrieben werden kann
            for (int j = 0; j < gridPrev.Length; j++)
            {
                for (int i = 0; i < gridPrev[j].Rows.Count; i++)
                {

                    gridPrev[j].Rows[i].StringData = new string[gridPrev[j].Columns.Count];
                }
            }
            // Clears the extra record values so that nothing carries over into the new record.
            m_bType = 0;
            m_bGruppe = 0;
            m_bSchaetz = 0;

            if (!Dataset.Eof)
            {
                // Reads the last record, then moves one step beyond it so the next save does not
                // land on that record.
                Dataset.MoveLast();
                Dataset.Read();
                Dataset.MoveNext();
            }

            ShowPrev();
            // Must be set before SetDatBuf, which runs for the first time after this reposition.
            bFirstSetDatBuf = true;

            SetDatBuf();
            FillEdit();

            // Guided mode is one-shot: the location id is copied into WO_ID if it is 0 or more,
            // then the mode is switched off.
            if (Globals.theApp.bIsBenutzerfuerung)
            {
                if (Globals.theApp.id_Waldort >= 0 && Globals.theApp.id_Waldort != null)
                    Field("WO_ID").lVal = Globals.theApp.id_Waldort;
                Globals.theApp.bIsBenutzerfuerung = false;
                Globals.theApp.oldForm = Globals.theApp.formSelFile;
            }
            //Wird locker von uns selbst gefuellt
            SetWaldort();
            // Focus passes through btEnter before landing on the central field.
            btEnter.Focus();
            CentralField.Focus();
            // When the dataset reports Bof and NF is shown, enabled and mandatory or
            // auto-assigned, focus goes to NF instead of the diameter.
            if (Dataset.Bof && tbNF.Visible && tbNF.Enabled)
                if (tbNF.FieldTest == TestFlags.Mandatory || tbNF.FieldTest == TestFlags.AutoAssigned)
                    tbNF.Focus();
        }

        /// <summary>
        /// Sets the unit text on lbRM and on every preview column whose field is named Raummeter.
        /// </summary>
        void SetHsEinheit(string strEinheit)
        {
            lbRM.Text = strEinheit;
            int iGrid = 0;

            // Only rows whose Grid value is above 0 have a preview grid, so iGrid counts just
            // those rows; e.g. Grid values 0, 1, 1 map the second and third rows to gridPrev[0]
            // and gridPrev[1].
            for (int zeile=0;zeile<node_rundholz_eingabezeilen.SelectNodes("Zeile").Count;zeile++)
                {
                    System.Xml.XmlNode node_rundholz_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[zeile];
                    int iGridnum = Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[zeile].SelectSingleNode("Grid").InnerText);
                    if (iGridnum > 0)
                    {
                        for (int feld = 0; feld < node_rundholz_zeile.SelectNodes("Feld").Count; feld++)
                        {
                            // The column index is the field's position within its row, so a
                            // Raummeter field third in its row renames column 2.
                            if (node_rundholz_zeile.SelectNodes("Feld")[feld].SelectSingleNode("Feldname").InnerText == "Raummeter")
                            {
                                gridPrev[iGrid].Columns[feld].HeaderText = strEinheit;
                                gridPrev[iGrid].Refresh();
                            }
                        }
                        iGrid++;
                    }
                }
        }
    }
}
