/*
 * Builds the stacked-wood table in gridSchichtholz and keeps a sorted section table for the
 * evaluation form. InsertSchicht queries the current file's type-2 wood rows through the extra
 * filter strWhereSchicht and prices each row, either from the row's own Preis or from
 * dsPreisdaten. It then writes one grid line per row, with subtotals at GKL, HS and HA breaks and
 * a file total at the end. The field dPreisSchicht gets the summed price, and m_bInsertSchicht is
 * set after filling. InsertHoeheProz merges a row into the dsSektionsdaten table by its
 * HA/HS/GKL/STKL key, or inserts it so that the padded-key order is kept.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Resco.Controls.SmartGrid;

using Sense;


namespace Rundholz
{
    public partial class FormEvalDisp : FormKeyb
    {
        /// <summary>
        /// Fills gridSchichtholz from scratch, so any earlier lines are removed before the query
        /// runs. The group-break logic below reads rows by index, so it needs the rows ordered by
        /// HA, HS and GKL, which both branches provide.
        /// </summary>
        private void InsertSchicht()
        {
            ((Resco.Controls.SmartGrid.SmartGrid)gridSchichtholz).Rows.Clear();

            // At a setting of 1 or below, identical keys are collapsed into one summed row with
            // Preis fixed at 0. The POLTER and Einht_RM columns don't exist in this branch, but
            // they are only read when Preis is above 0, which never happens here.
            if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) <= 1)
                Globals.theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, sum(RM) as RM, sum(FM) as FM, 0 as Preis from "
                    + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2"
                    + strWhereSchicht
                    + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
            else
            {
                // Unpriced rows are still grouped, now also by unit and price. POLTER is a zero
                // column so that detail rows with a pile number can be added into the same table
                // afterwards.
                Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as POLTER, sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM, Preis from "
                + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is null"
                + Globals.theApp.formEvalDisp.strWhereSchicht 
                + " group by HA, HS, GKL, STKL, Einht_RM, Preis order by HA, HS, GKL, STKL, Einht_RM, Preis");

                // Priced rows are fetched one by one, with no grouping, into the dsManteldaten
                // table, so that each keeps its own pile number, unit and price.
                Globals.theApp.dsManteldaten.ExecSql("select POLTER, STUECK, HA, HS, GKL, STKL, Einht_RM, RM, FM, Preis from "
                + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is not null"
                + Globals.theApp.formEvalDisp.strWhereSchicht );

                // Appends every priced detail row to the grouped result table, mapping STUECK onto
                // the STK column of the first query. After this, the table mixes grouped unpriced
                // rows and single priced rows.
                for(int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
                {
                    DataRow theRow;
                    theRow = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();

                    theRow["POLTER"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["POLTER"];
                    theRow["STK"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
                    theRow["HA"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
                    theRow["HS"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
                    theRow["GKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
                    theRow["STKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
                    theRow["Einht_RM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Einht_RM"];
                    theRow["RM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["RM"];
                    theRow["FM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
                    theRow["Preis"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];

                    GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(theRow);        
                }

                // Sorting the DefaultView does not reorder the Rows collection that the loop below
                // indexes, so the sorted view is turned into a table and the rows are rebuilt from
                // it.
                GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc, Einht_RM asc";

                // ToTable takes a snapshot before the Clear on the next line; without it, clearing
                // would also empty the sorted data.
                DataTable dt = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();
                GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow theNewRow = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
                    
                    // Copies column by column by position, which works because ToTable keeps the
                    // source table's columns in the same order.
                    for (int j = 0; j < theNewRow.ItemArray.Length; j++)
                    {
                        theNewRow[j] = dt.Rows[i].ItemArray[j];
                    }

                    GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(theNewRow);
                }
            }

            // Running sums for three nested levels: SO closes at a GKL change, HS at an HS change
            // and HA at an HA change. An outer break also closes the inner levels.
            long lStkHAgut = 0;
            long lStkSOgut = 0;
            long lStkHSgut = 0;

            double dRmHAgut = 0;
            double dRmSOgut = 0;
            double dRmHSgut = 0;

            double dFmHAgut = 0;
            double dFmSOgut = 0;
            double dFmHSgut = 0;

            double dPreisHAgut = 0;
            double dPreisSOgut = 0;
            double dPreisHSgut = 0;

            // Shared field for the file's total price. It is reset here because the loop only adds
            // to it.
            dPreisSchicht = 0;



            for(int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; i++)
            {
                // The defaults give price 0 per fm and a label showing the piece count, which is
                // what the row keeps if neither the row nor the price list supplies a price.
                double dPreis = 0;
                string strEinht = "/fm";
                string strPolternr = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]).ToString();

                // Only rows from the detail query carry a positive Preis. They take their unit
                // from Einht_RM and show "PNr:" plus the pile number instead of the piece count.
                if(Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) > 0)
                {
                    // Preis is stored in hundredths, so for example 4550 becomes 45.5.
                    dPreis = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) / 100;
                    strEinht = "/" + GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Einht_RM"];
                    strPolternr = "PNr:" + GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["POLTER"];
                }

                // The price list is scanned from its first record for every row that has no price.
                // The scan stops at the first record matching all four keys, compared after
                // trimming.
                if (dPreis == 0)
                {
                    Globals.theApp.dsPreisdaten.MoveFirst();
                    while (!Globals.theApp.dsPreisdaten.Eof)
                    {
                        if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() && Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() && Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim())
                        {
                            // On a match the unit comes from the price list, so it decides below
                            // whether RM or FM is the basis. If no record matches, the price stays
                            // 0.
                            dPreis = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
                            strEinht = Globals.theApp.dsPreisdaten.Load("Einheit").GetNoSpacesValue();
                            break;
                        }
                        Globals.theApp.dsPreisdaten.MoveNext();
                    }
                }

                double dPreisPos;
                // Any unit other than "/fm" is priced on RM. The volume is divided by 100, so for
                // example a price of 45.5 and RM 1200 gives 546.
                if (strEinht != "/fm")
                {
                    dPreisPos = dPreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]) / 100;
                }
                else
                {
                    dPreisPos = dPreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / 100;
                }

                // Writes the position line. The "-" in the fifth column marks it as a single
                // position rather than a subtotal.
                PrintSchicht(strPolternr, 
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "-", 
                    Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]), 
                    Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]),
                    dPreisPos, gridSchichtholz);

                // Every row is added to all three levels at once; the resets below decide which
                // sums start over.
                lStkHAgut += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dRmHAgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
                dFmHAgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                dPreisHAgut += dPreisPos;
                lStkSOgut += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dRmSOgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
                dFmSOgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                dPreisSOgut += dPreisPos;
                lStkHSgut += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dRmHSgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
                dFmHSgut += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                dPreisHSgut += dPreisPos;
                // Only prices are summed into the file total here; the piece and volume totals
                // come from fields this method does not change.
                dPreisSchicht += dPreisPos;

                bool bPrintHS = false;
                bool bPrintSO = false;
                bool bPrintHA = false;


                // Breaks are found by comparing the trimmed keys with the next row. A change in
                // STKL alone causes no subtotal.
                if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count - 1)
                {
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
                    {
                        bPrintHA = bPrintSO = bPrintHS = true;
                    }
                    // An HS change closes the HS and GKL levels but not HA. HA is still closed if
                    // the HA check above already fired.
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
                    {
                        bPrintHS = bPrintSO = true;
                    }
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
                    {
                        bPrintSO = true;
                    }
                }
                else
                {
                    // The last row closes every open level so that the final subtotals are
                    // printed.
                    bPrintHA = bPrintSO = bPrintHS = true;
                }


                // A GKL subtotal is skipped when its FM sum equals this row's FM, as happens when
                // the group holds a single row, because it would repeat the position line.
                if (bPrintSO && dFmSOgut != Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]))
                {
                    PrintSchicht(lStkSOgut.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "", dRmSOgut, dFmSOgut, dPreisSOgut, gridSchichtholz);
                }
                if (bPrintHS)
                {
                    PrintSchicht(lStkHSgut.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), "", "", dRmHSgut, dFmHSgut, dPreisHSgut, gridSchichtholz);
                }
                // An HA subtotal is skipped when it equals the HS subtotal just printed in FM, as
                // happens when the HA has only one HS group.
                if (bPrintHA && dFmHAgut != dFmHSgut)
                {
                    PrintSchicht(lStkHAgut.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), "", "", "", dRmHAgut, dFmHAgut, dPreisHAgut, gridSchichtholz);
                }



                // Resets run after printing and widen from inner to outer, so each level starts
                // empty for the next group.
                if (bPrintSO)
                {
                    lStkSOgut = 0;
                    dRmSOgut = 0;
                    dFmSOgut = 0;
                    dPreisSOgut = 0;
                }
                if (bPrintHS)
                {
                    lStkSOgut = lStkHSgut = 0;
                    dRmSOgut = dRmHSgut = 0;
                    dFmSOgut = dFmHSgut = 0;
                    dPreisSOgut = dPreisHSgut = 0;
                }
                if (bPrintHA)
                {
                    lStkSOgut = lStkHSgut = lStkHAgut = 0;
                    dRmSOgut = dRmHSgut = dRmHAgut = 0;
                    dFmSOgut = dFmHSgut = dFmHAgut = 0;
                    dPreisSOgut = dPreisHSgut = dPreisHAgut = 0;
                }

            }


            // Prints the file total from the fields lStkSchicht, dRmSchicht and dFmSchicht as they
            // stand. RM and FM are multiplied by 100 to match the scale of the row values passed
            // above.
            PrintSchicht(lStkSchicht.ToString(), "", "", "", "", dRmSchicht * 100, dFmSchicht * 100, dPreisSchicht, gridSchichtholz);


            // Marks the stacked-wood grid as filled.
            m_bInsertSchicht = true;
            (gridSchichtholz).Refresh();
        }



        /// <summary>
        /// Merges a row into the section table. An existing entry with the same HA/HS/GKL/STKL gets
        /// STK, RM and FM added to it; otherwise the row is inserted in key order. The row must be
        /// a detached row of this table, because Rows.InsertAt and Rows.Add throw for a row that
        /// belongs to another table or is already added.
        /// </summary>
        private void InsertHoeheProz(DataRow row)
        {
            bool bFound = false;
            // The first entry whose trimmed keys all match takes the row's values, and the search
            // stops there.
            for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
            {
                if (row["HA"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim() &&
                    row["HS"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim() &&
                    row["GKL"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
                    row["STKL"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString().Trim())
                {
                    // Values are summed as long integers, so any fractional part is lost in the
                    // conversion.
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]) + Globals.theApp.ConvertToLong(row["STK"]);
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]) + Globals.theApp.ConvertToLong(row["RM"]);
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]) + Globals.theApp.ConvertToLong(row["FM"]);
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                // The sort key pads each field, untrimmed, to at least three characters on the
                // left, for example "1","2","3","4" giving "1  2  3  4  ". Longer fields are not
                // cut, so they shift the fields after them.
                string strvVergl1 = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}", row["HA"].ToString(), row["HS"].ToString(), row["GKL"].ToString(), row["STKL"].ToString());
                for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
                {
                    string strvVergl2 = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}", GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString());

                    // Inserts in front of the first entry whose key sorts after the new one
                    // (culture-aware CompareTo), which keeps a table that is already in order
                    // still in order.
                    if (strvVergl1.CompareTo(strvVergl2) < 0)
                    {
                        GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.InsertAt(row, i);
                        bFound = true;
                        break;
                    }
                }

                //bei der letzten Sektion
                if (!bFound)
                {
                    // No entry sorts after the row, so it goes at the end.
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Add(row);
                }
            }
        }
    }
}
