/*
 * Lists the records of either the wood dataset or the mantle dataset, one fixed-width text line
 * per record, in a single-column grid, keeping only records that pass the filters held on the
 * settings form. InitDialog picks the dataset and the XML field layout from Hilf. It builds a
 * padded header from the input form's labels, then walks the dataset and adds a grid row plus that
 * record's identity for every record that passes. btEnter_Click uses the identity list to put the
 * dataset cursor on the chosen record and opens the edit form. btClose_Click copies the stored
 * filter values back into the settings form's fields and returns there. The two paging buttons
 * move the active row by one screenful.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Sense;
using ValidationType = Sense.ValidationType;
using System.Collections;
using System.Xml;

namespace Rundholz
{
    public partial class FormUebersicht : FormKeyb
    {
        /// <summary>
        /// Chosen in InitDialog and used again by btEnter_Click, which moves its cursor to the
        /// selected record.
        /// </summary>
        private ClassDbDataset dataset;
        /// <summary>
        /// Parallel to the grid rows: entry i holds the identity of the record shown in row i. It
        /// is filled only for records that pass the filter, so a grid index can be mapped back to
        /// its record.
        /// </summary>
        private List<long> identities;

        /// <summary>
        /// Eigene Konstruktor - "This" referenziert die neue Form.
        /// </summary>
        public FormUebersicht(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Keyboards.bmpAuswahl;
            // Grid bounds follow the screen orientation; Globals.iFixHeight is subtracted from the
            // height in both layouts.
            if (theApp.orientation == ClassAppBase.Orientation.WIDE)
                myGrid1.Bounds = new System.Drawing.Rectangle(10, 45, 1004, 505 - Globals.iFixHeight);
            else
                myGrid1.Bounds = new System.Drawing.Rectangle(5, 55, 590, 905 - Globals.iFixHeight);
        }

        /// <summary>
        /// Initialisieren des Dialogs
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            SetKeyboard(Keyboards.keyb_empty_auswahl);
            lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Übersicht")
                + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
            XmlNode node_rundholz_eingabezeilen = null;
            // Hilf below 3 selects the wood data and the wood form's row layout; 3 or higher
            // selects the mantle pair. Dataset and layout come from the same form, so the later
            // GetField calls resolve against matching fields.
            if (Hilf < 3)
            {
                dataset = Globals.theApp.dsHolzdaten;
                node_rundholz_eingabezeilen = Globals.theApp.formHolz.node_rundholz_eingabezeilen;
            }
            else
            {
                dataset = Globals.theApp.dsManteldaten;
                node_rundholz_eingabezeilen = Globals.theApp.formMantel.node_rundholz_eingabezeilen;
            }

            myGrid1.Rows.Clear();
            string columnWidth = null;
            string rowHeight = null;
            XmlNodeList textboxes = null;
            Globals.theApp.KonfigGrid(0, myGrid1, ref textboxes, ref columnWidth, ref rowHeight);

            // Vorbereiten Anzeige-String (fuer Spaltenueberschrift)
            myGrid1.HeaderStyle.Font = new System.Drawing.Font(Globals.theApp.FontFixed, myGrid1.HeaderStyle.Font.Size, myGrid1.HeaderStyle.Font.Style);
            myGrid1.HeaderStyle.TextAlignment = Alignment.MiddleLeft;
            // Header and rows use the same fixed-pitch font and size, so the column padding done
            // with String.Format lines up header labels over values character by character.
            myGrid1.Font = new System.Drawing.Font(Globals.theApp.FontFixed, myGrid1.HeaderStyle.Font.Size, myGrid1.HeaderStyle.Font.Style);
            int tcWALDORT_SELECT_LENGTH = 0;
            // "int tcWALDORT_SELECT_LENGTH" = Laenge der laengsten Waldortbezeichnung.
            Globals.theApp.dsWaldortdaten.MoveFirst();
            while (!Globals.theApp.dsWaldortdaten.Eof)
            {
                Globals.theApp.WOString();
                // Width is measured after dropping the first five characters, which is exactly the
                // text the row loop prints for the Waldort field. Example: remaining texts of 12
                // and 17 characters give a width of 17. WOString is called before reading
                // Globals.tcWALDORT_SELECT[0] for the current location record.
                if (Globals.tcWALDORT_SELECT[0].Remove(0, 5).Length > tcWALDORT_SELECT_LENGTH)
                    tcWALDORT_SELECT_LENGTH = (int)Globals.tcWALDORT_SELECT[0].Remove(0, 5).Length;
                Globals.theApp.dsWaldortdaten.MoveNext();
            }
            string tcHeaderString = "";
            // The header walks the same Zeile/Feld order as the row loop below, and each field is
            // followed by one space, so header and row columns stay in step.
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                XmlNode node_rundholz_eingabezeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                XmlNodeList field_nodes = node_rundholz_eingabezeile.SelectNodes("Feld");
                for (int j = 0; j < field_nodes.Count; j++)
                {
                    TextBoxDb tb = null;
                    MyLabel lb = null;
                    string strFieldName = field_nodes[j].SelectSingleNode("Feldname").InnerText;
                    // GetField fills lb and tb by field name. The trailing colon is then removed
                    // from the input form's own label text, not from a copy, and the row loop
                    // later reuses that shortened text for its widths.
                    if (Hilf < 3) Globals.theApp.formHolz.GetField(ref lb, ref tb, strFieldName);
                    else Globals.theApp.formMantel.GetField(ref lb, ref tb, strFieldName);
                    // Laenge des Labelstrings um einen Doppelpunkt verkuerzen
                    if (lb != null && lb.Text.Length > 0 && lb.Text[lb.Text.Length - 1] == ':')
                        lb.Text = lb.Text.Remove(lb.Text.Length - 1, 1);
                    string formattedField;
                    if (tb.DbField.Name == "Waldort")
                    {
                        // Waldort header is left-aligned and at least as wide as the longest
                        // location text.
                        int length = tcWALDORT_SELECT_LENGTH > lb.Text.Length ? tcWALDORT_SELECT_LENGTH : lb.Text.Length;
                        formattedField = String.Format("{0,-" + length.ToString() + "}", lb.Text);
                    }
                    else if (tb.DbField.Name == "RiAbzoKomma")
                    {
                        // RiAbzoKomma header is right-aligned with a minimum width of 2, matching
                        // the two characters shown per row.
                        int length = 2 > lb.Text.Length ? 2 : lb.Text.Length;
                        formattedField = String.Format("{0," + length.ToString() + "}", lb.Text);
                    }
                    else
                    {
                        // Other fields get the wider of the database field length and the label
                        // length. Example: length 5 with label "Durchmesser" (11) gives 11. FLOAT
                        // fields are right-aligned in the header and all others left-aligned.
                        int length = tb.DbField.Length > lb.Text.Length ? tb.DbField.Length : lb.Text.Length;
                        if (tb.DbField.Type == ValidationType.FLOAT)
                        {
                            formattedField = String.Format("{0," + length.ToString() + "}", lb.Text);
                        }
                        else
                        {
                            formattedField = String.Format("{0,-" + length.ToString() + "}", lb.Text);
                        }
                    }
                    tcHeaderString += formattedField + " ";
                }
            }
            myGrid1.Columns[0].HeaderText = tcHeaderString;
            // Column width is the measured pixel width of the header plus one extra character.
            // MinimumWidth is set to the same value, so the column cannot shrink below the header.
            myGrid1.Columns[0].Width = myGrid1.Columns[0].MinimumWidth
                = (int)this.CreateGraphics().MeasureString(tcHeaderString + ".", myGrid1.Font).Width;

            // Darstellung der Scrollbars
            myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // Liste der Datensaetze anlegen
            identities = new List<long>();

            // Vormerken, welche Zeile des Grids aktiv ist bezogen auf den Datensatz:
            long? id = null;
            // The current record's identity is remembered before MoveFirst so the same record can
            // be made the active row again. At Eof, id stays null and no row is activated.
            if (!dataset.Eof)
                id = dataset.Identity;
            dataset.MoveFirst();
            while (!dataset.Eof)
            {
                bool filterDataset = true;
                // Each numeric filter is skipped when it is 0 or null; filterWoId uses -1 or null
                // instead. The Polter range is inclusive: Von 10 and Bis 20 keep POLTER values 10
                // through 20.
                if (Globals.theApp.formEinstellungen.filterLos != 0 && Globals.theApp.formEinstellungen.filterLos != null
                    && Globals.theApp.formEinstellungen.filterLos != dataset.Load("LOS").lVal)
                    filterDataset = false;
                if (Globals.theApp.formEinstellungen.filterPolterVon != 0 && Globals.theApp.formEinstellungen.filterPolterVon != null
                    && Globals.theApp.formEinstellungen.filterPolterVon > dataset.Load("POLTER").lVal)
                    filterDataset = false;
                if (Globals.theApp.formEinstellungen.filterPolterBis != 0 && Globals.theApp.formEinstellungen.filterPolterBis != null
                    && Globals.theApp.formEinstellungen.filterPolterBis < dataset.Load("POLTER").lVal)
                    filterDataset = false;
                // The house-number range applies only when Hilf is 1.
                if (Hilf == 1)
                {
                    if (Globals.theApp.formEinstellungen.filterHnrVon != 0 && Globals.theApp.formEinstellungen.filterHnrVon != null
                        && Globals.theApp.formEinstellungen.filterHnrVon > dataset.Load("HNr").lVal)
                        filterDataset = false;
                    if (Globals.theApp.formEinstellungen.filterHnrBis != 0 && Globals.theApp.formEinstellungen.filterHnrBis != null
                        && Globals.theApp.formEinstellungen.filterHnrBis < dataset.Load("HNr").lVal)
                        filterDataset = false;
                }
                if (Globals.theApp.formEinstellungen.filterWoId != -1 && Globals.theApp.formEinstellungen.filterWoId != null
                    && Globals.theApp.formEinstellungen.filterWoId != dataset.Load("WO_ID").lVal)
                    filterDataset = false;
                // Text filters are skipped when blank after trimming. Otherwise the untrimmed
                // filter must equal the formatted field value exactly.
                if (Globals.theApp.formEinstellungen.filterHa.Trim() != "" && Globals.theApp.formEinstellungen.filterHa != dataset.Load("HA").GetFormatedValue())
                    filterDataset = false;
                if (Globals.theApp.formEinstellungen.filterHs.Trim() != "" && Globals.theApp.formEinstellungen.filterHs != dataset.Load("HS").GetFormatedValue())
                    filterDataset = false;
                if (Globals.theApp.formEinstellungen.filterGu.Trim() != "" && Globals.theApp.formEinstellungen.filterGu != dataset.Load("GKL").GetFormatedValue())
                    filterDataset = false;
                if (Globals.theApp.formEinstellungen.filterStkl.Trim() != "" && Globals.theApp.formEinstellungen.filterStkl != dataset.Load("STKL").GetFormatedValue())
                    filterDataset = false;
                if (filterDataset)
                {
                    string formattedRowString = "";
                    for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
                    {
                        XmlNode node_rundholz_eingabezeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                        XmlNodeList field_nodes = node_rundholz_eingabezeile.SelectNodes("Feld");
                        for (int j = 0; j < field_nodes.Count; j++)
                        {
                            TextBoxDb tb = null;
                            MyLabel lb = null;
                            string strFieldName = field_nodes[j].SelectSingleNode("Feldname").InnerText;
                            if (Hilf < 3) Globals.theApp.formHolz.GetField(ref lb, ref tb, strFieldName);
                            else Globals.theApp.formMantel.GetField(ref lb, ref tb, strFieldName);
                            // Same width rule as the header for ordinary fields, but here every
                            // value is left-aligned.
                            int length = tb.DbField.Length > lb.Text.Length ? tb.DbField.Length : lb.Text.Length;
                            // Waldort scans the location data for the record whose identity equals
                            // WO_ID. If none matches, nothing is appended for this field, not even
                            // the separating space. RiAbzoKomma prints the first two characters of
                            // the formatted RiAb value, so Substring(0, 2) needs that value to
                            // have at least two characters. All other fields print their own
                            // formatted value.
                            if (tb.DbField.Name == "Waldort")
                            {
                                Globals.theApp.dsWaldortdaten.MoveFirst();
                                while (!Globals.theApp.dsWaldortdaten.Eof)
                                {
                                    if (Globals.theApp.dsWaldortdaten.Identity == dataset.Load("WO_ID").lVal)
                                    {
                                        Globals.theApp.WOString();
                                        formattedRowString += String.Format("{0,-" + tcWALDORT_SELECT_LENGTH.ToString() + "}", Globals.tcWALDORT_SELECT[0].Remove(0, 5)) + " ";
                                        break;
                                    }
                                    Globals.theApp.dsWaldortdaten.MoveNext();
                                }
                            }
                            else if (tb.DbField.Name == "RiAbzoKomma")
                                formattedRowString += String.Format("{0,-" + length.ToString() + "}", dataset.Load("RiAb").GetFormatedValue().Substring(0, 2)) + " ";
                            else
                                formattedRowString += String.Format("{0,-" + length.ToString() + "}", dataset.Load(tb.DbField.Name).GetFormatedValue()) + " ";
                        }
                    }

                    // Each row has a single cell that holds the whole padded line.
                    Row row = new Row((IList)(new[] { formattedRowString }));
                    row.Height = myGrid1.RowHeight;
                    myGrid1.Rows.Add(row);
                    // Eintrag in Liste speichern, der sagt zu welchem Identity diese Zeile gehoert.
                    identities.Add(Globals.theApp.ConvertToLong(dataset.Identity));
                    // Re-activates the row of the record that was current before the rebuild.
                    if (id == dataset.Identity)
                        myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;
                }
                // After this loop the dataset cursor stands at Eof; btEnter_Click repositions it
                // before opening an edit form.
                dataset.MoveNext();
            }
            myGrid1.Refresh();
            myGrid1.Focus();
        }

        //Schaltflaechen auf dem Formblatt

        /// <summary>
        /// Zurueckkehren ins Einstellungsfenster.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = -2; //Weil bei Waldort -1 fuer immer gebuchts steht.
            // Copies each filter value the list was built with back into the matching settings
            // field, so the settings form shows the active filters again. This includes the length
            // range, which the list itself does not apply.
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.formEinstellungen.filterLos;
            Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterPolterVon;
            Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterPolterBis;
            Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterHnrVon;
            Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterHnrBis;
            Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterLaeVon;
            Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterLaeBis;
            Globals.theApp.formEinstellungen.fieldWoId.lVal = Globals.theApp.formEinstellungen.filterWoId;
            Globals.theApp.formEinstellungen.tbWaldort.DbField.strVal = Globals.theApp.formEinstellungen.filterWo;
            Globals.theApp.formEinstellungen.tbHA.DbField.strVal = Globals.theApp.formEinstellungen.filterHa;
            Globals.theApp.formEinstellungen.tbHS.DbField.strVal = Globals.theApp.formEinstellungen.filterHs;
            Globals.theApp.formEinstellungen.tbGKL.DbField.strVal = Globals.theApp.formEinstellungen.filterGu;
            Globals.theApp.formEinstellungen.tbSTKL.DbField.strVal = Globals.theApp.formEinstellungen.filterStkl;
            Globals.theApp.SwitchToForm(Globals.theApp.formEinstellungen);
        }

        /// <summary>
        /// Direkt Bearbeiten des ausgewaehlten Datensatzes
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // ActiveRowIndex is -1 when no row is selected; in that case nothing happens.
            if (myGrid1.ActiveRowIndex > -1)
            {
                // Maps the grid row to its record identity, then scans the dataset until the
                // cursor stands on that record. The edit form is opened with Hilf set to 2 while
                // the cursor is on it. If no record matches, the cursor ends at Eof and no form is
                // opened.
                long lID = identities[myGrid1.ActiveRowIndex];
                dataset.MoveFirst();
                while (!dataset.Eof)
                {
                    if (dataset.Identity == lID)
                    {
                        if (Hilf < 3)
                        {
                            Globals.theApp.formHolz.Hilf = 2;
                            Globals.theApp.SwitchToForm(Globals.theApp.formHolz); // Holzdatensatz nun bearbeiten.
                        }
                        else
                        {
                            Globals.theApp.formMantel.Hilf = 2;
                            Globals.theApp.SwitchToForm(Globals.theApp.formMantel); // Mantelsatz nun bearbeiten.
                        }
                        return;
                    }
                    dataset.MoveNext();
                }
            }
        }

        /// <summary>
        /// Eine Seite nach oben blaettern.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            // Rows per page comes from integer division. Example: height 505 and row height 36
            // give 14. The active row moves up by that many rows and is clamped to 0, which also
            // applies when nothing was selected (-1).
            int rows = myGrid1.Height / myGrid1.RowHeight;
            if (myGrid1.ActiveRowIndex - rows >= 0)
                myGrid1.ActiveRowIndex = myGrid1.ActiveRowIndex - rows;
            else
                myGrid1.ActiveRowIndex = 0;
        }

        /// <summary>
        /// Eine Seite nach unten blaettern.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            // Moves down one page and clamps to the last row. Example: from -1 with 14 rows per
            // page and 30 rows, the new index is 13. On an empty grid the result is -1.
            int rows = myGrid1.Height / myGrid1.RowHeight;
            if (myGrid1.ActiveRowIndex + rows < myGrid1.Rows.Count)
                myGrid1.ActiveRowIndex = myGrid1.ActiveRowIndex + rows;
            else
                myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;
        }

    }
}
