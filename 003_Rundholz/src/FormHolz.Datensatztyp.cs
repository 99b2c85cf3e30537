/*
 * Switches the wood entry form between dataset types and walks its records. ChangeDSType resolves
 * the header fields to table offsets, derives type and group from the HS offset, and resets the
 * tree number and pile fields when the type changes to or from 2. It then rebuilds the shared
 * quality-class and stem-class key lists in Globals and moves focus to the central field.
 * SetCentralFieldRund picks DM or FM as the central field from the Schaetz flag. MoveNext and
 * MovePrev refuse to navigate in search or favourites mode; otherwise they save the current record
 * and load the neighbouring one.
 */
using System.ComponentModel;
using System.Drawing;
using Sense;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormHolz : Sense.FormDb
	{
		private void ChangeDSType(bool bCalc)
		{
			//Kopf:
			if ((m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal)) == -1) { m_HA_Offset = 0; }
			// If HS is not found, the code falls back to HS_HAUPT, then to offset 0, so the
			// iHS_Type and iHS_Gruppe lookups below always get an index of at least 0.
			if ((m_HS_Offset = Globals.theApp.HS_Offset(Field("HS").strVal, idType)) == -1) { m_HS_Offset = Globals.theApp.HS_Offset(Field("HS_HAUPT").strVal, idType); }
			if (m_HS_Offset == -1) { m_HS_Offset = 0; }
			// These two offsets may stay -1; only the group-4 branch reads m_STKL_H_Offset.
			m_STKL_P_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_KB, Field("STKL").strVal);
			m_STKL_H_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_H, Field("STKL").strVal);
			if ((m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, Field("ENTR").strVal)) == -1) { m_ENTR_Offset = 0; }

			byte bType = Globals.iHS_Type[m_HS_Offset];
			byte bGruppe = Globals.iHS_Gruppe[m_HS_Offset];
			byte bSchaetz = (byte)Globals.theApp.ConvertToInt(Field("Schaetz").lVal);

			// Skips the rebuild only for type 1 when type, group and Schaetz are all unchanged and
			// HS_HAUPT is filled.
			if (bType == m_bType && bGruppe == m_bGruppe
				&& Field("HS_HAUPT").IsEmpty == false && bSchaetz == m_bSchaetz
				&& bType == 1) { return; }

			if (m_bType == 2 && bType != 2)
			{
				if (bCalc)
				{
					// A stored number below 9999999 is proposed incremented, e.g. 41 gives 42; a
					// null or larger number restarts at 1.
					if (Globals.theApp.lHnrOn != null && Globals.theApp.lHnrOn == 0)
					{
						if (Globals.theApp.lHolznummer != null && Globals.theApp.lHolznummer < 9999999)
						{
							tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
						}
						else
						{ tbHNr.SetValue(1); }
					}
					else
					{ tbHNr.SetValue(0); }

					tbPOLTER.SetValue(0);
				}
			}

			if (m_bType != 2 && bType == 2)
			{
				tbHNr.SetValue(0);
			}

			m_bSchaetz = bSchaetz;

			Field("ID_TYPE").lVal = (long)bType;
			m_bType = bType;
			m_bGruppe = bGruppe;

			// Gueteklassen nach Typ und Gruppe:
			int j = 0;
			// Compacts the matching classes to the front: j never passes i, so a slot is blanked
			// before it is filled. If only entries 0 and 2 match, KB becomes [GKL[0], GKL[2], "
			// ", ...].
			for (int i = 0; i < Globals.tcGKL.Length; i++)
			{
			    if (i < Globals.tcGKL_Haupt.Length) { Globals.tcGKL_Haupt[i] = "   "; }
			    Globals.tcGKL_KB[i] = "   ";
				// Each of the four conditions picks its own per-class flag table, so the same
				// class can be offered or hidden depending on idType and group.
				if (idType == 1 && bGruppe == 7 && Globals.iGKL_IL[i] == 1)
				{
					if (j < Globals.tcGKL_Haupt.Length) {Globals.tcGKL_Haupt[j] = Globals.tcGKL[i];}
					Globals.tcGKL_KB[j++] = Globals.tcGKL[i];
				}
				if (idType == 1 && bGruppe != 7 && Globals.iGKL_R[i] == 1)
				{
					if (j < Globals.tcGKL_Haupt.Length){Globals.tcGKL_Haupt[j] = Globals.tcGKL[i];}
					Globals.tcGKL_KB[j++] = Globals.tcGKL[i];
				}
				if (idType == 2 && bGruppe == 2 && Globals.iGKL_S[i] == 1)
				{
					if (j < Globals.tcGKL_Haupt.Length) {Globals.tcGKL_Haupt[j] = Globals.tcGKL[i];}
					Globals.tcGKL_KB[j++] = Globals.tcGKL[i];
				}
				if (idType == 2 && bGruppe == 8 && Globals.iGKL_LAS[i] == 1)
				{
					if (j < Globals.tcGKL_Haupt.Length) { Globals.tcGKL_Haupt[j] = Globals.tcGKL[i];}
					Globals.tcGKL_KB[j++] = Globals.tcGKL[i];
				}
			}
			if (idType == 1) { Globals.theApp.FillFav(1, Keyboards.keyb_rundfav,this); }
			if (idType == 2) { Globals.theApp.FillFav(2, Keyboards.keyb_rundfav, this); }
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_rund, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_schicht, this);

			// The non-short-circuit & still evaluates both comparisons; the result is the same as
			// &&.
			if (bType == 1 & bGruppe == 4)
			{
				//alle Stammklassen aus <tcSTKL_H> in <tcSTKL_KB> kopieren, um tbSTKL fuer alle anzubieten
				for (int i = 0; i < Globals.tcSTKL.Length; i++)
				{
					Globals.tcSTKL_KB[i] = Globals.tcSTKL_H[i];
				}
				if (m_STKL_H_Offset == -1) { tbSTKL.SetValue(""); }
			}
			else
			{
				//nur Stammklassen der gewaehlten Gruppe in <tcSTKL_KB>
				j = 0;
				int i;
				for (i = 0; i < Globals.tcSTKL.Length; i++)
				{
					if (Globals.bSTKL_Gruppe[i] == bType)
					{
						Globals.tcSTKL_KB[j++] = Globals.tcSTKL[i];
					}
				}
				// Pads the rest of tcSTKL_KB with blanks, up to the length of tcGKL.
				for (i = j; i < Globals.tcGKL.Length; i++)
				{
					Globals.tcSTKL_KB[i] = "   ";
				}
			}

			switch (bType)
			{
				case 1:
					// A new record of type 1 with KLST_N 0 starts with a piece count of 1.
					if (Dataset.Eof && Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0) { tbSTUECK.SetValue(1); }
					SetCentralFieldRund();
					CentralField.Focus();
					break;
				case 2:
					if (Dataset.Eof) { tbSTUECK.SetValue(0); }
					tbFM.Enabled = false;
					tbRM.Focus();
					CentralField = tbRM;
					break;
			}
		}

		private void SetCentralFieldRund()
		{
			// Schaetz 0 means measured: DM is entered and FM is locked. The colours swap when
			// estimating.
			if (Globals.theApp.ConvertToInt(Field("Schaetz").lVal) == 0)
			{
				//=> Messung
				tbFM.ReadOnly = true; tbDM.ReadOnly = false;
				tbHNr.ForeColor = foreHnr; tbDM.ForeColor = foreDm; tbFM.ForeColor = foreFm; tbSTKL.ForeColor = foreStkl;
				tbDM.BackColor = backDm; tbFM.BackColor = backFm; tbSTKL.BackColor = backStkl;
				tbSTKL.Enabled = bStklEnabled;
				if (Dataset.Eof)
				{
					// On a new record, HNR_ON is read again from the header data, and a next tree
					// number is proposed only when the setting changed to 0.
					if (Globals.theApp.lHnrOn != Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal))
					{
						Globals.theApp.lHnrOn = (long)Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal);
						if (Globals.theApp.lHnrOn == 0)
						{
							if (Globals.theApp.lHolznummer != null
								&& Globals.theApp.lHolznummer < 9999999)
							{ tbHNr.SetValue(Globals.theApp.lHolznummer + 1); }
							else
							{ tbHNr.SetValue(1); }
						}
					}
				}
				CentralField = tbDM;
			}
			else
			{
				//=> Schaetzung
				tbFM.ReadOnly = false; tbDM.ReadOnly = true;
				tbSTKL.Enabled = true;
				tbHNr.ForeColor = foreFm; tbDM.ForeColor = foreFm; tbFM.ForeColor = foreDm; tbSTKL.ForeColor = foreDm;
				tbDM.BackColor = backFm; tbFM.BackColor = backDm; tbSTKL.BackColor = backDm;
				if (Dataset.Eof) { Globals.theApp.lHnrOn = 1; tbHNr.SetValue(0); }
				CentralField = tbFM;
			}
			// KLUPPE set to 1 in the config marks the DM field red.
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
			{
				tbDM.BackColor = Color.Red;
			}
			m_bSchaetz = (byte)Globals.theApp.ConvertToInt(Field("Schaetz").lVal);
			Calc("HNr");
		}

		public override void MoveNext()
		{
			if (bSuche == true)
			{
				Globals.theApp.PlayHard(); 
				return;
			}
			if (bFavoriten == true)
			{
				Globals.theApp.PlayHard();
				return;
			}
			if (Dataset.Eof == false)
			{
				btEnter.Focus();
				// If CleanKlst returns true, the cursor steps back first, so that Read and
				// MoveNext start from the record before.
				if (CleanKlst())
				{
					Dataset.MovePrev();
				}
				Read();
				Dataset.MoveNext();
				ShowPrev();
				// At the end of the dataset, SetDatBuf prepares an empty buffer instead of reading
				// a record.
				if (Dataset.Eof)
				{
					SetDatBuf();
				}
				else
				{
					Read();
				}
			}
		}

		public override void MovePrev()
		{
			if (bSuche == true)
			{
				Globals.theApp.PlayHard(); 
				return;
			}
			if (bFavoriten == true)
			{
				Globals.theApp.PlayHard();
				return;
			}
			if (Dataset.Bof == false)
			{
				CleanKlst();
				Dataset.MovePrev();
				ShowPrev();
				Read();
			}
		}
	}
}
