/*
 * Adds the backup, page navigation, save and keyboard handling to the height form. Navigation
 * reads the XML input-row configuration, where each "Zeile" node has an "Anzeigeebene" page
 * number; id_Seite picks the page and ShowFocused finds its first enabled field. timerSave_Tick
 * does the save. Depending on global settings, it either writes section lengths into the form's
 * dataset and leaves for a follow-up form, or rebuilds the ID_TYPE = 1 section rows of the current
 * Polter (and Los) and copies measured values over from rows parked under ID_TYPE = 99. The
 * plus/minus buttons and AfterSetKeyboard/ShowPageEx set on-screen keys to suit the active field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormHoeheBer : FormDb
	{
		#region Datensicherung
        /// <summary>
        /// After a yes answer, runs Sichern(false, "") and then reloads the open datasets. Each
        /// Index is read before the backup and written back after the reloads, so every dataset is
        /// put back on the same row position.
        /// </summary>
        private void btDatensicherung_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
				// dsKopfdaten is not reset below, but its position is still saved and restored
				// along with the others.
				int index_Kopfdaten = Globals.theApp.dsKopfdaten.Index;
				int index_Polter = Globals.theApp.dsPolterdaten.Index;
				int index_Los = Globals.theApp.dsLosdaten.Index;
				int index_Waldort = Globals.theApp.dsWaldortdaten.Index;
				int index_Vorbel = Globals.theApp.dsVorbeldaten.Index;
				int index_BData = Dataset.Index;
                Globals.theApp.Sichern(false, "");

                // All reloads filter on the current id_File. Vorbeldaten and this form's Dataset
                // are also limited to ID_TYPE = 2, and Dataset further to the current lPolter.
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);

				Globals.theApp.dsKopfdaten.Index = index_Kopfdaten;
				Globals.theApp.dsPolterdaten.Index = index_Polter;
				Globals.theApp.dsLosdaten.Index = index_Los;
				Globals.theApp.dsWaldortdaten.Index = index_Waldort;
				Globals.theApp.dsVorbeldaten.Index = index_Vorbel;
				Dataset.Index = index_BData;
            }
        }
		#endregion 
	
		/// <summary>
		/// Scans every configured row for a Feld whose Feldname equals fieldname, sets id_Seite to
		/// that row's page and calls ShowFocused(false), which sets up the page without moving
		/// focus. It stops at the first match; with no match id_Seite stays unchanged.
		/// </summary>
		private void FindSeite(string fieldname)
		{
			for(int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				System.Xml.XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				System.Xml.XmlNode node_anzeigeebene = node_zeile.SelectSingleNode("Anzeigeebene");
				System.Xml.XmlNodeList node_felder = node_zeile.SelectNodes("Feld");
				
				for(int j = 0; j < node_felder.Count; j ++)
				{
					if (fieldname == node_felder[j].SelectSingleNode("Feldname").InnerText)
					{
						id_Seite = Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText);
						ShowFocused(false);
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Maps the Page bit value to a page number, so 1, 2, 4, 8, 16 and 32 give pages 1 to 6;
		/// for example Page == 8 gives id_Seite = 4. Any other value leaves id_Seite as it was.
		/// KonfigEbene runs before base.ShowPage.
		/// </summary>
		public override void ShowPage()
		{
			if(Page == 1)
				id_Seite = 1;
			if(Page == 2)
				id_Seite = 2;
			if(Page == 4)
				id_Seite = 3;
			if(Page == 8)
				id_Seite = 4;
			if(Page == 16)
				id_Seite = 5;
			if(Page == 32)
				id_Seite = 6;

            KonfigEbene();
			base.ShowPage();
		}
		
		/// <summary>
		/// Calls KonfigEbene for id_Seite, then walks the rows of that page and their fields in
		/// configuration order. It returns at the first field whose textbox is enabled, focusing it
		/// only when focus is true, so at most one field gets focus. Every configured Feldname on
		/// the page must resolve to a textbox through GetField, since textbox is used without a
		/// null check.
		/// </summary>
		private void ShowFocused(bool focus)
		{
            KonfigEbene();
			for(int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				System.Xml.XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				System.Xml.XmlNode node_anzeigeebene = node_zeile.SelectSingleNode("Anzeigeebene");
				
				if (Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText) == id_Seite)
				{
					System.Xml.XmlNodeList node_felder = node_zeile.SelectNodes("Feld");
					
					for(int j = 0; j < node_felder.Count; j ++)
					{
						TextBoxDb textbox = null;
						MyLabel label = null;
						string fieldname = node_felder[j].SelectSingleNode("Feldname").InnerText;
				
						GetField(ref label, ref textbox, fieldname);
						if(textbox.Enabled)
						{
							if (focus)
								textbox.Focus();
							return;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the highest Anzeigeebene over all rows, never less than 1. Rows on pages 1, 3
		/// and 2 give 3; no rows give 1.
		/// </summary>
		private int iSeiten()
		{
			int seiten = 1;
			for(int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				System.Xml.XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				System.Xml.XmlNode node_anzeigeebene = node_zeile.SelectSingleNode("Anzeigeebene");
				
				if (Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText) > seiten)
					seiten = Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText);
			}
			return seiten;
		}
		
		/// <summary>
		/// Moves forward one page until iSeiten() is reached. On the last page it calls PlayHard
		/// and stays, but still puts focus back on the first enabled field.
		/// </summary>
		public override void MoveNext()
		{
			if(id_Seite < iSeiten())
			{
				id_Seite = id_Seite + 1;
				ShowFocused(true);
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused(true);
			}
		}
		
		/// <summary>
		/// Mirror of MoveNext with page 1 as the lower bound.
		/// </summary>
		public override void MovePrev()
		{
			if(id_Seite > 1)
			{
				id_Seite = id_Seite - 1;
				ShowFocused(true);
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused(true);
			}
		}

		/// <summary>
		/// The timer is switched off first, so each enabling produces one save run. The run is
		/// dropped if this form is no longer the active form.
		/// </summary>
		private void timerSave_Tick(object sender, EventArgs e)
		{
			timerSave.Enabled = false;
			if(Globals.theApp.activeForm != this)
				return;
			// With iSV_zuerst == 2, SEKT_LANG is written into every non-B section row of the
			// current Polter. LANG_Bv and LANG_Bh are divided by 10 with integer division and
			// written into the "B vorne" and "B hinten" rows; LANG_Bv = 35 gives 3.
			if(Globals.theApp.iSV_zuerst == 2)
			{
				// The three values are taken from the form's fields before Dataset is reset to all
				// rows of the file.
				int iSEKT_LANG = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal);
				int iLANG_Bv = Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal);
				int iLANG_Bh = Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal);
				
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
				// The filter covers only the file, so the Polter check happens per row. Rows are
				// inspected with Load; only rows that change get Read, are modified and stored
				// with SaveDsNoUpdate. Update after the loop commits them together.
				while(!Dataset.Eof)
				{
					if (Dataset.Load("POLTER").lVal == Globals.theApp.lPolter)
					{
						// Indexes the first character of TEIL, so TEIL must not be empty here.
						// Rows starting with 'B' are skipped and handled by the two exact matches
						// below.
						if (Dataset.Load("TEIL").GetFormatedValue()[0] != 'B')
						{
							Dataset.Read();
							Dataset.Field("SEKT_LANG").lVal = iSEKT_LANG;
							Dataset.SaveDsNoUpdate();
						}
					
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "B vorne")
						{
							Dataset.Read();
							Dataset.Field("SEKT_LANG").lVal = iLANG_Bv / 10;	
							Dataset.SaveDsNoUpdate();
						}
						
						if(Dataset.Load("TEIL").GetNoSpacesValue() == "B hinten")
						{
							Dataset.Read();
							Dataset.Field("SEKT_LANG").lVal = iLANG_Bh / 10;	
							Dataset.SaveDsNoUpdate();
						}
					}
					
					Dataset.MoveNext();
				}
				Dataset.Update();
				
				// With iSV_stkl == 1, looks for ID_TYPE = 3 rows of the current Polter, and also
				// of the Los unless bPolterListe is set. With no such rows the user picks from
				// three buttons. With existing rows the choice is taken from them: an empty STUECK
				// gives No, a filled one Yes.
				if(Globals.theApp.iSV_stkl == 1)
				{
					DialogResult dlgresult = DialogResult.Cancel;
					if(Globals.bPolterListe)
						Dataset.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
					else
						Dataset.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
					if(Dataset.Eof)
					{
						dlgresult = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Sektionsauswahl", "Stärkeklassenverteilung erfassen?"), Globals.theApp.GetKonfigString("Sektionsauswahl", "Stück"), Globals.theApp.GetKonfigString("Sektionsauswahl", "Prozent"), Globals.theApp.GetKonfigString("Allgemein", "NEIN"), 3);
					}
					else
					{
						if(Dataset.Load("STUECK").IsEmpty)
							dlgresult = DialogResult.No;
						else
							dlgresult = DialogResult.Yes;
					}
					// Yes and No both open formStklVerteilung, with Hilf set to 1 or 2, and end
					// the tick. Cancel deletes the ID_TYPE = 3 rows and goes on. Any other result
					// skips all three branches.
					if(dlgresult == DialogResult.Yes)
					{
						Globals.theApp.formStklVerteilung.Hilf = 1;
						Globals.theApp.SwitchToForm(Globals.theApp.formStklVerteilung);
						return;
					}
					else if(dlgresult == DialogResult.No)
					{
						Globals.theApp.formStklVerteilung.Hilf = 2;
						Globals.theApp.SwitchToForm(Globals.theApp.formStklVerteilung);
						return;
					}
					else if(dlgresult == DialogResult.Cancel)
					{
						if(Globals.bPolterListe)
							Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
						else
							Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter  + " AND LOS = " + Globals.theApp.lLos);
					}
				} 
				
				// This path ends by switching to FormSelHoehe; the section rebuild below is never
				// reached from it.
				if(Globals.bSV_Changed)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
				}
				
				Globals.theApp.SwitchToForm("FormSelHoehe");
				return;
			}
			
			// When the dimensions changed, every ID_TYPE = 1 row of the Polter/Los is relabelled
			// to 99. That leaves no type-1 rows, so the rebuild below runs, and the parked rows
			// later hand their values to the new rows.
			if(bAbmessungenChanged)
			{
				if(Globals.bPolterListe)
					Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND POLTER = " + Globals.theApp.lPolter);
				else
					Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						
			
				while(!Globals.theApp.dsSektionsdaten.Eof)
				{
					{
						if(Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 1)
						{
							Globals.theApp.dsSektionsdaten.Read();
							Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 99;
							Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
						}
					}
					Globals.theApp.dsSektionsdaten.MoveNext();
				}
				Globals.theApp.dsSektionsdaten.Update();
			}
			
			//Sektion-Typ = 2 mit ID_Polter lesen
			if(Globals.bPolterListe)
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
			else
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			// After Read, the form's length and factor fields are passed to formHoehe as strings
			// without spaces.
			Read();
						
			Globals.theApp.formHoehe.strSEKT_LANG = Field("SEKT_LANG").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_v = Field("LANG_v").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_h = Field("LANG_h").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_Av = Field("LANG_Av").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_Ah = Field("LANG_Ah").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_A = Field("LANG_A").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_Bv = Field("LANG_Bv").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_Bh = Field("LANG_Bh").GetNoSpacesValue();
			Globals.theApp.formHoehe.strLANG_B = Field("LANG_B").GetNoSpacesValue();
		
			Globals.theApp.formHoehe.strRFakt = Field("RFakt").GetNoSpacesValue();
			Globals.theApp.formHoehe.strUFakt = Field("UFakt").GetNoSpacesValue();
					
			if(Globals.bPolterListe)
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
			else
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			
			// Rebuilds the type-1 section rows only when none exist. Hilf = 0 tells formHoehe they
			// were rebuilt, Hilf = 1 that existing rows were kept.
			if(Globals.theApp.dsSektionsdaten.Eof)
			{
				lSEKT_LANG = Field("SEKT_LANG").lVal;
			
				// Section counts are rounded: LANG_Av / SEKT_LANG / 10 + 0.5, truncated. With
				// SEKT_LANG = 2, LANG_Av = 125 gives 6.25 + 0.5, so 6; LANG_Av = 135 gives 6.75 +
				// 0.5, so 7. SEKT_LANG must be nonzero for a meaningful count.
				int iMaxA = (int)((Globals.theApp.ConvertToDouble(Field("LANG_Av").lVal) / Globals.theApp.ConvertToDouble(Field("SEKT_LANG").lVal) / 10) + 0.5);
				int iMaxB = (int)((Globals.theApp.ConvertToDouble(Field("LANG_Ah").lVal) / Globals.theApp.ConvertToDouble(Field("SEKT_LANG").lVal) / 10) + 0.5);
				
				bBv = Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal) > 0;
				bBh = Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0;
				
				
				
				//Sektionsdaten vorne neu schreiben
				for(int i = 1; i <= iMaxA; i++)
				{
					// Rows are written in this order: "A vorne" 1..iMaxA, then "B vorne", then "B
					// hinten" and "A hinten" iMaxB down to 1. Each row gets ClearFields, the same
					// key columns the filters use (LOS only without bPolterListe), DU_STAT 0 and a
					// new UUID. HOEHE is not set here.
					Globals.theApp.dsSektionsdaten.ClearFields();
					Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
					if(!Globals.bPolterListe)
						Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
					Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
					Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = i;
					Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = "A vorne";
					Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
					Globals.theApp.dsSektionsdaten.MoveNext();	
				}
				
				//Sektionsdaten Bv neu schreiben
				if (bBv)
				{							
					Globals.theApp.dsSektionsdaten.ClearFields();
					Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
					if(!Globals.bPolterListe)
						Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
					Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
					Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = 1;
					Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = "B vorne";
					Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
					Globals.theApp.dsSektionsdaten.MoveNext();	
				}	
				
				// Both the "B hinten" row and the rear A rows are written only when iMaxB is at
				// least 1, so a set LANG_Bh alone adds no rear row.
				if(iMaxB > 0)
				{
					//Sektionsdaten Bh neu schreiben
					if (bBh)
					{
						Globals.theApp.dsSektionsdaten.ClearFields();
						Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
						if(!Globals.bPolterListe)
							Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
						Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
						Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = 1;
						Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = "B hinten";
						Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
						Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
						Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
						Globals.theApp.dsSektionsdaten.MoveNext();
					}
					
					//Sektionsdaten hinten neu schreiben
					for(int i = iMaxB; i >= 1; i--)
					{
						Globals.theApp.dsSektionsdaten.ClearFields();
						Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
						Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
						if(!Globals.bPolterListe)
							Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
						Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
						Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = i;
						Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = "A hinten";
						Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
						Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
						Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
						Globals.theApp.dsSektionsdaten.MoveNext();
					}
				}
				// Commits all newly written section rows at once.
				Globals.theApp.dsSektionsdaten.Update();
				
				Globals.theApp.formHoehe.Hilf = 0;
			}
			else
			{
				Globals.theApp.formHoehe.Hilf = 1;
			}
			
			//Sektionsdaten aus ID_TYPE = 99 übernehmen
			if(Globals.bPolterListe)
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND POLTER = " + Globals.theApp.lPolter);
			else
				Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File +" AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						
			// For each parked 99 row, finds the first type-1 row with the same SEKTION and TEIL
			// and copies HOEHE, DU_STAT and UUID into it. Parked rows with no match keep their
			// values only until the ClearTable below.
			while(!Globals.theApp.dsSektionsdaten.Eof)
			{
				{
					if(Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 99)
					{
						// The inner search moves the same cursor, so the outer position is saved
						// here and restored afterwards; the outer MoveNext then continues after
						// the 99 row.
						int iOldIndex = Globals.theApp.dsSektionsdaten.Index;
						
						int iSektion = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal);
						string strTeil = Globals.theApp.dsSektionsdaten.Load("TEIL").GetNoSpacesValue();
						int iHoehe = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("HOEHE").lVal);
						int iSt = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("DU_STAT").lVal);
						// Copying the UUID gives the rebuilt row the same UUID the parked row had.
						string strUuid = Globals.theApp.dsSektionsdaten.Load("UUID").strVal;

						Globals.theApp.dsSektionsdaten.MoveFirst();
						while(!Globals.theApp.dsSektionsdaten.Eof)
						{	
							if(Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 1 && Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal) == iSektion && Globals.theApp.dsSektionsdaten.Load("TEIL").GetNoSpacesValue() == strTeil)
							{
								Globals.theApp.dsSektionsdaten.Read();
								Globals.theApp.dsSektionsdaten.Field("HOEHE").lVal = iHoehe;
								Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = iSt;
								Globals.theApp.dsSektionsdaten.Field("UUID").strVal = strUuid;
								Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
								break;
							}
							Globals.theApp.dsSektionsdaten.MoveNext();
						}
						Globals.theApp.dsSektionsdaten.Index = iOldIndex;
					}
				}
				Globals.theApp.dsSektionsdaten.MoveNext();
			}
			// Commits the copied values before the parked rows are removed.
			Globals.theApp.dsSektionsdaten.Update();
			
			// Deletes all ID_TYPE = 99 rows of the Polter/Los, so parked rows never outlive one
			// save run.
			if(Globals.bPolterListe)
				Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 99 AND POLTER = " + Globals.theApp.lPolter);
			else
				Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File +" AND ID_TYPE = 99 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			
			// m_bHochrechnung is checked after the switch and marks formHoehe as changed.
			Globals.theApp.SwitchToForm("FormHoehe");
			if(m_bHochrechnung)
				Globals.theApp.formHoehe.m_bChanged = true;
		}

		#region Pluszeichen
		/// <summary>
		/// Clears LATITUDE and LONGITUDE, takes the next Polter number from m_lPlusPol, and runs
		/// Calc and AfterInput as if the value had been typed.
		/// </summary>
		private void btPolterPlus_Click(object sender, EventArgs e)
		{
			Field("LATITUDE").strVal = null;
			Field("LONGITUDE").strVal = null;
			tbPOLTER.SetValue(Globals.theApp.m_lPlusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

		/// <summary>
		/// Same as the plus button, but takes the number from m_lMinusPol.
		/// </summary>
		private void btPolterMinus_Click(object sender, EventArgs e)
		{
			Field("LATITUDE").strVal = null;
			Field("LONGITUDE").strVal = null;
			tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}
		
		/// <summary>
		/// Adds one to LOS and wraps at 9999999: that value becomes 0 and then 1, while 41 becomes
		/// 42.
		/// </summary>
		private void btLosPlus_Click(object sender, EventArgs e)
		{
            if (Globals.theApp.ConvertToInt(Field("LOS").lVal) == 9999999)
            {
                Field("LOS").lVal = 0;
            }
            tbLOS.SetValue(Globals.theApp.ConvertToInt(Field("LOS").lVal) + 1);
			Calc("LOS");
			tbLOS.AfterInput();
		}
		#endregion 	
		
		/// <summary>
		/// First turns every "." key showing "+1" back into a plain "." key with no control. Then,
		/// for the POLTER or LOS field only, it sets the "." key back to "+1" and links it to
		/// btPolterPlus or btLosPlus. Leaving those fields therefore brings back the plain decimal
		/// key.
		/// </summary>
		protected override void AfterSetKeyboard()
		{
            base.AfterSetKeyboard();
			for(int k = 0; k < ActKeyboard.keys.Length; k++)
			{
				if (ActKeyboard.keys[k].Text1 == "." && ActKeyboard.keys[k].Text2 == "+1")
				{
					ActKeyboard.keys[k].Text2 = ".";
					ActKeyboard.keys[k].Control = null;
					ActKeyboard.Refresh(k, this);
				}
			}
			if (ActField == tbPOLTER || 
				ActField == tbLOS)
			{
				if (ActKeyboard != null)
				{
					for(int k = 0; k < ActKeyboard.keys.Length; k++)
					{
						if (ActKeyboard.keys[k].Text1 == ".")
						{
							ActKeyboard.keys[k].Text2 = "+1";
							if (ActField == tbPOLTER)
								ActKeyboard.keys[k].Control = "btPolterPlus";
							if (ActField == tbLOS)
								ActKeyboard.keys[k].Control = "btLosPlus";
							ActKeyboard.Refresh(k, this);
						}
					}
				}
			}
		}

        /// <summary>
        /// Unless bFavoriten is set, every key whose Jump is "Feldname" shows the active field's
        /// label text with one trailing colon removed; "Polter:" becomes "Polter". For the LOS and
        /// POLTER fields the key is linked to btLosUeber or btPolterUeber, and each changed key is
        /// refreshed.
        /// </summary>
        public override void ShowPageEx(ClassKeyboard keyb)
        {
            base.ShowPageEx(keyb);
            if (bFavoriten)
            {
                return;
            }
            for (int i = 0; i < keyb.keys.Length; i++)
            {
                if (keyb.keys[i].Jump == "Feldname")
                {
                    if (ActField.Label != null)
                    {
                        keyb.keys[i].Text1 = ActField.Label.Text;
                        keyb.keys[i].Text2 = ActField.Label.Text;
                        if (keyb.keys[i].Text1.Length > 0 && 
                            keyb.keys[i].Text1[keyb.keys[i].Text1.Length-1] == ':')
                        {
                            keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(
                                keyb.keys[i].Text1.Length-1, 1);
                        }
                        if (keyb.keys[i].Text2.Length > 0 && 
                            keyb.keys[i].Text2[keyb.keys[i].Text2.Length-1] == ':')
                        {
                            keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(
                                keyb.keys[i].Text2.Length-1, 1);
                        }
                    }
                    if (ActField.DbField.Name == "LOS")
                    { 
                        keyb.keys[i].Control = "btLosUeber";
                    }
                    if (ActField.DbField.Name == "POLTER")
                    { 
                        keyb.keys[i].Control = "btPolterUeber";
                    }
                    keyb.Refresh(i, this);
                }
            }
        }
	}
}
