/*
 * Builds the Rundholz or Schichtholz input mask at run time from the XML configuration in
 * Globals.node_konfig. Konfig first applies the top bar switches and lays out the header, battery
 * bar and date/time label. It then creates one disabled MyGrid for each configured input row that
 * names a grid. A second walk over the rows positions grids, labels and text boxes and gives each
 * field, looked up through GetField, its fonts, colors, alignment, checks and page bit. Every
 * known text box is first given Page 32768u, so a box still holding that value afterwards was not
 * placed by the configuration. gridPrev and gridlines are filled in the grid pass and read by
 * index in the layout pass, so both passes must walk the rows in the same order.
 */
using Sense;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
		#region Konfigurationsdatei auswerten

		/// <summary>
		/// Can be called more than once, because grids from a previous run are removed from
		/// Controls before new ones are created. Expects idType to be 1 (Rundholz) or 2
		/// (Schichtholz); for any other value node_eingabe stays null and the first
		/// SelectSingleNode on it throws.
		/// </summary>
		public void Konfig()
		{
			XmlNode node_eingabe = null;

			if (this.idType == 1)
				node_eingabe = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
			if (this.idType == 2)
				node_eingabe = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");

			// Kept in a field; its Zeile entries drive both the grid pass and the layout pass
			// below.
			node_rundholz_eingabezeilen = node_eingabe.SelectSingleNode("Eingabezeilen");

			// Hintergrundfarbe Eingabefenster
			XmlNode node_ablauf = node_eingabe.SelectSingleNode("Hintergrund");
			XmlNode node_hintergrundfarbe = node_ablauf.SelectSingleNode("Hintergrundfarbe");

			// Obere Leiste
			XmlNode node_top_leiste = node_eingabe.SelectSingleNode("Top-Leiste");
			XmlNode node_anzeige_top_leiste = node_top_leiste.SelectSingleNode("Anzeige_Top-Leiste");
			XmlNode node_anzeige_icon = node_top_leiste.SelectSingleNode("Anzeige_Icon");
			XmlNode node_anzeige_maskenname = node_top_leiste.SelectSingleNode("Anzeige_Maskenname");
			XmlNode node_anzeige_listenname = node_top_leiste.SelectSingleNode("Anzeige_Listenname");
			XmlNode node_anzeige_datum = node_top_leiste.SelectSingleNode("Anzeige_Datum");
			XmlNode node_anzeige_zeit = node_top_leiste.SelectSingleNode("Anzeige_Zeit");
			XmlNode node_anzeige_akku = node_top_leiste.SelectSingleNode("Anzeige_Akku");
			XmlNode node_anzeige_minimieren = node_top_leiste.SelectSingleNode("Anzeige_Minimieren");

			// The value 'Standard' keeps the form's own background; any other text goes through
			// GetColor.
			if (node_hintergrundfarbe.InnerText != "Standard")
				this.BackColor = Sense.ClassAppBase.GetColor(node_hintergrundfarbe.InnerText);

			// Schalter Top-Leiste
			if (node_anzeige_top_leiste.InnerText == "0")
				panelTop.Visible = false;
			else
				panelTop.Visible = true;

			// Schalter Icon
			if (node_anzeige_icon.InnerText == "0")
			{
				iconForm.Visible = false;
				// Without the icon the header label starts at the left edge.
				lbHeader.Left = 0;
			}
			else
				iconForm.Visible = true;

			// Schalter Maskenname
			if (node_anzeige_maskenname.InnerText == "0")
			{
				lbHeader.Visible = false;
				this.bShowHeader = false;
			}
			else
			{
				lbHeader.Visible = true;
				this.bShowHeader = true;
			}

			// Schalter Listenname
			if (node_anzeige_listenname.InnerText == "1")
			{
				// Checked after the Maskenname switch, so a visible list name forces lbHeader
				// visible even when Maskenname is 0.
				this.bShowListenname = true;
				lbHeader.Visible = true;
			}
			else
				this.bShowListenname = false;

			// Default: Akku vor Zeit
			this.lbDateTime.Left = this.iLeft1;
			// iLeft1 and iLeft2 are the base positions and the switches below only add to them, so
			// resetting them first stops repeated calls from applying the shifts twice.
			this.progressBar1.Left = this.iLeft2;

			// The minimize button is switched only in full screen; otherwise btMin keeps its
			// current visibility, which the battery switch below also reads.
			if (Globals.theApp.bFullScreen == true)
			{
				// Schalter Minimieren
				if (node_anzeige_minimieren.InnerText == "0")
				{
					this.btMin.Visible = false;

					// Verschiebung Akku und Zeit
					this.progressBar1.Left += this.btMin.Width;
					// The space of the hidden button goes to the battery bar and the time label,
					// which both move right by its width.
					this.lbDateTime.Left += this.btMin.Width;
				}
				else
				{
					this.btMin.Visible = true;
				}
			}

			// Schalter Akku
			if (node_anzeige_akku.InnerText == "0")
			{
				this.progressBar1.Visible = false;

				// With no minimize button the time label is right-aligned to the screen width
				// minus a 10-unit margin scaled by fFactorX; otherwise it moves right into the
				// battery bar's place. Example: iWidth 480, label width 100 and fFactorX 2 give
				// Left 360.
				if (this.btMin.Visible == false)
					this.lbDateTime.Left = Globals.theApp.iWidth - this.lbDateTime.Width - (int)(10f * Globals.theApp.fFactorX);
				else
					this.lbDateTime.Left += this.progressBar1.Width;
			}
			else
			{
				this.progressBar1.Visible = true;
			}

			// Schalter Datum, Uhrzeit
			this.iDateTimeVisible = 0;
			// iDateTimeVisible is a bit set: the date adds 2 and the time adds 1, so 3 means both
			// and 0 hides the label.
			if (node_anzeige_datum.InnerText == "1")
				this.iDateTimeVisible = this.iDateTimeVisible + 2;
			if (node_anzeige_zeit.InnerText == "1")
				this.iDateTimeVisible = this.iDateTimeVisible + 1;

			if (this.iDateTimeVisible == 0)
				this.lbDateTime.Visible = false;
			else
				this.lbDateTime.Visible = true;

			// The header stretches up to the right-hand element that is shown. When the time label
			// is hidden, progressBar1.Left is used even if the battery bar is hidden too.
			if (this.lbDateTime.Visible == true)
				this.lbHeader.Width = this.lbDateTime.Left - this.lbHeader.Left;
			else
				this.lbHeader.Width = this.progressBar1.Left - this.lbHeader.Left;

			// Grids (Tabellen) lesen
			XmlNodeList list_grids = node_eingabe.SelectNodes("Grid");
			int count_gridPrev = 0;

			// Counts the rows whose Grid value converts to a number above 0; this count sizes
			// gridPrev and gridlines.
			for (int i = 0; i < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				if (Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
					count_gridPrev++;
			}

			// Tabellen erzeugen
			if (this.gridPrev != null)
			{
				// Grids from an earlier call are taken off the form before the arrays are
				// replaced.
				for (int i = 0; i < this.gridPrev.Length; i++)
					this.Controls.Remove(this.gridPrev[i]);
			}
			this.gridPrev = new MyGrid[count_gridPrev];
			this.gridlines = new string[count_gridPrev];
			// Reset so it can serve as the write index into the new arrays.
			count_gridPrev = 0;

			for (int i = 0; i < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				int intRow = Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);
				if (intRow > 0)
				{
					// Grids are disabled and have no scroll bars, so they only display rows.
					this.gridPrev[count_gridPrev] = new MyGrid(this.theApp);
					this.gridPrev[count_gridPrev].Enabled = false;
					this.gridPrev[count_gridPrev].ScrollBars = System.Windows.Forms.ScrollBars.None;
					this.Controls.Add(this.gridPrev[count_gridPrev]);

					// Gridpanel-Knoten
					int count_grid = 0;	// passenden Knoten suchen
					// Finds the Grid definition whose Grid-ID text equals the row's Grid text. If
					// none matches, count_grid stays 0 and the first definition is used.
					for (int k = 0; k < list_grids.Count; k++)
					{
						if (this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == list_grids[k].SelectSingleNode("Grid-ID").InnerText)
						{
							count_grid = k;
							break;
						}
					}

					XmlNode node_hoehe = list_grids[count_grid].SelectSingleNode("Gesamthoehe");

					// Tabelle, Ueberschriften
					XmlNode node_header = list_grids[count_grid].SelectSingleNode("Ueberschriften");
					XmlNode node_header_hoehe = node_header.SelectSingleNode("Hoehe");
					XmlNode node_header_font = node_header.SelectSingleNode("Schriftgroesse");
					XmlNode node_header_forecolor = node_header.SelectSingleNode("Schriftfarbe");
					XmlNode node_header_backcolor = node_header.SelectSingleNode("Hintergrundfarbe");

					XmlNode node_tabelle = list_grids[count_grid].SelectSingleNode("Zeilen");
					XmlNode node_tabelle_zeilen = node_tabelle.SelectSingleNode("Anzahl");
					XmlNode node_tabelle_hoehe = node_tabelle.SelectSingleNode("Hoehe");
					XmlNode node_tabelle_font = node_tabelle.SelectSingleNode("Schriftgroesse");
					XmlNode node_tabelle_forecolor = node_tabelle.SelectSingleNode("Schriftfarbe");
					XmlNode node_tabelle_backcolor = node_tabelle.SelectSingleNode("Hintergrundfarbe");
					XmlNode node_tabelle_gittervis = node_tabelle.SelectSingleNode("Gitter-Anzeige");

					this.gridPrev[count_gridPrev].Left = 0;
					this.gridPrev[count_gridPrev].Width = (int)(Globals.theApp.iDefaultWidth * this.theApp.fFactorX);
					// The height is a per-mille share of iDefaultHeight, truncated, then scaled by
					// fFactorY and truncated again. Example: iDefaultHeight 320 and Gesamthoehe
					// 250 give 80, and with fFactorY 2 the grid is 160 high.
					this.gridPrev[count_gridPrev].Height = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_hoehe.InnerText) / 1000);
					this.gridPrev[count_gridPrev].Height = (int)(this.gridPrev[count_gridPrev].Height * this.theApp.fFactorY);

					// Provisional top; the layout pass below sets the final Top from the row
					// positions.
					if (this.panelTop.Visible == true)
						this.gridPrev[count_gridPrev].Top = this.panelTop.Height;
					else
						this.gridPrev[count_gridPrev].Top = 0;

					this.gridPrev[count_gridPrev].Bounds = new Rectangle(this.gridPrev[count_gridPrev].Left, this.gridPrev[count_gridPrev].Top, this.gridPrev[count_gridPrev].Width, this.gridPrev[count_gridPrev].Height);

					this.gridPrev[count_gridPrev].ColumnHeaderHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_header_hoehe.InnerText) / 1000);
					this.gridPrev[count_gridPrev].ColumnHeaderHeight = (int)(this.gridPrev[count_gridPrev].ColumnHeaderHeight * this.theApp.fFactorY);
					// Configured font sizes are multiplied by fFactorFont and by 0.6. For example,
					// size 20 with fFactorFont 1 gives a 12-point bold font.
					float ffont = Globals.theApp.ConvertToInt(node_header_font.InnerText) * Globals.theApp.fFactorFont;
					ffont = ffont * 0.6f;
					this.gridPrev[count_gridPrev].HeaderStyle.Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)(ffont), FontStyle.Bold);
					this.gridPrev[count_gridPrev].HeaderStyle.ForeColor = Sense.ClassAppBase.GetColor(node_header_forecolor.InnerText);
					this.gridPrev[count_gridPrev].HeaderStyle.BackColor = Sense.ClassAppBase.GetColor(node_header_backcolor.InnerText);
					this.gridPrev[count_gridPrev].HeaderGridLineColor = Sense.ClassAppBase.GetColor(node_header_forecolor.InnerText);
					this.gridPrev[count_gridPrev].Rows.Clear();
					this.gridPrev[count_gridPrev].RowHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_tabelle_hoehe.InnerText) / 1000);
					this.gridPrev[count_gridPrev].RowHeight = (int)(this.gridPrev[count_gridPrev].RowHeight * this.theApp.fFactorY);

					// The grid gets the fixed number of empty rows given by Anzahl, each with the
					// configured row height.
					for (int k = 0; k < Globals.theApp.ConvertToInt(node_tabelle_zeilen.InnerText); k++)
					{
						Row new_row1 = new Row();
						new_row1.Height = this.gridPrev[count_gridPrev].RowHeight;
						this.gridPrev[count_gridPrev].Rows.Add(new_row1);
					}

					ffont = Globals.theApp.ConvertToInt(node_tabelle_font.InnerText) * Globals.theApp.fFactorFont;
					ffont = ffont * 0.6f;
					this.gridPrev[count_gridPrev].Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)(ffont), FontStyle.Bold);
					this.gridPrev[count_gridPrev].ForeColor = Sense.ClassAppBase.GetColor(node_tabelle_forecolor.InnerText);
					this.gridPrev[count_gridPrev].AlternatingForeColor = Sense.ClassAppBase.GetColor(node_tabelle_forecolor.InnerText);
					this.gridPrev[count_gridPrev].BackColor = Sense.ClassAppBase.GetColor(node_tabelle_backcolor.InnerText);
					this.gridPrev[count_gridPrev].AlternatingBackColor = Sense.ClassAppBase.GetColor(node_tabelle_backcolor.InnerText);

					// 'Aus' hides the lines by drawing them in the background color. 'Spalte'
					// turns grid-wide lines off and leaves column lines to the per-column setting
					// below. Any other value, such as 'Zeile', turns them on.
					if (node_tabelle_gittervis.InnerText == "Aus")
					{
						this.gridPrev[count_gridPrev].GridLineColor = Sense.ClassAppBase.GetColor(node_tabelle_backcolor.InnerText);
						this.gridPrev[count_gridPrev].GridLines = false;
					}
					else if (node_tabelle_gittervis.InnerText == "Spalte")
					{
						this.gridPrev[count_gridPrev].GridLineColor = Sense.ClassAppBase.GetColor(node_tabelle_forecolor.InnerText);
						this.gridPrev[count_gridPrev].GridLines = false;
					}
					else
					{
						this.gridPrev[count_gridPrev].GridLineColor = Sense.ClassAppBase.GetColor(node_tabelle_forecolor.InnerText);
						this.gridPrev[count_gridPrev].GridLines = true;
					}
					// Stored per grid so the columns added in the layout pass can read the same
					// setting.
					this.gridlines[count_gridPrev] = node_tabelle_gittervis.InnerText;
					this.gridPrev[count_gridPrev].Columns.Clear();

					count_gridPrev++;
				}
			}

			// 32768u marks a text box as not placed. The rows below overwrite Page with 1, 2, 4 or
			// 8 for the boxes they configure, and the RiAb block at the end tests for this value.
			this.tbHNr.Page = 32768u;
			this.tbKLST_A.Page = 32768u;
			this.tbHA.Page = 32768u;
			this.tbHS.Page = 32768u;
			this.tbGKL.Page = 32768u;
			this.tbLANG.Page = 32768u;
			this.tbDM.Page = 32768u;
			this.tbRM.Page = 32768u;
			this.tbUFakt.Page = 32768u;
			this.tbSTKL.Page = 32768u;
			this.tbFM.Page = 32768u;
			this.tbNF.Page = 32768u;
			this.tbLOS.Page = 32768u;
			this.tbPOLTER.Page = 32768u;
			this.tbSTUECK.Page = 32768u;
			this.tbENTR.Page = 32768u;
			this.tbRiAb.Page = 32768u;
			this.tbRiAbArt.Page = 32768u;
			this.tbAHL.Page = 32768u;
			this.tbKal.Page = 32768u;
			this.tbNutz.Page = 32768u;
			this.tbBem_Flag.Page = 32768u;
			this.tbBemerk.Page = 32768u;
			this.tbPreis.Page = 32768u;
			this.tbFrei1.Page = 32768u;
			this.tbFrei2.Page = 32768u;
			this.tbFrei3.Page = 32768u;
			this.tbLATITUDE.Page = 32768u;
			this.tbLONGITUDE.Page = 32768u;
			this.tbWaldort.Page = 32768u;
			this.tbRiAbzoKomma.Page = 32768u;

			this.ShowPage();

			if (Globals.theApp.bBenutzerfuerung == true)
				this.tbDM.AfterInputField = this.tbSTUECK;
			else
				this.tbDM.AfterInputField = null;

			int count_tab = 0;
			int nextTop = 0;
			int nextHeight = 0;
			count_gridPrev = 0;
			// Header height for rows with Grid 0, where the label sits above the field. It takes
			// the first created grid's header height; failing that, the same per-mille formula
			// applied to the first Grid definition's Ueberschriften/Hoehe; failing that, 0.
			int hKopf = this.gridPrev.Length > 0 ? this.gridPrev[0].ColumnHeaderHeight : list_grids.Count == 0 ? 0 : (int)((int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(list_grids[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000) * this.theApp.fFactorY);

			for (int i = 0; i < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				XmlNode node_row = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				XmlNode node_pageid = node_row.SelectSingleNode("Anzeigeebene");
				XmlNode node_position = node_row.SelectSingleNode("Position");
				XmlNode node_rowheight = node_row.SelectSingleNode("Zeilenhoehe");
				XmlNodeList list_fields = node_row.SelectNodes("Feld");
				// zaehlerhoehe holds the running x position of the next label or field within this
				// row.
				int zaehlerhoehe = 0;

				nextHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_rowheight.InnerText) / 1000);
				nextHeight = (int)(nextHeight * Globals.theApp.fFactorY);

				// nextTop starts below the top bar and then collects the heights of earlier
				// positions.
				if (this.panelTop.Visible == true)
					nextTop = this.panelTop.Height;
				else
					nextTop = 0;

				// Ober- und Unterabstand von Grids
				int rsum = nextHeight;
				// For each earlier position k from 1 to Position-1, rsum is reassigned for every
				// row with Position ≤ k. Only the last such row in document order counts, together
				// with its grid height or hKopf; if no row matches, rsum keeps its previous value.
				// Example: row A has Position 1 and a 150-pixel grid, and row B has Position 2.
				// For B, k=1 matches only A, so B starts at the panel height plus A's scaled row
				// height plus 150.
				for (int k = 1; k < Globals.theApp.ConvertToInt(node_position.InnerText); k++)
				{
					// rowsum restarts for each k and steps through gridPrev in document order over
					// the matching grid rows.
					int rowsum = 0;
					for (int m = 0; m < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; m++)
					{
						if (Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Position").InnerText) <= k)
						{
							rsum = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
							rsum = (int)(rsum * Globals.theApp.fFactorY);
							int intRow2 = 0;
							// 'nein' means no grid (-1). A value of 0 means a label-above row that
							// adds hKopf, and a positive number means a grid row that adds that
							// grid's height.
							if (this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Grid").InnerText == "nein")
								intRow2 = -1;
							else
								intRow2 = Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Grid").InnerText);

							if (intRow2 > 0)
							{
								rsum += this.gridPrev[rowsum++].Height;
							}
							if (intRow2 == 0)
								rsum += hKopf;
						}
					}
					nextTop = nextTop + rsum;
				}

				int intRow3 = 0;
				if (this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == "nein")
					intRow3 = -1;
				else
					intRow3 = Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);

				// The grid sits at the row's top, and the row's fields are placed below it.
				if (intRow3 > 0)
				{
					this.gridPrev[count_gridPrev].Top = nextTop;
					nextTop += this.gridPrev[count_gridPrev].Height;
				}

				// Felder erzeugen
				for (int k = 0; k < list_fields.Count; k++)
				{
					TextBoxDb new_textbox = null;
					MyLabel new_label = null;
					float ffont;

					// Fields are handled in configuration order, and that order also sets TabIndex
					// through count_tab.
					string fieldName = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[k].SelectSingleNode("Feldname").InnerText;
					// GetField returns the label and text box for the configured field name
					// through the ref parameters. new_textbox is dereferenced below, so the name
					// has to resolve to a box.
					GetField(ref new_label, ref new_textbox, fieldName);

					// In grid rows each field also becomes a column of the current grid.
					if (intRow3 > 0)
					{
						Column col_rundholz = new Column();
						col_rundholz.HeaderText = list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
						col_rundholz.HeaderStyle = "HeaderStyle";

						// Every column except the last gets a fixed width, which is also its
						// minimum; the last column fills the remaining width.
						if (k < list_fields.Count - 1)
						{
							col_rundholz.Width = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
							col_rundholz.Width = col_rundholz.MinimumWidth = (int)(col_rundholz.Width * this.theApp.fFactorX + 0.5);
						}
						else
						{
							col_rundholz.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
						}

						// Spaltenausrichtung außerhalb vom Text verwenden
						if (new_textbox.DbField.Type == Sense.ValidationType.Integer)
							col_rundholz.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
						else
							col_rundholz.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
						// Integer fields default to right alignment and all others to left. A
						// non-empty Ausrichtung of links, rechts or mittig overrides this; any
						// other text keeps the default.
						if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
						{
							if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
								col_rundholz.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
							else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
								col_rundholz.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
							else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
								col_rundholz.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
						}

						// Gitterlinien
						if (this.gridlines[count_gridPrev] == "Aus")
							col_rundholz.GridLine = false;
						else if (this.gridlines[count_gridPrev] == "Spalte")
							col_rundholz.GridLine = true;
						else if (this.gridlines[count_gridPrev] == "Zeile")
							col_rundholz.GridLine = false;
						else
							col_rundholz.GridLine = true;

						// Column lines follow the grid's setting: only 'Spalte' and unrecognised
						// values draw them. As a result, 'Spalte' gives column lines only and
						// 'Zeile' gives row lines only.
						this.gridPrev[count_gridPrev].Columns.Add(col_rundholz);

						// The label shrinks to an empty rectangle, so only the column header shows
						// the caption.
						if (new_label != null)
							new_label.Bounds = new Rectangle(0, 0, 0, 0);
					}

					// alle Eingabefelder
					new_textbox.TabIndex = count_tab++;

					if (new_label != null)
					{
						ffont = Globals.theApp.ConvertToInt(list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
						ffont = ffont * 0.6f;
						new_label.Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)(ffont), FontStyle.Bold);
						new_label.ForeColor = new_label.DisabledForeColor = new_label.PressedForeColor = Sense.ClassAppBase.GetColor(list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
						new_label.BackColor = new_label.FocusedBackColor = new_label.PressedBackColor = Sense.ClassAppBase.GetColor(list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
						new_label.Text = list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
					}

					ffont = Globals.theApp.ConvertToInt(list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
					ffont = ffont * 0.6f;
					new_textbox.Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)(ffont), FontStyle.Bold);
					new_textbox.ForeColor = new_textbox.DisabledForeColor = Sense.ClassAppBase.GetColor(list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
					// The background and the options below change the box only when their text is
					// non-empty and recognised; otherwise the box keeps its current setting.
					if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
						new_textbox.BackColor = Sense.ClassAppBase.GetColor(list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);

					if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
					{
						if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
							new_textbox.TextAlign = HorizontalAlignment.Left;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
							new_textbox.TextAlign = HorizontalAlignment.Right;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
							new_textbox.TextAlign = HorizontalAlignment.Center;
					}

					if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
					{
						if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
							new_textbox.Enabled = true;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
							new_textbox.Enabled = false;
					}

					if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
					{
						if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
							new_textbox.FieldTest = TestFlags.NONE;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
							new_textbox.FieldTest = TestFlags.CHANGE_MUST;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
							new_textbox.FieldTest = TestFlags.FREE_CHANGEABLE;
						else if (list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
							new_textbox.FieldTest = TestFlags.CHANGE_ONCE;
					}

					// Anzeigeebene 1 to 4 becomes the bits 1, 2, 4 and 8. Any other value leaves
					// 32768u, which marks the box as not placed.
					if (node_pageid.InnerText == "1")
						new_textbox.Page = 1u;
					if (node_pageid.InnerText == "2")
						new_textbox.Page = 2u;
					if (node_pageid.InnerText == "3")
						new_textbox.Page = 4u;
					if (node_pageid.InnerText == "4")
						new_textbox.Page = 8u;

					// The label width comes from Ueberschrift/Breite and the field width from
					// Eingabefeld/Breite. Both are per-mille of iDefaultWidth and rounded with
					// +0.5 before and after scaling. Example: iDefaultWidth 240 and Breite 250
					// give 60, and with fFactorX 1.5 the width is 90.
					int rowWidth = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list_fields[k].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					rowWidth = (int)(rowWidth * Globals.theApp.fFactorX + 0.5);
					int fieldWidth = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list_fields[k].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					fieldWidth = (int)(fieldWidth * Globals.theApp.fFactorX + 0.5);

					// Grid -1: the label goes at the current x with its Breite. Through the else
					// branch of the next test, the box then follows right after it, so the row
					// reads label, box, label, box.
					if (new_label != null && intRow3 == -1)
					{
						new_label.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
						new_label.Bounds = new Rectangle(zaehlerhoehe, nextTop, rowWidth, nextHeight);
						zaehlerhoehe = zaehlerhoehe + rowWidth;
					}
					// Grid 0: the label sits above and the box below, offset by hKopf. x advances
					// by the field width only, so the label's Breite does not move later fields.
					// Grid rows and rows without a label take only the else branch, which places
					// the box at nextTop; for grid rows that is below the grid.
					if (new_label != null && intRow3 == 0)
					{
						new_label.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
						new_label.Bounds = new Rectangle(zaehlerhoehe, nextTop, rowWidth - 1, hKopf);
						new_textbox.Bounds = new Rectangle(zaehlerhoehe, nextTop + hKopf, fieldWidth, nextHeight);
						zaehlerhoehe = zaehlerhoehe + fieldWidth;
					}
					else
					{
						new_textbox.Bounds = new Rectangle(zaehlerhoehe, nextTop, fieldWidth, nextHeight);
						zaehlerhoehe = zaehlerhoehe + fieldWidth;
					}
				}

				// Advanced only for grid rows, so count_gridPrev keeps matching the order in which
				// gridPrev was filled.
				if (intRow3 > 0)
					count_gridPrev++;
			}

			// Applied after the configuration, so without a Polter list tbLOS is freely changeable
			// whatever its Pruefung says.
			if (Globals.bPolterListe == false)
				this.tbLOS.FieldTest = TestFlags.FREE_CHANGEABLE;

			// RiAb Art
			this.tbRiAbArt.Enabled = true;
			// These three boxes are enabled yet read-only, whatever their configured Aktiv value.
			this.tbRiAbArt.ReadOnly = true;
			this.tbWaldort.Enabled = true;
			this.tbWaldort.ReadOnly = true;
			this.tbKLST_A.Enabled = true;
			this.tbKLST_A.ReadOnly = true;

			// Farbe sichern
			this.foreHnr = this.tbHNr.ForeColor;
			// Colors and enabled states are captured only after all configured values are applied,
			// so they hold the configured appearance of these boxes.
			this.foreDm = this.tbDM.ForeColor;
			this.foreFm = this.tbFM.ForeColor;
			this.foreStkl = this.tbSTKL.ForeColor;
			this.foreGkl = this.tbGKL.ForeColor;

			this.backHnr = this.tbHNr.BackColor;
			this.backDm = this.tbDM.BackColor;
			this.backFm = this.tbFM.BackColor;
			this.backStkl = this.tbSTKL.BackColor;
			this.backGkl = this.tbGKL.BackColor;
			this.bStklEnabled = this.tbSTKL.Enabled;
			this.bStueckEnabled = this.tbSTUECK.Enabled;
			this.bGklEnabled = this.tbGKL.Enabled;

			// The RiAb state comes from tbRiAb if the configuration placed it, otherwise from
			// tbRiAbzoKomma if that was placed. When neither was placed, the fields keep their
			// earlier values.
			if (this.tbRiAb.Page != 32768u)
			{
				this.foreRiAb = this.tbRiAb.ForeColor;
				this.backRiAb = this.tbRiAb.BackColor;
				this.bRiAbEnabled = this.tbRiAb.Enabled;
			}
			else
			{
				if (this.tbRiAbzoKomma.Page != 32768u)
				{
					this.foreRiAb = this.tbRiAbzoKomma.ForeColor;
					this.backRiAb = this.tbRiAbzoKomma.BackColor;
					this.bRiAbEnabled = this.tbRiAbzoKomma.Enabled;
				}
			}
		}

		#endregion
	}
}
