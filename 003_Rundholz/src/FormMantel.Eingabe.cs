/*
 * Handles data entry on the log-measurement form: stepping through records, searching, saving and
 * leaving the form. Moving, saving and searching all go through the same cursor on Dataset.
 * ShowPrev walks that cursor back to fill the preview grids and then walks it forward again, so
 * the current record is unchanged afterwards. After a save, btEnter_Click moves to the next
 * record, copies the saved LOS and POLTER into Globals.theApp, and calls NewLos, which hands over
 * to NewPolter. Leaving the form goes through CanExit, which either deletes an empty measurement
 * or forces Hochrechnung first.
 */
using System;
using System.Data;
using System.Xml;
using Resco.Controls.OutlookControls;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Sense;

namespace Rundholz
{
	public partial class FormMantel : FormDb
	{
		/// <summary>
		/// Sets Globals.theApp.id_Waldort from the record's WO_ID: 0 when no forest location is
		/// set, the matching row's Identity when it is found among this file's rows, and -1 when
		/// WO_ID is set but no row matches. It then copies the display text to the keyboard key and
		/// the text box.
		/// </summary>
		private void SetWaldort()
		{
			Globals.theApp.id_Waldort = -1;
			if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
			{
				// Five characters long, so Remove(0,5) below leaves an empty string in the text
				// box when no location is chosen.
				Globals.tcWALDORT_SELECT[0] = "WO : ";
				Globals.theApp.id_Waldort = 0;
			}
			else
			{
				// Filters the location rows to the current file before searching, so a WO_ID from
				// another file is not matched.
				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsWaldortdaten.MoveFirst();
				if (!Globals.theApp.dsWaldortdaten.Eof)
				{
					while(!Globals.theApp.dsWaldortdaten.Eof)
					{
						if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
						{
							// WOString is called while the cursor is on the matching row and is
							// expected to fill Globals.tcWALDORT_SELECT[0], which the key text and
							// text box below read.
							Globals.theApp.WOString();
							Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
							break;
						}
						Globals.theApp.dsWaldortdaten.MoveNext();
					}
				}
			}
			int iTmp;
			// Every key bound to the control name btWaldort is updated, and each is redrawn on
			// this form.
			for (iTmp=0;iTmp<Keyboards.keyb_mantel.keys.Length;iTmp++)
			{
				if (Keyboards.keyb_mantel.keys[iTmp].Control == "btWaldort")
				{
					Keyboards.keyb_mantel.keys[iTmp].Text1 = Globals.tcWALDORT_SELECT[0];
					Keyboards.keyb_mantel.Refresh(iTmp,this);
				}
			}
			// Strips the five-character prefix, so "WO : " + name shows only the name.
			tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0,5));
		}

		// kein Rückgang mehr bei leerer Eingabe -> Datensatz wird dann immer gelöscht!
		private bool CanExit()
		{
			// The empty case: the measurement's records are filtered again to type-3 rows of the
			// current Polter, and also of the current Los unless the Polter list mode is on.
			if (Globals.theApp.dsManteldaten.RecordCount == 0)
			{
				if (Globals.bPolterListe)
				{
					Globals.theApp.dsManteldaten.Reset ("ID_FILE = "+Globals.theApp.id_File+" AND ID_TYPE = 3 AND POLTER = "+Globals.theApp.lPolter);
				}
				else
				{
					Globals.theApp.dsManteldaten.Reset ("ID_FILE = "+Globals.theApp.id_File+" AND ID_TYPE = 3 AND LOS = "+Globals.theApp.lLos+" AND POLTER = "+Globals.theApp.lPolter);
				}
				if (!Globals.theApp.dsManteldaten.Eof)
				{
					// If the user answers Yes, the rows are deleted and the Polter is removed. If
					// the user answers No, the dialog is reinitialised and the form stays open.
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Mantelvermessung verlassen und löschen (da leer)?"),Globals.theApp.GetKonfigString("Allgemein","OK"), Globals.theApp.GetKonfigString("Allgemein","Abbruch")) == DialogResult.Yes)
					{
						if (Globals.bPolterListe)
						{
							Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
						}
						else
						{
							// The LOS value comes from the row the cursor is on after the Reset
							// above.
							Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter+" AND LOS = "+Globals.theApp.dsManteldaten.Load("LOS").GetNoSpacesValue());
						}
					}
					else
					{
						InitDialog();
						return false;
					}
				}
				// Also reached when the filtered set is empty, so an empty Polter is always
				// removed on exit.
				Globals.theApp.DeletePolter( Globals.theApp.lPolter );
			}
			else if (m_bChanged)
			{
				// With unsaved changes the user is told to extrapolate first; Hochrechnung runs
				// and leaving is refused.
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Verlassen erst nach Hochrechnung möglich!"));
				Hochrechnung();
                return false;
			}
			return true;
		}
		public override void btClose_Click(object sender, EventArgs e)
		{
			// kommt man vom Formular "Änderungen vornehmen"
			if (Hilf == 2)
			{
				// Starts at 1 and adds one for each step back until Bof, then hands the count to
				// the overview form. The cursor is left at the start.
				int iTmp = 1;
				while (!Dataset.Bof)
				{
					Dataset.MovePrev();
					iTmp++;
				}
				Globals.theApp.SwitchToForm("FormUebersicht",iTmp);
				return;
			}
			// Search and favourites modes use Close to cancel the mode and reset the dialog, not
			// to leave the form.
			if (bSuche)
			{
				InitDialog();
				return;
			}
            if (bFavoriten)
            {
                InitDialog();
                return;
            }
			// Tastatur-Wechsel
			if (Keyboard == Keyboards.keyb_mantelvorbel)
			{
				SetKeyboard(Keyboards.keyb_mantel);
				Keyboard = Keyboards.keyb_mantel;
				return;
			}
			if (ActKeyboard == Keyboards.keyb_manteletc)
			{
				SetKeyboard(Keyboards.keyb_mantel);
				return;
			}

			// The form is left only if CanExit allows it. Otherwise CanExit has already reset the
			// dialog or started the extrapolation.
			if ( CanExit() )
				Globals.theApp.SwitchToForm("FormSelMantel");

		}
		/// <summary>
		/// Builds one preview row for the record under the cursor. iGrid counts only the "Zeile"
		/// nodes whose Grid value is above 0. For nodes with Grid 0, 1, 1, an iGrid of 0 selects
		/// the second node. The array has one entry per "Feld" of that node, in node order. Returns
		/// null when there are fewer grid rows than iGrid + 1.
		/// </summary>
		private string[] MakePrevString(int iGrid)
		{
			int iGridTmp = 0;
			for (int i=0;i<node_rundholz_eingabezeilen.SelectNodes("Zeile").Count;i++)
			{
				XmlNode node_test = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
				{
					if (iGrid == iGridTmp)
					{
						string[] strRow = new string[node_test.SelectNodes("Feld").Count];
						for (int i2 = 0;i2<node_test.SelectNodes("Feld").Count;i2++)
						{
                            string cType = node_test.SelectNodes("Feld")[i2].SelectSingleNode("Feldname").InnerText;
                            // Field names not listed here leave their entry null in the returned
                            // row.
                            switch (cType)
                            {
                                case "Holzart":
                                    strRow[i2] = Dataset.Load("HA").GetNoSpacesValue();
                                    break;
                                case "Holzsorte":
                                    strRow[i2] = Dataset.Load("HS").GetNoSpacesValue();
                                    break;
                                case "Güte":
                                    strRow[i2] = Dataset.Load("GKL").GetNoSpacesValue();
                                    break;
                                case "Länge":
                                    strRow[i2] = Dataset.Load("LANG").GetNoSpacesValue();
                                    break;
                                case "Durchmesser":            
                                    strRow[i2] = Dataset.Load("DM").GetNoSpacesValue();
                                    break;
                                case "Stärkeklasse":
                                    strRow[i2] = Dataset.Load("STKL").GetNoSpacesValue();
                                    break;
                                case "Festmeter":
                                    strRow[i2] = Dataset.Load("FM").GetNoSpacesValue();
                                    break;
                                case "Los":
                                    strRow[i2] = Dataset.Load("LOS").GetNoSpacesValue();
                                    break;
                                case "Polter":
                                    strRow[i2] = Dataset.Load("POLTER").GetNoSpacesValue();
                                    break;
                                case "Stück":
                                    strRow[i2] = Dataset.Load("STUECK").GetNoSpacesValue();
                                    break;
                                case "AHL":
                                    strRow[i2] = Dataset.Load("AHL").GetNoSpacesValue();
                                    break;
                                case "Raummeter":
                                    strRow[i2] = Dataset.Load("RM").GetNoSpacesValue();
                                    break;
                                case "Umrechnungsfaktor":
                                    strRow[i2] = Dataset.Load("UFakt").GetNoSpacesValue();
                                    break;
                                case "Entrindung":
                                    strRow[i2] = Dataset.Load("ENTR").GetNoSpacesValue();
                                    break;
                                case "Rindenabzug":
                                    strRow[i2] = Dataset.Load("RiAb").GetNoSpacesValue();
                                    break;
                                // Shows the deduction divided by 100 with integer division, so a
                                // stored 250 displays as 2. A value of 0 shows as empty.
                                case "RiAbz-oKomma":
									if (Globals.theApp.ConvertToInt(Dataset.Load("RiAb").lVal) == 0)
                                    {
                                        strRow[i2] = "";
                                        break;
                                    }
                                    else
                                    {
                                        strRow[i2] = (Dataset.Load("RiAb").lVal / 100).ToString();
                                        break;
                                    }
                                case "Entr-Einheit":
                                    strRow[i2] = Dataset.Load("RiAbArt").GetNoSpacesValue();
                                    break;
                                case "Kalamität":
                                    strRow[i2] = Dataset.Load("Kal").GetNoSpacesValue();
                                    break;
                                case "Nutzungsart":
                                    strRow[i2] = Dataset.Load("Nutz").GetNoSpacesValue();
                                    break;
                                case "Bemerkung":
                                    strRow[i2] = Dataset.Load("Bemerk").GetNoSpacesValue();
                                    break;
                                case "Einzelpreis":
                                    strRow[i2] = Dataset.Load("Preis").GetNoSpacesValue();
                                    break;
                                case "Frei1":
                                    strRow[i2] = Dataset.Load("Frei1").GetNoSpacesValue();
                                    break;
                                case "Frei2":
                                    strRow[i2] = Dataset.Load("Frei2").GetNoSpacesValue();
                                    break;
                                case "Frei3":
                                    strRow[i2] = Dataset.Load("Frei3").GetNoSpacesValue();
                                    break;
                                case "CalcFlag":
                                    strRow[i2] = Dataset.Load("Bem_Flag").GetNoSpacesValue();
                                    break;
								// Walks the location rows using whatever filter dsWaldortdaten
								// currently holds. It leaves that cursor on the match, or at Eof
								// if there is none.
								case "Waldort":
									if (Globals.theApp.ConvertToInt(Dataset.Load("WO_ID").lVal) == 0)
									{
										Globals.tcWALDORT_SELECT[0] = "WO : ";
									}
									else
									{
										Globals.theApp.dsWaldortdaten.MoveFirst();
										while(!Globals.theApp.dsWaldortdaten.Eof)
										{
											if (Globals.theApp.dsWaldortdaten.Identity == Dataset.Load("WO_ID").lVal)
											{
												Globals.theApp.WOString();
												break;
											}
											Globals.theApp.dsWaldortdaten.MoveNext();
										}
									}
									// The text is taken from the shared
									// Globals.tcWALDORT_SELECT[0]. If no row matches, it still
									// holds the last text set anywhere.
									strRow[i2] = Globals.tcWALDORT_SELECT[0].Remove(0,5);
									break;
                            }
						}
						return strRow;
					}
					iGridTmp++;
				}
			}
			return null;
		}
		/// <summary>
		/// For each preview grid, steps the cursor back once per grid row and fills the rows from
		/// the bottom up. With 3 rows and the cursor on record 5, rows 2, 1 and 0 get records 4, 3
		/// and 2. Rows beyond the start of the data are filled with empty arrays. The loop then
		/// steps forward iBack times, so the cursor ends where it began.
		/// </summary>
		private void ShowPrev()
		{

			for (int iCount=0;iCount<gridPrev.Length;iCount++)
			{
				int iTmp = gridPrev[iCount].Rows.Count;
				int iBack = 0;
				for (int count = 1;count<=gridPrev[iCount].Rows.Count;count++)
				{
					if (!Dataset.Bof)
					{
						Dataset.MovePrev();
						iBack++;
						if (iTmp > count - 1)
						{
							// MakePrevString reads from the record the cursor now sits on, which
							// is the earlier one.
							gridPrev[iCount].Rows[iTmp-count].StringData = MakePrevString(iCount);
						}
					}
					else
					{
						if (iTmp > count - 1)
						{
							gridPrev[iCount].Rows[iTmp-count].StringData = new string[gridPrev[iCount].Columns.Count];
						}
					}
				}
				for (int count=0;count<iBack;count++)
				{
					Dataset.MoveNext();
				}
				gridPrev[iCount].Refresh();
			}
		}
		/// <summary>
		/// Navigation is blocked with a sound while searching or showing favourites.
		/// </summary>
		public override void MoveNext()
		{
			if (bSuche)
			{
				Globals.theApp.PlayHard();
				return;
			}
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
			if(!Dataset.Eof)
			{
				Focus();
				// The first Read uses the current record before moving. After the move, ShowPrev
				// refreshes the previews, and the new record is read unless the end is reached.
				Read();
				Dataset.MoveNext();
				ShowPrev();
				if(Dataset.Eof)
				{
					// At Eof there is no record to read; SetDatBuf prepares the entry fields for
					// the next record instead.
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
			if (bSuche)
			{
				Globals.theApp.PlayHard();
				return;
			}
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
			if(!Dataset.Bof)
			{
				Dataset.MovePrev();
				// Previews are rebuilt before Read, so ShowPrev's cursor walk starts from the
				// record just reached.
				ShowPrev();
				Read();
			}
		}
		public override void btEnter_Click(object sender, System.EventArgs e)
		{
            if (bFavoriten)
            {
                InitDialog();
                return;
            }
			// falls das Formular verlassen wird, soll der Focus nicht erst ein Control weitergeschoben werden
			bool bTmp1 = tbLATITUDE.Enabled;
			bool bTmp2 = tbLONGITUDE.Enabled;
			tbLATITUDE.Enabled = false;
			tbLONGITUDE.Enabled = false;

				Focus();

			tbLATITUDE.Enabled = bTmp1;
			tbLONGITUDE.Enabled = bTmp2;

			// Suchen
			if (bSuche)
			{
				// wird gesucht:
				string cTmp1,cTmp2,cTmp3,cTmp4,cTmp5,cTmp6,cTmp7,cTmp8,cTmp9,cTmpCounter,cTmp11,cTmp12,cTmpKal,cTmpNutz,cTmpBemerk,cTmpWO;
				// Field values are captured before the cursor starts moving, since moving changes
				// what Load returns.
				cTmp1 = Field("LOS").GetNoSpacesValue(); cTmp2 = Field("POLTER").GetNoSpacesValue(); cTmp3 = Field("HA").GetNoSpacesValue();
				cTmp4 = Field("HS").GetNoSpacesValue();cTmp5 = Field("GKL").GetNoSpacesValue();cTmp6 = Field("STKL").GetNoSpacesValue();
				cTmp7 = Field("LANG").GetNoSpacesValue();cTmp8 = Field("DM").GetNoSpacesValue();cTmpCounter = Field("STUECK").GetNoSpacesValue();
				cTmp9 = Field("ENTR").GetNoSpacesValue();cTmp11 = Field("RiAb").GetNoSpacesValue();cTmp12 = Field("RiAbArt").GetNoSpacesValue();
				cTmpKal = Field("Kal").GetNoSpacesValue();cTmpNutz = Field("Nutz").GetNoSpacesValue();cTmpBemerk = Field("Bemerk").GetNoSpacesValue();
				cTmpWO = Field("WO_ID").GetNoSpacesValue();
				bool bFehler = false;
				Dataset.MoveFirst();
				while(!Dataset.Eof)
				{
					// Each non-empty captured value must equal the record's value; an empty one
					// matches anything. Because of this, a form with all fields empty matches
					// every record.
					if (((cTmp1.Equals("") || (cTmp1.Equals(Dataset.Load("LOS").GetNoSpacesValue()))) && (cTmp2.Equals("") || (cTmp2.Equals(Dataset.Load("POLTER").GetNoSpacesValue())))))
					{
						if ((cTmp3.Equals("") || (cTmp3.Equals(Dataset.Load("HA").GetNoSpacesValue()))) && (cTmp4.Equals("") || (cTmp4.Equals(Dataset.Load("HS").GetNoSpacesValue()))))
						{
							if ((cTmp5.Equals("") || (cTmp5.Equals(Dataset.Load("GKL").GetNoSpacesValue()))) && (cTmp6.Equals("") || (cTmp6.Equals(Dataset.Load("STKL").GetNoSpacesValue()))))
							{
								if ((cTmp7.Equals("") || (cTmp7.Equals(Dataset.Load("LANG").GetNoSpacesValue()))) && (cTmp8.Equals("") || (cTmp8.Equals(Dataset.Load("DM").GetNoSpacesValue()))))
								{
									if ((cTmpCounter.Equals("") || (cTmpCounter.Equals(Dataset.Load("STUECK").GetNoSpacesValue()))) && (cTmp9.Equals("") || (cTmp9.Equals(Dataset.Load("ENTR").GetNoSpacesValue()))))
									{
										if ((cTmp11.Equals("") || (cTmp11.Equals(Dataset.Load("RiAb").GetNoSpacesValue()))) && (cTmp12.Equals("") || (cTmp12.Equals(Dataset.Load("RiAbArt").GetNoSpacesValue()))))
										{
											if ((cTmpKal.Equals("") || (cTmpKal.Equals(Dataset.Load("Kal").GetNoSpacesValue()))))
											{
												if ((cTmpNutz.Equals("") || (cTmpNutz.Equals(Dataset.Load("Nutz").GetNoSpacesValue()))))
												{
													if ((cTmpBemerk.Equals("") || (cTmpBemerk.Equals(Dataset.Load("Bemerk").GetNoSpacesValue()))))
													{
														if ((cTmpWO.Equals("") || (cTmpWO.Equals(Dataset.Load("WO_ID").GetNoSpacesValue()))))
														{
															// Each hit is shown with its location and previews.
															// Answering No ends search mode and leaves the hit
															// displayed.
															Read();
															SetWaldort();
															ShowPrev();
															if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Eingabe gefunden. Suche fortsetzen?")) == DialogResult.No)
															{
																bSuche = false;
																this.lbSuchen.Visible = false;
																return;
															}
															// Set only after the user chose to go on, so the
															// final message says there are no further entries
															// rather than none at all.
															bFehler = true;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
					Dataset.MoveNext();
				}
				if (bFehler)
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Keine (weiteren) Eingaben vorhanden!"));
				else
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Suche abgeschlossen, keine entsprechende Eingabe gefunden!"));
				InitDialog();
				return;
			}

			// Holds the Polter number from before this save, so a renumbered Polter can be
			// recognised below.
			long? lAltLos = Globals.theApp.lPolter;
			// Captured before SaveDs because, per the existing note, bChanged is false afterwards.
			bool bTmp= bChanged;
			if (SaveDs())
			{
				if (bTmp)
				{
					Globals.theApp.lPolter = Field("POLTER").lVal;
					m_bChanged = true; // bChanged ist danach für das ganze Formular false -> extra Variable
				}
					long? lLosTmp = Field("LOS").lVal;
					long? lPoltTmp = Field("POLTER").lVal;

					// zusätzlich Polterdatei?
					if (lAltLos != lPoltTmp && lPoltTmp.HasValue)
					{
						if (!Globals.bPolterListe && !Field("LOS").IsEmpty)
						{
							Globals.theApp.dsPolterdaten.Reset("ID_FILE = "+Globals.theApp.id_File + " AND LOS = "+Field("LOS").GetNoSpacesValue());
						}
						Globals.theApp.dsPolterdaten.MoveFirst();
						while(!Globals.theApp.dsPolterdaten.Eof)
						{
							if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lPoltTmp)
							{
								break;
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
						// No Polter record has the new number yet, so the record with the old
						// number is renumbered instead of adding a second one.
						if (Globals.theApp.dsPolterdaten.Eof)
						{
							Globals.theApp.dsPolterdaten.MoveFirst();
							while(!Globals.theApp.dsPolterdaten.Eof)
							{
								if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lAltLos)
								{
									Globals.theApp.dsPolterdaten.Read();
									Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPoltTmp;
									Globals.theApp.dsPolterdaten.SaveDs();
									break;
								}
								Globals.theApp.dsPolterdaten.MoveNext();
							}
						}
					}
					// These copy values from the saved record before the cursor moves on, so they
					// hold the last saved record's coordinates, Los, location, calamity and usage.
					m_csPolterLat = Dataset.Field("LATITUDE").GetFormatedValue();
					m_csPolterLong = Dataset.Field("LONGITUDE").GetFormatedValue();
					m_lLos = Dataset.Field("LOS").lVal;
					m_lWO = Dataset.Field("WO_ID").lVal;
					m_csKal = Dataset.Field("Kal").GetFormatedValue();
					m_csNutz = Dataset.Field("Nutz").GetFormatedValue();
					Dataset.MoveNext();
					ShowPrev();
					if (!Dataset.Eof)
					{
						Read();
					}
					else
					{
						SetDatBuf();
					}
					// The globals are updated only after the move, so NewLos and NewPolter see the
					// Los and Polter of the record just saved.
					Globals.theApp.lLos = lLosTmp;
					Globals.theApp.lPolter = lPoltTmp;
					NewLos (lLosTmp);
			}
		}

		private void btVorbel_Click(object sender, System.EventArgs e)
		{
			// Setting Keyboard as well as the displayed keyboard lets btClose_Click switch back
			// with one press.
			SetKeyboard(Keyboards.keyb_mantelvorbel);
			Keyboard = Keyboards.keyb_mantelvorbel;
		}

		private void btEtc_Click(object sender, System.EventArgs e)
		{
			SetKeyboard(Keyboards.keyb_manteletc);
		}

		private void btEval_Click(object sender, System.EventArgs e)
		{
			// Evaluation is refused with a sound during search and when opened from the change
			// form. It then goes through CanExit, so an empty measurement is deleted first.
			if (bSuche || Hilf == 2)
			{
				Globals.theApp.PlayHard();
				return;
			}

			if (Hilf == 2)
			{
				Globals.theApp.PlayHard();
				return;
			}
			if (CanExit())
			{
				Globals.theApp.CheckDatum(3,0);
				// -2 is written here as the location id before switching to the settings form with
				// 3.
				Globals.theApp.id_Waldort = -2;
				Globals.theApp.SwitchToForm("FormEinstellungen",3);
			}
		}

		private void btPolterPlus_Click(object sender, System.EventArgs e)
		{
			// Coordinates are cleared because they belong to the previous Polter number. Calc and
			// AfterInput then run the same steps as typing the value.
			Field("LATITUDE").strVal = null;
			Field("LONGITUDE").strVal = null;
			tbPOLTER.SetValue(Globals.theApp.m_lPlusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

		private void btPolterMinus_Click(object sender, System.EventArgs e)
		{
			Field("LATITUDE").strVal = null;
			Field("LONGITUDE").strVal = null;
			tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

		// liegt zum Zeitpunkt des Aufrufs die aktuelle Polter-Nummer schon fest, hier liegt die Hauptinitialisierung
		//-> u.a. eingabeformabängige Seiten erstellen
		private void NewLos(long? iLos)
		{
			long? iTmp = iLos;
			
			// A null or non-positive Los skips the lookup and goes straight to NewPolter.
			if (iTmp > 0 && iTmp.HasValue)
			{
				// vielleicht wurde das Los aus dem Menü gelöscht, jetzt nochmal Datensatz suchen
				Globals.theApp.dsLosdaten.MoveFirst();
				while (!Globals.theApp.dsLosdaten.Eof)
				{
					if (iTmp.GetValueOrDefault() == Globals.theApp.dsLosdaten.Load("LOS").lVal.GetValueOrDefault())
					{
						break;
					}
					Globals.theApp.dsLosdaten.MoveNext();
				}
				// The loop reached Eof, so no Los record with this number exists. A new one is
				// built from the Los header presets, stamped with a new UUID and today's date.
				if (Globals.theApp.dsLosdaten.Eof)
				{
					// neuen Eintrag erstellen
					Globals.theApp.dsLosdaten.ClearFields();
					Globals.theApp.id_Kopf = 1;
					Globals.theApp.id_Los = -1;
					Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
					Globals.theApp.formKopf.id_Seite = 1;
					Globals.theApp.formKopf.Konfig();
					Globals.theApp.formKopf.PresetLos();
					Globals.theApp.dsLosdaten.Field("LOS").lVal = iTmp;
					Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
					Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
					Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsLosdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					DateTime dt = DateTime.Now;
					// Day and month are padded to two digits and the year to four, separated by
					// dots.
					Globals.theApp.dsLosdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}",dt.Day, dt.Month, dt.Year);
					Globals.theApp.dsLosdaten.SaveDs();
					// GVL erstellen, damit irgendeine vorhanden ist
					Globals.theApp.FillLose();
					Globals.theApp.dsLosdaten.MoveLast();
					// iFrageLos 1 opens the Los header without asking, 0 asks first, and any other
					// value never opens it.
					if (Globals.theApp.iFrageLos == 1 || ( Globals.theApp.iFrageLos == 0 &&(Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes)))
					{
						// After MoveLast the cursor is expected on the new Los. Its Identity is
						// stored as the selected Los in the header data.
						Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
						Globals.theApp.dsKopfdaten.Read();
						Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
						Globals.theApp.dsKopfdaten.SaveDs();
						Globals.theApp.id_Kopf = 1;
						// Returns before NewPolter and starts timerLos instead.
						timerLos.Enabled = true;
						return;
					}
					else
					{
						// When the header is not opened, focus returns to the central field and
						// NewPolter still runs below.
						CentralField.Focus();
					}
				}
			}
			NewPolter(Globals.theApp.lPolter);
		}
	}
}
