/*
 * Lists contact records from a semicolon-separated text file in a grid, lets the user pick one,
 * and returns the pick through strRow before switching to the "FormKopf" form. Callers set
 * strFilename, strLabels, iIndexes, iColumns and filter. IsEmpty then adds one empty grid row per
 * matching line, and LoadKontakte reads the file a second time to fill those rows in the same
 * order. InitDialog sizes and labels the grid and resets strRow. Anfang/Ende and the Left/Right
 * keys move the selection by one visible page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;

namespace Rundholz
{
    public class FormKontakte : Sense.FormKeyb
    {
        /// <summary>
        /// Path read twice per fill, once in IsEmpty and once in LoadKontakte; the first line of
        /// the file is always skipped.
        /// </summary>
        public string strFilename;
        /// <summary>
        /// Confirmed record in file field order; InitDialog sets it to null, and only btEnter_Click
        /// fills it.
        /// </summary>
        public string[] strRow;
        /// <summary>
        /// Header texts indexed by file field number, not by grid column.
        /// </summary>
        public string[] strLabels;
        /// <summary>
        /// Grid column i shows file field iIndexes[i]; the 15 entries match the 15 grid columns and
        /// the 15 fields parsed per line.
        /// </summary>
        public int[] iIndexes = new int[15];
        /// <summary>
        /// Columns beyond this count get width -1 instead of a share of the grid width.
        /// </summary>
        public int iColumns;
        /// <summary>
        /// Substring, compared case-insensitively against the whole raw line; null lists every
        /// line.
        /// </summary>
        public string filter;

        /// <summary>
        /// Number of lines that matched in the last IsEmpty pass.
        /// </summary>
        private int iLines;

        private System.ComponentModel.IContainer components;
        private Sense.MyGrid gridPrev;
        private Sense.ButtonKeyb btEnde;
        private Sense.ButtonKeyb btAnfang;

        public FormKontakte(Sense.ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Rundholz.Properties.Resources.Address;

            for (int i = 0; i < 15; i++)
            {
                Resco.Controls.SmartGrid.Column c = new Resco.Controls.SmartGrid.Column();
                gridPrev.Columns.Add(c);
            }
        }

        public override void InitDialog()
        {
            base.InitDialog();
            lbHeader.Text = (Globals.theApp).GetKonfigString("Kopfdaten", "Kontakt-Auswahl");

            // Height is the design height (560 landscape, 984 portrait) minus Globals.iFixHeight,
            // scaled by fFactorY, minus panelTop and a 20-unit margin; e.g. factor 1, iFixHeight 0
            // and panelTop 60 give 560 - 60 - 20 = 480.
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.landscape)
            {
                gridPrev.Bounds = new System.Drawing.Rectangle((int)(10 * Globals.theApp.fFactorX), panelTop.Bottom + (int)(10 * Globals.theApp.fFactorX),
                    panelTop.Width - (int)(20 * Globals.theApp.fFactorX),
                    (int)((560 - Globals.iFixHeight) * Globals.theApp.fFactorY) - panelTop.Height - (int)(20 * Globals.theApp.fFactorY));
            }
            else
            {
                gridPrev.Bounds = new System.Drawing.Rectangle((int)(10 * Globals.theApp.fFactorX), panelTop.Bottom + (int)(10 * Globals.theApp.fFactorX),
                    panelTop.Width - (int)(20 * Globals.theApp.fFactorX),
                    (int)((984 - Globals.iFixHeight) * Globals.theApp.fFactorY) - panelTop.Height - (int)(20 * Globals.theApp.fFactorY));
            }

            string linecolor = null;
            string toggle = null;
            XmlNodeList cols = null;

            // KonfigGrid fills the three ref values; only linecolor is used below.
            Globals.theApp.KonfigGrid(0, gridPrev, ref cols, ref linecolor, ref toggle);

            // Visible columns share the full grid width, capped at iColumns; e.g. portrait with
            // width 450 gives 150 per column, but with iColumns 2 each gets 225.
            int anzcol;
            if (Globals.theApp.orientation == Sense.ClassAppBase.Orientation.landscape)
            {
                anzcol = 5;
            }
            else
            {
                anzcol = 3;
            }

            if (anzcol > iColumns)
            {
                anzcol = iColumns;
            }

            for (int i = 0; i < 15; i++)
            {
                if (i < iColumns)
                {
                    gridPrev.Columns[i].Width = gridPrev.Columns[i].MinimumWidth = (gridPrev.Width / anzcol);
                }
                else
                {
                    gridPrev.Columns[i].Width = gridPrev.Columns[i].MinimumWidth = -1;
                }

                gridPrev.Columns[i].Alignment = Resco.Controls.SmartGrid.Alignment.Center;
                // The header comes from the label of the field this column shows, with trailing
                // colons trimmed.
                if (strLabels[iIndexes[i]] != null)
                {
                    gridPrev.Columns[i].HeaderText = strLabels[iIndexes[i]].TrimEnd(new char[] { ':' });
                }
                else
                {
                    gridPrev.Columns[i].HeaderText = "";
                }

                // Only "Aus" and "Zeile" switch column lines off; "Spalte", any other value and
                // null all keep them.
                switch (linecolor)
                {
                    case "Aus": gridPrev.Columns[i].GridLine = false; break;
                    case "Spalte": gridPrev.Columns[i].GridLine = true; break;
                    case "Zeile": gridPrev.Columns[i].GridLine = false; break;
                    default: gridPrev.Columns[i].GridLine = true; break;
                }
            }

            gridPrev.Visible = true;

            // Clears any earlier pick so a caller sees null unless Enter confirms a row.
            strRow = null;

            SetKeyboard(Keyboards.keyb_empty_auswahl);
            gridPrev.Refresh();
            gridPrev.Focus();

        }

        /// <summary>
        /// Only refills text; the rows must already exist from IsEmpty with the same file and
        /// filter.
        /// </summary>
        public void FillGrid()
        {
            LoadKontakte();
        }

        /// <summary>
        /// Reverses the column mapping: grid column i goes back to strRow[iIndexes[i]], e.g. with
        /// iIndexes[0] = 3 the first column's text lands in strRow[3]. If two columns map to one
        /// field, the later column wins. Without an active row nothing happens.
        /// </summary>
        public override void btEnter_Click(object sender, System.EventArgs e)
        {
            if (gridPrev.ActiveRowIndex != -1)
            {
                strRow = new string[15];

                strRow[iIndexes[0]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[0];
                strRow[iIndexes[1]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[1];
                strRow[iIndexes[2]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[2];
                strRow[iIndexes[3]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[3];
                strRow[iIndexes[4]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[4];
                strRow[iIndexes[5]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[5];
                strRow[iIndexes[6]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[6];
                strRow[iIndexes[7]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[7];
                strRow[iIndexes[8]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[8];
                strRow[iIndexes[9]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[9];
                strRow[iIndexes[10]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[10];
                strRow[iIndexes[11]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[11];
                strRow[iIndexes[12]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[12];
                strRow[iIndexes[13]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[13];
                strRow[iIndexes[14]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[14];

                Globals.theApp.SwitchToForm("FormKopf");
            }
        }

        /// <summary>
        /// Leaves strRow as it is, so after InitDialog it stays null.
        /// </summary>
        public override void btClose_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Rebuilds the rows and reports whether no line matched; the grid stays hidden until
        /// InitDialog shows it again.
        /// </summary>
        public bool IsEmpty()
        {
            gridPrev.Visible = false;
            gridPrev.Rows.Clear();

            gridPrev.ColumnHeadersVisible = true;
            iLines = 0;

            using (TextReader tr = new StreamReader(strFilename, Encoding.Default))
            {
                // The first line is treated as a header and skipped; an empty file leaves zero
                // rows.
                string strZeile = tr.ReadLine();
                if (strZeile != null)
                {
                    while ((strZeile = tr.ReadLine()) != null)
                    {
                        // The match runs on the whole line, separators included, so the filter can
                        // hit any field.
                        if (filter == null || strZeile.ToUpper().IndexOf(filter.ToUpper()) != -1)
                        {
                            iLines++;

                            Resco.Controls.SmartGrid.Row r = new Resco.Controls.SmartGrid.Row();
                            r.Height = gridPrev.RowHeight;

                            gridPrev.Rows.Add(r);
                        }
                    }
                }
                tr.Close();
            }

            // The second pass assumes the same file contents and filter so that its row count and
            // order match the rows just added.
            LoadKontakte();

            if (iLines == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void LoadKontakte()
        {
            using (TextReader tr = new StreamReader(strFilename, Encoding.Default))
            {
                string strZeile = tr.ReadLine();
                if (strZeile != null)
                {
                    int count = 0;

                    while ((strZeile = tr.ReadLine()) != null)
                    {
                        if (filter == null || strZeile.ToUpper().IndexOf(filter.ToUpper()) != -1)
                        {
                            string[] s = new string[15];

                            for (int i = 0; i < 15; i++)
                            {
                                // Cuts at the next semicolon for each of the 15 fields. Missing
                                // fields become empty strings; e.g. "A;B" gives "A", "B" and then
                                // 13 empty fields. Any text after the 15th semicolon is dropped.
                                int pos = strZeile.IndexOf(';');
                                if (pos != -1)
                                {
                                    s[i] = strZeile.Substring(0, pos);
                                    strZeile = strZeile.Remove(0, pos + 1);
                                }
                                else
                                {
                                    s[i] = strZeile;
                                    strZeile = "";
                                }
                            }

                            // Writes into row count, which IsEmpty must have created.
                            gridPrev.Rows[count].StringData = new string[15];
                            for (int i = 0; i < 15; i++)
                            {
                                gridPrev.Rows[count].StringData[i] = s[iIndexes[i]];
                            }
                            count++;
                        }
                    }
                }
                tr.Close();
            }
            // Selects the first row whenever any exist.
            if (gridPrev.Rows.Count > 0)
            {
                gridPrev.ActiveRowIndex = 0;
            }
        }

        private void btAnfang_Click(object sender, EventArgs e)
        {
            // A page is the number of whole rows that fit in the grid; e.g. height 300 and row
            // height 40 give 7, so row 10 moves to 3 and row 5 moves to 0.
            int anz = gridPrev.Height / gridPrev.RowHeight;

            if (gridPrev.ActiveRowIndex - anz >= 0)
            {
                gridPrev.ActiveRowIndex = gridPrev.ActiveRowIndex - anz;
            }
            else
            {
                gridPrev.ActiveRowIndex = 0;
            }
        }

        /// <summary>
        /// Moves one page forward, clamped to the last row; with no rows the index becomes -1.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            int anz = gridPrev.Height / gridPrev.RowHeight;

            if (gridPrev.ActiveRowIndex + anz < gridPrev.Rows.Count)
            {
                gridPrev.ActiveRowIndex = gridPrev.ActiveRowIndex + anz;
            }
            else
            {
                gridPrev.ActiveRowIndex = gridPrev.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Marking the key handled keeps the grid from also acting on Left/Right itself.
        /// </summary>
        private void gridPrev_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                e.Handled = true;
                btAnfang_Click(null, null);
            }

            if (e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                btEnde_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fixed bounds set here are replaced by the scaled bounds in InitDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridPrev = new Sense.MyGrid();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPrev
            // 
            this.gridPrev.ActiveColumnIndex = -1;
            this.gridPrev.ActiveRowIndex = -1;
            this.gridPrev.AllowResize = false;
            this.gridPrev.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridPrev.FullRowSelect = true;
            this.gridPrev.HeaderVistaStyle = true;
            this.gridPrev.KeyNavigation = true;
            this.gridPrev.Location = new System.Drawing.Point(12, 107);
            this.gridPrev.Name = "gridPrev";
            this.gridPrev.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPrev.ScrollWidth = 34;
            this.gridPrev.SelectionVistaStyle = true;
            this.gridPrev.Size = new System.Drawing.Size(430, 229);
            this.gridPrev.TabIndex = 102;
            this.gridPrev.TouchScrolling = true;
            this.gridPrev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPrev_KeyDown);
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(374, 356);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = 1;
            this.btEnde.TabIndex = 104;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(288, 356);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = 1;
            this.btAnfang.TabIndex = 103;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // FormKontakte
            // 
            this.ClientSize = new System.Drawing.Size(464, 403);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.gridPrev);
            this.Name = "FormKontakte";
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
