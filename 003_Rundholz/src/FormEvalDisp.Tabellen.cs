/*
 * Fills and formats the evaluation grids of the form. The Print methods each turn one group of
 * values into a formatted grid row. The CustomizeCell handlers give a subtotal style to rows whose
 * finer key columns are blank. InsertLang fills gridRundholz: it loads grouped volume rows into a
 * shared dataset table, adding individually priced rows outside the simple view. It then prices
 * each row and walks the sorted rows, writing a detail line and a subtotal line whenever a
 * grouping key changes. The setting ANSICHT_VORSCHAU is read for every row and decides what the
 * last value column shows; volumes arrive in hundredths and are divided by 100 for display.
 */
using System;
using System.Data;
using System.Drawing;
using Resco.Controls.SmartGrid;
using Sense;

namespace Rundholz
{
	  public partial class FormEvalDisp : FormKeyb
		{
		/// <summary>
		/// Subtotal rows leave their finer key columns empty, so the first blank column among 1, 2,
		/// 3 and 7 picks the subtotal level style; 7 is the last column PrintSchicht writes (STKL).
		/// Only detail rows with all these columns filled reach the PNr: check.
		/// </summary>
		private void gridSchichtholz_CustomizeCell(object sender, CustomizeCellEventArgs e)
		{
			if (e.Cell.Header == false)
			{
				if (e.Cell.Row.StringData[1] == "")
				{
					e.Cell.Style = gridSchichtholz.SummeStyle1;
				}
				else if (e.Cell.Row.StringData[2] == "")
				{
					e.Cell.Style = gridSchichtholz.SummeStyle2;
				}
				else if (e.Cell.Row.StringData[3] == "")
				{
					e.Cell.Style = gridSchichtholz.SummeStyle3;
				}
				else if (e.Cell.Row.StringData[7] == "")
				{
					e.Cell.Style = gridSchichtholz.SummeStyle4;
				}
				else if (e.Cell.Text.Contains("PNr:") &&
				    Globals.theApp.orientation == ClassAppBase.Orientation.Portrait)
				{
					// In portrait layout a line break after PNr: and a font at 70% of the first
					// subtotal font's size make the text fit the narrower column; a new Style
					// object is assigned first, so setting its Font leaves the shared SummeStyle
					// objects unchanged.
					string s = e.Cell.Text;
					e.Cell.Text = s.Replace("PNr:", "PNr:\n");
					e.Cell.Style = new Resco.Controls.SmartGrid.Style();
					e.Cell.Style.Font = new Font(gridSchichtholz.SummeStyle1.Font.Name, gridSchichtholz.SummeStyle1.Font.Size * 0.7f,
																				 gridSchichtholz.SummeStyle1.Font.Style);
				}
			}
		}

		/// <summary>
		/// Same subtotal styling as for gridSchichtholz, but rows from PrintMantel have no count
		/// column, so the key columns tested start at index 0.
		/// </summary>
		private void gridMantelvermessung_CustomizeCell(object sender, CustomizeCellEventArgs e)
		{
			if (e.Cell.Header == false)
			{
				if (e.Cell.Row.StringData[0] == "")
				{
					e.Cell.Style = gridMantelvermessung.SummeStyle1;
				}
				else if (e.Cell.Row.StringData[1] == "")
				{
					e.Cell.Style = gridMantelvermessung.SummeStyle2;
				}
				else if (e.Cell.Row.StringData[2] == "")
				{
					e.Cell.Style = gridMantelvermessung.SummeStyle3;
				}
				else if (e.Cell.Row.StringData[3] == "")
				{
					e.Cell.Style = gridMantelvermessung.SummeStyle4;
				}
			}
		}

		/// <summary>
		/// Rows from PrintHoehe hold the count in column 0 and only three key columns are tested,
		/// giving three subtotal levels.
		/// </summary>
		private void gridHoehenvermessung_CustomizeCell(object sender, CustomizeCellEventArgs e)
		{
			if (e.Cell.Header == false)
			{
				if (e.Cell.Row.StringData[1] == "")
				{
					e.Cell.Style = gridHoehenvermessung.SummeStyle1;
				}
				else if (e.Cell.Row.StringData[2] == "")
				{
					e.Cell.Style = gridHoehenvermessung.SummeStyle2;
				}
				else if (e.Cell.Row.StringData[3] == "")
				{
					e.Cell.Style = gridHoehenvermessung.SummeStyle3;
				}
			}
		}

		/// <summary>
		/// Adds one row of 7 strings to tb: count, four keys, volume and a last column chosen by
		/// ANSICHT_VORSCHAU. dFm is in hundredths, so 250 shows as 2.50. Mode 1 shows dFm /
		/// dFmRund; since InsertLang passes dFmRund * 100 for the grand total, this is a percent
		/// share, e.g. 250 / 10 = 25.00. Mode 2 shows dPreis as given, mode 3 shows dPreis * 100 /
		/// dFm as price per volume unit, and any other value leaves the column blank.
		/// </summary>
		private void PrintRund(string strStk, string strHa, string strHs, string strGkl, string strStkl, double dFm, double dPreis,MyGrid tb)
		{
			string[] s;
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
			{
				// The {0,6:0.00} format right-aligns to a width of six with two decimals, so
				// numbers line up in the column.
				s = new string[7] {strStk,strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dFm / dFmRund))};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
			{
				s = new string[7] {strStk,strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",dPreis)};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3)
			{
				s = new string[7] {strStk,strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dPreis * 100 / dFm))};
			}
			else
			{
				s = new string[7] {strStk,strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 ""};
			}
			Resco.Controls.SmartGrid.Row row1 = new Resco.Controls.SmartGrid.Row(s);
			row1.Height = tb.RowHeight;
			tb.Rows.Add(row1);
		}

		/// <summary>
		/// Builds 8 columns: RM goes to column 4 and stays blank when dRm is 0 instead of showing
		/// 0.00, and STKL moves to the last column, which the gridSchichtholz styling tests. Mode 1
		/// relates dFm to dFmSchicht, and mode 3 divides the price by dRm rather than dFm.
		/// </summary>
		private void PrintSchicht(string strStk, string strHa, string strHs, string strGkl, string strStkl, double dRm, double dFm, double dPreis, MyGrid tb)
		{
			string[] s;
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
			{
				s = new string[8] {strStk,strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dFm / dFmSchicht)),
													 strStkl};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
			{
				s = new string[8] {strStk,strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",dPreis),
													 strStkl};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3)
			{
				s = new string[8] {strStk,strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dPreis * 100 / dRm)),
													 strStkl};
			}
			else
			{
				s = new string[8] {strStk,strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 "",
													 strStkl};
			}
			Resco.Controls.SmartGrid.Row row1 = new Resco.Controls.SmartGrid.Row(s);
			row1.Height = tb.RowHeight;
			tb.Rows.Add(row1);
		}

		/// <summary>
		/// Like PrintRund without a count column, giving 6 columns; mode 1 relates dFm to
		/// dFmMantel.
		/// </summary>
		private void PrintMantel(string strHa, string strHs, string strGkl, string strStkl, double dFm, double dPreis, MyGrid tb)
		{
			string[] s;
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
			{
				s = new string[6] {strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dFm /
													 dFmMantel))};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
			{
				s = new string[6] {strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",dPreis)};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3)
			{
				s = new string[6] {strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dPreis * 100 / dFm))};
			}
			else
			{
				s = new string[6] {strHa,strHs,strGkl,strStkl,String.Format("{0,6:0.00}",dFm / 100),
													 ""};
			}
			Resco.Controls.SmartGrid.Row row1 = new Resco.Controls.SmartGrid.Row(s);
			row1.Height = tb.RowHeight;
			tb.Rows.Add(row1);
		}

		/// <summary>
		/// The count comes in as a number and is turned into text here; RM handling and the mode 3
		/// division by dRm follow PrintSchicht, while mode 1 relates dFm to dFmHoehe.
		/// </summary>
		private void PrintHoehe(long lStk, string strHa, string strHs, string strGkl, string strStkl, double dRm, double dFm, double dPreis, MyGrid tb)
		{
			string[] s;
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1)
			{
				s = new string[7] {lStk.ToString(),strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dFm / dFmHoehe))};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2)
			{
				s = new string[7] {lStk.ToString(),strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",dPreis)};
			}
			else if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3)
			{
				s = new string[7] {lStk.ToString(),strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 String.Format("{0,6:0.00}",(dPreis * 100 / dRm))};
			}
			else
			{
				s = new string[7] {lStk.ToString(),strHa,strHs,strGkl,dRm == 0 ? "" : String.Format("{0,6:0.00}",(dRm / 100)),String.Format("{0,6:0.00}",dFm / 100),
													 ""};
			}
			Resco.Controls.SmartGrid.Row row1 = new Resco.Controls.SmartGrid.Row(s);
			row1.Height = tb.RowHeight;
			tb.Rows.Add(row1);
		}

		/// <summary>
		/// Rebuilds gridRundholz from scratch. Rows must end up ordered by HA, HS, GKL, STKL,
		/// because the group-break logic below compares each row only with the next one.
		/// </summary>
		private void InsertLang()
		{
			gridRundholz.Rows.Clear();
			// Modes 0 and 1 use one grouped query with Preis fixed to 0, so every row is priced
			// from dsPreisdaten below. Only pieces with KLST_N below 2 or null add to the count,
			// while FM sums all pieces.
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) <= 1)
			{
				Globals.theApp.dsHolzdaten.ExecSql("select sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, HA, HS, GKL, STKL, sum(FM) as FM, 0 as Preis" +
																	 " from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1" + strWhereRund +
																	 " group by HA, HS, GKL, STKL" +
																	 " order by HA, HS, GKL, STKL");

			}
			else
			{
				// Other modes split the data: rows without their own Preis are grouped as above,
				// and rows with a Preis are fetched one by one so each keeps its HNr and price.
				// HNr and RM are selected as zero so the grouped table has the columns the copied
				// rows fill.
				Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as HNr, sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, HA, HS, GKL, STKL, sum(0) as RM, sum(FM) as FM, Preis" +
																	 " from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is null" +
																	 strWhereRund +
																	 " group by HA, HS, GKL, STKL, Preis" +
																	 " order by HA, HS, GKL, STKL, Preis");
				Globals.theApp.dsManteldaten.ExecSql("select HNr, STUECK, HA, HS, GKL, STKL, FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is not null" +
																		 strWhereRund);

				// Appends each individually priced row to the grouped table, copying STUECK into
				// STK; these counts are taken as stored.
				for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
				{
					DataRow dr = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
					dr["HNr"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HNr"];
					dr["STK"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
					dr["HA"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
					dr["HS"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
					dr["GKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
					dr["STKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
					dr["FM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
					dr["Preis"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];
					GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(dr);
				}

				// DefaultView.Sort orders only the view, not Rows, and the loop below walks Rows
				// by index. So the sorted view is copied out with ToTable, the table is cleared,
				// and the rows are written back in sorted order.
				GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc";
				DataTable dt = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();
				GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dr = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
					// Copying by position relies on ToTable keeping the column order of the source
					// table.
					for (int j = 0; j < dr.ItemArray.Length; j++) { dr[j] = dt.Rows[i].ItemArray[j]; }								
					GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(dr);
				}

			}

			// Each of these sums covers a different level: the ...Ha sums cover the current GKL
			// group, the ...Gkl sums the current HS group and the ...Hs sums the current HA group.
			// The dRm sums collect prices, not RM.
			long lStkHa = 0;
			long lStkHs = 0;
			long lStkGkl = 0;

			double dFmHa = 0;
			double dFmHs = 0;
			double dFmGkl = 0;

			double dRmHa = 0;
			double dRmHs = 0;
			double dRmGkl = 0;

			// dPreisRund is a field; it is reset here so that afterwards it holds the price total
			// of this build.
			dPreisRund = 0.0;

			for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; i++)
			{			
				double dPreis = 0;
				string sStk = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]).ToString();
				// A row with its own positive Preis shows Nr: plus its HNr in place of the count.
				// Preis is stored in hundredths, so 4500 becomes 45.00.
				if (Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) > 0)
				{
					dPreis = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) / 100;
					sStk = "Nr:" + GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HNr"].ToString();
				}

				if (dPreis == 0)
				{
					// The cursor is rewound for every row because the previous search left it at a
					// match or at the end. The first record whose four keys match gives the unit
					// price; when no record matches, the price stays 0 and the row adds 0 to every
					// price sum.
					Globals.theApp.dsPreisdaten.MoveFirst();
					while (!Globals.theApp.dsPreisdaten.Eof)
					{
						if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim())
						{													
							dPreis = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
							break;
						}						
						Globals.theApp.dsPreisdaten.MoveNext();
					}
				}

				// FM is in hundredths: a price of 45.00 with FM 250 gives 45.00 * 250 / 100 =
				// 112.50.
				double dPreisSumme = dPreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / 100;

				PrintRund(sStk,
									GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
									GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
									GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(),
									GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString(),									
									Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]),
									dPreisSumme, gridRundholz);

				lStkHa += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
				dFmHa += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
				dRmHa += dPreisSumme;

				lStkHs += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
				dFmHs += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
				dRmHs += dPreisSumme;

				lStkGkl += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
				dFmGkl += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
				dRmGkl += dPreisSumme;

				dPreisRund += dPreisSumme; 

				bool bLastHa, bLastHs, bLastGkl;
				bLastHa = bLastHs = bLastGkl = false;

				// A change in HA also closes the HS and GKL groups, and a change in HS closes the
				// GKL group; the last row closes every level. Keys are trimmed so padding
				// differences do not split a group.
				if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count - 1)
				{
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() !=
							GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
					{
						bLastHa = bLastHs = bLastGkl = true;
					}
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() !=
							GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
					{
						bLastHs = bLastGkl = true;						
					}
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() !=
																GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
					{
						bLastGkl = true;						
					}

				}
				else
				{
					bLastHa = true;
					bLastHs = true;
					bLastGkl = true;
				}

				// The GKL subtotal leaves STKL blank, which gives the row its subtotal form, and
				// it uses the sums of the group just finished.
				if (bLastGkl)
				{
					PrintRund(lStkHa.ToString(),
										GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
										GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
										GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(),
										"",									
										dFmHa,
										dRmHa, gridRundholz);
				}
				
				if (bLastHs)
				{
					// Equal volume sums skip the HS subtotal. This is the case when the HS group
					// held only the GKL group just closed, whose line it would repeat.
					if (dFmGkl != dFmHa)
					{
						PrintRund(lStkGkl.ToString(),
											GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
											GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
											"", 
											"",											
											dFmGkl,
											dRmGkl, gridRundholz);
					}					
				}
				
				if (bLastHa)
				{
					// The same check one level up: the HA subtotal is skipped when its volume
					// equals that of the HS group just closed.
					if (dFmHs != dFmGkl)
					{
						PrintRund(lStkHs.ToString(),
											GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
											"", 
											"", 
											"", 											
											dFmHs,
											dRmHs, gridRundholz);
					}
				}
			
				// Resets run only after all subtotal lines are written; a break at one level also
				// clears the sums of the levels inside it.
				if (bLastGkl)
				{
					lStkHa = 0;
					dFmHa = 0;
					dRmHa = 0;
				}
				if (bLastHs)
				{
					lStkGkl = lStkHa = 0;
					dFmGkl = dFmHa = 0;
					dRmGkl = dRmHa = 0;
				}
				if (bLastHa)
				{
					lStkHa = lStkHs = lStkGkl = 0;
					dFmHa = dFmHs = dFmGkl = 0;
					dRmHa = dRmHs = dRmGkl = 0;
				}

			}

			// The grand total uses lStkRund and dFmRund, which are not summed in this method.
			// dFmRund is multiplied by 100 to match the hundredths that PrintRund divides by, so
			// in mode 1 this row shows 100.00.
			PrintRund(lStkRund.ToString(),
								"", "","","",												
								dFmRund * 100, dPreisRund, gridRundholz);

			// m_bInsertLang records that the list has been built.
			m_bInsertLang = true;
			gridRundholz.Refresh();
		}
	}
}
