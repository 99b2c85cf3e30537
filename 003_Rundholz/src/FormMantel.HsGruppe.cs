/*
 * Resolves the form's HA and ENTR text offsets, finds the group of the HS_HAUPT entry, and
 * rebuilds the shared Globals keyboard arrays only when that group differs from the cached
 * m_bGruppe. The rebuild fills tcGKL_Haupt and tcGKL_KB from tcGKL and tcSTKL_KB from the STKL
 * tables, then refreshes the form's keyboards. Group 7 filters tcGKL by iGKL_IL and other groups
 * by iGKL_R. Group 4 copies tcSTKL_H whole, while other groups keep only the bSTKL_Gruppe entries.
 */
using global::Sense;
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Serialization;
using global::System.Runtime.Serialization.Json;
using global::System.Text;
using global::System.Threading;
using global::System.Windows.Forms;
using global::System.Xml;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	public partial class FormMantel : FormDb
	{
		private void ChangeHSGruppe()
		{
			this.m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, base.Field("HA").strVal);
			// A text that is not found (-1) falls back to offset 0, the first entry.
			if (this.m_HA_Offset == -1)
			{
				this.m_HA_Offset = 0L;
			}
			this.m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, base.Field("ENTR").strVal);
			if (this.m_ENTR_Offset == -1)
			{
				this.m_ENTR_Offset = 0;
			}
			int iHS_Index = 0;
			// There is no break, so the last matching type-1 entry wins; with no match, index 0 is
			// used.
			for (int i = 0; i < Globals.tcHS.Length; i++)
			{
				if (Globals.tcHS[i].Trim() == base.Field("HS_HAUPT").GetNoSpacesValue() && Globals.iHS_Type[i] == 1)
				{
					iHS_Index = i;
				}
			}
			byte bGruppe = Globals.iHS_Gruppe[iHS_Index];
			// Returning when the group is unchanged avoids rebuilding and refilling the keyboards
			// on every call.
			if (bGruppe == this.m_bGruppe)
			{
				return;
			}
			this.m_bGruppe = bGruppe;
			int iKB_Index = 0;
			// Each slot is blanked to three spaces before matches are packed from index 0, and
			// tcGKL_Haupt only takes matches that fit its shorter length. For example, matches at
			// j=2 and j=5 land in slots 0 and 1.
			for (int j = 0; j < Globals.tcGKL.Length; j++)
			{
				if (j < Globals.tcGKL_Haupt.Length)
				{
					Globals.tcGKL_Haupt[j] = "   ";
				}
				Globals.tcGKL_KB[j] = "   ";
				if (bGruppe == 7 && Globals.iGKL_IL[j] == 1)
				{
					if (iKB_Index < Globals.tcGKL_Haupt.Length)
					{
						Globals.tcGKL_Haupt[iKB_Index] = Globals.tcGKL[j];
					}
					Globals.tcGKL_KB[iKB_Index++] = Globals.tcGKL[j];
				}
				if (bGruppe != 7 && Globals.iGKL_R[j] == 1)
				{
					if (iKB_Index < Globals.tcGKL_Haupt.Length)
					{
						Globals.tcGKL_Haupt[iKB_Index] = Globals.tcGKL[j];
					}
					Globals.tcGKL_KB[iKB_Index++] = Globals.tcGKL[j];
				}
			}
			Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_mantel, this);
			if (bGruppe == 4)
			{
				for (int k = 0; k < Globals.tcSTKL.Length; k++)
				{
					Globals.tcSTKL_KB[k] = Globals.tcSTKL_H[k];
				}
				// A STKL value that is not in tcSTKL_H is cleared.
				if (Globals.theApp.TextOffset(Globals.tcSTKL_H, base.Field("STKL").strVal) == -1)
				{
					this.tbSTKL.SetValue("");
				}
			}
			else
			{
				iKB_Index = 0;
				for (int l = 0; l < Globals.tcSTKL.Length; l++)
				{
					if (Globals.bSTKL_Gruppe[l] == 1)
					{
						Globals.tcSTKL_KB[iKB_Index++] = Globals.tcSTKL[l];
					}
				}
				// Slots after the packed entries are emptied so no entries from an earlier group
				// remain.
				for (int m = iKB_Index; m < Globals.tcSTKL.Length; m++)
				{
					Globals.tcSTKL_KB[m] = "";
				}
			}
		}
	}
}
