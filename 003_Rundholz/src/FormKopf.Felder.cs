/*
 * Maps the field names configured in the XML header layout (node_kopfdaten_header, nested as
 * Kopf/Seite/Feld/Feldname) to this form's text boxes and labels, and uses that map to choose
 * which control gets focus on the current page. ShowFocused reads a page's Feld entries and turns
 * a generic "Suche" name into Suche1–Suche5 through GetSucheName. It then resolves the name to
 * controls with GetField and focuses the result. MoveNext, MovePrev and btClose_Click change the
 * 1-based id_Seite and call ShowFocused again, or leave the form on the first page. SetDatBuf
 * fills the defaults of a new header or lot record before FillEdit shows them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	public partial class FormKopf : FormDb
	{

		/// <summary>
		/// Sets field and label to the controls for a configured field name. The match is an
		/// ordinal, case-sensitive string switch.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{

			switch (name)
			{
				// An unlisted name returns without touching either ref, so callers keep whatever
				// they passed in; in ShowFocused that is null on the first lookup.
				default:
					return;
				case "LISTE":
					field = this.tbLISTE;
					label = lbLISTE;
					return;
				case "LOS":
					field = this.tbLOS;
					label = lbLOS;
					return;
				case "DATUM":
					field = this.tbDATUM;
					label = lbDATUM;
					return;
				case "HNRSET":
					field = this.tbHNRSET;
					label = lbHNRSET;
					return;
				// Numbered lot names share the numbered list controls, so for example "LOS3" and
				// "LISTE3" both resolve to tbLISTE3 and lbLISTE3.
				case "LISTE1":
				case "LOS1":
					field = this.tbLISTE1;
					label = lbLISTE1;
					return;
				case "LISTE2":
				case "LOS2":
					field = this.tbLISTE2;
					label = lbLISTE2;
					return;
				case "LISTE3":
				case "LOS3":
					field = this.tbLISTE3;
					label = lbLISTE3;
					return;
				case "LISTE4":
				case "LOS4":
					field = this.tbLISTE4;
					label = lbLISTE4;
					return;
				case "LISTE5":
				case "LOS5":
					field = this.tbLISTE5;
					label = lbLISTE5;
					return;
				case "LISTE6":
				case "LOS6":
					field = this.tbLISTE6;
					label = lbLISTE6;
					return;
				case "LISTE7":
				case "LOS7":
					field = this.tbLISTE7;
					label = lbLISTE7;
					return;
				case "LISTE8":
				case "LOS8":
					field = this.tbLISTE8;
					label = lbLISTE8;
					return;
				case "LISTE9":
				case "LOS9":
					field = this.tbLISTE9;
					label = lbLISTE9;
					return;
				case "LISTE10":
				case "LOS10":
					field = this.tbLISTE10;
					label = lbLISTE10;
					return;
				case "LISTE11":
				case "LOS11":
					field = this.tbLISTE11;
					label = lbLISTE11;
					return;
				case "LISTE12":
				case "LOS12":
					field = this.tbLISTE12;
					label = lbLISTE12;
					return;
				case "LISTE13":
				case "LOS13":
					field = this.tbLISTE13;
					label = lbLISTE13;
					return;
				case "LISTE14":
				case "LOS14":
					field = this.tbLISTE14;
					label = lbLISTE14;
					return;
				case "LISTE15":
				case "LOS15":
					field = this.tbLISTE15;
					label = lbLISTE15;
					return;
				case "LISTE16":
				case "LOS16":
					field = this.tbLISTE16;
					label = lbLISTE16;
					return;
				case "LISTE17":
				case "LOS17":
					field = this.tbLISTE17;
					label = lbLISTE17;
					return;
				case "LISTE18":
				case "LOS18":
					field = this.tbLISTE18;
					label = lbLISTE18;
					return;
				case "LISTE19":
				case "LOS19":
					field = this.tbLISTE19;
					label = lbLISTE19;
					return;
				case "LISTE20":
				case "LOS20":
					field = this.tbLISTE20;
					label = lbLISTE20;
					return;
				case "LISTE21":
				case "LOS21":
					field = this.tbLISTE21;
					label = lbLISTE21;
					return;
				case "LISTE22":
				case "LOS22":
					field = this.tbLISTE22;
					label = lbLISTE22;
					return;
				case "LISTE23":
				case "LOS23":
					field = this.tbLISTE23;
					label = lbLISTE23;
					return;
				case "LISTE24":
				case "LOS24":
					field = this.tbLISTE24;
					label = lbLISTE24;
					return;
				case "LISTE25":
				case "LOS25":
					field = this.tbLISTE25;
					label = lbLISTE25;
					return;
				case "LISTE26":
				case "LOS26":
					field = this.tbLISTE26;
					label = lbLISTE26;
					return;
				case "LISTE27":
				case "LOS27":
					field = this.tbLISTE27;
					label = lbLISTE27;
					return;
				case "LISTE28":
				case "LOS28":
					field = this.tbLISTE28;
					label = lbLISTE28;
					return;
				case "LISTE29":
				case "LOS29":
					field = this.tbLISTE29;
					label = lbLISTE29;
					return;
				case "LISTE30":
				case "LOS30":
					field = this.tbLISTE30;
					label = lbLISTE30;
					return;
				case "LISTE31":
				case "LOS31":
					field = this.tbLISTE31;
					label = lbLISTE31;
					return;
				case "LISTE32":
				case "LOS32":
					field = this.tbLISTE32;
					label = lbLISTE32;
					return;
				case "LISTE33":
				case "LOS33":
					field = this.tbLISTE33;
					label = lbLISTE33;
					return;
				case "LISTE34":
				case "LOS34":
					field = this.tbLISTE34;
					label = lbLISTE34;
					return;
				case "LISTE35":
				case "LOS35":
					field = this.tbLISTE35;
					label = lbLISTE35;
					return;
				case "LISTE36":
				case "LOS36":
					field = this.tbLISTE36;
					label = lbLISTE36;
					return;
				case "LISTE37":
				case "LOS37":
					field = this.tbLISTE37;
					label = lbLISTE37;
					return;
				case "LISTE38":
				case "LOS38":
					field = this.tbLISTE38;
					label = lbLISTE38;
					return;
				case "LISTE39":
				case "LOS39":
					field = this.tbLISTE39;
					label = lbLISTE39;
					return;
				case "LISTE40":
				case "LOS40":
					field = this.tbLISTE40;
					label = lbLISTE40;
					return;
				// The German GPS captions map to the same controls as LONGITUDE and LATITUDE.
				case "LONGITUDE":
				case "GPS-Länge":
					field = this.tbLONGITUDE;
					label = lbLONGITUDE;
					return;
				case "LATITUDE":
				case "GPS-Breite":
					field = this.tbLATITUDE;
					label = lbLATITUDE;
					return;
				case "Suche1":
					field = this.tbSuche1;
					label = lbSuche1;
					return;
				case "Suche2":
					field = this.tbSuche2;
					label = lbSuche2;
					return;
				case "Suche3":
					field = this.tbSuche3;
					label = lbSuche3;
					return;
				case "Suche4":
					field = this.tbSuche4;
					label = lbSuche4;
					return;
				case "Suche5":
					field = this.tbSuche5;
					label = lbSuche5;
					return;
			}
		}

		/// <summary>
		/// Only the generic name "Suche" is rewritten, using zero-based kopf, seite and feld
		/// indexes into the layout. It becomes "Suche1" by default. It becomes Suche2–Suche5 when
		/// that Feld has a Kontakt child whose text is Kontakte2–Kontakte5. For example, Kontakt
		/// "Kontakte4" gives "Suche4", while a missing Kontakt or any other text keeps "Suche1".
		/// Every other name is returned unchanged.
		/// </summary>
		string GetSucheName(string name, int kopf, int seite, int feld)
		{
			if (name == "Suche")
			{
				name = "Suche1";
				if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt") != null)
				{
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte2")
					{
						name = "Suche2";
					}
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte3")
					{
						name = "Suche3";
					}
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte4")
					{
						name = "Suche4";
					}
					if (node_kopfdaten_header.SelectNodes("Kopf")[kopf].SelectNodes("Seite")[seite].SelectNodes("Feld")[feld].SelectSingleNode("Kontakt").InnerText == "Kontakte5")
					{
						name = "Suche5";
					}
				}
			}
			return name;
		}

		void ShowFocused()
		{

			if (Globals.theApp.id_Kopf == 1)
			{
				// On the first Kopf with more than one Seite, the header shows the configured
				// title followed by the page position; page 2 of 3 shows "(2/3)".
				if (node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count > 1)
				{
					if (Globals.theApp.id_Los == 0)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText) + " (" + id_Seite + "/" + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count + ")";
					}
					else
					{
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText) + " (" + id_Seite + "/" + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite").Count + ")";
					}
				}
			}

			// bCanKontakt is held false while the form takes focus and Konfig runs, and is set
			// back to true afterwards.
			bCanKontakt = false;
			this.Focus();
			Konfig();
			bCanKontakt = true;

			TextBoxDb field = null;
			MyLabel label = null;

			// id_Kopf and id_Seite are 1-based, so 1 is subtracted to index the XmlNodeLists. The
			// first Feld of the page is the default focus target.
			string name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;
			name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 0);
			GetField(ref label, ref field, name);

			//Dynamischer Werkstellenwechsel
			if (Globals.theApp.id_Los == 0 && Globals.theApp.id_Los != null && (field.DbField.Name == "LISTE" && field.DbField.GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL")))
			{
				// With id_Los 0, when the LISTE field, compared without spaces, equals the MODELL
				// value from Listenauswahl, focus moves to the second Feld of the page instead.
				name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
				name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 1);
				GetField(ref label, ref field, name);
			}

			if ((Globals.theApp.id_Los != 0 || Globals.theApp.id_Los == null) && !field.Enabled)
			{
				// Outside id_Los 0, a disabled first field is replaced by the page's second Feld.
				name = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
				name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 1);
				GetField(ref label, ref field, name);
			}
			//ENDE
			if (!Dataset.Eof && Globals.theApp.id_Kopf == 1 && this.id_Seite == 1 && this.tbLISTE1.Page == 1)
			{
				// On Kopf 1, Seite 1 with a current record and tbLISTE1 on page 1, the form shows
				// page 1. It then scans the first page's fields, skipping LISTE, LOS and DATUM,
				// and takes the first enabled control. tb stays tbLISTE1 when none qualifies.
				this.Page = 1;
				ShowPage();

				TextBoxDb tb = tbLISTE1;
				for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld").Count; i++)
				{
					if (node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "LISTE" &&
					    node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "LOS" &&
                        node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "DATUM")
					{
						name = node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;
						name = GetSucheName(name, Globals.theApp.id_Kopf - 1, id_Seite - 1, 1);
						GetField(ref label, ref field, name);
						if (field.Enabled)
						{
							tb = field;
							break;
						}
					}
				}
				tb.Focus();

				//Für Erstvalidierung
				if (LastFocused != null && tb.DbField.Name == LastFocused.DbField.Name)
				{
					// FieldEntered runs only when the newly focused control has the same DbField
					// name as LastFocused.
					FieldEntered(tb.DbField.Name);
				}
			}
			else
			{
				if (field != null)
				{
					// The page holding the chosen control is shown first so that the control is on
					// screen when it receives focus.
					this.Page = field.Page;
					ShowPage();
					field.Focus();

					//Für Erstvalidierung
					if (LastFocused != null && field.DbField.Name == LastFocused.DbField.Name)
					{
						FieldEntered(field.DbField.Name);
					}
				}
			}
		}

		void SetDatBuf()
		{
			// id_Los 0 prepares a file-level header. When a model is selected (iModell not -1),
			// LISTE and the GPS fields are cleared. Otherwise AUTO_VB becomes 1 only if the
			// Daten/Holzdaten/Optionen/Auto-VB node exists and converts to 1, and stays 0 in every
			// other case.
			if (Globals.theApp.id_Los == 0)
			{
				if (Globals.theApp.iModell != -1)
				{
					Dataset.Field("LISTE").strVal = null;
					tbLATITUDE.SetValue(null);
					tbLONGITUDE.SetValue(null);
				}
				else
				{
					Dataset.Field("AUTO_VB").lVal = 0;
					if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB") != null && Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText) == 1)
					{
						Dataset.Field("AUTO_VB").lVal = 1;
					}
				}

				// HNRSET starts with the first tcHNRSET entry, and the HNR_ON and LAST_WO flags
				// are reset before PresetKopf applies its presets.
				tbHNRSET.SetValue(Globals.tcHNRSET[0]);
				Dataset.Field("HNR_ON").lVal = 0;
				Dataset.Field("LAST_WO").lVal = 0;
				PresetKopf();
			}
			else
			{
				// A lot record is linked to the selected file through ID_FILE, and its GPS fields
				// are cleared before PresetLos runs.
				Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
				tbLATITUDE.SetValue(null);
				tbLONGITUDE.SetValue(null);
				PresetLos();
			}

			// DU muss bei jedem Start immer auf 0 stehen
			Dataset.Field("DU_MARK").strVal = "";
			// DU_MARK, DU_ANZAHL and DU_STAT are reset for both record kinds, after the
			// kind-specific presets have run.
			Dataset.Field("DU_ANZAHL").lVal = 0;
			Dataset.Field("DU_STAT").lVal = 0;

			//Das Feld HNR_LAST beim Holzeinstieg auf 0 setzen
			Dataset.Field("HNR_LAST").lVal = 0;

			//TODAY
			DateTime date = DateTime.Now;
			// The date is stored as zero-padded day.month.year; day 7 of month 9 gives "07.09."
			// followed by the four-digit year.
			Dataset.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", date.Day, date.Month, date.Year);

			//UUID
			Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();

			// FillEdit runs last so the controls show every value set above, including the new
			// UUID.
			FillEdit();
		}

		/// <summary>
		/// On a page above 1, the button steps back one page. On the first page it leaves the form:
		/// an id_File or id_Los of -1 with a current record first takes that record's Identity and
		/// is stored, SEL_FILE through WriteKonfig and SEL_LOS in dsKopfdaten.
		/// </summary>
		public override void btClose_Click(object sender, System.EventArgs e)
		{
			bCanKontakt = false;
			this.Focus();
			bCanKontakt = true;

			if (id_Seite > 1)
			{
				MovePrev();
			}
			else
			{
				if (Globals.theApp.id_File == -1 && !Dataset.Eof)
				{
					Globals.theApp.id_File = Dataset.Identity;
					Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);
				}

				if (Globals.theApp.id_Los == -1 && !Dataset.Eof)
				{
					Globals.theApp.id_Los = Dataset.Identity;
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
					Globals.theApp.dsKopfdaten.SaveDs();
				}

				// This check sees id_Los after the -1 replacement above. A value of 0 returns to
				// file selection. Otherwise Hilf picks the target (1 FormHolz, 2 FormMantel, 3
				// FormHoeheBer) and is reset to 0, and any other Hilf value goes to FormSelLos.
				if (Globals.theApp.id_Los == 0)
				{
					Globals.theApp.SwitchToForm("FormSelFile");
				}
				else
				{
					if (Hilf == 1)
					{
						Hilf = 0;
						Globals.theApp.SwitchToForm("FormHolz");
					}
					else if (Hilf == 2)
					{
						Hilf = 0;
						Globals.theApp.SwitchToForm("FormMantel");
					}
					else if (Hilf == 3)
					{
						Hilf = 0;
						Globals.theApp.SwitchToForm("FormHoeheBer");
					}
					else
					{
						Globals.theApp.SwitchToForm("FormSelLos");
					}
				}
			}
		}

		/// <summary>
		/// Advances to the next Seite of the current Kopf. On the last page it plays PlayHard and
		/// stays put, but ShowFocused runs in both cases so focus is set again.
		/// </summary>
		public override void MoveNext()
		{
			int maxSeite = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count;

			if (id_Seite < maxSeite)
			{
				id_Seite++;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}

		/// <summary>
		/// Steps back one Seite. On page 1 it plays PlayHard instead and refocuses the same page.
		/// </summary>
		public override void MovePrev()
		{
			if (id_Seite > 1)
			{
				id_Seite--;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}
	}
}
