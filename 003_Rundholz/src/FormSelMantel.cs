/*
 * Lists the records of type 3 that belong to the current file in a grid, and from there lets the
 * user open, create, delete or print one, or switch to other timber forms. InitDialog rebuilds the
 * columns from the XML field list that KonfigGrid supplies, then adds one row per record in
 * dataset order. For each row it briefly re-filters dsManteldaten to find the type-1 record with
 * the same POLTER, then restores the filter and index. SetFile relies on that one-row-per-record
 * order to map the active grid row back to a dataset index. The handlers share their selection
 * through Globals.theApp (id_File, id_Mantel, lPolter, lLos).
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using System.Xml;
using Sense;

namespace Rundholz
{
        public partial class FormSelMantel : Sense.FormKeyb
        {
            /// <summary>
            /// Field definitions filled by KonfigGrid in InitDialog; each node is read for its
            /// Ueberschrift, Breite, Ausrichtung and Name children.
            /// </summary>
            XmlNodeList node_auswahl_liste_felder;
            /// <summary>
            /// Controls created and placed by InitializeComponent; the constructor and InitDialog
            /// then override bounds, images, texts and visibility.
            /// </summary>
            private MyGrid gridFiles;
            private MyButton btNeu;
            private MyButton btLoeschen;
            private MyLabel lbListe;
            private MyButton btMessen;
            private Column columnPnr;
            private Column columnStk;
            private Column columnFm;
            private Column columnHa;
            private Column columnHs;
            private Column columnGkl;
            private ButtonKeyb btEnde;
            private ButtonKeyb btAnfang;
            private MyButton btSchichtholz;
            private MyButton btHoehen;
            private MyButton btHolzdaten;
            private MyButton btAusdruck;

            public FormSelMantel(Sense.ClassAppBase app, int theme) : base(app, theme)
            {
                InitializeComponent();

                // Whether the close button shows is taken from the global application setting, not
                // from the designer.
                ShowCloseButton = Globals.theApp.bShowClose;

                this.iconForm.BackgroundImage = Keyboards.bmpWood;
                this.btSchichtholz.ImageDefault = Keyboards.bmpWood;
                this.btHoehen.ImageDefault = Keyboards.bmpWood;
                this.btHolzdaten.ImageDefault = Keyboards.bmpWood;
                this.btNeu.ImageDefault = Keyboards.bmpNew;
                this.btMessen.ImageDefault = Keyboards.bmpOpen;
                this.btLoeschen.ImageDefault = Keyboards.bmpDelete;
                this.btAusdruck.ImageDefault = Keyboards.bmpPrint_preview;

                this.lbHeader.Text = "Mantel-Übersicht";

                // Buttons form one row of equal slots: in landscape they are 125 wide at a pitch
                // of 168 (30, 198, 366, …); in portrait they are 94 wide at a pitch of 99.
                // Vertical positions subtract Globals.iFixHeight.
                if (this.theApp.orientation == Sense.ClassAppBase.Orientation.landscape)
                {
                    this.lbListe.Bounds = new System.Drawing.Rectangle(0, 35, 1024, 25);
                    this.gridFiles.SetBounds(10, 70, 1004, 360 - Globals.iFixHeight);
                    this.btNeu.SetBounds(30, 435 - Globals.iFixHeight, 125, 125);
                    this.btMessen.SetBounds(198, 435 - Globals.iFixHeight, 125, 125);
                    this.btLoeschen.SetBounds(366, 435 - Globals.iFixHeight, 125, 125);
                    // btAusdruck shares btLoeschen's slot because InitDialog makes exactly one of
                    // the two visible, depending on bBenutzerfuerung.
                    this.btAusdruck.SetBounds(366, 435 - Globals.iFixHeight, 125, 125);
                    this.btHolzdaten.SetBounds(534, 435 - Globals.iFixHeight, 125, 125);
                    this.btSchichtholz.SetBounds(702, 435 - Globals.iFixHeight, 125, 125);
                    this.btHoehen.SetBounds(870, 435 - Globals.iFixHeight, 125, 125);
                }
                else
                {
                    this.lbListe.Bounds = new System.Drawing.Rectangle(0, 50, 600, 30);
                    this.gridFiles.SetBounds(5, 90, 590, 677);
                    this.btNeu.SetBounds(5, 825 - Globals.iFixHeight, 94, 150);
                    this.btMessen.SetBounds(104, 825 - Globals.iFixHeight, 94, 150);
                    this.btLoeschen.SetBounds(203, 825 - Globals.iFixHeight, 94, 150);
                    this.btAusdruck.SetBounds(203, 825 - Globals.iFixHeight, 94, 150);
                    this.btHolzdaten.SetBounds(302, 825 - Globals.iFixHeight, 94, 150);
                    this.btSchichtholz.SetBounds(401, 825 - Globals.iFixHeight, 94, 150);
                    this.btHoehen.SetBounds(500, 825 - Globals.iFixHeight, 94, 150);
                }

                // Button captions are looked up through GetKonfigString in the "Mantelauswahl"
                // section, using the German text as the key.
                this.btNeu.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Neu");
                this.btMessen.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Öffnen");
                this.btLoeschen.Text = Globals.theApp.GetKonfigString("Mantelauswahl", "Löschen");
            }

            /// <summary>
            /// Runs each time the form is shown, and again after a delete. It clears and rebuilds
            /// both columns and rows, so any earlier grid content is dropped.
            /// </summary>
            public override void InitDialog()
            {
                base.InitDialog();

                SetKeyboard(Keyboards.keyb_empty_auswahl);

                // These captions are copied from the file-selection form, so both forms label
                // these functions the same way.
                this.btHolzdaten.Text = Globals.theApp.formSelFile.btHolzdaten.Text;
                this.btSchichtholz.Text = Globals.theApp.formSelFile.btSchichtholz.Text;
                this.btHoehen.Text = Globals.theApp.formSelFile.btHoehen.Text;
                this.btAusdruck.Text = Globals.theApp.formSelFile.btAusdruck.Text;

                string sRasterZebra = null;
                string sRasterTitel = null;
                // KonfigGrid with set 5 fills the field list plus the zebra mode and title by ref;
                // the title then replaces the constructor's header text.
                Globals.theApp.KonfigGrid(5, this.gridFiles, ref this.node_auswahl_liste_felder, ref sRasterZebra, ref sRasterTitel);
                this.lbHeader.Text = sRasterTitel;

                this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

                // The last selected record id is restored from SEL_MV in the header data, so the
                // row loop below can reselect it.
                Globals.theApp.id_Mantel = Globals.theApp.dsKopfdaten.Load("SEL_MV").lVal;

                // This filter is kept in sSQLFilter because the row loop has to restore exactly
                // this record set after each lookup.
                string sSQLFilter = "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3";

                Globals.theApp.dsManteldaten.Reset(sSQLFilter);

                this.gridFiles.Rows.Clear();

                this.gridFiles.Columns.Clear();
                for (int i = 0; i < this.node_auswahl_liste_felder.Count; i++)
                {
                    Column column = new Column();
                    column.HeaderText = Globals.theApp.GetKonfigString(null, this.node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
                    column.HeaderStyle = "HeaderStyle";
                    // Breite is a per-mille share of the grid width, rounded to the nearest pixel.
                    // For example, width 1004 and Breite "150" give 1004*150/1000 = 150.6, plus
                    // 0.5 is 151.1, truncated to 151. MinimumWidth is set to the same value, so
                    // the column will not shrink below it.
                    column.Width = column.MinimumWidth = (int)(((double)this.gridFiles.Width * Globals.theApp.ConvertToDouble(this.node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0) + 0.5);
                    column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                    // An empty or unrecognised Ausrichtung keeps the MiddleCenter default set just
                    // above.
                    if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
                    {
                        if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
                        {
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                        }
                        else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
                        {
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                        }
                        else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
                        {
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                        }
                    }
                    // The last column takes up whatever width the per-mille widths leave over.
                    if (i == this.node_auswahl_liste_felder.Count - 1)
                    {
                        column.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
                    }
                    // "Aus" and "Zeile" turn column grid lines off. "Spalte" and any other value,
                    // including null, turn them on.
                    if (sRasterZebra == "Aus")
                    {
                        column.GridLine = false;
                    }
                    else if (sRasterZebra == "Spalte")
                    {
                        column.GridLine = true;
                    }
                    else if (sRasterZebra == "Zeile")
                    {
                        column.GridLine = false;
                    }
                    else
                    {
                        column.GridLine = true;
                    }
                    this.gridFiles.Columns.Add(column);
                }

                Globals.theApp.dsManteldaten.MoveFirst();
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    // The current position is saved because the next Reset swaps the record set.
                    // Without the restore at the end of this block, MoveNext would walk the type-1
                    // records instead of the listed ones.
                    int iCurrenRec = Globals.theApp.dsManteldaten.Index;
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.dsManteldaten.Load("POLTER").lVal);
                    string sHA = "";
                    string sHS = "";
                    string sGKL = "";
                    // If no type-1 record has the same POLTER, HA, HS and GKL stay empty strings.
                    // If several match, the first one is used.
                    if (!Globals.theApp.dsManteldaten.Eof)
                    {
                        sHA = Globals.theApp.dsManteldaten.Load("HA").GetNoSpacesValue();
                        sHS = Globals.theApp.dsManteldaten.Load("HS").GetNoSpacesValue();
                        sGKL = Globals.theApp.dsManteldaten.Load("GKL").GetNoSpacesValue();
                    }
                    Globals.theApp.dsManteldaten.Reset(sSQLFilter);
                    Globals.theApp.dsManteldaten.Index = iCurrenRec;

                    // Cells follow the order of the field list. HA, HS and GKL come from the
                    // type-1 lookup; every other name is loaded from the current record by field
                    // name.
                    string[] sDaten = new string[this.node_auswahl_liste_felder.Count];
                    for (int i = 0; i < this.node_auswahl_liste_felder.Count; i++)
                    {
                        if (this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "HA")
                        {
                            sDaten[i] = sHA;
                        }
                        else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "HS")
                        {
                            sDaten[i] = sHS;
                        }
                        else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "GKL")
                        {
                            sDaten[i] = sGKL;
                        }
                        else
                        {
                            sDaten[i] = Globals.theApp.dsManteldaten.Load(this.node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
                        }
                    }
                    // Rows are added in the same order as the dataset, so a grid row index equals
                    // the dataset index that SetFile uses.
                    Row row = new Row(sDaten);
                    row.Height = this.gridFiles.RowHeight;
                    this.gridFiles.Rows.Add(row);

                    // The row whose record identity equals the remembered id_Mantel becomes
                    // active. If no row matches, the check after the loop activates row 0,
                    // provided any rows exist.
                    if (Globals.theApp.id_Mantel == Globals.theApp.dsManteldaten.Identity)
                    {
                        this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                    }
                    Globals.theApp.dsManteldaten.MoveNext();
                }

                this.gridFiles.Refresh();
                if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
                {
                    this.gridFiles.ActiveRowIndex = 0;
                }
                gridFiles.Focus();

                // The three navigation buttons start hidden. Each is shown only if some tab in the
                // file-selection form has a Taste whose Funktion is "Rundholz", "Schichtholz" or
                // "Sektions-Über".
                btHolzdaten.Visible = false;
                btSchichtholz.Visible = false;
                btHoehen.Visible = false;
                btAusdruck.Visible = Globals.theApp.bBenutzerfuerung;
                btLoeschen.Visible = !Globals.theApp.bBenutzerfuerung;

                for (int iReiter = 0; iReiter < Globals.theApp.formSelFile.node_kartenreiter_liste_tab.Count; iReiter++)
                {
                    XmlNode node_tab = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[iReiter];
                    XmlNodeList node_tasten = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[iReiter].SelectNodes("Taste");

                    for (int iTaste = 0; iTaste < node_tasten.Count; iTaste++)
                    {
                        if (node_tasten[iTaste].SelectSingleNode("Funktion").InnerText == "Rundholz")
                        {
                            this.btHolzdaten.Visible = true;
                        }
                        if (node_tasten[iTaste].SelectSingleNode("Funktion").InnerText == "Schichtholz")
                        {
                            this.btSchichtholz.Visible = true;
                        }
                        if (node_tasten[iTaste].SelectSingleNode("Funktion").InnerText == "Sektions-Über")
                        {
                            this.btHoehen.Visible = true;
                        }
                    }
                }
                // Visible buttons are packed left, using the pitch between the Löschen slot and
                // the Holzdaten slot (landscape 534-366=168). Schichtholz and Höhen first go to
                // the next two slots (702, 870). If Holzdaten is hidden, both move one slot left
                // (534, 702). If Schichtholz is also hidden, Höhen takes its place (534).
                int iAbstand = btHolzdaten.Left - btLoeschen.Left;
                btSchichtholz.Left = btHolzdaten.Left + iAbstand;
                btHoehen.Left = btSchichtholz.Left + iAbstand;
                if (!btHolzdaten.Visible)
                {
                    btHoehen.Left = btSchichtholz.Left;
                    btSchichtholz.Left = btHolzdaten.Left;
                }
                if (!btSchichtholz.Visible)
                {
                    btHoehen.Left = btSchichtholz.Left;
                }
            }

            /// <summary>
            /// Returns false and changes nothing when the list is empty or no row is active.
            /// Otherwise it reads the record at the active row's index, which depends on
            /// dsManteldaten still holding the InitDialog filter. It publishes POLTER, LOS and the
            /// identity globally, and saves the identity to SEL_MV in the header data so the next
            /// InitDialog preselects it.
            /// </summary>
            private bool SetFile()
            {
                if (Globals.theApp.dsManteldaten.RecordCount > 0 && this.gridFiles.ActiveRowIndex > -1)
                {
                    Globals.theApp.dsManteldaten.Index = this.gridFiles.ActiveRowIndex;
                    Globals.theApp.dsManteldaten.Read();

                    Globals.theApp.lPolter = Globals.theApp.dsManteldaten.Field("POLTER").lVal;
                    Globals.theApp.lLos = Globals.theApp.dsManteldaten.Field("LOS").lVal;
                    Globals.theApp.id_Mantel = Globals.theApp.dsManteldaten.Identity;

                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_MV").lVal = Globals.theApp.id_Mantel;
                    Globals.theApp.dsKopfdaten.SaveDs();

                    return true;
                }
                return false;
            }

            /// <summary>
            /// btMessen is also wired to this handler, so the open button and the enter key both
            /// open FormMantel for the selected row.
            /// </summary>
            public override void btEnter_Click(object sender, EventArgs e)
            {
                if (SetFile())
                {
                    Globals.theApp.SwitchToForm("FormMantel");
                }
                else
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Mantelauswahl", "Eine Mantelvermessung muss vorher markiert werden!"));
                    gridFiles.Focus();
                }
            }

            /// <summary>
            /// When auto backup is enabled, Sichern runs with the suffix "_Auto_MV" before
            /// returning to the file selection.
            /// </summary>
            public override void btClose_Click(object sender, EventArgs e)
            {
                if (Globals.theApp.bAutoBackup)
                {
                    Globals.theApp.Sichern(true, "_Auto_MV");
                }

                Globals.theApp.SwitchToForm("FormSelFile");
            }

            /// <summary>
            /// Prepares a new entry. Without a Polter list, lLos is taken from the last type-1
            /// record of the file and dsPolterdaten is limited to that LOS; if there is no such
            /// record, lLos stays -1 and all of the file's Polter are used. The new Polter number
            /// comes from m_lNextPol after dsPolterdaten has been filtered. This leaves
            /// dsManteldaten on the type-1 filter, which InitDialog resets.
            /// </summary>
            public void btNeu_Click(object sender, EventArgs e)
            {
                if (!Globals.bPolterListe)
                {
                    Globals.theApp.lLos = -1;

                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1");
                    Globals.theApp.dsManteldaten.MoveLast();
                    if (!Globals.theApp.dsManteldaten.Eof)
                    {
                        Globals.theApp.lLos = Globals.theApp.dsManteldaten.Load("LOS").lVal;
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToInt(Globals.theApp.lLos).ToString());
                    }
                    else
                    {
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                    }
                }
                else
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                }

                Globals.theApp.lPolter = Globals.theApp.m_lNextPol();

                Globals.theApp.SwitchToForm("FormMantel");
            }

            /// <summary>
            /// SetFile runs first so lPolter and lLos hold the selected row's values before the
            /// confirmation. The DELETE statements filter by file, Polter and (without a Polter
            /// list) LOS, but not by ID_TYPE, so records of every type with that Polter are
            /// removed.
            /// </summary>
            void btLoeschen_Click(object sender, EventArgs e)
            {
                if (SetFile())
                {
                    if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Mantelauswahl", "Mantelvermessung wirklich löschen?")) == DialogResult.Yes)
                    {
                        if (Globals.bPolterListe)
                        {
                            Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName +
                                                                 " WHERE ID_FILE = " + Globals.theApp.id_File +
                                                                 " AND POLTER = " + Globals.theApp.lPolter);
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        }
                        else
                        {
                            Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName +
                                                                 " WHERE ID_FILE = " + Globals.theApp.id_File +
                                                                 " AND LOS = " + Globals.theApp.lLos +
                                                                 " AND POLTER = " + Globals.theApp.lPolter);
                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File +
                                                               " AND LOS = " + Globals.theApp.lLos);
                        }

                        Globals.theApp.DeletePolter(Globals.theApp.lPolter);

                        // Rebuilding the list reloads the dataset filter and grid. The deleted
                        // identity no longer matches any row, so InitDialog falls back to the
                        // first row.
                        this.InitDialog();

                        if (this.gridFiles.ActiveRowIndex == -1 && this.gridFiles.Rows.Count > 0)
                        {
                            this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                        }
                    }
                }
                else
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Mantelauswahl", "Eine Mantelvermessung muss vorher markiert werden!"));
                    gridFiles.Focus();
                }
            }

            /// <summary>
            /// Pages up by the number of rows that fit in the grid height, using integer division.
            /// For example, 677/18 = 37, so row 50 goes to 13, and row 20 is clamped to 0.
            /// </summary>
            private void btAnfang_Click(object sender, System.EventArgs e)
            {
                int iGridCount = this.gridFiles.Height / this.gridFiles.RowHeight;

                if (this.gridFiles.ActiveRowIndex - iGridCount >= 0)
                {
                    this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex - iGridCount;
                }
                else
                {
                    this.gridFiles.ActiveRowIndex = 0;
                }
            }

            /// <summary>
            /// Pages down by the same row count, clamped to the last row; with an empty grid this
            /// sets the index to -1.
            /// </summary>
            private void btEnde_Click(object sender, System.EventArgs e)
            {
                int iGridCount = this.gridFiles.Height / this.gridFiles.RowHeight;

                if (this.gridFiles.ActiveRowIndex + iGridCount < this.gridFiles.Rows.Count)
                {
                    this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex + iGridCount;
                }
                else
                {
                    this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                }
            }

            /// <summary>
            /// Opens the wood form with idType 1 after CheckDatum(3, 0). id_Waldort is set to -2
            /// and the find and rebook flags are cleared. The form's timer2 is started with a 100
            /// ms interval only after the switch.
            /// </summary>
            private void btHolzdaten_Click(object sender, EventArgs e)
            {
                Globals.theApp.CheckDatum(3, 0);

                Globals.theApp.id_Waldort = -2;
                Globals.theApp.bFind = false;
                Globals.theApp.bUmbuch = false;

                Globals.theApp.formHolz.idType = 1;
                Globals.theApp.SwitchToForm("FormHolz");
                Globals.theApp.formHolz.timer2.Interval = 100;
                Globals.theApp.formHolz.timer2.Enabled = true;
            }

            /// <summary>
            /// Same reset of the shared state as for Holzdaten, but with idType 2 and no CheckDatum
            /// or timer start.
            /// </summary>
            private void btSchichtholz_Click(object sender, EventArgs e)
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.bFind = false;
                Globals.theApp.bUmbuch = false;

                Globals.theApp.formHolz.idType = 2;
                Globals.theApp.SwitchToForm("FormHolz");
            }

            /// <summary>
            /// lPolter is reset to 0 before FormSelHoehe opens, so it starts without a selected
            /// Polter.
            /// </summary>
            private void btHoehen_Click(object sender, EventArgs e)
            {
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.lPolter = 0;
                Globals.theApp.SwitchToForm("FormSelHoehe");
            }

            /// <summary>
            /// The delete key and the grid's own delete button (wired in the designer) both go
            /// through the confirmed delete path.
            /// </summary>
            protected override void btDel_Click(object sender, EventArgs e)
            {
                btLoeschen_Click(sender, e);
            }

            /// <summary>
            /// The result of SetFile is not checked: with no active row, the previous lPolter, lLos
            /// and id_Mantel remain in place when FormEinstellungen opens with argument 14.
            /// </summary>
            private void btAusdruck_Click(object sender, EventArgs e)
            {
                this.SetFile();

                Globals.theApp.CheckDatum(3, 0);
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormEinstellungen", 14);
            }
            }
}
