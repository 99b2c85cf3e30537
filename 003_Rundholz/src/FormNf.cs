/*
 * Edits one Nummernfolge header record of dsNFdaten for the current ID_FILE through the NF and NF1
 * to NF4 text boxes, spread over pages that Konfig builds from the Seite and Feld entries of
 * node_kopfdaten_nummernfolgen. InitDialog runs Konfig, then either moves past the last record and
 * prefills a new one through SetDatBuf, or walks to the record whose Identity equals
 * id_Nummernfolge. id_Seite holds the current page; MoveNext, MovePrev and btEnter_Click step it,
 * and ShowFocused focuses a field of that page. On the last page btEnter_Click saves, stores the
 * selection in dsKopfdaten, carries a changed NF over to matching dsHolzdaten rows and leaves for
 * FormHolz or FormSelNf. Entering NF1 to NF4 loads a selection list from configuration or offers
 * the last used value through two one-shot timers.
 */
namespace Rundholz
{
    using Resco.Controls.OutlookControls;
    using Sense;
    using ValidationType = Sense.ValidationType;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class FormNf : FormDb
    {
        /// <summary>
        /// Current page, counted from 1; it indexes the Seite nodes as id_Seite - 1, so it must
        /// stay between 1 and the number of Seite nodes.
        /// </summary>
        private int id_Seite;
        /// <summary>
        /// The text box last entered among NF1 to NF4; PresetField and both timer ticks work on it,
        /// so it must be set before either timer is enabled.
        /// </summary>
        private TextBoxDb presetField;
        private IContainer components;
        public MyLabel lbNF2;
        private TextBoxDb tbNF2;
        public MyLabel lbNF1;
        private TextBoxDb tbNF1;
        public MyLabel lbNF;
        private TextBoxDb tbNF;
        public MyLabel lbNF4;
        private TextBoxDb tbNF4;
        public MyLabel lbNF3;
        private TextBoxDb tbNF3;
        /// <summary>
        /// One-shot timer that asks whether to prefill the last used value into presetField.
        /// </summary>
        private Timer timerPresetFrage;
        /// <summary>
        /// One-shot timer started after a prefill so that presetField.AfterInput runs from a later
        /// tick.
        /// </summary>
        private Timer timerPreset;

        public FormNf(ClassAppBase app, int theme) : base(app, theme)
        {
            this.id_Seite = 1;
            this.InitializeComponent();
            base.ShowCloseButton = Globals.theApp.bShowClose;
            this.lbHeader.Text = Globals.theApp.GetKonfigString("Nummernfolgen", "Kopfsatz der Nummernfolge");
            this.iconForm.BackgroundImage = Keyboards.bmpDefault;
            // Landscape positions only; Konfig later replaces the bounds of every field named in
            // the configuration, so these stay in effect only for fields no page lists.
            if (base.theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                this.lbNF.Bounds = new Rectangle(5, 0x2d, 300, 30);
                this.tbNF.Bounds = new Rectangle(0x131, 40, 200, 0x29);
                this.lbNF1.Bounds = new Rectangle(5, 0x55, 300, 30);
                this.tbNF1.Bounds = new Rectangle(0x131, 80, 0x2c5, 0x29);
                this.lbNF2.Bounds = new Rectangle(5, 0xa5, 300, 30);
                this.tbNF2.Bounds = new Rectangle(0x131, 160, 0x2c5, 0x29);
                this.lbNF3.Bounds = new Rectangle(5, 0x55, 300, 30);
                this.tbNF3.Bounds = new Rectangle(0x131, 80, 0x2c5, 0x29);
                this.lbNF4.Bounds = new Rectangle(5, 0xa5, 300, 30);
                this.tbNF4.Bounds = new Rectangle(0x131, 160, 0x2c5, 0x29);
            }
            base.Dataset = Globals.theApp.dsNFdaten;
            base.Keyboard = Keyboards.keyb_alpha;
            // Binds each text box to the dataset column of the same name and to its label, so
            // GetField and the Name lookups in FieldEntered and PresetNummernfolge can go from a
            // column name to its control.
            this.tbNF.SetProperties(base.Dataset.Field("NF"), 0x10000001, null, this.lbNF, null, 0);
            this.tbNF1.SetProperties(base.Dataset.Field("NF1"), 0x10000001, null, this.lbNF1, null, 1);
            this.tbNF2.SetProperties(base.Dataset.Field("NF2"), 0x10000001, null, this.lbNF2, null, 3);
            this.tbNF3.SetProperties(base.Dataset.Field("NF3"), 0x10000001, null, this.lbNF3, null, 1);
            this.tbNF4.SetProperties(base.Dataset.Field("NF4"), 0x10000001, null, this.lbNF4, null, 3);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // When Hilf is 1 the form returns to FormHolz and clears Hilf; otherwise it returns to
            // FormSelNf.
            if (base.Hilf == 1)
            {
                base.Hilf = 0;
                Globals.theApp.SwitchToForm("FormHolz");
            }
            else
            {
                Globals.theApp.SwitchToForm("FormSelNf");
            }
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Focusing the form first takes focus away from the edit box before anything is saved.
            base.Focus();
            int count = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count;
            // Before the last page, Enter saves and advances one page; a failed save keeps the
            // user on the current page.
            if (this.id_Seite < count)
            {
                if (base.SaveDs())
                {
                    this.id_Seite++;
                    this.ShowFocused();
                }
            }
            else
            {
                // Eof here means a new record; for an existing one the NF value before saving is
                // kept, without spaces, to detect a renumbering.
                bool eof = base.Dataset.Eof;
                string noSpacesValue = "";
                if (!eof)
                {
                    noSpacesValue = base.Dataset.Load("NF").GetNoSpacesValue();
                }
                if (base.SaveDs())
                {
                    // The saved record becomes the selected Nummernfolge and its Identity is
                    // written to SEL_NF of the header data.
                    Globals.theApp.id_Nummernfolge = base.Dataset.Identity;
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
                    Globals.theApp.dsKopfdaten.SaveDs();
                    // Only an existing record whose NF changed is carried over; for example, if NF
                    // goes from 3 to 5, every dsHolzdaten row of this file with NF 3 is rewritten
                    // to 5.
                    if (!eof && (noSpacesValue != base.Dataset.Field("NF").GetNoSpacesValue()))
                    {
                        // Starts at -1 so that, when Hilf is not 1 or no Holz row was current, no
                        // particular row is looked for afterwards.
                        long? identity = -1L;
                        if ((base.Hilf == 1) && !Globals.theApp.dsHolzdaten.Eof)
                        {
                            identity = Globals.theApp.dsHolzdaten.Identity;
                        }
                        // Filters dsHolzdaten to the current file, which drops the previous cursor
                        // position; that is why the current Identity was saved just before.
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        while (!Globals.theApp.dsHolzdaten.Eof)
                        {
                            if (Globals.theApp.dsHolzdaten.Load("NF").GetNoSpacesValue() == noSpacesValue)
                            {
                                // Read is called before setting NF so the change applies to the
                                // row under the cursor, and SaveDs then stores it.
                                Globals.theApp.dsHolzdaten.Read();
                                Globals.theApp.dsHolzdaten.Field("NF").lVal = base.Dataset.Field("NF").lVal;
                                Globals.theApp.dsHolzdaten.SaveDs();
                            }
                            Globals.theApp.dsHolzdaten.MoveNext();
                        }
                        // Refilters by file and by formHolz.idType and walks forward to the row
                        // that was current before, reading it so FormHolz shows it again; if it is
                        // not found the loop ends at Eof.
                        if (base.Hilf == 1)
                        {
                            Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                            while (!Globals.theApp.dsHolzdaten.Eof)
                            {
                                long? current = Globals.theApp.dsHolzdaten.Identity;
                                // Spelled-out nullable comparison: equal only when both have a
                                // value and the values match, or when both are null.
                                if ((current.GetValueOrDefault() == identity.GetValueOrDefault()) && (current.HasValue == identity.HasValue))
                                {
                                    Globals.theApp.dsHolzdaten.Read();
                                    break;
                                }
                                Globals.theApp.dsHolzdaten.MoveNext();
                            }
                        }
                    }
                    if (base.Hilf == 1)
                    {
                        base.Hilf = 0;
                        Globals.theApp.SwitchToForm("FormHolz");
                    }
                    else
                    {
                        Globals.theApp.SwitchToForm("FormSelNf");
                    }
                }
            }
        }

        /// <summary>
        /// Calls the base calculation first, then, for a change coming from a field (lastfield not
        /// null), sets DU_STAT to 2 when it is 1 or 3; other DU_STAT values are left as they are.
        /// </summary>
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if ((lastfield != null) && ((Globals.theApp.ConvertToInt(base.Field("DU_STAT").lVal) == 1) || (Globals.theApp.ConvertToInt(base.Field("DU_STAT").lVal) == 3)))
            {
                base.Field("DU_STAT").lVal = 2;
            }
        }

        /// <summary>
        /// Maps a configured field name to its text box and label; a null or unknown name leaves
        /// both references unchanged, so callers start with nulls and check the text box for null.
        /// </summary>
        private void GetField(ref MyLabel label, ref TextBoxDb field, string name)
        {
            string str = name;
            if (str == null)
            {
                return;
            }
            if (!(str == "NF"))
            {
                if (str == "NF1")
                {
                    field = this.tbNF1;
                    label = this.lbNF1;
                }
                else if (str == "NF2")
                {
                    field = this.tbNF2;
                    label = this.lbNF2;
                }
                else if (str == "NF3")
                {
                    field = this.tbNF3;
                    label = this.lbNF3;
                }
                else if (str == "NF4")
                {
                    field = this.tbNF4;
                    label = this.lbNF4;
                }
                return;
            }
            field = this.tbNF;
            label = this.lbNF;
        }

        /// <summary>
        /// Rebuilds page assignment, tab order, limits, colours, checks and layout of the text
        /// boxes from the Seite nodes; InitDialog runs it on each opening.
        /// </summary>
        public void Konfig()
        {
            // Every box first gets the page-16 bit, so a box that no Seite lists is assigned to
            // page 16 instead of keeping an earlier page.
            this.tbNF.Page = 0x8000;
            this.tbNF1.Page = 0x8000;
            this.tbNF2.Page = 0x8000;
            this.tbNF3.Page = 0x8000;
            this.tbNF4.Page = 0x8000;
            // iTab runs across all pages, so tab order follows configuration order over the whole
            // form.
            int iTab = 0;
            int iSeite = 1;
            for (int i = 0; i < Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count; i++)
            {
                // top restarts at the header height for every page, so all pages are laid out over
                // the same screen area.
                int top = this.panelTop.Height;
                int left = 0;
                XmlNode node = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[i];
                XmlNodeList list = node.SelectNodes("Feld");
                for (int j = 0; j < list.Count; j++)
                {
                    MyLabel label = null;
                    TextBoxDb db = null;
                    string name = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                    this.GetField(ref label, ref db, name);
                    if (db != null)
                    {
                        int iUeberBreite;
                        int iFeldBreite;
                        db.ReadOnly = false;    // konfiguriertes Feld: Eingabe frei (Seitenbit 'kein Edit' gilt nur bis hier)
                        db.TabIndex = iTab++;
                        // Stellen sets MaxLength only when it is a positive number; zero or an
                        // empty value keeps the existing limit.
                        if (Globals.theApp.ConvertToInt(list[j].SelectSingleNode("Stellen").InnerText) > 0)
                        {
                            db.MaxLength = Globals.theApp.ConvertToInt(list[j].SelectSingleNode("Stellen").InnerText);
                        }
                        if (label != null)
                        {
                            label.Text = Globals.theApp.GetKonfigString(null, list[j].SelectSingleNode("UeberText").InnerText);
                        }
                        db.ForeColor = db.DisabledForeColor = ClassAppBase.GetColor(list[j].SelectSingleNode("Schriftfarbe").InnerText);
                        if (list[j].SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        {
                            db.BackColor = ClassAppBase.GetColor(list[j].SelectSingleNode("Hintergrundfarbe").InnerText);
                        }
                        // Pruefung maps nein to None, fix to Auswahl, frei to Empty and Frage to
                        // InfoUser; an empty or other value keeps the current FieldTest, which
                        // InitializeComponent sets to None.
                        if (list[j].SelectSingleNode("Pruefung").InnerText != "")
                        {
                            if (list[j].SelectSingleNode("Pruefung").InnerText == "nein")
                            {
                                db.FieldTest = TestFlags.None;
                            }
                            else if (list[j].SelectSingleNode("Pruefung").InnerText == "fix")
                            {
                                db.FieldTest = TestFlags.Auswahl;
                            }
                            else if (list[j].SelectSingleNode("Pruefung").InnerText == "frei")
                            {
                                db.FieldTest = TestFlags.Empty;
                            }
                            else if (list[j].SelectSingleNode("Pruefung").InnerText == "Frage")
                            {
                                db.FieldTest = TestFlags.InfoUser;
                            }
                        }
                        if (list[j].SelectSingleNode("Preset").InnerText == "True")
                        {
                            db.FieldPreset = true;
                        }
                        else
                        {
                            db.FieldPreset = false;
                        }
                        // Page number n becomes the bit 1 << (n - 1), for example page 3 becomes 4
                        // and page 16 becomes 0x8000; beyond page 16 no case matches and the box
                        // keeps the page-16 bit from above.
                        switch (iSeite)
                        {
                            case 1:
                                db.Page = 1;
                                break;

                            case 2:
                                db.Page = 2;
                                break;

                            case 3:
                                db.Page = 4;
                                break;

                            case 4:
                                db.Page = 8;
                                break;

                            case 5:
                                db.Page = 0x10;
                                break;

                            case 6:
                                db.Page = 0x20;
                                break;

                            case 7:
                                db.Page = 0x40;
                                break;

                            case 8:
                                db.Page = 0x80;
                                break;

                            case 9:
                                db.Page = 0x100;
                                break;

                            case 10:
                                db.Page = 0x200;
                                break;

                            case 11:
                                db.Page = 0x400;
                                break;

                            case 12:
                                db.Page = 0x800;
                                break;

                            case 13:
                                db.Page = 0x1000;
                                break;

                            case 14:
                                db.Page = 0x2000;
                                break;

                            case 15:
                                db.Page = 0x4000;
                                break;

                            case 0x10:
                                db.Page = 0x8000;
                                break;
                        }
                        // Widths are configured in thousandths of iDefaultWidth, rounded and then
                        // scaled by fFactorX; for example 480 * 250 / 1000 + 0.5 gives 120, and a
                        // factor of 1.5 gives 180.
                        iUeberBreite = (int)(((Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[j].SelectSingleNode("UeberBreite").InnerText)) / 1000.0) + 0.5);
                        iUeberBreite = (int)(iUeberBreite * Globals.theApp.fFactorX);
                        iFeldBreite = (int)((Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[j].SelectSingleNode("FeldBreite").InnerText)) / 1000.0 + 0.5);
                        iFeldBreite = (int)(iFeldBreite * Globals.theApp.fFactorX);
                        // The label goes first, then the box directly to its right, and left
                        // advances past both.
                        if (label != null)
                        {
                            label.Bounds = new Rectangle(left, top, iUeberBreite, Globals.theApp.iKopfFeldHoehe);
                            left += iUeberBreite;
                        }
                        db.Bounds = new Rectangle(left, top, iFeldBreite, Globals.theApp.iKopfFeldHoehe);
                        left += iFeldBreite;
                        // CR starts a new row one iKopfFeldHoehe lower at the left edge.
                        if (list[j].SelectSingleNode("CR").InnerText == "True")
                        {
                            top += Globals.theApp.iKopfFeldHoehe;
                            left = 0;
                        }
                        // The Abstand gap is added after the CR handling, so after a line break
                        // the next row starts indented by that gap.
                        left += (int)(((((Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[j].SelectSingleNode("Abstand").InnerText)) / 1000.0) * Globals.theApp.fFactorX) + 0.5));
                    }
                }
                iSeite++;
            }
        }

        public override void FieldEntered(string lastfield)
        {
            // Removing NF leaves the field number, for example NF2 becomes 2; the selection and
            // preset step runs only for a positive result.
            int ifld = Globals.theApp.ConvertToInt(lastfield.Replace("NF", ""));
            if (ifld > 0)
            {
                this.FillAuswahl(lastfield);
                string str = "tb" + lastfield;
                // The text box is found by its control Name, tb followed by the field name, among
                // the form's direct child controls.
                foreach (Control control in base.Controls)
                {
                    if ((control is TextBoxDb) && (((TextBoxDb)control).Name == str))
                    {
                        this.presetField = (TextBoxDb)control;
                        this.PresetField();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the global selection arrays tcAUSWAHL (Wert values) and tcAUSWAHL_Lang (Auswahl
        /// texts) from Daten/Kopfdaten/Nummernfolgen/&lt;field&gt;; if that node is missing both
        /// stay null, which callers read as no selection list.
        /// </summary>
        private void FillAuswahl(string lastfield)
        {
            Globals.tcAUSWAHL = null;
            Globals.tcAUSWAHL_Lang = null;
            XmlNode node = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
            if (node != null)
            {
                XmlNode node2 = node.SelectSingleNode("Nummernfolgen");
                if (node2 != null)
                {
                    XmlNode node3 = node2.SelectSingleNode(lastfield);
                    if (node3 != null)
                    {
                        bool zuletzt = false;
                        XmlNodeList list = node3.SelectNodes("Eintrag");
                        Globals.tcAUSWAHL = new string[list.Count];
                        Globals.tcAUSWAHL_Lang = new string[list.Count];
                        for (int i = 0; i < list.Count; i++)
                        {
                            Globals.tcAUSWAHL[i] = list[i].SelectSingleNode("Wert").InnerText;
                            Globals.tcAUSWAHL_Lang[i] = list[i].SelectSingleNode("Auswahl").InnerText;
                            // The zuletzt verwendet entry is a marker; its display text is forced
                            // to the marker text and it triggers gathering previously used values
                            // below.
                            if (Globals.tcAUSWAHL[i] == "< zuletzt verwendet >")
                            {
                                zuletzt = true;
                                Globals.tcAUSWAHL_Lang[i] = "< zuletzt verwendet >";
                            }
                        }
                        if (zuletzt)
                        {
                            // The cursor position is saved because the scan below resets the
                            // dataset; the ID_FILE filter and Index are restored at the end.
                            int index = Globals.theApp.dsNFdaten.Index;
                            Globals.theApp.dsNFdaten.Reset(null);
                            // MoveLast followed by MoveNext leaves the cursor past the end, so
                            // each MovePrev in the loop lands on the next older record, starting
                            // with the last one.
                            Globals.theApp.dsNFdaten.MoveLast();
                            Globals.theApp.dsNFdaten.MoveNext();
                            List<string> werte = new List<string>();
                            while (!Globals.theApp.dsNFdaten.Bof)
                            {
                                Globals.theApp.dsNFdaten.MovePrev();
                                string wert = Globals.theApp.dsNFdaten.Load(lastfield).GetNoSpacesValue();
                                // Values are collected newest first without duplicates or empty
                                // entries; for example records with A, B, A, empty, C from first
                                // to last give C, A, B.
                                if (!werte.Contains(wert) && (wert != ""))
                                {
                                    werte.Add(wert);
                                }
                            }
                            Globals.theApp.AuswahlZuletzt(werte);
                            Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                            Globals.theApp.dsNFdaten.Index = index;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: Konfig must assign pages before ClearFields and positioning, and the
        /// record must be loaded before ShowFocused picks a field.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            this.Konfig();
            base.ClearFields();
            base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
            base.Dataset.MoveFirst();
            long? id_Nummernfolge = Globals.theApp.id_Nummernfolge;
            // id_Nummernfolge equal to -1 means a new record: the cursor goes past the last
            // record, so Eof is true, and SetDatBuf prefills the buffer.
            if ((id_Nummernfolge.GetValueOrDefault() == -1L) && id_Nummernfolge.HasValue)
            {
                if (!base.Dataset.Eof)
                {
                    base.Dataset.MoveLast();
                    base.Dataset.MoveNext();
                }
                this.SetDatBuf();
            }
            else
            {
                // Walks forward until Identity equals id_Nummernfolge, using the same nullable
                // comparison as in btEnter_Click, and then reads that record.
                for (long? identity = base.Dataset.Identity; (identity.GetValueOrDefault() != Globals.theApp.id_Nummernfolge.GetValueOrDefault()) || (identity.HasValue != Globals.theApp.id_Nummernfolge.HasValue); identity = base.Dataset.Identity)
                {
                    base.Dataset.MoveNext();
                }
                this.Read();
            }
            // With Hilf equal to 1 the NF box is disabled; ShowFocused then skips to the page's
            // second field when NF is the first one.
            if (base.Hilf == 1)
            {
                this.tbNF.Enabled = false;
            }
            else
            {
                this.tbNF.Enabled = true;
            }
            this.id_Seite = 1;
            this.ShowFocused();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbNF2 = new MyLabel();
            this.tbNF2 = new TextBoxDb();
            this.lbNF1 = new MyLabel();
            this.tbNF1 = new TextBoxDb();
            this.lbNF = new MyLabel();
            this.tbNF = new TextBoxDb();
            this.lbNF4 = new MyLabel();
            this.tbNF4 = new TextBoxDb();
            this.lbNF3 = new MyLabel();
            this.tbNF3 = new TextBoxDb();
            this.timerPresetFrage = new Timer();
            this.timerPreset = new Timer();
            base.SuspendLayout();
            this.lbNF2.Enabled = false;
            this.lbNF2.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbNF2.Location = new Point(0x12, 0x72);
            this.lbNF2.Name = "lbNF2";
            this.lbNF2.Size = new Size(0x56, 0x16);
            this.lbNF2.Style = 1;
            this.lbNF2.TabIndex = 0x91;
            this.lbNF2.Text = "Text2";
            this.lbNF2.TextAlignment = Alignment.MiddleLeft;
            this.tbNF2.AfterInputField = null;
            this.tbNF2.AutoNext = true;
            this.tbNF2.BackColor = SystemColors.Window;
            this.tbNF2.Caret = 0;
            this.tbNF2.ClipboardEnabled = false;
            this.tbNF2.DbField = null;
            this.tbNF2.DecimalPlaces = 0;
            this.tbNF2.FieldPreset = false;
            this.tbNF2.FieldTest = TestFlags.None;
            this.tbNF2.FixedEntry = false;
            this.tbNF2.Font = new Font("Courier New", 20f, FontStyle.Bold);
            this.tbNF2.Keyboard = null;
            this.tbNF2.Label = null;
            this.tbNF2.LengthFieldDecimals = 1;
            this.tbNF2.Location = new Point(110, 0x6f);
            this.tbNF2.Name = "tbNF2";
            this.tbNF2.Page = 0;
            this.tbNF2.PointInput = true;
            this.tbNF2.Size = new Size(100, 0x19);
            this.tbNF2.Style = 0;
            this.tbNF2.TabIndex = 0x90;
            this.tbNF2.TabStop = false;
            this.tbNF2.ValidateFor = ValidationType.Default;
            this.tbNF2.Visible = false;
            this.lbNF1.Enabled = false;
            this.lbNF1.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbNF1.Location = new Point(0x12, 80);
            this.lbNF1.Name = "lbNF1";
            this.lbNF1.Size = new Size(0x56, 0x16);
            this.lbNF1.Style = 1;
            this.lbNF1.TabIndex = 0x93;
            this.lbNF1.Text = "Text1";
            this.lbNF1.TextAlignment = Alignment.MiddleLeft;
            this.tbNF1.AfterInputField = null;
            this.tbNF1.AutoNext = true;
            this.tbNF1.BackColor = SystemColors.Window;
            this.tbNF1.Caret = 0;
            this.tbNF1.ClipboardEnabled = false;
            this.tbNF1.DbField = null;
            this.tbNF1.DecimalPlaces = 0;
            this.tbNF1.FieldPreset = false;
            this.tbNF1.FieldTest = TestFlags.None;
            this.tbNF1.FixedEntry = false;
            this.tbNF1.Font = new Font("Courier New", 20f, FontStyle.Bold);
            this.tbNF1.Keyboard = null;
            this.tbNF1.Label = null;
            this.tbNF1.LengthFieldDecimals = 1;
            this.tbNF1.Location = new Point(110, 80);
            this.tbNF1.Name = "tbNF1";
            this.tbNF1.Page = 0;
            this.tbNF1.PointInput = true;
            this.tbNF1.Size = new Size(100, 0x19);
            this.tbNF1.Style = 0;
            this.tbNF1.TabIndex = 0x8e;
            this.tbNF1.TabStop = false;
            this.tbNF1.ValidateFor = ValidationType.Default;
            this.tbNF1.Visible = false;
            this.lbNF.Enabled = false;
            this.lbNF.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbNF.Location = new Point(0x20, 0x17);
            this.lbNF.Name = "lbNF";
            this.lbNF.Size = new Size(0x48, 0x16);
            this.lbNF.Style = 1;
            this.lbNF.TabIndex = 0x94;
            this.lbNF.Text = "NF";
            this.lbNF.TextAlignment = Alignment.MiddleLeft;
            this.tbNF.AfterInputField = null;
            this.tbNF.AutoNext = true;
            this.tbNF.BackColor = SystemColors.Window;
            this.tbNF.Caret = 0;
            this.tbNF.ClipboardEnabled = false;
            this.tbNF.DbField = null;
            this.tbNF.DecimalPlaces = 0;
            this.tbNF.FieldPreset = false;
            this.tbNF.FieldTest = TestFlags.None;
            this.tbNF.FixedEntry = false;
            this.tbNF.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbNF.Keyboard = null;
            this.tbNF.Label = null;
            this.tbNF.LengthFieldDecimals = 1;
            this.tbNF.Location = new Point(110, 20);
            this.tbNF.Name = "tbNF";
            this.tbNF.Page = 0;
            this.tbNF.PointInput = true;
            this.tbNF.Size = new Size(100, 0x19);
            this.tbNF.Style = 0;
            this.tbNF.TabIndex = 141;
            this.tbNF.TabStop = false;
            this.tbNF.ValidateFor = ValidationType.Default;
            this.tbNF.Visible = false;
            this.lbNF4.Enabled = false;
            this.lbNF4.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbNF4.Location = new Point(0x12, 0xb0);
            this.lbNF4.Name = "lbNF4";
            this.lbNF4.Size = new Size(0x56, 0x16);
            this.lbNF4.Style = 1;
            this.lbNF4.TabIndex = 0x9c;
            this.lbNF4.Text = "Text4";
            this.lbNF4.TextAlignment = Alignment.MiddleLeft;
            this.tbNF4.AfterInputField = null;
            this.tbNF4.AutoNext = true;
            this.tbNF4.BackColor = SystemColors.Window;
            this.tbNF4.Caret = 0;
            this.tbNF4.ClipboardEnabled = false;
            this.tbNF4.DbField = null;
            this.tbNF4.DecimalPlaces = 0;
            this.tbNF4.FieldPreset = false;
            this.tbNF4.FieldTest = TestFlags.None;
            this.tbNF4.FixedEntry = false;
            this.tbNF4.Font = new Font("Courier New", 20f, FontStyle.Bold);
            this.tbNF4.Keyboard = null;
            this.tbNF4.Label = null;
            this.tbNF4.LengthFieldDecimals = 1;
            this.tbNF4.Location = new Point(110, 0xad);
            this.tbNF4.Name = "tbNF4";
            this.tbNF4.Page = 0;
            this.tbNF4.PointInput = true;
            this.tbNF4.Size = new Size(100, 0x19);
            this.tbNF4.Style = 0;
            this.tbNF4.TabIndex = 0x9b;
            this.tbNF4.TabStop = false;
            this.tbNF4.ValidateFor = ValidationType.Default;
            this.tbNF4.Visible = false;
            this.lbNF3.Enabled = false;
            this.lbNF3.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbNF3.Location = new Point(0x12, 0x8e);
            this.lbNF3.Name = "lbNF3";
            this.lbNF3.Size = new Size(0x56, 0x16);
            this.lbNF3.Style = 1;
            this.lbNF3.TabIndex = 0x9d;
            this.lbNF3.Text = "Text3";
            this.lbNF3.TextAlignment = Alignment.MiddleLeft;
            this.tbNF3.AfterInputField = null;
            this.tbNF3.AutoNext = true;
            this.tbNF3.BackColor = SystemColors.Window;
            this.tbNF3.Caret = 0;
            this.tbNF3.ClipboardEnabled = false;
            this.tbNF3.DbField = null;
            this.tbNF3.DecimalPlaces = 0;
            this.tbNF3.FieldPreset = false;
            this.tbNF3.FieldTest = TestFlags.None;
            this.tbNF3.FixedEntry = false;
            this.tbNF3.Font = new Font("Courier New", 20f, FontStyle.Bold);
            this.tbNF3.Keyboard = null;
            this.tbNF3.Label = null;
            this.tbNF3.LengthFieldDecimals = 1;
            this.tbNF3.Location = new Point(110, 0x8e);
            this.tbNF3.Name = "tbNF3";
            this.tbNF3.Page = 0;
            this.tbNF3.PointInput = true;
            this.tbNF3.Size = new Size(100, 0x19);
            this.tbNF3.Style = 0;
            this.tbNF3.TabIndex = 0x9a;
            this.tbNF3.TabStop = false;
            this.tbNF3.ValidateFor = ValidationType.Default;
            this.tbNF3.Visible = false;
            this.timerPresetFrage.Interval = 100;
            this.timerPresetFrage.Tick += new EventHandler(this.timerPresetFrage_Tick);
            this.timerPreset.Interval = 100;
            this.timerPreset.Tick += new EventHandler(this.timerPreset_Tick);
            base.ClientSize = new Size(0x1cf, 0x176);
            base.Controls.Add(this.lbNF4);
            base.Controls.Add(this.tbNF4);
            base.Controls.Add(this.lbNF3);
            base.Controls.Add(this.tbNF3);
            base.Controls.Add(this.lbNF2);
            base.Controls.Add(this.tbNF2);
            base.Controls.Add(this.lbNF1);
            base.Controls.Add(this.tbNF1);
            base.Controls.Add(this.lbNF);
            base.Controls.Add(this.tbNF);
            base.Name = "FormNf";
            base.SetNextEmptyField = true;
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Steps to the next page without saving; on the last page it calls PlayHard and refocuses
        /// the current page instead.
        /// </summary>
        public override void MoveNext()
        {
            int count = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count;
            if (this.id_Seite < count)
            {
                this.id_Seite++;
                this.ShowFocused();
            }
            else
            {
                Globals.theApp.PlayHard();
                this.ShowFocused();
            }
        }

        /// <summary>
        /// Steps to the previous page; on page 1 it calls PlayHard and refocuses instead.
        /// </summary>
        public override void MovePrev()
        {
            if (this.id_Seite > 1)
            {
                this.id_Seite--;
                this.ShowFocused();
            }
            else
            {
                Globals.theApp.PlayHard();
                this.ShowFocused();
            }
        }

        /// <summary>
        /// With a non-empty selection list the box gets the selection keyboard, whose page count
        /// rounds up, for example 12 entries with page_length 5 give (11 / 5) + 1 = 3 pages.
        /// </summary>
        private void PresetField()
        {
            if ((Globals.tcAUSWAHL != null) && (Globals.tcAUSWAHL.Length != 0))
            {
                Keyboards.keyb_auswahl.EditBox = this.presetField.Name;
                this.presetField.Keyboard = Keyboards.keyb_auswahl;
                Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                Keyboards.keyb_auswahl.tot_pages = ((Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length) + 1;
                Keyboards.keyb_auswahl.act_page = 1;
                base.SetKeyboard(this.presetField.Keyboard);
                base.Invalidate();
            }
            else
            {
                // Without a list the alpha keyboard is used, and a preset box that is empty on a
                // new record (Eof) or when Hilf is positive starts the question timer, so the
                // question comes from a later timer tick rather than from this call.
                this.presetField.Keyboard = Keyboards.keyb_alpha;
                base.SetKeyboard(this.presetField.Keyboard);
                if (this.presetField.FieldPreset && (this.presetField.DbField.IsEmpty && (base.Dataset.Eof || (base.Hilf > 0))))
                {
                    this.timerPresetFrage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fills each empty preset box among tbNF1 to tbNF4 with the first Wert of its configured
        /// selection list; boxes without a list or with a value are left unchanged.
        /// </summary>
        public void PresetNummernfolge()
        {
            for (int i = 1; i <= 4; i++)
            {
                string str = "tbNF" + i.ToString();
                foreach (Control control in base.Controls)
                {
                    if ((control is TextBoxDb) && (((TextBoxDb)control).Name == str))
                    {
                        TextBoxDb db = (TextBoxDb)control;
                        if (db.FieldPreset && db.DbField.IsEmpty)
                        {
                            this.FillAuswahl(db.DbField.Name);
                            if ((Globals.tcAUSWAHL != null) && (Globals.tcAUSWAHL.Length > 0))
                            {
                                db.SetValue(Globals.tcAUSWAHL[0]);
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks the fields of the current page, then NF; it returns the first box that fails
        /// after showing a message, or null when all checks pass.
        /// </summary>
        protected override TextBoxDb Test()
        {
            XmlNode node = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[this.id_Seite - 1];
            XmlNodeList list = node.SelectNodes("Feld");
            for (int i = 0; i < list.Count; i++)
            {
                TextBoxDb db = null;
                MyLabel label = null;
                string name = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[this.id_Seite - 1].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;
                this.GetField(ref label, ref db, name);
                // FieldTest Empty, set by Pruefung frei, rejects an empty value.
                if ((db.FieldTest == TestFlags.Empty) && db.DbField.IsEmpty)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                    return db;
                }
                // FieldTest Auswahl reloads the selection list for this field; with entries, the
                // value must be one of them (TextOffset returns -1 when absent) and must not be
                // empty; with an empty list only emptiness is rejected, and with no list nothing
                // is checked.
                if (db.FieldTest == TestFlags.Auswahl)
                {
                    string[] tcAUSWAHL = null;
                    this.FillAuswahl(db.DbField.Name);
                    tcAUSWAHL = Globals.tcAUSWAHL;
                    if (tcAUSWAHL != null)
                    {
                        if ((Globals.tcAUSWAHL != null) && (Globals.tcAUSWAHL.Length != 0))
                        {
                            if ((Globals.theApp.TextOffset(tcAUSWAHL, db.DbField.GetFormatedValue()) == -1) || db.DbField.IsEmpty)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
                                return db;
                            }
                        }
                        else if (db.DbField.IsEmpty)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                            return db;
                        }
                    }
                }
                // FieldTest InfoUser lets an empty field pass if the user answers Yes; No returns
                // the field, and a field named Foto also switches to FormFoto.
                if (((db.FieldTest == TestFlags.InfoUser) && db.DbField.IsEmpty) && (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", label.Text)) == DialogResult.No))
                {
                    if (name == "Foto")
                    {
                        Globals.theApp.SwitchToForm("FormFoto");
                    }
                    return db;
                }
            }
            // NF is required on every page, whatever the page configuration says.
            if (base.Field("NF").IsEmpty)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", this.tbNF.Label.Text));
                return this.tbNF;
            }
            // NF must be unique among the records of the current filter; the record being edited
            // is skipped by comparing Index, and Index is restored on both exits.
            int index = base.Dataset.Index;
            base.Dataset.MoveFirst();
            while (!base.Dataset.Eof)
            {
                if ((base.Dataset.Index != index) && (base.Dataset.Load("NF").GetFormatedValue() == base.Field("NF").GetFormatedValue()))
                {
                    base.Dataset.Index = index;
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Nummernfolgen", "Nummernfolgennummer existiert bereits! Bitte ändern Sie Ihre Eingabe!"));
                    return this.tbNF;
                }
                base.Dataset.MoveNext();
            }
            base.Dataset.Index = index;
            return null;
        }

        public override void SetAlphaKeyboard()
        {
            base.SetAlphaKeyboard();
            base.SetKeyboard(Keyboards.keyb_alpha);
        }

        /// <summary>
        /// Prefills a new record: preset values, the current file, the lowest free NF, a fresh UUID
        /// and DU_STAT 0, then FillEdit shows the buffer.
        /// </summary>
        private void SetDatBuf()
        {
            this.PresetNummernfolge();
            base.Field("ID_FILE").lVal = Globals.theApp.id_File;
            if (!base.Dataset.Bof)
            {
                // Looks for the smallest NF from 1 to 9 not yet used, for example with 1, 2 and 4
                // in use it takes 3; if all nine are used NF stays unset.
                for (int i = 1; i < 10; i++)
                {
                    bool bVorhanden = false;
                    // Each scan ends at Eof, the same position past the last record that
                    // InitDialog set before calling this method.
                    base.Dataset.MoveFirst();
                    while (!base.Dataset.Eof)
                    {
                        if (base.Dataset.Load("NF").lVal == i)
                        {
                            bVorhanden = true;
                        }
                        base.Dataset.MoveNext();
                    }
                    if (!bVorhanden)
                    {
                        this.tbNF.SetValue((long)i);
                        break;
                    }
                }
            }
            else
            {
                // When Bof is set, NF starts at 1 without scanning.
                this.tbNF.SetValue(1L);
            }
            base.Dataset.Field("UUID").strVal = System.Guid.NewGuid().ToString();
            base.Dataset.Field("DU_STAT").lVal = 0L;
            this.FillEdit();
        }

        /// <summary>
        /// Picks the page's first Feld; a disabled box moves the choice to the second Feld, and a
        /// box whose Page is not 1 moves it to the third Feld, so a page needs enough Feld entries
        /// for these lookups.
        /// </summary>
        public void ShowFocused()
        {
            TextBoxDb field = null;
            MyLabel label = null;
            string str = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[this.id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;
            this.GetField(ref label, ref field, str);
            if (!field.Enabled)
            {
                str = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[this.id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
                this.GetField(ref label, ref field, str);
            }
            if (field.Page != 1)
            {
                str = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite")[this.id_Seite - 1].SelectNodes("Feld")[2].SelectSingleNode("Feldname").InnerText;
                this.GetField(ref label, ref field, str);
            }
            if (field != null)
            {
                field.Focus();
                base.Page = field.Page;
                this.ShowPage();
            }
            // For an existing record on page 1, focus goes to tbNF1 when it sits on page 1, so the
            // number box is passed over when editing.
            if ((!base.Dataset.Eof && (this.id_Seite == 1)) && (this.tbNF1.Page == 1))
            {
                this.tbNF1.Focus();
                base.Page = field.Page;
                this.ShowPage();
            }
        }

        /// <summary>
        /// Runs once per start: disables itself, then lets presetField finish input as if the user
        /// had entered the value.
        /// </summary>
        private void timerPreset_Tick(object sender, EventArgs e)
        {
            this.timerPreset.Enabled = false;
            this.presetField.AfterInput();
        }

        /// <summary>
        /// Clears FieldPreset first, so the question is asked at most once for this box until
        /// Konfig sets the flag again.
        /// </summary>
        private void timerPresetFrage_Tick(object sender, EventArgs e)
        {
            this.timerPresetFrage.Enabled = false;
            this.presetField.FieldPreset = false;
            string text = this.presetField.Label.Text;
            // A trailing colon is removed from the label for the question, for example Los:
            // becomes Los.
            if ((text.Length > 0) && (text[text.Length - 1] == ':'))
            {
                text = text.Remove(text.Length - 1, 1);
            }
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", text))) == DialogResult.Yes)
            {
                int index = Globals.theApp.dsNFdaten.Index;
                Globals.theApp.dsNFdaten.Reset(null);
                Globals.theApp.dsNFdaten.MoveLast();
                Globals.theApp.dsNFdaten.MoveNext();
                // Takes the most recent non-empty value of this column, scanning from the last
                // record backwards as FillAuswahl does, then restores the ID_FILE filter and
                // cursor.
                while (!Globals.theApp.dsNFdaten.Bof)
                {
                    Globals.theApp.dsNFdaten.MovePrev();
                    string noSpacesValue = Globals.theApp.dsNFdaten.Load(this.presetField.DbField.Name).GetNoSpacesValue();
                    if (noSpacesValue != "")
                    {
                        this.presetField.SetValue(noSpacesValue);
                        break;
                    }
                }
                Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsNFdaten.Index = index;
                this.timerPreset.Enabled = true;
            }
        }
    }
}
