/*
 * Builds the height-measurement grid for the current file from section rows of type 2 (ID_TYPE =
 * 2) that pass the filter in strWhereHoehe. Rows whose volume is split by percentage over several
 * HA or GKL values are broken into one row per HA/GKL pair and handed to InsertHoeheProz. Rows
 * with no split are summed by the grouped query into the dsSektionsdaten table. A second pass over
 * that table looks up a unit price for each row and prints it. It then prints subtotals whenever
 * HA, HS or GKL changes, and finishes with a grand total row before marking the height data as
 * present.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Sense;
using Resco.Controls.SmartGrid;


namespace Rundholz
{
	public partial class FormEvalDisp :  FormKeyb
	{
		/// <summary>
		/// Fills gridHoehenvermessung from scratch and sets dPreisHoehe and m_bInsertHoehe as side
		/// effects. The second pass reads the dsSektionsdaten table, so the split rows must be
		/// added by InsertHoeheProz before that loop starts.
		/// </summary>
		private void InsertHoehe()
		{
			// Clearing first means that calling this again rebuilds the grid and does not append a
			// second copy.
			this.gridHoehenvermessung.Rows.Clear ();

			SektionsdatenDataset dsData = new SektionsdatenDataset();
			// The split rows are read into the temporary table SV_TEMP, which is removed from the
			// shared dataset once the split loop is done.
			dsData.TableName = "SV_TEMP";
			
			// Selects only rows where at least one of HA_Proz and GKL_Proz is not 100, so these
			// rows need splitting. They are read one at a time in identity order.
			dsData.ExecSql("select * from Sektionsdaten where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereHoehe + " AND (HA_Proz <> 100 OR GKL_Proz <> 100) order by identity_id");
			
			// Puts the unsplit rows (both percentages exactly 100) into the dsSektionsdaten table,
			// summing pieces, RM and FM for each HA, HS, GKL, STKL combination. The ORDER BY keeps
			// rows with equal HA, HS and GKL next to each other, and the subtotal logic below
			// depends on that.
			Globals.theApp.dsSektionsdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, sum(RM) as RM, sum(FM) as FM from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereHoehe + " AND HA_Proz = 100 AND GKL_Proz = 100 group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");

			DataRow r;
			
			// These hold how much of the current source row has already gone to split rows, so the
			// remainder row can take the rest.
			long lStk;
			long lRm;
			long lFm;

			while (!dsData.Eof)
			{
				// Reset for each source row, because the remainder is worked out per row.
				lStk = 0;
				lRm = 0;
				lFm = 0;

				// 1. Gradlinigkeitsklasse
				if (Globals.theApp.ConvertToInt(dsData.Load("GKL2_Proz").lVal) > 0)
				{
					// Each split row is a new row of the dsSektionsdaten table's schema. It is
					// created here and handed to InsertHoeheProz.
					r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

					r["HA"] = dsData.Load("HA").GetNoSpacesValue();
					r["HS"] = dsData.Load("HS").GetNoSpacesValue();
					r["GKL"] = dsData.Load("GKL2").GetNoSpacesValue();
					r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
					// A share is the source value times the HA percentage times the GKL
					// percentage, divided by 10000, with the fraction cut off. For example, 10
					// pieces at HA_Proz 70 and GKL2_Proz 30 give 10*70*30/10000 = 2.1, so 2. The
					// truncated value is written to the row and also added to the running total.
					lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
					lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
					lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
					
					// The row is handed on with HA from the source row and GKL2 as its
					// straightness class.
					InsertHoeheProz(r);

				}

				// 2. Gradlinigkeitsklasse
				if (Globals.theApp.ConvertToInt(dsData.Load("GKL3_Proz").lVal) > 0)
				{
					r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

					r["HA"] = dsData.Load("HA").GetNoSpacesValue();
					r["HS"] = dsData.Load("HS").GetNoSpacesValue();
					r["GKL"] = dsData.Load("GKL3").GetNoSpacesValue();
					r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
					lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
					lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
					lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						
					InsertHoeheProz(r);
				}

				// 2. HA
				if (Globals.theApp.ConvertToInt(dsData.Load("HA2_Proz").lVal) > 0)
				{
					// The second HA takes its own percentage HA2_Proz. It is paired first with the
					// main GKL and its GKL_Proz, then with GKL2 and GKL3 if they are present.
					r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

					r["HA"] = dsData.Load("HA2").GetNoSpacesValue();
					r["HS"] = dsData.Load("HS").GetNoSpacesValue();
					r["GKL"] = dsData.Load("GKL").GetNoSpacesValue();
					r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
					// This uses HA2_Proz times GKL_Proz, not HA_Proz, so every HA/GKL pair gets
					// the product of its own two percentages.
					lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					
					InsertHoeheProz(r);
				

					// 1. Gradlinigkeitsklasse
					if (Globals.theApp.ConvertToInt(dsData.Load("GKL2_Proz").lVal) > 0)
					{
						// Nested so that the GKL2 and GKL3 splits of the second HA are made only
						// when HA2_Proz is above zero.
						r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

						r["HA"] = dsData.Load("HA2").GetNoSpacesValue();
						r["HS"] = dsData.Load("HS").GetNoSpacesValue();
						r["GKL"] = dsData.Load("GKL2").GetNoSpacesValue();
						r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
						lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						
						InsertHoeheProz(r);
					}


					// 2. Gradlinigkeitsklasse
					if (Globals.theApp.ConvertToInt(dsData.Load("GKL3_Proz").lVal) > 0)
					{
						r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

						r["HA"] = dsData.Load("HA2").GetNoSpacesValue();
						r["HS"] = dsData.Load("HS").GetNoSpacesValue();
						r["GKL"] = dsData.Load("GKL3").GetNoSpacesValue();
						r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
						lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						
						InsertHoeheProz(r);
					}
				
				}

				// 3. HA
				if (Globals.theApp.ConvertToInt(dsData.Load("HA3_Proz").lVal) > 0)
				{
					// The third HA follows the same pattern as the second, with HA3 and HA3_Proz.
					r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

					r["HA"] = dsData.Load("HA3").GetNoSpacesValue();
					r["HS"] = dsData.Load("HS").GetNoSpacesValue();
					r["GKL"] = dsData.Load("GKL").GetNoSpacesValue();
					r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
					lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL_Proz").lVal) / 10000)));
					
					InsertHoeheProz(r);
				

					// 1. Gradlinigkeitsklasse
					if (Globals.theApp.ConvertToInt(dsData.Load("GKL2_Proz").lVal) > 0)
					{
						r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

						r["HA"] = dsData.Load("HA3").GetNoSpacesValue();
						r["HS"] = dsData.Load("HS").GetNoSpacesValue();
						r["GKL"] = dsData.Load("GKL2").GetNoSpacesValue();
						r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
						lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL2_Proz").lVal) / 10000)));
						
						InsertHoeheProz(r);
					}


					// 2. Gradlinigkeitsklasse
					if (Globals.theApp.ConvertToInt(dsData.Load("GKL3_Proz").lVal) > 0)
					{
						r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

						r["HA"] = dsData.Load("HA3").GetNoSpacesValue();
						r["HS"] = dsData.Load("HS").GetNoSpacesValue();
						r["GKL"] = dsData.Load("GKL3").GetNoSpacesValue();
						r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
						lStk += (int)(r["STK"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						lRm += (int)(r["RM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						lFm += (int)(r["FM"] = ((int)(Globals.theApp.ConvertToDouble (dsData.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsData.Load("GKL3_Proz").lVal) / 10000)));
						
						InsertHoeheProz(r);
					}
				
				}

				// The remainder row for the main HA with the main GKL is always added. It takes
				// whatever the split rows above did not, so the parts of each source row add up to
				// its original totals.
				r = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

				r["HA"] = dsData.Load("HA").GetNoSpacesValue();
				r["HS"] = dsData.Load("HS").GetNoSpacesValue();
				r["GKL"] = dsData.Load("GKL").GetNoSpacesValue();
				r["STKL"] = dsData.Load("STKL").GetNoSpacesValue();
				// Subtracting the truncated shares also puts all rounding loss into this row. For
				// example, 10 pieces split as 2 (HA/GKL2) and 1 (HA2/GKL) leave 7 here, even if
				// the exact shares add up to more.
				r["STK"] = (Globals.theApp.ConvertToLong(dsData.Load("STUECK").lVal) - lStk);
				r["RM"] = (Globals.theApp.ConvertToLong(dsData.Load("RM").lVal) - lRm);
				r["FM"] = (Globals.theApp.ConvertToLong(dsData.Load("FM").lVal) - lFm);
				
				InsertHoeheProz(r);
			

			
				// Moves the SV_TEMP cursor on. The loop ends when Eof is reached after the last
				// split row.
				dsData.MoveNext ();
			}

			// Temporäre Tabelle wieder entfernen
			GlobalsDb.mydataset.Tables.Remove("SV_TEMP");


			// Summenzeilen
			long lStkHaSum = 0;
			// Three levels of subtotals, going by the reset rules below. The *HaSum values cover
			// one HA/HS/GKL group and reset when any of the three changes. The *HaGklSum values
			// cover one HA/HS group. The *GklSum values cover one HA.
			long lStkHaGklSum = 0;
			long lStkGklSum = 0;
			double dRmHaSum = 0;
			double dRmHaGklSum = 0;
			double dRmGklSum = 0;
			double dFmHaSum = 0;
			double dFmHaGklSum = 0;
			double dFmGklSum = 0;

			double dRmPreisHaSum = 0;
			double dRmPreisHaGklSum = 0;
			double dRmPreisGklSum = 0;

			// The grand total price is built up from nothing on every call, so a repeated call
			// does not double it.
			dPreisHoehe = 0;

			// Walks the combined table (grouped rows plus split rows) in the order it now has. It
			// prints each row and then any subtotals that end with it.
			for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
			{
				double dEinzelpreis = 0;
				// If no price row matches, the price stays 0 and the unit stays "/fm", so the row
				// is still printed, with a price of 0.
				string strEinheit = "/fm";
				if (dEinzelpreis == 0)
				{
					// Each row scans the whole price table from the start. The first row whose HA,
					// HS, GKL and STKL all match, after trimming, wins.
					Globals.theApp.dsPreisdaten.MoveFirst();
					while (!Globals.theApp.dsPreisdaten.Eof)
					{
						if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim() && 
							Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim() && 
							Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString().Trim())
						{
							// The stored price is divided by 100. For example, a Preis of 4500
							// becomes 45.0.
							dEinzelpreis = Globals.theApp.ConvertToDouble (Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
							strEinheit = Globals.theApp.dsPreisdaten.Load("Einheit").GetNoSpacesValue();
							break;
						}
						Globals.theApp.dsPreisdaten.MoveNext();
					}
				}

				double dEinzelpreis2Zeile = 0;
				// Any unit other than "/fm" prices the row by RM; "/fm" prices it by FM. The
				// volume is divided by 100, so 45.0 times an FM of 1250 gives 562.5.
				if (strEinheit != "/fm")
				{
					dEinzelpreis2Zeile = dEinzelpreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]) / 100;
				}
				else
				{
					dEinzelpreis2Zeile = dEinzelpreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]) / 100;
				}

				// Druck der Datenzeilen ... Aufruf der Funktion die die Grids formatiert
				PrintHoehe (Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]),
					GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(),
					GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(),
					GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(),
					GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString(),
					Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]),
					Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]),
					dEinzelpreis2Zeile,
					gridHoehenvermessung);

				// Zeilensummen berechten
				lStkHaSum += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
				dRmHaSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
				dFmHaSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
				dRmPreisHaSum += dEinzelpreis2Zeile;

				// The same row values go into all three subtotal levels at once. Each level
				// differs only in when it is printed and reset.
				lStkHaGklSum += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
				dRmHaGklSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
				dFmHaGklSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
				dRmPreisHaGklSum += dEinzelpreis2Zeile;

				// dPreisHoehe is never reset inside the loop, so it becomes the price over all
				// rows.
				lStkGklSum += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
				dRmGklSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
				dFmGklSum += Globals.theApp.ConvertToDouble (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
				dRmPreisGklSum += dEinzelpreis2Zeile;
				dPreisHoehe += dEinzelpreis2Zeile;


				// Each flag marks that a subtotal level ends after this row.
				bool bGkl = false;		// Summenzeile 1. Gkl-Klasse im Los
				bool bHa = false;		// Summenzeile HA im Los
				bool bSort = false;		// Summenzeile Sorte im Los

				// A subtotal ends when the next row differs. The last row has no next row, so all
				// three levels end there.
				if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count-1)
				{
					// A change of HA ends all three levels.
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i+1]["HA"].ToString().Trim())
					{
						bGkl = true;
						bSort = true;
						bHa = true;
					}
					// A change of HS ends the HA/HS group and the HA/HS/GKL group, but not the HA
					// total.
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i+1]["HS"].ToString().Trim())
					{
						bHa = true;
						bSort = true;
					}
					// A change of GKL ends only the innermost group.
					if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i+1]["GKL"].ToString().Trim())
					{
						bSort = true;
					}
				}
				else
				{
					// On the last row every level is printed and reset, so no partial subtotal is
					// left unprinted.
					bGkl = true;
					bHa = true;
					bSort = true;
				}
				
				// The GKL subtotal is skipped when its FM equals the current row's FM. This is
				// usually the case when the group has only one row, whose detail line already
				// shows the same figures.
				if (bSort && dFmHaSum != Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]))
				{
					PrintHoehe(lStkHaSum, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(),
						GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(),
						GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(), "",
						dRmHaSum, dFmHaSum, dRmPreisHaSum, gridHoehenvermessung);
				}


				// The HS subtotal is printed whenever its group ends, with GKL and STKL left
				// blank.
				if (bHa)
				{
					PrintHoehe(lStkHaGklSum, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(),
						GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(), "", "",
						dRmHaGklSum, dFmHaGklSum, dRmPreisHaGklSum, gridHoehenvermessung);
				}
				// The HA subtotal is printed only when its FM differs from the HS subtotal just
				// printed. Otherwise it would repeat it for an HA that has a single HS.
				if (bGkl && dFmGklSum != dFmHaGklSum)
				{
					PrintHoehe(lStkGklSum, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(),
						"", "", "",
						dRmGklSum, dFmGklSum, dRmPreisGklSum, gridHoehenvermessung);
				}

				
				// Summenvariablen für das nächste Los auf Null setzen
				if (bSort)
				{
					// Clearing the innermost sums only after printing keeps the next group's
					// totals separate.
					lStkHaSum = 0;
					dRmHaSum = 0;
					dFmHaSum = 0;
					dRmPreisHaSum = 0;
				}
				if (bHa)
				{
					// Ending an HS group also clears the inner GKL sums, since a new HS starts new
					// GKL groups as well.
					lStkHaGklSum = lStkHaSum = 0;
					dRmHaGklSum = dRmHaSum = 0;
					dFmHaGklSum = dFmHaSum = 0;
					dRmPreisHaGklSum = dRmPreisHaSum = 0;
				}
				if (bGkl)
				{
					// Ending an HA clears all three levels.
					lStkGklSum = lStkHaGklSum = lStkHaSum = 0;
					dRmPreisGklSum = dRmGklSum = dRmHaGklSum = dRmHaSum = 0;
					dFmGklSum = dFmHaGklSum = dFmHaSum = 0;
					dRmPreisHaGklSum = dRmPreisHaSum = 0;
				}
				
			}

			// The grand total row takes its pieces, RM and FM from the fields lStkHoehe, dRmHoehe
			// and dFmHoehe, with RM and FM multiplied by 100. Its price is dPreisHoehe, summed
			// above.
			PrintHoehe(lStkHoehe, "", "", "", "", dRmHoehe*100, dFmHoehe*100, dPreisHoehe, gridHoehenvermessung);
			
			// Variable setzen das Daten in Hoehenvermessung vorhanden sind
			m_bInsertHoehe = true;

			
			// Refresh is called once, after all detail and subtotal rows are in place.
			this.gridHoehenvermessung.Refresh();
		
		}
	}
}
