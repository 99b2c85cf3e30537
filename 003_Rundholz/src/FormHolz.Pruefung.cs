/*
 * Checks a timber entry record before it is saved, and creates a new lot record when a lot number
 * is not yet known. Test runs a fixed chain of checks on the current record: volume table status,
 * the configured input fields, hauling number and length or diameter plausibility, coordinates,
 * pile ownership, and preset comparison. It returns the box to focus at the first check that
 * fails, or null when every check passes. Several checks walk the shared Dataset or the global
 * pile and lot datasets, then put the cursor back on the record being edited. NewLos either
 * finishes by opening the new lot for editing or hands on to NewPolter with the global pile
 * number.
 */
namespace Rundholz {
	using System;
	using Sense;
	using Resco.Controls.CommonControls;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Data;
	using OpenNETCF.Net.Ftp;
	using Rundholz;
	public partial class FormHolz : Sense.FormDb {
		/// <summary>
		/// Each failing branch shows its message before it returns. Returning CentralField instead
		/// of a specific box sends focus to the central input, for checks that involve several
		/// fields.
		/// </summary>
		override protected TextBoxDb Test() {
			ClassAppBase theApp = Globals.theApp;
			// Only applies to top-end measurement (bZopf) once wood type, length and diameter are
			// filled in. m_iZDM holds a status code; 1, 2 and 3 each get their own message, and
			// any other value passes.
			if (bZopf && !Field("HA").IsEmpty && theApp.ConvertToLong(Field("LANG").lVal) > 0 && theApp.ConvertToLong(Field("DM").lVal) > 0) {
				if (Globals.theApp.m_iZDM == 1) {
					theApp.ShowMessageOk("Kubaturtabelle nicht vorhanden!");
					return CentralField;
				}
				if (Globals.theApp.m_iZDM == 2) {
					theApp.ShowMessageOk("Länge nicht in Tabelle vorhanden!");
					return CentralField;
				}
				if (Globals.theApp.m_iZDM == 3) {
					theApp.ShowMessageOk("Durchmesser nicht in Tabelle vorhanden!");
					return CentralField;
				}
			}
			int ix, ix2;
			TextBoxDb tb;
			MyLabel label;
			string xpath_0;
			// Fields are visited in the order of the Zeile/Feld nodes of the input-row
			// configuration, so the first failing field in that order is the one returned.
			for (ix = 0; ix < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; ix++) {
				for (ix2 = 0; ix2 < node_rundholz_eingabezeilen.SelectNodes("Zeile")[ix].SelectNodes("Feld").Count; ix2++) {
					tb = null;
					label = null;
					xpath_0 = node_rundholz_eingabezeilen.SelectNodes("Zeile")[ix].SelectNodes("Feld")[ix2].SelectSingleNode("Feldname").InnerText;
					// GetField resolves the configured field name into its label and text box;
					// label.Text is used below in the messages.
					GetField(ref label, ref tb, xpath_0);
					// A Waldort that is Required or RequiredNoBox with no WO_ID opens the
					// forest-location picker (WOWahl = 1) and stops the test. RequiredBox only
					// asks, and only while the dataset has no records yet. The field itself is
					// never checked by the generic rules below.
					if (tb.DbField.Name == "Waldort") {
						if (tb.FieldTest == TestFlags.Required || tb.FieldTest == TestFlags.RequiredNoBox) {
							if (theApp.ConvertToInt(Field("WO_ID").lVal) == 0) {
								theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Waldort fehlt!"));
								Globals.theApp.WOWahl = 1;
								Globals.theApp.SwitchToForm("FormSelWaldort");
								return CentralField;
							}
						}
						if (tb.FieldTest == TestFlags.RequiredBox && Dataset.RecordCount == 0 && theApp.ConvertToInt(Field("WO_ID").lVal) == 0) {
							if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No) {
								Globals.theApp.WOWahl = 1;
								Globals.theApp.SwitchToForm("FormSelWaldort");
								return CentralField;
							}
						}
						continue;
					}
					// For type 1 records, GKL is skipped entirely when the main species (HS_HAUPT)
					// belongs to species group 6.
					if (m_bType == 1 && tb.DbField.Name == "GKL" && theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) != -1 && Globals.iHS_Gruppe[theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6) {
						continue;
					}
					// Required fields that have a code list must hold a value found in that list.
					// tcScan remains null for boxes that are not matched below.
					if (tb.FieldTest == TestFlags.Required) {
						string[] tcScan = null;
						if (tb == tbHA) {
							tcScan = Globals.tcHA;
						}
						if (tb == tbHS) {
							tcScan = Globals.tcHS_KB;
						}
						if (tb == tbGKL) {
							tcScan = Globals.tcGKL_KB;
						}
						if (tb == tbSTKL) {
							tcScan = Globals.tcSTKL_KB;
						}
						if (tb == tbENTR) {
							tcScan = Globals.tcENTR;
						}
						if (tb == tbKal) {
							tcScan = Globals.tcKal;
						}
						if (tb == tbNutz) {
							tcScan = Globals.tcNutz;
						}
						if (tb == tbFrei1) {
							tcScan = Globals.tcFrei1;
						}
						if (tb == tbFrei2) {
							tcScan = Globals.tcFrei2;
						}
						if (tb == tbFrei3) {
							tcScan = Globals.tcFrei3;
						}
						// HS is checked through its HS_HAUPT value, not through the text shown in
						// the box.
						string field_fix = tb.DbField.GetFormatedValue();
						if (tb.DbField.Name.Equals("HS") == true) {
							field_fix = Dataset.Field("HS_HAUPT").GetFormatedValue();
						}
						bool bBuchenglas = false;
						// With idType 1 and an HS in species group 6, a value missing from the
						// list or empty is accepted without a message.
						if (idType == 1 && theApp.TextOffset(Globals.tcHS, Field("HS").strVal) != -1 && Globals.iHS_Gruppe[theApp.TextOffset(Globals.tcHS, Field("HS").strVal)] == 6) {
							bBuchenglas = true;
						}
						// With no list, or a list whose first entry is blank, the field's test is
						// lowered to RequiredNoBox. This change stays on the box, so this pass and
						// later calls apply the plain "missing input" check instead.
						if ((tcScan == null) || (tcScan[0].Trim().Equals("") == true)) {
							tb.FieldTest = TestFlags.RequiredNoBox;
						} else {
							if ((theApp.TextOffset(tcScan, field_fix) == -1) || tb.DbField.IsEmpty == true) {
								if (bBuchenglas == false) {
									theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
									return tb;
								}
							}
						}
					}
					// Exemptions from the missing-input check: DM and STKL when Schaetz is 1; AHL
					// when HS is "HS" or the unit is "SRM"; STUECK on follow-up parts of a clamp
					// stem (KLST_N > 1).
					bool bCheckMass = true;
					if (Field("Schaetz").lVal == 1) {
						if (tb == tbDM || tb == tbSTKL) {
							bCheckMass = false;
						}
					}
					bool bAhlErlaubt = true;
					if (Field("HS").GetNoSpacesValue().Equals("HS") == true && tb.DbField.Name.Equals("AHL") == true) {
						bAhlErlaubt = false;
					}
					if (Field("Einht_RM").GetNoSpacesValue().ToUpper().Equals("SRM") == true && tb.DbField.Name.Equals("AHL") == true) {
						bAhlErlaubt = false;
					}
					bool bStueckErlaubt = true;
					if (theApp.ConvertToInt(Field("KLST_N").lVal) > 1 && tb.DbField.Name.Equals("STUECK") == true) {
						bStueckErlaubt = false;
					}
					;
					if (tb.FieldTest == TestFlags.RequiredNoBox && tb.DbField.IsEmpty == true) {
						if (bCheckMass == true) {
							if (bAhlErlaubt == true) {
								if (bStueckErlaubt == true) {
									theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", label.Text));
									// A read-only box cannot take focus for correction, so the
									// central field gets it instead.
									if ((tb.ReadOnly == true)) {
										return CentralField;
									}
									return tb;
								}
							}
						}
					}
					// RequiredBox only asks while the dataset has no records, and the user can
					// choose to continue without the input.
					if (tb.FieldTest == TestFlags.RequiredBox && Dataset.RecordCount == 0 && (tb.DbField.IsEmpty == true)) {
						if (bAhlErlaubt == true) {
							if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", label.Text)) == DialogResult.No) {
								return tb;
							}
						}
					}
				}
			}
			if (m_bType == 1) {
				// Duplicate hauling numbers are checked only when iDoppelteHnr is 1 and the record
				// is not a follow-up clamp part. When NF is above 0, the lot number must also
				// match. Dataset.Index is restored before the return, so the edited record stays
				// current.
				if (Field("HNr").IsEmpty == false) {
					if (theApp.ConvertToInt(Field("KLST_N").lVal) < 2 && Globals.theApp.iDoppelteHnr == 1) {
						bool bCheckNf = theApp.ConvertToInt(Field("NF").lVal) > 0;
						int lindex_rec = Dataset.Index;
						Dataset.MoveFirst();
						while (Dataset.Eof != true) {
							if (Dataset.Index != lindex_rec) {
								if (bCheckNf == true) {
									if (Dataset.Load("NF").GetFormatedValue().Equals(Field("NF").GetFormatedValue()) == true && Dataset.Load("HNr").GetFormatedValue().Equals(Field("HNr").GetFormatedValue()) == true && theApp.ConvertToInt(Dataset.Load("KLST_N").lVal) < 2) {
										Dataset.Index = lindex_rec;
										theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Holznummer existiert bereits, bitte korrigieren!"));
										return tbHNr;
									}
								} else {
									if (Dataset.Load("HNr").GetFormatedValue().Equals(Field("HNr").GetFormatedValue()) == true && theApp.ConvertToInt(Dataset.Load("KLST_N").lVal) < 2) {
										Dataset.Index = lindex_rec;
										theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Holznummer existiert bereits, bitte korrigieren!"));
										return tbHNr;
									}
								}
							}
							Dataset.MoveNext();
						}
						Dataset.Index = lindex_rec;
					}
				}
				// The first part of a clamp stem (KLST_N 1) must have exactly one piece.
				if ((theApp.ConvertToInt(Field("KLST_N").lVal) == 1) && theApp.ConvertToInt(Field("STUECK").lVal) != 1) {
					theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Bei Klammerstamm nur ein Stück erlaubt!"));
					return tbSTUECK;
				}
				if (theApp.ConvertToInt(Field("DM").lVal) > 0) {
					// iDmVon and iDmBis are optional bounds; 0 turns a bound off. Going outside
					// them only asks for confirmation.
					if (Globals.theApp.iDmVon > 0 && (Field("DM").lVal < Globals.theApp.iDmVon)) {
						if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No) {
							return tbDM;
						}
					}
					if (Globals.theApp.iDmBis > 0 && (Field("DM").lVal > Globals.theApp.iDmBis)) {
						if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No) {
							return tbDM;
						}
					}
				}
				// For a clamp stem, the length is checked as the sum of all its parts. The current
				// part uses the value entered on screen; the others are read from the dataset.
				int ilength = theApp.ConvertToInt(Field("LANG").lVal);
				int lindex_cur = Dataset.Index;
				if (theApp.ConvertToInt(Field("KLST_N").lVal) > 0) {
					// From a follow-up part, step back to the record whose KLST_N is not above 1,
					// which is the first part.
					if (theApp.ConvertToInt(Field("KLST_N").lVal) > 1) {
						Dataset.MovePrev();
						while (theApp.ConvertToInt(Dataset.Load("KLST_N").lVal) > 1) {
							Dataset.MovePrev();
						}
					}
					// Example: parts with KLST_N 1, 2, 3 and LANG 4, 3, 2. Editing part 3 with 2
					// gives 2 + 4 + 3 = 9. The current index is skipped so its length is not
					// counted twice. The loop stops at Eof or at the next record with KLST_N not
					// above 1.
					do {
						if (Dataset.Index != lindex_cur) {
							ilength += theApp.ConvertToInt(Dataset.Load("LANG").lVal);			// Längenkumulation
						}
						Dataset.MoveNext();
					} while (Dataset.Eof != true && theApp.ConvertToInt(Dataset.Load("KLST_N").lVal) > 1);		// Ende Kumulation
				}
				// Puts the cursor back on the record being edited before any later check reads
				// from Dataset.
				Dataset.Index = lindex_cur;

				if (ilength > 0) {
					if (Globals.theApp.iLgVon > 0 && ilength < Globals.theApp.iLgVon) {
						if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No) {
							return tbLANG;
						}
					}
					if (Globals.theApp.iLgBis > 0 && ilength > Globals.theApp.iLgBis) {
						if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No) {
							return tbLANG;
						}
					}
				}
				// A follow-up part with a larger diameter than the record before it needs
				// confirmation. Example: previous DM 40, current 42 asks; current 38 passes.
				if (theApp.ConvertToInt(Field("KLST_N").lVal) > 1) {
					Dataset.MovePrev();
					int idiam = theApp.ConvertToInt(Dataset.Load("DM").lVal);
					Dataset.MoveNext();
					if (Field("DM").lVal > idiam) {
						if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No) {
							return tbDM;
						}
					}
				}
			}
			if (this.Field("FM").lVal > 999999) {
				theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Massen-Angaben zu hoch!"));
				return CentralField;
			}
			// Coordinates are validated only when filled in; on failure, only the box is returned
			// here.
			if (!this.Field("LONGITUDE").IsEmpty) {
				if (!Globals.theApp.CheckKoordinate(this.Field("LONGITUDE").GetFormatedValue())) {
					return this.tbLONGITUDE;
				}
			}
			if (!this.Field("LATITUDE").IsEmpty) {
				if (!Globals.theApp.CheckKoordinate(this.Field("LATITUDE").GetFormatedValue())) {
					return this.tbLATITUDE;
				}
			}
			if (this.Field("POLTER").IsEmpty == false) {
				// Outside pile-list mode, the pile data is filtered to the current file and lot
				// before the search.
				if (Globals.bPolterListe == false && Field("LOS").IsEmpty == false) {
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + theApp.ConvertToLong(Field("LOS").lVal));
				}
				Globals.theApp.dsPolterdaten.MoveFirst();
				while (Globals.theApp.dsPolterdaten.Eof != true) {
					// A matching pile with no GRUPPE is claimed for this record type (tcGRUPPE[0]
					// for type 1, tcGRUPPE[1] for type 2) and saved. A pile already held by the
					// other group is refused.
					if (Field("POLTER").GetFormatedValue().Equals(Globals.theApp.dsPolterdaten.Load("POLTER").GetFormatedValue()) == true) {
						if (m_bType == 1) {
							if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty == true) {
								Globals.theApp.dsPolterdaten.Read();
								Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
								Globals.theApp.dsPolterdaten.SaveDs();
								break;
							}
							if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue().Equals(Globals.tcGRUPPE[0].Trim()) != true) {
								theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
								return this.tbPOLTER;
							}
						}
						if (m_bType == 2) {
							if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty == true) {
								Globals.theApp.dsPolterdaten.Read();
								Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[1];
								Globals.theApp.dsPolterdaten.SaveDs();
								break;
							}
							if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue().Equals(Globals.tcGRUPPE[1].Trim()) != true) {
								theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
								return this.tbPOLTER;
							}
							// Type 2 records reach this duplicate scan only when the pile was
							// already claimed. Another record with the same pile fails; outside
							// pile-list mode, the lot must also match.
							int lindex_rec = Dataset.Index;
							Dataset.MoveFirst();
							while (Dataset.Eof != true) {
								if (Dataset.Index != lindex_rec) {
									if ((Globals.bPolterListe == true && Dataset.Load("POLTER").GetFormatedValue().Equals(Field("POLTER").GetFormatedValue()) == true) || (Globals.bPolterListe == false && Dataset.Load("POLTER").GetFormatedValue().Equals(Field("POLTER").GetFormatedValue()) == true && Dataset.Load("LOS").GetFormatedValue().Equals(Field("LOS").GetFormatedValue()) == true)) {
										Dataset.Index = lindex_rec;
										theApp.ShowMessageOk(theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
										return this.tbPOLTER;
									}
								}
								Dataset.MoveNext();
							}
							Dataset.Index = lindex_rec;
						}
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}
			}
			// With automatic presets on, GetAutoVorbel reports in itrap the 1-based position of
			// the matching preset, or 0 for none.
			if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1) {
				int itrap = 0;
				long? lpos = 0;
				Globals.theApp.GetAutoVorbel(idType, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("LANG"), Field("STKL"), ref itrap, ref lpos);
				if (itrap == 0) {
					if (theApp.ConvertToInt(Field("KLST_N").lVal) < 2 && theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == DialogResult.No) {
						return CentralField;
					}
				} else {
					Globals.theApp.dsVorbeldaten.MoveFirst();
					// Moves to the preset at position itrap: the first record plus itrap - 1
					// steps.
					for (ix = 1; ix < itrap; ix++) {
						Globals.theApp.dsVorbeldaten.MoveNext();
					}
					// Only preset fields that are filled in are compared, so an empty preset field
					// accepts any entry.
					bool bvergleich = false;
					if (Globals.theApp.dsVorbeldaten.Load("LOS").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("LOS").GetFormatedValue().Equals(Field("LOS").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("POLTER").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("POLTER").GetFormatedValue().Equals(Field("POLTER").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("UFakt").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("UFakt").GetFormatedValue().Equals(Field("UFakt").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("ENTR").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("ENTR").GetFormatedValue().Equals(Field("ENTR").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("Kal").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Kal").GetFormatedValue().Equals(Field("Kal").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("Nutz").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Nutz").GetFormatedValue().Equals(Field("Nutz").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("Bemerk").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Bemerk").GetFormatedValue().Equals(Field("Bemerk").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("Preis").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("Preis").GetFormatedValue().Equals(Field("Preis").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					if (Globals.theApp.dsVorbeldaten.Load("WO_ID").IsEmpty == false && Globals.theApp.dsVorbeldaten.Load("WO_ID").GetFormatedValue().Equals(Field("WO_ID").GetFormatedValue()) == false) {
						bvergleich = true;
					}
					// Follow-up clamp parts skip both preset questions.
					if (bvergleich == true && (theApp.ConvertToInt(Field("KLST_N").lVal) < 2) && theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == DialogResult.No) {
						return CentralField;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns true when a new lot was created and opened for editing. Otherwise it returns the
		/// result of NewPolter for the global pile number. A null or non-positive lot number goes
		/// straight to NewPolter.
		/// </summary>
		bool NewLos(long? iLos) {
			ClassAppBase theApp = Globals.theApp;
			long? lpos = iLos;
			if (lpos > 0) {
				Globals.theApp.dsLosdaten.MoveFirst();
				while (Globals.theApp.dsLosdaten.Eof != true) {
					if (lpos == Globals.theApp.dsLosdaten.Load("LOS").lVal) {
						break;
					}
					Globals.theApp.dsLosdaten.MoveNext();
				}
				// Eof after the search means no lot with this number exists, so a new lot record
				// is built.
				if (Globals.theApp.dsLosdaten.Eof == true) {
					Globals.theApp.dsLosdaten.ClearFields();
					Globals.theApp.id_Kopf = 1;
					Globals.theApp.id_Los = -1;
					// Sets up the header form on its lot page so that PresetLos fills in its
					// default values before the fields below are set.
					Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
					Globals.theApp.formKopf.id_Seite = 1;
					Globals.theApp.formKopf.Konfig();
					Globals.theApp.formKopf.PresetLos();
					Globals.theApp.dsLosdaten.Field("LOS").lVal = lpos;
					Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
					Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
					Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsLosdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
					DateTime dt = DateTime.Now;
					// Writes the date as a two-digit day, two-digit month and four-digit year,
					// separated by dots.
					Globals.theApp.dsLosdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);
					Globals.theApp.dsLosdaten.SaveDs();
					Globals.theApp.FillLose();
					// The lot list is rebuilt and the cursor set to the last record; Identity is
					// then read from there.
					Globals.theApp.dsLosdaten.MoveLast();
					// iFrageLos 1 opens the lot without asking, 0 asks first, and any other value
					// never opens it.
					if (Globals.theApp.iFrageLos == 1 || (Globals.theApp.iFrageLos == 0 && theApp.ShowMessageYesNo(theApp.GetKonfigString("Holzdaten", "Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes)) {
						Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
						Globals.theApp.dsKopfdaten.Read();
						// The header record stores the selected lot, and the timer hands over to
						// lot editing. Returning true here skips NewPolter.
						Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
						Globals.theApp.dsKopfdaten.SaveDs();
						Globals.theApp.id_Kopf = 1;
						this.timerLos.Enabled = true;
						return true;
					} else {
						// Declining keeps the user on the entry form, and control continues to
						// NewPolter.
						this.CentralField.Focus();
					}
				}
			}
			return NewPolter(Globals.theApp.lPolter);
		}
	};
}
