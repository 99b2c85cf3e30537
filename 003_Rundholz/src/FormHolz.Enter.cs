/*
 * Handles the data-entry form's Enter, Close, evaluation and sum buttons for rows of one file and
 * type. Enter either runs a field-by-field search over the dataset or saves the current row. After
 * a save it spreads coordinates across a polter and renumbers or reuses polter records. It also
 * updates the running wood number, moves the cursor to the next row and triggers periodic backups.
 * Leaving buttons first call CleanKlst to drop an incomplete second-class row. SaveHolznummer
 * writes the running wood number to the config, the lot record or the header record, depending on
 * HNRSET.
 */
using System;
using System.Windows.Forms;

using Sense;

namespace Rundholz
{
public partial class FormHolz:FormDb
{
	public override void btEnter_Click(System.Object sender,System.EventArgs e)
	{
		
		// Favourites mode only resets the dialog; nothing is searched or saved.
		if (bFavoriten) {
			InitDialog();
			return;
		}
		
		bool bAL = tbLATITUDE.Enabled;
		bool bLO = tbLONGITUDE.Enabled;
		
		// Both coordinate boxes are disabled while focus moves to the Enter button, then get their
		// earlier Enabled states back.
		tbLATITUDE.Enabled = false;
		tbLONGITUDE.Enabled = false;
		btEnter.Focus();
		tbLATITUDE.Enabled = bAL;
		tbLONGITUDE.Enabled = bLO;
		
		
		// Search mode: every non-empty form field becomes a filter and an empty field matches
		// anything. For example, LOS "3" with all else empty stops on each row whose LOS is "3".
		if (bSuche) {
			string strLos;
			string strPolter;
			string strHNr;
			string strHA;
			string strHS;
			string strGKL;
			string strSKKL;
			string strLaenge;
			string strDM;
			string strStueck;
			string strEntrinden;
			string strRisseab;
			string strRisseabart;
			string strKal;
			string strNutz;
			string strBemerkung;
			string strPreis;
			string strFrei1;
			string strFrei2;
			string strFrei3;
			string strWO_ID;
			bool bChanged;
			strLos = Field("LOS").GetNoSpacesValue();
			strPolter = Field("POLTER").GetNoSpacesValue();
			strHNr = Field("HNr").GetNoSpacesValue();
			strHA = Field("HA").GetNoSpacesValue();
			strHS = Field("HS").GetNoSpacesValue();
			strGKL = Field("GKL").GetNoSpacesValue();
			strSKKL = Field("STKL").GetNoSpacesValue();
			strLaenge = Field("LANG").GetNoSpacesValue();
			strDM = Field("DM").GetNoSpacesValue();
			strStueck = Field("STUECK").GetNoSpacesValue();
			strEntrinden = Field("ENTR").GetNoSpacesValue();
			strRisseab = Field("RiAb").GetNoSpacesValue();
			strRisseabart = Field("RiAbArt").GetNoSpacesValue();
			strKal = Field("Kal").GetNoSpacesValue();
			strNutz = Field("Nutz").GetNoSpacesValue();
			strBemerkung = Field("Bemerk").GetNoSpacesValue();
			strPreis = Field("Preis").GetNoSpacesValue();
			strFrei1 = Field("Frei1").GetNoSpacesValue();
			strFrei2 = Field("Frei2").GetNoSpacesValue();
			strFrei3 = Field("Frei3").GetNoSpacesValue();
			strWO_ID = Field("WO_ID").GetNoSpacesValue();
			bChanged = false;
			Dataset.MoveFirst();
			while (Dataset.Eof == false) {
				if (strLos == "" || strLos == Dataset.Load("LOS").GetNoSpacesValue()) {
				if (strPolter == "" || strPolter == Dataset.Load("POLTER").GetNoSpacesValue()) {
				if (strHNr == "" || strHNr == Dataset.Load("HNr").GetNoSpacesValue()) {
				if (strHA == "" || strHA == Dataset.Load("HA").GetNoSpacesValue()) {
				if (strHS == "" || strHS == Dataset.Load("HS").GetNoSpacesValue()) {
				if (strGKL == "" || strGKL == Dataset.Load("GKL").GetNoSpacesValue()) {
				if (strSKKL == "" || strSKKL == Dataset.Load("STKL").GetNoSpacesValue()) {
				if (strLaenge == "" || strLaenge == Dataset.Load("LANG").GetNoSpacesValue()) {
				if (strDM == "" || strDM == Dataset.Load("DM").GetNoSpacesValue()) {
				if (strStueck == "" || strStueck == Dataset.Load("STUECK").GetNoSpacesValue()) {
				if (strEntrinden == "" || strEntrinden == Dataset.Load("ENTR").GetNoSpacesValue()) {
				if (strRisseab == "" || strRisseab == Dataset.Load("RiAb").GetNoSpacesValue()) {
				if (strRisseabart == "" || strRisseabart == Dataset.Load("RiAbArt").GetNoSpacesValue()) {
				if (strKal == "" || strKal == Dataset.Load("Kal").GetNoSpacesValue()) {
				if (strNutz == "" || strNutz == Dataset.Load("Nutz").GetNoSpacesValue()) {
				if (strBemerkung == "" || strBemerkung == Dataset.Load("Bemerk").GetNoSpacesValue()) {
				if (strPreis == "" || strPreis == Dataset.Load("Preis").GetNoSpacesValue()) {
				if (strFrei1 == "" || strFrei1 == Dataset.Load("Frei1").GetNoSpacesValue()) {
				if (strFrei2 == "" || strFrei2 == Dataset.Load("Frei2").GetNoSpacesValue()) {
				if (strFrei3 == "" || strFrei3 == Dataset.Load("Frei3").GetNoSpacesValue()) {
				if (strWO_ID == "" || strWO_ID == Dataset.Load("WO_ID").GetNoSpacesValue()) {
				// On a match the row is loaded and shown, and the user chooses to continue or
				// stop. Answering No leaves search mode with the found row still displayed,
				// without calling InitDialog.
				Read();
				SetWaldort();
				ShowPrev();
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Eingabe gefunden. Suche fortsetzen?")) == System.Windows.Forms.DialogResult.No) {
					bSuche = false;
					lbSuchen.Visible = false;
					return;
				}
				// Records that at least one match was shown, so the final message reads "no
				// further" instead of "nothing found".
				bChanged = true;
				}}}}}}}}}}}}}}}}}}}}}
				Dataset.MoveNext();
			}
			if (bChanged) {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Keine (weiteren) Eingaben vorhanden!"));
			} else {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Suche abgeschlossen, keine entsprechende Eingabe gefunden!"));
			}
			InitDialog();
			return;
		}
		
		// Eof here means a new row is being appended. For an existing row, the old POLTER and HNr
		// are kept to detect a renumbered polter and to roll back the wood number later.
		bool bEof = Dataset.Eof;
		long? lPolterOld = null;
		if (!bEof) {
			lPolterOld = Dataset.Load("POLTER").lVal;
		}
		long? lHNrOld = null;
		if (!bEof) {
			lHNrOld = Dataset.Load("HNr").lVal;
		}
		
		bool bSaved;
		if (bKlst) {
			// With bKlst, any KLST_N other than 2 (null included) is written straight through
			// Dataset.SaveDs, bypassing the form's SaveDs. Only the form's SaveDs can refuse, and
			// a refusal ends the handler.
			if (Field("KLST_N").lVal != 2 || ! Field("KLST_N").lVal.HasValue) {
				Dataset.SaveDs();
				bSaved = true;
			} else {
				bSaved = SaveDs();
			}
		} else {
			bSaved = SaveDs();
		}
		
		if (!bSaved) {
			return;
		}
		
		if (bKlstManu) {
			// In manual class mode with lHnrOn 1, the entered HNr becomes the stored running
			// number.
			if (Globals.theApp.lHnrOn == 1 && Globals.theApp.lHnrOn.HasValue) {
				Globals.theApp.lHolznummer = Field("HNr").lVal;
				SaveHolznummer();
			}
		}
		
		bool bKoordinaten;
		
		// Coordinates are compared only when the POLTER and LONGITUDE boxes are not on page 32768
		// and a polter is entered.
		if (tbPOLTER.Page != 32768 && tbLONGITUDE.Page != 32768 && (Field("POLTER").IsEmpty == false)) {
			bKoordinaten = true;
			long? lPolterA;
			long? lPolterN;
			
			// The row reached by two MovePrev calls is compared with the form. The same polter
			// with identical formatted coordinates means nothing changed, so no propagation
			// happens. If the first MovePrev reaches Bof, bKoordinaten stays true. The MoveNext
			// calls return the cursor.
			Dataset.MovePrev();
			
			if (Dataset.Bof == false) {
				Dataset.MovePrev();
				lPolterA = Dataset.Load("POLTER").lVal;
				lPolterN = Field("POLTER").lVal;
				
				if (lPolterA == lPolterN && Dataset.Load("LATITUDE").GetFormatedValue() == Field("LATITUDE").GetFormatedValue() && Dataset.Load("LONGITUDE").GetFormatedValue() == Field("LONGITUDE").GetFormatedValue()) {
					bKoordinaten = false;
				}
				Dataset.MoveNext();
			}
			
			Dataset.MoveNext();
			
			if (bKoordinaten) {
				Globals.theApp.lPolter = Field("POLTER").lVal;
				Globals.theApp.lLos = Field("LOS").lVal;
				if (Globals.bPolterListe) {
					// The polter record is looked up by file and polter, plus lot unless
					// bPolterListe is set.
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
				} else {
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos + " AND POLTER = " + Globals.theApp.lPolter);
				}
				if (!Globals.theApp.dsPolterdaten.Eof) {
					// Only when the stored polter coordinates differ from the form are the new
					// values written to the polter record and then to every row of that polter.
					if (Globals.theApp.dsPolterdaten.Load("LATITUDE").GetFormatedValue() != Field("LATITUDE").GetFormatedValue() || Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetFormatedValue() != Field("LONGITUDE").GetFormatedValue()) {
						string strAL;
						string strLO;
						strAL = Field("LATITUDE").GetFormatedValue();
						strLO = Field("LONGITUDE").GetFormatedValue();
						
						Globals.theApp.dsPolterdaten.Read();
						Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = strAL;
						Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = strLO;
						Globals.theApp.dsPolterdaten.SaveDs();
						
						int iOldIndex;
						iOldIndex = Dataset.Index;
						
						if (Globals.bPolterListe) {
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
						} else {
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos + " AND POLTER = " + Globals.theApp.lPolter);
						}
						// Each row is saved with SaveDsNoUpdate and one Update follows the loop.
						// Afterwards the normal file/type filter and the earlier index are
						// restored so the cursor returns to its row.
						while (! Dataset.Eof) {
							Dataset.Read();
							Dataset.Field("LATITUDE").strVal = strAL;
							Dataset.Field("LONGITUDE").strVal = strLO;
							Dataset.SaveDsNoUpdate();
							Dataset.MoveNext();
						}
						Dataset.Update();
						
						Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + idType);
						Dataset.Index = iOldIndex;
						
						if (idType == 1) {
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Koordinaten wurden im gesamten Polter geändert!"));
						}
					}
				}
				// Polter data is filtered back from the single polter to the whole file (or file
				// and lot).
				if (Globals.bPolterListe) {
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				} else {
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos);
				}
			}
			
		}
		
		// For KLST_N 1, up to two following rows are read. Calc runs on the listed fields before
		// each is saved. The MovePrev calls then walk the cursor back.
		if (Field("KLST_N").lVal == 1 && Field("KLST_N").lVal.HasValue) {
			Dataset.MoveNext();
			if (Dataset.Eof == false) {
				Dataset.Read();
				Calc("HNr");
				Calc("LOS");
				Calc("POLTER");
				Calc("HA");
				Calc("HS");
				Calc("WO_ID");
				Calc("ENTR");
				Calc("Nutz");
				Calc("Kal");
				
				Dataset.SaveDs();
				Dataset.MoveNext();
				if (Dataset.Eof == false) {
					Dataset.Read();
					Calc("HNr");
					Calc("LOS");
					Calc("POLTER");
					Calc("HA");
					Calc("HS");
					Calc("WO_ID");
					Calc("ENTR");
					Calc("Nutz");
					Calc("Kal");
					
					Dataset.SaveDs();
				}
				Dataset.MovePrev();
				Dataset.Read();
			}
			Dataset.MovePrev();
		}
		
		long? lNF;
		long? lLos;
		long? lPolter;
		// NF, LOS and POLTER are taken now so they can be used after the cursor has moved on.
		lNF = Field("NF").lVal;
		lLos = Field("LOS").lVal;
		lPolter = Field("POLTER").lVal;
		
		
		if (!bEof) {
			
			bool bPolterEndOk;
			bPolterEndOk = true;
			int iIndex;
			
			// Round wood only: the scan looks for any other row still using the old polter number
			// (equal, both null included). Such a row means the old polter still exists and its
			// record must be kept. For other types bPolterEndOk stays true.
			if (idType == 1) {
				iIndex = Dataset.Index;
				Dataset.MoveFirst();
				while (! Dataset.Eof) {
					if (Dataset.Index != iIndex) {
						if (Dataset.Load("POLTER").lVal == lPolterOld && Dataset.Load("POLTER").lVal.HasValue == lPolterOld.HasValue) {
							bPolterEndOk = false;
							break;
						}
					}
					Dataset.MoveNext();
				}
				Dataset.Index = iIndex;
			}
			
			// Renumbering: if the row's polter changed to a non-null value and no other row uses
			// the old one, the old polter record is reused. Example: the only row of polter 5 is
			// changed to 7. If no record for 7 exists, record 5 becomes 7.
			if (lPolterOld != lPolter && lPolter.HasValue) {
				if (bPolterEndOk) {
					// Without bPolterListe, polter records are searched within the row's lot.
					if (!Globals.bPolterListe && !Field("LOS").IsEmpty) {
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
					}
					
					Globals.theApp.dsPolterdaten.MoveFirst();
					while (!Globals.theApp.dsPolterdaten.Eof) {
						if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lPolter && Globals.theApp.dsPolterdaten.Load("POLTER").lVal.HasValue == lPolter.HasValue)
							break;
						Globals.theApp.dsPolterdaten.MoveNext();
					}
					
					// The old record is renamed only when no record for the new number was found.
					// Its coordinates are copied into the form and the row is saved again.
					if (Globals.theApp.dsPolterdaten.Eof) {
						Globals.theApp.dsPolterdaten.MoveFirst();
						while (!Globals.theApp.dsPolterdaten.Eof) {
							if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lPolterOld && Globals.theApp.dsPolterdaten.Load("POLTER").lVal.HasValue == lPolterOld.HasValue) {
								Globals.theApp.dsPolterdaten.Read();
								Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
								Globals.theApp.dsPolterdaten.SaveDs();
								
								tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal);
								tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal);
								
								Dataset.SaveDs();
								break;
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}
				}
				
			}
			
		}
		
		
		// After MoveNext, Eof means the saved row was the last one and the form prepares a new
		// entry.
		Dataset.MoveNext();
		
		
		ShowPrev();
		if ((Dataset.Eof == false)) {
			// Moving into an existing row: the saved row's HNr (form values are still those of the
			// saved row until Read) raises the stored running number if larger. Nothing happens
			// when no running number is stored.
			if (Globals.theApp.ConvertToInt(Field("HNr").lVal) > 0) {
				long iHz;
				iHz = Globals.theApp.ConvertToInt(Field("HNr").lVal);
				if (iHz > Globals.theApp.lHolznummer && Globals.theApp.lHolznummer.HasValue) {
					Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Field("HNr").lVal);
					SaveHolznummer();
				}
			}
			Read();
		} else {
			
			// Ten-marker: when HNr ends in 9 and no class split is active, a label announces the
			// next number. For example, 129 shows 130. DoEvents paints the label before three
			// beeps and the blocking sleeps of about 1.2 s.
			if (Globals.theApp.i10er == 1 && Globals.theApp.ConvertToLong(Field("HNr").lVal) % 10 == 9 && Globals.theApp.ConvertToInt(Field("KLST_N").lVal) != 1 && !bKlst) {
				lbZehner.Text = Globals.theApp.GetKonfigString("Holzdaten","Nächste Holznummer:") + " " + (Globals.theApp.ConvertToLong(Field("HNr").lVal) + 1).ToString();
				lbZehner.Visible = true;
				lbZehner.BringToFront();
				System.Windows.Forms.Application.DoEvents();
				Globals.theApp.PlaySoft();
				System.Threading.Thread.Sleep(100);
				Globals.theApp.PlaySoft();
				System.Threading.Thread.Sleep(100);
				Globals.theApp.PlaySoft();
				System.Threading.Thread.Sleep(1000);
				lbZehner.Visible = false;
			}
			
			
			if (idType == 1) {
				// With lHnrOn 0, a positive HNr becomes the running number. Otherwise, and
				// whenever lHnrOn is not 0, the number is decremented if it still equals the
				// edited row's old HNr. For example, 42 becomes 41 when the row held 42.
				if (Globals.theApp.lHnrOn == 0 && Globals.theApp.lHnrOn.HasValue) {
					if (Globals.theApp.ConvertToInt(Field("HNr").lVal) > 0) {
						Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Field("HNr").lVal);
						SaveHolznummer();
					} else {
						if (Globals.theApp.lHolznummer.HasValue && Globals.theApp.lHolznummer == lHNrOld) {
							Globals.theApp.lHolznummer = Globals.theApp.lHolznummer - 1;
							SaveHolznummer();
						}
					}
				} else {
					if (Globals.theApp.lHolznummer.HasValue && Globals.theApp.lHolznummer == lHNrOld) {
						Globals.theApp.lHolznummer = Globals.theApp.lHolznummer - 1;
						SaveHolznummer();
					}
				}
			}
			
			SetDatBuf();
		}
		
		// The counter increases on every saved Enter. For round wood, every 50th triggers an
		// automatic backup if enabled.
		iCounter++;
		if (idType == 1 && iCounter % 50 == 0) {
			iCounter = 0;
			if (Globals.theApp.bAutoBackup) {
				Globals.WriteLog(idType + " Backup - Start");
				AutoBackup(1);
				Globals.WriteLog(idType + " Backup - Ende");
			}
		}
		
		
		// The saved row's lot and polter become the app-wide current values before NewNf receives
		// the captured NF.
		Globals.theApp.lLos = lLos;
		Globals.theApp.lPolter = lPolter;
		
		NewNf(lNF);
		
		return;
	}
    
    /// <summary>
    /// HNRSET picks the target: "Durch" writes the config key, "Los" writes the matching lot
    /// record, and anything else writes the header record. With "Los" and no matching lot, nothing
    /// is stored.
    /// </summary>
    private void SaveHolznummer()
    {
    	if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Durch") {
    		Globals.theApp.WriteKonfig("HNR_LAST", Globals.theApp.lHolznummer);
    	} else if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los") {
    		Globals.theApp.dsLosdaten.MoveFirst();
            while (Globals.theApp.dsLosdaten.Eof == false)
            {
                // Lots are matched by equal LOS, both null included. Only the first match is
                // updated.
                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal && Globals.theApp.dsLosdaten.Load("LOS").lVal.HasValue == Field("LOS").lVal.HasValue)
                {
                    Globals.theApp.dsLosdaten.Read();
                    Globals.theApp.dsLosdaten.Field("HNR_LAST").lVal = Globals.theApp.lHolznummer;
                    Globals.theApp.dsLosdaten.SaveDs();
                    break;
                }
                Globals.theApp.dsLosdaten.MoveNext();
            }
    	} else {
    		Globals.theApp.dsKopfdaten.Read();
    		Globals.theApp.dsKopfdaten.Field("HNR_LAST").lVal = Globals.theApp.lHolznummer;
            Globals.theApp.dsKopfdaten.SaveDs();
    	}
    }
    
    /// <summary>
    /// Returns true after deleting the current row when the form shows a second class (KLST_N &gt;
    /// 1) and the row has DM 0. If the previous row is class 2 it is left alone. If it is class 1
    /// it is reset to KLST_N 0 with a blank KLST_A. Any other previous class returns false with the
    /// cursor one row back.
    /// </summary>
    private bool CleanKlst()
    {
    	//Schauen, ob noch eine 2te KL vorhanden ist
        if (Dataset.Eof == false && Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 1 && (Globals.theApp.ConvertToInt(Dataset.Load("DM").lVal) == 0))
        {
            //vorherige Position
            Dataset.MovePrev();
            //2te Klasse
            if (Dataset.Load("KLST_N").lVal == 2 && Dataset.Load("KLST_N").lVal.HasValue)
            {
                Dataset.MoveNext();
                Dataset.DeleteDs();
            } 
            else if (Dataset.Load("KLST_N").lVal == 1 && Dataset.Load("KLST_N").lVal.HasValue) 
            {
            	Dataset.Read();
            	//1te Klasse
                Dataset.Field("KLST_N").lVal = 0;
                Dataset.Field("KLST_A").strVal = " ";
                Dataset.SaveDs();
                
                Dataset.MoveNext();
                Dataset.DeleteDs();
            } else {
            	return false;
            }
            return true;
        } else {
            return false;
        }
    }
    
    public override void btClose_Click(System.Object sender, System.EventArgs e)
    {
        // Checked in order: Hilf 2 goes to the overview, search or favourites only reset the
        // dialog, and pre-sort or extra keyboards fall back to the main keyboard of the type. Only
        // otherwise is the file closed.
        if (Hilf == 2) {
            Globals.theApp.SwitchToForm("FormUebersicht",idType);
        } else if (bSuche) {
            InitDialog();
        } else if (bFavoriten) {
            InitDialog();
        } else if (idType == 1 && Keyboard == Keyboards.keyb_rundvorbel) {
            SetKeyboard(Keyboards.keyb_rund);
            Keyboard = Keyboards.keyb_rund;
        } else if (idType == 2 && Keyboard == Keyboards.keyb_schichtvorbel) {
            SetKeyboard(Keyboards.keyb_schicht);
            Keyboard = Keyboards.keyb_schicht;
        } else if (idType == 1 && ActKeyboard == Keyboards.keyb_rundetc) {
            SetKeyboard(Keyboards.keyb_rund);
        } else if (idType == 2 && ActKeyboard == Keyboards.keyb_schichtetc) {
            SetKeyboard(Keyboards.keyb_schicht);
        } else {
        	// Before leaving the file, an enabled auto-backup is written with a suffix per wood
        	// type.
        	CleanKlst();//ungültige 2te Klasse vor dem Verlassen löschen
            if (Globals.theApp.bAutoBackup) {
            	if (idType == 1) {
            		Globals.theApp.Sichern(true, "_Auto_RH");
            	} else if (idType == 2) {
            		Globals.theApp.Sichern(true, "_Auto_SH");
            	}
            }
            Globals.theApp.SwitchToForm("FormSelFile");
        }
    }
	
	private void btEval_Click(System.Object sender,System.EventArgs e)
	{
		// Search mode or Hilf 2 only plays the hard sound and stays on the form.
		if (bSuche || Hilf == 2) {
			Globals.theApp.PlayHard();
		} else if (Hilf == 2) {
            Globals.theApp.PlayHard();
        } else {
            CleanKlst();//ungültige 2te Klasse vor dem Verlassen löschen
            // The date is checked and id_Waldort set to -2 before the settings form opens with
            // argument 2.
            Globals.theApp.CheckDatum(3,0);
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.SwitchToForm("FormEinstellungen",2);
        }
	}
    
    
	private void btListenSumme_Click(System.Object sender,EventArgs e)
	{
		if (bSuche || Hilf == 2) {
			Globals.theApp.PlayHard();
		} else if (Hilf == 2) {
            Globals.theApp.PlayHard();
        } else {
            CleanKlst();//ungültige 2te Klasse vor dem Verlassen löschen
            
            // List sum: LOS and POLTER are both cleared and the cursor index is kept in
            // iSummeIndex before the evaluation display opens.
            Field("LOS").lVal = null;
            Field("POLTER").lVal = null;
            iSummeIndex = Dataset.Index;
            Globals.theApp.SwitchToForm("FormEvalDisp");
        }
	}
	
	
	private void btLosSumme_Click(System.Object sender,System.EventArgs e)
	{
		if (bSuche || Hilf == 2) {
			Globals.theApp.PlayHard();
		} else if (Hilf == 2) {
            Globals.theApp.PlayHard();
        } else {
            CleanKlst();//ungültige 2te Klasse vor dem Verlassen löschen
            // Lot sum opens only with a lot entered. POLTER is cleared first.
            if (!Field("LOS").IsEmpty) {
            	Field("POLTER").lVal = null;
	            iSummeIndex = Dataset.Index;
	            Globals.theApp.SwitchToForm("FormEvalDisp");
            }
        }
	}
	
	
	private void btPolterSumme_Click(System.Object sender,System.EventArgs e)
	{
		if (bSuche || Hilf == 2) {
			Globals.theApp.PlayHard();
		} else if (Hilf == 2) {
            Globals.theApp.PlayHard();
        } else {
            CleanKlst();//ungültige 2te Klasse vor dem Verlassen löschen
            // Polter sum opens only with a polter entered. LOS is cleared first.
            if (!Field("POLTER").IsEmpty) {
            	Field("LOS").lVal = null;
	            iSummeIndex = Dataset.Index;
	            Globals.theApp.SwitchToForm("FormEvalDisp");
            }
        }
	}
	
}

}
