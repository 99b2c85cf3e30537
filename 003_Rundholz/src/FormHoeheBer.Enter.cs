/*
 * Handles the Enter key of a multi-page entry form bound to Dataset. Enter first acts as page
 * navigation, and only on the last page does it validate and save. The configured input lines are
 * checked first, then the fixed length, share and factor rules. After that the POLTER number must
 * not clash with other rows, and any POLTER or LOS change is carried into dsPolterdaten,
 * dsSektionsdaten and photo file names. The record is then saved, its identity is stored in
 * dsKopfdaten as SEL_HV, and control passes to NewLos. Every failed check shows a message, opens
 * the page holding the field, focuses it and leaves without saving.
 */
using System; 
using System.Windows.Forms; 
using System.IO; 
using System.Data; 
using Sense; 

namespace Rundholz 
{ 
   public partial class FormHoeheBer : FormDb
	{
        /// <summary>
        /// The method is a chain of early returns, so the order of the checks decides which message
        /// the user sees first. Nothing is written to Dataset until every validation has passed,
        /// apart from the percentage defaults, the GRUPPE claim in dsPolterdaten and the
        /// renumbering blocks. A change to one check can therefore alter which later data writes
        /// are reached.
        /// </summary>
        public override void btEnter_Click(object sender, System.EventArgs e) 
		{
          // In favourites mode Enter only re-initialises the dialog and skips all validation and
          // saving.
          if (bFavoriten) 
            { 
                InitDialog(); 
                return; 
            } 
			
          // On any page before the last, Enter moves to the next page; validation runs only from
          // the last page, so the user can step through all pages with Enter.
          if (id_Seite < iSeiten()) 
            { 
                MoveNext(); 
                return; 
            } 

          // bCalcMessage is cleared before the focus change so that only a value set while focus
          // leaves the current control can stop the save below.
          bCalcMessage = false;
		  // The coordinate boxes are briefly disabled so that moving focus to the form cannot land
		  // in them; their previous Enabled state is restored right after.
		  bool bLat = tbLATITUDE.Enabled;
		  bool bLong = tbLONGITUDE.Enabled;
		  tbLATITUDE.Enabled = false;
		  tbLONGITUDE.Enabled = false;
		  Focus();
		  tbLATITUDE.Enabled = bLat;
		  tbLONGITUDE.Enabled = bLong;
		  if (bCalcMessage) return;
		  
		  // End-of-data here means the record being entered is new; later steps use this snapshot
		  // because repositioning Dataset changes Eof.
		  bool bWasEOF = Dataset.Eof;
		  	
		  // With iSV_zuerst set to 1, an empty Dataset marks the first entry; this flag decides
		  // whether USER_TEST fields prompt below.
		  if (Globals.theApp.iSV_zuerst == 1) 
		  { 
				if (Dataset.RecordCount == 0) Globals.bSvHochrechnungFirstTime = true; 
				else Globals.bSvHochrechnungFirstTime = false;  
		  } 

		  // Walks the configured input lines and their fields in document order, so the first
		  // failing field in configuration order is the one reported. The node lists are queried
		  // again on every pass.
		  for (int iZeilen = 0; iZeilen < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; iZeilen ++)
		  {  
			for (int iFelder = 0; iFelder < node_rundholz_eingabezeilen.SelectNodes("Zeile")[iZeilen].SelectNodes("Feld").Count; iFelder ++)
			{
				TextBoxDb tbTB = null;
				MyLabel lbLB = null;

				string sFeldName = node_rundholz_eingabezeilen.SelectNodes("Zeile")[iZeilen].SelectNodes("Feld")[iFelder].SelectSingleNode("Feldname").InnerText;
				// GetField resolves the label and text box for the configured field name through
				// the ref parameters; the checks below read the test flag from the text box.
				GetField(ref lbLB, ref tbTB, sFeldName);
				
				// The Waldort field is judged by the WO_ID value behind it rather than by its own
				// text.
				if(tbTB.DbField.Name == "Waldort")
				{
					if ((tbTB.FieldTest == TestFlags.COND_TEST) || (tbTB.FieldTest == TestFlags.REQ_TEST))
					{
						// A required or conditional Waldort with WO_ID zero cannot be skipped: the
						// message is shown and the app switches to FormSelWaldort, leaving this
						// handler without saving.
						if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
						{ 
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt!"));
							Globals.theApp.WOWahl = 3;
							Globals.theApp.SwitchToForm("FormSelWaldort"); 
							return;
						}
					}

					// A USER_TEST Waldort only prompts on the first entry; answering Yes continues
					// with WO_ID still zero.
					if (tbTB.FieldTest == TestFlags.USER_TEST)
					{
						if (Globals.bSvHochrechnungFirstTime)
						{
							if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
							{
								if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == System.Windows.Forms.DialogResult.No)
								{
									Globals.theApp.WOWahl = 3;
									Globals.theApp.SwitchToForm("FormSelWaldort"); 
									return;
								}	    
								
							}
						}
					}
				}	
				else 
				{
					// For a COND_TEST field the allowed values come from the global list matched
					// by text box identity; three text boxes share tcHA and three share tcGKL_KB.
					if (tbTB.FieldTest == TestFlags.COND_TEST)
					{
						string [] saList = null;
						if (tbTB == tbHA) saList = Globals.tcHA; if (tbTB == tbHA2) saList = Globals.tcHA; if (tbTB == tbHA3) saList = Globals.tcHA;
						if (tbTB == tbHS) saList = Globals.tcHS_KB;
						if (tbTB == tbGKL) saList = Globals.tcGKL_KB; if (tbTB == tbGKL2) saList = Globals.tcGKL_KB; if (tbTB == tbGKL3) saList = Globals.tcGKL_KB;
						if (tbTB == tbENTR) saList = Globals.tcENTR;
						if (tbTB == tbKal) saList = Globals.tcKal;
						if (tbTB == tbNutz) saList = Globals.tcNutz;
						if (tbTB == tbFrei1) saList = Globals.tcFrei1;
						if (tbTB == tbFrei2) saList = Globals.tcFrei2;
						if (tbTB == tbFrei3) saList = Globals.tcFrei3;

						string sFeldWert = tbTB.DbField.GetFormatedValue();

						// HS is checked by the value of HS_HAUPT, not by the text shown in the HS
						// box.
						if (tbTB.DbField.Name == "HS") sFeldWert = Dataset.Field("HS_HAUPT").GetFormatedValue();

						// With no list, or a blank first entry, the field is downgraded to
						// REQ_TEST on the text box itself. The required-empty check a few lines
						// down then applies to it in this same pass, and the change stays for
						// later Enter presses.
						if ((saList == null) || (saList[0].Trim() == ""))
						{
							tbTB.FieldTest = TestFlags.REQ_TEST;
						}
						else 
						{
							// TextOffset returns -1 when the value is not in the list; an empty
							// field is rejected too, even if the list holds a blank entry.
							if ((Globals.theApp.TextOffset(saList, sFeldWert) == -1) || (tbTB.DbField.IsEmpty))
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbLB.Text));
								FindSeite(sFeldName);
								tbTB.Focus(); 
								return;
							}
						}
					}

					// AHL is not required when the HS field, with spaces removed, equals "HS".
					bool bChkForField = true;
					if ((Field("HS").GetNoSpacesValue() == "HS") && (tbTB.DbField.Name == "AHL")) bChkForField = false;

					bool bChkForField_AHL = true;
					// When iSV_zuerst is 2 and formHoehe holds no sections and no rear B height,
					// LANG_h, LANG_Ah and LANG_Bh are exempt from the empty checks. Despite its
					// name, bChkForField_AHL guards LANG_h.
					if ((Globals.theApp.iSV_zuerst == 2) && (Globals.theApp.formHoehe.sektionen_h == 0) && (Globals.theApp.formHoehe.lHoeheBhinten == 0) && (tbTB.DbField.Name == "LANG_h")) bChkForField_AHL = false;

					bool bChkForField_Av = true;
					if ((Globals.theApp.iSV_zuerst == 2) && (Globals.theApp.formHoehe.sektionen_h == 0) && (Globals.theApp.formHoehe.lHoeheBhinten == 0) && (tbTB.DbField.Name == "LANG_Ah")) bChkForField_Av = false;

					bool bChkForField_Bh = true;
					if ((Globals.theApp.iSV_zuerst == 2) && (Globals.theApp.formHoehe.sektionen_h == 0) && (Globals.theApp.formHoehe.lHoeheBhinten == 0) && (tbTB.DbField.Name == "LANG_Bh")) bChkForField_Bh = false;

					// A required field is reported as missing only when it is empty and none of
					// the four exemptions applies.
					if ((tbTB.FieldTest == TestFlags.REQ_TEST) && (tbTB.DbField.IsEmpty))
					{
						if (bChkForField)
						{
							if (bChkForField_AHL)
							{
								if (bChkForField_Av)
								{
									if (bChkForField_Bh)
									{
										Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbLB.Text));
										FindSeite(sFeldName);
										tbTB.Focus(); 
										return; 
									}
								}
							}
						}
					}

					// A USER_TEST field only prompts on the first entry; Yes continues with the
					// field empty, No returns to it.
					if ((tbTB.FieldTest == TestFlags.USER_TEST) && (Globals.bSvHochrechnungFirstTime) && (tbTB.DbField.IsEmpty))
					{
						if (bChkForField)
						{
							if (bChkForField_AHL)
							{
								if (bChkForField_Av)
								{
									if (bChkForField_Bh)
									{
										if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lbLB.Text)) == System.Windows.Forms.DialogResult.No)
										{
											FindSeite(sFeldName);
											tbTB.Focus(); 
											return; 
										}
									}
								}
							}
						}
					}
				}
			}
		  }

		  // These four values must be non-zero as ConvertToInt returns them, whatever the
		  // configuration says. The SEKT_LANG check also guarantees a non-zero divisor for the
		  // modulo checks further down.
		  if (Globals.theApp.ConvertToInt(Field("POLTER").lVal) == 0)
		  {
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tbPOLTER.Label.Text));
			FindSeite("Polter");
			tbPOLTER.Focus();
			return;
		  }

		  if (Globals.theApp.ConvertToInt(Field("AHL").lVal) == 0)
		  {
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tbAHL.Label.Text));
			FindSeite("AHL");
			tbAHL.Focus();
			return;
		  }

		  if (Globals.theApp.ConvertToInt(Field("LANG_v").lVal) == 0)
		  {
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tbLANG_v.Label.Text));
			FindSeite("Polterlänge_v");
			tbLANG_v.Focus();
			return;
		  }

		  if (Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal) == 0)
		  {
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", tbSEKT_LANG.Label.Text));
			FindSeite("Sektionslänge");
			tbSEKT_LANG.Focus();
			return;
		  }

			// At least one of LANG_Av and LANG_Bv must be set; both zero is rejected.
			if ((Globals.theApp.ConvertToInt(Field("LANG_Av").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal) == 0))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Av.Label.Text));
				FindSeite("Polterlänge_Av");
				tbLANG_Av.Focus();
				return;
			}

            // LANG_Av may not exceed LANG_v. Each length is compared against ten times SEKT_LANG,
            // for example SEKT_LANG 2 gives a unit of 20.
            if (Globals.theApp.ConvertToInt(Field("LANG_Av").lVal) > Globals.theApp.ConvertToInt(Field("LANG_v").lVal))
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Av.Label.Text));
			FindSeite("Polterlänge_Av");
			tbLANG_Av.Focus();
			return;
		  }

		  // A non-zero LANG_Av must be at least one unit: with SEKT_LANG 2, LANG_Av 15 is
		  // rejected, while 0 passes this check.
		  if ((Globals.theApp.ConvertToInt(Field("LANG_Av").lVal) > 0) && (Globals.theApp.ConvertToInt(Field("LANG_Av").lVal) < (10 * Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal))))
		  {
                  Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Av.Label.Text));
			    FindSeite("Polterlänge_Av");
			    tbLANG_Av.Focus();
			    return;
		  }

		  // The same two rules apply to LANG_Ah against LANG_h and against the unit.
		  if (Globals.theApp.ConvertToInt(Field("LANG_Ah").lVal) > Globals.theApp.ConvertToInt(Field("LANG_h").lVal))
		  {
			 Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Ah.Label.Text));
			 FindSeite("Polterlänge_Ah");
			 tbLANG_Ah.Focus();
			 return;
		  }
		  
		  if ((Globals.theApp.ConvertToInt(Field("LANG_Ah").lVal) > 0) && (Globals.theApp.ConvertToInt(Field("LANG_Ah").lVal) < (10 * Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal))))
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Ah.Label.Text));
			    FindSeite("Polterlänge_Ah");
			    tbLANG_Ah.Focus();
			    return;
		  }
		  
		  // A rear length LANG_h needs LANG_Ah or LANG_Bh; all rear sub-lengths zero is rejected.
		  if ((Globals.theApp.ConvertToInt(Field("LANG_h").lVal) > 0) && (Globals.theApp.ConvertToInt(Field("LANG_Ah").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal) == 0))
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Ah.Label.Text));
			    FindSeite("Polterlänge_Ah");
			    tbLANG_Ah.Focus();
			    return;
		  }

		  // LANG_Av must be a whole number of units: with SEKT_LANG 2, 40 passes and 45 fails (45
		  // % 20 = 5). Zero passes because 0 % 20 is 0.
		  if ((Globals.theApp.ConvertToInt(Field("LANG_Av").lVal) % (10 * Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal))) != 0)
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Av.Label.Text));
			    FindSeite("Polterlänge_Av");
			    tbLANG_Av.Focus();
			    return;
		  }

		  if ((Globals.theApp.ConvertToInt(Field("LANG_Ah").lVal) % (10 * Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal))) != 0)
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLANG_Ah.Label.Text));
			    FindSeite("Polterlänge_Ah");
			    tbLANG_Ah.Focus();
			    return;
		  }

		  // When no HA shares are given and HA2 and HA3 are empty, HA_Proz is set to 100 so a
		  // single entry passes the sum check below. The same default is applied to GKL next.
		  if ((Globals.theApp.ConvertToInt(Field("HA_Proz").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("HA2_Proz").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("HA3_Proz").lVal) == 0) && (Field("HA2").IsEmpty) && (Field("HA3").IsEmpty))
		  {
				Field("HA_Proz").lVal = 100;
		  }

		  if ((Globals.theApp.ConvertToInt(Field("GKL_Proz").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("GKL2_Proz").lVal) == 0) && (Globals.theApp.ConvertToInt(Field("GKL3_Proz").lVal) == 0) && (Field("GKL2").IsEmpty) && (Field("GKL3").IsEmpty))
		  {
				Field("GKL_Proz").lVal = 100;
		  }

		  // A second HA entry counts as started when either its value or its percentage is filled
		  // in; it must then hold a value from tcHA.
		  if ((!Field("HA2").IsEmpty) || (!Field("HA2_Proz").IsEmpty))
		  {
			if ((Globals.theApp.TextOffset(Globals.tcHA, Field("HA2").GetFormatedValue()) == -1) || (Field("HA2").IsEmpty))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbHA2.Text));
				FindSeite("HA2");
				tbHA2.Focus();
				return;
			}
		  }

		  if ((!Field("HA3").IsEmpty) || (!Field("HA3_Proz").IsEmpty))
		  {
			if ((Globals.theApp.TextOffset(Globals.tcHA, Field("HA3").GetFormatedValue()) == -1)  || (Field("HA3").IsEmpty))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbHA3.Text));
				FindSeite("HA3");
				tbHA3.Focus();
				return;
			}
		  }

		  // HA, HA2 and HA3 must differ from each other, compared by formatted value; HA3 is
		  // checked against both earlier entries.
		  if ((!Field("HA2").IsEmpty) && (Field("HA2").GetFormatedValue() == Field("HA").GetFormatedValue()))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbHA2.Text));
				FindSeite("HA2");
				tbHA2.Focus();
				return;
		  }

		  if ((!Field("HA3").IsEmpty) && ((Field("HA3").GetFormatedValue() == Field("HA").GetFormatedValue()) || (Field("HA3").GetFormatedValue() == Field("HA2").GetFormatedValue())))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbHA3.Text));
				FindSeite("HA3");
				tbHA3.Focus();
				return;
		  }

		  // Every filled HA entry needs its own percentage.
		  if ((!Field("HA").IsEmpty) && (Field("HA_Proz").IsEmpty))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbHA_Proz.Text));
				FindSeite("HA_Proz");
				tbHA_Proz.Focus();
				return; 
		  }

		  if ((!Field("HA2").IsEmpty) && (Field("HA2_Proz").IsEmpty))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbHA2_Proz.Text));
				FindSeite("HA2_Proz");
				tbHA2_Proz.Focus();
				return; 
		  }

		  if ((!Field("HA3").IsEmpty) && (Field("HA3_Proz").IsEmpty))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbHA3_Proz.Text));
				FindSeite("HA3_Proz");
				tbHA3_Proz.Focus();
				return; 
		  }

		  // The three HA shares must add up to exactly 100, for example 60 + 40 + 0 passes and 60
		  // + 30 + 0 fails. This message only focuses the first share and does not switch pages.
		  if ((Globals.theApp.ConvertToInt(Field("HA_Proz").lVal) + Globals.theApp.ConvertToInt(Field("HA2_Proz").lVal) + Globals.theApp.ConvertToInt(Field("HA3_Proz").lVal)) != 100)
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Summe der Anteile <> 100%!"));
				tbHA_Proz.Focus();
				return;
		  }

		  // The GKL entries follow the same rules as HA: a valid value from tcGKL_KB, no repeats,
		  // a percentage for each entry and a total of 100.
		  if ((!Field("GKL2").IsEmpty) || (!Field("GKL2_Proz").IsEmpty))
		  {
			if ((Globals.theApp.TextOffset(Globals.tcGKL_KB, Field("GKL2").GetFormatedValue()) == -1) || (Field("GKL2").IsEmpty)) 
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbGKL2.Text));
				FindSeite("GKL2");
				tbGKL2.Focus();
				return;
			}
		  }

		  if ((!Field("GKL3").IsEmpty) || (!Field("GKL3_Proz").IsEmpty))
		  {
			if ((Globals.theApp.TextOffset(Globals.tcGKL_KB, Field("GKL3").GetFormatedValue()) == -1) || (Field("GKL3").IsEmpty))
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbGKL3.Text));
				FindSeite("GKL3");
				tbGKL3.Focus();
				return;
			}
		  }

		  if ((!Field("GKL2").IsEmpty) && (Field("GKL2").GetFormatedValue() == Field("GKL").GetFormatedValue()))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbGKL2.Text));
				FindSeite("GKL2");
				tbGKL2.Focus();
				return;
		  }

		  if ((!Field("GKL3").IsEmpty) && ((Field("GKL3").GetFormatedValue() == Field("GKL").GetFormatedValue()) || (Field("GKL3").GetFormatedValue() == Field("GKL2").GetFormatedValue())))
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbGKL3.Text));
				FindSeite("GKL3");
				tbGKL3.Focus();
				return;
		  }

		  if ((!Field("GKL").IsEmpty) && (Field("GKL_Proz").IsEmpty)) 
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbGKL_Proz.Text));
				FindSeite("GKL_Proz");
				tbGKL_Proz.Focus();
				return;  
		  }

		  if ((!Field("GKL2").IsEmpty) && (Field("GKL2_Proz").IsEmpty)) 
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbGKL2_Proz.Text));
				FindSeite("GKL2_Proz");
				tbGKL2_Proz.Focus();
				return;  
		  }

		  if ((!Field("GKL3").IsEmpty) && (Field("GKL3_Proz").IsEmpty)) 
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbGKL3_Proz.Text));
				FindSeite("GKL3_Proz");
				tbGKL3_Proz.Focus();
				return;  
		  }

		  if ((Globals.theApp.ConvertToInt(Field("GKL_Proz").lVal) + Globals.theApp.ConvertToInt(Field("GKL2_Proz").lVal) + Globals.theApp.ConvertToInt(Field("GKL3_Proz").lVal)) != 100)
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Summe der Anteile <> 100%!"));
				tbGKL_Proz.Focus();
				return;
		  }
		  
		  // UFakt above 100 is rejected; RFakt must be non-zero and at most 100.
		  if (Globals.theApp.ConvertToInt(Field("UFakt").lVal) > 100)
		  {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbUFakt.Label.Text));
				FindSeite("Umrechnungsfaktor");
				tbUFakt.Focus();
				return; 
		  }

		  if ((Globals.theApp.ConvertToInt(Field("RFakt").lVal) == 0)  || (Globals.theApp.ConvertToInt(Field("RFakt").lVal) > 100))
		  {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbRFakt.Label.Text));
				tbRFakt.Focus();
				return; 
		  }

		  // An RFakt below 70 is allowed but must be confirmed; answering No opens the
		  // Reduktionsfaktor page.
		  if (Globals.theApp.ConvertToInt(Field("RFakt").lVal) < 70)
		  {
				if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' korrekt?").Replace("$feld$", tbRFakt.Label.Text)) == System.Windows.Forms.DialogResult.No)
				{
					FindSeite("Reduktionsfaktor");
					tbRFakt.Focus();
					return;
				}
		  }

		  // With iSV_zuerst 2 the heights already measured in formHoehe require matching widths: a
		  // front or rear B height above zero needs the matching B length.
		  if (Globals.theApp.iSV_zuerst == 2)
		  {
				if ((Globals.theApp.formHoehe.lHoeheBvorne > 0) && (Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal) == 0))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Höhe B-vorne existiert, daher muss Länge B-vorne erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
					FindSeite("Polterlänge_Bv");
					tbLANG_Bv.Focus();
					return;
				}

				if ((Globals.theApp.formHoehe.lHoeheBhinten > 0) && (Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal) == 0))
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Höhe B-hinten existiert, daher muss Länge B-hinten erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
					FindSeite("Polterlänge_Bh");
					tbLANG_Bh.Focus();
					return;
				}

				// B lengths of one unit or more get a warning, for example SEKT_LANG 2 warns from
				// LANG_Bv 20. If the user declines, LANG_Bv is focused before LANG_Bh when both
				// are too long.
				int iWidthMax = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal) * 10;
				if ((Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal) >=  iWidthMax) || (Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal) >= iWidthMax))
				{
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Polterlänge B-vorne/B-hinten ist größer/gleich wie Sektionslänge! Trotzdem Fortsetzen?")) == System.Windows.Forms.DialogResult.No)
					{
						if (Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal) >= iWidthMax)
						{
							FindSeite("Polterlänge_Bv");
							tbLANG_Bv.Focus();
							return;
						}
						else if (Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal) >= iWidthMax)
						{
							FindSeite("Polterlänge_Bh");
							tbLANG_Bh.Focus();
							return;
						}
					}			
				}
		  }

		  // Coordinates are checked only when filled in; on failure this handler just opens the
		  // page and focuses the box.
		  if (!Field("LONGITUDE").IsEmpty)
		  {
			if (!Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()))
			{
				FindSeite("GPS-Länge");
				tbLONGITUDE.Focus();
				return;
			}
		  }

		  if (!Field("LATITUDE").IsEmpty)
		  {
			if (!Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue()))
			{
				FindSeite("GPS-Breite");
				tbLATITUDE.Focus();
				return;
			}
		  }

		  // Checks that the POLTER number is free. Outside list mode, with a LOS given,
		  // dsPolterdaten is first filtered to this file and LOS.
		  if (!Field("POLTER").IsEmpty)
		  {
			if (!Globals.bPolterListe)
			{
				if (!Field("LOS").IsEmpty)
				{
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
				}
			}
			
			Globals.theApp.dsPolterdaten.MoveFirst();
			while (!Globals.theApp.dsPolterdaten.Eof)
			{
				// The first dsPolterdaten row with the same POLTER decides the outcome: an empty
				// GRUPPE is claimed with tcGRUPPE[3] and saved, and the search ends.
				if (Field("POLTER").GetFormatedValue() == Globals.theApp.dsPolterdaten.Load("POLTER").GetFormatedValue()) 
				{
					if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty)
					{
						Globals.theApp.dsPolterdaten.Read();
						Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[3];
						Globals.theApp.dsPolterdaten.SaveDs();
						break;
					}
					else
					if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[3].Trim())
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
						FindSeite("Polter");
						tbPOLTER.Focus();
						return;
					}
					else
					{
						// For a row of the same GRUPPE, Dataset is refiltered to the type 2 rows
						// of other POLTER numbers (and, outside list mode, the same lLos) to find
						// a clash. The cursor position is kept so it can be restored.
						int iLocIndex = Dataset.Index;

						if (Globals.bPolterListe)
						{
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER <> " + Globals.theApp.lPolter);
						}
						else
						{
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER <> " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						}

						while (!Dataset.Eof)
						{
							if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue()) 
							{
								if (Globals.bPolterListe)
								{
									// Before reporting a clash the filter is switched back to the
									// current POLTER and the saved index reapplied, so Dataset
									// points at the edited record again.
									Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
								}
								else
								{
									Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
								}
								Dataset.Index = iLocIndex;
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
								FindSeite("Polter");
								tbPOLTER.Focus();
								return;
							}
							Dataset.MoveNext();
						}
						// With no clash the same restore runs and the scan of dsPolterdaten goes
						// on.
						if (Globals.bPolterListe)
						{
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
						}
						else
						{
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						}
						Dataset.Index = iLocIndex;
					}
				}
				Globals.theApp.dsPolterdaten.MoveNext();
			}
		  }

          // The cached dsPolterdaten values are cleared; they are filled again only when the LOS
          // branch below removes a moved row.
          bPolterChange = false;
		  strPolter1 = null;
		  strPolter2 = null;
		  strPolter3 = null;
		  strPolter4 = null;
		  strPolter5 = null;
		  strPolter6 = null;
		  strPolter7 = null;
		  strPolter8 = null;
		  strLatitude = null;
		  strLongitude = null;
		  strPolterGuid = null;

		  // In list mode a changed POLTER number must be confirmed; No puts the old lPolter back
		  // into the box and leaves without saving.
		  if (Globals.bPolterListe)
		  {
			if (Field("POLTER").lVal != Globals.theApp.lPolter)
			{
				if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Polter-Nummer wirklich ändern?")) == System.Windows.Forms.DialogResult.Yes)
				{
					Globals.theApp.dsPolterdaten.MoveFirst();
					while (!Globals.theApp.dsPolterdaten.Eof)
					{
						if (Field("POLTER").lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
						{
							break;
						}
						Globals.theApp.dsPolterdaten.MoveNext();
					}

					// The dsPolterdaten row holding the old number lPolter is renumbered to the
					// new POLTER and saved.
					Globals.theApp.dsPolterdaten.MoveFirst();
					while (!Globals.theApp.dsPolterdaten.Eof)
					{
						if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter)
						{
							Globals.theApp.dsPolterdaten.Read();
							Globals.theApp.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
							Globals.theApp.dsPolterdaten.SaveDs();

							// Photos live in a folder named after the LISTE value of dsKopfdaten,
							// and each file name holds the row UUID between # signs.
							DirectoryInfo diPoltFotoDir = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
							if (diPoltFotoDir.Exists)
							{
								FileInfo [] fiList = diPoltFotoDir.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
								foreach (FileInfo fiFileName in fiList)
								{
									// The two characters before ".jpg" are the photo number; for
									// example "...#07.jpg" gives 7. Each file is renamed to
									// LISTE#POLTER#UUID#NN.jpg, and the {0,2:00} format pads the
									// number back to two digits.
									int iFileNummer = Globals.theApp.ConvertToInt(fiFileName.FullName.Substring(fiFileName.FullName.Length - 6, 2));
									fiFileName.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + String.Format("{0,2:00}", iFileNummer) + ".jpg");
								}
							}
							break;
						}
						Globals.theApp.dsPolterdaten.MoveNext();
					}

					Dataset.SaveDs();

					// lPolter is changed only after Dataset is filtered to the old number, so the
					// section rows visited in the loop are given the new number.
					int iKorrekturIndex = Dataset.Index;
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
					
					Globals.theApp.lPolter = Field("POLTER").lVal;
					while (!Globals.theApp.dsSektionsdaten.Eof)
					{
						Globals.theApp.dsSektionsdaten.Read();
						Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
						// Each section row is saved with SaveDsNoUpdate, and a single Update
						// follows after the loop.
						Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
						Globals.theApp.dsSektionsdaten.MoveNext();
					}
					Globals.theApp.dsSektionsdaten.Update();

					// Dataset is filtered to the new number and returned to its previous index
					// before the section cursor is read again.
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
					Dataset.Index = iKorrekturIndex;
			
					Globals.theApp.dsSektionsdaten.Read();
					// When the record was new at the start, the section row under the cursor is
					// deleted after this renumbering.
					if (bWasEOF)
					{
						Globals.theApp.dsSektionsdaten.DeleteDs();
						Globals.theApp.dsSektionsdaten.MoveNext();
					}
				}
				else
				{
					tbPOLTER.SetValue(Globals.theApp.lPolter);
					ShowFocused(true);
					return;
				}
			}
		  }
		  else
		  if ((!Dataset.Eof) && (!Field("POLTER").IsEmpty) && (!Field("LOS").IsEmpty))
		  {
			if (Field("POLTER").lVal != Dataset.Load("POLTER").lVal || Field("LOS").lVal != Dataset.Load("LOS").lVal)
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				while (!Globals.theApp.dsPolterdaten.Eof)
				{
					// The dsPolterdaten row of the old LOS/POLTER pair is copied into the cached
					// fields and deleted; bPolterChange records that these cached values were
					// filled.
					if (Globals.theApp.dsPolterdaten.Load("LOS").lVal == Dataset.Load("LOS").lVal && Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Dataset.Load("POLTER").lVal)
					{
						strPolter1 = Globals.theApp.dsPolterdaten.Load("POLTER1").strVal;
						strPolter2 = Globals.theApp.dsPolterdaten.Load("POLTER2").strVal;
						strPolter3 = Globals.theApp.dsPolterdaten.Load("POLTER3").strVal;
						strPolter4 = Globals.theApp.dsPolterdaten.Load("POLTER4").strVal;
						strPolter5 = Globals.theApp.dsPolterdaten.Load("POLTER5").strVal;
						strPolter6 = Globals.theApp.dsPolterdaten.Load("POLTER6").strVal;
						strPolter7 = Globals.theApp.dsPolterdaten.Load("POLTER7").strVal;
						strPolter8 = Globals.theApp.dsPolterdaten.Load("POLTER8").strVal;
						strLatitude = Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal;
						strLongitude = Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal;
						strPolterGuid = Globals.theApp.dsPolterdaten.Load("UUID").strVal;
						bPolterChange = true;
						Globals.theApp.dsPolterdaten.DeleteDs();
						break;
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}

				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());

				// The old POLTER and LOS are read from the stored row before SaveDs, and the
				// current index is kept for restoring the cursor.
				long? lPolterAlt = Dataset.Load("POLTER").lVal;
				long? lLosAlt = Dataset.Load("LOS").lVal;
			    int iIndex = Dataset.Index;
				Dataset.SaveDs();

				Globals.theApp.lPolter = Field("POLTER").lVal;
				Globals.theApp.lLos = Field("LOS").lVal;
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
				while (!Globals.theApp.dsSektionsdaten.Eof)
				{
					// Every section row of the old pair is moved to the new lLos/lPolter; the
					// long? comparisons only match rows whose values are set and equal.
					if(Globals.theApp.dsSektionsdaten.Load("LOS").lVal == lLosAlt && Globals.theApp.dsSektionsdaten.Load("POLTER").lVal == lPolterAlt)
					{
						Globals.theApp.dsSektionsdaten.Read();
						Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
						Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
						Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
					}
					Globals.theApp.dsSektionsdaten.MoveNext();
				}
				Globals.theApp.dsSektionsdaten.Update();

				// Dataset is filtered back to the new pair at the saved index before the section
				// cursor is read.
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				Dataset.Index = iIndex;

				Globals.theApp.dsSektionsdaten.Read();
			}
		  }

		 if (!Globals.bPolterListe)
		 {
			 // Outside list mode with iSV_zuerst 2, the record is saved first. Section rows whose
			 // LOS is -1 are then given the current POLTER and LOS, with a single Update at the
			 // end.
			 if (Globals.theApp.iSV_zuerst == 2)
			 {
				Dataset.SaveDs();
				int iLocal = Dataset.Index;

				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.lPolter = Field("POLTER").lVal;
				Globals.theApp.lLos = Field("LOS").lVal;
				while (!Globals.theApp.dsSektionsdaten.Eof)
				{
					if(Globals.theApp.dsSektionsdaten.Load("LOS").lVal == -1)
					{
						Globals.theApp.dsSektionsdaten.Read();
						Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
						Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
						Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
					}
					Globals.theApp.dsSektionsdaten.MoveNext();
				}
				Globals.theApp.dsSektionsdaten.Update();

				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				Dataset.Index = iLocal;

				Globals.theApp.dsSektionsdaten.Read();
             } 
         }

		 // When AUTO_VB is 1 in dsKopfdaten, the record is compared with the matching preset
		 // before saving.
		 if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
		 {
			 #region Auto-Vorbelegung
			int iVorbelNummer = 0;
			long? dVorbelID = 0;

			Globals.theApp.GetAutoVorbel(2, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("AHL"), Field("STKL"), ref iVorbelNummer, ref dVorbelID);

			// A result of 0 means no preset was found, and the save goes ahead only if the user
			// confirms.
			if (iVorbelNummer == 0)
			{
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == System.Windows.Forms.DialogResult.No)
				{
					ShowFocused(true); 
					return; 
				}
			}
			else
			{
				// The preset number is 1-based: MoveFirst and then n-1 MoveNext calls, so preset 3
				// takes two steps.
				Globals.theApp.dsVorbeldaten.MoveFirst();
				for (int i = 1; i < iVorbelNummer; i++)
				{
					Globals.theApp.dsVorbeldaten.MoveNext();
				}
				// Only filled preset fields are compared, by formatted value; any single
				// difference asks the user once.
				bool bLocBit = false;
				if ((!Globals.theApp.dsVorbeldaten.Load("LOS").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("LOS").GetFormatedValue() != Field("LOS").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("POLTER").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("POLTER").GetFormatedValue() != Field("POLTER").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("UFakt").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("UFakt").GetFormatedValue() != Field("UFakt").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("ENTR").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("ENTR").GetFormatedValue() != Field("ENTR").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("Kal").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("Kal").GetFormatedValue() != Field("Kal").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("Nutz").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("Nutz").GetFormatedValue() != Field("Nutz").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("Bemerk").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("Bemerk").GetFormatedValue() != Field("Bemerk").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("Preis").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("Preis").GetFormatedValue() != Field("Preis").GetFormatedValue())) bLocBit = true;
				if ((!Globals.theApp.dsVorbeldaten.Load("WO_ID").IsEmpty) && (Globals.theApp.dsVorbeldaten.Load("WO_ID").GetFormatedValue() != Field("WO_ID").GetFormatedValue())) bLocBit = true;

				if ((bLocBit) && (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == System.Windows.Forms.DialogResult.No))
				{ 
					ShowFocused(true); 
					return; 
				}
			}
			 #endregion
		 }

		 // lPolter and lLos are remembered before saving so the pile data can be renumbered
		 // afterwards when they changed.
		 long? iPolterIndex = Globals.theApp.lPolter;
		 long? iLosIndex = Globals.theApp.lLos;
		 m_bHochrechnung = false;
		 bAbmessungenChanged = false;

		 // With iSV_zuerst 1, changed dimensions on an existing record must be confirmed. Yes
		 // zeroes the heights and volumes and marks the record for recalculation; a new record is
		 // always marked for recalculation.
		 if (Globals.theApp.iSV_zuerst == 1)
		 {
			if (!bWasEOF)
			{
				if ((Field("LANG_Av").lVal != Dataset.Load("LANG_Av").lVal) || (Field("LANG_Ah").lVal != Dataset.Load("LANG_Ah").lVal) || (Field("LANG_Bv").lVal != Dataset.Load("LANG_Bv").lVal) || (Field("LANG_Bh").lVal != Dataset.Load("LANG_Bh").lVal) || (Field("SEKT_LANG").lVal != Dataset.Load("SEKT_LANG").lVal))
				{ 
					if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Sektionsauswahl", "Polterabmessungen wirklich übernehmen und Sektionen entsprechend ändern?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == System.Windows.Forms.DialogResult.Yes)
					{
						bAbmessungenChanged = true;
						m_bHochrechnung = true;

						tbHOHE_A.SetValue(0);
						tbHOHE_B.SetValue(0);
						tbVOL.SetValue(0);
						tbVOL_A.SetValue(0);
						tbVOL_B.SetValue(0);
						tbFM.SetValue(0);
						tbRM.SetValue(0);
					}
					else
					{
						ShowFocused(true);
						return;
					}
				}
			}
			else
			{
				m_bHochrechnung = true;
			}
		 }

		 // bChanged is read before SaveDs, and its earlier value decides whether lPolter and
		 // m_bChanged are updated. A failed save leaves the handler.
		 bool bChgLoc = bChanged;

		 if (!SaveDs()) return;
		 if (bChgLoc)
		 {
			Globals.theApp.lPolter = Field("POLTER").lVal;
			m_bChanged = true;
		 }

		 long? iLosLocal = Field("LOS").lVal;
		 long? iPolterLocal = Field("POLTER").lVal;

		 // In list mode a changed, non-null POLTER is looked up in dsPolterdaten. If no row has
		 // the new number, the row with the old number is renumbered; for example old 5 and new 7
		 // with no row 7 turns row 5 into 7.
		 if (Globals.bPolterListe)
		 {
			if (iPolterIndex != iPolterLocal && iPolterLocal.HasValue)
			{
				Globals.theApp.dsPolterdaten.MoveFirst();
				while (!Globals.theApp.dsPolterdaten.Eof)
				{
					if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == iPolterLocal)
					{
						break;
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}


				if (Globals.theApp.dsPolterdaten.Eof)
				{		 
					Globals.theApp.dsPolterdaten.MoveFirst();
					while (!Globals.theApp.dsPolterdaten.Eof)
					{
						if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == iPolterIndex)
						{
							Globals.theApp.dsPolterdaten.Read();
							Globals.theApp.dsPolterdaten.Field("POLTER").lVal = iPolterLocal;
							Globals.theApp.dsPolterdaten.SaveDs();
							break;
						}
						Globals.theApp.dsPolterdaten.MoveNext();
					}
				}

			}
		 }
		 else
		 if (iLosIndex != iLosLocal && iLosLocal.HasValue)
		 {
			Globals.theApp.dsLosdaten.MoveFirst();
			while (!Globals.theApp.dsLosdaten.Eof)
			{
				if (Globals.theApp.dsLosdaten.Load("LOS").lVal == iLosLocal)
				{
					break;
				}
				Globals.theApp.dsLosdaten.MoveNext();
			}


			if (Globals.theApp.dsPolterdaten.Eof)
			{
				Globals.theApp.dsPolterdaten.MoveFirst();
				while (!Globals.theApp.dsPolterdaten.Eof)
				{
					if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == iPolterIndex)
					{
						Globals.theApp.dsPolterdaten.Read();
						Globals.theApp.dsPolterdaten.Field("POLTER").lVal = iPolterLocal;
						Globals.theApp.dsPolterdaten.SaveDs();
						break;
					}
					Globals.theApp.dsPolterdaten.MoveNext();
				}
			}
		}
 
		 // The identity of the saved record is written to SEL_HV in dsKopfdaten so this entry is
		 // the one selected there.
		 Globals.theApp.id_Hoehen = Dataset.Identity;
		 Globals.theApp.dsKopfdaten.Read();
		 Globals.theApp.dsKopfdaten.Field("SEL_HV").lVal = Globals.theApp.id_Hoehen;
		 Globals.theApp.dsKopfdaten.SaveDs();

		 // The globals are set to the saved LOS and POLTER last, after all renumbering, before
		 // NewLos takes over with the saved LOS.
		 Globals.theApp.lLos = iLosLocal;
		 Globals.theApp.lPolter = iPolterLocal;

		 NewLos(iLosLocal);
		}
	}
}
