/*
 * Recalculates the wood-entry form after a field changes: Calc receives the name of the field just
 * edited and updates the fields that depend on it. In favourites mode it only edits the shortcut
 * keyboards for HA, HS and GKL and then stops. Otherwise it validates and splits the front and
 * back lengths into A and B parts, derives section volumes and the RM and FM totals, copies lot
 * coordinates, and applies presets stored in dsVorbeldaten. Several branches call Calc again for
 * the fields they set, so dependent values are recomputed as if typed. Header flags in dsKopfdaten
 * (AUTO_VB) are cleared while a preset is applied so that these nested calls do not start the
 * automatic preset lookup again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Microsoft.Win32;
using System.Xml;

namespace Rundholz
{
	/// <summary>
	/// Efassen eines Holzstuecks
	/// </summary>
	public partial class FormHoeheBer : Sense.FormDb
	{

		/// <summary>
		/// Entry point for recalculation; lastfield is the key of the edited field and may be null,
		/// in which case only the unit label at the end is refreshed. Validation failures do not
		/// report directly: they set bCalcMessage and a distinct iCalcType (1 to 13), enable
		/// timerCalc and return, leaving the rest of the recalculation undone.
		/// </summary>
		public override void Calc(string lastfield)
		{
			// Snapshot of the focused box before base.Calc runs; it is put back before the "create
			// preset" question so focus returns to the box that was active when Calc started.
			Sense.TextBoxDb lastFocused = LastFocused;
			base.Calc(lastfield);

			// Scratch indices shared by several branches; j also carries the preset row index and
			// the saved AUTO_VB value further down.
			int i, j, k, m;

			//-----------------------------------------------------------------
			//EDV
			//-----------------------------------------------------------------
			if (bFavoriten)
			{
				// Favourites editing is a two-step exchange on tbFav: the first key press on
				// keyb_hoeheberfav picks the slot and switches to the value keyboard, and the
				// second press writes the chosen value into that slot.
				if (lastfield == "HA")
				{
					if (tbFav.Keyboard == Keyboards.keyb_hoeheberfav)
					{
						// Step one: a slot was chosen, so switch to the HA value keyboard and
						// prompt for the new value.
						lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						tbFav.Keyboard = Keyboards.keyb_hoeheberfavha;
						SetKeyboard(Keyboards.keyb_hoeheberfavha);
					}
					else if (tbFav.Keyboard == Keyboards.keyb_hoeheberfavha)
					{
						// Step two: the slot index comes from the favourites keyboard, not from
						// the value keyboard just used; a negative index means no slot was chosen
						// and nothing is stored.
						j = Keyboards.keyb_hoeheberfav.IndexText;
						if (j >= 0)
						{
							// Writes the new value into the slot, saves it, then rebuilds both the
							// main HA keyboard and the favourites keyboard so they show it, and
							// returns to slot selection.
							Globals.tcHA_Haupt[j] = tbHA.Text;
							Globals.theApp.SaveHaFav(4);
							Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_hoeheber, this);
							Globals.theApp.FillFav(4, Keyboards.keyb_hoeheberfav, this);
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							tbFav.Keyboard = Keyboards.keyb_hoeheberfav;
							SetKeyboard(Keyboards.keyb_hoeheberfav);
						}
						// The helper fields are cleared in every step-two case, including when no
						// slot was chosen.
						tbHA_Fav.SetValue((string)null);
						tbHS_Fav.SetValue((string)null);
						tbGKL_Fav.SetValue((string)null);
					}
				}
				// Same two-step exchange as for HA, using the HS value keyboard and the tcHS_Haupt
				// slots.
				if (lastfield == "HS")
				{
					if (tbFav.Keyboard == Keyboards.keyb_hoeheberfav)
					{
						lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						tbFav.Keyboard = Keyboards.keyb_hoeheberfavhs;
						SetKeyboard(Keyboards.keyb_hoeheberfavhs);
					}
					else if (tbFav.Keyboard == Keyboards.keyb_hoeheberfavhs)
					{
						// A negative slot index skips the store; the helper fields are still
						// cleared below.
						k = Keyboards.keyb_hoeheberfav.IndexText;
						if (k >= 0)
						{
							Globals.tcHS_Haupt[k] = tbHS.Text;
							Globals.theApp.SaveHsFav(4);
							Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_hoeheber, this);
							Globals.theApp.FillFav(4, Keyboards.keyb_hoeheberfav, this);
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							tbFav.Keyboard = Keyboards.keyb_hoeheberfav;
							SetKeyboard(Keyboards.keyb_hoeheberfav);
						}
						tbHA_Fav.SetValue((string)null);
						tbHS_Fav.SetValue((string)null);
						tbGKL_Fav.SetValue((string)null);
					}
				}
				// Same two-step exchange for GKL, with one extra case for the value "x" in the GKL
				// helper field.
				if (lastfield == "GKL")
				{
					if (tbFav.Keyboard == Keyboards.keyb_hoeheberfav)
					{
						lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						tbFav.Keyboard = Keyboards.keyb_hoeheberfavgkl;
						SetKeyboard(Keyboards.keyb_hoeheberfavgkl);
					}
					else if (tbFav.Keyboard == Keyboards.keyb_hoeheberfavgkl)
					{
						// With "x" every GKL main slot is emptied first and the new value goes
						// into slot 0, so the list is rebuilt starting from a single entry.
						if (tbGKL_Fav.Text == "x")
						{
							for (m = 0; m < Globals.tcGKL_Haupt.Length; m++)
							{
								Globals.tcGKL_Haupt[m] = "";
							}
							j = 0;
						}
						else
						{
							j = Keyboards.keyb_hoeheberfav.IndexText;
						}
						if (j >= 0)
						{
							Globals.tcGKL_Haupt[j] = tbGKL.Text;
							Globals.theApp.SaveGklFav(4);
							// The refreshed GKL main slots are written to keyb_rund here, while HA
							// and HS use keyb_hoeheber.
							Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_rund, this);
							Globals.theApp.FillFav(4, Keyboards.keyb_hoeheberfav, this);
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							tbFav.Keyboard = Keyboards.keyb_hoeheberfav;
							SetKeyboard(Keyboards.keyb_hoeheberfav);
						}
						tbHA_Fav.SetValue((string)null);
						tbHS_Fav.SetValue((string)null);
						tbGKL_Fav.SetValue((string)null);
					}
				}
				// Favourites mode always ends here, so none of the normal field calculations run
				// while it is active.
				tbFav.Focus();
				return;
			}

			// With a null lastfield all field logic is skipped and only the unit label at the end
			// is updated.
			if (lastfield != null)
			{
				//-----------------------------------------------------------------
				//LOS
				//-----------------------------------------------------------------
				if (lastfield == "LOS" && Globals.bPolterListe == false)
				{
					// A new lot filters the stack data to this file and lot, and the next stack
					// number is taken from that filtered set.
					if (!Field("LOS").IsEmpty)
					{
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND " + "LOS = " + Field("LOS").GetNoSpacesValue());
						tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
					}
				}
				//-----------------------------------------------------------------

				if (Sense.ClassAppBase.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Sense.ClassAppBase.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
				{
					Field("DU_STAT").lVal = 2;
				}

				// Every non-null edit marks the current record as changed.
				Globals.bSV_Changed = true;

				//-----------------------------------------------------------------
				//Sektionslänge
				//-----------------------------------------------------------------
				if (Globals.theApp.iSV_zuerst == 2)
				{
					if (lastfield == "SEKT_LANG")
					{
						// The old lengths are read before the SetValue calls below overwrite them,
						// so the check that follows can tell whether any length had already been
						// entered.
						Globals.theApp.formHoehe.sekt_lang = Sense.ClassAppBase.theApp.ConvertToInt(Field("SEKT_LANG").lVal);
						long lLANG_Av = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal);
						long lLANG_v = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal);
						long lLANG_Ah = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal);
						long lLANG_h = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal);

						// A part is rebuilt as section length × section count × 10; with sekt_lang
						// 20 and sektionen_v 3 this gives 600.
						tbLANG_Av.SetValue(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_v * 10);
						tbLANG_v.SetValue(Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Av").lVal) + Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Bv").lVal));
						tbLANG_Ah.SetValue(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_h * 10);
						tbLANG_h.SetValue(Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Ah").lVal) + Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Bh").lVal));

						// If lengths already existed, the change is handed to timerCalc (type 1)
						// and Calc returns; this is only done while this form is the active one.
						if (lLANG_Av != 0 || lLANG_v != 0 || lLANG_Ah != 0 || lLANG_h != 0)
						{
							if (Sense.ClassAppBase.theApp.activeForm == this)           // Nur, wenn diese FormHoeheBer aktiv ist. Bockert sonst
							{
								bCalcMessage = true;
								iCalcType = 1;
								timerCalc.Enabled = true;
								return;
							}
						}
					}

					// Guards every modulo and multiple below against a section length of 0.
					if(Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) > 0)
					{
						//-----------------------------------------------------------------
						//Sektionslänge vorne
						//-----------------------------------------------------------------
						if (lastfield == "LANG_v")
						{
							// Umsetzung für unteren Stammdurchmesser
							if (Globals.theApp.formHoehe.lHoeheBvorne == 0)
							{
								// With no B height at the front, LANG_v must be a whole multiple
								// of SEKT_LANG × 10; for SEKT_LANG 20, 650 fails (650 % 200 = 50)
								// and 600 passes.
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) % (Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0)
								{
									bCalcMessage = true;
									iCalcType = 2;
									timerCalc.Enabled = true;
									return;
								}

								// It must also equal exactly sektionen_v sections; with 3 sections
								// and SEKT_LANG 20 only 600 is accepted, so 400 fails with type 3.
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) != Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v)
								{
									bCalcMessage = true;
									iCalcType = 3;
									timerCalc.Enabled = true;
									return;
								}

								// The whole front length becomes the A part.
								tbLANG_Av.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal));
							}

							// Umsetzung für oberen Stammdurchmesser
							else
							{
								// With a front B height the total must be longer than the A
								// sections: a shorter value gives type 4, an equal one gives type
								// 5 because no B part would remain.
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) < Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v)
								{
									bCalcMessage = true;
									iCalcType = 4;
									timerCalc.Enabled = true;
									return;
								}

								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) == Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v)
								{
									bCalcMessage = true;
									iCalcType = 5;
									timerCalc.Enabled = true;
									return;
								}

								// The B part is the remainder, LANG_v − LANG_Av; for 750 and 600
								// this gives 150.
								tbLANG_Bv.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal)
									- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
							}
						}

						//-----------------------------------------------------------------
						//Sektionslänge hinten
						//-----------------------------------------------------------------
						if (lastfield == "LANG_h")
						{
							// Back length follows the same rules as the front length, using
							// sektionen_h, lHoeheBhinten and types 6 to 9.
							if (Globals.theApp.formHoehe.lHoeheBhinten == 0)
							{
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) % (Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0)
								{
									bCalcMessage = true;
									iCalcType = 6;
									timerCalc.Enabled = true;
									return;
								}

								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) != Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h)
								{
									bCalcMessage = true;
									iCalcType = 7;
									timerCalc.Enabled = true;
									return;
								}

								// No back B height, so the whole back length becomes the A part.
								tbLANG_Ah.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal));
							}
							else
							{
								// With a back B height the total must exceed the A sections;
								// shorter gives type 8, equal gives type 9.
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) < Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h)
								{
									bCalcMessage = true;
									iCalcType = 8;
									timerCalc.Enabled = true;
									return;
								}

								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) == Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h)
								{
									bCalcMessage = true;
									iCalcType = 9;
									timerCalc.Enabled = true;
									return;
								}

								// Back B part is the remainder after the A part.
								tbLANG_Bh.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal)
									- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal));
							}
						}

						//-----------------------------------------------------------------
						//Sektionslänge Av
						//-----------------------------------------------------------------
						if (lastfield == "LANG_Av")
						{
							// Umsetzung für unteren Stammdurchmesser
							if (Globals.theApp.formHoehe.lHoeheBvorne != 0)
							{
								// Direct edits of LANG_Av are only checked when a front B height
								// exists; the A part must again be a whole multiple that equals
								// sektionen_v sections (types 10 and 11).
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal) % (Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0)
								{
									bCalcMessage = true;
									iCalcType = 10;
									timerCalc.Enabled = true;
									return;
								}

								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal) != Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v)
								{
									bCalcMessage = true;
									iCalcType = 11;
									timerCalc.Enabled = true;
									return;
								}

								// The front total is rebuilt as A + B.
								tbLANG_v.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal)
									+ Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
							}
						}

						//-----------------------------------------------------------------
						//Sektionslänge Ah
						//-----------------------------------------------------------------
						if (lastfield == "LANG_Ah")
						{
							// Umsetzung für unteren Stammdurchmesser
							if (Globals.theApp.formHoehe.lHoeheBhinten != 0)
							{
								// Same checks for a direct LANG_Ah edit, using sektionen_h and
								// types 12 and 13.
								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) % (Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0)
								{
									bCalcMessage = true;
									iCalcType = 12;
									timerCalc.Enabled = true;
									return;
								}

								if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) != Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h)
								{
									bCalcMessage = true;
									iCalcType = 13;
									timerCalc.Enabled = true;
									return;
								}

								// Back total rebuilt as A + B.
								tbLANG_h.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal)
									+ Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal));
							}
						}
					}

					// A B-part edit only rebuilds the total; B parts are not checked against the
					// section length.
					if (lastfield == "LANG_Bv")
					{
						tbLANG_v.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal)
							+ Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
					}

					// Back total follows the edited back B part.
					if (lastfield == "LANG_Bh")
					{
						tbLANG_h.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal)
							+ Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal));
					}
					// LANG_A is the mean of front and back A parts, rounded half up: 600 and 401
					// give (1001 / 2) + 0.5 = 501.
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal)>0)
					{
						tbLANG_A.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2 + .5));
					}
					// With no back A part the front value is used as it is instead of being
					// halved.
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0)
					{
						tbLANG_A.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
					}
					// The B mean is chosen the same way, based on whether the back B part is set.
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0)
					{
						tbLANG_B.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2 + .5));
					}
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal) == 0)
					{
						tbLANG_B.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
					}
				}
				else
				{
					//-----------------------------------------------------------------
					//ohne Sektionslänge
					//-----------------------------------------------------------------
					if (lastfield == "LANG_v" || lastfield == "LANG_h")
					{
						long l;
						if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) == 0)
						{
							l = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal);
						}
						else if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) < Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal))
						{
							l = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal);
						}
						else
						{
							l = Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal);
						}

						long lSektLang;

						// Tiers: up to 1000 gives 10, up to 2000 gives 20, up to 4000 gives 40, up
						// to 6000 gives 60, up to 8000 gives 80, and anything above gives 100; for
						// example 1500 gives 20.
						if (l <= 1000)
						{
							lSektLang = 10;
						}
						else if (l > 1000 && l <= 2000)
						{
							lSektLang = 20;
						}
						else if (l > 2000 && l <= 4000)
						{
							lSektLang = 40;
						}
						else if (l > 4000 && l <= 6000)
						{
							lSektLang = 60;
						}
						else if (l > 6000 && l <= 8000)
						{
							lSektLang = 80;
						}
						else
						{
							lSektLang = 100;
						}

						tbSEKT_LANG.SetValue(lSektLang);
					}

					// The lengths are then split into whole sections (A) and remainder (B), also
					// when the section length is edited by hand.
					if (lastfield == "LANG_v" || lastfield == "LANG_h" || lastfield == "SEKT_LANG")
					{
						long lSektLang = Sense.ClassAppBase.theApp.ConvertToLong(Field("SEKT_LANG").lVal);
						// A section length of 0 leaves the split untouched and avoids dividing by
						// zero.
						if (lSektLang > 0)
						{
							// Integer division rounds down to whole sections: SEKT_LANG 20 and
							// LANG_v 650 give 650 / 20 = 32, 32 / 10 = 3, so 3 × 20 × 10 = 600.
							tbLANG_Av.SetValue(lSektLang * (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal) / lSektLang / 10) * 10);
							tbLANG_Ah.SetValue(lSektLang * (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) / lSektLang / 10) * 10);

							if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) > 0)
							{
								tbLANG_A.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2 + .5));
							}
							if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0)
							{
								tbLANG_A.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
							}

							// The remainders become the B parts; 650 − 600 gives 50.
							tbLANG_Bv.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal)
								- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
							tbLANG_Bh.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal)
								- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal));

							// Here the B mean depends on whether a back total exists, not on the
							// back B part.
							if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) > 0)
							{
								tbLANG_B.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2 + .5));
							}
							if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal) == 0)
							{
								tbLANG_B.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
							}
						}
					}

					// Without a fixed section length, editing one part keeps the total and
					// recomputes the other part: total − edited part.
					if (lastfield == "LANG_Av")
					{
						tbLANG_Bv.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal)
							- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
					}

					if (lastfield == "LANG_Bv")
					{
						tbLANG_Av.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_v").lVal)
							- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
					}

					if (lastfield == "LANG_Ah")
					{
						tbLANG_Bh.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal)
							- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal));
					}

					if (lastfield == "LANG_Bh")
					{
						tbLANG_Ah.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_h").lVal)
							- Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal));
					}
				}
				// For A-part edits in either mode, LANG_A and LANG_B are averaged again with the
				// same half-up rounding.
				if (lastfield == "LANG_Av" || lastfield == "LANG_Ah")
				{
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) > 0)
					{
						tbLANG_A.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2 + .5));
					}
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0)
					{
						tbLANG_A.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Av").lVal));
					}

					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0)
					{
						tbLANG_B.SetValue((long)((Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2 + .5));
					}
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bh").lVal) == 0)
					{
						tbLANG_B.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("LANG_Bv").lVal));
					}
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//Sektionsvolumen
				//-----------------------------------------------------------------
				if (lastfield == "AHL" || lastfield == "SEKT_LANG"
					|| lastfield == "HOHE_A" || lastfield == "HOHE_B" || lastfield == "VOL_C"
					|| lastfield == "RFakt" || lastfield == "UFakt"
					|| lastfield == "LANG_v" || lastfield == "LANG_h"
					|| lastfield == "LANG_Bv" || lastfield == "LANG_Bh"
					|| lastfield == "LANG_Av" || lastfield == "LANG_Ah"
					)
				{
					// Each volume is AHL × length × height / 10000, rounded half up; AHL 2, LANG_A
					// 600 and HOHE_A 150 give 180000 / 10000 = 18, and 18 + 0.5 truncates to 18.
					tbVOL_A.SetValue((long)(Sense.ClassAppBase.theApp.ConvertToDouble(Field("AHL").lVal)
						* Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_A").lVal)
						* Sense.ClassAppBase.theApp.ConvertToDouble(Field("HOHE_A").lVal) / 10000 + .5));
					tbVOL_B.SetValue((long)(Sense.ClassAppBase.theApp.ConvertToDouble(Field("AHL").lVal)
						* Sense.ClassAppBase.theApp.ConvertToDouble(Field("LANG_B").lVal)
						* Sense.ClassAppBase.theApp.ConvertToDouble(Field("HOHE_B").lVal) / 10000 + .5));

					// The totals are only refreshed once the A volume is positive; otherwise VOL,
					// RM and FM keep their earlier values.
					if (Sense.ClassAppBase.theApp.ConvertToLong(Field("VOL_A").lVal) > 0)
					{
						// VOL adds the A, B and C volumes; RM is VOL × RFakt / 100 and FM is RM ×
						// UFakt / 100, each rounded half up and each read back from the field set
						// just before it.
						tbVOL.SetValue(Sense.ClassAppBase.theApp.ConvertToLong(Field("VOL_A").lVal)
							+ Sense.ClassAppBase.theApp.ConvertToLong(Field("VOL_B").lVal)
							+ Sense.ClassAppBase.theApp.ConvertToLong(Field("VOL_C").lVal));
						tbRM.SetValue((long)(Sense.ClassAppBase.theApp.ConvertToDouble(Field("VOL").lVal)
							* Sense.ClassAppBase.theApp.ConvertToLong(Field("RFakt").lVal)
							/ 100 + .5));
						tbFM.SetValue((long)(Sense.ClassAppBase.theApp.ConvertToDouble(Field("RM").lVal)
							* Sense.ClassAppBase.theApp.ConvertToDouble(Field("UFakt").lVal)
							/ 100 + .5));
					}
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//Übernahme Losdaten
				//-----------------------------------------------------------------
				if (lastfield == "LOS")
				{
					// Goes through every lot row; each matching row that has both coordinates
					// overwrites the fields, so the last such row in dataset order wins.
					Globals.theApp.dsLosdaten.MoveFirst();
					while (!Globals.theApp.dsLosdaten.Eof)
					{
						if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal
							&& !Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty
							&& !Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty)
						{
							tbLATITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
							tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
						}
						Globals.theApp.dsLosdaten.MoveNext();
					}
				}
				//-----------------------------------------------------------------

				if (lastfield == "HA")
				{
					// The tree-species code is looked up in tcHA; if it is found and has a bark
					// value, that value becomes ENTR and ENTR is recalculated as if typed.
					m = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
					if (m != -1)
					{
						if (Globals.tcHA_Rinde[m] != "")
						{
							tbENTR.SetValue(Globals.tcHA_Rinde[m]);
							Calc("ENTR");
						}
					}
				}

				//-----------------------------------------------------------------
				//HaLeithoelzer
				//-----------------------------------------------------------------
				if (lastfield == "HA" && Sense.ClassAppBase.theApp.ConvertToInt(Field("HA_Proz").lVal) == 0)
				{
					// The share defaults to 100 only when it is still 0; an entered share is kept.
					tbHA_Proz.SetValue(100);
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//GKL
				//-----------------------------------------------------------------
				if (lastfield == "GKL" && Sense.ClassAppBase.theApp.ConvertToInt(Field("GKL_Proz").lVal) == 0)
				{
					tbGKL_Proz.SetValue(100);
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//Vorbelegungen
				//-----------------------------------------------------------------
				if (lastfield == "VORBEL_N" || lastfield == "VORBEL_N_1")
				{
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0)
					{
						// Preset number 0 means nothing was picked: focus is restored and the user
						// may create a preset from the current input; Calc ends either way.
						LastFocused = lastFocused;
						if (Sense.ClassAppBase.theApp.ShowMessageYesNo(Sense.ClassAppBase.theApp.GetKonfigString("Holzdaten", "Vorbelegung aus aktueller Eingabe anlegen?")) == DialogResult.Yes)
						{
							btKopieren_Click(null, null);
						}
						return;
					}
					//-------------------------------------------------------------
					Globals.theApp.dsVorbeldaten.MoveFirst();
					// Presets are addressed 1-based: the cursor starts at the first row and moves
					// lVal − 1 times, so preset 3 means two MoveNext calls.
					for (int z = 1;
						 z < tbVORBEL_N.DbField.lVal;
						 z++)
					{
						Globals.theApp.dsVorbeldaten.MoveNext();
					}
					Globals.theApp.dsVorbeldaten.Read();

					//Prüfung, ob Vorbelegung =< eingabe
					if (lastfield == "VORBEL_N")
					{
						// A manual pick (VORBEL_N, not VORBEL_N_1) whose non-empty fields all
						// match the current input is treated as already applied; the pick then
						// toggles the preset's model flag instead of applying it again.
						if (Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() == Field("HA").GetFormatedValue())
							if (Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() == Field("HS").GetFormatedValue())
								if (Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() == Field("GKL").GetFormatedValue())
									if (Globals.theApp.dsVorbeldaten.Field("AHL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("AHL").GetFormatedValue() == Field("AHL").GetFormatedValue())
										if (Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue() == Field("LOS").GetFormatedValue())
											if (Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty || Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() == Field("ENTR").GetFormatedValue())
												if (Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() == Field("Kal").GetFormatedValue())
													if (Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() == Field("Nutz").GetFormatedValue())
														if (Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty || Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
															if (Globals.theApp.dsVorbeldaten.Field("Preis").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Preis").GetFormatedValue() == Field("Preis").GetFormatedValue())
																if (Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() == Field("Bemerk").GetFormatedValue())
																	if (Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty || Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue() == Field("WO_ID").GetFormatedValue())
																		if (Globals.theApp.dsVorbeldaten.Field("UFakt").IsEmpty || Globals.theApp.dsVorbeldaten.Field("UFakt").GetFormatedValue() == Field("UFakt").GetFormatedValue())
																			if (Globals.theApp.dsVorbeldaten.Field("RFakt").IsEmpty || Globals.theApp.dsVorbeldaten.Field("RFakt").GetFormatedValue() == Field("RFakt").GetFormatedValue())
																			{
																				//Frage ob feste Vorbelegung 
																				if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1)
																				{
																					// Activating a model first clears MODELL on every
																					// other row, so at most one row carries the flag;
																					// the chosen row index is kept in j and restored
																					// afterwards.
																					if (Sense.ClassAppBase.theApp.ShowMessageYesNo1(Sense.ClassAppBase.theApp.GetKonfigString("Holzdaten", "Vorbelegung als Modell aktivieren?")) == DialogResult.Yes)
																					{
																						j = Globals.theApp.dsVorbeldaten.Index;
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
																						Globals.theApp.dsVorbeldaten.Index = j;
																						Globals.theApp.dsVorbeldaten.Read();
																						Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
																						Globals.theApp.dsVorbeldaten.SaveDs();
																						m_bVorbModell = true;
																						// The stored model number is 1-based, matching the
																						// numbering of VORBEL_N.
																						m_iVorbModell = j + 1;
																						Globals.theApp.FillVorbel(3);
																						Invalidate();
																						return;
																					}
																				}
																				else
																				{
																					// Picking the row that is already the model offers
																					// to turn the flag off.
																					if (Sense.ClassAppBase.theApp.ShowMessageYesNo1(Sense.ClassAppBase.theApp.GetKonfigString("Holzdaten", "Modell-Vorbelegung deaktivieren?")) == DialogResult.Yes)
																					{
																						Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
																						Globals.theApp.dsVorbeldaten.SaveDs();
																						Globals.theApp.FillVorbel(3);
																						Invalidate();
																						m_bVorbModell = false;
																					}
																				}
																				// A matching pick always ends Calc here, whether or
																				// not the question was confirmed.
																				return;
																			}
					}

					// AUTO_VB is saved and set to 0 while the preset is applied, so that the
					// nested Calc calls below do not run the automatic preset block; it is
					// restored at the end.
					j = Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
					Globals.theApp.dsKopfdaten.SaveDs();
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ")
					{
						tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
						Calc("HA");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ")
					{
						tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
						Calc("HS");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ")
					{
						tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
						Calc("GKL");
					}
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("AHL").lVal) != 0)
					{
						tbAHL.SetValue(Globals.theApp.dsVorbeldaten.Field("AHL").lVal);
						Calc("AHL");
					}
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0)
					{
						tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
						Calc("LOS");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() != "   ")
					{
						tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
						Calc("ENTR");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() != "  ")
					{
						tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
						Calc("Kal");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() != "  ")
					{
						tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
						Calc("Nutz");
					}
					//-------------------------------------------------------------
					if (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() != "                                        ")
					{
						tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
						Calc("Bemerk");
					}
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0)
					{
						// The forest location is only switched when it differs; the header's
						// LAST_WO is updated with it and the location display is refreshed.
						if (Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal)
						{
							Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
							Globals.theApp.dsKopfdaten.Read();
							Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Field("WO_ID").lVal;
							Globals.theApp.dsKopfdaten.SaveDs();
							SetWaldort();
						}
					}
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal) != 0)
					{
						tbUFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal);
						Calc("UFakt");
					}
					//-------------------------------------------------------------
					if (Sense.ClassAppBase.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("RFakt").lVal) != 0)
					{
						tbRFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("RFakt").lVal);
						Calc("RFakt");
					}
					//-------------------------------------------------------------
					tbVORBEL_N.DbField.lVal = -1;
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = j;
					Globals.theApp.dsKopfdaten.SaveDs();
					return;
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//HS_Hauptsorte
				//-----------------------------------------------------------------
				if (lastfield == "HS")
				{
					Field("HS_HAUPT").strVal = Field("HS").strVal;
					
					ChangeHSGruppe();
				}
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//Umrechnungsfaktor
				//-----------------------------------------------------------------
				if (lastfield == "HA" || lastfield == "HA_Proz"
					|| lastfield == "HA2" || lastfield == "HA2_Proz"
					|| lastfield == "HA3" || lastfield == "HA3_Proz"
					|| lastfield == "HS" || lastfield == "ENTR"
					|| lastfield == "AHL")
					FindUmrFaktor();
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//Reduktionsfaktor
				//-----------------------------------------------------------------
				if (lastfield == "HA" || lastfield == "HA_Proz"
					|| lastfield == "HA2" || lastfield == "HA2_Proz"
					|| lastfield == "HA3" || lastfield == "HA3_Proz"
					|| lastfield == "AHL")
					FindRedFaktor();
				//-----------------------------------------------------------------

				//-----------------------------------------------------------------
				//automatische Vorbelegungen!!
				//-----------------------------------------------------------------
				if(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 ||
				Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
				{				
						// Automatic presets: in modes 1 and 2 a change to any of these keys looks
						// for a matching preset number (iVorbel) and lot number (lAktNr).
						if (lastfield == "HA" || lastfield == "HS"
							|| lastfield == "GKL" || lastfield == "AHL"
							|| lastfield == "STKL")
						{
							int iVorbel = 0;
							long? lAktNr = 0;
							Globals.theApp.GetAutoVorbel(2, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("AHL"), Field("STKL"), ref iVorbel, ref lAktNr);
							if (iVorbel > 0)
							{
								// Mode 2 only takes over the lot number from the match and
								// recalculates the lot.
								if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
								{
									tbLOS.SetValue(lAktNr);
									Calc("LOS");
								}
								// Mode 1 applies the whole preset through the VORBEL_N_1 path,
								// which skips the model check; AUTO_VB is 0 during that call, so
								// the nested Calc saves and restores 0, and the original mode is
								// written back here afterwards.
								if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
								{
									int iOld = Sense.ClassAppBase.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
									Globals.theApp.dsKopfdaten.Read();
									Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
									Globals.theApp.dsKopfdaten.SaveDs();
									tbVORBEL_N.DbField.lVal = iVorbel;
									Calc("VORBEL_N_1");
									Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iOld;
									Globals.theApp.dsKopfdaten.SaveDs();
									return;
								}
							}
						}
				}

				//Übernahme der Hauptsorte
				if (lastfield == "HA" || lastfield == "HS")
				{
					// Index of the tree species in tcHA; an unknown species falls back to index 0
					// for the group lookup.
					int iPos;
					iPos = Sense.ClassAppBase.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
					if (iPos == -1)
						iPos = 0;

	                // Searches the configured wood sorts for the one named like HS_HAUPT (spaces
	                // removed) whose group contains "Schicht".
	                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
	                {
						XmlNodeList nodeHolzsorte = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");

	                    for (i = 0; i < nodeHolzsorte.Count; i++)
	                    {
							if (nodeHolzsorte[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue()
							&& nodeHolzsorte[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
							{
								// For such a sort, the first sub-sort replaces HS: its Nadel entry
								// when the species group is 'N', its Laub entry when it is 'L';
								// any other group leaves HS unchanged.
								if (Globals.tcHA_Gruppe[iPos] == 'N'
								&& nodeHolzsorte[i].SelectSingleNode("SubSorten") != null
								&& nodeHolzsorte[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
								{
									XmlNodeList nodeSubsorte = nodeHolzsorte[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
									if (nodeSubsorte.Count > 0)
									{
										tbHS.SetValue(nodeSubsorte[0].SelectSingleNode("Nadel").InnerText);
									}
								}
								if (Globals.tcHA_Gruppe[iPos] == 'L'
								&& nodeHolzsorte[i].SelectSingleNode("SubSorten") != null
								&& nodeHolzsorte[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
								{
									XmlNodeList nodeSubsorte = nodeHolzsorte[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
									if (nodeSubsorte.Count > 0)
									{
										tbHS.SetValue(nodeSubsorte[0].SelectSingleNode("Laub").InnerText);
									}
								}
							}
						}
					}
				}
			}

			//Rundmaß über Einheit anzeigen
			i = Globals.theApp.HS_Offset(Field("HS").strVal, 2);  //Holzsortenwert muss immer eingegeben werden
			// Runs on every call, including a null lastfield: the wood sort's unit is shown next
			// to RM and stored in Einht_RM.
			lbRM.Text = Globals.tcHS_Einheit[i];
			Field("Einht_RM").strVal = Globals.tcHS_Einheit[i];
		}

	}
}
