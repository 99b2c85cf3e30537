/*
 * Prepares the shared settings form for one of several modes chosen by Hilf: a filter for the
 * preview, search and overview screens, a rebooking (Umbuchen) mask, license entry, the print
 * header, closing and number texts, surcharges and discounts, printer settings, a date range, or
 * camera settings. Each mode runs Konfig, sets the header icon and texts, decides which controls
 * belong to the active page through their Page values, fills them from the XML configuration, the
 * datasets or Globals, then sets the form's Page, calls ShowPage and moves focus. The filter and
 * rebooking modes also have a short path for returning from a forest-location selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;
using ValidationType = Sense.ValidationType;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb 
	{
		/// <summary>
		/// Runs after base.InitDialog so that the mode-specific settings below override the base
		/// defaults. Every branch ends with a return, and the default branch returns after only the
		/// shared visibility settings.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
			// Coming back from formPolter skips the whole dialog setup: oldForm is pointed at
			// formHolz first, and then Umbuchung runs.
			if (Globals.theApp.oldForm == Globals.theApp.formPolter)
			{
				Globals.theApp.oldForm = Globals.theApp.formHolz;
				Umbuchung();
				return;
			}
			tbAusdruckPfad.Enabled = false; // Hack, da 3. Zeile in Page-Kreuzmaske
			lbStatus.Visible = false; // Hack, da 2. Zeile in Page-Kreuzmaske
			// The second key row and the deactivate button start hidden in every mode. Only the
			// license branch shows them again.
			lbPRODUCTKEYGEO.Visible = false;
			tbPRODUCTKEYGEO.Visible = false;
			btDeaktivieren.Visible = false;
			// The surcharge checkbox and its label are shown only in mode 12.
			lbZuAbAktiv.Visible = Hilf == 12;
			chbZuAbAktiv.Visible = Hilf == 12;
			// Visible-Bug: nur der übergeordnete Label muss auf visible gesetzt werden ...
			lbUmbuchBereich.Visible = (Hilf == 4 || Hilf == 6);
			lbAendernAuf.Visible = (Hilf == 4 || Hilf == 6);
			//
			switch (Hilf)
			{
				default:
					return;
				case 1: // Schichtholz
				case 2: // Rundholz
				case 3: // Mantel
				case 14: // Suchen
				case 19: // Übersicht-Filter
					//
					tbWaldort.Page = 1u;
					// An id_Waldort of -1 or more means the form is being re-entered with a
					// location choice pending. The fields keep their current filter values, only
					// the location is applied, and the method returns before any reset. Only a
					// value below -1 leads on to the full setup.
					if (Globals.theApp.id_Waldort >= -1 && Globals.theApp.id_Waldort != null)
					{
						// For -1 this block is skipped and only focus moves to Los. For 0 or more
						// the id moves into fieldWoId and the global is reset to -1 before the
						// lookup.
						if (Globals.theApp.id_Waldort >= 0 && Globals.theApp.id_Waldort != null)
						{
							fieldWoId.lVal = Globals.theApp.id_Waldort;
							Globals.theApp.id_Waldort = -1;
							// An id of 0 means no location. The select text becomes just the
							// five-character prefix "WO : ", so the Remove(0,5) below leaves an
							// empty box, and id_Waldort is set back to 0.
							if (Globals.theApp.ConvertToInt(fieldWoId.lVal) == 0)
							{
								Globals.tcWALDORT_SELECT[0] = "WO : ";
								Globals.theApp.id_Waldort = 0;
							}
							else
							{
								// Scans dsWaldortdaten from its first row for the chosen id. On a
								// match, WOString builds the select text and the id is stored
								// again. If no row matches, id_Waldort stays -1 and the text from
								// the previous selection is kept.
								Globals.theApp.dsWaldortdaten.MoveFirst();
								while (!Globals.theApp.dsWaldortdaten.Eof)
								{
									if (Globals.theApp.dsWaldortdaten.Identity == fieldWoId.lVal)
									{
										Globals.theApp.WOString();
										Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
										break;
									}
									Globals.theApp.dsWaldortdaten.MoveNext();
								}
							}
							// Strips the five-character "WO : " prefix, so the box shows only the
							// location text.
							tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0,5));
						}
						tbLOS.Focus();
						return;
					}
					Konfig();
					iconForm.BackgroundImage = Keyboards.bmpPrint_preview;
					if (Hilf == 19)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Übersichts-Filter");
					}
					else
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Vorschau-Filter");
					}
					lbLOS.Text = Globals.theApp.GetKonfigString("Vorschau", "Los");
					lbPOLTER_VON.Text = Globals.theApp.GetKonfigString("Vorschau", "PNr");
					lbHNR_VON.Text = Globals.theApp.GetKonfigString("Vorschau", "HNr");
					lbLAENGE_VON.Text = Globals.theApp.GetKonfigString("Vorschau", "Länge");
					lbHA.Text = Globals.theApp.GetKonfigString("Vorschau", "HA");
					lbHS.Text = Globals.theApp.GetKonfigString("Vorschau", "HS");
					lbGKL.Text = Globals.theApp.GetKonfigString("Vorschau", "Gkl");
					lbSTKL.Text = Globals.theApp.GetKonfigString("Vorschau", "Stkl");
					lbWaldort.Text = Globals.theApp.GetKonfigString("Vorschau", "WO");
					// Filter values are cleared unless the user is coming back from formEvalDisp
					// or formUebersicht. In those two cases the previous filter stays in place.
					if ((Globals.theApp.oldForm != Globals.theApp.formEvalDisp) && (Globals.theApp.oldForm != Globals.theApp.formUebersicht))
					{
						tbLOS.DbField.lVal = null;
						tbPOLTER_VON.DbField.lVal = null;
						tbPOLTER_BIS.DbField.lVal = null;
						tbHNR_VON.DbField.lVal = null;
						tbHNR_BIS.DbField.lVal = null;
						tbLAENGE_VON.DbField.lVal = null;
						tbLAENGE_BIS.DbField.lVal = null;
						tbHA.DbField.strVal = null;
						tbHS.DbField.strVal = null;
						tbGKL.DbField.strVal = null;
						tbSTKL.DbField.strVal = null;
						fieldWoId.lVal = -1;
						tbWaldort.DbField.strVal = null;
					}
					// When the user comes from formSelMantel with a current Mantel record, both
					// ends of the pile range are set to that record's POLTER, so the filter covers
					// exactly one pile.
					if (Globals.theApp.oldForm == Globals.theApp.formSelMantel &&
							!Globals.theApp.dsManteldaten.Eof)
					{
						tbPOLTER_VON.DbField.lVal = Globals.theApp.dsManteldaten.Load("POLTER").lVal;
						tbPOLTER_BIS.DbField.lVal = Globals.theApp.dsManteldaten.Load("POLTER").lVal;
				   	}
					//
					for(int i = 0; i < Globals.tcHS.Length; i++)
					{
						Globals.tcHS_KB[i] = Globals.tcHS[i];
					}
					for(int i = 0; i < Globals.tcGKL.Length; i++)
					{
						Globals.tcGKL_KB[i] = Globals.tcGKL[i];
					}
					for(int i = 0; i < Globals.tcSTKL.Length; i++)
					{
						Globals.tcSTKL_KB[i] = Globals.tcSTKL[i];
					}
					// In overview mode (19), every optional filter field starts hidden (32768). A
					// field is put back on page 1 only if the input-line layout of the current
					// wood form lists its Feldname.
					if (Hilf == 19)
					{
						tbLOS.Page = 32768u;
						tbWaldort.Page = 32768u;
						tbHNR_VON.Page = 32768u;
						tbHNR_BIS.Page = 32768u;
						tbLAENGE_VON.Page = 32768u;
						tbLAENGE_BIS.Page = 32768u;
						tbGKL.Page = 32768u;
						tbSTKL.Page = 32768u;
						//
						XmlNode node_daten_holzdaten = null;
						// Picks the layout source. Coming from formMantel uses Mantelvermessung,
						// otherwise formHolz.idType 1 uses Rundholz and any other value uses
						// Schichtholz.
						if(Globals.theApp.oldForm == Globals.theApp.formMantel)
						{
							node_daten_holzdaten = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
						}
						else
						{
							if (Globals.theApp.formHolz.idType == 1)
							{
								node_daten_holzdaten = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
							}
							else
							{
								node_daten_holzdaten = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");
							}
						}
						// Walks each Zeile and each Feld in it and compares Feldname with fixed
						// German names. Each Feld is expected to have a Feldname child, otherwise
						// InnerText throws. One name can unhide two controls, for example
						// Holznummer unhides both ends of the number range.
						XmlNode node_eingabezeilen = node_daten_holzdaten.SelectSingleNode("Eingabezeilen");
						for(int i = 0; i < node_eingabezeilen.SelectNodes("Zeile").Count; i++)
						{
							XmlNode node_zeile = node_eingabezeilen.SelectNodes("Zeile")[i];
							for(int j = 0; j < node_zeile.SelectNodes("Feld").Count; j++)
							{
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Los")
								{
									tbLOS.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Waldort")
								{
									tbWaldort.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Holznummer")
								{
									tbHNR_VON.Page = 1u;
									tbHNR_BIS.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Länge")
								{
									tbLAENGE_VON.Page = 1u;
									tbLAENGE_BIS.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Güte")
								{
									tbGKL.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Stärkeklasse")
								{
									tbSTKL.Page = 1u;
								}
							}
						} 
					}
					else
					{
						// In the other filter modes, the number, length, grade and diameter-class
						// ranges are always shown. Los and Waldort appear only if the Rundholz
						// layout lists them.
						tbLOS.Page = 32768u;
						tbWaldort.Page = 32768u;
						tbHNR_VON.Page = 1u;
						tbHNR_BIS.Page = 1u;
						tbLAENGE_VON.Page = 1u;
						tbLAENGE_BIS.Page = 1u;
						tbGKL.Page = 1u;
						tbSTKL.Page = 1u;
						//
						XmlNode node_daten_holzdaten = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
						XmlNode node_eingabezeilen = node_daten_holzdaten.SelectSingleNode("Eingabezeilen");
						for(int i = 0; i < node_eingabezeilen.SelectNodes("Zeile").Count; i++)
						{
							XmlNode node_zeile = node_eingabezeilen.SelectNodes("Zeile")[i];
							for(int j = 0; j < node_zeile.SelectNodes("Feld").Count; j++)
							{
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Los")
								{
									tbLOS.Page = 1u;
								}
								if(node_zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Waldort")
								{
									tbWaldort.Page = 1u;
								}
							}
						} 
					}
					// FillEdit and ShowPage run only after every control has its final Page value,
					// so the layout is built from the completed mask.
					FillEdit();
					Page = 1u;
					ShowPage();
					// Limits the lot and pile datasets to the current file before FillLose and
					// FillPolter fill their lists.
					Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
					Globals.theApp.FillLose();
					Globals.theApp.FillPolter();
					// Focus goes to Los when it is visible on page 1. Otherwise it goes to the
					// first pile field.
					if(tbLOS.Page == 1u)
					{
						tbLOS.Focus();
					}
					else
					{
						tbPOLTER_VON.Focus();
					}
					return;
				case 4: // Umbuchen: Holznummer
				case 6: // Umbuchen: Los
				{
					//
					tbWaldort.Page = 8u;
					// Same pending-location path as in the filter modes. It also reloads the lot
					// and pile lists, and it focuses the first field of the active rebooking kind.
					if (Globals.theApp.id_Waldort >= -1 && Globals.theApp.id_Waldort != null)
					{
						if (Globals.theApp.id_Waldort >= 0 && Globals.theApp.id_Waldort != null)
						{
							fieldWoId.lVal = Globals.theApp.id_Waldort;
							Globals.theApp.id_Waldort = -1;
							if (Globals.theApp.ConvertToInt(fieldWoId.lVal) == 0)
							{
								Globals.tcWALDORT_SELECT[0] = "WO : ";
								Globals.theApp.id_Waldort = 0;
							}
							else
							{
								Globals.theApp.dsWaldortdaten.MoveFirst();
								while (!Globals.theApp.dsWaldortdaten.Eof)
								{
									if (Globals.theApp.dsWaldortdaten.Identity == fieldWoId.lVal)
									{
										Globals.theApp.WOString();
										Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
										break;
									}
									Globals.theApp.dsWaldortdaten.MoveNext();
								}
							}
							tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0,5));
						}
						Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
						Globals.theApp.FillLose();
						Globals.theApp.FillPolter();
						if (Hilf == 4)
						{
							tbUmbuchHnrVon.Focus();
						}
						if (Hilf == 6)
						{
							// A Page of 32768 marks a hidden field, so focus is skipped when the
							// lot field is not shown.
							if(tbUmbuchLosVon.Page != 32768u)
							{
								tbUmbuchLosVon.Focus();
							}
						}
						return;
					}
                    Konfig();
                    iconForm.BackgroundImage = Rundholz.Properties.Resources.Exchange;
					lbHeader.Text = Globals.theApp.GetKonfigString("Umbuchung", "Umbuchung");
					lbUmbuchBereich.Text = Globals.theApp.GetKonfigString("Umbuchung", "*** Umbuch-Bereich ***");
					lbAendernAuf.Text = Globals.theApp.GetKonfigString("Umbuchung", "*** Ändern auf ***");
					lbUmbuchHnrVon.Text = Globals.theApp.GetKonfigString("Umbuchung", "HNr");
					lbUmbuchHnrBis.Text = "-";
					lbUmbuchLosVon.Text = Globals.theApp.GetKonfigString("Umbuchung", "Los");
					lbUmbuchLosBis.Text = Globals.theApp.GetKonfigString("Umbuchung", "Los");
					lbUmbuchPolterVon.Text = Globals.theApp.GetKonfigString("Umbuchung", "PNr");
					lbUmbuchPolterBis.Text = Globals.theApp.GetKonfigString("Umbuchung", "PNr");
					lbWaldort.Text = Globals.theApp.GetKonfigString("Umbuchung", "WO");	
					lbUmbuchKalVon.Text =	Globals.theApp.GetKonfigString("Umbuchung", "Kal");
					lbUmbuchKalBis.Text = Globals.theApp.GetKonfigString("Umbuchung", "Kal");
					lbUmbuchNutzVon.Text =	Globals.theApp.GetKonfigString("Umbuchung", "Nutz");
					lbUmbuchNutzBis.Text = Globals.theApp.GetKonfigString("Umbuchung", "Nutz");
					lbUmbuchFrei1Von.Text =	Globals.theApp.GetKonfigString("Umbuchung", "Frei1");
					lbUmbuchFrei1Bis.Text = Globals.theApp.GetKonfigString("Umbuchung", "Frei1");
					//
                    if (Globals.theApp.formHolz.tbLOS.Page == 32768u)
                    {
                        tbUmbuchLosVon.Page = 32768u;
                        tbUmbuchLosBis.Page = 32768u;
                    }
                    else
                    {
                        tbUmbuchLosVon.Page = 8u;
                        tbUmbuchLosBis.Page = 8u;
                    }
                    if (Globals.theApp.formHolz.tbWaldort.Page == 32768u)
                    {
                        tbWaldort.Page = 32768u;
                    }
                    else
                    {
                        tbWaldort.Page = 8u;
                    }
                    // Mode 4 rebooks by number range. Its pile fields also follow formHolz, and
                    // they are disabled and grayed when Globals.bPolterListe is false.
                    if (Hilf == 4)
                    {
                        tbUmbuchHnrVon.Page = 8u;
                        tbUmbuchHnrBis.Page = 8u;
                        if (Globals.theApp.formHolz.tbPOLTER.Page == 32768u)
                        {
                            tbUmbuchPolterVon.Page = 32768u;
                            tbUmbuchPolterBis.Page = 32768u;
                        }
                        else
                        {
                            tbUmbuchPolterVon.Page = 8u;
                            tbUmbuchPolterBis.Page = 8u;
                        }
                        if (Globals.bPolterListe == false) 
                        {
                            tbUmbuchPolterVon.Enabled = false;
                            tbUmbuchPolterVon.BackColor = Color.LightGray;
                            tbUmbuchPolterBis.Enabled = false;
                            tbUmbuchPolterBis.BackColor = Color.LightGray;
                        }
                    }
                    // Mode 6 rebooks by lot, so the number and pile fields are hidden regardless
                    // of formHolz.
                    if (Hilf == 6)
                    {
                        // Hide "Los"-Felder:
                        tbUmbuchHnrVon.Page = 32768u;
                        tbUmbuchHnrBis.Page = 32768u;
                        //
                        tbUmbuchPolterVon.Page = 32768u;
                        tbUmbuchPolterBis.Page = 32768u;
                    }
                    // The Kal, Nutz and Frei1 pairs are only ever hidden here. When formHolz shows
                    // them, they keep whatever Page they already had.
                    if (Globals.theApp.formHolz.tbKal.Page == 32768u)
					{
						tbUmbuchKalVon.Page = 32768u;
						tbUmbuchKalBis.Page = 32768u;
					}
                    if (Globals.theApp.formHolz.tbNutz.Page == 32768u)
                    {
                        tbUmbuchNutzVon.Page = 32768u;
                        tbUmbuchNutzBis.Page = 32768u;
                    }
                    if (Globals.theApp.formHolz.tbFrei1.Page == 32768u)
                    {
                        tbUmbuchFrei1Von.Page = 32768u;
                        tbUmbuchFrei1Bis.Page = 32768u;
                    }
					// Clears the range values and the location (-1) so that every full rebooking
					// setup starts empty.
					tbUmbuchHnrVon.DbField.lVal = null;
					tbUmbuchHnrBis.DbField.lVal = null;
					tbUmbuchLosVon.DbField.lVal = null;
					tbUmbuchLosBis.DbField.lVal = null;
					tbUmbuchPolterVon.DbField.lVal = null;
					tbUmbuchPolterBis.DbField.lVal = null;
					fieldWoId.lVal = -1;
					tbWaldort.DbField.strVal = null;
					FillEdit();
					Page = 8u;
					ShowPage();
					if (Hilf == 4)
					{
						tbUmbuchHnrVon.Focus();
					}
					if (Hilf == 6)
					{
						if(tbUmbuchLosVon.Page != 32768u)
						{
							tbUmbuchLosVon.Focus();
						}
					}
					return;
				}
				// Modes 5 and 13 share the license page (16). Mode 13 additionally targets the
				// second key box.
				case 5: // Dispolizenz
				case 13: // GeoViewer-Lizenz-ProductKey
					Konfig();
					iconForm.BackgroundImage = Keyboards.bmpKey;
					lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Lizenzierung");
					Page = 16u;
					ShowPage();
					lbPRODUCTKEY.Text = Globals.theApp.GetKonfigString("Einstellungen", "Lizenz:");
					// The second key row is shown only when bGeoViewerOrig is set. Its status text
					// depends on geoviewererror, and without an error it depends on
					// formGeoViewer.strCaption.
					if(Globals.theApp.bGeoViewerOrig)
					{
						lbPRODUCTKEY.Text = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ":";
						//
						lbPRODUCTKEYGEO.Visible = true;
						tbPRODUCTKEYGEO.Visible = true;
						//
						lbPRODUCTKEYGEO.Text = "GeoViewer:";
						tbPRODUCTKEYGEO.Text = Globals.geoviewerlicensereg;
						//
						if (Globals.geoviewererror != null)
						{
							// Any error text containing "Demoversion" leaves the box empty and
							// editable for a new key. Any other error locks it.
							if (Globals.geoviewererror.Contains("Demoversion"))
							{
								// The expired text must match exactly. For other demo states,
								// "xxx" in the configured text is replaced by geoviewerdays, using
								// the singular text for exactly 1 day and the plural text
								// otherwise.
								if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)")
								{
									lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
								}
								else if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) == 1)
								{
									lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.geoviewerdays);
								}
								else
								{
									lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.geoviewerdays);
								}
								tbPRODUCTKEYGEO.SetValue("");
								tbPRODUCTKEYGEO.Enabled = true;
							}
							else
							{
								tbPRODUCTKEYGEO.Enabled = false;
							}
						}
						else
						{
							// With no error, "basis" keeps the box editable and "plus" locks it.
							// Any other caption adds no status and leaves Enabled unchanged.
							if (Globals.theApp.formGeoViewer.strCaption == "basis")
							{
			                    if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
			                        lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ZenbeTra");
								else
									lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Basis-Vollversion");
								tbPRODUCTKEYGEO.Enabled = true;
							}
							if (Globals.theApp.formGeoViewer.strCaption == "plus")
							{
								lbPRODUCTKEYGEO.Text = lbPRODUCTKEYGEO.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Plus-Vollversion");
								tbPRODUCTKEYGEO.Enabled = false;
							}
						}
					}
					else
					{
						lbPRODUCTKEYGEO.Visible = false;
						tbPRODUCTKEYGEO.Visible = false;
						tbPRODUCTKEYGEO.Enabled = false;
					}
					//
					Boolean _geratkorrekt = false;
					if (ClassDbAppBase.MySerialNumber != null)
					{
						if ((Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKeyAlgiz()))
						{
							_geratkorrekt = true;
						}
					}
					//
					if ((Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKey()) || (_geratkorrekt))
					{
                        // For a valid key, the status text depends on LIC4. The key is shown
                        // read-only, the deactivate button appears, and the on-screen keyboard is
                        // emptied because nothing can be edited.
                        if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  Vollversion AELF Bayern";
						else if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  Lizenz ZenbeTra";
						else
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Vollversion");
						tbPRODUCTKEY.SetValue(Globals.theApp.ReadKonfig("LIC3"));
						tbPRODUCTKEY.Enabled = false;
						btDeaktivieren.Visible = true;
						base.SetKeyboard(Keyboards.keyb_empty);
					}
					else
					{
                        // evtl. noch Probezeitraum?
                        if (Globals.theApp.ReadKonfig("LIC3") == "<TRIAL-KEY-30>")
                        {
                            // Either trial key sets iTrial to 30 or 15. Any other key keeps the
                            // current iTrial.
                            Globals.theApp.iTrial = 30;
                        }
                        if (Globals.theApp.ReadKonfig("LIC3") == "<TRIAL-KEY-15>")
						{
                            Globals.theApp.iTrial = 15;
                        }
                        // The remaining days are iTrial minus lDaysLeft. For example, iTrial 30
                        // with lDaysLeft 29 gives 1 and the singular text, 28 gives 2 and the
                        // plural text, and 30 or more gives 0 or less and the expired text.
                        long _daysleft = Globals.theApp.iTrial - Globals.theApp.lDaysLeft;
						if (_daysleft < 1)
						{
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
						}
						else if (_daysleft == 1)
						{
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", _daysleft.ToString());
						}
						else
						{
							lbPRODUCTKEY.Text = lbPRODUCTKEY.Text + "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", _daysleft.ToString());
						}
						// Without a valid key, the box is emptied and enabled so that a key can be
						// typed in.
						tbPRODUCTKEY.SetValue("");
						tbPRODUCTKEY.Enabled = true;
					}
					lbSerial.Text = Globals.theApp.GetKonfigString("Einstellungen", "Geräte S/N:");
					lbHardware.Text = Globals.theApp.GetKonfigString("Einstellungen", "Hardware-ID:");
					// Mode 13 locks the main key box and focuses the second key box. Otherwise
					// focus goes to the main key if it is editable, else to the hardware ID.
					if (Hilf == 13)
					{
						tbPRODUCTKEY.Enabled = false;
						tbPRODUCTKEYGEO.Focus();
					}
					else if(tbPRODUCTKEY.Enabled)
					{
						tbPRODUCTKEY.Focus();
					}
					else
					{
						tbHardware.Focus();
					}
					// The two LIC4 values checked here hide both key boxes and move focus to the
					// hardware ID. This runs last, so it overrides the focus chosen above.
					if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
					{
						tbPRODUCTKEY.Visible = false;
						tbPRODUCTKEYGEO.Visible = false;
						tbHardware.Focus();
					}
                    if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                    {
                        tbPRODUCTKEY.Visible = false;
                        tbPRODUCTKEYGEO.Visible = false;
                        tbHardware.Focus();
                    }
                    return;
				case 7: // Ausdruck Rechnung Nr.
				case 8: // Ausdruck Lieferschein Nr.
				case 9: // Ausdruck Gutschrift Nr.
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpPrinter;
					// Reads the header record before tbZeile1 is bound to one of its fields, so
					// the number shown is the stored one.
					Globals.theApp.dsKopfdaten.Read();
					if (Hilf == 7)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Rechnung Nr.");
						tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("RECHNUNG");
					}
					if (Hilf == 8)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Lieferschein Nr.");
						tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("LIEFERSCHEIN");
					}
					if (Hilf == 9)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Gutschrift Nr.");
						tbZeile1.DbField = Globals.theApp.dsKopfdaten.Field("GUTSCHRIFT");
					}
					// Only the first line is on page 32, and it shows the bound field's value
					// through GetNoSpacesValue. The other four lines are hidden.
					tbZeile1.SetValue(tbZeile1.DbField.GetNoSpacesValue());
					tbZeile1.Page = 32u;
					tbZeile2.Page = 32768u;
					tbZeile3.Page = 32768u;
					tbZeile4.Page = 32768u;
					tbZeile5.Page = 32768u;
					Page = 32u;
					ShowPage();
					tbZeile1.Focus();
					return;
				case 10: // Ausdruck Abschlusstext
				case 11: // Ausdruck Firmenkopf
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpPrinter;
					// Each line gets its own new field object that is not bound to any dataset.
					// Its text comes from the XML configuration below.
					ClassDbField field_zeile1 = new ClassDbField("Zeile1", ValidationType.Texteingabe, 100, 0);
					ClassDbField field_zeile2 = new ClassDbField("Zeile1", ValidationType.Texteingabe, 100, 0);
					ClassDbField field_zeile3 = new ClassDbField("Zeile1", ValidationType.Texteingabe, 100, 0);
					ClassDbField field_zeile4 = new ClassDbField("Zeile1", ValidationType.Texteingabe, 100, 0);
					ClassDbField field_zeile5 = new ClassDbField("Zeile1", ValidationType.Texteingabe, 100, 0);
					tbZeile1.DbField = field_zeile1;
					tbZeile2.DbField = field_zeile2;
					tbZeile3.DbField = field_zeile3;
					tbZeile4.DbField = field_zeile4;
					tbZeile5.DbField = field_zeile5;
					// Mode 10 uses three lines and mode 11 uses five. Unused lines get 32768 and
					// stay hidden.
					if (Hilf == 10)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Abschlusstext");
						tbZeile1.Page = 32u;
						tbZeile2.Page = 32u;
						tbZeile3.Page = 32u;
						tbZeile4.Page = 32768u;
						tbZeile5.Page = 32768u;
					}
					if (Hilf == 11)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Firmenkopf");
						tbZeile1.Page = 32u;
						tbZeile2.Page = 32u;
						tbZeile3.Page = 32u;
						tbZeile4.Page = 32u;
						tbZeile5.Page = 32u;
					}
					// The Ausdruck nodes are kept in form fields rather than locals, so they are
					// still available after this method returns. Each Text node is expected to
					// exist, because InnerText is read without a null check.
					node_ausdruck = Globals.node_konfig.SelectSingleNode("Ausdruck");
					node_ausdruck_firmenkopf = node_ausdruck.SelectSingleNode("Firmenkopf");
					if (Hilf == 10)
					{
						node_ausdruck_abschlusstext = node_ausdruck.SelectSingleNode("Abschlusstext");
						node_ausdruck_abschlusstext_text1 = node_ausdruck_abschlusstext.SelectSingleNode("Text1");
						node_ausdruck_abschlusstext_text2 = node_ausdruck_abschlusstext.SelectSingleNode("Text2");
						node_ausdruck_abschlusstext_text3 = node_ausdruck_abschlusstext.SelectSingleNode("Text3");
						tbZeile1.SetValue(node_ausdruck_abschlusstext_text1.InnerText);
						tbZeile2.SetValue(node_ausdruck_abschlusstext_text2.InnerText);
						tbZeile3.SetValue(node_ausdruck_abschlusstext_text3.InnerText);
					}
					if (Hilf == 11)
					{
						node_ausdruck_firmenkopf = node_ausdruck.SelectSingleNode("Firmenkopf");
						node_ausdruck_firmenkopf_text1 = node_ausdruck_firmenkopf.SelectSingleNode("Text1");
						node_ausdruck_firmenkopf_text2 = node_ausdruck_firmenkopf.SelectSingleNode("Text2");
						node_ausdruck_firmenkopf_text3 = node_ausdruck_firmenkopf.SelectSingleNode("Text3");
						node_ausdruck_firmenkopf_text4 = node_ausdruck_firmenkopf.SelectSingleNode("Text4");
						node_ausdruck_firmenkopf_text5 = node_ausdruck_firmenkopf.SelectSingleNode("Text5");
						tbZeile1.SetValue(node_ausdruck_firmenkopf_text1.InnerText);
						tbZeile2.SetValue(node_ausdruck_firmenkopf_text2.InnerText);
						tbZeile3.SetValue(node_ausdruck_firmenkopf_text3.InnerText);
						tbZeile4.SetValue(node_ausdruck_firmenkopf_text4.InnerText);
						tbZeile5.SetValue(node_ausdruck_firmenkopf_text5.InnerText);
					}
					Page = 32u;
					ShowPage();
					tbZeile1.Focus();
					return;
				// Zu- und Abschläge	
				case 12: //Ausdruck Zu- und Abschläge
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpPrinter;
					lbHeader.Text = Globals.theApp.GetKonfigString("Ausdruck", "Zu- und Abschläge");

					// Loads the configured ZuAbschlag list and starts at index 0. ReadZuAbschlag
					// runs after ShowPage and works from this list and index.
					node_zuabschlaege = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege");
					node_zuabschlaege_list = node_zuabschlaege.SelectNodes("ZuAbschlag");
					iZuAbschlag = 0;

					Page = 64u;
					ShowPage();
					ReadZuAbschlag();
					return;
				case 15: // Drucker
				case 16: // Drucker
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpPrinter;
					lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Ausdruck-Einstellungen");
					lbAusdruckDrucker.Text = Globals.theApp.GetKonfigString("Einstellungen", "Drucker:");
					lbAusdruckPfad.Text = Globals.theApp.GetKonfigString("Einstellungen", "Pfad:");
					lbAusdruckPort.Text = Globals.theApp.GetKonfigString("Einstellungen", "Port:");
					lbAusdruckBaud.Text = Globals.theApp.GetKonfigString("Einstellungen", "Baud:");
					lbAusdruckAnzeige.Text = Globals.theApp.GetKonfigString("Einstellungen", "Anzeige:");
					lbAusdruckVariante.Text = Globals.theApp.GetKonfigString("Einstellungen", "Variante:");
					lbAusdruckPolterdaten.Text = Globals.theApp.GetKonfigString("Einstellungen", "Polterdaten drucken:");
					// Reads each printer setting from Daten/Einstellungen. When a node is missing,
					// a default is used: "RTF-Datei" for the printer, "Frage" for pile data, and
					// an empty value for the rest. The path always comes from
					// Globals.ausdruckpath.
					node_einstellungen = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen");
					//
					if (node_einstellungen.SelectSingleNode("Ausdruck-Drucker") != null)
					{
						tbAusdruckDrucker.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Drucker").InnerText);
					}
					else
					{
						tbAusdruckDrucker.SetValue("RTF-Datei");
					}
					tbAusdruckPfad.SetValue(Globals.ausdruckpath);
					//
					if (node_einstellungen.SelectSingleNode("Ausdruck-Port") != null)
					{
						tbAusdruckPort.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText);
					}
					else
					{
						tbAusdruckPort.SetValue("");
					}
					//
					if (node_einstellungen.SelectSingleNode("Ausdruck-Baud") != null)
					{
						tbAusdruckBaud.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText);
					}
					else
					{
						tbAusdruckBaud.SetValue("");
					}
					//
					if (node_einstellungen.SelectSingleNode("Ausdruck_anzeigen") != null)
					{
						tbAusdruckAnzeige.SetValue(node_einstellungen.SelectSingleNode("Ausdruck_anzeigen").InnerText);
					}
					else
					{
						tbAusdruckAnzeige.SetValue("");
					}
					//
				    if (node_einstellungen.SelectSingleNode("Ausdruck-Variante") != null)
				    {
					    tbAusdruckVariante.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Variante").InnerText);
				    }
				    else
				    {
					    tbAusdruckVariante.SetValue("");
				    }
				    if (node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten") != null)
				    {
					    tbAusdruckPolterdaten.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Polterdaten").InnerText);
				    }
				    else
				    {
					    tbAusdruckPolterdaten.SetValue("Frage");
				    }
					//
					Page = 128u;
					ShowPage();
                    // KonfigAusdruck runs after ShowPage, once the printer page and its values are
                    // in place.
                    KonfigAusdruck();
                    tbAusdruckDrucker.Focus();
					return;
				case 17: // Datum
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpDownload;
					// Prefills both dates with today only when the from-date is visible and still
					// empty, so a range that was already entered is kept. The format pads day and
					// month to two digits and the year to four, so day 5 and month 3 give "05.03."
					// followed by the year.
					if (tbDATUM_VON.Page != 32768u && tbDATUM_VON.DbField.strVal == null)
					{
						DateTime datetime_now = System.DateTime.Now;
						tbDATUM_VON.SetValue(string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", datetime_now.Day, datetime_now.Month, datetime_now.Year));
						tbDATUM_BIS.SetValue(string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", datetime_now.Day, datetime_now.Month, datetime_now.Year));
					}
					Page = 256u;
					ShowPage();
					// Focus goes to dfFocus rather than to either date box.
					dfFocus.Focus();
					return;
				case 18: // Kamera-Einstellungen
					Konfig();
                    iconForm.BackgroundImage = Keyboards.bmpCamera;
					// Camera mode reuses the printer controls on page 512. The path box is hidden,
					// and the port box shows strFotoAufloesung as the resolution.
					tbAusdruckPfad.Enabled = true; // Hack, da 3. Zeile in Page-Kreuzmaske
					lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Kamera-Einstellungen");
					lbAusdruckPfad.Text = Globals.theApp.GetKonfigString("Einstellungen", "Kamera:");
					lbAusdruckPort.Text = Globals.theApp.GetKonfigString("Einstellungen", "Auflösung:");
					lbAusdruckBaud.Text = Globals.theApp.GetKonfigString("Einstellungen", "Framerate:");
					tbAusdruckPfad.Page = 32768u;
					tbAusdruckPort.SetValue(Globals.theApp.strFotoAufloesung);
					tbAusdruckPort.Page = 512u;
					Page = 512u;
					ShowPage();
					tbAusdruckPort.Focus();
					return;
			}
		}
	}
}
