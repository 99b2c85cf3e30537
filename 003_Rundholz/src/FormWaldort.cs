/*
 * Edits one Waldortdaten record of the current file in a multi-page entry form whose layout,
 * labels, checks and presets come from the XML node node_kopfdaten_waldorte. InitDialog runs
 * Konfig to put each configured box on a page bit and place it, then moves the dataset either past
 * its end for a new record or onto the record whose Identity is id_Waldort. id_Seite picks the
 * page that ShowFocused, MoveNext/MovePrev, btEnter_Click and Test work on. btEnter_Click saves
 * page by page; after the last page it stores the record's Identity in dsKopfdaten and switches to
 * the form chosen by WOWahl. Entering a box fills the shared Globals.tcAUSWAHL lists through
 * FillAuswahl and picks a keyboard, and two one-shot timers run the "last used value" prompt and
 * AfterInput outside the focus event.
 */
namespace Rundholz
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Sense;

	public class FormWaldort : Sense.FormDb
	{
		/// <summary>
		/// Each tbWOn box is bound in the constructor to dataset field WOn with lbWOn as its label,
		/// and GetField maps config field names onto these same pairs.
		/// </summary>
		public Sense.MyLabel lbWO8;
		private Sense.TextBoxDb tbWO8;
		public Sense.MyLabel lbWO7;
		private Sense.TextBoxDb tbWO7;
		public Sense.MyLabel lbWO6;
		private Sense.TextBoxDb tbWO6;
		public Sense.MyLabel lbWO5;
		private Sense.TextBoxDb tbWO5;
		public Sense.MyLabel lbWO4;
		private Sense.TextBoxDb tbWO4;
		public Sense.MyLabel lbWO3;
		private Sense.TextBoxDb tbWO3;
		public Sense.MyLabel lbWO2;
		private Sense.TextBoxDb tbWO2;
		public Sense.MyLabel lbWO1;
		private Sense.TextBoxDb tbWO1;
		public Sense.MyLabel lbWO9;
		private Sense.TextBoxDb tbWO9;
		public Sense.MyLabel lbWO10;
		private Sense.TextBoxDb tbWO10;
		public Sense.MyLabel lbWO_NAME;
		private Sense.TextBoxDb tbWO_NAME;
		/// <summary>
		/// Filled by FillAuswahl from the field's Tastatur node and reset to "" for every call.
		/// PresetField acts on "", "Auto", "5", "10" and "20"; any other text leaves the one-column
		/// keyboard.
		/// </summary>
		private string strTastatur;
		/// <summary>
		/// The box last entered through FieldEntered. The timer handlers run after the focus event
		/// has finished and act on whatever box is stored here then.
		/// </summary>
		private Sense.TextBoxDb presetField;
		private System.Windows.Forms.Timer timerPresetFrage;
		private System.Windows.Forms.Timer timerPreset;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// One-based index into the Seite nodes, kept between 1 and their count by MoveNext,
		/// MovePrev and btEnter_Click; ShowFocused and Test read the Seite node at id_Seite - 1.
		/// </summary>
		private int id_Seite = 1;

		public FormWaldort(Sense.ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			
			lbHeader.Text = Globals.theApp.GetKonfigString("Waldortdaten", "Waldortdaten");
			iconForm.BackgroundImage = Keyboards.bmpDefault;

			// Konfig overwrites these fixed bounds for every box named in the config each time
			// InitDialog runs. WO7 onward reuse the y positions of WO1 onward.
			if (this.theApp.orientation == Sense.ClassAppBase.Orientation.Horizontal )
			{
				lbWO1.Bounds = new Rectangle(5, 45, 300, 30);
				tbWO1.Bounds = new Rectangle(505, 40, 510, 41);
				lbWO2.Bounds = new Rectangle(5, 85, 300, 30);
				tbWO2.Bounds = new Rectangle(505, 80, 510, 41);
				lbWO3.Bounds = new Rectangle(5, 125, 300, 30);
				tbWO3.Bounds = new Rectangle(505, 120, 510, 41);
				lbWO4.Bounds = new Rectangle(5, 165, 300, 30);
				tbWO4.Bounds = new Rectangle(505, 160, 510, 41);
				lbWO5.Bounds = new Rectangle(5, 205, 300, 30);
				tbWO5.Bounds = new Rectangle(505, 200, 510, 41);
				lbWO6.Bounds = new Rectangle(5, 245, 300, 30);
				tbWO6.Bounds = new Rectangle(505, 240, 510, 41);
				
				lbWO7.Bounds = new Rectangle(5, 45, 300, 30);
				tbWO7.Bounds = new Rectangle(505, 40, 510, 41);
				lbWO8.Bounds = new Rectangle(5, 85, 300, 30);
				tbWO8.Bounds = new Rectangle(505, 80, 510, 41);
				lbWO9.Bounds = new Rectangle(5, 125, 300, 30);
				tbWO9.Bounds = new Rectangle(305, 120, 710, 41);
				lbWO10.Bounds = new Rectangle(5, 165, 300, 30);
				tbWO10.Bounds = new Rectangle(305, 160, 710, 41);
				lbWO_NAME.Bounds = new Rectangle(5, 245, 300, 30);
				tbWO_NAME.Bounds = new Rectangle(305, 240, 710, 41);
			}
			Dataset = Globals.theApp.dsWaldortdaten;
			Keyboard = Keyboards.keyb_alpha;
			tbWO1.SetProperties(Dataset.Field("WO1"), 1, null, lbWO1, null, 1);
			tbWO2.SetProperties(Dataset.Field("WO2"), 1, null, lbWO2, null, 3);
			tbWO3.SetProperties(Dataset.Field("WO3"), 1, null, lbWO3, null, 5);
			tbWO4.SetProperties(Dataset.Field("WO4"), 1, null, lbWO4, null, 7);
			tbWO5.SetProperties(Dataset.Field("WO5"), 1, null, lbWO5, null, 9);
			tbWO6.SetProperties(Dataset.Field("WO6"), 1, null, lbWO6, null, 11);

			tbWO7.SetProperties(Dataset.Field("WO7"), 2, null, lbWO7, null, 13);
			tbWO8.SetProperties(Dataset.Field("WO8"), 2, null, lbWO8, null, 15);
			tbWO9.SetProperties(Dataset.Field("WO9"), 2, null, lbWO9, null, 16);
			tbWO10.SetProperties(Dataset.Field("WO10"), 2, null, lbWO10, null, 17);
			tbWO_NAME.SetProperties(Dataset.Field("WO_NAME"), 2, null, lbWO_NAME, null, 18);

		}

		/// <summary>
		/// Order matters here: Konfig must assign pages and checks before ShowFocused reads
		/// field.Page, and the ID_FILE filter must be in place before the dataset is positioned.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog ();

			Konfig();

			ClearFields();
			Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
			Dataset.MoveFirst();

			if (Globals.theApp.id_Waldort == -1)
			{
				// MoveLast then MoveNext leaves the cursor past the last record, so SetDatBuf
				// builds a new record. With no records, MoveFirst already leaves Eof set and the
				// moves are skipped.
				if (Dataset.Eof == false)
				{
					Dataset.MoveLast();
					Dataset.MoveNext();
				}

				SetDatBuf();
			}
			else
			{
				// Walks forward from the first record until Identity equals id_Waldort, and Read
				// then loads that record into the boxes.
				while (Dataset.Identity != Globals.theApp.id_Waldort)
				{
					Dataset.MoveNext();
				}
				Read();
			}
			id_Seite = 1;
			ShowFocused();
		}

		/// <summary>
		/// Focuses the box named by the first Feld of page id_Seite and shows the page bit held by
		/// that box. If the name matches no box in GetField, focus and page stay unchanged.
		/// </summary>
		private void ShowFocused()
		{
			TextBoxDb field = null;
			MyLabel label = null;
			string feldname = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;

			GetField(ref label, ref field, feldname);
			if (field != null)
			{
				field.Focus();
				Page = field.Page;
				ShowPage();
			}
		}

		/// <summary>
		/// Presets run first, so the fixed keys set next cannot be overwritten by them: the current
		/// file id, DU_STAT 0 and a fresh GUID string as UUID. FillEdit then shows the buffer.
		/// </summary>
		private void SetDatBuf() 
		{
			PresetWaldort();
			this.Field("ID_FILE").lVal = Globals.theApp.id_File;
			this.Field("DU_STAT").lVal = 0;
			this.Field("UUID").strVal = System.Guid.NewGuid().ToString();

			FillEdit();
		}

		/// <summary>
		/// Leaves without saving and clears id_Waldort. WOWahl 0 and 7 both lead to FormSelWaldort,
		/// and a WOWahl of 6 or above 7 switches nowhere. Coming from the selection form always
		/// returns there.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			Globals.theApp.id_Waldort = -1;
			
			if (Globals.theApp.oldForm != Globals.theApp.formSelWaldort)
			{
				if (Globals.theApp.WOWahl == 0)
				{
					Globals.theApp.SwitchToForm("FormSelWaldort");
				}
				if (Globals.theApp.WOWahl == 1)
				{
					Globals.theApp.SwitchToForm("FormHolz");
				}
				if (Globals.theApp.WOWahl == 2)
				{
					Globals.theApp.SwitchToForm("FormMantel");
				}
				if (Globals.theApp.WOWahl == 3)
				{
					Globals.theApp.SwitchToForm("FormHoeheBer");
				}
				if (Globals.theApp.WOWahl == 4)
				{
					Globals.theApp.SwitchToForm("FormVorbel");
				}
				if (Globals.theApp.WOWahl == 5)
				{
					Globals.theApp.SwitchToForm("FormEinstellungen");
				}
				if (Globals.theApp.WOWahl == 7)
				{
					Globals.theApp.SwitchToForm("FormSelWaldort");
				}
			}
			else
			{
				Globals.theApp.SwitchToForm("FormSelWaldort");
			}
		}

		/// <summary>
		/// Moves one page forward. On the last page it plays PlayHard and refocuses the same page,
		/// so with three Seite nodes and id_Seite 3 the value stays 3. MovePrev below mirrors this
		/// at page 1.
		/// </summary>
		public override void MoveNext()
		{
			int anz = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count;
			if (id_Seite < anz)
			{
				id_Seite++;
				ShowFocused();
			}
			else
			{
				theApp.PlayHard();
				ShowFocused();
			}
		}
		
		public override void MovePrev()
		{
			if (id_Seite > 1)
			{
				id_Seite--;
				ShowFocused();
			}
			else
			{
				theApp.PlayHard();
				ShowFocused();
			}
		}


		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();
			// Guided mode with no record yet for this file, not opened from the selection form,
			// and nothing changed: the form skips data entry and opens FormHolz with idType 1
			// without saving.
			if (Globals.theApp.bIsBenutzerfuerung == true &&
				Dataset.RecordCount == 0 &&
				Globals.theApp.oldForm != Globals.theApp.formSelWaldort &&
				bChanged == false) 
			{
				Globals.theApp.id_Waldort = -1;
				Globals.theApp.formHolz.idType = 1;
				Globals.theApp.SwitchToForm("FormHolz");
				return;
			}

			int anz = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count;
			// Before the last page, a successful SaveDs advances one page. A failed save keeps
			// id_Seite where it is, so the user stays on the page.
			if (id_Seite < anz)
			{
				if (SaveDs())
				{
					id_Seite++;
					ShowFocused();
				}
			}
			else
			{

				if (SaveDs())
				{
					// On the last page the saved record becomes the current Waldort. dsKopfdaten
					// is read first so that only SEL_WO changes before it is written back.
					Globals.theApp.id_Waldort = Dataset.Identity;
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
					Globals.theApp.dsKopfdaten.SaveDs();

					if (Globals.theApp.oldForm != Globals.theApp.formSelWaldort)
					{
						if (Globals.theApp.WOWahl == 0)
						{
							Globals.theApp.SwitchToForm("FormSelWaldort");
						}
						if (Globals.theApp.WOWahl == 1)
						{
							Globals.theApp.SwitchToForm("FormHolz");
						}
						if (Globals.theApp.WOWahl == 2)
						{
							Globals.theApp.SwitchToForm("FormMantel");
						}
						if (Globals.theApp.WOWahl == 3)
						{
							Globals.theApp.SwitchToForm("FormHoeheBer");
						}
						if (Globals.theApp.WOWahl == 4)
						{
							Globals.theApp.SwitchToForm("FormVorbel");
						}
						if (Globals.theApp.WOWahl == 5)
						{
							Globals.theApp.SwitchToForm("FormEinstellungen");
						}
						if (Globals.theApp.WOWahl == 7)
						{
							Globals.theApp.SwitchToForm("FormSelWaldort");
						}
					}
					else
					{
						Globals.theApp.SwitchToForm("FormSelWaldort");
					}
				}
			}
		}

		/// <summary>
		/// Builds the choice lists for one field from Daten/Kopfdaten/Waldorte/&lt;lastfield&gt;.
		/// tcAUSWAHL gets the stored Wert texts and tcAUSWAHL_Lang the Auswahl display texts, index
		/// for index. With no config node both stay null, which PresetField and Test read as "no
		/// list".
		/// </summary>
		private void FillAuswahl(string lastfield)
		{
			Globals.tcAUSWAHL = null;
			Globals.tcAUSWAHL_Lang = null;
			strTastatur = "";

			
			System.Xml.XmlNode nodeKonfigDaten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
			if (nodeKonfigDaten != null)
			{
				System.Xml.XmlNode nodeKDWaldorte = nodeKonfigDaten.SelectSingleNode("Waldorte");
				System.Xml.XmlNode nodeKDWaldorteFeld = nodeKDWaldorte.SelectSingleNode(lastfield);
				if (nodeKDWaldorteFeld != null)
				{
					if (nodeKDWaldorteFeld.SelectSingleNode("Tastatur") != null)
					{
						strTastatur = nodeKDWaldorteFeld.SelectSingleNode("Tastatur").InnerText;
					}

					System.Xml.XmlNodeList nodeList = nodeKDWaldorteFeld.SelectNodes("Eintrag");
					Globals.tcAUSWAHL = new string[nodeList.Count];
					Globals.tcAUSWAHL_Lang = new string[nodeList.Count];
					bool hasZuletzt = false;
					for (int i = 0; i < nodeList.Count; i++)
					{
						Globals.tcAUSWAHL[i] = nodeList[i].SelectSingleNode("Wert").InnerText;
						Globals.tcAUSWAHL_Lang[i] = nodeList[i].SelectSingleNode("Auswahl").InnerText;
						// The "< zuletzt verwendet >" entry shows that same marker instead of its
						// Auswahl text, and it triggers collecting the values used before.
						if (Globals.tcAUSWAHL[i] == "< zuletzt verwendet >")
						{
							hasZuletzt = true;
							Globals.tcAUSWAHL_Lang[i] = "< zuletzt verwendet >";
						}
					}
					// Walks backward from past the last record over all files (filter null), so
					// values come newest first without duplicates or empties. For records A, "",
					// B, A from first to last the list is A, B. The filter and saved Index are
					// restored afterward so the form's own cursor is unchanged.
					if (hasZuletzt)
					{
						//die zuletzt benutzten Werte aus den Walddaten

						int index = Globals.theApp.dsWaldortdaten.Index;
						Globals.theApp.dsWaldortdaten.Reset(null);
						Globals.theApp.dsWaldortdaten.MoveLast();
						Globals.theApp.dsWaldortdaten.MoveNext();

						System.Collections.Generic.List<string> ls = new System.Collections.Generic.List<string>();
						while (!Globals.theApp.dsWaldortdaten.Bof)
						{
							Globals.theApp.dsWaldortdaten.MovePrev();
							string val = Globals.theApp.dsWaldortdaten.Load(lastfield).GetNoSpacesValue();
							if (ls.Contains(val) == false && val != "")
							{
								ls.Add(val);
							}
						}

						Globals.theApp.AuswahlZuletzt(ls);

						Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
						Globals.theApp.dsWaldortdaten.Index = index;
					}
				}
			}
		}
		/// <summary>
		/// Only names whose part after "WO" converts to a positive number get a list and a
		/// keyboard; "WO3" gives 3. The box is then found by the control name "tb" + field name.
		/// </summary>
		public override void FieldEntered(string lastfield)
		{
			int op = Globals.theApp.ConvertToInt(lastfield.Replace("WO", ""));
			if (op > 0)
			{
				FillAuswahl(lastfield);

				string kontrName = "tb" + lastfield;
				foreach (Control ctrl in Controls)
				{
					if ((ctrl is TextBoxDb) && ctrl.Name == kontrName)
					{
						presetField = (TextBoxDb)ctrl;
						PresetField();
						break;
					}
				}

			}
		}

		/// <summary>
		/// Picks the choice keyboard by list size or by the Tastatur setting. In Auto, 5 entries
		/// give one column, 6 to 10 give two and 11 or more give three. An explicit "5", "10" or
		/// "20" overrides this.
		/// </summary>
		private void PresetField()
		{
			//Tastatur nach Konfig setzten, wenn 2-spaltig: 10, wenn 1-spaltig: 5
			if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
			{
				int iSpalten = 1;
				if (strTastatur == "" || strTastatur == "Auto")
				{
					if (Globals.tcAUSWAHL_Lang.Length <= 5)
					{
						iSpalten = 1;
					}
					else if (Globals.tcAUSWAHL_Lang.Length <= 10)
					{
						iSpalten = 2;
					}
					else
					{
						iSpalten = 3;
					}
				}
				if (strTastatur == "5")
				{
					iSpalten = 1;
				}
				if (strTastatur == "10")
				{
					iSpalten = 2;
				}
				if (strTastatur == "20")
				{
					iSpalten = 3;
				}

				if (iSpalten == 3)
				{
					// The keyboards are shared objects: EditBox, the arrays and the page counters
					// are replaced for this box each time. tot_pages is the entries divided by
					// page_length and rounded up; with page_length 10, 10 entries give (9/10)+1 =
					// 1 page and 11 give 2.
					Keyboards.keyb_auswahl20.EditBox = presetField.Name;
					presetField.Keyboard = Keyboards.keyb_auswahl20;
					Keyboards.keyb_auswahl20.text_array = Globals.tcAUSWAHL_Lang;
					Keyboards.keyb_auswahl20.value_text_array = Globals.tcAUSWAHL;
					Keyboards.keyb_auswahl20.tot_pages = (int)((Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl20.page_length) + 1;
					Keyboards.keyb_auswahl20.act_page = 1;
				}
				if (iSpalten == 2)
				{
					Keyboards.keyb_auswahl10.EditBox = presetField.Name;
					presetField.Keyboard = Keyboards.keyb_auswahl10;
					Keyboards.keyb_auswahl10.text_array = Globals.tcAUSWAHL_Lang;
					Keyboards.keyb_auswahl10.value_text_array = Globals.tcAUSWAHL;
					Keyboards.keyb_auswahl10.tot_pages = (int)((Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl10.page_length) + 1;
					Keyboards.keyb_auswahl10.act_page = 1;
				}
				if (iSpalten == 1)
				{
					Keyboards.keyb_auswahl.EditBox = presetField.Name;
					presetField.Keyboard = Keyboards.keyb_auswahl;
					Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
					Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
					Keyboards.keyb_auswahl.tot_pages = (int)((Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length) + 1;
					Keyboards.keyb_auswahl.act_page = 1;
				}

				SetKeyboard(presetField.Keyboard);
				this.Invalidate();
			}
			else
			{
				// With no list the alpha keyboard is used. A preset-flagged empty box on a new
				// record (Eof) starts the prompt timer, so the question appears after the focus
				// change rather than inside it.
				presetField.Keyboard = Keyboards.keyb_alpha;
				SetKeyboard(presetField.Keyboard);

				if (presetField.FieldPreset && presetField.DbField.IsEmpty && Dataset.Eof == true)
				{
					timerPresetFrage.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Any change made through a field turns DU_STAT 1 or 3 into 2. Values 0 and 2 are left as
		/// they are, so a new record stays 0.
		/// </summary>
		public override void Calc(string lastfield)
		{
			base.Calc (lastfield);

			if (lastfield != null)
			{
				if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
				{
					Field("DU_STAT").lVal = 2;
				}
			}
		}

		/// <summary>
		/// An unknown name leaves both refs untouched, which is why every caller sets them to null
		/// before calling.
		/// </summary>
		public void GetField(ref Sense.MyLabel label, ref Sense.TextBoxDb field, string name)
		{
			switch (name)
			{
				case "WO1":
					field = tbWO1;
					label = lbWO1;
					break;
				case "WO2":
					field = tbWO2;
					label = lbWO2;
					break;
				case "WO3":
					field = tbWO3;
					label = lbWO3;
					break;
				case "WO4":
					field = tbWO4;
					label = lbWO4;
					break;
				case "WO5":
					field = tbWO5;
					label = lbWO5;
					break;
				case "WO6":
					field = tbWO6;
					label = lbWO6;
					break;
				case "WO7":
					field = tbWO7;
					label = lbWO7;
					break;
				case "WO8":
					field = tbWO8;
					label = lbWO8;
					break;
				case "WO9":
					field = tbWO9;
					label = lbWO9;
					break;
				case "WO10":
					field = tbWO10;
					label = lbWO10;
					break;
				case "WO_NAME":
					field = tbWO_NAME;
					label = lbWO_NAME;
					break;
			}
		}

		/// <summary>
		/// Every box is first parked on 32768, the same value the switch below gives page 16, so
		/// boxes absent from the config sit there. TabIndex counts up across all pages in config
		/// order.
		/// </summary>
		private void Konfig()
		{
			tbWO1.Page = 32768;
			tbWO2.Page = 32768;
			tbWO3.Page = 32768;
			tbWO4.Page = 32768;
			tbWO5.Page = 32768;
			tbWO6.Page = 32768;
			tbWO7.Page = 32768;
			tbWO8.Page = 32768;
			tbWO9.Page = 32768;
			tbWO10.Page = 32768;
			tbWO_NAME.Page = 32768;

			int tabIndex = 0;
			int iPage = 1;
			for (int i = 0; i < Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count; i++)
			{
				int iy = panelTop.Height;
				int ix = 0;

				System.Xml.XmlNode node = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[i];
				System.Xml.XmlNodeList nodeList = node.SelectNodes("Feld");
				for (int j = 0; j < nodeList.Count; j++)
				{
					TextBoxDb field = null;
					MyLabel label = null;

					string strFeldname = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
					GetField(ref label, ref field, strFeldname);

					if (field != null)
					{
						field.TabIndex = tabIndex++;

						// MaxLength changes only for a positive Stellen value, and an empty or
						// unknown Pruefung keeps the box's current FieldTest. Because InitDialog
						// reruns this, settings from an earlier run stay in place unless the
						// config replaces them.
						if (Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("Stellen").InnerText) > 0)
						{
							field.MaxLength = Globals.theApp.ConvertToInt(nodeList[j].SelectSingleNode("Stellen").InnerText);
						}

						if (label != null)
						{
							label.Text = Globals.theApp.GetKonfigString(null, nodeList[j].SelectSingleNode("UeberText").InnerText);
						}
						field.ForeColor = field.DisabledForeColor = ClassAppBase.GetColor(nodeList[j].SelectSingleNode("Schriftfarbe").InnerText);

						if (nodeList[j].SelectSingleNode("Hintergrundfarbe").InnerText != "")
						{
							field.BackColor = ClassAppBase.GetColor(nodeList[j].SelectSingleNode("Hintergrundfarbe").InnerText);
						}

						if (nodeList[j].SelectSingleNode("Pruefung").InnerText != "")
						{
							if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "nein")
							{
								field.FieldTest = TestFlags.not;
							}
							else if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "fix")
							{
								field.FieldTest = TestFlags.different;
							}
							else if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "frei")
							{
								field.FieldTest = TestFlags.Necessary;
							}
							else if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "123")
							{
								field.FieldTest = TestFlags.num;
							}
							else if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "abc")
							{
								field.FieldTest = TestFlags.num_chars;
							}
							else if (nodeList[j].SelectSingleNode("Pruefung").InnerText == "abc0")
							{
								field.FieldTest = TestFlags.num_chars0;
							}
						}
						if (nodeList[j].SelectSingleNode("Preset").InnerText == "True")
						{
							field.FieldPreset = true;
						}
						else
						{
							field.FieldPreset = false;
						}

						// Page n gets bit 2^(n-1): page 3 is 4 and page 16 is 32768. From the
						// seventeenth page on, no case matches and the box keeps the parked value
						// 32768.
						switch (iPage)
						{
							case 1: field.Page = 1; break;
							case 2: field.Page = 2; break;
							case 3: field.Page = 4; break;
							case 4: field.Page = 8; break;
							case 5: field.Page = 16; break;
							case 6: field.Page = 32; break;
							case 7: field.Page = 64; break;
							case 8: field.Page = 128; break;
							case 9: field.Page = 256; break;
							case 10: field.Page = 512; break;
							case 11: field.Page = 1024; break;
							case 12: field.Page = 2048; break;
							case 13: field.Page = 4096; break;
							case 14: field.Page = 8192; break;
							case 15: field.Page = 16384; break;
							case 16: field.Page = 32768; break;
						}

						// Widths are per mille of iDefaultWidth, rounded and then scaled by
						// fFactorX. With iDefaultWidth 480 and UeberBreite 250: 480*250/1000+0.5 =
						// 120.5, which gives 120, and 120 at factor 1.0.
						int UeberBreite = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodeList[j].SelectSingleNode("UeberBreite").InnerText) / 1000.0 + 0.5);
						UeberBreite = (int)(UeberBreite * Globals.theApp.fFactorX);
						int FeldBreite = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodeList[j].SelectSingleNode("FeldBreite").InnerText) / 1000.0 + 0.5);
						FeldBreite = (int)(FeldBreite * Globals.theApp.fFactorX);

						if (label != null)
						{
							label.Bounds = new Rectangle(ix, iy, UeberBreite, Globals.theApp.iKopfFeldHoehe);
							ix += UeberBreite;
						}

						field.Bounds = new Rectangle(ix, iy, FeldBreite, Globals.theApp.iKopfFeldHoehe);
						ix += FeldBreite;

						// CR moves to the next row and back to x 0. Abstand is added after that as
						// well, so after a CR the next row starts indented by that gap.
						if (nodeList[j].SelectSingleNode("CR").InnerText == "True")
						{
							iy += Globals.theApp.iKopfFeldHoehe;
							ix = 0;
						}

						ix += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodeList[j].SelectSingleNode("Abstand").InnerText) / 1000.0 * Globals.theApp.fFactorX + 0.5);
					}
				}
				iPage++;
			}
		}

		/// <summary>
		/// Checks only the boxes of page id_Seite, in config order. After showing a message it
		/// returns the first box that fails; null means every box passed.
		/// </summary>
		protected override TextBoxDb Test()
		{
			System.Xml.XmlNode node = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[id_Seite - 1];
			System.Xml.XmlNodeList nodeList = node.SelectNodes("Feld");
			for (int j = 0; j < nodeList.Count; j++)
			{
				TextBoxDb field = null;
				MyLabel label = null;

				string strFeldname = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
				GetField(ref label, ref field, strFeldname);

				if (field == null)
				{
					continue;
				}

				if (field.FieldTest == TestFlags.Necessary && field.DbField.IsEmpty)
				{
					Globals.theApp.ShowMessageOk(
						Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
					return field;
				}

				// The value must be one of the Wert entries of its list, where TextOffset -1 means
				// not found. With an empty list, only an empty box fails. If the name part gives
				// no positive number, the list is never built and nothing is checked. FillAuswahl
				// replaces the shared lists here.
				if (field.FieldTest == TestFlags.different)
				{
					String[] strarray = null; 
					int op = Globals.theApp.ConvertToInt(field.DbField.Name.Replace("WO", ""));
					if (op > 0)
					{
						FillAuswahl(field.DbField.Name);
						strarray = Globals.tcAUSWAHL ;
					}

					if (strarray != null)
					{
						if (Globals.tcAUSWAHL == null || Globals.tcAUSWAHL.Length == 0)
						{
							if (field.DbField.IsEmpty)
							{
								Globals.theApp.ShowMessageOk(
									Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
								return field;
							}
						}
						else if (Globals.theApp.TextOffset(strarray, field.DbField.GetFormatedValue()) == -1 || field.DbField.IsEmpty)
						{
							Globals.theApp.ShowMessageOk(
								Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
							return field;
						}
					}
				}

				// The value without spaces must be 1 to MaxLength characters long and contain only
				// digits.
				if (field.FieldTest == TestFlags.num)
				{
					if (field.DbField.GetNoSpacesValue().Length == 0 || field.DbField.GetNoSpacesValue().Length > field.MaxLength)
					{
						Globals.theApp.ShowMessageOk(
							Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
						return field;
					}

					for (int i = 0; i < field.DbField.GetNoSpacesValue().Length; i++)
					{
						if (field.DbField.GetNoSpacesValue()[i] < '0' || field.DbField.GetNoSpacesValue()[i] > '9')
						{
							Globals.theApp.ShowMessageOk(
								Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
							return field;
						}
					}
				}

				// Letters A to Z in either case (compared after ToUpper), digits and four further
				// character codes are accepted. "AB12" passes here, while the variant below, which
				// allows only the digit '0', rejects it at '1'.
				if (field.FieldTest == TestFlags.num_chars)
				{
					if (field.DbField.GetNoSpacesValue().Length == 0 || field.DbField.GetNoSpacesValue().Length > field.MaxLength)
					{
						Globals.theApp.ShowMessageOk(
							Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
						return field;
					}

					for (int i = 0; i < field.DbField.GetNoSpacesValue().Length; i++)
					{
						if (field.DbField.GetNoSpacesValue().ToUpper()[i] != 196 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 214 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 220 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 223)
						{
							if (field.DbField.GetNoSpacesValue().ToUpper()[i] < 'A' || field.DbField.GetNoSpacesValue().ToUpper()[i] > 'Z')
							{
								if (field.DbField.GetNoSpacesValue()[i] < '0' || field.DbField.GetNoSpacesValue()[i] > '9')
								{
									Globals.theApp.ShowMessageOk(
										Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
									return field;
								}
							}
						}
					}
				}

				if (field.FieldTest == TestFlags.num_chars0)
				{
					if (field.DbField.GetNoSpacesValue().Length == 0 || field.DbField.GetNoSpacesValue().Length > field.MaxLength)
					{
						Globals.theApp.ShowMessageOk(
							Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
						return field;
					}

					for (int i = 0; i < field.DbField.GetNoSpacesValue().Length; i++)
					{
						if (field.DbField.GetNoSpacesValue().ToUpper()[i] != 196 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 214 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 220 && field.DbField.GetNoSpacesValue().ToUpper()[i] != 223)
						{
							if (field.DbField.GetNoSpacesValue().ToUpper()[i] < 'A' || field.DbField.GetNoSpacesValue().ToUpper()[i] > 'Z')
							{
								if (field.DbField.GetNoSpacesValue()[i] != '0')
								{
									Globals.theApp.ShowMessageOk(
										Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", label.Text));
									return field;
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Fills WO1 to WO10, never WO_NAME: each preset-flagged empty box gets the first Wert of
		/// its list. A box without a list stays empty.
		/// </summary>
		public void PresetWaldort()
		{
			for (int i = 1; i <= 10;i++)
			{
				string kontrName = "tbWO" + i.ToString();
				foreach(Control ctrl in Controls)
				{
					if ((ctrl is TextBoxDb) && ctrl.Name == kontrName)
					{
						TextBoxDb field = (TextBoxDb)ctrl;
						if (field.FieldPreset && field.DbField.IsEmpty)
						{
							FillAuswahl(field.DbField.Name);
							if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
							{
								field.SetValue(Globals.tcAUSWAHL[0]);
							}
						}
					}
				}
			}
		}

		public override void SetAlphaKeyboard()
		{
			base.SetAlphaKeyboard ();
			SetKeyboard(Keyboards.keyb_alpha);

		}


		/// <summary>
		/// One-shot: the timer stops itself and FieldPreset is cleared, so the prompt comes once
		/// per box until Konfig sets the flag again. A trailing colon is stripped from the label,
		/// so "Ort:" becomes "Ort".
		/// </summary>
		private void timerPresetFrage_Tick(object sender, EventArgs e)
		{
			timerPresetFrage.Enabled = false;

			presetField.FieldPreset = false;
			string lastfield = presetField.Label.Text;
			if (lastfield.Length > 0 && lastfield[lastfield.Length - 1] == ':')
			{
				lastfield = lastfield.Remove(lastfield.Length - 1, 1);
			}

			if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", lastfield))) == DialogResult.Yes)
			{
				// On Yes, takes the newest non-empty value of this field over all files, then
				// restores the filter and Index. timerPreset then runs AfterInput in a later tick.
				int index = Globals.theApp.dsWaldortdaten.Index;
				Globals.theApp.dsWaldortdaten.Reset(null);
				Globals.theApp.dsWaldortdaten.MoveLast();
				Globals.theApp.dsWaldortdaten.MoveNext();

				while (!Globals.theApp.dsWaldortdaten.Bof)
				{
					Globals.theApp.dsWaldortdaten.MovePrev();
					string val = Globals.theApp.dsWaldortdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
					if (val != "")
					{
						presetField.SetValue(val); 
						break;
					}
				}

				Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				Globals.theApp.dsWaldortdaten.Index = index;
				timerPreset.Enabled = true;
			}
		}

		/// <summary>
		/// One-shot: it stops itself and runs AfterInput on the box once the preset value is in
		/// place.
		/// </summary>
		private void timerPreset_Tick(object sender, EventArgs e)
		{
			timerPreset.Enabled = false;
			presetField.AfterInput();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout set here is replaced by the constructor and by Konfig. Both timers use a 100
		/// ms interval and run only after code sets Enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbWO8 = new Sense.MyLabel();
			this.tbWO8 = new Sense.TextBoxDb();
			this.lbWO7 = new Sense.MyLabel();
			this.tbWO7 = new Sense.TextBoxDb();
			this.lbWO6 = new Sense.MyLabel();
			this.tbWO6 = new Sense.TextBoxDb();
			this.lbWO5 = new Sense.MyLabel();
			this.tbWO5 = new Sense.TextBoxDb();
			this.lbWO4 = new Sense.MyLabel();
			this.tbWO4 = new Sense.TextBoxDb();
			this.lbWO3 = new Sense.MyLabel();
			this.tbWO3 = new Sense.TextBoxDb();
			this.lbWO2 = new Sense.MyLabel();
			this.tbWO2 = new Sense.TextBoxDb();
			this.lbWO1 = new Sense.MyLabel();
			this.tbWO1 = new Sense.TextBoxDb();
			this.lbWO9 = new Sense.MyLabel();
			this.tbWO9 = new Sense.TextBoxDb();
			this.lbWO10 = new Sense.MyLabel();
			this.tbWO10 = new Sense.TextBoxDb();
			this.lbWO_NAME = new Sense.MyLabel();
			this.tbWO_NAME = new Sense.TextBoxDb();
			this.timerPresetFrage = new System.Windows.Forms.Timer();
			this.timerPreset = new System.Windows.Forms.Timer();
			((System.ComponentModel.ISupportInitialize)(this.lbWO8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO_NAME)).BeginInit();
			this.SuspendLayout();
			// 
			// lbWO8
			// 
			this.lbWO8.Enabled = false;
			this.lbWO8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO8.Location = new System.Drawing.Point(15, 220);
			this.lbWO8.Name = "lbWO8";
			this.lbWO8.Size = new System.Drawing.Size(51, 22);
			this.lbWO8.Style = 1;
			this.lbWO8.TabIndex = 138;
			this.lbWO8.Text = "A8:";
			this.lbWO8.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO8
			// 
			this.tbWO8.AfterInputField = null;
			this.tbWO8.AutoNext = true;
			this.tbWO8.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO8.Caret = 0;
			this.tbWO8.DbField = null;
			this.tbWO8.DecimalPlaces = 0;
			this.tbWO8.FieldTest = Sense.TestFlags.not;
			this.tbWO8.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO8.Keyboard = null;
			this.tbWO8.Label = null;
			this.tbWO8.LengthFieldDecimals = 1;
			this.tbWO8.Location = new System.Drawing.Point(106, 217);
			this.tbWO8.Name = "tbWO8";
			this.tbWO8.Page = 0;
			this.tbWO8.Size = new System.Drawing.Size(301, 25);
			this.tbWO8.Style = 0;
			this.tbWO8.TabIndex = 137;
			this.tbWO8.TabStop = false;
			this.tbWO8.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO7
			// 
			this.lbWO7.Enabled = false;
			this.lbWO7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO7.Location = new System.Drawing.Point(15, 192);
			this.lbWO7.Name = "lbWO7";
			this.lbWO7.Size = new System.Drawing.Size(51, 22);
			this.lbWO7.Style = 1;
			this.lbWO7.TabIndex = 139;
			this.lbWO7.Text = "A7:";
			this.lbWO7.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO7
			// 
			this.tbWO7.AfterInputField = null;
			this.tbWO7.AutoNext = true;
			this.tbWO7.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO7.Caret = 0;
			this.tbWO7.DbField = null;
			this.tbWO7.DecimalPlaces = 0;
			this.tbWO7.FieldTest = Sense.TestFlags.not;
			this.tbWO7.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO7.Keyboard = null;
			this.tbWO7.Label = null;
			this.tbWO7.LengthFieldDecimals = 1;
			this.tbWO7.Location = new System.Drawing.Point(106, 189);
			this.tbWO7.Name = "tbWO7";
			this.tbWO7.Page = 0;
			this.tbWO7.Size = new System.Drawing.Size(301, 25);
			this.tbWO7.Style = 0;
			this.tbWO7.TabIndex = 136;
			this.tbWO7.TabStop = false;
			this.tbWO7.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO6
			// 
			this.lbWO6.Enabled = false;
			this.lbWO6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO6.Location = new System.Drawing.Point(15, 161);
			this.lbWO6.Name = "lbWO6";
			this.lbWO6.Size = new System.Drawing.Size(37, 22);
			this.lbWO6.Style = 1;
			this.lbWO6.TabIndex = 140;
			this.lbWO6.Text = "A6:";
			this.lbWO6.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO6
			// 
			this.tbWO6.AfterInputField = null;
			this.tbWO6.AutoNext = true;
			this.tbWO6.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO6.Caret = 0;
			this.tbWO6.DbField = null;
			this.tbWO6.DecimalPlaces = 0;
			this.tbWO6.FieldTest = Sense.TestFlags.not;
			this.tbWO6.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO6.Keyboard = null;
			this.tbWO6.Label = null;
			this.tbWO6.LengthFieldDecimals = 1;
			this.tbWO6.Location = new System.Drawing.Point(106, 155);
			this.tbWO6.Name = "tbWO6";
			this.tbWO6.Page = 0;
			this.tbWO6.Size = new System.Drawing.Size(297, 25);
			this.tbWO6.Style = 0;
			this.tbWO6.TabIndex = 135;
			this.tbWO6.TabStop = false;
			this.tbWO6.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO5
			// 
			this.lbWO5.Enabled = false;
			this.lbWO5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO5.Location = new System.Drawing.Point(13, 125);
			this.lbWO5.Name = "lbWO5";
			this.lbWO5.Size = new System.Drawing.Size(51, 22);
			this.lbWO5.Style = 1;
			this.lbWO5.TabIndex = 126;
			this.lbWO5.Text = "A5:";
			this.lbWO5.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO5
			// 
			this.tbWO5.AfterInputField = null;
			this.tbWO5.AutoNext = true;
			this.tbWO5.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO5.Caret = 0;
			this.tbWO5.DbField = null;
			this.tbWO5.DecimalPlaces = 0;
			this.tbWO5.FieldTest = Sense.TestFlags.not;
			this.tbWO5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO5.Keyboard = null;
			this.tbWO5.Label = null;
			this.tbWO5.LengthFieldDecimals = 1;
			this.tbWO5.Location = new System.Drawing.Point(104, 119);
			this.tbWO5.Name = "tbWO5";
			this.tbWO5.Page = 0;
			this.tbWO5.Size = new System.Drawing.Size(301, 25);
			this.tbWO5.Style = 0;
			this.tbWO5.TabIndex = 130;
			this.tbWO5.TabStop = false;
			this.tbWO5.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO4
			// 
			this.lbWO4.Enabled = false;
			this.lbWO4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO4.Location = new System.Drawing.Point(13, 103);
			this.lbWO4.Name = "lbWO4";
			this.lbWO4.Size = new System.Drawing.Size(51, 22);
			this.lbWO4.Style = 1;
			this.lbWO4.TabIndex = 131;
			this.lbWO4.Text = "A4:";
			this.lbWO4.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO4
			// 
			this.tbWO4.AfterInputField = null;
			this.tbWO4.AutoNext = true;
			this.tbWO4.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO4.Caret = 0;
			this.tbWO4.DbField = null;
			this.tbWO4.DecimalPlaces = 0;
			this.tbWO4.FieldTest = Sense.TestFlags.not;
			this.tbWO4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO4.Keyboard = null;
			this.tbWO4.Label = null;
			this.tbWO4.LengthFieldDecimals = 1;
			this.tbWO4.Location = new System.Drawing.Point(104, 97);
			this.tbWO4.Name = "tbWO4";
			this.tbWO4.Page = 0;
			this.tbWO4.Size = new System.Drawing.Size(301, 25);
			this.tbWO4.Style = 0;
			this.tbWO4.TabIndex = 129;
			this.tbWO4.TabStop = false;
			this.tbWO4.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO3
			// 
			this.lbWO3.Enabled = false;
			this.lbWO3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO3.Location = new System.Drawing.Point(13, 74);
			this.lbWO3.Name = "lbWO3";
			this.lbWO3.Size = new System.Drawing.Size(51, 22);
			this.lbWO3.Style = 1;
			this.lbWO3.TabIndex = 132;
			this.lbWO3.Text = "A3:";
			this.lbWO3.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO3
			// 
			this.tbWO3.AfterInputField = null;
			this.tbWO3.AutoNext = true;
			this.tbWO3.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO3.Caret = 0;
			this.tbWO3.DbField = null;
			this.tbWO3.DecimalPlaces = 0;
			this.tbWO3.FieldTest = Sense.TestFlags.not;
			this.tbWO3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO3.Keyboard = null;
			this.tbWO3.Label = null;
			this.tbWO3.LengthFieldDecimals = 1;
			this.tbWO3.Location = new System.Drawing.Point(104, 71);
			this.tbWO3.Name = "tbWO3";
			this.tbWO3.Page = 0;
			this.tbWO3.Size = new System.Drawing.Size(301, 25);
			this.tbWO3.Style = 0;
			this.tbWO3.TabIndex = 128;
			this.tbWO3.TabStop = false;
			this.tbWO3.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO2
			// 
			this.lbWO2.Enabled = false;
			this.lbWO2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO2.Location = new System.Drawing.Point(13, 46);
			this.lbWO2.Name = "lbWO2";
			this.lbWO2.Size = new System.Drawing.Size(51, 22);
			this.lbWO2.Style = 1;
			this.lbWO2.TabIndex = 133;
			this.lbWO2.Text = "A2:";
			this.lbWO2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO2
			// 
			this.tbWO2.AfterInputField = null;
			this.tbWO2.AutoNext = true;
			this.tbWO2.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO2.Caret = 0;
			this.tbWO2.DbField = null;
			this.tbWO2.DecimalPlaces = 0;
			this.tbWO2.FieldTest = Sense.TestFlags.not;
			this.tbWO2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO2.Keyboard = null;
			this.tbWO2.Label = null;
			this.tbWO2.LengthFieldDecimals = 1;
			this.tbWO2.Location = new System.Drawing.Point(104, 43);
			this.tbWO2.Name = "tbWO2";
			this.tbWO2.Page = 0;
			this.tbWO2.Size = new System.Drawing.Size(301, 25);
			this.tbWO2.Style = 0;
			this.tbWO2.TabIndex = 127;
			this.tbWO2.TabStop = false;
			this.tbWO2.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO1
			// 
			this.lbWO1.Enabled = false;
			this.lbWO1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO1.Location = new System.Drawing.Point(13, 15);
			this.lbWO1.Name = "lbWO1";
			this.lbWO1.Size = new System.Drawing.Size(37, 22);
			this.lbWO1.Style = 1;
			this.lbWO1.TabIndex = 134;
			this.lbWO1.Text = "A1:";
			this.lbWO1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO1
			// 
			this.tbWO1.AfterInputField = null;
			this.tbWO1.AutoNext = true;
			this.tbWO1.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO1.Caret = 0;
			this.tbWO1.DbField = null;
			this.tbWO1.DecimalPlaces = 0;
			this.tbWO1.FieldTest = Sense.TestFlags.not;
			this.tbWO1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO1.Keyboard = null;
			this.tbWO1.Label = null;
			this.tbWO1.LengthFieldDecimals = 1;
			this.tbWO1.Location = new System.Drawing.Point(104, 9);
			this.tbWO1.Name = "tbWO1";
			this.tbWO1.Page = 0;
			this.tbWO1.Size = new System.Drawing.Size(297, 25);
			this.tbWO1.Style = 0;
			this.tbWO1.TabIndex = 125;
			this.tbWO1.TabStop = false;
			this.tbWO1.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO9
			// 
			this.lbWO9.Enabled = false;
			this.lbWO9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO9.Location = new System.Drawing.Point(15, 251);
			this.lbWO9.Name = "lbWO9";
			this.lbWO9.Size = new System.Drawing.Size(51, 22);
			this.lbWO9.Style = 1;
			this.lbWO9.TabIndex = 150;
			this.lbWO9.Text = "A9:";
			this.lbWO9.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO9
			// 
			this.tbWO9.AfterInputField = null;
			this.tbWO9.AutoNext = true;
			this.tbWO9.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO9.Caret = 0;
			this.tbWO9.DbField = null;
			this.tbWO9.DecimalPlaces = 0;
			this.tbWO9.FieldTest = Sense.TestFlags.not;
			this.tbWO9.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO9.Keyboard = null;
			this.tbWO9.Label = null;
			this.tbWO9.LengthFieldDecimals = 1;
			this.tbWO9.Location = new System.Drawing.Point(106, 248);
			this.tbWO9.Name = "tbWO9";
			this.tbWO9.Page = 0;
			this.tbWO9.Size = new System.Drawing.Size(301, 25);
			this.tbWO9.Style = 0;
			this.tbWO9.TabIndex = 149;
			this.tbWO9.TabStop = false;
			this.tbWO9.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO10
			// 
			this.lbWO10.Enabled = false;
			this.lbWO10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO10.Location = new System.Drawing.Point(15, 282);
			this.lbWO10.Name = "lbWO10";
			this.lbWO10.Size = new System.Drawing.Size(51, 22);
			this.lbWO10.Style = 1;
			this.lbWO10.TabIndex = 152;
			this.lbWO10.Text = "A10:";
			this.lbWO10.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO10
			// 
			this.tbWO10.AfterInputField = null;
			this.tbWO10.AutoNext = true;
			this.tbWO10.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO10.Caret = 0;
			this.tbWO10.DbField = null;
			this.tbWO10.DecimalPlaces = 0;
			this.tbWO10.FieldTest = Sense.TestFlags.not;
			this.tbWO10.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO10.Keyboard = null;
			this.tbWO10.Label = null;
			this.tbWO10.LengthFieldDecimals = 1;
			this.tbWO10.Location = new System.Drawing.Point(106, 279);
			this.tbWO10.Name = "tbWO10";
			this.tbWO10.Page = 0;
			this.tbWO10.Size = new System.Drawing.Size(301, 25);
			this.tbWO10.Style = 0;
			this.tbWO10.TabIndex = 151;
			this.tbWO10.TabStop = false;
			this.tbWO10.ValidateFor = Sense.ValidationType.None;
			// 
			// lbWO_NAME
			// 
			this.lbWO_NAME.Enabled = false;
			this.lbWO_NAME.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO_NAME.Location = new System.Drawing.Point(15, 313);
			this.lbWO_NAME.Name = "lbWO_NAME";
			this.lbWO_NAME.Size = new System.Drawing.Size(85, 22);
			this.lbWO_NAME.Style = 1;
			this.lbWO_NAME.TabIndex = 154;
			this.lbWO_NAME.Text = "Bemerkung:";
			this.lbWO_NAME.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWO_NAME
			// 
			this.tbWO_NAME.AfterInputField = null;
			this.tbWO_NAME.AutoNext = true;
			this.tbWO_NAME.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO_NAME.Caret = 0;
			this.tbWO_NAME.DbField = null;
			this.tbWO_NAME.DecimalPlaces = 0;
			this.tbWO_NAME.FieldTest = Sense.TestFlags.not;
			this.tbWO_NAME.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO_NAME.Keyboard = null;
			this.tbWO_NAME.Label = null;
			this.tbWO_NAME.LengthFieldDecimals = 1;
			this.tbWO_NAME.Location = new System.Drawing.Point(106, 310);
			this.tbWO_NAME.Name = "tbWO_NAME";
			this.tbWO_NAME.Page = 0;
			this.tbWO_NAME.Size = new System.Drawing.Size(301, 25);
			this.tbWO_NAME.Style = 0;
			this.tbWO_NAME.TabIndex = 153;
			this.tbWO_NAME.TabStop = false;
			this.tbWO_NAME.ValidateFor = Sense.ValidationType.None;
			// 
			// timerPresetFrage
			// 
			this.timerPresetFrage.Interval = 100;
			this.timerPresetFrage.Tick += new System.EventHandler(this.timerPresetFrage_Tick);
			// 
			// timerPreset
			// 
			this.timerPreset.Interval = 100;
			this.timerPreset.Tick += new System.EventHandler(this.timerPreset_Tick);
			// 
			// FormWaldort
			// 
			this.ClientSize = new System.Drawing.Size(518, 540);
			this.Controls.Add(this.lbWO_NAME);
			this.Controls.Add(this.tbWO_NAME);
			this.Controls.Add(this.lbWO10);
			this.Controls.Add(this.tbWO10);
			this.Controls.Add(this.lbWO9);
			this.Controls.Add(this.tbWO9);
			this.Controls.Add(this.lbWO8);
			this.Controls.Add(this.tbWO8);
			this.Controls.Add(this.lbWO7);
			this.Controls.Add(this.tbWO7);
			this.Controls.Add(this.lbWO6);
			this.Controls.Add(this.tbWO6);
			this.Controls.Add(this.lbWO5);
			this.Controls.Add(this.tbWO5);
			this.Controls.Add(this.lbWO4);
			this.Controls.Add(this.tbWO4);
			this.Controls.Add(this.lbWO3);
			this.Controls.Add(this.tbWO3);
			this.Controls.Add(this.lbWO2);
			this.Controls.Add(this.tbWO2);
			this.Controls.Add(this.lbWO1);
			this.Controls.Add(this.tbWO1);
			this.Name = "FormWaldort";
			this.SetNextEmptyField = true;
			((System.ComponentModel.ISupportInitialize)(this.lbWO8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbWO_NAME)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
