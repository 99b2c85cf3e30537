/*
 * Builds the shell-measurement grid as a report with control breaks. InsertMantel asks the
 * shell-data set for volume grouped and sorted by HA, HS, GKL and STKL. For each grouped row it
 * looks up a price in the price data set and prints a detail line. It then prints subtotals
 * whenever GKL, HS or HA changes in the next row, and a grand total at the end. The sort order
 * from the query is what makes the break detection correct, and the price cursor is shared and
 * rewound for every row.
 */
using System;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;


namespace Rundholz
{
    public partial class FormEvalDisp : FormKeyb
    {
        private void InsertMantel()
        {
            // Clearing first stops repeated calls from appending a second copy of the report below
            // the old one.
            gridMantelvermessung.Rows.Clear();

            // strWhereMantel is joined straight after the ID_TYPE condition, so it must be empty
            // or begin with its own conjunction. The ORDER BY must match the break checks further
            // down: rows with the same HA, HS and GKL have to be next to each other.
            Globals.theApp.dsManteldaten.ExecSql("select HA, HS, GKL, STKL, sum (STUECK_GES) as STK, sum(FM_GES) as FM " +
                                                   "from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" +
                                                   strWhereMantel + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");

            // Three levels of running totals: Diameter for GKL within HS, Group for HS within HA,
            // and Header for HA.
            long lSumStkHeader = 0, lSumStkGroup = 0, lSumStkDiameter = 0;
            double dSumFmHeader = 0, dSumFmGroup = 0, dSumFmDiameter = 0;
            double dSumPriceFmHeader = 0, dSumPriceFmGroup = 0, dSumPriceFmDiameter = 0;

            // dPreisMantel sums the price of every row in this run, so it is reset before the
            // loop.
            dPreisMantel = 0;

            for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
            {
                double dPrice = 0;
                if (dPrice == 0)
                {
                    // The price cursor is left either on the previous match or at Eof, so it is
                    // rewound before each lookup.
                    Globals.theApp.dsPreisdaten.MoveFirst();
                    while (!Globals.theApp.dsPreisdaten.Eof)
                    {
                        // A price row matches only when all four keys match after spaces are
                        // removed. If none matches, the loop runs to Eof and dPrice stays 0.
                        if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"].ToString().Trim())
                        {
                            // The stored price is divided by 100, so an lVal of 4550 gives 45.50.
                            dPrice = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100.0;
                            break;
                        }
                        else
                            Globals.theApp.dsPreisdaten.MoveNext();
                    }
                }
                // Example: a price of 45.50 and FM of 2.0 give 45.50 × 2.0 / 100 = 0.91.
                double dPriceFm = dPrice * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]) / 100.0;
                PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(), 
                            GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(), 
                            GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString(), 
                            GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"].ToString(),
                            Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]), 
                            dPriceFm, gridMantelvermessung);
               
                // Each row adds to all three levels, so a higher level always includes everything
                // in the levels below it.
                lSumStkDiameter += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
                dSumFmDiameter += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
                dSumPriceFmDiameter += dPriceFm;
                lSumStkGroup += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
                dSumFmGroup += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
                dSumPriceFmGroup += dPriceFm;
                lSumStkHeader += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
                dSumFmHeader += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
                dSumPriceFmHeader += dPriceFm;

                dPreisMantel += dPriceFm;

                bool bDiameter = false;
                bool bGroup = false;
                bool bHeader = false;

                // Comparing with the next row finds where each group ends. A change in HA closes
                // all three levels, a change in HS closes Group and Diameter, and a change in GKL
                // closes only Diameter.
                if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count - 1)
                {
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
                        bHeader = bGroup = bDiameter = true;
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
                        bGroup = bDiameter = true;
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
                        bDiameter = true;
                }
                else
                {
                    // The last row has no next row, so it closes every open level.
                    bHeader = bGroup = bDiameter = true;
                }

                if (bDiameter)
                {
                    PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(),
                                GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(), 
                                GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString(), "",
                                dSumFmDiameter, dSumPriceFmDiameter, gridMantelvermessung);
                }
                // A Group subtotal is skipped when it equals the Diameter subtotal just printed.
                // For rows (A,1,2), (A,1,2), (A,1,3), (B,…): after the third row, Diameter A/1/3
                // prints, Group A/1 prints because its FM also holds GKL 2, and Header A is
                // skipped because it equals Group.
                if (bGroup && dSumFmGroup != dSumFmDiameter)
                {
                    PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(),
                                GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(), "", "",
                                    dSumFmGroup, dSumPriceFmGroup, gridMantelvermessung);
                }
                // For the same reason, a Header subtotal appears only when the HA value has more
                // than the volume of its last HS group.
                if (bHeader && dSumFmHeader != dSumFmGroup)
                {
                    PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(), "", "", "",
                                    dSumFmHeader, dSumPriceFmHeader, gridMantelvermessung);
                }

                if (bDiameter)
                {
                    lSumStkDiameter = 0; dSumFmDiameter = 0;
                    dSumPriceFmDiameter = 0;
                }
                // Resets run only after all subtotals have printed, because the equality checks
                // above compare the totals from before the reset.
                if (bGroup)
                {
                    lSumStkGroup = lSumStkDiameter = 0; dSumFmGroup = dSumFmDiameter = 0;
                    dSumPriceFmGroup = dSumPriceFmDiameter = 0;
                }
                if (bHeader)
                {
                    long lZero = 0;
                    lSumStkDiameter = lSumStkGroup = lSumStkHeader = lZero;
                    double dZero = 0;
                    dSumFmDiameter = dSumFmGroup = dSumFmHeader = dZero;
                    dSumPriceFmDiameter = dSumPriceFmGroup = dSumPriceFmHeader = dZero;
                }

            }
            // The grand-total line has all keys empty and uses dFmMantel scaled by 100 together
            // with the price accumulated over all rows.
            PrintMantel("", "", "", "", dFmMantel * 100.0, dPreisMantel, gridMantelvermessung);
            // The flag records that the grid now holds the report for the current filter.
            m_bInsertMantel = true;
            gridMantelvermessung.Refresh();
        }

    }
}
