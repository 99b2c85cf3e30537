/*
 * Looks up per-sort conversion and reduction factors from the loaded XML configuration and writes
 * them into the form's factor text boxes. It also reports length validation results through a
 * one-shot timer. FindUmrFaktor first tries the main sort (HS_HAUPT) under Holzsorten, then falls
 * back to FindUmrFaktorHa for the up to three wood types HA, HA2 and HA3. FindRedFaktor always
 * combines the three wood-type results from FindRedFaktorHa. Both lookups match the record field
 * AHL against inclusive AHLvon..AHLbis ranges. Both read numbers with commas and dots stripped, so
 * "1,25" is handled as 125.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	public partial class FormHoeheBer : FormDb
	{
		/// <summary>
		/// Runs once per arming: it shows the message chosen by iCalcType and puts the rejected
		/// length box back to a value derived from the stored record fields or the section data of
		/// formHoehe.
		/// </summary>
		private void timerCalc_Tick(object sender, EventArgs e)
		{
			// Disabling first keeps the message box from being shown again on the next tick while
			// it is still open.
			timerCalc.Enabled = false;
			if (iCalcType == 1)
			{
				// Case 1 is only a notice; unlike every other case it restores no value and moves
				// no focus.
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wegen Änderung der Sektionslänge wurden die Polterlängen neu berechnet, bitte kontrollieren!"), Globals.theApp.GetKonfigString("Allgemein", "OK"));
			}
			else if (iCalcType == 2)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// Cases 2 to 9 handle the front (tbLANG_v) and rear (tbLANG_h) total lengths. Case
				// 2 restores only the stored A part.
				tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
				tbLANG_v.Focus();
				return;
			}
			else if (iCalcType == 3)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
				tbLANG_v.Focus();
				return;
			}
			else if (iCalcType == 4)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// Cases 4 and 5 restore the stored A plus B lengths, for example LANG_Av 60 and
				// LANG_Bv 5 give 65.
				tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal)
					+ Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
				tbLANG_v.Focus();
				return;
			}
			else if (iCalcType == 5)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Höhe B-vorne existiert, aber Polterlänge vorne zu kurz!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal)
					+ Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
				tbLANG_v.Focus();
				return;
			}
			else if (iCalcType == 6)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// Cases 6 to 9 repeat the front logic for the rear fields LANG_Ah and LANG_Bh.
				tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal));
				tbLANG_h.Focus();
				return;
			}
			else if (iCalcType == 7)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal));
				tbLANG_h.Focus();
				return;
			}
			else if (iCalcType == 8)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal)
					+ Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal));
				tbLANG_h.Focus();
				return;
			}
			else if (iCalcType == 9)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Höhe B-hinten existiert, aber Polterlänge hinten zu kurz!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal)
					+ Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal));
				tbLANG_h.Focus();
				return;
			}
			else if (iCalcType == 10)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// The A part is rebuilt as section length times section count times 10. For
				// example, sekt_lang 2 and sektionen_v 3 give 60, which is an exact multiple as
				// the message requires.
				tbLANG_Av.SetValue((long)(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_v * 10));
				tbLANG_Av.Focus();
				return;
			}
			else if (iCalcType == 11)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// Same product as case 10, but the section length comes from the record field
				// SEKT_LANG instead of formHoehe.sekt_lang.
				tbLANG_Av.SetValue(Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v);
				tbLANG_Av.Focus();
				return;
			}
			else if (iCalcType == 12)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Länge A-Teil muss exakt ein Vielfaches der Sektionslänge sein, der Rest muss im B-Teil erfasst werden!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				// Cases 12 and 13 repeat cases 10 and 11 for the rear A part, using sektionen_h.
				tbLANG_Ah.SetValue((long)(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_h * 10));
				tbLANG_Ah.Focus();
				return;
			}
			else if (iCalcType == 13)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Wert passt nicht zur Anzahl der erfassten Höhen!"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch"));
				tbLANG_Ah.SetValue(Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h);
				tbLANG_Ah.Focus();
				return;
			}
		}

		/* Die Gesamtlänge mit Anzahl- sektionen errechnen: Faktor ermitteln */
		private long FindUmrFaktorHa(string ha)
		{
			// repeat all Holzarten below holzarten node
			XmlNodeList nl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart");
			// Scans every Holzart whose Name equals ha. If one matching entry yields no factor,
			// later Holzart nodes with the same name are still tried.
			if (nl != null)
			{
				for (int i = 0; i < nl.Count; i++)
				{
					if (nl[i].SelectSingleNode("Name").InnerText == ha)
					{
						if (nl[i].SelectSingleNode("UmrFaktoren") != null && nl[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null) 
						{
							XmlNodeList nl1 = nl[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
							for (int j = 0; j < nl1.Count; j++)
							{
								// An empty Entr acts as a wildcard; otherwise it must equal ENTR
								// with spaces removed. The AHL bounds are inclusive, so AHL 150
								// matches both 100..150 and 150..200, and the entry listed first
								// wins.
								if ((nl1[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == nl1[j].SelectSingleNode("Entr").InnerText)
								    && Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(nl1[j].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", ""))
									&& Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(nl1[j].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""))) {
									// Wert is returned as a scaled integer, so "1.15" becomes 115.
									// The caller multiplies it by a percentage and divides by 100.
									return Globals.theApp.ConvertToLong(nl1[j].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", ""));
								}
							}
						}
					}
				}
			}
			// 0 means no Holzart or range matched. In the weighted sum below it simply contributes
			// nothing.
			return 0;
		}

		/* Die Gesamtlänge mit Anzahl-sektionen errechnen: Faktor ermitteln */
		private void FindUmrFaktor()
		{
			// Tracks whether the main-sort lookup set tbUFakt, which decides if the wood-type
			// fallback runs.
			bool bGefunden = false;
			// repeat all Holzsorten below Holzsorten node
			XmlNodeList nl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
			if (nl != null)
			{
				for (int i = 0; i < nl.Count; i++)
				{
					// prüfen, ob die Holzsorte Hauptholz und Gruppe "Schichtholz" ist
					if (nl[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && nl[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
					{
						if (nl[i].SelectSingleNode("UmrFaktoren") != null && nl[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null) 
						{
							XmlNodeList nl1 = nl[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
							for (int j = 0; j < nl1.Count; j++)
							{
								if ((nl1[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == nl1[j].SelectSingleNode("Entr").InnerText)
								    && Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(nl1[j].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", ""))
									&& Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(nl1[j].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""))) {
									tbUFakt.SetValue(Globals.theApp.ConvertToLong(nl1[j].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
									bGefunden = true;
									// This break ends only the entry loop. A later Holzsorte with
									// the same name can still match and overwrite tbUFakt.
									break;
								}
							}
						}
					}
				}
			}
			// In the direct-hit path, Calc("UFakt") is not called here; only the fallback below
			// triggers it.
			if (!bGefunden)
			{
				// Each part is a factor times its share in percent. Empty wood-type fields leave
				// their part at 0.
				long lHA1 = 0; long lHA2 = 0; long lHA3 = 0;
				if (!Field("HA").IsEmpty)
				{
					lHA1 = FindUmrFaktorHa(Field("HA").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA_Proz").lVal);
				}
				if (!Field("HA2").IsEmpty)
				{
					lHA2 = FindUmrFaktorHa(Field("HA2").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA2_Proz").lVal);
				}
				if (!Field("HA3").IsEmpty)
				{
					lHA3 = FindUmrFaktorHa(Field("HA3").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA3_Proz").lVal);
				}
				// Weighted average rounded half up. For example, factor 120 at 60 % plus factor
				// 100 at 40 % gives (7200 + 4000) / 100 + 0.5 = 112.5, truncated to 112.
				tbUFakt.SetValue((long)((lHA1 + lHA2 + lHA3) / 100.0 + 0.5));
				// Recalculates dependent values after the factor box has been set.
				Calc("UFakt");
			}
		}

		/* Reduktionsfaktor der Haupthölzer ermitteln */
		private long FindRedFaktorHa(string ha)
		{
			// repeat all Holzarten below holzarten node
			XmlNodeList nl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart");
			// Holds the numbered reduction tables; each Holzart refers to one of them through
			// RedFaktTabelle.
			XmlNode nlTabellen = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Reduktionsfaktoren");	
			if (nl != null)
			{
				for (int i = 0; i < nl.Count; i++)
				{
					if (nl[i].SelectSingleNode("Name").InnerText == ha)
					{
						if (nl[i].SelectSingleNode("RedFaktTabelle") != null
							&& nl[i].SelectSingleNode("RedFaktTabelle").InnerText != ""
							&& nlTabellen != null) 
						{
							// RedFaktTabelle is 1-based: the value 1 selects the first Tabelle
							// node, hence the iTabelle - 1 below.
							int iTabelle = Globals.theApp.ConvertToInt(nl[i].SelectSingleNode("RedFaktTabelle").InnerText);
							XmlNodeList nlT = nlTabellen.SelectNodes("Tabelle");
							if (nlT != null)
							{
								XmlNodeList nlReduktionsfaktoren = nlT[iTabelle - 1].SelectNodes("Reduktionsfaktor");
								if (nlReduktionsfaktoren != null)
								{
									for (int j = 0; j < nlReduktionsfaktoren.Count; j++)
									{
										// The first Reduktionsfaktor whose inclusive
										// AHLvon..AHLbis range contains AHL supplies the result.
										if (Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(nlReduktionsfaktoren[j].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", ""))
											&& Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(nlReduktionsfaktoren[j].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""))) {
											// RedFakt is returned as a scaled integer with its
											// separators removed, in the same way as Wert in
											// FindUmrFaktorHa.
											return Globals.theApp.ConvertToLong(nlReduktionsfaktoren[j].SelectSingleNode("RedFakt").InnerText.Replace(",", "").Replace(".", ""));
										}
									}
								}
							}
						}
					}
				}
			}
			// 0 when the wood type, its table reference or a matching range is not found.
			return 0;
		}

		/* Reduktionsfaktor der Haupthölzer ermitteln */
		private void FindRedFaktor()
		{
			// Hauptholz 1
			long lHA1 = -1;
			// The -1 start value marks a wood-type field that was left empty, which is different
			// from a lookup that returned 0.
			long lHA2 = -1;
			long lHA3 = -1;
			if (!Field("HA").IsEmpty)
			{
				lHA1 = FindRedFaktorHa(Field("HA").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA_Proz").lVal);
			}
			if (!Field("HA2").IsEmpty)
			{
				lHA2 = FindRedFaktorHa(Field("HA2").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA2_Proz").lVal);
			}
			if (!Field("HA3").IsEmpty)
			{
				lHA3 = FindRedFaktorHa(Field("HA3").GetNoSpacesValue()) * Globals.theApp.ConvertToLong(Field("HA3_Proz").lVal);
			}
			// When no part is positive, tbRFakt keeps its current value and Calc is not run.
			if (lHA1 <= 0 && lHA2 <= 0 && lHA3 <= 0) return; // Vergleichswert nicht eingegeben
			// lH stays 0 unless the condition below holds, and that 0 is then written to tbRFakt.
			long lH = 0;
			// A single part equal to 0, for example a wood type whose factor lookup failed, skips
			// the average, so tbRFakt is set to 0.
			if (lHA1 != 0 && lHA2 != 0 && lHA3 != 0) 
			{
				// Same half-up rounding as for the conversion factor. For example, parts 4500 and
				// 4600 sum to 9100 / 100 + 0.5 = 91.5, which becomes 91.
				lH = (long)((lHA1 + lHA2 + lHA3) / 100.0 + 0.5);
			}

			tbRFakt.SetValue(lH);
			// Recalculates dependent values with the new reduction factor; this runs even when lH
			// is 0.
			Calc("RFakt");
		}
	}
}
