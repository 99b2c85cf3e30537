/*
 * Sets up the header-data form from an XML layout. Konfig binds the text boxes to fields of the
 * list dataset or the lot dataset, depending on whether a lot id is set. It then walks the chosen
 * Kopf node's Seite and Feld entries to add the controls, and it sizes, colors and places only
 * those on the current page. PresetKopf and PresetLos fill flagged empty fields with the first
 * entry that FillAuswahl leaves in Globals.tcAUSWAHL. Each timer handler is one-shot and disables
 * itself first; timerPresetFrage starts timerPreset only when the user answers yes. btSuche1_Click
 * fills the shared contact form's filter, file and column labels before switching to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Timers;
using Sense;
using ValidationType = Sense.ValidationType;
using Resco.Controls.CommonControls;

using System.Xml.Linq;


namespace Rundholz
{
	public partial class FormKopf : FormDb
	{
		/// <summary>
		/// Binds fields first and lays them out second, so the layout pass can look up already
		/// configured controls by field name. It sets node_kopfdaten_header and Dataset, which
		/// btSuche1_Click and the preset code read later. It must run again when id_Seite changes,
		/// because only the fields of that page get bounds, tab order and colors.
		/// </summary>
		public void Konfig()
		{
			string prefix;
			// An id_Los of zero selects list mode; any other value selects lot mode. The prefix
			// picks the numbered columns, so tbLISTE5 binds to LISTE5 in list mode and to LOS5 in
			// lot mode.
			if (Globals.theApp.id_Los == 0)
			{
				Dataset = Globals.theApp.dsKopfdaten;
				node_kopfdaten_header = Globals.theApp.node_kopfdaten_liste;
				prefix = "LISTE";
			}
			else
			{
				Dataset = Globals.theApp.dsLosdaten;
				node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
				prefix = "LOS";
			}

			// LISTE and HNRSET always come from the list dataset and LOS always from the lot
			// dataset, whichever mode is active. DATUM, the numbered fields and the coordinates
			// follow the selected Dataset.
			tbLISTE.SetProperties(Globals.theApp.dsKopfdaten.Field("LISTE")
				, 0x00008000, null
				, lbLISTE, null, 0);

			tbHNRSET.SetProperties(Globals.theApp.dsKopfdaten.Field("HNRSET")
				, 0x00008000, Keyboards.keyb_hnrset
				, lbHNRSET, null, 5);

			tbLOS.SetProperties(Globals.theApp.dsLosdaten.Field("LOS")
				, 0x00008000, null
				, lbLOS, null, 1);

			tbDATUM.SetProperties(Dataset.Field("DATUM")
				, 0x00008000, null
				, lbDATUM, null, 3);

			tbLISTE1.SetProperties(Dataset.Field(prefix + "1")
				, 0x00008000, null
				, lbLISTE1, null, 6);

			tbLISTE2.SetProperties(Dataset.Field(prefix + "2")
				, 0x00008000, null
				, lbLISTE2, null, 6);

			tbLISTE3.SetProperties(Dataset.Field(prefix + "3")
				, 0x00008000, null
				, lbLISTE3, null, 6);

			tbLISTE4.SetProperties(Dataset.Field(prefix + "4")
				, 0x00008000, null
				, lbLISTE4, null, 6);

			tbLISTE5.SetProperties(Dataset.Field(prefix + "5")
				, 0x00008000, null
				, lbLISTE5, null, 6);

			tbLISTE6.SetProperties(Dataset.Field(prefix + "6")
				, 0x00008000, null
				, lbLISTE6, null, 6);

			tbLISTE7.SetProperties(Dataset.Field(prefix + "7")
				, 0x00008000, null
				, lbLISTE7, null, 6);

			tbLISTE8.SetProperties(Dataset.Field(prefix + "8")
				, 0x00008000, null
				, lbLISTE8, null, 6);

			tbLISTE9.SetProperties(Dataset.Field(prefix + "9")
				, 0x00008000, null
				, lbLISTE9, null, 6);

			tbLISTE10.SetProperties(Dataset.Field(prefix + "10")
				, 0x00008000, null
				, lbLISTE10, null, 6);

			tbLISTE11.SetProperties(Dataset.Field(prefix + "11")
				, 0x00008000, null
				, lbLISTE11, null, 6);

			tbLISTE12.SetProperties(Dataset.Field(prefix + "12")
				, 0x00008000, null
				, lbLISTE12, null, 6);

			tbLISTE13.SetProperties(Dataset.Field(prefix + "13")
				, 0x00008000, null
				, lbLISTE13, null, 6);

			tbLISTE14.SetProperties(Dataset.Field(prefix + "14")
				, 0x00008000, null
				, lbLISTE14, null, 6);

			tbLISTE15.SetProperties(Dataset.Field(prefix + "15")
				, 0x00008000, null
				, lbLISTE15, null, 6);

			tbLISTE16.SetProperties(Dataset.Field(prefix + "16")
				, 0x00008000, null
				, lbLISTE16, null, 6);

			tbLISTE17.SetProperties(Dataset.Field(prefix + "17")
				, 0x00008000, null
				, lbLISTE17, null, 6);

			tbLISTE18.SetProperties(Dataset.Field(prefix + "18")
				, 0x00008000, null
				, lbLISTE18, null, 6);

			tbLISTE19.SetProperties(Dataset.Field(prefix + "19")
				, 0x00008000, null
				, lbLISTE19, null, 6);

			tbLISTE20.SetProperties(Dataset.Field(prefix + "20")
				, 0x00008000, null
				, lbLISTE20, null, 6);

			tbLISTE21.SetProperties(Dataset.Field(prefix + "21")
				, 0x00008000, null
				, lbLISTE21, null, 6);

			tbLISTE22.SetProperties(Dataset.Field(prefix + "22")
				, 0x00008000, null
				, lbLISTE22, null, 6);

			tbLISTE23.SetProperties(Dataset.Field(prefix + "23")
				, 0x00008000, null
				, lbLISTE23, null, 6);

			tbLISTE24.SetProperties(Dataset.Field(prefix + "24")
				, 0x00008000, null
				, lbLISTE24, null, 6);

			tbLISTE25.SetProperties(Dataset.Field(prefix + "25")
				, 0x00008000, null
				, lbLISTE25, null, 6);

			tbLISTE26.SetProperties(Dataset.Field(prefix + "26")
				, 0x00008000, null
				, lbLISTE26, null, 6);

			tbLISTE27.SetProperties(Dataset.Field(prefix + "27")
				, 0x00008000, null
				, lbLISTE27, null, 6);

			tbLISTE28.SetProperties(Dataset.Field(prefix + "28")
				, 0x00008000, null
				, lbLISTE28, null, 6);

			tbLISTE29.SetProperties(Dataset.Field(prefix + "29")
				, 0x00008000, null
				, lbLISTE29, null, 6);

			tbLISTE30.SetProperties(Dataset.Field(prefix + "30")
				, 0x00008000, null
				, lbLISTE30, null, 6);

			tbLISTE31.SetProperties(Dataset.Field(prefix + "31")
				, 0x00008000, null
				, lbLISTE31, null, 6);

			tbLISTE32.SetProperties(Dataset.Field(prefix + "32")
				, 0x00008000, null
				, lbLISTE32, null, 6);

			tbLISTE33.SetProperties(Dataset.Field(prefix + "33")
				, 0x00008000, null
				, lbLISTE33, null, 6);

			tbLISTE34.SetProperties(Dataset.Field(prefix + "34")
				, 0x00008000, null
				, lbLISTE34, null, 6);

			tbLISTE35.SetProperties(Dataset.Field(prefix + "35")
				, 0x00008000, null
				, lbLISTE35, null, 6);

			tbLISTE36.SetProperties(Dataset.Field(prefix + "36")
				, 0x00008000, null
				, lbLISTE36, null, 6);

			tbLISTE37.SetProperties(Dataset.Field(prefix + "37")
				, 0x00008000, null
				, lbLISTE37, null, 6);

			tbLISTE38.SetProperties(Dataset.Field(prefix + "38")
				, 0x00008000, null
				, lbLISTE38, null, 6);

			tbLISTE39.SetProperties(Dataset.Field(prefix + "39")
				, 0x00008000, null
				, lbLISTE39, null, 6);

			tbLISTE40.SetProperties(Dataset.Field(prefix + "40")
				, 0x00008000, null
				, lbLISTE40, null, 6);

			tbLONGITUDE.SetProperties(Dataset.Field("LONGITUDE")
				, 0x00008000, null
				, lbLONGITUDE, null, 76);

			// Unlike every other binding here, latitude passes tbLONGITUDE as the fifth argument;
			// the other calls pass null.
			tbLATITUDE.SetProperties(Dataset.Field("LATITUDE")
				, 0x00008000, null
				, lbLATITUDE, tbLONGITUDE, 77);

			// Each search box gets its own 20-character string field named "Suche", so its value
			// is not tied to any dataset column.
			ClassDbField search1;
			search1 = new ClassDbField("Suche", ValidationType.String, 20);
			tbSuche1.SetProperties(search1
				, 0x00008000, null
				, lbSuche1, null, 0);

			ClassDbField search2;
			search2 = new ClassDbField("Suche", ValidationType.String, 20);
			tbSuche2.SetProperties(search2
				, 0x00008000, null
				, lbSuche2, null, 0);

			ClassDbField search3;
			search3 = new ClassDbField("Suche", ValidationType.String, 20);
			tbSuche3.SetProperties(search3
				, 0x00008000, null
				, lbSuche3, null, 0);

			ClassDbField search4;
			search4 = new ClassDbField("Suche", ValidationType.String, 20);
			tbSuche4.SetProperties(search4
				, 0x00008000, null
				, lbSuche4, null, 0);

			ClassDbField search5;
			search5 = new ClassDbField("Suche", ValidationType.String, 20);
			tbSuche5.SetProperties(search5
				, 0x00008000, null
				, lbSuche5, null, 0);


			// iPage counts tab indexes across the fields of the current page. iSeite is the
			// 1-based number of the page being walked and stays equal to i + 1.
			int iPage = 0;
			int iSeite = 1;

			int yy;

			int xx;

			TextBoxDb tb;
			MyLabel lb;
			string fieldname;

			// id_Kopf is 1-based, so id_Kopf 1 selects the first Kopf element; a value of zero or
			// one past the count makes the indexer return null.
			XmlNode node = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1];

			for (int i = 0; i < node.SelectNodes("Seite").Count; i++)
			{
				// Every page starts its layout just below panelTop at the left edge, so pages that
				// are not shown never shift the current one.
				yy = panelTop.Height;
				xx = 0;

				XmlNode node_seite = node.SelectNodes("Seite")[i];
				XmlNodeList nodes_felder = node_seite.SelectNodes("Feld");

				for (int j = 0; j < nodes_felder.Count; j++)
				{
					tb = null;
					lb = null;
					fieldname = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
					// The raw Feldname is passed through GetSucheName together with the Kopf, page
					// and field indexes. GetField then resolves the result to the text box and
					// optional label, and leaves both null when nothing matches.
					fieldname = GetSucheName(fieldname, Globals.theApp.id_Kopf - 1, i, j);
					GetField(ref lb, ref tb, fieldname);

					if (tb != null)
					{
						// The Preset flag is set on the fields of every page, not only the current
						// one, because PresetKopf and PresetLos scan all controls.
						if (nodes_felder[j].SelectSingleNode("Preset").InnerText == "True")
							tb.FieldPreset = true;
						else
							tb.FieldPreset = false;

						// Controls are added only on the first pass, so calling Konfig again for
						// another page does not add duplicates. A label already present is left
						// alone.
						if (!Controls.Contains(tb))
						{
							Controls.Add(tb);
							this.ResizeControl(tb);
							if (lb != null && !Controls.Contains(lb))
							{
								Controls.Add(lb);
								this.ResizeControl(lb);
							}
							tb.ParentDialog = this;
						}

						// Everything below applies only to fields of the page selected by
						// id_Seite. Fields on other pages keep whatever bounds and colors they had
						// before.
						if (i == id_Seite - 1)
						{
							tb.TabIndex = iPage++;

							// A Stellen value of zero or less leaves MaxLength unchanged.
							if (Globals.theApp.ConvertToInt(nodes_felder[j].SelectSingleNode("Stellen").InnerText) > 0)
								tb.MaxLength = Globals.theApp.ConvertToInt(nodes_felder[j].SelectSingleNode("Stellen").InnerText);

							if (lb != null)
								lb.Text = Globals.theApp.GetKonfigString(null, nodes_felder[j].SelectSingleNode("UeberText").InnerText);

							tb.ForeColor = tb.DisabledForeColor = ClassAppBase.GetColor(nodes_felder[j].SelectSingleNode("Schriftfarbe").InnerText);

							// An empty Hintergrundfarbe keeps the current background. Light gray,
							// gray or dim gray also disable the box, so these colors act as a
							// read-only marker.
							if (nodes_felder[j].SelectSingleNode("Hintergrundfarbe").InnerText != "")
							{
								tb.BackColor = ClassAppBase.GetColor(nodes_felder[j].SelectSingleNode("Hintergrundfarbe").InnerText);
								if (tb.BackColor == Color.LightGray || tb.BackColor == Color.Gray || tb.BackColor == Color.DimGray)
									tb.Enabled = false;
							}

							// Only the four listed Pruefung texts change FieldTest; any other
							// text, or an empty one, keeps the previous setting.
							if (nodes_felder[j].SelectSingleNode("Pruefung").InnerText != "")
							{
								if (nodes_felder[j].SelectSingleNode("Pruefung").InnerText == "nein")
									tb.FieldTest = TestFlags.No;
								else if (nodes_felder[j].SelectSingleNode("Pruefung").InnerText == "fix")
									tb.FieldTest = TestFlags.Fix;
								else if (nodes_felder[j].SelectSingleNode("Pruefung").InnerText == "frei")
									tb.FieldTest = TestFlags.Free;
								else if (nodes_felder[j].SelectSingleNode("Pruefung").InnerText == "Stellen")
									tb.FieldTest = TestFlags.Count;
							}

							// Maps the page number to a single bit, 1 << (iSeite - 1): page 3
							// gives 0x4 and page 16 gives 0x8000. Page 17 and above leave Page
							// unchanged.
							switch (iSeite)
							{
								case 1:
									{
										tb.Page = 0x00000001;
										break;
									}
								case 2:
									{
										tb.Page = 0x00000002;
										break;
									}
								case 3:
									{
										tb.Page = 0x00000004;
										break;
									}
								case 4:
									{
										tb.Page = 0x00000008;
										break;
									}
								case 5:
									{
										tb.Page = 0x00000010;
										break;
									}
								case 6:
									{
										tb.Page = 0x00000020;
										break;
									}
								case 7:
									{
										tb.Page = 0x00000040;
										break;
									}
								case 8:
									{
										tb.Page = 0x00000080;
										break;
									}
								case 9:
									{
										tb.Page = 0x00000100;
										break;
									}
								case 10:
									{
										tb.Page = 0x00000200;
										break;
									}
								case 11:
									{
										tb.Page = 0x00000400;
										break;
									}
								case 12:
									{
										tb.Page = 0x00000800;
										break;
									}
								case 13:
									{
										tb.Page = 0x00001000;
										break;
									}
								case 14:
									{
										tb.Page = 0x00002000;
										break;
									}
								case 15:
									{
										tb.Page = 0x00004000;
										break;
									}
								case 16:
									{
										tb.Page = 0x00008000;
										break;
									}
							}

							// Widths are given in thousandths of iDefaultWidth, rounded, and then
							// scaled. For example, an iDefaultWidth of 240 and a UeberBreite of
							// 250 give 60.5, which truncates to 60; an fFactorX of 2 then makes
							// the label 120 pixels wide.
							int iOffsetX = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodes_felder[j].SelectSingleNode("UeberBreite").InnerText) / 1000.0 + 0.5);
							iOffsetX = (int)(iOffsetX * Globals.theApp.fFactorX);

							int iWidth = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodes_felder[j].SelectSingleNode("FeldBreite").InnerText) / 1000.0 + 0.5);
							iWidth = (int)(iWidth * Globals.theApp.fFactorX);

							// The label offset is applied only when a label exists, so a field
							// without one starts directly at xx.
							if (lb != null)
							{
								lb.Bounds = new Rectangle(xx, yy, iOffsetX, Globals.theApp.iKopfFeldHoehe);
								xx = xx + iOffsetX;
							}

							tb.Bounds = new Rectangle(xx, yy, iWidth, Globals.theApp.iKopfFeldHoehe);
							xx = xx + iWidth;

							// CR moves the next field onto a new row at the left edge.
							if (nodes_felder[j].SelectSingleNode("CR").InnerText == "True")
							{
								yy += Globals.theApp.iKopfFeldHoehe;
								xx = 0;
							}

							// The spacing is added after the CR check, so on a wrapped row it
							// indents the next field. Here fFactorX is applied before rounding,
							// unlike the widths above.
							xx += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nodes_felder[j].SelectSingleNode("Abstand").InnerText) / 1000.0 * Globals.theApp.fFactorX + 0.5);

							// Each search button sits inside the right end of its text box. For a
							// box with Right 300, Top 50 and Height 30, the button lands at (268,
							// 53) and is 30 by 25.
							if (fieldname == "Suche1")
							{
								btSuche1.BackColor = tbSuche1.BackColor;
								btSuche1.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
							}

							if (fieldname == "Suche2")
							{
								btSuche2.BackColor = tbSuche2.BackColor;
								btSuche2.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
							}

							if (fieldname == "Suche3")
							{
								btSuche3.BackColor = tbSuche3.BackColor;
								btSuche3.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
							}

							if (fieldname == "Suche4")
							{
								btSuche4.BackColor = tbSuche4.BackColor;
								btSuche4.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
							}

							if (fieldname == "Suche5")
							{
								btSuche5.BackColor = tbSuche5.BackColor;
								btSuche5.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
							}

						}
					}
				}
				++iSeite;
			}
		}

		/// <summary>
		/// Looks up each control named tbLISTE1 to tbLISTE40 and presets it only if it is flagged
		/// and its field is empty. A field the user has already filled is never overwritten. When
		/// FillAuswahl leaves no entries, the box stays empty.
		/// </summary>
		public void PresetKopf()
		{
			for (int i = 1; i <= 40; i++)
			{
				string field = "tbLISTE" + i.ToString();

				foreach (object cntrl in Controls)
					if (cntrl is TextBoxDb  &&  ((TextBoxDb)cntrl).Name == field)
					{
						TextBoxDb tb = (TextBoxDb)cntrl;

						if (tb.FieldPreset &&  tb.DbField.IsEmpty)
						{
							FillAuswahl(tb.DbField.Name);
							if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
								tb.SetValue(Globals.tcAUSWAHL[0]);
						}
					}
			}
		}

		/// <summary>
		/// Matches the same tbLISTE control names as PresetKopf, because the controls keep those
		/// names in lot mode too.
		/// </summary>
		public void PresetLos()
		{
			for (int i = 1; i <= 40; i++)
			{
				string field = "tbLISTE" + i.ToString();

				foreach (object cntrl in Controls)
					if (cntrl is TextBoxDb  &&  ((TextBoxDb)cntrl).Name == field)
					{
						TextBoxDb tb = (TextBoxDb)cntrl;

						if (tb.FieldPreset &&  tb.DbField.IsEmpty)
						{
							// The field name is passed with LISTE replaced by LOS. A name that
							// already reads LOS5 is passed unchanged.
							FillAuswahl(tb.DbField.Name.Replace("LISTE", "LOS"));
							if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
								tb.SetValue(Globals.tcAUSWAHL[0]);
						}
					}
			}
		}

		/// <summary>
		/// Asks the user whether to fill presetField with the most recent non-empty value of its
		/// column. FieldPreset is cleared before the question, so presetField is not flagged any
		/// more whatever the answer.
		/// </summary>
		private void timerPresetFrage_Tick(object sender, EventArgs e)
		{
			this.timerPresetFrage.Enabled = false;

			presetField.FieldPreset = false;

			string bezeichnung;
			string _liste;

			if (Globals.theApp.id_Los == 0)
			{
				bezeichnung = presetField.Label.Text;
				// A trailing colon is dropped from the label for the question, so "Art:" becomes
				// "Art".
				if (bezeichnung.Length > 0 && bezeichnung[bezeichnung.Length - 1] == ':')
					bezeichnung = bezeichnung.Remove(bezeichnung.Length - 1, 1);

				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", bezeichnung))) == DialogResult.Yes)
				{
					// The cursor position is saved so that the backward scan can be undone after
					// the user has confirmed.
					int iIndex = Globals.theApp.dsKopfdaten.Index;
					Globals.theApp.dsKopfdaten.MoveLast();
					Globals.theApp.dsKopfdaten.MoveNext();
					// After MoveLast and MoveNext, each pass steps back one record before reading.
					// The scan therefore goes from the newest record toward the oldest and stops
					// at the first non-empty value, or at Bof when none is found.
					while (!Globals.theApp.dsKopfdaten.Bof)
					{
						Globals.theApp.dsKopfdaten.MovePrev();
						_liste = Globals.theApp.dsKopfdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
						if (_liste != "")
						{
							presetField.SetValue(_liste);
							break;
						}
					}
					Globals.theApp.dsKopfdaten.Index = iIndex;
					// timerPreset is started only after a yes, so AfterInput runs for the preset
					// field only when the user accepted.
					this.timerPreset.Enabled = true;
				}
			}
			else
			{
				bezeichnung = presetField.Label.Text;
				if (bezeichnung.Length > 0 && bezeichnung[bezeichnung.Length - 1] == ':')
					bezeichnung = bezeichnung.Remove(bezeichnung.Length - 1, 1);

				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", bezeichnung))) == DialogResult.Yes)
				{
					int iIndex = Globals.theApp.dsLosdaten.Index;
					// Before the scan the lot dataset is reset with null, and afterwards the
					// ID_FILE filter for id_File is set again. Only then is the saved index put
					// back, so it applies to the filtered rows again.
					Globals.theApp.dsLosdaten.Reset(null);
					Globals.theApp.dsLosdaten.MoveLast();
					Globals.theApp.dsLosdaten.MoveNext();
					while (!Globals.theApp.dsLosdaten.Bof)
					{
						Globals.theApp.dsLosdaten.MovePrev();
						_liste = Globals.theApp.dsLosdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
						if (_liste != "")
						{
							presetField.SetValue(_liste);
							break;
						}
					}
					Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
					Globals.theApp.dsLosdaten.Index = iIndex;
					this.timerPreset.Enabled = true;
				}

			}
		}

		/// <summary>
		/// Runs the field's AfterInput once, after a preset value has been written by
		/// timerPresetFrage_Tick.
		/// </summary>
		private void timerPreset_Tick(object sender, EventArgs e)
		{
			timerPreset.Enabled = false;

			presetField.AfterInput();
		}

		/// <summary>
		/// Returns focus to field_before_gps once, on the first tick after the timer is started.
		/// </summary>
		private void timerGps_Tick(object sender, System.EventArgs e)
		{
			timerGps.Enabled = false;

			this.field_before_gps.Focus();
		}

		/// <summary>
		/// Switches to the contact form once, from a timer tick rather than from the handler that
		/// started the timer.
		/// </summary>
		private void timerKontakte_Tick(object sender, System.EventArgs e)
		{
			timerKontakte.Enabled = false;

			Globals.theApp.SwitchToForm("FormKontakte");
		}

		/// <summary>
		/// The contact form is created once and reused. Its filter, file name, labels and columns
		/// are overwritten on every click, so nothing from an earlier search carries over.
		/// </summary>
		private void btSuche1_Click(object sender, System.EventArgs e)
		{
			if (Globals.theApp.formKontakte == null)
				Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);

			this.Focus();

			// An empty search box clears the filter. Otherwise its value is used without spaces.
			if (tbSuche1.DbField.IsEmpty)
				Globals.theApp.formKontakte.filter = null;
			else
				Globals.theApp.formKontakte.filter = tbSuche1.DbField.GetNoSpacesValue();

			// strFilename stays null unless the file at Globals.kontakte1 exists. In that case the
			// message below is shown instead of the contact form.
			Globals.theApp.formKontakte.strFilename = null;

			strKontakte = "Kontakte1";

			if (System.IO.File.Exists(Globals.kontakte1))
				Globals.theApp.formKontakte.strFilename = Globals.kontakte1;


			// hier die Konfigurationsbezeichnungen einlesen

			Globals.theApp.formKontakte.strLabels = new string[15];
			Globals.theApp.formKontakte.iColumns = 0;

			// iIndexes starts as the identity 0 to 14. Matching fields overwrite it from the
			// front, and the entries after the last match keep their identity values.
			for (int j = 0; j < 15; j++)
				Globals.theApp.formKontakte.iIndexes[j] = j;

			int k = 0;

			for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; i++)
			{
				for (int j = 0; j < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld").Count; j++)
				{
					// A field is taken when its name is not "Suche" and its Kontakt text starts
					// with "Kontakte1". A non-empty Kontakt needs at least nine characters for
					// this comparison.
					if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText != "Suche"
						&& node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt") != null
						&& node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText != ""
						&& strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
					{
						// The column number starts at the eleventh character, after one separator.
						// For "Kontakte1.3" this gives k2 = 3, so the UeberText goes into
						// strLabels[2] and 2 is written to the next iIndexes slot. A matched value
						// needs a number from 1 to 15 there.
						string k1 = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("Kontakt").InnerText;
						k1 = k1.Substring(10, k1.Length - 10);
						int k2 = Globals.theApp.ConvertToInt(k1);
						Globals.theApp.formKontakte.strLabels[k2 - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[i].SelectNodes("Feld")[j].SelectSingleNode("UeberText").InnerText;

						// k and iColumns both grow by one for each match, so iColumns is the count
						// of filled iIndexes entries, in the order of the pages and fields.
						Globals.theApp.formKontakte.iIndexes[k++] = k2 - 1;
						Globals.theApp.formKontakte.iColumns += 1;
					}
				}
			}

			// With no contact file, or when the contact form reports no rows, the user gets a
			// message and focus goes back to tbSuche1 instead of switching forms.
			if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty())
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
				this.tbSuche1.Focus();
			}
			else
			{
				Globals.theApp.SwitchToForm("FormKontakte");
			}
		}
	}
}
