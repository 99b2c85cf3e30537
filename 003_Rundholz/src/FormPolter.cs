/*
 * Edits one record of dsPolterdaten on a form whose fields, labels, layout, checks and presets
 * come at run time from the node_kopfdaten_polter configuration, split into pages walked by
 * id_Seite. InitDialog filters the dataset to the current file (and Los, unless bPolterListe is
 * set) and puts the cursor on id_Polter, or past the last row for a new record, so Dataset.Eof
 * means "new record" everywhere. Coordinates exist in three linked forms: degree/minute/second
 * text, decimal degrees times 1,000,000, and Swiss grid (CH) integers. Calc, CalcDG and CalcCH
 * recompute the other forms whenever one changes. Enter saves page by page; on the last page a
 * changed Polter number or changed coordinates are copied into the Holz, Mantel and Sektion
 * datasets and the record's photos, named by its UUID, are renamed. Hilf chooses the form to
 * return to, and the GPS, map and photo forms hand control back through ModalAction and timers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Resco.Controls.OutlookControls;
using Sense;
using ValidationType = Sense.ValidationType;
using Resco.Controls.CommonControls;
using System.Xml;
using System.Globalization;
using System.Linq;

namespace Rundholz
{
    /// <summary>
    /// Derives from FormDb, which supplies the members used here without declaration: Dataset,
    /// Field, ActField, Page, ShowPage, Read, SaveDs, FillEdit, ClearFields, SetKeyboard and the
    /// return selector Hilf.
    /// </summary>
    public class FormPolter : FormDb
    {
        /// <summary>
        /// Set by Test when the edited LONGITUDE or LATITUDE text differs from the stored row.
        /// btEnter then writes the new coordinates into every Holz, Mantel and Sektion row of this
        /// Polter.
        /// </summary>
        private bool bChangeGps;
        /// <summary>
        /// Stored coordinate text of the current row, loaded in Test and compared with the edit
        /// buffer to decide bChangeGps.
        /// </summary>
        private string csLATITUDE;
        private string csLONGITUDE;
        /// <summary>
        /// Box that FieldEntered last passed to PresetField. timerPresetFrage_Tick and
        /// timerPreset_Tick act on it after their delays, so it must be set before either timer is
        /// enabled.
        /// </summary>
        private TextBoxDb presetField;
        /// <summary>
        /// Box to focus once the GPS or map form has closed. It is taken from ActField before that
        /// form opens, may be replaced in ModalAction, and is focused by timerGps_Tick.
        /// </summary>
        private TextBoxDb field_before_gps;
        /// <summary>
        /// Stops a repeated GPS query while the coordinates are entered. It is reset on every
        /// InitDialog and set once a position is taken, when GPS is reported off, or after
        /// ModalAction type 2.
        /// </summary>
        private bool bGpsEingabe;
        private System.ComponentModel.IContainer components;
        public TextBoxDb tbLONGITUDE_CH;
        public TextBoxDb tbLATITUDE_CH;
        public MyLabel lbLONGITUDE_CH;
        public MyLabel lbLATITUDE_CH;
        public TextBoxDb tbLONGITUDE_DG;
        public TextBoxDb tbLATITUDE_DG;
        public MyLabel lbLONGITUDE_DG;
        public MyLabel lbLATITUDE_DG;
        public TextBoxDb tbLONGITUDE;
        public TextBoxDb tbLATITUDE;
        public MyLabel lbLONGITUDE;
        public MyLabel lbLATITUDE;
        public MyLabel lbPOLTER2;
        private TextBoxDb tbPOLTER2;
        public MyLabel lbDATUM;
        private TextBoxDb tbDATUM;
        public MyLabel lbPOLTER1;
        private TextBoxDb tbPOLTER1;
        public MyLabel lbPOLTER;
        private TextBoxDb tbPOLTER;
        public MyLabel lbPOLTER4;
        private TextBoxDb tbPOLTER4;
        public MyLabel lbPOLTER3;
        private TextBoxDb tbPOLTER3;
        public MyLabel lbGRUPPE;
        private TextBoxDb tbGRUPPE;
        public MyLabel lbAktiviereGPS;
        private System.Windows.Forms.Timer timerGps;
        public MyLabel lbPOLTER8;
        private TextBoxDb tbPOLTER8;
        public MyLabel lbPOLTER7;
        private TextBoxDb tbPOLTER7;
        public MyLabel lbPOLTER6;
        private TextBoxDb tbPOLTER6;
        public MyLabel lbPOLTER5;
        private TextBoxDb tbPOLTER5;
        public MyLabel lbFOTO;
        private TextBoxDb tbFOTO;
        private MyButton btFOTO;
        private System.Windows.Forms.Timer timerPresetFrage;
        private System.Windows.Forms.Timer timerPreset;
        /// <summary>
        /// 1-based index of the configuration page ("Seite" node) being edited. ShowFocused, Test
        /// and the move handlers index the node list with id_Seite - 1, so the value must stay
        /// between 1 and the number of "Seite" nodes.
        /// </summary>
        private int id_Seite = 1;

        /// <summary>
        /// Binds each box to a dataset column, or to a virtual field for the decimal-degree (DG)
        /// and grid (CH) forms. Only the position of the GPS hint label depends on orientation
        /// here; pages, bounds, texts and checks are set later by Konfig.
        /// </summary>
        public FormPolter(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Keyboards.bmpDefault;

            if (theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                lbAktiviereGPS.Bounds = new Rectangle(362, 200, 300, 35);
            }
            else
            {
                lbAktiviereGPS.Bounds = new Rectangle(150, 200, 300, 50);
            }

            // Every Field(...) call on this form resolves against dsPolterdaten. The alphanumeric
            // keyboard is only the default; PresetField switches it for each field.
            Dataset = Globals.theApp.dsPolterdaten;
            Keyboard = Keyboards.keyb_alpha;

            // virtuelle Datenbankfelder anlegen
            ClassDbField field1 = new ClassDbField("LONGITUDE_DG", ValidationType.Int, 2, 6, 2); // Ziffern gesamt, Dezimalstellen
            ClassDbField field2 = new ClassDbField("LATITUDE_DG", ValidationType.Int, 2, 6, 2);
            ClassDbField field3 = new ClassDbField("LONGITUDE_CH", ValidationType.Int, 7, 0, 2);
            ClassDbField field4 = new ClassDbField("LATITUDE_CH", ValidationType.Int, 7, 0, 2);

            // Felder mit Datenbank verbinden
            tbPOLTER.SetProperties(Dataset.Field("POLTER"), 268435457u, null, lbPOLTER, null, 0);  // kein Edit
            tbDATUM.SetProperties(Dataset.Field("DATUM"), 268435457u, null, lbDATUM, null, 2);  // kein Edit, Zentriert
            tbGRUPPE.SetProperties(Dataset.Field("GRUPPE"), 268435457u, Keyboards.keyb_poltergruppe, lbGRUPPE, null, 2);  // kein Edit, Zentriert
            tbPOLTER1.SetProperties(Dataset.Field("POLTER1"), 268435457u, null, lbPOLTER1, null, 1);  // kein Edit, Links
            tbPOLTER2.SetProperties(Dataset.Field("POLTER2"), 268435457u, null, lbPOLTER2, null, 3);  // kein Edit, Rechts
            tbPOLTER3.SetProperties(Dataset.Field("POLTER3"), 268435457u, null, lbPOLTER3, null, 1);  // kein Edit, Links
            tbPOLTER4.SetProperties(Dataset.Field("POLTER4"), 268435457u, null, lbPOLTER4, null, 3);  // kein Edit, Rechts
            tbPOLTER5.SetProperties(Dataset.Field("POLTER5"), 268435457u, null, lbPOLTER5, null, 1);  // kein Edit, Links
            tbPOLTER6.SetProperties(Dataset.Field("POLTER6"), 268435457u, null, lbPOLTER6, null, 3);  // kein Edit, Rechts
            tbPOLTER7.SetProperties(Dataset.Field("POLTER7"), 268435457u, null, lbPOLTER7, null, 1);  // kein Edit, Links
            tbPOLTER8.SetProperties(Dataset.Field("POLTER8"), 268435457u, null, lbPOLTER8, null, 3);  // kein Edit, Rechts
            // The DMS coordinate boxes are bound to real columns, while the DG and CH boxes below
            // use the virtual fields created above. Their values exist only in the boxes and are
            // rebuilt from the DMS text by CalcDG and CalcCH.
            tbLONGITUDE.SetProperties(Dataset.Field("LONGITUDE"), 4096u, null, lbLONGITUDE, null, 76);
            tbLATITUDE.SetProperties(Dataset.Field("LATITUDE"), 4096u, null, lbLATITUDE, tbLONGITUDE, 77);
            tbLONGITUDE_DG.SetProperties(field1, 4096u, null, lbLONGITUDE_DG, null, 76);
            tbLATITUDE_DG.SetProperties(field2, 4096u, null, lbLATITUDE_DG, tbLONGITUDE_DG, 77);
            tbLONGITUDE_CH.SetProperties(field3, 4096u, null, lbLONGITUDE_CH, null, 78);
            tbLATITUDE_CH.SetProperties(field4, 4096u, null, lbLATITUDE_CH, tbLONGITUDE_CH, 79);
            // Virtual field for the photo count. InitDialog fills it from the number of matching
            // jpg files, not from the record.
            ClassDbField field5 = new ClassDbField("Foto", ValidationType.Int, 2, 0, 0); // Ziffern gesamt, Dezimalstellen
            tbFOTO.SetProperties(field5, 32768u, null, lbFOTO, null, 0);

            // Turns off CanAfterInput for the four derived coordinate boxes. Calc, CalcDG and
            // CalcCH rewrite these boxes whenever a sibling coordinate changes.
            tbLONGITUDE_DG.CanAfterInput = false;
            tbLATITUDE_DG.CanAfterInput = false;
            tbLONGITUDE_CH.CanAfterInput = false;
            tbLATITUDE_CH.CanAfterInput = false;
        }

        /// <summary>
        /// Erster Aufruf einer Form
        /// </summary>
        public override void InitDialog()
        {
             // The header shows the list name from the Kopfdaten LISTE column. When a single Los
             // is edited instead of the whole Polter list, "/" and strPolterListe are added.
             base.InitDialog();
             if (Globals.bPolterListe)
             {
                 lbHeader.Text = theApp.GetKonfigString("Polterdaten", "Polterdaten") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
             }
             else
             {
                 lbHeader.Text = theApp.GetKonfigString("Polterdaten", "Polterdaten") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "/" + Globals.strPolterListe + ")";
             }

             // Each opening of the form allows one new GPS query.
             bGpsEingabe = false;

            // Coming back from the map viewer leaves the buffer, cursor and page as they were, so
            // values typed before the map opened are kept.
            if (theApp.oldForm == Globals.theApp.formGeoViewer)
            {
                return;
            }

            // Kopfdaten
            DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());

            // Fotos(Erster Aufruf)
            FileInfo[] files;
            // Coming back from the photo form, only the photo count is refreshed and the rest of
            // the buffer is kept. It uses the buffer's UUID (Field), because a new record's UUID
            // exists only in the buffer until it is saved.
            if (theApp.oldForm == Globals.theApp.formFoto)
            {
                if (Globals.bPolterListe)
                {
                    // List-mode pattern: any file of the form "<list>#<polter>#<uuid>#<nn>.jpg"
                    // with this UUID matches. Los mode uses the "#L<los>#P<polter>#" form that
                    // btEnter writes when it renames photos.
                    files = di.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                }
                else
                {
                    files = di.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                }
                // Writes the count into the virtual Foto field. A count of zero is a value too, so
                // Test does not treat it as empty.
                tbFOTO.SetValue(files.Length);
                ShowFocused();
                return;
            }

            // Fotos(mehrmaliger Aufruf)
            if (di.Exists && Globals.theApp.id_Polter != -1)
            {
                if (Globals.bPolterListe)
                {
                    files = di.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
                }
                else
                {
                    files = di.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
                }
                tbFOTO.SetValue(files.Length);
            }
            else
            {
                tbFOTO.SetValue(0);
            }

            // Konfig runs before the record is read because it sets Page, ReadOnly, Enabled and
            // FieldTest, which ShowFocused and Test rely on.
            Konfig();

            // Under BayWIS the coordinates come from the GIS lookup started in FieldEntered. This
            // overrides the ReadOnly = false that Konfig has just set on every configured field.
            if (Globals.theApp.bBayWIS)
            {
                tbLATITUDE.ReadOnly = true;
                tbLONGITUDE.ReadOnly = true;
            }

            // neue Eingabe (Cancel-Taste, Clear, UP/Down Eingabe)
            ClearFields();
            // Filter: the whole file in Polter-list mode, otherwise only rows of the selected Los.
            // FillAuswahl and timerPresetFrage_Tick put back exactly this filter after scanning
            // all rows.
            if (Globals.bPolterListe)
            {
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
            }
            else
            {
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
            }
            // wenn neuer Datensatz angelegt  soll zuerst MoveLast erfolgen
            Dataset.MoveFirst();
            // id_Polter -1 means a new record. The cursor moves one past the last row so
            // Dataset.Eof is true, which Test, btEnter and btClose read as "new". With no rows,
            // MoveFirst already leaves Eof and the moves are skipped.
            if (Globals.theApp.id_Polter == -1)
            {
                // bei neuem ersten Datensatz nicht vorhandene Daten initializieren
                if (!Dataset.Eof)
                {
                    Dataset.MoveLast();
                    Dataset.MoveNext();
                }
                // Fills the empty buffer with defaults; the branch below reads an existing row
                // instead.
                SetDatBuf();                     // Datenbuffer erstmals initializieren
            }
            else
            {
                // Linear search by Identity from the first row. The loop stops only when the row
                // is found, so id_Polter must belong to the filtered set.
                while (Dataset.Identity != Globals.theApp.id_Polter)
                {
                    Dataset.MoveNext();
                }
                Read();
            }

            // When the form is opened from another editing form (Hilf 1 to 3), the Polter number
            // box is disabled. ShowFocused then skips it if it is the page's first field.
            if (Hilf == 1 || Hilf == 2 || Hilf == 3)
            {
                tbPOLTER.Enabled = false;

            }
            else
            {
                tbPOLTER.Enabled = true;
            }

            // Always starts on page 1. The DG and CH boxes are computed from the DMS text just
            // loaded, because their virtual fields are not read from the record.
            id_Seite = 1;
            ShowFocused();
            CalcDG("LONGITUDE");
            CalcDG("LATITUDE");
            CalcCH("LONGITUDE");
            CalcCH("LATITUDE");
            lbAktiviereGPS.Visible = false;
        }

        public void ShowFocused()
        {
            // Chooses the box to focus on page id_Seite: the first configured field, the second if
            // the first is disabled, and the third if the box chosen so far does not carry page
            // bit 1. The page must list as many "Feld" entries as are indexed here.
            TextBoxDb tb = null;
            MyLabel lb = null;

            string sFeldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;
            GetField(ref lb, ref tb, sFeldName);
            if (!tb.Enabled)
            {
                sFeldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
                GetField(ref lb, ref tb, sFeldName);
            }

            if (tb.Page != 1u)
            {
                sFeldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[2].SelectSingleNode("Feldname").InnerText;
                GetField(ref lb, ref tb, sFeldName);
            }

            // Page follows the focused box, so ShowPage shows whichever page bit that box carries.
            if (tb != null)
            {
                tb.Focus();
                Page = tb.Page;
                ShowPage();
            }

            // For an existing record on the first page, focus goes to POLTER1 when it sits on page
            // bit 1. Page keeps the value taken from tb.
            if (!Dataset.Eof && id_Seite == 1)
            {
                if (tbPOLTER1.Page == 1u)
                {
                    tbPOLTER1.Focus();
                    Page = tb.Page;
                    ShowPage();
                }
            }

            // The camera button has no page bit of its own, so it is visible only while the Foto
            // box is on the page shown.
            if (tbFOTO.Page == Page)
            {
                btFOTO.Visible = true;
            }
            else
            {
                btFOTO.Visible = false;
            }
        }

        /// <summary>
        /// Initialisiert Polterdaten
        /// </summary>
        private void SetDatBuf()
        {
            // PresetPolter fills empty POLTER1..8 boxes from their option lists first. FillEdit
            // runs last, so it sees every value set in this method.
            PresetPolter();

            Field("ID_FILE").lVal = Globals.theApp.id_File;

            // LOS stays null in Polter-list mode. Otherwise it is the Los number parsed from
            // strPolterListe, matching the filter that InitDialog applied.
            if (Globals.bPolterListe)
            {
                Field("LOS").lVal = null;
            }
            else
            {

                Field("LOS").lVal = theApp.ConvertToInt(Globals.strPolterListe); ;
            }

            DateTime dateTime;
	        dateTime = System.DateTime.Now;
            // Today's date as day, month and four-digit year, zero-padded and separated by dots.
            // This is the TT.MM.JJJJ form that the DATUM check in Test asks for.
            Dataset.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dateTime.Day, dateTime.Month, dateTime.Year);
            // Each new record gets a new GUID. Photo file names carry it, so photos stay linked to
            // the record when its Polter number changes.
            Dataset.Field("UUID").strVal = System.Guid.NewGuid().ToString();
            // DU_STAT starts at 0. Calc changes 1 or 3 to 2 after any edit.
            Dataset.Field("DU_STAT").lVal = 0;
            FillEdit();
        }

        /// <summary>
        /// BackButton-Click-Event-Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void btClose_Click(object sender, EventArgs e)
        {
            // With Hilf 1 to 4 the form returns straight to the calling form and the buffer is
            // dropped without photo cleanup. Hilf is reset to 0 so the next opening is not linked
            // to a caller.
            if (Hilf == 1)
            {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormHolz");
                return;
            }
            else if (Hilf == 2)
            {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormMantel");
                return;
            }
            else if (Hilf == 3)
            {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormHoeheBer");
                return;
            }
            else if (Hilf == 4)
            {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormEinstellungen");
                return;
            }
            FileInfo[] files;
            // Only for an unsaved new record (Eof): photos already taken under its UUID would have
            // no record. The user confirms, and they are then deleted; "No" keeps the form open.
            // Photos of existing records are never touched here.
            if (Dataset.Eof)
            {
                DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                if (di.Exists && di.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg").Length > 0)
                {
                    if (theApp.ShowMessageYesNo1(theApp.GetKonfigString("Polterdaten", "Polter-Neuanlage wirklich abbrechen und zugehörige Foto(s) löschen?"),
                        theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
                        return;
                    // The same UUID pattern as the check above. It matches both the list-mode and
                    // Los-mode file names, because "*" also covers the "L"/"P" parts.
                    files = di.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                    foreach (FileInfo file in files)
                    {
                        file.Delete();
                    }
                }
            }
            // Without a caller, closing always goes back to the Polter selection form.
            Globals.theApp.SwitchToForm("FormSelPolter");
        }

        /// <summary>
        /// EnterButton-Click-Event-Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            string csPolter;

            // Disables both coordinate boxes while focus moves to tbPOLTER and then to the form
            // itself, then restores their previous Enabled state. The local variables hold the
            // Enabled values.
            bool latReadOnly = tbLATITUDE.Enabled;
            bool lonReadOnly = tbLONGITUDE.Enabled;
            tbLATITUDE.Enabled = false;
            tbLONGITUDE.Enabled = false;
            tbPOLTER.Focus();
            this.Focus();
            tbLATITUDE.Enabled = latReadOnly;
            tbLONGITUDE.Enabled = lonReadOnly;

            // Before the last page, Enter saves the buffer and moves one page on; a failed SaveDs
            // keeps the current page. Only the last page goes on to the selection update and
            // propagation below.
            int maxPages = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count;
            if (id_Seite < maxPages)
            {
                if (SaveDs())
                {
                    id_Seite++;
                    ShowFocused();
                }
                return;
            }

            // Taken before SaveDs, because renaming below applies only to records that already
            // existed. oPOLTER comes from the stored row (Load), not from the edited buffer.
            bool blNew = Dataset.Eof;

            string oPOLTER = "";
            if (!blNew)
            {
                oPOLTER = Dataset.Load("POLTER").GetNoSpacesValue();
                Dataset.Load("LONGITUDE").GetFormatedValue();
                Dataset.Load("LATITUDE").GetFormatedValue();
            }

            if (SaveDs())
            {
                // The saved row becomes the selected Polter. It is stored as SEL_POL in the
                // Kopfdaten row in list mode, or in the Losdaten row whose LOS equals
                // strPolterListe.
                Globals.theApp.id_Polter = Dataset.Identity;
                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                    Globals.theApp.dsKopfdaten.SaveDs();

                }
                else
                {
                    // Linear search through this file's Los rows. Only the first matching Los is
                    // updated, and nothing is written if none matches.
                    Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    while (!Globals.theApp.dsLosdaten.Eof)
                    {
                        if (Globals.strPolterListe == Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue())
                        {
                            Globals.theApp.dsLosdaten.Read();
                            Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsLosdaten.SaveDs();
                            break;
                        }
                        Globals.theApp.dsLosdaten.MoveNext();
                    }
                }

                // Returning to the settings form skips both the Polter-number and the coordinate
                // propagation.
                if (Hilf == 4)
                {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormEinstellungen");
                    return;
                }

                // Foto umbenennen
                if (!blNew && oPOLTER != Dataset.Field("POLTER").GetNoSpacesValue())
                {
                    // Identity of the caller's current row, or -1 if none. The Reset calls below
                    // lose that position, and the block at the end walks back to it.
                    long? bookmark_hilf = -1;
                    if (Hilf == 1 && !Globals.theApp.dsHolzdaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsHolzdaten.Identity;
                    }
                    if (Hilf == 2 && !Globals.theApp.dsManteldaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsManteldaten.Identity;
                    }
                    if (Hilf == 3 && !Globals.theApp.dsSektionsdaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsSektionsdaten.Identity;
                    }

                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    }
                    else
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);
                    }
                    while (!Globals.theApp.dsHolzdaten.Eof)
                    {
                        // Compared as text without spaces, while the new number is copied as lVal
                        // from the buffer.
                        if (Globals.theApp.dsHolzdaten.Load("POLTER").GetNoSpacesValue() == oPOLTER)
                        {
                            // Read loads the row into the dataset buffer before the change, and
                            // SaveDs writes it back. The same Read, change, SaveDs pattern is used
                            // for every dataset in this method.
                            Globals.theApp.dsHolzdaten.Read();
                            Globals.theApp.dsHolzdaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                            Globals.theApp.dsHolzdaten.SaveDs();
                        }
                        Globals.theApp.dsHolzdaten.MoveNext();
                    }
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    }
                    else
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);
                    }
                    while (!Globals.theApp.dsManteldaten.Eof)
                    {
                        if (Globals.theApp.dsManteldaten.Load("POLTER").GetNoSpacesValue() == oPOLTER)
                        {
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                            Globals.theApp.dsManteldaten.SaveDs();
                        }
                        Globals.theApp.dsManteldaten.MoveNext();
                    }
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    }
                    else
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);
                    }
                    while (!Globals.theApp.dsSektionsdaten.Eof)
                    {
                        if (Globals.theApp.dsSektionsdaten.Load("POLTER").GetNoSpacesValue() == oPOLTER)
                        {
                            Globals.theApp.dsSektionsdaten.Read();
                            Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                            Globals.theApp.dsSektionsdaten.SaveDs();
                        }
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // Fotonummer ändern
                    DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                    int ifotoNo;
                    if (di.Exists)
                    {
                        foreach (FileInfo file in di.GetFiles("*#" + Dataset.Field("UUID").GetNoSpacesValue() + "#*.jpg"))
                        {
                            // The photo number is the two characters before ".jpg". For
                            // "...#03.jpg", Substring(Length - 6, 2) gives "03", written back as
                            // two digits.
                            ifotoNo = theApp.ConvertToInt(file.FullName.Substring(file.FullName.Length - 6, 2));
                            if (Globals.bPolterListe)
                            {
                                csPolter = Dataset.Field("POLTER").GetNoSpacesValue();
                                file.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                                    + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + csPolter
                                    + "#" + Dataset.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", ifotoNo) + ".jpg");
                            }
                            else
                            {
                                csPolter = Dataset.Field("POLTER").GetNoSpacesValue();
                                file.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                                    + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.strPolterListe + "#P" + csPolter
                                    + "#" + Dataset.Field("UUID").GetNoSpacesValue() + "#" + string.Format("{0,2:00}", ifotoNo) + ".jpg");
                            }
                        }
                    }

                    // Cursor wiederherstellen
                    if (Hilf == 1)
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                        while (!Globals.theApp.dsHolzdaten.Eof)
                        {
                            if (Globals.theApp.dsHolzdaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsHolzdaten.Read();
                                break;
                            }
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                    }
                    if (Hilf == 2)
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                        while (!Globals.theApp.dsManteldaten.Eof)
                        {
                            if (Globals.theApp.dsManteldaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsManteldaten.Read();
                                break;
                            }
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                    }
                    if (Hilf == 3)
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                        while (!Globals.theApp.dsSektionsdaten.Eof)
                        {
                            if (Globals.theApp.dsSektionsdaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsSektionsdaten.Read();
                                break;
                            }
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }
                }

                // GPS umbenennen
                if (bChangeGps)
                {
                    long? bookmark_hilf;
                    bookmark_hilf = -1;
                    if (Hilf == 1 && !Globals.theApp.dsHolzdaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsHolzdaten.Identity;
                    }
                    if (Hilf == 2 && !Globals.theApp.dsManteldaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsManteldaten.Identity;
                    }
                    if (Hilf == 3 && !Globals.theApp.dsSektionsdaten.Eof)
                    {
                        bookmark_hilf = Globals.theApp.dsSektionsdaten.Identity;
                    }
                    // Only the DMS text columns are copied; the DG and CH forms are never stored.
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal);
                    }
                    else
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal);
                    }
                    while (!Globals.theApp.dsHolzdaten.Eof)
                    {
                        Globals.theApp.dsHolzdaten.Read();
                        Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsHolzdaten.SaveDs();
                        Globals.theApp.dsHolzdaten.MoveNext();
                    }
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal);
                    }
                    else
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal);
                    }
                    while (!Globals.theApp.dsManteldaten.Eof)
                    {
                        Globals.theApp.dsManteldaten.Read();
                        Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsManteldaten.SaveDs();
                        Globals.theApp.dsManteldaten.MoveNext();
                    }
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal);
                    }
                    else
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal);
                    }
                    while (!Globals.theApp.dsSektionsdaten.Eof)
                    {
                        Globals.theApp.dsSektionsdaten.Read();
                        Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                        Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                        Globals.theApp.dsSektionsdaten.SaveDs();
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // Cursor wiederherstellen
                    if (Hilf == 1)
                    {
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                        while (!Globals.theApp.dsHolzdaten.Eof)
                        {
                            if (Globals.theApp.dsHolzdaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsHolzdaten.Read();
                                break;
                            }
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                    }
                    if (Hilf == 2)
                    {
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter);
                        while (!Globals.theApp.dsManteldaten.Eof)
                        {
                            if (Globals.theApp.dsManteldaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsManteldaten.Read();
                                break;
                            }
                            Globals.theApp.dsManteldaten.MoveNext();
                        }
                    }
                    if (Hilf == 3)
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2" + " AND POLTER = " + Globals.theApp.lPolter);
                        while (!Globals.theApp.dsSektionsdaten.Eof)
                        {
                            if (Globals.theApp.dsSektionsdaten.Identity == bookmark_hilf)
                            {
                                Globals.theApp.dsSektionsdaten.Read();
                                break;
                            }
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }
                }
                // After a successful save the form goes to the caller chosen by Hilf, or to the
                // Polter selection. A failed SaveDs skips all of this and keeps the form open.
                if (Hilf == 1)
                {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormHolz");
                }
                else if (Hilf == 2)
                {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormMantel");
                }
                else if (Hilf == 3)
                {
                    Hilf = 0;
                    Globals.theApp.SwitchToForm("FormHoeheBer");
                }
                else
                {
                    Globals.theApp.SwitchToForm("FormSelPolter");
                }
            }
        }

        /// <summary>
        /// Runs with the name of the field just entered in lastfield. After the base processing it
        /// marks an edited record (DU_STAT 1 or 3 becomes 2) and turns whichever coordinate form
        /// was typed into the other two.
        /// </summary>
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (lastfield != null)
            {
                if (theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
                {
                    Field("DU_STAT").lVal = 2;
                }
            }
            if (lastfield == "LONGITUDE_DG")
            {
                // Decimal degrees are stored times 1,000,000. Example: 8541667 gives 8.541667, so
                // 8 degrees; 0.541667 * 60 = 32.50, so 32 minutes; 0.50 * 60 = 30.00 seconds,
                // written "08 32 30.00". The CH values are then derived from that text.
                double dg_l = (double)tbLONGITUDE_DG.DbField.lVal / 1000000;
                double dg_g = Math.Floor(dg_l);
                double dg_m = (dg_l - Math.Floor(dg_l)) * 60;
                double dg_s = (dg_m - Math.Floor(dg_m)) * 60;
                dg_m = Math.Floor(dg_m);
                // "{0,2:00} {1,2:00} {2,5:00.00}" puts degrees at offsets 0–1, minutes at 3–4 and
                // seconds at 6–10, with the invariant culture's point. CalcDG and CalcCH read
                // these exact positions back with Substring.
                tbLONGITUDE.SetValue(string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dg_g, dg_m, dg_s));
                CalcCH("LONGITUDE");
            }
            if (lastfield == "LATITUDE_DG")
            {
                double dg_l = (double)tbLATITUDE_DG.DbField.lVal / 1000000;
                double dg_g = Math.Floor(dg_l);
                double dg_m = (dg_l - Math.Floor(dg_l)) * 60;
                double dg_s = (dg_m - Math.Floor(dg_m)) * 60;
                dg_m = Math.Floor(dg_m);
                tbLATITUDE.SetValue(string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dg_g, dg_m, dg_s));
                CalcCH("LATITUDE");
            }

            if (lastfield == "LONGITUDE_CH" || lastfield == "LATITUDE_CH")
            {
                //https://de.wikipedia.org/wiki/Schweizer_Landeskoordinaten#Transformationsformeln_zwischen_WGS_84_und_LV03
                double x = (theApp.ConvertToDouble(tbLATITUDE_CH.DbField.lVal) - 1000000 - 200000) / 1000000;
                double y = (theApp.ConvertToDouble(tbLONGITUDE_CH.DbField.lVal) - 2000000 - 600000) / 1000000;

                double dg_l = (2.6779094 + 4.728982 * y + 0.791484 * y * x + 0.1306 * y * x * x - 0.0436 * y * y * y) * 100 / 36;
                double dg_b = (16.9023892 + 3.238272 * x - 0.270978 * y * y - 0.002528 * x * x - 0.0447 * y * y * x - 0.014 * x * x * x) * 100 / 36;

                // Continuing the example: 7.43864 degrees gives 7, 0.43864 * 60 = 26.318 gives 26
                // minutes and 0.318 * 60 = 19.09 seconds, so "07 26 19.09". Latitude 46.95108
                // becomes "46 57 03.89" the same way.
                double dg_g = Math.Floor(dg_l);
                double dg_m = (dg_l - Math.Floor(dg_l)) * 60;
                double dg_s = (dg_m - Math.Floor(dg_m)) * 60;
                dg_m = Math.Floor(dg_m);
                double dg_h;
                // Each DMS text is written before CalcDG for that axis, because CalcDG parses the
                // text just stored.
                tbLONGITUDE.SetValue(string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dg_g, dg_m, dg_s));
                CalcDG("LONGITUDE");

                dg_h = Math.Floor(dg_b);
                dg_m = (dg_b - Math.Floor(dg_b)) * 60;
                dg_s = (dg_m - Math.Floor(dg_m)) * 60;
                dg_m = Math.Floor(dg_m);
                tbLATITUDE.SetValue(string.Format(CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dg_h, dg_m, dg_s));
                CalcDG("LATITUDE");
            }
            // A typed DMS coordinate updates its own DG box and both CH boxes. CalcCH always
            // recomputes both axes, since each grid value depends on both.
            if (lastfield == "LONGITUDE")
            {
                CalcDG(lastfield);
                CalcCH(lastfield);
            }
            if (lastfield == "LATITUDE")
            {
                CalcDG(lastfield);
                CalcCH(lastfield);
            }
        }

        /// <summary>
        /// Kalkuliert die "DG"-Werte Längen und Breiten
        /// </summary>
        /// <param name="field"></param>
        private void CalcDG(string field)
        {
            int l_g;                // Längengrad
            int l_m;                // Längenminuten
            double l_s;             // Längensekunden

            int b_g;                // Breitengrad
            int b_m;                // Breitenminuten
            double b_s;             // Breitensekunden

            if (field == "LONGITUDE")
            {
                // Parses the fixed-position DMS text and writes decimal degrees times 1,000,000.
                // Example: "47 30 15.00" gives 47 + 30/60 + 15/3600 = 47.5041667, stored as
                // 47504166 because the cast to long drops the fraction. An empty coordinate clears
                // the DG box.
                string csLaenge = Field("LONGITUDE").GetFormatedValue();
                l_g = theApp.ConvertToInt(csLaenge.Substring(0, 2));
                l_m = theApp.ConvertToInt(csLaenge.Substring(3, 2));
                l_s = theApp.ConvertToDouble(csLaenge.Substring(6, 5));

                if (tbLONGITUDE.DbField.IsEmpty == false)
                {
                    tbLONGITUDE_DG.SetValue((long)((double)(l_g + (double)l_m / 60 + (double)l_s / 3600) * 1000000));
                }
                else
                {
                    tbLONGITUDE_DG.SetValue(null);
                }
            }

            if (field == "LATITUDE")
            {
                // Same conversion for latitude. Only the axis named in field is handled, so
                // callers ask for each axis separately.
                string csBreite = Field("LATITUDE").GetFormatedValue();
                b_g = theApp.ConvertToInt(csBreite.Substring(0, 2));
                b_m = theApp.ConvertToInt(csBreite.Substring(3, 2));
                b_s = theApp.ConvertToDouble(csBreite.Substring(6, 5));
                if (tbLATITUDE.DbField.IsEmpty == false)
                {
                    tbLATITUDE_DG.SetValue((long)((double)(b_g + (double)b_m / 60 + (double)b_s / 3600) * 1000000));
                }
                else
                {
                    tbLATITUDE_DG.SetValue(null);
                }
            }
        }

        /// <summary>
        /// Kalkuliert die "CH"-Werte Längen und Breiten
        /// </summary>
        /// <param name="field"></param>
        private void CalcCH(string field)
        {
            int l_g;                // Längengrad
            int l_m;                // Längenminuten
            double l_s;             // Längensekunden
            double l_y;             // Längensekunden/10000

            int b_g;                // Breitengrad
            int b_m;                // Breitenminuten
            double b_s;             // Breitensekunden
            double b_x;             // Breitensekunden/10000

            // Either name triggers both axes, because each grid value needs latitude and
            // longitude. b_x and l_y are the totals in seconds minus 169028.66 and 26782.5,
            // divided by 10000. Example: "46 57 08.66" and "07 26 22.50" give b_x = l_y = 0, so E
            // = 2600072.37 and N = 1200147.07.
            if (field == "LONGITUDE" || field == "LATITUDE")
            {
                string csLaenge = Field("LATITUDE").GetFormatedValue();
                b_g = theApp.ConvertToInt(csLaenge.Substring(0, 2));
                b_m = theApp.ConvertToInt(csLaenge.Substring(3, 2));
                b_s = theApp.ConvertToDouble(csLaenge.Substring(6, 5));
                b_x = (b_g * 3600 + b_m * 60 + b_s - 169028.66) / 10000;
                csLaenge = Field("LONGITUDE").GetFormatedValue();
                l_g = theApp.ConvertToInt(csLaenge.Substring(0, 2));
                l_m = theApp.ConvertToInt(csLaenge.Substring(3, 2));
                l_s = theApp.ConvertToDouble(csLaenge.Substring(6, 5));
                l_y = (l_g * 3600 + l_m * 60 + l_s - 26782.5) / 10000;
                // Third-order polynomial in l_y and b_x. The east value grows mainly with l_y
                // (211455.93 per unit) and the north value mainly with b_x (308807.95 per unit).
                double doubleE = 2600072.37 + 211455.93 * l_y - 10938.51 * l_y * b_x - 0.36 * l_y * b_x * b_x - 44.54 * l_y * l_y * l_y;
                double EC = doubleE - 2000000;
                double doubleN = 1200147.07 + 308807.95 * b_x + 3745.25 * l_y * l_y + 76.63 * b_x * b_x - 194.56 * l_y * l_y * b_x + 119.79 * b_x * b_x * b_x;
                double NC = doubleN - 1000000;
                // Stores ConvertToInt(N - 1000000) + 1000000 and ConvertToInt(E - 2000000) +
                // 2000000, about 1200147 and 2600072 in the example. Each CH box is cleared when
                // its own DMS field is empty, even though both values are always computed.
                if (tbLATITUDE.DbField.IsEmpty == false)
                {
                    tbLATITUDE_CH.SetValue(theApp.ConvertToInt(NC) + 1000000);    //CH: LaengeNord
                }
                else
                {
                    tbLATITUDE_CH.SetValue(null);
                }
                if (tbLONGITUDE.DbField.IsEmpty == false)
                {
                    tbLONGITUDE_CH.SetValue(theApp.ConvertToInt(EC) + 2000000);   //CH: BreiteOst
                }
                else
                {
                    tbLONGITUDE_CH.SetValue(null);
                }
            }
        }

        /// <summary>
        /// Testet die Felder gegen Datenbankfelder
        /// </summary>
        /// <returns></returns>
        protected override TextBoxDb Test()
        {
            // Returns the box to focus when a check fails, or null when all pass. The per-field
            // checks cover only the fields on the current page. The date, Polter number,
            // uniqueness and coordinate ranges are checked on every page.
            XmlNode node = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1];
            XmlNodeList nodeFelder = node.SelectNodes("Feld");
            for (int i = 0; i < nodeFelder.Count; i++)
            {
                TextBoxDb tb = null;
                MyLabel lb = null;
                // Fields are named in the page's "Feld" entries and resolved with GetField. The
                // name must be one GetField knows, since tb and lb are used without a null check.
                string sFeldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;
                GetField(ref lb, ref tb, sFeldName);
                // Foto
                if (sFeldName == "Foto" && tb.FieldTest == TestFlags.Fix)
                {
                    tb.FieldTest = TestFlags.Frei;
                }
                // Test auf Pflichfeld
                if (tb.FieldTest == TestFlags.Frei && tb.DbField.IsEmpty)
                {
                    theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                    if (sFeldName == "Foto")
                    {
                        Globals.theApp.SwitchToForm("FormFoto");
                    }
                    return tb;
                }
                // Pruefung gegen Auswahl
                if (tb.FieldTest == TestFlags.Fix)
                {
                    string[] tcAUSWAHL;

                    tcAUSWAHL = null;
                    FillAuswahl(tb.DbField.Name);
                    tcAUSWAHL = Globals.tcAUSWAHL;
                    if (tcAUSWAHL != null)
                    {
                        if (Globals.tcAUSWAHL == null || Globals.tcAUSWAHL.Length == 0) // leere Auswahlliste, also überspringen
                        {
                            if (tb.DbField.IsEmpty)  // Eingabe unzulässig (leere Eingabe)
                            {
                                theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                                return tb;
                            }
                        }
                        else
                        {
                            if (theApp.TextOffset(tcAUSWAHL, tb.DbField.GetFormatedValue()) == -1 || tb.DbField.IsEmpty)
                            {
                                theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lb.Text));
                                return tb;
                            }
                        }
                    }
                }
                // Test auf Pflichfeldpruefung mit 'Ja/Nein' bestätigt
                if (tb.FieldTest == TestFlags.Ja_Nein && tb.DbField.IsEmpty
                    && theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lb.Text)) == DialogResult.No)
                {
                        if (sFeldName == "Foto")
                        {
                            Globals.theApp.SwitchToForm("FormFoto");
                        }
                        return tb;
                }
            }

            // Test Datum
            if (!Field("DATUM").IsEmpty)
            {
                // CheckDatum takes the text by ref and may change it. The checked form is written
                // back into tbDATUM, so that is what gets saved.
                string DdmmJjjj = Field("DATUM").GetFormatedValue();
                if (!Globals.theApp.CheckDatum(ref DdmmJjjj))
                {
                    theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                    return tbDATUM;
                }
                tbDATUM.SetValue(DdmmJjjj);
            }


            // The Polter number is always required, whatever its configured check type.
            if (Field("POLTER").IsEmpty)
            {
                theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", this.tbPOLTER.Label.Text));
                return tbPOLTER;
            }


            // Suche ob Polternummer schon vorhanden
            int bookmark = Dataset.Index;
            Dataset.MoveFirst();
            while (!Dataset.Eof)
            {
                if (Dataset.Index != bookmark && Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
                {
                    Dataset.Index = bookmark;
                    theApp.ShowMessageOk(theApp.GetKonfigString("Polterdaten", "Nummer existiert bereits, bitte ändern!"));
                    return this.tbPOLTER;
                }
                Dataset.MoveNext();
            }
            Dataset.Index = bookmark;

            // Prüfung der Wertebereiche: LONGITUDE
            if (!Field("LONGITUDE").IsEmpty && !Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()))
            {
                return this.tbLONGITUDE;
            }
            // Prüfung der Wertebereiche: LATITUDE
            if (!Field("LATITUDE").IsEmpty && !Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue()))
            {
                return this.tbLATITUDE;
            }
            // Prüfung der Wertebereiche: LONGITUDE_DG
            if (!tbLONGITUDE_DG.DbField.IsEmpty && !Globals.theApp.CheckKoordinate_DG((tbLONGITUDE_DG.DbField.GetFormatedValue())))
            {
                return this.tbLONGITUDE_DG;
            }
            // Prüfung der Wertebereiche: LATITUDE_DG
            if (!tbLATITUDE_DG.DbField.IsEmpty && !Globals.theApp.CheckKoordinate_DG((tbLONGITUDE_DG.DbField.GetFormatedValue())))
            {
                return this.tbLATITUDE_DG;
            }
            // Prüfung der Wertebereiche: LONGITUDE_CH
            if (!tbLONGITUDE_CH.DbField.IsEmpty && !Globals.theApp.CheckKoordinate_CH((tbLONGITUDE_CH.DbField.GetFormatedValue())))
            {
                return this.tbLONGITUDE_CH;
            }
            // Prüfung der Wertebereiche: LATITUDE_CH
            if (!tbLATITUDE_CH.DbField.IsEmpty && !Globals.theApp.CheckKoordinate_CH((tbLONGITUDE_CH.DbField.GetFormatedValue())))
            {
                return this.tbLATITUDE_CH;

            }

            // Zuletzt verwendete Koordinaten ermitteln
            bChangeGps = false;
            if (!Dataset.Eof)
            {
                csLONGITUDE = Dataset.Load("LONGITUDE").GetFormatedValue();
                csLATITUDE = Dataset.Load("LATITUDE").GetFormatedValue();
                if (csLONGITUDE != Dataset.Field("LONGITUDE").GetFormatedValue() || csLATITUDE != Dataset.Field("LATITUDE").GetFormatedValue())
                    bChangeGps = true;
            }
            if (Dataset.Eof || bChangeGps == true)
            {
                Globals.theApp.WriteKonfig("LONGITUDE_LAST", Dataset.Field("LONGITUDE").GetFormatedValue());
                Globals.theApp.WriteKonfig("LATITUDE_LAST", Dataset.Field("LATITUDE").GetFormatedValue());
            }
            return null;
        }

        public override void MoveNext()
        {
            // Moves between configuration pages, not records. It steps id_Seite up to the number
            // of "Seite" nodes; on the last page it plays PlayHard and refocuses.
            int maxPages = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count;
            if (id_Seite < maxPages)
            {
                id_Seite++;
                ShowFocused();
                return;
            }

            theApp.PlayHard();
            ShowFocused();
            return;
        }

        public override void MovePrev()
        {
            // Moves back one page down to page 1; on page 1 it plays PlayHard and refocuses.
            if (id_Seite > 1)
            {
                id_Seite--;
                ShowFocused();
                return;
            }

            theApp.PlayHard();
            ShowFocused();
            return;
        }

        private void GetField(ref MyLabel label, ref TextBoxDb field, string name)
        {
            // Maps a configured field name to its box and label. The DMS coordinates answer to
            // both their column names and their "GPS-..." labels, while the DG and CH boxes answer
            // only to labels. An unknown name leaves both refs as passed in, so callers start them
            // at null.
            switch (name)
            {
                case "POLTER":
                    field = this.tbPOLTER;
                    label = this.lbPOLTER;
                    break;
                case "DATUM":
                    field = this.tbDATUM;
                    label = this.lbDATUM;
                    break;
                case "GRUPPE":
                    field = this.tbGRUPPE;
                    label = this.lbGRUPPE;
                    break;
                case "POLTER1":
                    field = this.tbPOLTER1;
                    label = this.lbPOLTER1;
                    break;
                case "POLTER2":
                    field = this.tbPOLTER2;
                    label = this.lbPOLTER2;
                    break;
                case "POLTER3":
                    field = this.tbPOLTER3;
                    label = this.lbPOLTER3;
                    break;
                case "POLTER4":
                    field = this.tbPOLTER4;
                    label = this.lbPOLTER4;
                    break;
                case "POLTER5":
                    field = this.tbPOLTER5;
                    label = this.lbPOLTER5;
                    break;
                case "POLTER6":
                    field = this.tbPOLTER6;
                    label = this.lbPOLTER6;
                    break;
                case "POLTER7":
                    field = this.tbPOLTER7;
                    label = this.lbPOLTER7;
                    break;
                case "POLTER8":
                    field = this.tbPOLTER8;
                    label = this.lbPOLTER8;
                    break;
                case "LONGITUDE":
                case "GPS-Länge":
                    field = this.tbLONGITUDE;
                    label = this.lbLONGITUDE;
                    break;
                case "LATITUDE":
                case "GPS-Breite":
                    field = this.tbLATITUDE;
                    label = this.lbLATITUDE;
                    break;
                case "GPS-Länge(DG)":
                    field = this.tbLONGITUDE_DG;
                    label = this.lbLONGITUDE_DG;
                    break;
                case "GPS-Breite(DG)":
                    field = this.tbLATITUDE_DG;
                    label = this.lbLATITUDE_DG;
                    break;
                case "GPS-Länge(CH)":
                    field = this.tbLONGITUDE_CH;
                    label = this.lbLONGITUDE_CH;
                    break;
                case "GPS-Breite(CH)":
                    field = this.tbLATITUDE_CH;
                    label = this.lbLATITUDE_CH;
                    break;
                case "Foto":
                    field = this.tbFOTO;
                    label = this.lbFOTO;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the form from node_kopfdaten_polter. Each field listed on a "Seite" gets, in
        /// order, a tab index, length, label, colours, check type, preset flag, a page bit and
        /// pixel bounds. Fields not listed keep page bit 32768, the value the switch below also
        /// gives to page 16.
        /// </summary>
        public void Konfig()
        {
            // Alle Felder Page reizurücksetzen
            tbPOLTER.Page = 32768u;
            tbDATUM.Page = 32768u;
            tbGRUPPE.Page = 32768u;
            tbPOLTER1.Page = 32768u;
            tbPOLTER2.Page = 32768u;
            tbPOLTER3.Page = 32768u;
            tbPOLTER4.Page = 32768u;
            tbPOLTER5.Page = 32768u;
            tbPOLTER6.Page = 32768u;
            tbPOLTER7.Page = 32768u;
            tbPOLTER8.Page = 32768u;
            tbLONGITUDE.Page = 32768u;
            tbLATITUDE.Page = 32768u;
            tbLONGITUDE_DG.Page = 32768u;
            tbLATITUDE_DG.Page = 32768u;
            tbLONGITUDE_CH.Page = 32768u;
            tbLATITUDE_CH.Page = 32768u;
            tbFOTO.Page = 32768u;

            // Tabindex
            int iTabIndex = 0;

            // Seiten Schleife
            int iPage = 1;
            for (int i = 0; i < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; i++)
            {
                // Each page starts its layout just below panelTop at x 0; the positions are not
                // carried over from the previous page.
                int iAbsHoehe = panelTop.Height;
                int iAbsFeld = 0;
                XmlNode nodeSeite = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[i];
                XmlNodeList nodeFelder = nodeSeite.SelectNodes("Feld");
                for (int j = 0; j < nodeFelder.Count; j++)
                {
                    TextBoxDb tb = null;
                    MyLabel lb = null;
                    string sFeldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                    GetField(ref lb, ref tb, sFeldName);
                    if (tb != null)
                    {
                        tb.ReadOnly = false;    // konfiguriertes Feld: Eingabe frei (Seitenbit 'kein Edit' gilt nur bis hier)
                        // Tab order runs across all pages in configuration order, because
                        // iTabIndex is not reset per page.
                        tb.TabIndex = iTabIndex++;
                        // Stellen sets MaxLength only when it is positive, so 0 keeps the box's
                        // current limit.
                        if (theApp.ConvertToInt(nodeFelder[j].SelectSingleNode("Stellen").InnerText) > 0)
                            tb.MaxLength = theApp.ConvertToInt(nodeFelder[j].SelectSingleNode("Stellen").InnerText);
                        if (lb != null)
                        {
                            lb.Text = Globals.theApp.GetKonfigString(null, nodeFelder[j].SelectSingleNode("UeberText").InnerText);
                        }
                        // The text colour also applies when the box is disabled, so grey
                        // display-only fields keep their configured colour.
                        tb.ForeColor = tb.DisabledForeColor = ClassAppBase.GetColor(nodeFelder[j].SelectSingleNode("Schriftfarbe").InnerText);
                        if (nodeFelder[j].SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        {
                            tb.BackColor = ClassAppBase.GetColor(nodeFelder[j].SelectSingleNode("Hintergrundfarbe").InnerText);
                            // A LightGray, Gray or DimGray background marks a display-only field
                            // and disables the box. ShowFocused then moves focus on to the next
                            // configured field.
                            if (tb.BackColor == Color.LightGray || tb.BackColor == Color.Gray || tb.BackColor == Color.DimGray)
                                tb.Enabled = false;
                        }
                        // The Pruefung text sets the check Test applies: "nein" none, "fix" option
                        // list, "frei" mandatory, "Frage" ask on empty. An empty or other text
                        // keeps the current FieldTest.
                        if (nodeFelder[j].SelectSingleNode("Pruefung").InnerText != "")
                        {
                            if (nodeFelder[j].SelectSingleNode("Pruefung").InnerText == "nein")
                                tb.FieldTest = TestFlags.None;
                            else if (nodeFelder[j].SelectSingleNode("Pruefung").InnerText == "fix")
                                tb.FieldTest = TestFlags.Fix;
                            else if (nodeFelder[j].SelectSingleNode("Pruefung").InnerText == "frei")
                                tb.FieldTest = TestFlags.Frei;
                            else if (nodeFelder[j].SelectSingleNode("Pruefung").InnerText == "Frage")
                                tb.FieldTest = TestFlags.Ja_Nein;
                        }
                        // Only the exact text "True" turns the preset on; any other text turns it
                        // off.
                        if (nodeFelder[j].SelectSingleNode("Preset").InnerText == ("True"))
                            tb.FieldPreset = true;
                        else tb.FieldPreset = false; ;
                        // Page n gets bit 1 << (n - 1): page 1 is 1, page 3 is 4, page 16 is
                        // 32768. Pages beyond 16 match no case and keep the reset value.
                        switch (iPage)
                        {
                            case 1:
                                tb.Page = 1u;
                                break;
                            case 2:
                                tb.Page = 2u;
                                break;
                            case 3:
                                tb.Page = 4u;
                                break;
                            case 4:
                                tb.Page = 8u;
                                break;
                            case 5:
                                tb.Page = 16u;
                                break;
                            case 6:
                                tb.Page = 32u;
                                break;
                            case 7:
                                tb.Page = 64u;
                                break;
                            case 8:
                                tb.Page = 128u;
                                break;
                            case 9:
                                tb.Page = 256u;
                                break;
                            case 10:
                                tb.Page = 512u;
                                break;
                            case 11:
                                tb.Page = 1024u;
                                break;
                            case 12:
                                tb.Page = 2048u;
                                break;
                            case 13:
                                tb.Page = 4096u;
                                break;
                            case 14:
                                tb.Page = 8192u;
                                break;
                            case 15:
                                tb.Page = 16384u;
                                break;
                            case 16:
                                tb.Page = 32768u;
                                break;
                        }
                        // GRUPPE is offered only for new records. For an existing one it moves to
                        // the unused page bit 32768, so it is not shown.
                        if (tb == tbGRUPPE)
                        {
                            if (Globals.theApp.id_Polter != -1)
                            {
                                tb.Page = 32768u;
                            }
                        }

                        // Widths are given per mille of iDefaultWidth, rounded, then scaled by
                        // fFactorX. Example: iDefaultWidth 480 and UeberBreite 250 give (int)(480
                        // * 250 / 1000 + 0.5) = 120, and with fFactorX 1.5 the label is 180 pixels
                        // wide.
                        int breite1 = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(nodeFelder[j].SelectSingleNode("UeberBreite").InnerText) / 1000 + 0.5); // Ueberschriftsbreite
                        breite1 = (int)(breite1 * theApp.fFactorX);
                        int breite2 = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(nodeFelder[j].SelectSingleNode("FeldBreite").InnerText) / 1000 + 0.5); // Feldbreite
                        breite2 = (int)(breite2 * theApp.fFactorX);
                        if (lb != null)
                        {
                            // Label, then box, are placed left to right on the current row, both
                            // iKopfFeldHoehe high. A field without a label starts directly at
                            // iAbsFeld.
                            lb.Bounds = new Rectangle(iAbsFeld, iAbsHoehe, breite1, Globals.theApp.iKopfFeldHoehe);
                            iAbsFeld += breite1;
                        }
                        tb.Bounds = new Rectangle(iAbsFeld, iAbsHoehe, breite2, Globals.theApp.iKopfFeldHoehe);
                        iAbsFeld += breite2;
                        // CR starts a new row one field height lower at x 0. Abstand is added
                        // afterwards even after CR, so it then indents the next row.
                        if (nodeFelder[j].SelectSingleNode("CR").InnerText == "True")
                        {
                            iAbsHoehe += Globals.theApp.iKopfFeldHoehe;
                            iAbsFeld = 0;
                        }
                        iAbsFeld += (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(nodeFelder[j].SelectSingleNode("Abstand").InnerText) / 1000 * theApp.fFactorX + 0.5);

                        if (sFeldName == "Foto")
                        {
                            btFOTO.BackColor = tbFOTO.BackColor;
                            // The camera button sits inside the right end of the Foto box, square
                            // to its height, with the same background.
                            btFOTO.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
                        }
                    }
                }
                iPage++;
            }

            // The Foto box stays enabled but read-only. Its value is the photo count, and entering
            // it opens the photo form through FieldEntered.
            tbFOTO.Enabled = true;
            tbFOTO.ReadOnly = true;

        }

        public override void FieldEntered(string lastfield)
        {
            // Runs when a box has been entered, with its field name in lastfield. Foto opens the
            // photo form; coordinates start a GIS lookup (BayWIS) or a GPS or map query;
            // POLTER1..8 get their option list or a preset.
            if (lastfield == "Foto")
            {
                btFOTO_Click(null, null);
                return;
            }
            if (Globals.theApp.bBayWIS)
            {
                if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
                {
                    if (Globals.theApp.formSelPolter == null)
                    {
                        // The selection form is created on demand when it has not been opened yet,
                        // so GisEinzeln can be called on it.
                        Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                    }
                    Globals.theApp.formSelPolter.GisEinzeln(false);
                }
            }
            else if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
            {
                //Bei BayWis-Anwendung keine Positionsabfrage und keine Karte

                // Position wurde bereits mit GPS ermittelt.
                if (bGpsEingabe == true)
                {
                    // A position was already taken during this opening, so entering the other
                    // coordinate does not ask again.
                    return;
                }

                //GPS-Doppelmeldung bei Handheld-Geräten vermeiden
                if (!Globals.theApp.bGeoViewer && Globals.theApp.iGPS == 3)
                {
                    bGpsEingabe = true;
                }

                // Zuletzt verwendete Koordinaten ermitteln
                string csLat;
                string csLong;
                csLat = Globals.theApp.ReadKonfig("LATITUDE_LAST");
                csLong = Globals.theApp.ReadKonfig("LONGITUDE_LAST");

                // Offers the last saved coordinates (LONGITUDE_LAST and LATITUDE_LAST, written by
                // Test) only if both are stored and both fields are empty. iFragePosition 1 takes
                // them without asking, 0 asks, and any other value never prefills.
                if (csLat != "" && csLong != "" && Field("LATITUDE").IsEmpty && Field("LONGITUDE").IsEmpty == true)
                {
                    bool bJaNein = false;
                    if (Globals.theApp.iFragePosition == 1)
                    {
                        bJaNein = true;
                    }
                    if (Globals.theApp.iFragePosition == 0 && Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Polterdaten", "Zuletzt verwendete Position vorbelegen?")) == DialogResult.Yes)
                    {
                        bJaNein = true;
                    }
                    if (bJaNein)
                    {
                        // The prefilled text is converted at once, so the DG and CH boxes match
                        // before any map is shown.
                        tbLATITUDE.SetValue(csLat);
                        tbLONGITUDE.SetValue(csLong);

                        CalcDG("LONGITUDE");
                        CalcDG("LATITUDE");
                        CalcCH("LONGITUDE");
                        CalcCH("LATITUDE");

                        Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                        Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();

                        // With a map viewer, the prefilled position is shown on the map, and focus
                        // comes back later through ModalAction and timerGps. Without one, focus
                        // moves on directly.
                        if (Globals.theApp.bGeoViewer)
                        {
                            field_before_gps = ActField;
                            Globals.theApp.formGps = new FormGps();
                            FormGps.Karte();
                        }
                        else
                        {
                            ShowFocused();
                        }
                        return;
                    }
                }

                // With iGPS 1 or 2 and no GPS detected, the user is told location access is off.
                // No further query is made during this opening.
                if (!Globals.theApp.bGpsDetected)
                {
                    if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2)
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                        bGpsEingabe = true;
                        return;
                    }
                }
                // A GPS dialog or the map opens when GPS is detected and iGPS is not 3, or
                // whenever the map viewer is present. strLat and strLong pass the current position
                // to that form, and both are null when either coordinate is empty.
                if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 || Globals.theApp.bGeoViewer == true)
                {
                    bool test = true;
                    field_before_gps = ActField;
                    if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
                    {
                        Globals.theApp.strLat = null;
                        Globals.theApp.strLong = null;
                    }
                    else
                    {
                        Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                        Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
                        // With GPS and map both available and a position present, the user picks
                        // between showing it on the map ("Karte", Yes) and taking a new reading.
                        if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer)
                            if (Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes)
                                test = false;
                    }
                    Globals.theApp.formGps = new FormGps();
                    // The receiver dialog opens only if SetApp succeeds; otherwise nothing is
                    // shown. When GPS cannot be used or the map was chosen, Karte opens the map.
                    if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && test != false)
                    {
                        if (Globals.theApp.formGps.SetApp(this.theApp))
                            Globals.theApp.formGps.ShowDialog();
                    }
                    else
                    {
                        FormGps.Karte();
                    }
                }
                return;
            }

            // Eingabebuchstabe, dann Preset
            int nr = theApp.ConvertToInt(lastfield.Replace("POLTER", ""));
            if (nr > 0)
            {
                // FillAuswahl must run first, because PresetField reads the lists it leaves in
                // Globals.tcAUSWAHL and tcAUSWAHL_Lang.
                FillAuswahl(lastfield);
                string field = "tb" + lastfield;
                foreach (Control con in this.Controls)
                {
                    if (con is TextBoxDb)
                    {
                        if (((TextBoxDb)con).Name == field)
                        {
                            this.presetField = (TextBoxDb)con;
                            PresetField();
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Auswahl vorbesetzen
        /// </summary>
        private void PresetField()
        {
            // With options, the selection keyboard gets the display texts (tcAUSWAHL_Lang) and
            // values (tcAUSWAHL). Pages are rounded up: 13 entries with page_length 6 give (13 -
            // 1) / 6 + 1 = 3 pages.
            if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
            {
                Keyboards.keyb_auswahl.EditBox = presetField.Name;
                presetField.Keyboard = Keyboards.keyb_auswahl;
                Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                Keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length + 1;
                Keyboards.keyb_auswahl.act_page = 1;
                SetKeyboard(presetField.Keyboard);
                Invalidate();
            }
            else
            {
                // Without options the alpha keyboard is used. An empty preset field asks whether
                // to reuse the last value, but only for a new record or when opened from another
                // form (Hilf > 0). The question comes from timerPresetFrage 100 ms later, outside
                // this handler.
                presetField.Keyboard = Keyboards.keyb_alpha;
                SetKeyboard(presetField.Keyboard);
                if (presetField.FieldPreset && presetField.DbField.IsEmpty == true)
                {
                    if (Dataset.Eof || Hilf > 0) timerPresetFrage.Enabled = true;
                }
            }
        }

        public override void ModalAction(int type)
        {
            // Callback from the GPS or map form. Type 1 (position accepted) copies strLat and
            // strLong into the boxes and recomputes DG and CH.
            Globals.theApp.formGeoViewer.Enabled = true;
            if (type == 1)
            {
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);
                CalcDG("LONGITUDE");
                CalcDG("LATITUDE");
                CalcCH("LONGITUDE");
                CalcCH("LATITUDE");
                // The next focus target is the after-input field of whichever coordinate box
                // points outside the latitude/longitude pair. If neither does, the box saved
                // before the query is kept.
                if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLATITUDE.GetAfterInputField();
                else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLONGITUDE.GetAfterInputField();
            }
            // The GPS form is disposed and cleared for every type, so the next query creates a new
            // one.
            Globals.theApp.formGps.Dispose();
            Globals.theApp.formGps = null;
            // Type 2 blocks further GPS queries during this opening and sends focus to latitude.
            if (type == 2)
            {
                bGpsEingabe = true;
                field_before_gps = tbLATITUDE;
            }
            // verzögerung zum Keyboarddetect bpi Handheld
            this.timerGps.Interval = 300;
            // The designer gives timerGps no interval, so it is set here. field_before_gps must be
            // non-null when the tick fires.
            this.timerGps.Enabled = true;
        }

        private void timerGps_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops before focusing, so it fires once per ModalAction.
            this.timerGps.Enabled = false;
            field_before_gps.Focus();
        }

        /// <summary>
        /// Die Auswahlliste könnne abhängig vom gewählten Kopf in config.xml definiert werden
        /// </summary>
        /// <param name="lastfield"></param>
        private void FillAuswahl(string lastfield)
        {
            // Standardauswahlliste besetzen. Wird in Unterfunktion ggf. überschrieben
            Globals.tcAUSWAHL = null;
            // The shared lists are cleared first. A field without a config node leaves tcAUSWAHL
            // null, which Test and PresetField read as "no list".
            Globals.tcAUSWAHL_Lang = null;

            XmlNode node_kopf = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
            if (node_kopf != null)
            {
                XmlNode node_polter = node_kopf.SelectSingleNode("Polter");
                if (node_polter != null)
                {
                    // The node is looked up by field name under Daten/Kopfdaten/Polter, e.g. a
                    // node named POLTER3 for that field.
                    XmlNode node_feld = node_polter.SelectSingleNode(lastfield);
                    if (node_feld != null)
                    {
                        bool zuletzt = false;
                        // Each "Eintrag" gives a stored value (Wert) and a display text (Auswahl),
                        // kept at the same index in the two arrays.
                        XmlNodeList nodeFelder = node_feld.SelectNodes("Eintrag");
                        Globals.tcAUSWAHL = new string[nodeFelder.Count];
                        Globals.tcAUSWAHL_Lang = new string[nodeFelder.Count];
                        for (int i = 0; i < nodeFelder.Count; i++)
                        {
                            Globals.tcAUSWAHL[i] = nodeFelder[i].SelectSingleNode("Wert").InnerText;
                            Globals.tcAUSWAHL_Lang[i] = nodeFelder[i].SelectSingleNode("Auswahl").InnerText;
                            if (Globals.tcAUSWAHL[i] == "< zuletzt verwendet >")
                            {
                                zuletzt = true;
                                Globals.tcAUSWAHL_Lang[i] = "< zuletzt verwendet >";
                            }
                        }

                        // unbedingt aus Datenbank aufbuen wegen Suchfunktion
                        if (zuletzt)
                        {
                            // The "< zuletzt verwendet >" entry adds recent values. All Polter
                            // rows of every file (unfiltered Reset) are walked from newest to
                            // oldest, collecting distinct non-empty values of this field;
                            // AuswahlZuletzt receives them in that order.
                            int bookmark = Globals.theApp.dsPolterdaten.Index;
                            Globals.theApp.dsPolterdaten.Reset();
                            Globals.theApp.dsPolterdaten.MoveLast();
                            Globals.theApp.dsPolterdaten.MoveNext();

                            List<string> sa_Hilf = new List<string>();
                            while (!Globals.theApp.dsPolterdaten.Bof)
                            {
                                Globals.theApp.dsPolterdaten.MovePrev();
                                string sa = Globals.theApp.dsPolterdaten.Load(lastfield).GetNoSpacesValue();
                                if (!sa_Hilf.Contains(sa) && sa != "")
                                {
                                    sa_Hilf.Add(sa);
                                }
                            }


                            Globals.theApp.AuswahlZuletzt(sa_Hilf);
                            // The file or Los filter and the saved Index are restored afterwards,
                            // because the edited record's cursor depends on both.
                            if (Globals.bPolterListe)
                            {
                                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                            }
                            else
                            {
                                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                            }
                            Globals.theApp.dsPolterdaten.Index = bookmark;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polterfelder vorbelegen
        /// </summary>
        public void PresetPolter()
        {
            // Fills each empty POLTER1..8 box marked FieldPreset with the first entry of its
            // option list. Boxes are found by control name, and fields without a list stay empty.
            for (int i = 1; i <= 8; i++)
            {
                string sfeld = "tbPOLTER" + i;
                foreach (Control con in this.Controls)
                {
                    if (con is TextBoxDb)
                    {
                        if (((TextBoxDb)con).Name == sfeld)
                        {
                            var feld = (TextBoxDb)con;
                            if (feld.FieldPreset && feld.DbField.IsEmpty == true)
                            {
                                FillAuswahl(feld.DbField.Name);
                                if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
                                {
                                    feld.SetValue(Globals.tcAUSWAHL[0]);
                                }
                            }
                        }
                    }
                }
            }
        }
        private void btFOTO_Click(object sender, EventArgs e)
        {
            // Makes sure the photo folder for this list exists. On failure the message shows the
            // full path and focus goes back to the Polter number.
            try
            {
                Directory.CreateDirectory(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
            }
            catch
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                tbPOLTER.Focus();
                return;
            }
            base.Focus();
            // Photos are taken only once a Polter number exists; otherwise focus returns to
            // tbPOLTER.
            if (Field("POLTER").IsEmpty == false)
            {
                Globals.theApp.SwitchToForm("FormFoto");
            }
            else
            {
                tbPOLTER.Focus();
            }
        }

        public override void SetAlphaKeyboard()
        {
            // Ends on the alpha keyboard whatever the base class chose.
            base.SetAlphaKeyboard();
            base.SetKeyboard(Keyboards.keyb_alpha);
        }

        private void timerPresetFrage_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops and FieldPreset is cleared, so the question comes once per
            // field until Konfig sets the flag again.
            timerPresetFrage.Enabled = false;
            presetField.FieldPreset = false;
            string pl = presetField.Label.Text;
            // A trailing colon is dropped from the label for the question, e.g. "Sorte:" becomes
            // "Sorte".
            if (pl.Length > 0 && pl[pl.Length - 1] == ':') pl = pl.Remove(pl.Length - 1, 1);
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", pl))) == System.Windows.Forms.DialogResult.Yes)
            {
                // Walks all Polter rows from newest to oldest and takes the first non-empty value
                // of this field. The filter and Index are restored afterwards. timerPreset then
                // runs AfterInput 100 ms later, as if the value had been typed.
                int bookmark = Globals.theApp.dsPolterdaten.Index;
                Globals.theApp.dsPolterdaten.Reset();
                Globals.theApp.dsPolterdaten.MoveLast();
                Globals.theApp.dsPolterdaten.MoveNext();
                while (!Globals.theApp.dsPolterdaten.Bof)
                {
                    Globals.theApp.dsPolterdaten.MovePrev();
                    string text = Globals.theApp.dsPolterdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
                    if (text != "")
                    {
                        this.presetField.SetValue(text);
                        break;
                    }
                }
                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                }
                else
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                }
                Globals.theApp.dsPolterdaten.Index = bookmark;
                timerPreset.Enabled = true;
            }
        }

        private void timerPreset_Tick(object sender, EventArgs e)
        {
            // The timer stops before AfterInput, so the field advances once.
            timerPreset.Enabled = false;
            presetField.AfterInput();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when managed resources are released, then lets the
            // base form clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows-Formulardesigner generierter Code

        /// <summary>
        /// Designer setup: creates every box hidden on page 0 at placeholder positions, wires the
        /// three timer ticks and the camera click, and adds the controls. Konfig later sets the
        /// real pages, bounds, texts and checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbLONGITUDE = new Sense.TextBoxDb();
            this.tbLATITUDE = new Sense.TextBoxDb();
            this.lbLONGITUDE = new Sense.MyLabel();
            this.lbLATITUDE = new Sense.MyLabel();
            this.tbLONGITUDE_DG = new Sense.TextBoxDb();
            this.tbLATITUDE_DG = new Sense.TextBoxDb();
            this.lbLONGITUDE_DG = new Sense.MyLabel();
            this.lbLATITUDE_DG = new Sense.MyLabel();
            this.tbLONGITUDE_CH = new Sense.TextBoxDb();
            this.tbLATITUDE_CH = new Sense.TextBoxDb();
            this.lbLONGITUDE_CH = new Sense.MyLabel();
            this.lbLATITUDE_CH = new Sense.MyLabel();
            this.lbPOLTER2 = new Sense.MyLabel();
            this.tbPOLTER2 = new Sense.TextBoxDb();
            this.lbDATUM = new Sense.MyLabel();
            this.tbDATUM = new Sense.TextBoxDb();
            this.lbPOLTER1 = new Sense.MyLabel();
            this.tbPOLTER1 = new Sense.TextBoxDb();
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            this.lbPOLTER4 = new Sense.MyLabel();
            this.tbPOLTER4 = new Sense.TextBoxDb();
            this.lbPOLTER3 = new Sense.MyLabel();
            this.tbPOLTER3 = new Sense.TextBoxDb();
            this.lbGRUPPE = new Sense.MyLabel();
            this.tbGRUPPE = new Sense.TextBoxDb();
            this.lbAktiviereGPS = new Sense.MyLabel();
            this.timerPresetFrage = new System.Windows.Forms.Timer();
            this.timerPreset = new System.Windows.Forms.Timer();
            this.timerGps = new System.Windows.Forms.Timer();
            this.lbPOLTER8 = new Sense.MyLabel();
            this.tbPOLTER8 = new Sense.TextBoxDb();
            this.lbPOLTER7 = new Sense.MyLabel();
            this.tbPOLTER7 = new Sense.TextBoxDb();
            this.lbPOLTER6 = new Sense.MyLabel();
            this.tbPOLTER6 = new Sense.TextBoxDb();
            this.lbPOLTER5 = new Sense.MyLabel();
            this.tbPOLTER5 = new Sense.TextBoxDb();
            this.lbFOTO = new Sense.MyLabel();
            this.tbFOTO = new Sense.TextBoxDb();
            this.btFOTO = new Sense.MyButton();
            this.SuspendLayout();
            // 
            // tbLONGITUDE
            // 
            this.tbLONGITUDE.AfterInputField = null;
            this.tbLONGITUDE.AutoNext = true;
            this.tbLONGITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE.Caret = 0;
            this.tbLONGITUDE.ClipboardEnabled = false;
            this.tbLONGITUDE.DbField = null;
            this.tbLONGITUDE.DecimalPlaces = 0;
            this.tbLONGITUDE.FieldPreset = false;
            this.tbLONGITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE.FixedEntry = false;
            this.tbLONGITUDE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE.Keyboard = null;
            this.tbLONGITUDE.Label = null;
            this.tbLONGITUDE.LengthFieldDecimals = 1;
            this.tbLONGITUDE.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE.Name = "tbLONGITUDE";
            this.tbLONGITUDE.Page = ((uint)(0u));
            this.tbLONGITUDE.PointInput = true;
            this.tbLONGITUDE.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE.Style = 0;
            this.tbLONGITUDE.TabIndex = 153;
            this.tbLONGITUDE.TabStop = false;
            this.tbLONGITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE.Visible = false;
            // 
            // tbLATITUDE
            // 
            this.tbLATITUDE.AfterInputField = null;
            this.tbLATITUDE.AutoNext = true;
            this.tbLATITUDE.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE.Caret = 0;
            this.tbLATITUDE.ClipboardEnabled = false;
            this.tbLATITUDE.DbField = null;
            this.tbLATITUDE.DecimalPlaces = 0;
            this.tbLATITUDE.FieldPreset = false;
            this.tbLATITUDE.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE.FixedEntry = false;
            this.tbLATITUDE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE.Keyboard = null;
            this.tbLATITUDE.Label = null;
            this.tbLATITUDE.LengthFieldDecimals = 1;
            this.tbLATITUDE.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE.Name = "tbLATITUDE";
            this.tbLATITUDE.Page = ((uint)(0u));
            this.tbLATITUDE.PointInput = true;
            this.tbLATITUDE.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE.Style = 0;
            this.tbLATITUDE.TabIndex = 152;
            this.tbLATITUDE.TabStop = false;
            this.tbLATITUDE.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE.Visible = false;
            // 
            // lbLONGITUDE
            // 
            this.lbLONGITUDE.Enabled = false;
            this.lbLONGITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE.Name = "lbLONGITUDE";
            this.lbLONGITUDE.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE.Style = 1;
            this.lbLONGITUDE.TabIndex = 150;
            this.lbLONGITUDE.Text = "Länge:";
            this.lbLONGITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLATITUDE
            // 
            this.lbLATITUDE.Enabled = false;
            this.lbLATITUDE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE.Name = "lbLATITUDE";
            this.lbLATITUDE.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE.Style = 1;
            this.lbLATITUDE.TabIndex = 151;
            this.lbLATITUDE.Text = "Breite:";
            this.lbLATITUDE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLONGITUDE_DG
            // 
            this.tbLONGITUDE_DG.AfterInputField = null;
            this.tbLONGITUDE_DG.AutoNext = true;
            this.tbLONGITUDE_DG.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE_DG.Caret = 0;
            this.tbLONGITUDE_DG.ClipboardEnabled = false;
            this.tbLONGITUDE_DG.DbField = null;
            this.tbLONGITUDE_DG.DecimalPlaces = 0;
            this.tbLONGITUDE_DG.FieldPreset = false;
            this.tbLONGITUDE_DG.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE_DG.FixedEntry = false;
            this.tbLONGITUDE_DG.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE_DG.Keyboard = null;
            this.tbLONGITUDE_DG.Label = null;
            this.tbLONGITUDE_DG.LengthFieldDecimals = 1;
            this.tbLONGITUDE_DG.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE_DG.Name = "tbLONGITUDE_DG";
            this.tbLONGITUDE_DG.Page = ((uint)(0u));
            this.tbLONGITUDE_DG.PointInput = true;
            this.tbLONGITUDE_DG.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE_DG.Style = 0;
            this.tbLONGITUDE_DG.TabIndex = 153;
            this.tbLONGITUDE_DG.TabStop = false;
            this.tbLONGITUDE_DG.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE_DG.Visible = false;
            // 
            // tbLATITUDE_DG
            // 
            this.tbLATITUDE_DG.AfterInputField = null;
            this.tbLATITUDE_DG.AutoNext = true;
            this.tbLATITUDE_DG.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE_DG.Caret = 0;
            this.tbLATITUDE_DG.ClipboardEnabled = false;
            this.tbLATITUDE_DG.DbField = null;
            this.tbLATITUDE_DG.DecimalPlaces = 0;
            this.tbLATITUDE_DG.FieldPreset = false;
            this.tbLATITUDE_DG.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE_DG.FixedEntry = false;
            this.tbLATITUDE_DG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE_DG.Keyboard = null;
            this.tbLATITUDE_DG.Label = null;
            this.tbLATITUDE_DG.LengthFieldDecimals = 1;
            this.tbLATITUDE_DG.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE_DG.Name = "tbLATITUDE_DG";
            this.tbLATITUDE_DG.Page = ((uint)(0u));
            this.tbLATITUDE_DG.PointInput = true;
            this.tbLATITUDE_DG.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE_DG.Style = 0;
            this.tbLATITUDE_DG.TabIndex = 152;
            this.tbLATITUDE_DG.TabStop = false;
            this.tbLATITUDE_DG.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE_DG.Visible = false;
            // 
            // lbLONGITUDE_DG
            // 
            this.lbLONGITUDE_DG.Enabled = false;
            this.lbLONGITUDE_DG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE_DG.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE_DG.Name = "lbLONGITUDE_DG";
            this.lbLONGITUDE_DG.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE_DG.Style = 1;
            this.lbLONGITUDE_DG.TabIndex = 150;
            this.lbLONGITUDE_DG.Text = "Länge:";
            this.lbLONGITUDE_DG.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLATITUDE_DG
            // 
            this.lbLATITUDE_DG.Enabled = false;
            this.lbLATITUDE_DG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE_DG.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE_DG.Name = "lbLATITUDE_DG";
            this.lbLATITUDE_DG.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE_DG.Style = 1;
            this.lbLATITUDE_DG.TabIndex = 151;
            this.lbLATITUDE_DG.Text = "Breite:";
            this.lbLATITUDE_DG.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbLONGITUDE_CH
            // 
            this.tbLONGITUDE_CH.AfterInputField = null;
            this.tbLONGITUDE_CH.AutoNext = true;
            this.tbLONGITUDE_CH.BackColor = System.Drawing.SystemColors.Window;
            this.tbLONGITUDE_CH.Caret = 0;
            this.tbLONGITUDE_CH.ClipboardEnabled = false;
            this.tbLONGITUDE_CH.DbField = null;
            this.tbLONGITUDE_CH.DecimalPlaces = 0;
            this.tbLONGITUDE_CH.FieldPreset = false;
            this.tbLONGITUDE_CH.FieldTest = Sense.TestFlags.None;
            this.tbLONGITUDE_CH.FixedEntry = false;
            this.tbLONGITUDE_CH.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLONGITUDE_CH.Keyboard = null;
            this.tbLONGITUDE_CH.Label = null;
            this.tbLONGITUDE_CH.LengthFieldDecimals = 1;
            this.tbLONGITUDE_CH.Location = new System.Drawing.Point(79, 245);
            this.tbLONGITUDE_CH.Name = "tbLONGITUDE_CH";
            this.tbLONGITUDE_CH.Page = ((uint)(0u));
            this.tbLONGITUDE_CH.PointInput = true;
            this.tbLONGITUDE_CH.Size = new System.Drawing.Size(108, 25);
            this.tbLONGITUDE_CH.Style = 0;
            this.tbLONGITUDE_CH.TabIndex = 153;
            this.tbLONGITUDE_CH.TabStop = false;
            this.tbLONGITUDE_CH.ValidateFor = Sense.ValidationType.None;
            this.tbLONGITUDE_CH.Visible = false;
            // 
            // tbLATITUDE_CH
            // 
            this.tbLATITUDE_CH.AfterInputField = null;
            this.tbLATITUDE_CH.AutoNext = true;
            this.tbLATITUDE_CH.BackColor = System.Drawing.SystemColors.Window;
            this.tbLATITUDE_CH.Caret = 0;
            this.tbLATITUDE_CH.ClipboardEnabled = false;
            this.tbLATITUDE_CH.DbField = null;
            this.tbLATITUDE_CH.DecimalPlaces = 0;
            this.tbLATITUDE_CH.FieldPreset = false;
            this.tbLATITUDE_CH.FieldTest = Sense.TestFlags.None;
            this.tbLATITUDE_CH.FixedEntry = false;
            this.tbLATITUDE_CH.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLATITUDE_CH.Keyboard = null;
            this.tbLATITUDE_CH.Label = null;
            this.tbLATITUDE_CH.LengthFieldDecimals = 1;
            this.tbLATITUDE_CH.Location = new System.Drawing.Point(77, 214);
            this.tbLATITUDE_CH.Name = "tbLATITUDE_CH";
            this.tbLATITUDE_CH.Page = ((uint)(0u));
            this.tbLATITUDE_CH.PointInput = true;
            this.tbLATITUDE_CH.Size = new System.Drawing.Size(104, 25);
            this.tbLATITUDE_CH.Style = 0;
            this.tbLATITUDE_CH.TabIndex = 152;
            this.tbLATITUDE_CH.TabStop = false;
            this.tbLATITUDE_CH.ValidateFor = Sense.ValidationType.None;
            this.tbLATITUDE_CH.Visible = false;
            // 
            // lbLONGITUDE_CH
            // 
            this.lbLONGITUDE_CH.Enabled = false;
            this.lbLONGITUDE_CH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLONGITUDE_CH.Location = new System.Drawing.Point(22, 249);
            this.lbLONGITUDE_CH.Name = "lbLONGITUDE_CH";
            this.lbLONGITUDE_CH.Size = new System.Drawing.Size(51, 22);
            this.lbLONGITUDE_CH.Style = 1;
            this.lbLONGITUDE_CH.TabIndex = 150;
            this.lbLONGITUDE_CH.Text = "Länge:";
            this.lbLONGITUDE_CH.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLATITUDE_CH
            // 
            this.lbLATITUDE_CH.Enabled = false;
            this.lbLATITUDE_CH.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLATITUDE_CH.Location = new System.Drawing.Point(22, 218);
            this.lbLATITUDE_CH.Name = "lbLATITUDE_CH";
            this.lbLATITUDE_CH.Size = new System.Drawing.Size(37, 22);
            this.lbLATITUDE_CH.Style = 1;
            this.lbLATITUDE_CH.TabIndex = 151;
            this.lbLATITUDE_CH.Text = "Breite:";
            this.lbLATITUDE_CH.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbPOLTER2
            // 
            this.lbPOLTER2.Enabled = false;
            this.lbPOLTER2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER2.Location = new System.Drawing.Point(18, 114);
            this.lbPOLTER2.Name = "lbPOLTER2";
            this.lbPOLTER2.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER2.Style = 1;
            this.lbPOLTER2.TabIndex = 145;
            this.lbPOLTER2.Text = "Text2";
            this.lbPOLTER2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER2
            // 
            this.tbPOLTER2.AfterInputField = null;
            this.tbPOLTER2.AutoNext = true;
            this.tbPOLTER2.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER2.Caret = 0;
            this.tbPOLTER2.ClipboardEnabled = false;
            this.tbPOLTER2.DbField = null;
            this.tbPOLTER2.DecimalPlaces = 0;
            this.tbPOLTER2.FieldPreset = false;
            this.tbPOLTER2.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER2.FixedEntry = false;
            this.tbPOLTER2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER2.Keyboard = null;
            this.tbPOLTER2.Label = null;
            this.tbPOLTER2.LengthFieldDecimals = 1;
            this.tbPOLTER2.Location = new System.Drawing.Point(110, 111);
            this.tbPOLTER2.Name = "tbPOLTER2";
            this.tbPOLTER2.Page = ((uint)(0u));
            this.tbPOLTER2.PointInput = true;
            this.tbPOLTER2.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER2.Style = 0;
            this.tbPOLTER2.TabIndex = 144;
            this.tbPOLTER2.TabStop = false;
            this.tbPOLTER2.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER2.Visible = false;
            // 
            // lbDATUM
            // 
            this.lbDATUM.Enabled = false;
            this.lbDATUM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbDATUM.Location = new System.Drawing.Point(18, 54);
            this.lbDATUM.Name = "lbDATUM";
            this.lbDATUM.Size = new System.Drawing.Size(86, 22);
            this.lbDATUM.Style = 1;
            this.lbDATUM.TabIndex = 146;
            this.lbDATUM.Text = "Datum";
            this.lbDATUM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbDATUM
            // 
            this.tbDATUM.AfterInputField = null;
            this.tbDATUM.AutoNext = true;
            this.tbDATUM.BackColor = System.Drawing.SystemColors.Window;
            this.tbDATUM.Caret = 0;
            this.tbDATUM.ClipboardEnabled = false;
            this.tbDATUM.DbField = null;
            this.tbDATUM.DecimalPlaces = 0;
            this.tbDATUM.FieldPreset = false;
            this.tbDATUM.FieldTest = Sense.TestFlags.None;
            this.tbDATUM.FixedEntry = false;
            this.tbDATUM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDATUM.Keyboard = null;
            this.tbDATUM.Label = null;
            this.tbDATUM.LengthFieldDecimals = 1;
            this.tbDATUM.Location = new System.Drawing.Point(110, 54);
            this.tbDATUM.Name = "tbDATUM";
            this.tbDATUM.Page = ((uint)(0u));
            this.tbDATUM.PointInput = true;
            this.tbDATUM.Size = new System.Drawing.Size(301, 25);
            this.tbDATUM.Style = 0;
            this.tbDATUM.TabIndex = 143;
            this.tbDATUM.TabStop = false;
            this.tbDATUM.ValidateFor = Sense.ValidationType.None;
            this.tbDATUM.Visible = false;
            // 
            // lbPOLTER1
            // 
            this.lbPOLTER1.Enabled = false;
            this.lbPOLTER1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER1.Location = new System.Drawing.Point(18, 80);
            this.lbPOLTER1.Name = "lbPOLTER1";
            this.lbPOLTER1.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER1.Style = 1;
            this.lbPOLTER1.TabIndex = 147;
            this.lbPOLTER1.Text = "Text1";
            this.lbPOLTER1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER1
            // 
            this.tbPOLTER1.AfterInputField = null;
            this.tbPOLTER1.AutoNext = true;
            this.tbPOLTER1.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER1.Caret = 0;
            this.tbPOLTER1.ClipboardEnabled = false;
            this.tbPOLTER1.DbField = null;
            this.tbPOLTER1.DecimalPlaces = 0;
            this.tbPOLTER1.FieldPreset = false;
            this.tbPOLTER1.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER1.FixedEntry = false;
            this.tbPOLTER1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER1.Keyboard = null;
            this.tbPOLTER1.Label = null;
            this.tbPOLTER1.LengthFieldDecimals = 1;
            this.tbPOLTER1.Location = new System.Drawing.Point(110, 80);
            this.tbPOLTER1.Name = "tbPOLTER1";
            this.tbPOLTER1.Page = ((uint)(0u));
            this.tbPOLTER1.PointInput = true;
            this.tbPOLTER1.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER1.Style = 0;
            this.tbPOLTER1.TabIndex = 142;
            this.tbPOLTER1.TabStop = false;
            this.tbPOLTER1.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER1.Visible = false;
            // 
            // lbPOLTER
            // 
            this.lbPOLTER.Enabled = false;
            this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER.Location = new System.Drawing.Point(32, 23);
            this.lbPOLTER.Name = "lbPOLTER";
            this.lbPOLTER.Size = new System.Drawing.Size(72, 22);
            this.lbPOLTER.Style = 1;
            this.lbPOLTER.TabIndex = 148;
            this.lbPOLTER.Text = "Polter";
            this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER
            // 
            this.tbPOLTER.AfterInputField = null;
            this.tbPOLTER.AutoNext = true;
            this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER.Caret = 0;
            this.tbPOLTER.ClipboardEnabled = false;
            this.tbPOLTER.DbField = null;
            this.tbPOLTER.DecimalPlaces = 0;
            this.tbPOLTER.FieldPreset = false;
            this.tbPOLTER.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER.FixedEntry = false;
            this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER.Keyboard = null;
            this.tbPOLTER.Label = null;
            this.tbPOLTER.LengthFieldDecimals = 1;
            this.tbPOLTER.Location = new System.Drawing.Point(110, 20);
            this.tbPOLTER.Name = "tbPOLTER";
            this.tbPOLTER.Page = ((uint)(0u));
            this.tbPOLTER.PointInput = true;
            this.tbPOLTER.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER.Style = 0;
            this.tbPOLTER.TabIndex = 141;
            this.tbPOLTER.TabStop = false;
            this.tbPOLTER.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER.Visible = false;
            // 
            // lbPOLTER4
            // 
            this.lbPOLTER4.Enabled = false;
            this.lbPOLTER4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER4.Location = new System.Drawing.Point(18, 176);
            this.lbPOLTER4.Name = "lbPOLTER4";
            this.lbPOLTER4.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER4.Style = 1;
            this.lbPOLTER4.TabIndex = 156;
            this.lbPOLTER4.Text = "Text4";
            this.lbPOLTER4.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER4
            // 
            this.tbPOLTER4.AfterInputField = null;
            this.tbPOLTER4.AutoNext = true;
            this.tbPOLTER4.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER4.Caret = 0;
            this.tbPOLTER4.ClipboardEnabled = false;
            this.tbPOLTER4.DbField = null;
            this.tbPOLTER4.DecimalPlaces = 0;
            this.tbPOLTER4.FieldPreset = false;
            this.tbPOLTER4.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER4.FixedEntry = false;
            this.tbPOLTER4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER4.Keyboard = null;
            this.tbPOLTER4.Label = null;
            this.tbPOLTER4.LengthFieldDecimals = 1;
            this.tbPOLTER4.Location = new System.Drawing.Point(110, 173);
            this.tbPOLTER4.Name = "tbPOLTER4";
            this.tbPOLTER4.Page = ((uint)(0u));
            this.tbPOLTER4.PointInput = true;
            this.tbPOLTER4.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER4.Style = 0;
            this.tbPOLTER4.TabIndex = 155;
            this.tbPOLTER4.TabStop = false;
            this.tbPOLTER4.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER4.Visible = false;
            // 
            // lbPOLTER3
            // 
            this.lbPOLTER3.Enabled = false;
            this.lbPOLTER3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER3.Location = new System.Drawing.Point(18, 142);
            this.lbPOLTER3.Name = "lbPOLTER3";
            this.lbPOLTER3.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER3.Style = 1;
            this.lbPOLTER3.TabIndex = 157;
            this.lbPOLTER3.Text = "Text3";
            this.lbPOLTER3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER3
            // 
            this.tbPOLTER3.AfterInputField = null;
            this.tbPOLTER3.AutoNext = true;
            this.tbPOLTER3.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER3.Caret = 0;
            this.tbPOLTER3.ClipboardEnabled = false;
            this.tbPOLTER3.DbField = null;
            this.tbPOLTER3.DecimalPlaces = 0;
            this.tbPOLTER3.FieldPreset = false;
            this.tbPOLTER3.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER3.FixedEntry = false;
            this.tbPOLTER3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER3.Keyboard = null;
            this.tbPOLTER3.Label = null;
            this.tbPOLTER3.LengthFieldDecimals = 1;
            this.tbPOLTER3.Location = new System.Drawing.Point(110, 142);
            this.tbPOLTER3.Name = "tbPOLTER3";
            this.tbPOLTER3.Page = ((uint)(0u));
            this.tbPOLTER3.PointInput = true;
            this.tbPOLTER3.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER3.Style = 0;
            this.tbPOLTER3.TabIndex = 154;
            this.tbPOLTER3.TabStop = false;
            this.tbPOLTER3.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER3.Visible = false;
            // 
            // lbGRUPPE
            // 
            this.lbGRUPPE.Enabled = false;
            this.lbGRUPPE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbGRUPPE.Location = new System.Drawing.Point(18, 308);
            this.lbGRUPPE.Name = "lbGRUPPE";
            this.lbGRUPPE.Size = new System.Drawing.Size(86, 22);
            this.lbGRUPPE.Style = 1;
            this.lbGRUPPE.TabIndex = 159;
            this.lbGRUPPE.Text = "Gruppe";
            this.lbGRUPPE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbGRUPPE
            // 
            this.tbGRUPPE.AfterInputField = null;
            this.tbGRUPPE.AutoNext = true;
            this.tbGRUPPE.BackColor = System.Drawing.SystemColors.Window;
            this.tbGRUPPE.Caret = 0;
            this.tbGRUPPE.ClipboardEnabled = false;
            this.tbGRUPPE.DbField = null;
            this.tbGRUPPE.DecimalPlaces = 0;
            this.tbGRUPPE.FieldPreset = false;
            this.tbGRUPPE.FieldTest = Sense.TestFlags.None;
            this.tbGRUPPE.FixedEntry = false;
            this.tbGRUPPE.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbGRUPPE.Keyboard = null;
            this.tbGRUPPE.Label = null;
            this.tbGRUPPE.LengthFieldDecimals = 1;
            this.tbGRUPPE.Location = new System.Drawing.Point(110, 308);
            this.tbGRUPPE.Name = "tbGRUPPE";
            this.tbGRUPPE.Page = ((uint)(0u));
            this.tbGRUPPE.PointInput = true;
            this.tbGRUPPE.Size = new System.Drawing.Size(301, 25);
            this.tbGRUPPE.Style = 0;
            this.tbGRUPPE.TabIndex = 158;
            this.tbGRUPPE.TabStop = false;
            this.tbGRUPPE.ValidateFor = Sense.ValidationType.None;
            this.tbGRUPPE.Visible = false;
            // 
            // lbAktiviereGPS
            // 
            this.lbAktiviereGPS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Header;
            this.lbAktiviereGPS.Enabled = false;
            this.lbAktiviereGPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbAktiviereGPS.Location = new System.Drawing.Point(300, 249);
            this.lbAktiviereGPS.Name = "lbAktiviereGPS";
            this.lbAktiviereGPS.Size = new System.Drawing.Size(139, 22);
            this.lbAktiviereGPS.Style = 2;
            this.lbAktiviereGPS.TabIndex = 178;
            this.lbAktiviereGPS.Text = "Aktiviere GPS";
            this.lbAktiviereGPS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // timerPresetFrage
            // 
            this.timerPresetFrage.Interval = 100;
            this.timerPresetFrage.Tick += new System.EventHandler(this.timerPresetFrage_Tick);
            // 
            // timerPreset
            // 
            this.timerPreset.Interval = 100;
            this.timerPreset.Tick += new System.EventHandler(this.timerPreset_Tick);
            // 
            // timerGps
            // 
            this.timerGps.Tick += new System.EventHandler(this.timerGps_Tick);
            // 
            // lbPOLTER8
            // 
            this.lbPOLTER8.Enabled = false;
            this.lbPOLTER8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER8.Location = new System.Drawing.Point(219, 179);
            this.lbPOLTER8.Name = "lbPOLTER8";
            this.lbPOLTER8.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER8.Style = 1;
            this.lbPOLTER8.TabIndex = 185;
            this.lbPOLTER8.Text = "Text4";
            this.lbPOLTER8.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER8
            // 
            this.tbPOLTER8.AfterInputField = null;
            this.tbPOLTER8.AutoNext = true;
            this.tbPOLTER8.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER8.Caret = 0;
            this.tbPOLTER8.ClipboardEnabled = false;
            this.tbPOLTER8.DbField = null;
            this.tbPOLTER8.DecimalPlaces = 0;
            this.tbPOLTER8.FieldPreset = false;
            this.tbPOLTER8.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER8.FixedEntry = false;
            this.tbPOLTER8.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER8.Keyboard = null;
            this.tbPOLTER8.Label = null;
            this.tbPOLTER8.LengthFieldDecimals = 1;
            this.tbPOLTER8.Location = new System.Drawing.Point(311, 176);
            this.tbPOLTER8.Name = "tbPOLTER8";
            this.tbPOLTER8.Page = ((uint)(0u));
            this.tbPOLTER8.PointInput = true;
            this.tbPOLTER8.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER8.Style = 0;
            this.tbPOLTER8.TabIndex = 184;
            this.tbPOLTER8.TabStop = false;
            this.tbPOLTER8.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER8.Visible = false;
            // 
            // lbPOLTER7
            // 
            this.lbPOLTER7.Enabled = false;
            this.lbPOLTER7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER7.Location = new System.Drawing.Point(219, 145);
            this.lbPOLTER7.Name = "lbPOLTER7";
            this.lbPOLTER7.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER7.Style = 1;
            this.lbPOLTER7.TabIndex = 186;
            this.lbPOLTER7.Text = "Text3";
            this.lbPOLTER7.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER7
            // 
            this.tbPOLTER7.AfterInputField = null;
            this.tbPOLTER7.AutoNext = true;
            this.tbPOLTER7.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER7.Caret = 0;
            this.tbPOLTER7.ClipboardEnabled = false;
            this.tbPOLTER7.DbField = null;
            this.tbPOLTER7.DecimalPlaces = 0;
            this.tbPOLTER7.FieldPreset = false;
            this.tbPOLTER7.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER7.FixedEntry = false;
            this.tbPOLTER7.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER7.Keyboard = null;
            this.tbPOLTER7.Label = null;
            this.tbPOLTER7.LengthFieldDecimals = 1;
            this.tbPOLTER7.Location = new System.Drawing.Point(311, 145);
            this.tbPOLTER7.Name = "tbPOLTER7";
            this.tbPOLTER7.Page = ((uint)(0u));
            this.tbPOLTER7.PointInput = true;
            this.tbPOLTER7.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER7.Style = 0;
            this.tbPOLTER7.TabIndex = 183;
            this.tbPOLTER7.TabStop = false;
            this.tbPOLTER7.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER7.Visible = false;
            // 
            // lbPOLTER6
            // 
            this.lbPOLTER6.Enabled = false;
            this.lbPOLTER6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER6.Location = new System.Drawing.Point(219, 117);
            this.lbPOLTER6.Name = "lbPOLTER6";
            this.lbPOLTER6.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER6.Style = 1;
            this.lbPOLTER6.TabIndex = 181;
            this.lbPOLTER6.Text = "Text2";
            this.lbPOLTER6.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER6
            // 
            this.tbPOLTER6.AfterInputField = null;
            this.tbPOLTER6.AutoNext = true;
            this.tbPOLTER6.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER6.Caret = 0;
            this.tbPOLTER6.ClipboardEnabled = false;
            this.tbPOLTER6.DbField = null;
            this.tbPOLTER6.DecimalPlaces = 0;
            this.tbPOLTER6.FieldPreset = false;
            this.tbPOLTER6.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER6.FixedEntry = false;
            this.tbPOLTER6.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER6.Keyboard = null;
            this.tbPOLTER6.Label = null;
            this.tbPOLTER6.LengthFieldDecimals = 1;
            this.tbPOLTER6.Location = new System.Drawing.Point(311, 114);
            this.tbPOLTER6.Name = "tbPOLTER6";
            this.tbPOLTER6.Page = ((uint)(0u));
            this.tbPOLTER6.PointInput = true;
            this.tbPOLTER6.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER6.Style = 0;
            this.tbPOLTER6.TabIndex = 180;
            this.tbPOLTER6.TabStop = false;
            this.tbPOLTER6.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER6.Visible = false;
            // 
            // lbPOLTER5
            // 
            this.lbPOLTER5.Enabled = false;
            this.lbPOLTER5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER5.Location = new System.Drawing.Point(219, 83);
            this.lbPOLTER5.Name = "lbPOLTER5";
            this.lbPOLTER5.Size = new System.Drawing.Size(86, 22);
            this.lbPOLTER5.Style = 1;
            this.lbPOLTER5.TabIndex = 182;
            this.lbPOLTER5.Text = "Text1";
            this.lbPOLTER5.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbPOLTER5
            // 
            this.tbPOLTER5.AfterInputField = null;
            this.tbPOLTER5.AutoNext = true;
            this.tbPOLTER5.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER5.Caret = 0;
            this.tbPOLTER5.ClipboardEnabled = false;
            this.tbPOLTER5.DbField = null;
            this.tbPOLTER5.DecimalPlaces = 0;
            this.tbPOLTER5.FieldPreset = false;
            this.tbPOLTER5.FieldTest = Sense.TestFlags.None;
            this.tbPOLTER5.FixedEntry = false;
            this.tbPOLTER5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER5.Keyboard = null;
            this.tbPOLTER5.Label = null;
            this.tbPOLTER5.LengthFieldDecimals = 1;
            this.tbPOLTER5.Location = new System.Drawing.Point(311, 83);
            this.tbPOLTER5.Name = "tbPOLTER5";
            this.tbPOLTER5.Page = ((uint)(0u));
            this.tbPOLTER5.PointInput = true;
            this.tbPOLTER5.Size = new System.Drawing.Size(100, 25);
            this.tbPOLTER5.Style = 0;
            this.tbPOLTER5.TabIndex = 179;
            this.tbPOLTER5.TabStop = false;
            this.tbPOLTER5.ValidateFor = Sense.ValidationType.None;
            this.tbPOLTER5.Visible = false;
            // 
            // lbFOTO
            // 
            this.lbFOTO.Enabled = false;
            this.lbFOTO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFOTO.Location = new System.Drawing.Point(219, 83);
            this.lbFOTO.Name = "lbFOTO";
            this.lbFOTO.Size = new System.Drawing.Size(86, 22);
            this.lbFOTO.Style = 1;
            this.lbFOTO.TabIndex = 182;
            this.lbFOTO.Text = "Text1";
            this.lbFOTO.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // tbFOTO
            // 
            this.tbFOTO.AfterInputField = null;
            this.tbFOTO.AutoNext = true;
            this.tbFOTO.BackColor = System.Drawing.SystemColors.Window;
            this.tbFOTO.Caret = 0;
            this.tbFOTO.ClipboardEnabled = false;
            this.tbFOTO.DbField = null;
            this.tbFOTO.DecimalPlaces = 0;
            this.tbFOTO.FieldPreset = false;
            this.tbFOTO.FieldTest = Sense.TestFlags.None;
            this.tbFOTO.FixedEntry = false;
            this.tbFOTO.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbFOTO.Keyboard = null;
            this.tbFOTO.Label = null;
            this.tbFOTO.LengthFieldDecimals = 1;
            this.tbFOTO.Location = new System.Drawing.Point(311, 83);
            this.tbFOTO.Name = "tbFOTO";
            this.tbFOTO.Page = ((uint)(0u));
            this.tbFOTO.PointInput = true;
            this.tbFOTO.Size = new System.Drawing.Size(100, 25);
            this.tbFOTO.Style = 0;
            this.tbFOTO.TabIndex = 179;
            this.tbFOTO.TabStop = false;
            this.tbFOTO.ValidateFor = Sense.ValidationType.None;
            this.tbFOTO.Visible = false;
            // 
            // btFOTO
            // 
            this.btFOTO.Active = true;
            this.btFOTO.BorderCornerSize = 0;
            this.btFOTO.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btFOTO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFOTO.ImageDefault = global::Rundholz.Properties.Resources.Camera;
            this.btFOTO.Location = new System.Drawing.Point(909, 12);
            this.btFOTO.Name = "btFOTO";
            this.btFOTO.Size = new System.Drawing.Size(48, 39);
            this.btFOTO.StretchImage = true;
            this.btFOTO.Style = 99;
            this.btFOTO.TabIndex = 221;
            this.btFOTO.TabStop = false;
            this.btFOTO.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btFOTO.Click += new System.EventHandler(this.btFOTO_Click);
            // 
            // FormPolter
            // 
            this.ClientSize = new System.Drawing.Size(463, 374);
            this.Controls.Add(this.btFOTO);
            this.Controls.Add(this.lbFOTO);
            this.Controls.Add(this.tbFOTO);
            this.Controls.Add(this.lbPOLTER8);
            this.Controls.Add(this.tbPOLTER8);
            this.Controls.Add(this.lbPOLTER7);
            this.Controls.Add(this.tbPOLTER7);
            this.Controls.Add(this.lbPOLTER6);
            this.Controls.Add(this.tbPOLTER6);
            this.Controls.Add(this.lbPOLTER5);
            this.Controls.Add(this.tbPOLTER5);
            this.Controls.Add(this.lbAktiviereGPS);
            this.Controls.Add(this.lbGRUPPE);
            this.Controls.Add(this.tbGRUPPE);
            this.Controls.Add(this.lbPOLTER4);
            this.Controls.Add(this.tbPOLTER4);
            this.Controls.Add(this.lbPOLTER3);
            this.Controls.Add(this.tbPOLTER3);
            this.Controls.Add(this.tbLONGITUDE);
            this.Controls.Add(this.tbLATITUDE);
            this.Controls.Add(this.lbLONGITUDE);
            this.Controls.Add(this.lbLATITUDE);
            this.Controls.Add(this.tbLONGITUDE_DG);
            this.Controls.Add(this.tbLATITUDE_DG);
            this.Controls.Add(this.lbLONGITUDE_DG);
            this.Controls.Add(this.lbLATITUDE_DG);
            this.Controls.Add(this.tbLONGITUDE_CH);
            this.Controls.Add(this.tbLATITUDE_CH);
            this.Controls.Add(this.lbLONGITUDE_CH);
            this.Controls.Add(this.lbLATITUDE_CH);
            this.Controls.Add(this.lbPOLTER2);
            this.Controls.Add(this.tbPOLTER2);
            this.Controls.Add(this.lbDATUM);
            this.Controls.Add(this.tbDATUM);
            this.Controls.Add(this.lbPOLTER1);
            this.Controls.Add(this.tbPOLTER1);
            this.Controls.Add(this.lbPOLTER);
            this.Controls.Add(this.tbPOLTER);
            this.Name = "FormPolter";
            this.SetNextEmptyField = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
