/*
 * Edits the header data of a list, or of a lot when a lot id is set, with fields laid out by the
 * XML in node_kopfdaten_header (Kopf, then Seite, then Feld). InitDialog decides what happens on
 * entry. Coming back from the geo viewer keeps everything, and coming back from the contacts form
 * copies the chosen contact row into the mapped fields and moves focus. Otherwise it picks
 * dsKopfdaten or dsLosdaten, runs Konfig, builds the header text and icon for id_Kopf 1 to 6, then
 * either loads the existing record or prepares a new one. For a new list it offers the model
 * defaults and proposes the next list number.
 */
using System;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using Sense;

namespace Rundholz
{
	public partial class FormKopf : FormDb
	{
		/// <summary>
		/// Layout configuration read by InitDialog: Kopf elements indexed by id_Kopf - 1, each
		/// holding Seite elements, which hold Feld elements with Feldname, an optional Kontakt and,
		/// for the first field, UeberText. It must be set before InitDialog runs, because the
		/// contact and load paths dereference it without a null check.
		/// </summary>
		public System.Xml.XmlNode node_kopfdaten_header;

		bool bChangeGps = false;
		String csLATITUDE;
		String csLONGITUDE;

		private Sense.TextBoxDb tbLISTE;
		private Sense.TextBoxDb tbLISTE1;
		private Sense.TextBoxDb tbLOS;
		private Sense.TextBoxDb tbDATUM;
		private Sense.TextBoxDb tbHNRSET;

		public Sense.MyLabel lbLISTE;
		public Sense.MyLabel lbLISTE1;
		public Sense.MyLabel lbDATUM;
		public Sense.MyLabel lbHNRSET;
		private Sense.TextBoxDb tbLONGITUDE;
		private Sense.TextBoxDb tbLATITUDE;
		public Sense.MyLabel lbLONGITUDE;
		public Sense.MyLabel lbLATITUDE;

		public Sense.MyLabel lbLISTE2;
		private Sense.TextBoxDb tbLISTE2;
		public Sense.MyLabel lbLISTE3;
		private Sense.TextBoxDb tbLISTE3;
		public Sense.MyLabel lbLISTE4;
		private Sense.TextBoxDb tbLISTE4;
		public Sense.MyLabel lbLISTE5;
		private Sense.TextBoxDb tbLISTE5;
		public Sense.MyLabel lbLISTE6;
		private Sense.TextBoxDb tbLISTE6;
		public Sense.MyLabel lbLISTE7;
		private Sense.TextBoxDb tbLISTE7;
		public Sense.MyLabel lbLISTE8;
		private Sense.TextBoxDb tbLISTE8;
		public Sense.MyLabel lbLISTE9;
		private Sense.TextBoxDb tbLISTE9;
		public Sense.MyLabel lbLISTE10;
		private Sense.TextBoxDb tbLISTE10;
		public Sense.MyLabel lbLISTE20;
		private Sense.TextBoxDb tbLISTE20;
		public Sense.MyLabel lbLISTE19;
		private Sense.TextBoxDb tbLISTE19;
		public Sense.MyLabel lbLISTE18;
		private Sense.TextBoxDb tbLISTE18;
		public Sense.MyLabel lbLISTE17;
		private Sense.TextBoxDb tbLISTE17;
		public Sense.MyLabel lbLISTE16;
		private Sense.TextBoxDb tbLISTE16;
		public Sense.MyLabel lbLISTE15;
		private Sense.TextBoxDb tbLISTE15;
		public Sense.MyLabel lbLISTE14;
		private Sense.TextBoxDb tbLISTE14;
		public Sense.MyLabel lbLISTE13;
		private Sense.TextBoxDb tbLISTE13;
		public Sense.MyLabel lbLISTE12;
		private Sense.TextBoxDb tbLISTE12;
		public Sense.MyLabel lbLISTE11;
		private Sense.TextBoxDb tbLISTE11;
		public Sense.MyLabel lbLISTE30;
		private Sense.TextBoxDb tbLISTE30;
		public Sense.MyLabel lbLISTE29;
		private Sense.TextBoxDb tbLISTE29;
		public Sense.MyLabel lbLISTE28;
		private Sense.TextBoxDb tbLISTE28;
		public Sense.MyLabel lbLISTE27;
		private Sense.TextBoxDb tbLISTE27;
		public Sense.MyLabel lbLISTE26;
		private Sense.TextBoxDb tbLISTE26;
		public Sense.MyLabel lbLISTE25;
		private Sense.TextBoxDb tbLISTE25;
		public Sense.MyLabel lbLISTE24;
		private Sense.TextBoxDb tbLISTE24;
		public Sense.MyLabel lbLISTE23;
		private Sense.TextBoxDb tbLISTE23;
		public Sense.MyLabel lbLISTE22;
		private Sense.TextBoxDb tbLISTE22;
		public Sense.MyLabel lbLISTE21;
		private Sense.TextBoxDb tbLISTE21;
		public Sense.MyLabel lbLISTE40;
		private Sense.TextBoxDb tbLISTE40;
		public Sense.MyLabel lbLISTE39;
		private Sense.TextBoxDb tbLISTE39;
		public Sense.MyLabel lbLISTE38;
		private Sense.TextBoxDb tbLISTE38;
		public Sense.MyLabel lbLISTE37;
		private Sense.TextBoxDb tbLISTE37;
		public Sense.MyLabel lbLISTE36;
		private Sense.TextBoxDb tbLISTE36;
		public Sense.MyLabel lbLISTE35;
		private Sense.TextBoxDb tbLISTE35;
		public Sense.MyLabel lbLISTE34;
		private Sense.TextBoxDb tbLISTE34;
		public Sense.MyLabel lbLISTE33;
		private Sense.TextBoxDb tbLISTE33;
		public Sense.MyLabel lbLISTE32;
		private Sense.TextBoxDb tbLISTE32;
		public Sense.MyLabel lbLISTE31;
		private Sense.TextBoxDb tbLISTE31;
		public Sense.MyLabel lbLOS;
		private Timer timerPresetFrage;
		private Timer timerPreset;
		private Timer timerGps;
		private Timer timerKontakte;

		/// <summary>
		/// Names the contact group being filled. It is compared with the first nine characters of
		/// each Kontakt entry, and with "Kontakte1" to "Kontakte5" to pick the search box that gets
		/// focus.
		/// </summary>
		public String strKontakte;
		bool bCanKontakt;
		/// <summary>
		/// One-based page number, used as index id_Seite - 1 into the Seite list; the load path
		/// resets it to 1.
		/// </summary>
		public int id_Seite = 1;

		private Sense.TextBoxDb tbSuche1;
		public Sense.MyLabel lbSuche1;
		private Sense.MyButton btSuche1;
		private Sense.MyButton btSuche2;
		private Sense.TextBoxDb tbSuche2;
		public Sense.MyLabel lbSuche2;
		private Sense.MyButton btSuche3;
		private Sense.TextBoxDb tbSuche3;
		public Sense.MyLabel lbSuche3;
		private Sense.MyButton btSuche4;
		private Sense.TextBoxDb tbSuche4;
		public Sense.MyLabel lbSuche4;
		private Sense.MyButton btSuche5;
		private Sense.TextBoxDb tbSuche5;
		public Sense.MyLabel lbSuche5;
		Sense.TextBoxDb presetField;
		Sense.TextBoxDb field_before_gps = null;

		bool bGpsEingabe = false;


		/// <summary>
		/// Starts on dsKopfdaten with the alphabetic keyboard; InitDialog may switch Dataset to
		/// dsLosdaten later. The list number box refuses a leading space.
		/// </summary>
		public FormKopf(Sense.ClassAppBase app, int theme)
		: base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;

			lbHeader.Text = "Listendaten";
			Dataset = Globals.theApp.dsKopfdaten;
			Keyboard = Keyboards.keyb_alpha;

			((TextBoxMasked)tbLISTE).FirstSpaceEnabled = false;
		}

		/// <summary>
		/// Runs each time the form is shown. The oldForm checks come first, so returning from a
		/// sub-form skips the dataset choice, ClearFields and the record reload, and unsaved edits
		/// survive.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();

			// The GPS input flag is cleared on every entry, including the early returns below.
			bGpsEingabe = false;

			// Returning from the geo viewer leaves fields, dataset and page untouched, so values
			// entered before opening it remain.
			if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
			{
				return;
			}

			// Returning from contacts copies values and sets focus, then returns without
			// reloading, so the fields already edited are not overwritten.
			if (Globals.theApp.oldForm == Globals.theApp.formKontakte)
			{
				bCanKontakt = true;

				Sense.TextBoxDb pField = null;

				// A null strRow means no contact row was chosen; then only the search boxes are
				// cleared and focus is set.
				if (Globals.theApp.formKontakte.strRow != null)
				{
					//Daten aus aktKontakte uebertragen
					for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; i++)
					{
						for (int x = 0; x < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld").Count; x++)
						{
							// The mapping covers every page of the current Kopf, not only the
							// visible one; the search fields themselves are never written.
							if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText != "Suche")
							{
								if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Kontakt") != null
									&& node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText != "")
								{
									// A Kontakt entry starts with a nine-character group name such
									// as "Kontakte2". The character at index 9 is skipped, and the
									// rest is a one-based column number into strRow.
									if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
									{
										string sKontakt = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText;
										// Worked example: for a Kontakt of "Kontakte2", one more
										// character, then "3", Substring(10) gives "3", so
										// lKontakt is 3 and strRow[2] is copied into the field
										// named by Feldname.
										sKontakt = sKontakt.Substring(10, sKontakt.Length - 10);

										int lKontakt = Globals.theApp.ConvertToInt(sKontakt);

										String sFeldname = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText;

										// Values longer than 40 characters are cut to their first
										// 40; a 55-character name is stored as characters 0 to 39.
										if (Globals.theApp.formKontakte.strRow[lKontakt - 1].Length > 40)
											Field(sFeldname).strVal = Globals.theApp.formKontakte.strRow[lKontakt - 1].Substring(0, 40);
										else
											Field(sFeldname).strVal = Globals.theApp.formKontakte.strRow[lKontakt - 1];
									}
								}
							}
						}
					}

					// FillEdit runs once after all contact values are set and before the search
					// below for the next empty field on the current page.
					FillEdit();

					// bKomma becomes true once the current page's Suche field of the same contact
					// group has been passed, so only fields after that search box are candidates
					// for focus.
					bool bKomma = false;
					for (int x = 0; x < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld").Count; x++)
					{
						// This test runs before the Suche test in the same iteration, so the
						// search field itself is never chosen as the focus target.
						if (bKomma)
						{
							bool brkKontakt = false;

							if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Kontakt") != null
								&& node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText != "")
							{
								if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
								{
									brkKontakt = true;
								}
							}

							// Fields filled from the same contact group are passed over even when
							// empty, because they were just written from the contact row.
							if (brkKontakt)
								continue;

							String sFeldName = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText;

							Sense.MyLabel wlab = null;
							Sense.TextBoxDb wbox = null;

							// The configured name is mapped through GetSucheName with the Kopf,
							// page and field indexes before the label and box are looked up.
							sFeldName = GetSucheName(sFeldName, Globals.theApp.id_Kopf - 1, id_Seite - 1, x);

							GetField(ref wlab, ref wbox, sFeldName);

							// The first empty field after the search box wins. Example: after the
							// search box come A (from the same group), B (filled) and C (empty),
							// so focus goes to C.
							if (!wbox.DbField.IsEmpty)
								continue;

							pField = wbox;
							break;
						}

						if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText == "Suche")
						{
							if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[x].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
							{
								bKomma = true;
							}
						}
					}
				}

				((TextBoxMasked)tbSuche1).SetValue(null);
				((TextBoxMasked)tbSuche2).SetValue(null);
				((TextBoxMasked)tbSuche3).SetValue(null);
				((TextBoxMasked)tbSuche4).SetValue(null);
				((TextBoxMasked)tbSuche5).SetValue(null);

				// If no empty field was found, or no row was copied, focus goes back to the
				// group's search box: Kontakte1 to tbSuche1, up to Kontakte5 to tbSuche5. Any
				// other strKontakte leaves focus where it is.
				if (pField == null)
				{
					if (strKontakte == "Kontakte1")
					{
						tbSuche1.Focus();
					}
					if (strKontakte == "Kontakte2")
					{
						tbSuche2.Focus();
					}
					if (strKontakte == "Kontakte3")
					{
						tbSuche3.Focus();
					}
					if (strKontakte == "Kontakte4")
					{
						tbSuche4.Focus();
					}
					if (strKontakte == "Kontakte5")
					{
						tbSuche5.Focus();
					}
				}
				else
					pField.Focus();

				return;
			}

			// An id_Los of 0 means list mode. Any other value, including -1 for a new lot, uses
			// dsLosdaten limited to rows of the current id_File.
			if (Globals.theApp.id_Los == 0)
			{
				Dataset = Globals.theApp.dsKopfdaten;
			}
			else
			{
				Dataset = Globals.theApp.dsLosdaten;
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
			}

			id_Seite = 1;
			// Konfig runs after the dataset is chosen and the page is reset to 1.
			Konfig();

			// Header_Liste oder Los setzen
			switch (Globals.theApp.id_Kopf)
			{
				// The header is the Kopf text from the configuration. For lots, case 1 adds LISTE
				// in parentheses; cases 2 to 6 add the first field's UeberText label plus the
				// LISTE or LOS value. An id_Kopf outside 1 to 6 keeps the previous header and
				// icon.
				case 1:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btListendaten.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText);
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btLosdaten.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[0].SelectSingleNode("Text").InnerText)
							+ " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
					}
					break;
				case 2:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf2.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[1].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf2.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[1].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}
					break;
				case 3:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf3.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[2].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf3.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[2].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}
					break;
				case 4:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf4.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[3].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf4.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[3].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}
					break;
				case 5:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf5.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[4].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf5.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[4].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}
					break;
				case 6:
					if (Globals.theApp.id_Los == 0)
					{
						iconForm.BackgroundImage = Globals.theApp.formSelFile.btKopf6.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[5].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
					}
					else
					{
						iconForm.BackgroundImage = Globals.theApp.formSelLos.btKopf6.ImageDefault;
						lbHeader.Text = Globals.theApp.GetKonfigString(null, node_kopfdaten_header.SelectNodes("Kopf")[5].SelectSingleNode("Text").InnerText)
							+ "      " + node_kopfdaten_header.SelectNodes("Kopf")[0].SelectNodes("Seite")[0].SelectNodes("Feld")[0].SelectSingleNode("UeberText").InnerText + " " + Globals.theApp.dsLosdaten.Field("LOS").GetNoSpacesValue();
					}
					break;
			}

			ClearFields();

			//Wert aus letztem Datensatz holen
			Dataset.MoveFirst();
			if (Globals.theApp.id_Los == 0)
			{
				// An id_File of -1 means a new list is being created.
				if (Globals.theApp.id_File == -1)
				{
					Globals.theApp.iModell = -1;
					Globals.theApp.dsKopfdaten.MoveFirst();
					// A linear scan finds the record whose LISTE equals the configured MODELL name
					// and stores its Identity in iModell, or leaves -1 when there is none.
					while (!Globals.theApp.dsKopfdaten.Eof)
					{
						if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
						{
							Globals.theApp.iModell = Globals.theApp.dsKopfdaten.Identity;
							break;
						}

						Globals.theApp.dsKopfdaten.MoveNext();
					}

					if (Globals.theApp.iModell != -1)
					{
						id_Seite = 1;
						ShowFocused();
						// The scan stopped on the model record, so Yes reads it and its values act
						// as defaults for the new list; No resets iModell to -1.
						if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Kopfdaten", "Vorgaben aus MODELL übernehmen?"))
							== System.Windows.Forms.DialogResult.Yes)
						{
							Globals.theApp.dsKopfdaten.Read();
						}
						else
						{
							Globals.theApp.iModell = -1;
						}
					}

					// The next list number comes from the last record, or from the one before it
					// when the last record is the model list, and is passed through IncNummer.
					// Example: for records "5" and then the model, the cursor steps back and
					// IncNummer gets "5". An empty dataset leaves nextListe as "".
					Globals.theApp.dsKopfdaten.MoveFirst();
					String nextListe = "";
					if (!Globals.theApp.dsKopfdaten.Eof)
					{
						Globals.theApp.dsKopfdaten.MoveLast();
						if (!Globals.theApp.dsKopfdaten.Eof)
						{
							if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
							{
								if (!Globals.theApp.dsKopfdaten.Bof)
								{
									Globals.theApp.dsKopfdaten.MovePrev();
									nextListe = IncNummer(Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
									Globals.theApp.dsKopfdaten.MoveNext();
								}
							}
							else
							{
								nextListe = IncNummer(Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
							}
						}
						// This moves the cursor past the last record before SetDatBuf prepares the
						// new entry.
						Globals.theApp.dsKopfdaten.MoveNext();
					}

					SetDatBuf();

					((TextBoxMasked)tbLISTE).SetValue(nextListe);
					// A new list always has an editable number, prefilled with the proposed value.
					tbLISTE.Enabled = true;
				}
				else
				{
					// For an existing list the cursor walks forward until Identity equals id_File,
					// and Read then loads it into the fields. id_File must be present in
					// dsKopfdaten.
					Globals.theApp.dsKopfdaten.Read();
					while (Globals.theApp.dsKopfdaten.Identity != Globals.theApp.id_File)
						Globals.theApp.dsKopfdaten.MoveNext();

					Read();
					// The model list's name cannot be changed, so its number box is disabled; any
					// other list keeps it editable.
					if (Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
					{
						tbLISTE.Enabled = false;
					}
					else
					{
						tbLISTE.Enabled = true;
					}
				}
			}
			else
			{
				// An id_Los of -1 means a new lot: the cursor moves past the last lot when there
				// is one, then SetDatBuf prepares the entry.
				if (Globals.theApp.id_Los == -1)
				{
					if (!Globals.theApp.dsLosdaten.Eof)
					{
						Globals.theApp.dsLosdaten.MoveLast();
						Globals.theApp.dsLosdaten.MoveNext();
					}

					SetDatBuf();
				}
				else
				{
					// An existing lot is found the same way as a list, by walking forward to the
					// record whose Identity equals id_Los.
					Globals.theApp.dsLosdaten.Read();
					while (Globals.theApp.dsLosdaten.Identity != Globals.theApp.id_Los)
						Globals.theApp.dsLosdaten.MoveNext();

					Read();
				}

				// The lot number box is locked when Hilf is 1, 2 or 3 and is editable otherwise.
				if (Hilf == 1 || Hilf == 2 || Hilf == 3)
					tbLOS.Enabled = false;
				else
					tbLOS.Enabled = true;
			}

			// The load path always ends on page 1, whichever record or new entry was prepared.
			id_Seite = 1;
			ShowFocused();
		}
	}
}
