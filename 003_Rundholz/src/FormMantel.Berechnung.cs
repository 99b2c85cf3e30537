/*
 * Recomputes the form's dependent values whenever an input field changes. Calc receives the name
 * of the field just edited and derives the bark deduction, the diameter class, the volume, the HS
 * subtype, the location and preset data from it. In favorites mode it rewrites keyboard favorite
 * slots instead. Many branches set a control and then call Calc again with that control's field
 * name, so one edit can run on through HA, ENTR, RiAb, STKL and LOS in turn. Lookup tables come
 * from Globals and from the XML tree in Globals.node_konfig, while preset, header, lot and pile
 * records are read and written through the Globals.theApp datasets. A null lastfield skips all
 * field-specific work and the volume, and reaches only the GKL enable step.
 */
using Resco.Controls.CommonControls;
using System;
using System.Windows.Forms;
using GeoViewer;
using Sense;
using OpenNETCF.Net.Ftp;
using System.Drawing;
using Resco.Controls.OutlookControls;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Win32;

namespace Rundholz
{
    public partial class FormMantel : FormDb
    {
		/// <summary>
		/// lastfield names the edited field or is null; the recursive calls below pass other field
		/// names so that values derived from one edit are processed in the same way as typed ones.
		/// </summary>
		override public void Calc(string lastfield)
		{
			base.Calc(lastfield);
			
			// In search mode only base.Calc has run; nothing is derived.
			if(bSuche)
				return;

			// Scratch slot indexes for the favorites branch; x is forced to 0 in the GKL reset
			// case.
			int keyb_idx;
			int r;
			int x;
			int y;

			// Favorites editing is a two-step exchange per key. A first HA, HS or GKL event while
			// tbFav shows keyb_mantelfav switches to that field's value keyboard. A second event,
			// with that keyboard active, stores the value in the slot picked on keyb_mantelfav.
			// This branch always returns, so none of the computation below runs.
			if (bFavoriten)
			{
				if (lastfield == "HA")
				{
					if (this.tbFav.Keyboard == Keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Keyboards.keyb_mantelfavha;
						SetKeyboard(Keyboards.keyb_mantelfavha);
					}
					else if (this.tbFav.Keyboard == Keyboards.keyb_mantelfavha)
					{
						// IndexText of the favorites keyboard is the slot chosen in step one; a
						// negative value stores nothing, but the three inputs are still cleared.
						keyb_idx = Keyboards.keyb_mantelfav.IndexText;
						if (keyb_idx >= 0)
						{
							Globals.tcHA_Haupt[keyb_idx] = this.tbHA.Text;
							// The favorites are saved first, then the main keyboard and the
							// favorites keyboard are rebuilt from the updated tcHA_Haupt so both
							// show the new value.
							Globals.theApp.SaveHaFav(3);
							Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_mantel, this);
							Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Keyboards.keyb_mantelfav;
							SetKeyboard(Keyboards.keyb_mantelfav);
						}
						// The favorites inputs are cleared whether or not a slot was written.
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
				if (lastfield == "HS")
				{
					if (this.tbFav.Keyboard == Keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Keyboards.keyb_mantelfavhs;
						SetKeyboard(Keyboards.keyb_mantelfavhs);
					}
					else if (this.tbFav.Keyboard == Keyboards.keyb_mantelfavhs)
					{
						r = Keyboards.keyb_mantelfav.IndexText;
						if (r >= 0)
						{
							Globals.tcHS_Haupt[r] = this.tbHS.Text;
							Globals.theApp.SaveHsFav(3);
							Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_mantel, this);
							Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Keyboards.keyb_mantelfav;
							SetKeyboard(Keyboards.keyb_mantelfav);
						}
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
				if (lastfield == "GKL")
				{
					if (this.tbFav.Keyboard == Keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Keyboards.keyb_mantelfavgkl;
						SetKeyboard(Keyboards.keyb_mantelfavgkl);
					}
					else if (this.tbFav.Keyboard == Keyboards.keyb_mantelfavgkl)
					{
						// Choosing "x" empties every GKL favorite and then puts the current value
						// into slot 0, so the list restarts with that single entry.
						if (this.tbGKL_Fav.Text == "x")
						{
							for (y = 0; y < Globals.tcGKL_Haupt.Length; y++)
							{
								Globals.tcGKL_Haupt[y] = "";
							}
							x = 0;
						}
						else
							x = Keyboards.keyb_mantelfav.IndexText;
						if (x >= 0)
						{
							Globals.tcGKL_Haupt[x] = this.tbGKL.Text;
							Globals.theApp.SaveGklFav(3);
							Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_mantel, this);
							Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Keyboards.keyb_mantelfav;
							SetKeyboard(Keyboards.keyb_mantelfav);
						}
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
				return;
			}
			// Read once at entry; nested Calc calls that change DM or LANG later do not refresh
			// these locals within this call.
			int ZopfOrMittenstärke = Globals.theApp.ConvertToInt(Field("DM").lVal);
			int Länge = Globals.theApp.ConvertToInt(Field("LANG").lVal);

			if (lastfield != null)
			{
				// Any edit turns a DU_STAT of 1 or 3 into 2; other values stay.
				if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
					Field("DU_STAT").lVal = 2;
				
				
				if (lastfield == "LOS")
				{
					if (!Globals.bPolterListe)
					{
						// When the pile is not typed by hand (tbPOLTER disabled), it is derived
						// from this lot's records. It becomes -1 if the lot has none, the app's
						// current pile if the lot is the current one, or one less than the pile of
						// the last record found.
						if (!this.tbPOLTER.Enabled && !Field("LOS").IsEmpty)
						{
							
							// Dataset is refiltered to the edited lot, so its position is kept to
							// be restored afterwards.
							int oldidx = Dataset.Index;

							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND LOS = " + Field("LOS").GetNoSpacesValue());
							Dataset.MoveLast();


							
							if (Dataset.Eof)
								this.tbPOLTER.SetValue(-1);
							else if (Field("LOS").lVal == Globals.theApp.lLos)
								this.tbPOLTER.SetValue(Globals.theApp.lPolter);
							else
								this.tbPOLTER.SetValue(Dataset.Load("POLTER").lVal - 1);
							
							// The filter for the app's current file, pile and lot is put back
							// first, then the saved position.
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
							Dataset.Index = oldidx;
							
						}
						else
						{
							if (!Field("LOS").IsEmpty)
							{
								// A typed lot becomes the app's current lot and narrows
								// dsPolterdaten to it; m_lNextPol then supplies the pile, even
								// when LOS is empty.
								Globals.theApp.lLos = Field("LOS").lVal;
								Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos);
							}
							this.tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
						}

					}
					// Every lot record is scanned without stopping early. If several records for
					// the lot carry coordinates, the last one wins. If none does, the coordinates
					// stay as they were.
					Globals.theApp.dsLosdaten.MoveFirst();
					while (!Globals.theApp.dsLosdaten.Eof)
					{
						if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal && !Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty && !Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty)
						{
							this.tbLATITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
							this.tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
						}
						Globals.theApp.dsLosdaten.MoveNext();
					}
				}
                if (lastfield == "POLTER")
				{
					// Coordinates are cleared first, so a pile without stored coordinates leaves
					// them empty instead of keeping the lot's; the last matching pile record wins.
					this.tbLATITUDE.SetValue("");
					this.tbLONGITUDE.SetValue("");
					this.tbPOLTER.SetValue(Field("POLTER").lVal);

					Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
					{
						if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Field("POLTER").lVal && !Globals.theApp.dsPolterdaten.Load("LATITUDE").IsEmpty && !Globals.theApp.dsPolterdaten.Load("LONGITUDE").IsEmpty)
						{
							this.tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal);
							this.tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal);
						}
						Globals.theApp.dsPolterdaten.MoveNext();
					}
				}
				if (lastfield == "HA")
				{
					// If the HA entry has a default bark value in tcHA_Rinde, it is set and
					// Calc("ENTR") runs at once. That nested call still sees the old m_HA_Offset,
					// and this call's own DM/HA/ENTR step recomputes the deduction afterwards with
					// the new one.
					int Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
					if (Offset != -1)
					{
						if (Globals.tcHA_Rinde[Offset] != "")
						{
							this.tbENTR.SetValue(Globals.tcHA_Rinde[Offset]);
							Calc("ENTR");
						}
					}
				}
				// VORBEL_N is a preset picked by the user. VORBEL_N_1 is the same preset applied
				// by the automatic lookup further down. Only VORBEL_N can toggle the model flag.
				if (lastfield == "VORBEL_N" || lastfield == "VORBEL_N_1")
				{
					// Number 0 means no preset: the user is offered a new preset built from the
					// current input, and the method stops either way.
					if (Globals.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0)
					{
						LastFocused = CentralField;
						if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung aus aktueller Eingabe anlegen?")) == DialogResult.Yes)
						{
							btKopieren_Click(null, null);
						}
						return;
					}
					// Preset numbers are 1-based: number 3 means MoveFirst followed by two
					// MoveNext calls.
					Globals.theApp.dsVorbeldaten.MoveFirst();
					for (int i = 1; i < tbVORBEL_N.DbField.lVal; i++)
						Globals.theApp.dsVorbeldaten.MoveNext();

					Globals.theApp.dsVorbeldaten.Read();
					
					if (lastfield == "VORBEL_N")
					{
						// If every non-empty preset field already equals the form's value, picking
						// the preset again does not reapply it. Instead the user is offered a
						// toggle of its model flag, and the method returns whatever the answer.
						if (((Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() == Field("HA").GetFormatedValue())) &&
						   (Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() == Field("HS").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() == Field("GKL").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("LANG").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LANG").GetFormatedValue() == Field("LANG").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue() == Field("LOS").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty || Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() == Field("ENTR").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() == Field("Kal").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() == Field("Nutz").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty || Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() == Field("Bemerk").GetFormatedValue()) &&
						   (Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty || Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue() == Field("WO_ID").GetFormatedValue())) 
						{
							if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1)
							{
								if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung als Modell aktivieren?")) == DialogResult.Yes)
								{
									// At most one preset keeps MODELL 1. All flagged records are
									// cleared first, then the saved index is restored and this
									// record is marked.
									int oldidx = Globals.theApp.dsVorbeldaten.Index;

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
									Globals.theApp.dsVorbeldaten.Index = oldidx;
									Globals.theApp.dsVorbeldaten.Read();
									Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
									Globals.theApp.dsVorbeldaten.SaveDs();

									m_bVorbModell = true;
									// m_iVorbModell holds the 1-based preset number, so it is the
									// index plus one.
									m_iVorbModell = oldidx + 1;
									Globals.theApp.FillVorbel(2);
									this.Invalidate();
									return;

								}
							}
							else
							{
								if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Modell-Vorbelegung deaktivieren?")) == DialogResult.Yes)
								{
									Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
									Globals.theApp.dsVorbeldaten.SaveDs();
									Globals.theApp.FillVorbel(2);
									this.Invalidate();
									m_bVorbModell = false;
								}
							}
							return;
						}
					}

					// AUTO_VB is saved, set to 0 and stored while the preset is applied. This
					// keeps the nested Calc calls for HA, HS, GKL and LANG from starting the
					// automatic preset lookup near the end. The saved value is written back after
					// the fields are copied.
					int AutoSetup = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
					Globals.theApp.dsKopfdaten.SaveDs();
					// A preset field counts as unset when its formatted value is only the padding
					// spaces of its width, or zero for numeric fields; unset fields leave the
					// form's value untouched.
					if (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ")
					{
						tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
						Calc("HA");
					}
					if (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ")
					{
						tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
						Calc("HS");
					}
					if (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ")
					{
						tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
						Calc("GKL");
					}
					if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LANG").lVal) != 0)
					{
						tbLANG.SetValue(Globals.theApp.dsVorbeldaten.Field("LANG").lVal);
						Calc("LANG");
					}
					if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0)
					{
						tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
						Calc("LOS");
					}
					if (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() != "   ")
					{
						tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
						Calc("ENTR");
					}
					if (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() != "  ")
					{
						tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
						Calc("Kal");
					}
					if (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() != "  ")
					{
						tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
						Calc("Nutz");
					}
					if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal) != 0)
					{
						tbPOLTER.SetValue(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal);
						Calc("POLTER");
					}
					if (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() != "                                        ")
					{
						tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
						Calc("Bemerk");
					}
					if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0)
					{
						// A different WO_ID is also stored as LAST_WO in the header record before
						// SetWaldort runs.
						if ((Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal))
						{
							Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
							Globals.theApp.dsKopfdaten.Read();
							Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Field("WO_ID").lVal;
							Globals.theApp.dsKopfdaten.SaveDs();
							SetWaldort();
						}
					}
					tbVORBEL_N.DbField.lVal = -1;
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = AutoSetup;
					Globals.theApp.dsKopfdaten.SaveDs();
					
					// Returns here because the nested Calc calls have already derived everything
					// for the copied fields.
					return;
				}
				if (lastfield == "HS")
				{
					// HS_HAUPT starts as the HS code itself. For a code not in tcHS, the config is
					// searched for a SubSorte whose Nadel or Laub code equals it, and the owning
					// Holzsorte's Name becomes HS_HAUPT.
					Field("HS_HAUPT").strVal = Field("HS").GetFormatedValue();
					if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) == -1 && Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
					{
						XmlNodeList nodeList = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
						for (int i = 0; i < nodeList.Count; i++)
						{
							if (nodeList[i].SelectSingleNode("SubSorten") != null)
							{
								if (nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
								{
									XmlNodeList nodeList1 = nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
									for (int j = 0; j < nodeList1.Count; j++)
									{
										// break leaves only the SubSorte loop; the outer loop goes
										// on, so a match under a later Holzsorte overwrites an
										// earlier one.
										if (Field("HS").GetNoSpacesValue() == nodeList1[j].SelectSingleNode("Nadel").InnerText || Field("HS").GetNoSpacesValue() == nodeList1[j].SelectSingleNode("Laub").InnerText)
										{
											Field("HS_HAUPT").strVal = nodeList[i].SelectSingleNode("Name").InnerText;
											break;
										}
									}
								}
							}
						}
					}
					// m_bGruppe is read after ChangeHSGruppe has run; group 6 resets GKL to three
					// spaces.
					ChangeHSGruppe();
					if (m_bGruppe == 6) // Gruppe Misch
						this.tbGKL.SetValue("   ");
				}

				if (lastfield == "HA")
				{
					// An unknown HA or ENTR text falls back to offset 0, so later lookups indexed
					// by these offsets read the first entry rather than index -1.
					m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
					if (m_HA_Offset == -1)
						m_HA_Offset = 0;
				}

				if (lastfield == "ENTR")
				{
					m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, Field("ENTR").strVal);
					if (m_ENTR_Offset == -1)
						m_ENTR_Offset = 0;


					// bENTRaktiv decides whether the bark deduction may be typed; disabled inputs
					// are grayed.
					if (Globals.bENTRaktiv[m_ENTR_Offset])
					{
						this.tbRiAb.Enabled = true;
						this.tbRiAb.BackColor = Color.White;
						this.tbRiAbzoKomma.Enabled = true;
						this.tbRiAbzoKomma.BackColor = Color.White;
					}
					else
					{
						this.tbRiAb.Enabled = false;
						this.tbRiAb.BackColor = Color.LightGray;
						this.tbRiAbzoKomma.Enabled = false;
						this.tbRiAbzoKomma.BackColor = Color.LightGray;
					}
				}

				if (lastfield == "RiAbzoKomma")
				{
					// RiAbzoKomma holds the whole part and RiAb the value in hundredths: 2 becomes
					// 200. Calc("RiAb") then derives ABZUG_CM and ABZUG_PER from it.
					tbRiAb.SetValue(Globals.theApp.ConvertToInt(tbRiAbzoKomma.DbField.lVal) * 100);
					Calc("RiAb");
				}

				if (lastfield == "RiAbArt")
				{
					// Switching the deduction mode shows the stored value for that mode, ABZUG_CM
					// for "c" and ABZUG_PER for "%", and mirrors its whole part into RiAbzoKomma.
					if (Field("RiAbArt").GetFormatedValue() == "c")
						tbRiAb.SetValue(Field("ABZUG_CM").lVal);
					if (Field("RiAbArt").GetFormatedValue() == "%")
						tbRiAb.SetValue(Field("ABZUG_PER").lVal);
					this.tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
				}

				if (lastfield == "RiAb")
				{
					// In "c" mode the entry is ABZUG_CM, and the percent is the share of
					// cross-section area removed, in hundredths of a percent. With DM 40 and
					// deduction 200: (4000² − 3800²)·10000 / 4000² = 975. With DM 0, ABZUG_PER
					// keeps its old value.
					if (Field("RiAbArt").GetFormatedValue() == "c")
					{
						int RiAbCM = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
						Field("ABZUG_CM").lVal = RiAbCM;
						if (ZopfOrMittenstärke > 0)
							Field("ABZUG_PER").lVal = (int)(((ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - (ZopfOrMittenstärke * 100 - RiAbCM) * (ZopfOrMittenstärke * 100 - RiAbCM)) * 10000f) / (ZopfOrMittenstärke * ZopfOrMittenstärke * 10000) + 0.5);
					}
					if (Field("RiAbArt").GetFormatedValue() == "%")
					{
						// "%" is the inverse: with DM 40 and 975, 16,000,000 − 1600·975 =
						// 14,440,000, its root is 3800, and 4000 − 3800 gives a deduction of 200.
						int iRiAbPer = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
						Field("ABZUG_PER").lVal = iRiAbPer;
						Field("ABZUG_CM").lVal = ZopfOrMittenstärke * 100 - (int)(Math.Sqrt(ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - ZopfOrMittenstärke * ZopfOrMittenstärke * iRiAbPer) + 0.5);
					}
				}

				if (lastfield == "DM" || lastfield == "HA" || lastfield == "ENTR")
				{
					// The table-driven deduction applies only when the ENTR entry has iENTR 1 and
					// the HA entry names a table. Tabnum is 1-based into the Rindentabellen list.
					// Otherwise RiAb, ABZUG_CM and ABZUG_PER are zeroed.
					if (Globals.iENTR[m_ENTR_Offset] == 1 && Globals.tcHA_Tabnum[m_HA_Offset] > 0)
					{
						// RiAb is reset before the lookup; if no table row matches, it stays 0
						// while ABZUG_CM and ABZUG_PER keep their earlier values.
						this.tbRiAb.SetValue(0);
						this.tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
						if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle") != null)
						{
							XmlNode nodeSearch = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectSingleNode("Variante");
							XmlNodeList nodeList = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectNodes("Rindenabzug");
							String sArt = nodeSearch.InnerText;
							// Variante "c" and "S" map to display mode "c", and "%" and "P" map to
							// "%". The mode follows the table only when HA or ENTR changed, so a
							// DM edit keeps the mode shown.
							if (lastfield == "HA" || lastfield == "ENTR")
							{
								if (sArt == "c" || sArt == "S")
									tbRiAbArt.SetValue("c");
								if (sArt == "%" || sArt == "P")
									tbRiAbArt.SetValue("%");
							}
							int iDM = 0;
							for (int j = 0; j < nodeList.Count; j++)
							{
								// On the last row of an "S" or "P" table, a larger diameter is
								// clamped to its DmBis, so diameters beyond the table use that row
								// instead of matching none.
								iDM = ZopfOrMittenstärke;
								if (j == nodeList.Count - 1)
									if (sArt == "P" || sArt == "S")
										if (ZopfOrMittenstärke > Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmBis").InnerText))
											iDM = Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmBis").InnerText);

								// Rows are checked in order and the first match is used; DmVon is
								// compared with the real diameter and DmBis with the clamped one.
								if (ZopfOrMittenstärke >= Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmVon").InnerText) && iDM <= Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmBis").InnerText))
								{
									Field("ABZUG_TYPE").strVal = sArt;
									// Separators are stripped from the Abzug text, so "2,50"
									// becomes 250 in hundredths. Both fields start from this raw
									// number and are then converted per Variante.
									int abzug = Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
									Field("ABZUG_CM").lVal = abzug;
									int abzugper = Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
									Field("ABZUG_PER").lVal = abzugper;

									if (sArt == "%")
									{
										abzug = ZopfOrMittenstärke * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble((ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - ZopfOrMittenstärke * ZopfOrMittenstärke * abzugper))) + 0.5);
										Field("ABZUG_CM").lVal = abzug;
									}
									if (sArt == "c")
									{
										if (ZopfOrMittenstärke > 0)
										{
											abzugper = (int)(((ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - (ZopfOrMittenstärke * 100 - abzug) * (ZopfOrMittenstärke * 100 - abzug)) * 10000f) / (ZopfOrMittenstärke * ZopfOrMittenstärke * 10000) + 0.5);
											Field("ABZUG_PER").lVal = abzugper;
										}
									}

									// "P" takes the difference between this row's and the previous
									// row's percent and scales it by how far iDM lies from the
									// previous DmBis toward this DmBis. It then subtracts the
									// previous percent and takes the absolute value. On the first
									// row the previous values are 0, which gives percent × iDM /
									// DmBis. The result is then converted to a deduction as in
									// "%".
									if(sArt == "P")
									{
										int iOrgWert;
										int iAbzugOrgWert;
										iOrgWert = 0;
										iAbzugOrgWert = 0;
										if(j > 0)
										{	
											iOrgWert = Globals.theApp.ConvertToInt(nodeList[j-1].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
											iAbzugOrgWert = Globals.theApp.ConvertToInt(nodeList[j-1].SelectSingleNode("DmBis").InnerText);
										}
										abzugper = (int)(Math.Abs((float)(iDM - iAbzugOrgWert) / ((Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmBis").InnerText)) - iAbzugOrgWert) *
											Math.Abs(abzugper - iOrgWert) - iOrgWert) + 0.5);
										abzug = ZopfOrMittenstärke * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble((ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - ZopfOrMittenstärke * ZopfOrMittenstärke * abzugper))) + 0.5);
										Field("ABZUG_CM").lVal = abzug;
									}

									// "S" interpolates the deduction linearly. For rows (DmBis 20,
									// Abzug 1,00) and (DmBis 40, Abzug 2,00) with DM 30:
									// (30−20)/(40−20)·(200−100)+100 = 150. The percent then
									// becomes 975, as in the "c" formula.
									if (sArt == "S")
									{
										int iOrgWert;
										int iAbzugOrgWert;										
										iOrgWert = 0;
										iAbzugOrgWert = 0;
										if (j > 0)
										{
											iOrgWert = Globals.theApp.ConvertToInt(nodeList[j - 1].SelectSingleNode("Abzug").InnerText.Replace(",", "").Replace(".", ""));
											iAbzugOrgWert = Globals.theApp.ConvertToInt(nodeList[j - 1].SelectSingleNode("DmBis").InnerText);
										}

										abzug = (int)((float)(iDM - iAbzugOrgWert) / ((Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("DmBis").InnerText)) - iAbzugOrgWert) * (abzug - iOrgWert) + iOrgWert + 0.5);
										if (ZopfOrMittenstärke > 0)
										{
											abzugper = (int)(((ZopfOrMittenstärke * ZopfOrMittenstärke * 10000 - (ZopfOrMittenstärke * 100 - abzug) * (ZopfOrMittenstärke * 100 - abzug)) * 10000f) / (ZopfOrMittenstärke * ZopfOrMittenstärke * 10000) + 0.5);
											Field("ABZUG_PER").lVal = abzugper;
										}
									}


									// tbRiAb is set without Calc("RiAb"). ABZUG_CM and ABZUG_PER
									// are written last, so they hold the table result whichever
									// mode is displayed.
									if (Field("RiAbArt").GetFormatedValue() == "c")
										tbRiAb.SetValue(abzug);
									if (Field("RiAbArt").GetFormatedValue() == "%")
										tbRiAb.SetValue(abzugper);

									this.tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
									Field("ABZUG_CM").lVal = abzug;
									Field("ABZUG_PER").lVal = abzugper;

									break;
								}
							}
						}
					}
					else
					{
						this.tbRiAb.SetValue(0);
						this.tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
						Field("ABZUG_CM").lVal = 0;
						Field("ABZUG_PER").lVal = 0;
					}
				}

                
                // With m_bGruppe 4 the diameter class is not derived.
                if(m_bGruppe != 4)
                {
                    if (lastfield == "DM" || lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "RiAb")
					{
						float fDm;
						for (int i = 0; i < Globals.tcSTKL.Length; i++)
						{
							// fDm is the diameter after the deduction, with its fraction: DM 40
							// minus 200 gives 38.0. A class Von 35, Bis 39 accepts 35.0 up to just
							// below 40. Only classes flagged in bSTKL_Gruppe count, and the first
							// match triggers Calc("STKL"). With no match, STKL keeps its value.
							fDm = (ZopfOrMittenstärke * 100 - Globals.theApp.ConvertToLong(Field("ABZUG_CM").lVal)) / 100f;
							if (Globals.bSTKL_Gruppe[i] == 1 && fDm >= Globals.iSTKL_Von[i] && fDm < (Globals.iSTKL_Bis[i] + 1))
							{
								this.tbSTKL.SetValue(Globals.tcSTKL[i]);
								Calc("STKL");
								break;
							}
						}
					}
                }
			}
			// Back in hundredths: DM·100 minus ABZUG_CM.
			long iMittenDm = ZopfOrMittenstärke * 100 - Globals.theApp.ConvertToLong(Field("ABZUG_CM").lVal);

			if (lastfield != null)
			{
				// Without bZopf, the volume uses the cylinder formula on the deducted diameter. DM
				// 40, no deduction, LANG 500: 4000²·3.1416·500 / 40,000,000 = 628.3, rounded to
				// 628, then multiplied by STUECK. With bZopf, CalcZDM supplies the per-piece value
				// from HA, length and diameter.
				if (!bZopf)
					this.tbFM.SetValue(((long)((float)iMittenDm * (float)iMittenDm * 3.1416 * Länge / 40000000 + 0.5)) * Field("STUECK").lVal);
				else
				{
					this.tbFM.SetValue(Globals.theApp.CalcZDM(Field("HA").GetNoSpacesValue(), Länge, ZopfOrMittenstärke) * Field("STUECK").lVal);
				}
			}

			if (lastfield == "HA" || lastfield == "HS" || lastfield == "DM" || lastfield == "LANG")
			{
				// Rounded to whole units for the subtype ranges: 3850 becomes 39.
				iMittenDm = (long)((iMittenDm / 100f) + 0.5);
				if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
				{
					XmlNodeList nodeList = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");

					for (int i = 0; i < nodeList.Count; i++)
					{
						// Only the Holzsorte whose Name equals HS_HAUPT and whose Gruppe contains
						// "Rund" is used. tcHA_Gruppe of the current HA picks the Nadel columns
						// for 'N' and the Laub columns for 'L'.
						if (nodeList[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && nodeList[i].SelectSingleNode("Gruppe").InnerText.Contains("Rund"))
						{
							if (Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
							{
								if (nodeList[i].SelectSingleNode("SubSorten") != null)
								{
									if (nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
									{
										XmlNodeList nodeList1 = nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
										for (int j = 0; j < nodeList1.Count; j++)
										{
											// An empty range bound means 1 or 199.
											int DmVon = 1;
											int DmBis = 199;

											if (nodeList1[j].SelectSingleNode("NadelDmVon").InnerText != "")
												DmVon = Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("NadelDmVon").InnerText);

											if (nodeList1[j].SelectSingleNode("NadelDmBis").InnerText != "")
												DmBis = Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("NadelDmBis").InnerText);


											if (iMittenDm >= DmVon && iMittenDm <= DmBis)
											{
												// Length bounds also lose their separators, so
												// "4,00" compares as 400 against LANG. The first
												// SubSorte whose diameter and length ranges both fit
												// is written to tbHS without Calc("HS"), so HS_HAUPT
												// keeps the main sort.
												if (Länge >= Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("NadelLgVon").InnerText.Replace(",", "").Replace(".", "")) && Länge <= Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("NadelLgBis").InnerText.Replace(",", "").Replace(".", "")))
												{
													tbHS.SetValue(nodeList1[j].SelectSingleNode("Nadel").InnerText);
													if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6)
													{
														this.tbGKL.SetValue("");
													}
													break;
												}
											}
										}
									}
								}
							}

							if (Globals.tcHA_Gruppe[m_HA_Offset] == 'L')
							{
								if (nodeList[i].SelectSingleNode("SubSorten") != null)
								{
									if (nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
									{
										XmlNodeList nodeList1 = nodeList[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
										for (int j = 0; j < nodeList1.Count; j++)
										{
											int DmVon = 1;
											int DmBis = 199;

											if (nodeList1[j].SelectSingleNode("LaubDmVon").InnerText != "")
												DmVon = Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("LaubDmVon").InnerText);

											if (nodeList1[j].SelectSingleNode("LaubDmBis").InnerText != "")
												DmBis = Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("LaubDmBis").InnerText);


											if (iMittenDm >= DmVon && iMittenDm <= DmBis)
											{
												if (Länge >= Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("LaubLgVon").InnerText.Replace(",", "").Replace(".", "")) && Länge <= Globals.theApp.ConvertToInt(nodeList1[j].SelectSingleNode("LaubLgBis").InnerText.Replace(",", "").Replace(".", "")))
												{
													tbHS.SetValue(nodeList1[j].SelectSingleNode("Laub").InnerText);
													if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6)
													{
														this.tbGKL.SetValue("");
													}
													break;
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

			// Every call that gets here runs this step, including one with a null lastfield. A
			// main sort of group 6 empties and locks GKL. Otherwise GKL takes backGkl and
			// bGklEnabled.
			if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) != -1 && Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6)// Gruppe Misch
			{
				this.tbGKL.SetValue("");
				this.tbGKL.BackColor = backStkl;
				this.tbGKL.Enabled = false;
			}
			else
			{
				this.tbGKL.BackColor = backGkl;
				this.tbGKL.Enabled = bGklEnabled;
			}


			// The automatic preset lookup runs only in AUTO_VB modes 1 and 2, and only after HA,
			// HS, GKL, STKL or LANG. Mode 2 only copies the found number into LOS. Mode 1 applies
			// the preset found.
			if ((Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 || Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2) &&
				(lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "STKL" || lastfield == "LANG"))
			{
				int iVorbLfd = 0;
				long? iVorbNr = 0;
				Globals.theApp.GetAutoVorbel(1, Field("HA"), Field("HS"), Field("GKL"), Field("LANG"), Field("LANG"), Field("STKL"), ref iVorbLfd, ref iVorbNr);

				if (iVorbLfd > 0)
				{
					if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
					{
						tbLOS.SetValue(iVorbNr);
						Calc("LOS");
					}
					if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
					{
						// The preset branch saves and restores AUTO_VB itself, but there it reads
						// the 0 set here. This outer save and restore is what brings mode 1 back,
						// and the return skips the Kluppe step.
						int SetAuto = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
						Globals.theApp.dsKopfdaten.Read();
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
						Globals.theApp.dsKopfdaten.SaveDs();
						tbVORBEL_N.DbField.lVal = iVorbLfd;
						Calc("VORBEL_N_1");
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = SetAuto;
						Globals.theApp.dsKopfdaten.SaveDs();
						return;
					}
				}
			}
            // Kluppe text is parsed either as separated fields or as a fixed layout with optional
            // H and Q prefixes. The input is disabled on entry, and any exception while parsing
            // shows its message.
            if (lastfield == "Kluppe")
			{
				this.tbKluppe.Enabled = false;
				string sKluppe = tbKluppe.DbField.strVal.TrimEnd();
				int i;
				int inextstring;
                
				bool bVerfahren1 = true;
				char cTrenn = 'ö';

				// A ';' after the first character makes ';' the separator. Otherwise the separator
				// is 'ö' and Y/Z and y/z are swapped throughout the text.
				if (sKluppe.IndexOf(';') > 0)
				{
					bVerfahren1 = false;
					cTrenn = ';';
				}

				if (bVerfahren1)
				{
					for (int g = 0; g < sKluppe.Length; g++)
					{
						if (sKluppe[g] == 'Z')
						{
							sKluppe = Globals.ReplaceAt(sKluppe, g, 'Y');
						}
						else if (sKluppe[g] == 'Y')
						{
							sKluppe = Globals.ReplaceAt(sKluppe, g, 'Z');
						}
						else if (sKluppe[g] == 'z')
						{
							sKluppe = Globals.ReplaceAt(sKluppe, g, 'y');
						}
						else if (sKluppe[g] == 'y')
						{
							sKluppe = Globals.ReplaceAt(sKluppe, g, 'z');
						}

					}
				}
				bool bVerfahren = true;

				// The separated format needs the separator to be present and no H at the start or
				// Q at the first or fifth character; those markers select the fixed layout.
				if (sKluppe.IndexOf(cTrenn) == -1)
				{
					bVerfahren = false;
				}

				
				
				if (sKluppe.IndexOf('H') == 0)
				{
					bVerfahren = false;
				}

				if (sKluppe.IndexOf('Q') == 0)
				{
					bVerfahren = false;
				}
				if (sKluppe.IndexOf('Q') == 4)
				{
					bVerfahren = false;
				}

				if (bVerfahren)
				{
                    try
					{
						i = 0;

						// Fields are taken left to right. Field 0 must be "2" or the method
						// returns. Only fields 7 to 11 are used (HA, GKL, LANG without dots, DM
						// and Bemerk), each followed by its Calc. For example,
						// "2;a;b;c;d;e;f;Ki;B;5.00;38;x" sets HA "Ki", GKL "B", LANG 500, DM 38
						// and Bemerk "x".
						while (sKluppe != "")
						{
							inextstring = sKluppe.IndexOf(cTrenn);
							if (inextstring < 0)
								inextstring = sKluppe.Length;
							string test = sKluppe.Substring(0, inextstring);
							switch (i)
							{
								case 0:
									if (test != "2")
									{
										return; // abbruch
									}
									break;

								case 7:
									// Fixed text substitutions turn the received spelling into the
									// form's, such as "La " into "Lä".
									test = test.Replace("La ", "Lä");
									test = test.Replace("LA ", "Lä");
									test = test.Replace("Fo ", "Fö");
									test = test.Replace("FO ", "Fö");

									tbHA.SetValue(test);	
									Calc("HA");
									break;

								case 8:
									tbGKL.SetValue(test);
									Calc("GKL");
									break;

								case 9:
									this.tbLANG.SetValue(Globals.theApp.ConvertToLong(test.Replace(".", "")));
									Calc("LANG");
									break;

								case 10:
									this.tbDM.SetValue(Globals.theApp.ConvertToLong(test));
									Calc("DM");
									break;

								case 11:
									test = test.Replace("ß1m", "-1m");
									test = test.Replace("'1m", "-1m");
									test = test.Replace("2 Stuck", "2 Stück");
									tbBemerk.SetValue(test);
									Calc("Bemerk");
									break;

							}
							i++;                      

							// Each field and its separator are removed; the last field empties the
							// text and ends the loop.
							if (inextstring < sKluppe.Length)
							{
								sKluppe = sKluppe.Remove(0, inextstring + 1);
							}
							else
								sKluppe = "";

						}
					}
					catch (Exception ex)
					{                      
                        Globals.theApp.ShowMessageOk(ex.Message);
					}

				}
				else
				{
					try
					{
						// Enter stays allowed unless an H or Q number is rejected below.
						tbKluppe.bCanPressEnter = true;
						if (sKluppe.IndexOf("H") > -1)
						{
							// The third character is a 1-based HA number. It is checked against
							// the count of non-blank tcHA entries but taken from tcHA by position,
							// and then four characters are dropped. A number of 0 sets nothing,
							// but the four characters are still dropped.
							int iHA = Globals.theApp.ConvertToInt(sKluppe.Substring(2, 1));
							if (iHA > 0)
							{
								int jCnt = 0;
								for (int j = 0; j < Globals.tcHA.Length; j++)
								{
                                    if (Globals.tcHA[j].Trim() != "")
									{
										
										jCnt++;
									}

								}
								if (iHA > jCnt)
								{
									tbKluppe.bCanPressEnter = false;
									Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'HA' unzulässig!"));

								}
								else
								{
									tbHA.SetValue(Globals.tcHA[iHA - 1]);	
									Calc("HA");
								}
							}
							sKluppe = sKluppe.Remove(0, 4);  //HA nach Nr.
						}
						if (sKluppe.IndexOf("Q") > -1)
						{
							// Q works the same way with tcGKL_KB.
							int iGKL = Globals.theApp.ConvertToInt(sKluppe.Substring(2, 1));
							if (iGKL > 0)
							{
								int jCnt = 0;
								for (int j = 0; j < Globals.tcGKL_KB.Length; j++)
								{
                                    
                                    if (Globals.tcGKL_KB[j].Trim() != "")
									{
										jCnt++;
									}

								}
								if (iGKL > jCnt)
								{
									tbKluppe.bCanPressEnter = false;
									Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'Gkl' unzulässig!"));

								}
								else
								{
									tbGKL.SetValue(Globals.tcGKL_KB[iGKL - 1]);
									Calc("GKL");
								}
							}
							sKluppe = sKluppe.Remove(0, 4);  //Gkl nach Nr.
						}
						// Six remaining characters split into four of length and two of diameter:
						// "5.0038" gives LANG 500 and DM 38. Any other length is taken whole as
						// DM.
						if (sKluppe.Length == 6)
						{
							this.tbLANG.SetValue(Globals.theApp.ConvertToLong(sKluppe.Substring(0, 4).Replace(".", "")));
							Calc("LANG");
							sKluppe = sKluppe.Remove(0, 4);
						}
						this.tbDM.SetValue(Globals.theApp.ConvertToLong(sKluppe));
						Calc("DM");
						

					}
					catch (Exception ex)
					{
						Globals.theApp.ShowMessageOk(ex.Message);
						
					}
					
				}


			}



		}
    }
}
