/*
 * Handles the polter part of the height entry form. It copies the form's values into preset
 * records, marks one preset as the model, toggles the automatic preset option, and creates missing
 * Los and Polter records for a typed number. NewLos looks up the Los number in dsLosdaten and adds
 * a record with default values if it is missing. It then continues into NewPolter unless the user
 * chose to edit the new Los first. NewPolter does the same for dsPolterdaten, renames linked photo
 * files, and can hand off to FormPolter through timerPolter. The dataset cursors on Globals.theApp
 * are shared, so each routine repositions them with MoveFirst or MoveLast before reading or
 * writing.
 */
using System.Windows.Forms;
using System;
using Sense;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        /// <summary>
        /// WOWahl is set to 3 before the form switch, so the value is already in place when
        /// FormSelWaldort is shown.
        /// </summary>
        private void btWoWahl_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.WOWahl = 3;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }
        private void btKopieren_Click(object sender, System.EventArgs e)
		{
            // MoveLast followed by MoveNext puts the preset cursor past the last record, and
            // ClearFields empties the field buffer before CreateVorbel fills it; btModell_Click
            // uses the same sequence.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            this.CreateVorbel();
			// A copied entry is saved as an ordinary preset with MODELL 0, unlike btModell_Click,
			// which saves 1. FillVorbel(3) then reloads the preset list and Invalidate repaints
			// the form.
			Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
			Globals.theApp.dsVorbeldaten.SaveDs();
            Globals.theApp.FillVorbel(3);
			Invalidate();
		}
		
        private void btAuto_Click(object sender, System.EventArgs e)
		{
            string OldText;
            Globals.theApp.dsKopfdaten.Read();
            DialogResult res = new System.Windows.Forms.DialogResult();
            // The current AUTO_VB flag chooses between ShowMessageYesNo and ShowMessageYesNo1 for
            // the same question. In both cases the answer alone sets the new flag: Yes stores 1
            // and any other result stores 0.
            if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1)
            {
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
            else
            {
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            }
			if (res == DialogResult.Yes)
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            }
			else
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            }
			// The header record is saved first, and the configuration text is then taken from the
			// value read back with Load rather than from the dialog result.
			Globals.theApp.dsKopfdaten.SaveDs();
			// OldText keeps the previous Auto-VB option text so that SaveXml runs only on a real
			// change. For example, OldText "0" with a new flag of 1 writes "1" and saves, while
			// OldText "1" with a new flag of 1 does not save.
			OldText = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            }
			else
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            }
			if (OldText != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
            {
                Globals.SaveXml();
            }
            // Focus returns to this form after the dialog, and ShowFocused(true) marks the focused
            // field again.
            Focus();
            ShowFocused(true);
        }
		
        /// <summary>
        /// Fills the current dsVorbeldaten buffer from this form's fields as an ID_TYPE 2 record of
        /// the current file. formVorbel gets idType 2 and Konfig is called before its text boxes'
        /// Page values are tested. Each value is copied only when the matching formVorbel box has a
        /// Page other than 32768u and this form's source field has a value.
        /// </summary>
        private void CreateVorbel()
        {
            Globals.theApp.formVorbel.idType = 2;
            Globals.theApp.formVorbel.Konfig();
			
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = 2;
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
            if (Globals.theApp.formVorbel.tbHA.Page != 32768u && !Field("HA").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
            }
            if (Globals.theApp.formVorbel.tbHS.Page != 32768u && !Field("HS").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            }
            if (Globals.theApp.formVorbel.tbGKL.Page != 32768u && !Field("GKL").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
            }
            // For the numeric fields LOS, AHL and UFakt, a value counts as present only when
            // ConvertToInt of lVal is nonzero. A value of 0 is therefore never copied into the
            // preset, and the preset field keeps what ClearFields left.
            if (Globals.theApp.formVorbel.tbLOS.Page != 32768u && Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0)
            {
                Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
            }
            if (Globals.theApp.formVorbel.tbENTR.Page != 32768u && !Field("ENTR").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            }
            if (Globals.theApp.formVorbel.tbKal.Page != 32768u && !Field("Kal").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            }
            if (Globals.theApp.formVorbel.tbNutz.Page != 32768u && !Field("Nutz").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;
            }
            if (Globals.theApp.formVorbel.tbAHL.Page != 32768u && Globals.theApp.ConvertToInt(Field("AHL").lVal) != 0)
            {
                Globals.theApp.dsVorbeldaten.Field("AHL").lVal = Field("AHL").lVal;
            }
            if (Globals.theApp.formVorbel.tbUFakt.Page != 32768u && Globals.theApp.ConvertToInt(Field("UFakt").lVal) != 0)
            {
                Globals.theApp.dsVorbeldaten.Field("UFakt").lVal = Field("UFakt").lVal;
            }
            if (Globals.theApp.formVorbel.tbBemerk.Page != 32768u && !Field("Bemerk").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
            }
            if (Globals.theApp.formVorbel.tbWaldort.Page != 32768u && !Field("WO_ID").IsEmpty)
            {
                Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;
            }
			// Each call assigns a new GUID, so two presets created from identical form values
			// still get different UUIDs.
			Globals.theApp.dsVorbeldaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
		}
		/// <summary>
		/// Makes a new preset built from the form the single model. It first resets MODELL to 0 on
		/// every preset where it is 1, then appends a record from CreateVorbel with MODELL 1, and
		/// finally records the model's position in m_iVorbModell.
		/// </summary>
		private void btModell_Click(object sender, System.EventArgs e)
		{
            Globals.theApp.dsVorbeldaten.MoveFirst();
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
                // Read loads the record into the edit buffer before MODELL is changed and saved.
                // Records that already hold 0 are not rewritten.
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
				{
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
				}
                Globals.theApp.dsVorbeldaten.MoveNext();
			}
            
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            this.CreateVorbel();
			Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
			Globals.theApp.dsVorbeldaten.SaveDs();
			m_bVorbModell = true;
			if (m_bVorbModell)
			{
                // m_iVorbModell is the one-based position of the record with MODELL 1, computed as
                // Index + 1, so the first record gives 1. If several records carried the flag, the
                // last one the loop reaches would win.
                Globals.theApp.dsVorbeldaten.MoveFirst();
				while (!Globals.theApp.dsVorbeldaten.Eof)
				{
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
					{
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					}
                    Globals.theApp.dsVorbeldaten.MoveNext();
				}
			}
            // FillVorbel(3) reloads the preset list and Refresh repaints before the model position
            // is computed once more.
            Globals.theApp.FillVorbel(3);
			Refresh();
			m_bVorbModell = true;
			if (m_bVorbModell)
			{
                Globals.theApp.dsVorbeldaten.MoveFirst();
				while (!Globals.theApp.dsVorbeldaten.Eof)
				{
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
					{
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					}
                    Globals.theApp.dsVorbeldaten.MoveNext();
				}
			}
		}
		/// <summary>
		/// Removes the model marking without deleting any record: MODELL is reset to 0 on each
		/// flagged preset, the list is reloaded, and m_bVorbModell becomes false.
		/// </summary>
		private void btModellDel_Click(object sender, System.EventArgs e)
		{
            Globals.theApp.dsVorbeldaten.MoveFirst();
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
				{
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
				}
                Globals.theApp.dsVorbeldaten.MoveNext();
			}
            Globals.theApp.FillVorbel(3);
			Refresh();
			m_bVorbModell = false;
		}
		
		/// <summary>
		/// Ensures a Polter record exists for lPolter in the current selection. Returns true only
		/// when a new record was created and editing was chosen; in that case timerPolter later
		/// opens FormPolter and Hilf is 2. A null or zero number, an existing Polter, or a declined
		/// prompt returns false and enables timerSave.
		/// </summary>
		private bool NewPolter(long? lPolter)
		{
            Hilf = 0;
			long? pol = lPolter;
			if (pol != null && pol.GetValueOrDefault() != 0L)
			{
				// Without a global Polter list, polters are scoped per Los. The dataset is
				// filtered by file id and Los number; for example, id_File 5 and lLos 12 give the
				// filter "ID_FILE = 5 AND LOS = 12". When lLos is null, the filter is not reset
				// here.
				if (!Globals.bPolterListe)
				{
                    if (Globals.theApp.lLos != null)
                    {
                        Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                    }
				}
                Globals.theApp.dsPolterdaten.MoveFirst();
				// Polterdaten vorbereiten
                long? idPoldie = new long?(0L);
                // A linear search by POLTER number. A match breaks out before Eof, and the Eof
                // test below uses this to tell a found number from a missing one.
                while (!Globals.theApp.dsPolterdaten.Eof)
				{
                    idPoldie = Globals.theApp.dsPolterdaten.Identity;
					if (pol == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
					{
                        break;
					}
                    Globals.theApp.dsPolterdaten.MoveNext();
				}
                // A record is created only for a missing number. Every record in the current
                // filter first gets LAST 0, so the new record saved with LAST 1 is the one marked
                // last.
                if (Globals.theApp.dsPolterdaten.Eof)
				{
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
					{
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
					}
                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					if (!Globals.bPolterListe)
					{
                        // LOS is written only in the per-Los mode; with a global Polter list this
                        // step is skipped.
                        Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;
					}
                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = pol;
                    Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[3];
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = this.strPolter1;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = this.strPolter2;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = this.strPolter3;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = this.strPolter4;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = this.strPolter5;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = this.strPolter6;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = this.strPolter7;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = this.strPolter8;
                    // Coordinates are copied only when both GPS boxes are enabled and have a Page
                    // other than 32768u. Otherwise both are set to null, so latitude and longitude
                    // are never stored as a half pair.
                    if (this.tbLATITUDE.Page != 32768u && this.tbLONGITUDE.Page != 32768u && this.tbLATITUDE.Enabled == true && this.tbLONGITUDE.Enabled == true)
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                    }
					else
					{
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
					}
                    Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1;
					System.DateTime lDatum;
					lDatum = DateTime.Now;
                    // The date is stored as text: a zero-padded two-digit day, a two-digit month
                    // and a four-digit year, separated by dots.
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", lDatum.Day, lDatum.Month, lDatum.Year);
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;
					
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();
					// POLTER1 bis POLTER8 vorbelegen
                    Globals.theApp.dsPolterdaten.SaveDs();
                    // .hoeh-RDA Bearbeitung -> PoldieFoto umbenennen
					if (this.bPolterChange)
					{
						// Fotobearbeitung
						System.IO.DirectoryInfo dir1 = new System.IO.DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
						// When bPolterChange is set, photos in the fotopath subfolder named after
						// LISTE (spaces removed) are renamed. These are the files whose names
						// contain #strPolterGuid#, and their new names carry the new Polter's
						// number and UUID.
						if (dir1.Exists)
						{
							System.IO.FileInfo[] files1 = dir1.GetFiles("*#" + this.strPolterGuid + "#*.jpg");
							System.IO.FileInfo file1;
							int x;
							foreach (System.IO.FileInfo file1_loopVariable in files1)
							{
								file1 = file1_loopVariable;
								// The photo's sequence number is the two characters just before
								// ".jpg", taken at six characters from the end of the full path.
								// For example, "…#07.jpg" gives 7, which is written back
								// zero-padded as "07".
								x = Globals.theApp.ConvertToInt(file1.FullName.Substring(file1.FullName.Length - 6, 2));
								// With a global list the new name is LISTE#POLTER#UUID#nn.jpg. In
								// per-Los mode it is LISTE#L<Los>#P<Polter>#UUID#nn.jpg.
								if (Globals.bPolterListe)
								{
                                    file1.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + String.Format("{0,2:00}", x) + ".jpg");
								}
								else
								{
                                    file1.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsPolterdaten.Field("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + String.Format("{0,2:00}", x) + ".jpg");
								}
							}
						}
					}
                    // FillPolter reloads the Polter list, and MoveLast places the cursor on the
                    // last record, whose Identity becomes id_Polter on the edit path.
                    Globals.theApp.FillPolter();
                    Globals.theApp.dsPolterdaten.MoveLast();
					// iFragePolter 1 edits without asking and 0 asks the user; any other value
					// skips editing and falls through to ShowFocused.
					if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes))
					{
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
						// The chosen Polter id is stored as SEL_POL in the header record for a
						// global list, or in the Los record whose LOS equals this form's LOS. If
						// no Los record matches, nothing is stored.
						if (Globals.bPolterListe)
						{
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsKopfdaten.SaveDs();
						}
						else
						{
							// Los einstellen
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
							{
                                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
								{
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                                    Globals.theApp.dsLosdaten.SaveDs();
									break;
								}
                                Globals.theApp.dsLosdaten.MoveNext();
							}
						}
						// The switch to FormPolter is left to timerPolter's tick instead of
						// happening inside this call.
						this.timerPolter.Enabled = true;
                        this.Hilf = 2;
						return true;
					}
					this.ShowFocused(true);
				}
			}
			this.timerSave.Enabled = true;
			return false;
		}
		
		/// <summary>
		/// Creates a Los record when iLos is positive and not yet in dsLosdaten, then calls
		/// NewPolter with the application's current lPolter. Null, zero or negative numbers, such
		/// as -3, go straight to NewPolter. NewPolter itself accepts any nonzero number.
		/// </summary>
		private void NewLos(long? iLos)
		{
			long? los = iLos;
			if ((los != null) && los.GetValueOrDefault() > 0L)
			{
                // The same found-or-Eof search as in NewPolter, keyed on the LOS field.
                Globals.theApp.dsLosdaten.MoveFirst();
				long? idLos = new long?(0L);
                while (!Globals.theApp.dsLosdaten.Eof)
				{
                    idLos = Globals.theApp.dsLosdaten.Identity;
					if (los == Globals.theApp.dsLosdaten.Load("LOS").lVal)
					{
						break;
					}
                    Globals.theApp.dsLosdaten.MoveNext();
				}
                if (Globals.theApp.dsLosdaten.Eof)
				{
                    // formKopf is switched to the Los header page with id_Seite 1 and
                    // node_kopfdaten_lose and configured before PresetLos is called. The explicit
                    // fields written after it then take the final values.
                    Globals.theApp.dsLosdaten.ClearFields();
                    Globals.theApp.id_Kopf = 1;
                    Globals.theApp.id_Los = -1;
                    Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
                    Globals.theApp.formKopf.id_Seite = 1;
                    Globals.theApp.formKopf.Konfig();
                    Globals.theApp.formKopf.PresetLos();
					// Losvorbelegung
                    Globals.theApp.dsLosdaten.Field("LOS").lVal = los;
                    Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    // The DU fields start empty: DU_MARK is an empty string, and DU_ANZAHL and
                    // DU_STAT are 0.
                    Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
                    Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
					System.DateTime lDatum;
					lDatum = DateTime.Now;
                    Globals.theApp.dsLosdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", lDatum.Day, lDatum.Month, lDatum.Year);
                    Globals.theApp.dsLosdaten.SaveDs();
                    Globals.theApp.FillLose();
                    // After FillLose, MoveLast positions the cursor on the last Los record, whose
                    // Identity becomes id_Los if editing is chosen.
                    Globals.theApp.dsLosdaten.MoveLast();
					// iFrageLos works like iFragePolter: 1 edits without asking and 0 asks.
					// Choosing to edit stores the new Los identity as SEL_LOS in the header record
					// and returns without calling NewPolter; timerLos then opens FormKopf.
					if ((Globals.theApp.iFrageLos == 1 || (Globals.theApp.iFrageLos == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes)))
						{
                        Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                        Globals.theApp.dsKopfdaten.SaveDs();
                        Globals.theApp.id_Kopf = 1;
                        this.timerLos.Enabled = true;
						return;
						}
					this.ShowFocused(true);
				}

			}
            // Reached for an existing Los, a non-positive number, or a declined edit prompt.
            this.NewPolter(Globals.theApp.lPolter);
        }

        /// <summary>
        /// The timer disables itself before switching, so one enabling leads to exactly one switch
        /// to FormKopf.
        /// </summary>
        private void timerLos_Tick(object sender, System.EventArgs e)
        {
            timerLos.Enabled = false;
            Globals.theApp.SwitchToForm("FormKopf", 3);
        }

        /// <summary>
        /// Disabled first for the same reason as timerLos; the switch to FormPolter happens once
        /// per enabling.
        /// </summary>
        private void timerPolter_Tick(object sender, System.EventArgs e)
		{
			timerPolter.Enabled = false;
            Globals.theApp.SwitchToForm("FormPolter", 3);
		}
		
		/// <summary>
		/// Maps a field name to this form's text box and label and returns both through ref.
		/// Matching is exact, umlauts and case included. For example, "Güte2" yields tbGKL2, while
		/// "guete2" matches no case and leaves both references as the caller passed them.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			string x = name;

			switch (x)
			{
				case ("Los"):
					field = this.tbLOS;
					label = this.lbLOS;
					break;
				case ("Polter"):
					field = this.tbPOLTER;
					label = this.lbPOLTER;
					break;
				case ("Holzart"):
					field = this.tbHA;
					label = this.lbHA;
					break;
				case ("Holzart_Proz"):
					field = this.tbHA_Proz;
					label = this.lbHA_Proz;
					break;
				case ("Holzart2"):
					field = this.tbHA2;
					label = this.lbHA2;
					break;
				case ("Holzart2_Proz"):
					field = this.tbHA2_Proz;
					label = this.lbHA2_Proz;
					break;
				case ("Holzart3"):
					field = this.tbHA3;
					label = this.lbHA3;
					break;
				case ("Holzart3_Proz"):
					field = this.tbHA3_Proz;
					label = this.lbHA3_Proz;
					break;
				case ("Holzsorte"):
					field = this.tbHS;
					label = this.lbHS;
					break;
				case ("Güte"):
					field = this.tbGKL;
					label = this.lbGKL;
					break;
				case ("Güte_Proz"):
					field = this.tbGKL_Proz;
					label = this.lbGKL_Proz;
					break;
				case ("Güte2"):
					field = this.tbGKL2;
					label = this.lbGKL2;
					break;
				case ("Güte2_Proz"):
					field = this.tbGKL2_Proz;
					label = this.lbGKL2_Proz;
					break;
				case ("Güte3"):
					field = this.tbGKL3;
					label = this.lbGKL3;
					break;
				case ("Güte3_Proz"):
					field = this.tbGKL3_Proz;
					label = this.lbGKL3_Proz;
					break;
				case ("Entrindung"):
					field = this.tbENTR;
					label = this.lbENTR;
					break;
				case ("Stück"):
					field = this.tbSTUECK;
					label = this.lbSTUECK;
					break;
				case ("Kalamität"):
					field = this.tbKal;
					label = this.lbKal;
					break;
				case ("Nutzungsart"):
					field = this.tbNutz;
					label = this.lbNutz;
					break;
				case ("Waldort"):
					field = this.tbWaldort;
					label = this.lbWaldort;
					break;
				case ("GPS-Breite"):
					field = this.tbLATITUDE;
					label = this.lbLATITUDE;
					break;
				case ("GPS-Länge"):
					field = this.tbLONGITUDE;
					label = this.lbLONGITUDE;
					break;
				case ("Bemerkung"):
					field = this.tbBemerk;
					label = this.lbBemerk;
					break;
				case ("Frei1"):
					field = this.tbFrei1;
					label = this.lbFrei1;
					break;
				case ("Frei2"):
					field = this.tbFrei2;
					label = this.lbFrei2;
					break;
				case ("Frei3"):
					field = this.tbFrei3;
					label = this.lbFrei3;
					break;
				case ("AHL"):
					field = this.tbAHL;
					label = this.lbAHL;
					break;
				// The Polterlänge, Höhe and Volumen names map to separate boxes per suffix. For
				// example, Polterlänge_Av maps to tbLANG_Av and Höhe_B maps to tbHOHE_B.
				case ("Polterlänge_v"):
					field = this.tbLANG_v;
					label = this.lbLANG_v;
					break;
				case ("Polterlänge_h"):
					field = this.tbLANG_h;
					label = this.lbLANG_h;
					break;
				case ("Sektionslänge"):
					field = this.tbSEKT_LANG;
					label = this.lbSEKT_LANG;
					break;
				case ("Volumen_C"):
					field = this.tbVOL_C;
					label = this.lbVOL_C;
					break;
				case ("Polterlänge_Av"):
					field = this.tbLANG_Av;
					label = this.lbLANG_Av;
					break;
				case ("Polterlänge_Ah"):
					field = this.tbLANG_Ah;
					label = this.lbLANG_Ah;
					break;
				case ("Polterlänge_A"):
					field = this.tbLANG_A;
					label = this.lbLANG_A;
					break;
				case ("Polterlänge_Bv"):
					field = this.tbLANG_Bv;
					label = this.lbLANG_Bv;
					break;
				case ("Polterlänge_Bh"):
					field = this.tbLANG_Bh;
					label = this.lbLANG_Bh;
					break;
				case ("Polterlänge_B"):
					field = this.tbLANG_B;
					label = this.lbLANG_B;
					break;
				case ("Höhe_A"):
					field = this.tbHOHE_A;
					label = this.lbHOHE_A;
					break;
				case ("Höhe_B"):
					field = this.tbHOHE_B;
					label = this.lbHOHE_B;
					break;
				case ("Volumen_A"):
					field = this.tbVOL_A;
					label = this.lbVOL_A;
					break;
				case ("Volumen_B"):
					field = this.tbVOL_B;
					label = this.lbVOL_B;
					break;
				// Gesamtvolumen maps to tbVOL, which is separate from the boxes for Volumen_A,
				// Volumen_B and Volumen_C.
				case ("Gesamtvolumen"):
					field = this.tbVOL;
					label = this.lbVOL;
					break;
				case ("Reduktionsfaktor"):
					field = this.tbRFakt;
					label = this.lbRFakt;
					break;
				case ("Raummeter"):
					field = this.tbRM;
					label = this.lbRM;
					break;
				case ("Umrechnungsfaktor"):
					field = this.tbUFakt;
					label = this.lbUFakt;
					break;
				case ("Festmeter"):
					field = this.tbFM;
					label = this.lbFM;
					break;
			}
		}
    }
}
