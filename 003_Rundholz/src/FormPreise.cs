/*
 * Builds a price list for the current file and lets the user step through its records, entering a
 * price and a unit for each. Preisliste sums FM, RM and STUECK per HA, HS, GKL and STKL
 * combination from four source queries into the price records. It then reopens the dataset on the
 * records in use. Konfig builds the preview grid and input fields from the Oberflaeche/Preise
 * configuration node, and InitDialog runs it before anything reads the stored flags and nodes.
 * Navigation methods move the shared Dataset cursor, call Read to load the current record, and
 * call ShowPrev to fill the grid with the records before it. btEnter_Click saves, advances and, at
 * the end, returns to FormEvalDisp once no price is zero.
 */
namespace Rundholz
{
    using Resco.Controls.CommonControls;
    using Resco.Controls.OutlookControls;
    using Resco.Controls.SmartGrid;
    using Sense;
    using ValidationType = Sense.ValidationType;
    using Alignment = Resco.Controls.SmartGrid.Alignment;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Form over Globals.theApp.dsPreisdaten. Every navigation and edit method works on that one
    /// dataset cursor, so the order of MovePrev, MoveNext and Read calls decides which record the
    /// fields show.
    /// </summary>
    public class FormPreise : FormDb
    {
        /// <summary>
        /// Set by Konfig from Anzeige_Maskenname and read by InitDialog to decide whether the
        /// header gets the configured title or stays empty.
        /// </summary>
        private bool bShowHeader;
        /// <summary>
        /// Set by Konfig when Anzeige_Listenname is "1". InitDialog then appends the LISTE value
        /// from the header data in brackets.
        /// </summary>
        private bool bShowListenname;
        /// <summary>
        /// First enabled text box in configuration order. Konfig resets it to null and sets it
        /// while laying out the fields.
        /// </summary>
        private TextBoxDb firstfield;

        /// <summary>
        /// The Feld nodes of the first configured input row. They fix the column order of the
        /// preview grid; while this is null, MakePrevString falls back to HA, HS and GKL.
        /// </summary>
        private XmlNodeList node_rundholz_eingabezeilen_zeile_prevfelder;
        /// <summary>
        /// The Eingabezeilen configuration node. Konfig stores it, and Test walks its rows and
        /// fields again to run the per-field checks.
        /// </summary>
        private XmlNode node_rundholz_eingabezeilen;
        private IContainer components;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        private ButtonKeyb btLoeschen;
        private MyGrid gridPrev;
        public MyLabel lbHA;
        private TextBoxDb tbHA;
        public MyLabel lbHS;
        private TextBoxDb tbHS;
        public MyLabel lbGKL;
        private TextBoxDb tbGKL;
        public MyLabel lbSTKL;
        private TextBoxDb tbSTKL;
        public MyLabel lbPreis;
        private TextBoxDb tbPreis;
        public MyLabel lbEinheit;
        private TextBoxDb tbEinheit;
        public MyLabel lbStueck;
        private TextBoxDb tbStueck;
        public MyLabel lbFm;
        private TextBoxDb tbFm;
        public MyLabel lbGesPreis;
        private TextBoxDb tbGesPreis;
        private ButtonKeyb btProFm;
        private ButtonKeyb btProEinh;

        /// <summary>
        /// Binds each text box to its column in dsPreisdaten, together with its label and a running
        /// number from 1 to 9. tbFm is bound to VOL, not to FM, so it always shows the volume that
        /// the price is applied to.
        /// </summary>
        public FormPreise(ClassAppBase app, int theme) : base(app, theme)
        {
            this.InitializeComponent();
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.iconForm.BackgroundImage = Keyboards.bmpPreiseingabe;
            this.Dataset = Globals.theApp.dsPreisdaten;
            this.Keyboard = Keyboards.keyb_preise;
            this.tbHA.SetProperties(this.Dataset.Field("HA"), 1, null, this.lbHA, null, 1);
            this.tbHS.SetProperties(this.Dataset.Field("HS"), 1, null, this.lbHS, null, 2);
            this.tbGKL.SetProperties(this.Dataset.Field("GKL"), 1, null, this.lbGKL, null, 3);
            this.tbSTKL.SetProperties(this.Dataset.Field("STKL"), 1, null, this.lbSTKL, null, 4);
            this.tbPreis.SetProperties(this.Dataset.Field("Preis"), 1, null, this.lbPreis, null, 5);
            this.tbEinheit.SetProperties(this.Dataset.Field("Einheit"), 1, null, this.lbEinheit, null, 6);
            this.tbStueck.SetProperties(this.Dataset.Field("STUECK"), 1, null, this.lbStueck, null, 7);
            this.tbFm.SetProperties(this.Dataset.Field("VOL"), 1, null, this.lbFm, null, 8);
            this.tbGesPreis.SetProperties(this.Dataset.Field("Preis_GES"), 1, null, this.lbGesPreis, null, 9);
            this.CentralField = null;
        }

        /// <summary>
        /// Konfig has to run before the header code, because it sets bShowHeader and
        /// bShowListenname. The final btAnfang_Click call clears the grid and opens the first price
        /// record.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            this.Konfig();
            if (this.bShowHeader)
            {
                this.lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Preise");
            }
            else
            {
                this.lbHeader.Text = "";
            }
            if (this.bShowListenname)
            {
                // The header text is extended in place. When the mask name is hidden but the list
                // name is shown, the result is just " (list)", since the header was set to an
                // empty string above.
                Control header = this.lbHeader;
                header.Text = header.Text + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
            }
            this.btAnfang_Click(null, null);
        }

        /// <summary>
        /// Rebuilds the price records of the current file. First every existing record is zeroed
        /// and marked SORT_STAT 0. Then, for each of four sources, grouped sums are either added to
        /// the record with the same HA/HS/GKL/STKL or stored as a new record. Finally the dataset
        /// is reopened on the SORT_STAT 1 records only. Records with no source rows are kept in the
        /// table but drop out of the list, and their entered prices stay in place for a later run.
        /// </summary>
        public void Preisliste()
        {
            // Clearing totals first matters: the matching step below adds to FM, RM and STUECK, so
            // without this reset a second run would double every total.
            this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
            while (!this.Dataset.Eof)
            {
                this.Dataset.Read();
                this.Dataset.Field("SORT_STAT").lVal = 0L;
                this.Dataset.Field("FM").lVal = 0L;
                this.Dataset.Field("RM").lVal = 0L;
                this.Dataset.Field("VOL").lVal = 0L;
                this.Dataset.Field("STUECK").lVal = 0L;
                this.Dataset.Field("Preis_GES").lVal = 0L;
                this.Dataset.SaveDs();
                this.Dataset.MoveNext();
            }
            // The loop counter i selects the source and is also passed to GetEinzelpreis as the
            // source type for new records. Sources 1 and 2 select rows of dsHolzdaten with ID_TYPE
            // 1 or 2 and no Preis. Source 3 sums FM_GES and STUECK_GES from dsManteldaten, and
            // source 4 reads dsSektionsdaten. Each source adds its own filter string from
            // formEvalDisp.
            for (int i = 1; i <= 4; i++)
            {
                switch (i)
                {
                    case 1:
                        Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        // Source 1 has no RM column and selects 0 instead, so for these groups a
                        // unit other than "/fm" yields a VOL of 0.
                        Globals.theApp.dsHolzdaten.ExecSql("select HA, HS, GKL, STKL, SUM(FM) as FM, 0 as RM, SUM(STUECK) as STUECK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is null" + Globals.theApp.formEvalDisp.strWhereRund + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
                        break;

                    case 2:
                        Globals.theApp.dsHolzdaten.ExecSql("select HA, HS, GKL, STKL, SUM(FM) as FM, SUM(RM) as RM, SUM(STUECK) as STUECK from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is null" + Globals.theApp.formEvalDisp.strWhereSchicht + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
                        break;

                    case 3:
                        Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        // This query runs through dsHolzdaten even though it selects from the
                        // Manteldaten table. The loop below always reads the result rows from
                        // GlobalsDb.mydataset under the dsHolzdaten table name.
                        Globals.theApp.dsHolzdaten.ExecSql("select HA, HS, GKL, STKL, SUM(FM_GES) as FM, 0 as RM, SUM(STUECK_GES) as STUECK from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereMantel + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
                        break;

                    case 4:
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        Globals.theApp.dsHolzdaten.ExecSql("select HA, HS, GKL, STKL, SUM(FM) as FM, SUM(RM) as RM, SUM(STUECK) as STUECK from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + Globals.theApp.formEvalDisp.strWhereHoehe + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
                        break;
                }
                // For each grouped row the whole price dataset is scanned from the start, so the
                // cost grows with groups times records. Every record whose four keys match is
                // updated, and a duplicate key would be updated twice.
                for (int j = 0; j < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; j++)
                {
                    bool found = false;
                    this.Dataset.MoveFirst();
                    while (!this.Dataset.Eof)
                    {
                        // Keys are compared after removing spaces on the dataset side and trimming
                        // on the query side. A value stored with inner spaces would therefore not
                        // match and would lead to a second record for the same group.
                        if ((((this.Dataset.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HA"].ToString().Trim()) && (this.Dataset.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HS"].ToString().Trim())) && (this.Dataset.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["GKL"].ToString().Trim())) && (this.Dataset.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["STKL"].ToString().Trim()))
                        {
                            found = true;
                            this.Dataset.Read();
                            this.Dataset.Field("SORT_STAT").lVal = 1L;
                            // Sums are added to what earlier sources already put into this record.
                            // For example, FM 120 from source 1 plus FM 30 from source 3 leaves FM
                            // at 150 for that group.
                            this.Dataset.Field("FM").lVal = Globals.theApp.ConvertToLong(this.Dataset.Field("FM").lVal) + Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["FM"]);
                            this.Dataset.Field("RM").lVal = Globals.theApp.ConvertToLong(this.Dataset.Field("RM").lVal) + Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["RM"]);
                            // VOL follows the record's unit, recomputed from the running totals:
                            // FM for "/fm", RM for any other unit.
                            if (this.Dataset.Field("Einheit").GetNoSpacesValue() == "/fm")
                            {
                                this.Dataset.Field("VOL").lVal = this.Dataset.Field("FM").lVal;
                            }
                            else
                            {
                                this.Dataset.Field("VOL").lVal = this.Dataset.Field("RM").lVal;
                            }
                            this.Dataset.Field("STUECK").lVal = Globals.theApp.ConvertToLong(this.Dataset.Field("STUECK").lVal) + Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["STUECK"]);
                            // Preis is held in hundredths, so the total is VOL times Preis divided
                            // by 100, rounded half up by adding 0.5 before truncating. For
                            // example, VOL 333 and Preis 1250 give 416250 / 100 = 4162.5, plus 0.5
                            // gives 4163.
                            this.Dataset.Field("Preis_GES").lVal =(long)(((double)(Globals.theApp.ConvertToDouble(this.Dataset.Field("VOL").lVal) * Globals.theApp.ConvertToLong(this.Dataset.Field("Preis").lVal))) / 100.0 + 0.5);
                            this.Dataset.SaveDs();
                        }
                        this.Dataset.MoveNext();
                    }
                    // No record exists for this group yet, so a new one is filled from the grouped
                    // row. The price and unit come from GetEinzelpreis, which starts from 0.0 and
                    // "/fm" if it does not change them.
                    if (!found)
                    {
                        this.Dataset.ClearFields();
                        this.Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
                        this.Dataset.Field("HA").strVal = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HA"].ToString();
                        this.Dataset.Field("HS").strVal = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HS"].ToString();
                        this.Dataset.Field("GKL").strVal = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["GKL"].ToString();
                        this.Dataset.Field("STKL").strVal = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["STKL"].ToString();
                        double einzelpreis = 0.0;
                        string preisEinheit = "/fm";
                        Globals.theApp.GetEinzelpreis(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["GKL"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["STKL"].ToString(), i, ref einzelpreis, ref preisEinheit);
                        // The unit price is stored in hundredths, rounded. For example, 45.675
                        // becomes Math.Round(4567.5), which is 4568 under .NET's default banker's
                        // rounding (4567.5 rounds to the even neighbour).
                        this.Dataset.Field("Preis").lVal = (long)Math.Round(einzelpreis * 100.0);
                        this.Dataset.Field("Einheit").strVal = preisEinheit;
                        this.Dataset.Field("FM").lVal = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["FM"]);
                        this.Dataset.Field("RM").lVal = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["RM"]);
                        if (this.Dataset.Field("Einheit").GetNoSpacesValue() == "/fm")
                        {
                            this.Dataset.Field("VOL").lVal = this.Dataset.Field("FM").lVal;
                        }
                        else
                        {
                            this.Dataset.Field("VOL").lVal = this.Dataset.Field("RM").lVal;
                        }
                        this.Dataset.Field("STUECK").lVal = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[j]["STUECK"]);
                        this.Dataset.Field("Preis_GES").lVal =(long)(((double)(Globals.theApp.ConvertToDouble(this.Dataset.Field("VOL").lVal) * Globals.theApp.ConvertToLong(this.Dataset.Field("Preis").lVal))) / 100.0 + 0.5);
                        // SORT_STAT 1 places the record in the final selection, and DU_STAT 0 is
                        // its starting status. A new UUID is generated for every created record.
                        this.Dataset.Field("SORT_STAT").lVal = 1L;
                        this.Dataset.Field("DU_STAT").lVal = 0L;
                        this.Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();
                        this.Dataset.SaveDs();
                    }
                }
            }
            // Reopens the dataset on the records touched by this run, ordered by HA, HS, GKL and
            // STKL. Navigation and btEnter_Click walk the records in this order.
            this.Dataset.ExecSql("SELECT * FROM " + Globals.theApp.dsPreisdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND SORT_STAT = 1 ORDER BY HA, HS, GKL, STKL");
        }

        /// <summary>
        /// Runs after a field changes; lastfield names the field, or is null.
        /// </summary>
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            // Any edit moves DU_STAT from 1 or 3 to 2. Other values, including 0 on new records,
            // stay as they are.
            if (lastfield != null)
            {
                int duStat = Globals.theApp.ConvertToInt(base.Field("DU_STAT").lVal);
                if (((duStat == 1) || (duStat == 3)))
                {
                    base.Field("DU_STAT").lVal = 2L;
                }
            }
            // Only a change of unit or price alters the volume and total. tbFm, bound to VOL in
            // the constructor, is set from FM or RM before the total is computed from the VOL
            // field.
            if (lastfield == "Einheit" || lastfield == "Preis")
            {{
                if (this.Field("Einheit").GetNoSpacesValue() == "/fm")
                {{
                    this.tbFm.SetValue(this.Field("FM").lVal);
                }}
                else
                {{
                    this.tbFm.SetValue(this.Field("RM").lVal);
                }}
                this.tbGesPreis.SetValue((long)(((double)(((double)(Globals.theApp.ConvertToDouble(this.Field("VOL").lVal) * Globals.theApp.ConvertToLong(this.Field("Preis").lVal))))/100 + 0.5)));
            }}
        }

        /// <summary>
        /// After the base class loads the current record, focus goes back to tbPreis, so the price
        /// is always the field being edited.
        /// </summary>
        public override void Read()
        {
            base.Read();
            base.Focus();
            this.tbPreis.Focus();
        }

        /// <summary>
        /// Clears every preview row, jumps to the last record when the dataset is not at its end,
        /// then fills the grid with the records before it. btLoeschen_Click also uses this when a
        /// delete leaves the cursor past the end.
        /// </summary>
        private void OnButtonEnde()
        {
            for (int i = 0; i < this.gridPrev.Rows.Count; i++)
            {
                this.gridPrev.Rows[i].StringData = new string[this.gridPrev.Columns.Count];
            }
            if (!base.Dataset.Eof)
            {
                base.Dataset.MoveLast();
                this.Read();
            }
            this.ShowPrev();
            this.FillEdit();
        }

        /// <summary>
        /// Advances one record. If the step runs past the end, it steps back, so the cursor stays
        /// on the last record and the fields keep showing it. Focus returns to tbPreis either way.
        /// </summary>
        public override void MoveNext()
        {
            if (!base.Dataset.Eof)
            {
                base.Focus();
                base.Dataset.MoveNext();
                if (!base.Dataset.Eof)
                {
                    this.Read();
                    this.ShowPrev();
                }
                else
                {
                    base.Dataset.MovePrev();
                }
                this.tbPreis.Focus();
            }
        }

        /// <summary>
        /// ShowPrev runs before Read here. ShowPrev puts the cursor back where it found it, so Read
        /// still loads the record just moved to.
        /// </summary>
        public override void MovePrev()
        {
            if (!base.Dataset.Bof)
            {
                base.Dataset.MovePrev();
                this.ShowPrev();
                this.Read();
            }
        }

        /// <summary>
        /// Saves the current record and advances. If the base SaveDs returns false, nothing moves.
        /// Key fields, price and unit are captured before MoveNext, because afterwards Field refers
        /// to the next record.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            base.Focus();
            if (base.SaveDs())
            {
                string ha = this.Field("HA").GetNoSpacesValue();
                string hs = this.Field("HS").GetNoSpacesValue();
                string gkl = this.Field("GKL").GetNoSpacesValue();
                long preis = Globals.theApp.ConvertToLong(this.Field("Preis").lVal);
                string einheit = this.Field("Einheit").GetNoSpacesValue();
                base.Dataset.MoveNext();
                // At the end of the list, every record is scanned for a zero price. The first one
                // found stays current and is shown with a message. Only when none is zero does the
                // form report completion and switch to FormEvalDisp.
                if (base.Dataset.Eof)
                {
                    base.Dataset.MoveFirst();
                    while (!base.Dataset.Eof)
                    {
                        if (Globals.theApp.ConvertToLong(base.Dataset.Load("Preis").lVal) == 0L)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Es fehlen noch Preise!"));
                            this.ShowPrev();
                            this.Read();
                            return;
                        }
                        base.Dataset.MoveNext();
                    }
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", "Preise sind vollständig!"));
                    Globals.theApp.SwitchToForm("FormEvalDisp");
                }
                else
                {
                    this.Read();
                    this.ShowPrev();
                    base.Focus();
                    // The price and unit are carried forward when the next record has no price yet
                    // and the same HA, HS, GKL and unit; STKL is not compared. For example, after
                    // saving one STKL at 4500 "/fm", the next STKL of the same group with price 0
                    // and "/fm" is set to 4500, and Calc("Preis") updates its total.
                    if (((((Globals.theApp.ConvertToLong(base.Field("Preis").lVal) == 0L) && (ha == base.Field("HA").GetNoSpacesValue())) && ((hs == base.Field("HS").GetNoSpacesValue()) && (gkl == base.Field("GKL").GetNoSpacesValue()))) && (einheit == base.Field("Einheit").GetNoSpacesValue())))
                    {
                        this.tbPreis.SetValue(preis);
                        this.tbEinheit.SetValue(einheit);
                        this.Calc("Preis");
                    }
                    this.tbPreis.Focus();
                }
            }
        }

        /// <summary>
        /// Builds one grid row for the record under the cursor, using Load rather than the edit
        /// fields. This is why ShowPrev can call it on records other than the current one. Values
        /// follow the order of the Feld nodes of the first configured row. A Feldname not listed
        /// here leaves a null entry in that column.
        /// </summary>
        private string[] MakePrevString()
        {
            if (this.node_rundholz_eingabezeilen_zeile_prevfelder != null)
            {
                string[] values = new string[this.node_rundholz_eingabezeilen_zeile_prevfelder.Count];
                for (int i = 0; i < this.node_rundholz_eingabezeilen_zeile_prevfelder.Count; i++)
                {
                    switch (this.node_rundholz_eingabezeilen_zeile_prevfelder[i].SelectSingleNode("Feldname").InnerText)
                    {
                        case "Holzart":
                            {
                                values[i] = base.Dataset.Load("HA").GetNoSpacesValue();
                                continue;
                            }
                        case "Holzsorte":
                            {
                                values[i] = base.Dataset.Load("HS").GetNoSpacesValue();
                                continue;
                            }
                        case "Güte":
                            {
                                values[i] = base.Dataset.Load("GKL").GetNoSpacesValue();
                                continue;
                            }
                        case "Stkl":
                            {
                                values[i] = base.Dataset.Load("STKL").GetNoSpacesValue();
                                continue;
                            }
                        case "Preis":
                            {
                                values[i] = base.Dataset.Load("Preis").GetNoSpacesValue();
                                continue;
                            }
                        case "Einheit":
                            {
                                values[i] = base.Dataset.Load("Einheit").GetNoSpacesValue();
                                continue;
                            }
                        case "Stück":
                            {
                                values[i] = base.Dataset.Load("STUECK").GetNoSpacesValue();
                                continue;
                            }
                        case "Menge":
                            {
                                values[i] = base.Dataset.Load("VOL").GetNoSpacesValue();
                                continue;
                            }
                        case "Gesamt-Preis":
                            {
                                values[i] = base.Dataset.Load("Preis_GES").GetNoSpacesValue();
                                continue;
                            }
                    }
                }
                return values;
            }
            return new string[] { base.Dataset.Load("HA").GetNoSpacesValue(), base.Dataset.Load("HS").GetNoSpacesValue(), base.Dataset.Load("GKL").GetNoSpacesValue() };
        }

        /// <summary>
        /// Fills the grid from the bottom up with the records before the cursor. The last row gets
        /// the record just before it, and rows with nothing before them are blanked. The cursor is
        /// then moved forward by the same number of steps. For example, with three grid rows and
        /// the cursor on record 10, the rows show 7, 8 and 9, and three MoveNext calls return to
        /// 10.
        /// </summary>
        private void ShowPrev()
        {
            int count = this.gridPrev.Rows.Count;
            int moved = 0;
            for (int i = 1; i <= this.gridPrev.Rows.Count; i++)
            {
                if (!base.Dataset.Bof)
                {
                    base.Dataset.MovePrev();
                    moved++;
                    if (count > (i - 1))
                    {
                        this.gridPrev.Rows[count - i].StringData = this.MakePrevString();
                    }
                }
                else if (count > (i - 1))
                {
                    this.gridPrev.Rows[count - i].StringData = new string[this.gridPrev.Columns.Count];
                }
            }
            // Undoes exactly the MovePrev steps taken above. Callers rely on the cursor being back
            // on the record they were showing.
            for (int j = 0; j < moved; j++)
            {
                base.Dataset.MoveNext();
            }
            this.gridPrev.Refresh();
        }

        /// <summary>
        /// Closing the form always returns to FormEvalDisp instead of closing it.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormEvalDisp");
        }

        /// <summary>
        /// Blanks the preview grid, since nothing comes before the first record, and opens the
        /// first record. On an empty dataset it gives the PlayHard signal and leaves the fields as
        /// they were.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.gridPrev.Rows.Count; i++)
            {
                this.gridPrev.Rows[i].StringData = new string[this.gridPrev.Columns.Count];
            }
            this.gridPrev.Refresh();
            base.Dataset.MoveFirst();
            if (base.Dataset.Eof)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                this.Read();
            }
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            this.OnButtonEnde();
        }

        /// <summary>
        /// Deletes the current record after a Yes answer. When the delete leaves the cursor at the
        /// end, OnButtonEnde shows the new last record; otherwise Read loads the record that is now
        /// current. With the cursor already at the end, only the PlayHard signal is given.
        /// </summary>
        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (!base.Dataset.Eof)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) == DialogResult.Yes)
                {
                    base.Dataset.DeleteDs();
                    if (base.Dataset.Eof)
                    {
                        this.OnButtonEnde();
                    }
                    else
                    {
                        this.Read();
                    }
                }
            }
            else
            {
                Globals.theApp.PlayHard();
            }
        }

        /// <summary>
        /// Checks every configured field in row and field order and returns the first text box that
        /// fails, after showing its message. It returns null when all pass. A Frei field fails when
        /// empty. A NurMalLeer field is only checked while the dataset has no records; then an
        /// empty value asks whether to continue, and a No answer fails it.
        /// </summary>
        protected override TextBoxDb Test()
        {
            for (int i = 0; i < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                for (int j = 0; j < this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count; j++)
                {
                    MyLabel label = null;
                    TextBoxDb textBox = null;
                    string name = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                    this.GetField(ref label, ref textBox, name);
                    if (textBox.FieldTest == TestFlags.Fix)
                    {
                        string[] sourceList = null;
                        if ((sourceList == null) || (sourceList[0].Trim() == ""))
                        {
                            textBox.FieldTest = TestFlags.Frei;
                        }
                        else if (((Globals.theApp.TextOffset(sourceList, textBox.DbField.GetFormatedValue()) == -1) || textBox.DbField.IsEmpty))
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
                            return textBox;
                        }
                    }
                    if (((textBox.FieldTest == TestFlags.Frei) && textBox.DbField.IsEmpty))
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", label.Text));
                        return textBox;
                    }
                    if (((textBox.FieldTest == TestFlags.NurMalLeer) && ((base.Dataset.RecordCount == 0) && (textBox.DbField.IsEmpty && (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", label.Text)) == DialogResult.No)))))
                    {
                        return textBox;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a configured Feldname to its text box and label. An unknown name leaves both ref
        /// arguments as the caller passed them; Konfig passes tbHA and null, so such a field falls
        /// back to tbHA with no label.
        /// </summary>
        private void GetField(ref MyLabel label, ref TextBoxDb field, string name)
        {
            switch (name)
            {
                case "Holzart":
                    {
                        field = this.tbHA;
                        label = this.lbHA;
                        return;
                    }
                case "Holzsorte":
                    {
                        field = this.tbHS;
                        label = this.lbHS;
                        return;
                    }
                case "Güte":
                    {
                        field = this.tbGKL;
                        label = this.lbGKL;
                        return;
                    }
                case "Stkl":
                    {
                        field = this.tbSTKL;
                        label = this.lbSTKL;
                        return;
                    }
                case "Preis":
                    {
                        field = this.tbPreis;
                        label = this.lbPreis;
                        return;
                    }
                case "Einheit":
                    {
                        field = this.tbEinheit;
                        label = this.lbEinheit;
                        return;
                    }
                case "Stück":
                    {
                        field = this.tbStueck;
                        label = this.lbStueck;
                        return;
                    }
                case "Menge":
                    {
                        field = this.tbFm;
                        label = this.lbFm;
                        return;
                    }
                case "Gesamt-Preis":
                    {
                        field = this.tbGesPreis;
                        label = this.lbGesPreis;
                        return;
                    }
            }
        }

        /// <summary>
        /// Applies the Oberflaeche/Preise configuration: top bar, header, date and battery layout,
        /// then the preview grid, then the position, style, check mode and page of every input
        /// field. InitDialog calls it on each opening, and it clears and rebuilds the grid rows and
        /// columns every time.
        /// </summary>
        private void Konfig()
        {
            XmlNode nodePreise = null;
            nodePreise = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise");
            XmlNode nodeBackColor = nodePreise.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

            XmlNode nodeTop = nodePreise.SelectSingleNode("Top-Leiste");
            XmlNode nodeShowTop = nodeTop.SelectSingleNode("Anzeige_Top-Leiste");
            XmlNode nodeShowIcon = nodeTop.SelectSingleNode("Anzeige_Icon");
            XmlNode nodeShowMaskName = nodeTop.SelectSingleNode("Anzeige_Maskenname");
            XmlNode nodeShowListName = nodeTop.SelectSingleNode("Anzeige_Listenname");
            XmlNode nodeShowDate = nodeTop.SelectSingleNode("Anzeige_Datum");
            XmlNode nodeShowTime = nodeTop.SelectSingleNode("Anzeige_Zeit");
            XmlNode nodeShowBattery = nodeTop.SelectSingleNode("Anzeige_Akku");
            XmlNode nodeShowMinimize = nodeTop.SelectSingleNode("Anzeige_Minimieren");
            // "Standard" keeps the form's default background; any other text is passed to
            // GetColor.
            if (nodeBackColor.InnerText != "Standard")
            {
                this.BackColor = ClassAppBase.GetColor(nodeBackColor.InnerText);
            }
            if (nodeShowTop.InnerText == "0")
            {
                this.panelTop.Visible = false;
            }
            else
            {
                this.panelTop.Visible = true;
            }
            if (nodeShowIcon.InnerText == "0")
            {
                this.iconForm.Visible = false;
                this.lbHeader.Left = 0;
            }
            else
            {
                this.iconForm.Visible = true;
            }
            if (nodeShowMaskName.InnerText == "0")
            {
                this.lbHeader.Visible = false;
                this.bShowHeader = false;
            }
            else
            {
                this.lbHeader.Visible = true;
                this.bShowHeader = true;
            }
            // Showing the list name forces the header label visible even when the mask name is
            // hidden.
            if (nodeShowListName.InnerText == "1")
            {
                this.bShowListenname = true;
                this.lbHeader.Visible = true;
            }
            else
            {
                this.bShowListenname = false;
            }
            // Both positions are reset to the base values first, because each call shifts them by
            // the minimize button and battery widths below. Without the reset, repeated calls
            // would push them further right.
            this.lbDateTime.Left = this.iLeft1;
            this.progressBar1.Left = this.iLeft2;
            if (Globals.theApp.bFullScreen)
            {
                if (nodeShowMinimize.InnerText == "0")
                {
                    this.btMin.Visible = false;
                    this.progressBar1.Left += this.btMin.Width;
                    this.lbDateTime.Left += this.btMin.Width;
                }
                else
                {
                    this.btMin.Visible = true;
                }
            }
            // Without the battery bar, the date label moves to the right edge less a margin of 10
            // scaled by fFactorX if the minimize button is hidden, or takes over the battery bar's
            // space otherwise.
            if (nodeShowBattery.InnerText == "0")
            {
                this.progressBar1.Visible = false;
                if (!this.btMin.Visible)
                {
                    this.lbDateTime.Left = (Globals.theApp.iWidth - this.lbDateTime.Width) - ((int)(10f * Globals.theApp.fFactorX));
                }
                else
                {
                    this.lbDateTime.Left += this.progressBar1.Width;
                }
            }
            else
            {
                this.progressBar1.Visible = true;
            }
            // Date adds 2 and time adds 1, so the value runs from 0 to 3 and 0 hides the date
            // label.
            this.iDateTimeVisible = 0;
            if (nodeShowDate.InnerText == "1")
            {
                this.iDateTimeVisible += 2;
            }
            if (nodeShowTime.InnerText == "1")
            {
                this.iDateTimeVisible++;
            }
            if (this.iDateTimeVisible == 0)
            {
                this.lbDateTime.Visible = false;
            }
            else
            {
                this.lbDateTime.Visible = true;
            }
            // The header label stretches up to the next visible element on its right: the date
            // label, or else the battery bar position.
            if (this.lbDateTime.Visible)
            {
                this.lbHeader.Width = this.lbDateTime.Left - this.lbHeader.Left;
            }
            else
            {
                this.lbHeader.Width = this.progressBar1.Left - this.lbHeader.Left;
            }

            XmlNode nodeGrid = nodePreise.SelectSingleNode("Grid");
            XmlNode nodeGridHeight = nodeGrid.SelectSingleNode("Gesamthoehe");

            XmlNode nodeHeaders = nodeGrid.SelectSingleNode("Ueberschriften");
            XmlNode nodeHeaderHeight = nodeHeaders.SelectSingleNode("Hoehe");
            XmlNode nodeHeaderFontSize = nodeHeaders.SelectSingleNode("Schriftgroesse");
            XmlNode nodeHeaderFontColor = nodeHeaders.SelectSingleNode("Schriftfarbe");
            XmlNode nodeHeaderBackColor = nodeHeaders.SelectSingleNode("Hintergrundfarbe");
            XmlNode nodeRows = nodeGrid.SelectSingleNode("Zeilen");
            XmlNode nodeRowCount = nodeRows.SelectSingleNode("Anzahl");
            XmlNode nodeRowHeight = nodeRows.SelectSingleNode("Hoehe");
            XmlNode nodeRowFontSize = nodeRows.SelectSingleNode("Schriftgroesse");
            XmlNode nodeRowFontColor = nodeRows.SelectSingleNode("Schriftfarbe");
            XmlNode nodeRowBackColor = nodeRows.SelectSingleNode("Hintergrundfarbe");
            XmlNode nodeGridLines = nodeRows.SelectSingleNode("Gitter-Anzeige");

            this.gridPrev.Left = 0;
            this.gridPrev.Width = (int)(Globals.theApp.iDefaultWidth * theApp.fFactorX);
            // Heights in the configuration are thousandths of iDefaultHeight, then scaled by
            // fFactorY. For example, iDefaultHeight 320 with Gesamthoehe 250 gives 80, and an
            // fFactorY of 1.5 makes it 120.
            this.gridPrev.Height = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(nodeGridHeight.InnerText) / 1000.0);
            this.gridPrev.Height =(int)(this.gridPrev.Height*this.theApp.fFactorY);
            if (this.panelTop.Visible)
            {
                this.gridPrev.Top = this.panelTop.Height;
            }
            else
            {
                this.gridPrev.Top = 0;
            }
            this.gridPrev.ColumnHeaderHeight =(int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(nodeHeaderHeight.InnerText) / 1000.0);
            this.gridPrev.ColumnHeaderHeight =(int)(this.gridPrev.ColumnHeaderHeight*this.theApp.fFactorY);
            // Configured font sizes are scaled by fFactorFont and then by 0.6. This same formula
            // is used for the header, rows, labels and input fields.
            float size = Globals.theApp.ConvertToInt(nodeHeaderFontSize.InnerText)*Globals.theApp.fFactorFont;
            size=size*0.6f;
            this.gridPrev.HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, size, FontStyle.Bold);
            this.gridPrev.HeaderStyle.ForeColor = ClassAppBase.GetColor(nodeHeaderFontColor.InnerText);
            this.gridPrev.HeaderStyle.BackColor = ClassAppBase.GetColor(nodeHeaderBackColor.InnerText);
            this.gridPrev.HeaderGridLineColor = ClassAppBase.GetColor(nodeHeaderFontColor.InnerText);

            this.gridPrev.Rows.Clear();
            this.gridPrev.RowHeight =(int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(nodeRowHeight.InnerText) / 1000.0);
            this.gridPrev.RowHeight =(int)(this.gridPrev.RowHeight*this.theApp.fFactorY);
            // The number of preview rows comes from Anzahl. ShowPrev fills as many previous
            // records as there are rows.
            for (int i = 0; i < Globals.theApp.ConvertToInt(nodeRowCount.InnerText); i++)
            {
                Row row = new Row();
                row.Height = this.gridPrev.RowHeight;
                this.gridPrev.Rows.Add(row);
            }
            size = Globals.theApp.ConvertToInt(nodeRowFontSize.InnerText)*Globals.theApp.fFactorFont;
            size=size*0.6f;
            this.gridPrev.Font = new Font(Globals.theApp.FontGeneral, size, FontStyle.Bold);
            this.gridPrev.ForeColor = ClassAppBase.GetColor(nodeRowFontColor.InnerText);
            this.gridPrev.AlternatingForeColor = ClassAppBase.GetColor(nodeRowFontColor.InnerText);
            this.gridPrev.BackColor = ClassAppBase.GetColor(nodeRowBackColor.InnerText);
            this.gridPrev.AlternatingBackColor = ClassAppBase.GetColor(nodeRowBackColor.InnerText);
            // "Aus" paints the lines in the row background colour and turns them off. "Spalte"
            // turns grid-wide lines off but keeps per-column lines, which are set for each column
            // further down. Any other value turns all lines on.
            if (nodeGridLines.InnerText == "Aus")
            {
                this.gridPrev.GridLineColor = ClassAppBase.GetColor(nodeRowBackColor.InnerText);
                this.gridPrev.GridLines = false;
            }
            else if (nodeGridLines.InnerText == "Spalte")
            {
                this.gridPrev.GridLineColor = ClassAppBase.GetColor(nodeRowFontColor.InnerText);
                this.gridPrev.GridLines = false;
            }
            else
            {
                this.gridPrev.GridLineColor = ClassAppBase.GetColor(nodeRowFontColor.InnerText);
                this.gridPrev.GridLines = true;
            }
            string gridLines = nodeGridLines.InnerText;
            // Every field except tbEinheit starts on page 0x8000. A field named in the
            // configuration is moved to page 1, 2, 4 or 8 by its Anzeigeebene, and the rest keep
            // 0x8000.
            this.tbHA.Page = 0x8000;
            this.tbHS.Page = 0x8000;
            this.tbGKL.Page = 0x8000;
            this.tbSTKL.Page = 0x8000;
            this.tbPreis.Page = 0x8000;
            this.tbStueck.Page = 0x8000;
            this.tbFm.Page = 0x8000;
            this.tbGesPreis.Page = 0x8000;
            this.gridPrev.Columns.Clear();
            this.node_rundholz_eingabezeilen = nodePreise.SelectSingleNode("Eingabezeilen");
            int tabIndex = 0;
            int top = 0;
            int newHeight = 0;
            this.firstfield = null;
            // The first configured row is special. Its fields become the grid columns and the
            // source of MakePrevString, and its labels are shrunk to nothing because the column
            // headers take their place. Labels are only placed for later rows.
            for (int j = 0; j < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
            {
                XmlNode nodeZeile = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[j];
                if (j == 0)
                {
                    this.node_rundholz_eingabezeilen_zeile_prevfelder = nodeZeile.SelectNodes("Feld");
                }
                XmlNode nodeEbene = nodeZeile.SelectSingleNode("Anzeigeebene");
                XmlNode nodePosition = nodeZeile.SelectSingleNode("Position");
                XmlNode nodeZeilenhoehe = nodeZeile.SelectSingleNode("Zeilenhoehe");
                XmlNodeList list = nodeZeile.SelectNodes("Feld");
                int left = 0;
                // Row height uses the same thousandths-of-default-height scheme as the grid.
                newHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(nodeZeilenhoehe.InnerText) / 1000.0);
                newHeight=(int)(newHeight*Globals.theApp.fFactorY);
                top = this.gridPrev.Bottom;
                int prevHeight = newHeight;
                // A row's top is the grid bottom plus one height for each position before its own.
                // For each position k, the height used is that of the last row in document order
                // whose Position is at most k. For example, Position 3 adds two heights below the
                // grid.
                for (int k = 1; k < Globals.theApp.ConvertToInt(nodePosition.InnerText); k++)
                {
                    for (int m = 0; m < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; m++)
                    {
                        if (Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Position").InnerText) <= k)
                        {
                            prevHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Zeilenhoehe").InnerText) / 1000.0);
                            prevHeight=(int)(prevHeight*Globals.theApp.fFactorY);
                        }
                    }
                    top += prevHeight;
                }
                for (int n = 0; n < list.Count; n++)
                {
                    MyLabel label = null;
                    TextBoxDb textBox = this.tbHA;
                    string name = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectNodes("Feld")[n].SelectSingleNode("Feldname").InnerText;
                    this.GetField(ref label, ref textBox, name);
                    if (j == 0)
                    {
                        Column column = new Column();
                        column.HeaderText = list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                        column.HeaderStyle = "HeaderStyle";

                        // Column width is thousandths of iDefaultWidth, rounded by adding 0.5,
                        // then scaled by fFactorX and also used as the minimum width. For example,
                        // iDefaultWidth 480 and Breite 125 give 60.5, which becomes 60.
                        column.Width = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                        column.Width = column.MinimumWidth =(int)(column.Width*this.theApp.fFactorX);
                        // Positive-integer fields default to right alignment, and all others to
                        // left. A non-empty Ausrichtung of "links", "rechts" or "mittig" overrides
                        // this.
                        if (textBox.DbField.Type == ValidationType.IntegerPositive)
                        {
                            column.Alignment = Alignment.Right;
                        }
                        else
                        {
                            column.Alignment = Alignment.Left;
                        }
                        if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                        {
                            if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            {
                                column.Alignment = Alignment.Left;
                            }
                            else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            {
                                column.Alignment = Alignment.Right;
                            }
                            else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            {
                                column.Alignment = Alignment.Center;
                            }
                        }
                        if (gridLines == "Aus")
                        {
                            column.GridLine = false;
                        }
                        else if (gridLines == "Spalte")
                        {
                            column.GridLine = true;
                        }
                        else if (gridLines == "Zeile")
                        {
                            column.GridLine = false;
                        }
                        else
                        {
                            column.GridLine = true;
                        }
                        this.gridPrev.Columns.Add(column);
                        if (label != null)
                        {
                            label.Bounds = new Rectangle(0, 0, 0, 0);
                        }
                    }
                    // Tab order follows configuration order across all rows, counting up from 0.
                    textBox.TabIndex = tabIndex++;
                    if (label != null)
                    {
                        size = Globals.theApp.ConvertToInt(list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText)*Globals.theApp.fFactorFont;
                        size=size*0.6f;
                        label.Font = new Font(Globals.theApp.FontGeneral, size, FontStyle.Bold);
                        label.ForeColor = label.DisabledForeColor = label.PressedForeColor = ClassAppBase.GetColor(list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                        label.BackColor = label.FocusedBackColor = label.PressedBackColor = ClassAppBase.GetColor(list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                        label.Text = list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                    }
                    size = Globals.theApp.ConvertToInt(list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText)*Globals.theApp.fFactorFont;
                    size=size*0.6f;
                    textBox.Font = new Font(Globals.theApp.FontGeneral, size, FontStyle.Bold);
                    textBox.ForeColor = textBox.DisabledForeColor = ClassAppBase.GetColor(list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
                    if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                    {
                        textBox.BackColor = ClassAppBase.GetColor(list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
                    }
                    if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                    {
                        if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                        {
                            textBox.TextAlign = HorizontalAlignment.Left;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                        {
                            textBox.TextAlign = HorizontalAlignment.Right;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                        {
                            textBox.TextAlign = HorizontalAlignment.Center;
                        }
                    }
                    // Only the exact strings "True" and "False" change Enabled. Any other text
                    // keeps the designer value, where every text box except tbPreis and tbEinheit
                    // is disabled.
                    if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                    {
                        if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                        {
                            textBox.Enabled = true;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                        {
                            textBox.Enabled = false;
                        }
                    }
                    // The Pruefung text chooses the check mode used by Test: "nein", "fix", "frei"
                    // or "einmal" (the last maps to NurMalLeer). An empty or unknown value keeps
                    // the designer setting Nein.
                    if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                    {
                        if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                        {
                            textBox.FieldTest = TestFlags.Nein;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                        {
                            textBox.FieldTest = TestFlags.Fix;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                        {
                            textBox.FieldTest = TestFlags.Frei;
                        }
                        else if (list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                        {
                            textBox.FieldTest = TestFlags.NurMalLeer;
                        }
                    }
                    if (nodeEbene.InnerText == "1")
                    {
                        textBox.Page = 1;
                    }
                    if (nodeEbene.InnerText == "2")
                    {
                        textBox.Page = 2;
                    }
                    if (nodeEbene.InnerText == "3")
                    {
                        textBox.Page = 4;
                    }
                    if (nodeEbene.InnerText == "4")
                    {
                        textBox.Page = 8;
                    }
                    int width = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                    width=(int)(width*Globals.theApp.fFactorX);
                    int fieldWidth = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                    fieldWidth=(int)(fieldWidth*Globals.theApp.fFactorX);
                    // Fields in a row are placed left to right, each label followed by its field,
                    // with widths from Ueberschrift/Breite and Eingabefeld/Breite.
                    if ((label != null) && (j > 0))
                    {
                        label.Bounds = new Rectangle(left, top, width, newHeight);
                        left += width;
                    }
                    textBox.Bounds = new Rectangle(left, top, fieldWidth, newHeight);
                    left += fieldWidth;
                    if ((this.firstfield == null) && textBox.Enabled)
                    {
                        this.firstfield = textBox;
                    }
                    // The grid is narrowed to end at the right edge of the last field of the first
                    // row, so its columns line up with that row.
                    if ((j == 0) && (n == (list.Count - 1)))
                    {
                        this.gridPrev.Width = textBox.Right;
                    }
                }
            }
            // The unit can be focused but not typed into; it only changes through btProFm,
            // btProEinh or FieldEntered.
            this.tbEinheit.Enabled = true;
            this.tbEinheit.ReadOnly = true;
        }

        /// <summary>
        /// Sets the unit to "/fm" and recalculates, so the displayed volume switches to FM and the
        /// total is redone.
        /// </summary>
        private void btProFm_Click(object sender, EventArgs e)
        {
            this.tbEinheit.SetValue("/fm");
            this.Calc("Einheit");
        }

        /// <summary>
        /// Switches to the assortment's own unit, but only when the record has RM above 0. The unit
        /// is "/" plus the tcHS_Einheit entry whose tcHS matches HS, and if several match, the last
        /// one wins. With no match or no RM, the unit stays as it is, but Calc still runs.
        /// </summary>
        private void btProEinh_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToLong(base.Field("RM").lVal) > 0L)
            {
                for (int i = 0; i < Globals.tcHS.Length; i++)
                {
                    if (((Globals.tcHS[i].Trim() == base.Field("HS").GetNoSpacesValue()) && (Globals.tcHS_Einheit[i] != "")))
                    {
                        this.tbEinheit.SetValue("/" + Globals.tcHS_Einheit[i]);
                    }
                }
            }
            this.Calc("Einheit");
        }

        /// <summary>
        /// Confirming the unit field toggles it: "/fm" tries the assortment's unit, and any other
        /// unit goes back to "/fm". Focus then returns to the price.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            if (lastfield == "Einheit")
            {
                if (base.Field("Einheit").GetNoSpacesValue() == "/fm")
                {
                    this.btProEinh_Click(null, null);
                }
                else
                {
                    this.btProFm_Click(null, null);
                }
                this.tbPreis.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the buttons, grid, labels and text boxes with fixed designer sizes and
        /// positions, and wires the button click handlers. Konfig later overrides most sizes,
        /// positions, fonts and colours from the configuration. SetNextEmptyField is switched on
        /// for the base form here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btEnde = new ButtonKeyb();
            this.btAnfang = new ButtonKeyb();
            this.btLoeschen = new ButtonKeyb();
            this.gridPrev = new MyGrid();
            this.lbHA = new MyLabel();
            this.tbHA = new TextBoxDb();
            this.lbHS = new MyLabel();
            this.tbHS = new TextBoxDb();
            this.lbGKL = new MyLabel();
            this.tbGKL = new TextBoxDb();
            this.lbSTKL = new MyLabel();
            this.tbSTKL = new TextBoxDb();
            this.lbPreis = new MyLabel();
            this.tbPreis = new TextBoxDb();
            this.lbEinheit = new MyLabel();
            this.tbEinheit = new TextBoxDb();
            this.lbStueck = new MyLabel();
            this.tbStueck = new TextBoxDb();
            this.lbFm = new MyLabel();
            this.tbFm = new TextBoxDb();
            this.lbGesPreis = new MyLabel();
            this.tbGesPreis = new TextBoxDb();
            this.btProFm = new ButtonKeyb();
            this.btProEinh = new ButtonKeyb();
            base.SuspendLayout();
            this.btEnde.Active = true;
            this.btEnde.DialogResult = DialogResult.OK;
            this.btEnde.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.btEnde.Location = new Point(0xf9, 190);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new Size(0x44, 0x23);
            this.btEnde.Style = 1;
            this.btEnde.TabIndex = 0x6a;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new EventHandler(this.btEnde_Click);
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = DialogResult.OK;
            this.btAnfang.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.btAnfang.Location = new Point(0xf9, 0x95);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new Size(0x44, 0x23);
            this.btAnfang.Style = 1;
            this.btAnfang.TabIndex = 0x69;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new EventHandler(this.btAnfang_Click);
            this.btLoeschen.Active = true;
            this.btLoeschen.DialogResult = DialogResult.OK;
            this.btLoeschen.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.btLoeschen.Location = new Point(0x16, 0x95);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new Size(0x44, 0x23);
            this.btLoeschen.Style = 1;
            this.btLoeschen.TabIndex = 0x67;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.Click += new EventHandler(this.btLoeschen_Click);
            this.gridPrev.ActiveColumnIndex = -1;
            this.gridPrev.ActiveRowIndex = -1;
            this.gridPrev.AllowResize = false;
            this.gridPrev.BackgroundColor = Color.DarkGray;
            this.gridPrev.Enabled = false;
            this.gridPrev.FullRowSelect = true;
            this.gridPrev.HeaderVistaStyle = true;
            this.gridPrev.KeyNavigation = true;
            this.gridPrev.Location = new Point(8, 30);
            this.gridPrev.Name = "gridPrev";
            this.gridPrev.ScrollBars = ScrollBars.None;
            this.gridPrev.SelectionVistaStyle = true;
            this.gridPrev.Size = new Size(430, 0x22);
            this.gridPrev.TabIndex = 0x66;
            this.gridPrev.TouchScrolling = true;
            this.lbHA.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbHA.Enabled = false;
            this.lbHA.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbHA.Location = new Point(5, 2);
            this.lbHA.Name = "lbHA";
            this.lbHA.Size = new Size(0x2b, 0x16);
            this.lbHA.Style = 2;
            this.lbHA.TabIndex = 0x65;
            this.lbHA.Text = "HA";
            this.lbHA.VistaButtonInflate = new Size(0, 0);
            this.tbHA.AfterInputField = null;
            this.tbHA.AutoNext = true;
            this.tbHA.BackColor = SystemColors.Window;
            this.tbHA.Caret = 0;
            this.tbHA.ClipboardEnabled = false;
            this.tbHA.DbField = null;
            this.tbHA.DecimalPlaces = 0;
            this.tbHA.Enabled = false;
            this.tbHA.FieldPreset = false;
            this.tbHA.FieldTest = TestFlags.Nein;
            this.tbHA.FixedEntry = false;
            this.tbHA.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbHA.ForeColor = Color.White;
            this.tbHA.Keyboard = null;
            this.tbHA.Label = null;
            this.tbHA.LengthFieldDecimals = 1;
            this.tbHA.Location = new Point(8, 0x47);
            this.tbHA.Name = "tbHA";
            this.tbHA.Page = 0;
            this.tbHA.Size = new Size(40, 0x19);
            this.tbHA.Style = 1;
            this.tbHA.TabIndex = 100;
            this.tbHA.TabStop = false;
            this.tbHA.ValidateFor = ValidationType.Nothing;
            this.lbHS.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbHS.Enabled = false;
            this.lbHS.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbHS.Location = new Point(0x36, 1);
            this.lbHS.Name = "lbHS";
            this.lbHS.Size = new Size(0x30, 0x16);
            this.lbHS.Style = 2;
            this.lbHS.TabIndex = 0x63;
            this.lbHS.Text = "HS";
            this.lbHS.VistaButtonInflate = new Size(0, 0);
            this.tbHS.AfterInputField = null;
            this.tbHS.AutoNext = true;
            this.tbHS.BackColor = SystemColors.Window;
            this.tbHS.Caret = 0;
            this.tbHS.ClipboardEnabled = false;
            this.tbHS.DbField = null;
            this.tbHS.DecimalPlaces = 0;
            this.tbHS.Enabled = false;
            this.tbHS.FieldPreset = false;
            this.tbHS.FieldTest = TestFlags.Nein;
            this.tbHS.FixedEntry = false;
            this.tbHS.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbHS.ForeColor = Color.White;
            this.tbHS.Keyboard = null;
            this.tbHS.Label = null;
            this.tbHS.LengthFieldDecimals = 1;
            this.tbHS.Location = new Point(0x36, 70);
            this.tbHS.Name = "tbHS";
            this.tbHS.Page = 0;
            this.tbHS.Size = new Size(0x2d, 0x19);
            this.tbHS.Style = 1;
            this.tbHS.TabIndex = 0x62;
            this.tbHS.TabStop = false;
            this.tbHS.ValidateFor = ValidationType.Nothing;
            this.lbGKL.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbGKL.Enabled = false;
            this.lbGKL.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbGKL.Location = new Point(0x6f, 1);
            this.lbGKL.Name = "lbGKL";
            this.lbGKL.Size = new Size(50, 0x16);
            this.lbGKL.Style = 2;
            this.lbGKL.TabIndex = 0x61;
            this.lbGKL.Text = "GKL";
            this.lbGKL.VistaButtonInflate = new Size(0, 0);
            this.tbGKL.AfterInputField = null;
            this.tbGKL.AutoNext = true;
            this.tbGKL.BackColor = SystemColors.Window;
            this.tbGKL.Caret = 0;
            this.tbGKL.ClipboardEnabled = false;
            this.tbGKL.DbField = null;
            this.tbGKL.DecimalPlaces = 0;
            this.tbGKL.Enabled = false;
            this.tbGKL.FieldPreset = false;
            this.tbGKL.FieldTest = TestFlags.Nein;
            this.tbGKL.FixedEntry = false;
            this.tbGKL.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbGKL.ForeColor = Color.White;
            this.tbGKL.Keyboard = null;
            this.tbGKL.Label = null;
            this.tbGKL.LengthFieldDecimals = 1;
            this.tbGKL.Location = new Point(0x6f, 70);
            this.tbGKL.Name = "tbGKL";
            this.tbGKL.Page = 0;
            this.tbGKL.Size = new Size(50, 0x19);
            this.tbGKL.Style = 1;
            this.tbGKL.TabIndex = 0x60;
            this.tbGKL.TabStop = false;
            this.tbGKL.ValidateFor = ValidationType.Nothing;
            this.lbSTKL.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbSTKL.Enabled = false;
            this.lbSTKL.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbSTKL.Location = new Point(0xa7, 2);
            this.lbSTKL.Name = "lbSTKL";
            this.lbSTKL.Size = new Size(0x34, 0x16);
            this.lbSTKL.Style = 2;
            this.lbSTKL.TabIndex = 190;
            this.lbSTKL.Text = "Stkl";
            this.lbSTKL.VistaButtonInflate = new Size(0, 0);
            this.tbSTKL.AfterInputField = null;
            this.tbSTKL.AutoNext = true;
            this.tbSTKL.BackColor = SystemColors.Window;
            this.tbSTKL.Caret = 0;
            this.tbSTKL.ClipboardEnabled = false;
            this.tbSTKL.DbField = null;
            this.tbSTKL.DecimalPlaces = 0;
            this.tbSTKL.Enabled = false;
            this.tbSTKL.FieldPreset = false;
            this.tbSTKL.FieldTest = TestFlags.Nein;
            this.tbSTKL.FixedEntry = false;
            this.tbSTKL.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbSTKL.ForeColor = Color.White;
            this.tbSTKL.Keyboard = null;
            this.tbSTKL.Label = null;
            this.tbSTKL.LengthFieldDecimals = 1;
            this.tbSTKL.Location = new Point(0xa7, 70);
            this.tbSTKL.Name = "tbSTKL";
            this.tbSTKL.Page = 0;
            this.tbSTKL.Size = new Size(0x34, 0x19);
            this.tbSTKL.Style = 1;
            this.tbSTKL.TabIndex = 0xbd;
            this.tbSTKL.TabStop = false;
            this.tbSTKL.ValidateFor = ValidationType.Nothing;
            this.lbPreis.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbPreis.Enabled = false;
            this.lbPreis.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbPreis.Location = new Point(300, 2);
            this.lbPreis.Name = "lbPreis";
            this.lbPreis.Size = new Size(0x3b, 0x16);
            this.lbPreis.Style = 2;
            this.lbPreis.TabIndex = 0xc2;
            this.lbPreis.Text = "Preis";
            this.lbPreis.VistaButtonInflate = new Size(0, 0);
            this.tbPreis.AfterInputField = null;
            this.tbPreis.AutoNext = true;
            this.tbPreis.BackColor = SystemColors.Window;
            this.tbPreis.Caret = 0;
            this.tbPreis.ClipboardEnabled = false;
            this.tbPreis.DbField = null;
            this.tbPreis.DecimalPlaces = 0;
            this.tbPreis.FieldPreset = false;
            this.tbPreis.FieldTest = TestFlags.Nein;
            this.tbPreis.FixedEntry = false;
            this.tbPreis.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbPreis.ForeColor = Color.White;
            this.tbPreis.Keyboard = null;
            this.tbPreis.Label = null;
            this.tbPreis.LengthFieldDecimals = 1;
            this.tbPreis.Location = new Point(300, 70);
            this.tbPreis.Name = "tbPreis";
            this.tbPreis.Page = 0;
            this.tbPreis.Size = new Size(0x3b, 0x19);
            this.tbPreis.Style = 1;
            this.tbPreis.TabIndex = 0xc1;
            this.tbPreis.TabStop = false;
            this.tbPreis.ValidateFor = ValidationType.Nothing;
            this.lbEinheit.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbEinheit.Enabled = false;
            this.lbEinheit.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbEinheit.Location = new Point(0x16d, 2);
            this.lbEinheit.Name = "lbEinheit";
            this.lbEinheit.Size = new Size(0x3b, 0x16);
            this.lbEinheit.Style = 2;
            this.lbEinheit.TabIndex = 0xc4;
            this.lbEinheit.Text = "Einheit";
            this.lbEinheit.VistaButtonInflate = new Size(0, 0);
            this.lbStueck.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbStueck.Enabled = false;
            this.lbStueck.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbStueck.Location = new Point(0x16d, 2);
            this.lbStueck.Name = "lbStueck";
            this.lbStueck.Size = new Size(0x3b, 0x16);
            this.lbStueck.Style = 2;
            this.lbStueck.TabIndex = 0xc4;
            this.lbStueck.Text = "Stueck";
            this.lbStueck.VistaButtonInflate = new Size(0, 0);
            this.tbStueck.AfterInputField = null;
            this.tbStueck.AutoNext = true;
            this.tbStueck.BackColor = SystemColors.Window;
            this.tbStueck.Caret = 0;
            this.tbStueck.ClipboardEnabled = false;
            this.tbStueck.DbField = null;
            this.tbStueck.DecimalPlaces = 0;
            this.tbStueck.Enabled = false;
            this.tbStueck.FieldPreset = false;
            this.tbStueck.FieldTest = TestFlags.Nein;
            this.tbStueck.FixedEntry = false;
            this.tbStueck.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbStueck.ForeColor = Color.White;
            this.tbStueck.Keyboard = null;
            this.tbStueck.Label = null;
            this.tbStueck.LengthFieldDecimals = 1;
            this.tbStueck.Location = new Point(0x16d, 70);
            this.tbStueck.Name = "tbStueck";
            this.tbStueck.Page = 0;
            this.tbStueck.Size = new Size(0x3b, 0x19);
            this.tbStueck.Style = 1;
            this.tbStueck.TabIndex = 0xc3;
            this.tbStueck.TabStop = false;
            this.tbStueck.ValidateFor = ValidationType.Nothing;
            this.lbFm.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbFm.Enabled = false;
            this.lbFm.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbFm.Location = new Point(0x16d, 2);
            this.lbFm.Name = "lbFm";
            this.lbFm.Size = new Size(0x3b, 0x16);
            this.lbFm.Style = 2;
            this.lbFm.TabIndex = 0xc4;
            this.lbFm.Text = "Fm";
            this.lbFm.VistaButtonInflate = new Size(0, 0);
            this.tbFm.AfterInputField = null;
            this.tbFm.AutoNext = true;
            this.tbFm.BackColor = SystemColors.Window;
            this.tbFm.Caret = 0;
            this.tbFm.ClipboardEnabled = false;
            this.tbFm.DbField = null;
            this.tbFm.DecimalPlaces = 0;
            this.tbFm.Enabled = false;
            this.tbFm.FieldPreset = false;
            this.tbFm.FieldTest = TestFlags.Nein;
            this.tbFm.FixedEntry = false;
            this.tbFm.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbFm.ForeColor = Color.White;
            this.tbFm.Keyboard = null;
            this.tbFm.Label = null;
            this.tbFm.LengthFieldDecimals = 1;
            this.tbFm.Location = new Point(0x16d, 70);
            this.tbFm.Name = "tbFm";
            this.tbFm.Page = 0;
            this.tbFm.Size = new Size(0x3b, 0x19);
            this.tbFm.Style = 1;
            this.tbFm.TabIndex = 0xc3;
            this.tbFm.TabStop = false;
            this.tbFm.ValidateFor = ValidationType.Nothing;
            this.lbGesPreis.ButtonStyle = ImageButton.ButtonType.NoImage2;
            this.lbGesPreis.Enabled = false;
            this.lbGesPreis.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.lbGesPreis.Location = new Point(0x16d, 2);
            this.lbGesPreis.Name = "lbGesPreis";
            this.lbGesPreis.Size = new Size(0x3b, 0x16);
            this.lbGesPreis.Style = 2;
            this.lbGesPreis.TabIndex = 0xc4;
            this.lbGesPreis.Text = "GesPreis";
            this.lbGesPreis.VistaButtonInflate = new Size(0, 0);
            this.tbGesPreis.AfterInputField = null;
            this.tbGesPreis.AutoNext = true;
            this.tbGesPreis.BackColor = SystemColors.Window;
            this.tbGesPreis.Caret = 0;
            this.tbGesPreis.ClipboardEnabled = false;
            this.tbGesPreis.DbField = null;
            this.tbGesPreis.DecimalPlaces = 0;
            this.tbGesPreis.Enabled = false;
            this.tbGesPreis.FieldPreset = false;
            this.tbGesPreis.FieldTest = TestFlags.Nein;
            this.tbGesPreis.FixedEntry = false;
            this.tbGesPreis.Font = new Font("Tahoma", 20f, FontStyle.Bold);
            this.tbGesPreis.ForeColor = Color.White;
            this.tbGesPreis.Keyboard = null;
            this.tbGesPreis.Label = null;
            this.tbGesPreis.LengthFieldDecimals = 1;
            this.tbGesPreis.Location = new Point(0x16d, 70);
            this.tbGesPreis.Name = "tbGesPreis";
            this.tbGesPreis.Page = 0;
            this.tbGesPreis.Size = new Size(0x3b, 0x19);
            this.tbGesPreis.Style = 1;
            this.tbGesPreis.TabIndex = 0xc3;
            this.tbGesPreis.TabStop = false;
            this.tbGesPreis.ValidateFor = ValidationType.Nothing;
            this.btProFm.Active = true;
            this.btProFm.DialogResult = DialogResult.OK;
            this.btProFm.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.btProFm.Location = new Point(0x8d, 280);
            this.btProFm.Name = "btProFm";
            this.btProFm.Size = new Size(0x44, 0x23);
            this.btProFm.Style = 1;
            this.btProFm.TabIndex = 0xc5;
            this.btProFm.TabStop = false;
            this.btProFm.Text = "/fm";
            this.btProFm.Click += new EventHandler(this.btProFm_Click);
            this.btProEinh.Active = true;
            this.btProEinh.DialogResult = DialogResult.OK;
            this.btProEinh.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            this.btProEinh.Location = new Point(0xd7, 280);
            this.btProEinh.Name = "btProEinh";
            this.btProEinh.Size = new Size(0x44, 0x23);
            this.btProEinh.Style = 1;
            this.btProEinh.TabIndex = 0xc6;
            this.btProEinh.TabStop = false;
            this.btProEinh.Text = "/einh";
            this.btProEinh.Click += new EventHandler(this.btProEinh_Click);
            base.ClientSize = new Size(0x1d0, 0x193);
            base.Controls.Add(this.btProEinh);
            base.Controls.Add(this.btProFm);
            base.Controls.Add(this.lbGesPreis);
            base.Controls.Add(this.tbGesPreis);
            base.Controls.Add(this.lbFm);
            base.Controls.Add(this.tbFm);
            base.Controls.Add(this.lbStueck);
            base.Controls.Add(this.tbStueck);
            base.Controls.Add(this.lbEinheit);
            base.Controls.Add(this.tbEinheit);
            base.Controls.Add(this.lbPreis);
            base.Controls.Add(this.tbPreis);
            base.Controls.Add(this.lbSTKL);
            base.Controls.Add(this.tbSTKL);
            base.Controls.Add(this.btEnde);
            base.Controls.Add(this.btAnfang);
            base.Controls.Add(this.btLoeschen);
            base.Controls.Add(this.gridPrev);
            base.Controls.Add(this.lbHA);
            base.Controls.Add(this.tbHA);
            base.Controls.Add(this.lbHS);
            base.Controls.Add(this.tbHS);
            base.Controls.Add(this.lbGKL);
            base.Controls.Add(this.tbGKL);
            base.Name = "FormPreise";
            this.SetNextEmptyField = true;
            base.ResumeLayout(false);
        }
    }
}
