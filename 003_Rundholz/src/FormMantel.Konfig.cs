/*
 * Konfig reads the "Mantelvermessung" section of the global configuration XML and lays out the
 * form from it: the background colour, the elements of the top panel, a set of disabled preview
 * grids, and the position, font, colours, alignment, enabled state, check mode and page of each
 * configured text box. Rows whose Grid value converts to a number above 0 each get one grid, and a
 * shared counter j keeps gridPrev, gridlines and the layout loop in the same document order. Every
 * known text box is first given Page 32768, so a box that keeps that value afterwards was not
 * placed by the configuration. The click handlers set selection values on theApp and switch forms;
 * most of them call theApp.PlayHard instead while bSuche is set or Hilf is 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using System.Xml;

using Sense;
using ValidationType = Sense.ValidationType;

namespace Rundholz
{
   public partial class FormMantel : FormDb
   {
      #region --------- Methoden 

      public void Konfig()
      {
         XmlNode node_mantel = null;
         // Each chained SelectSingleNode returns null when the element is missing, so
         // "Oberflaeche/Mantelvermessung" and the child elements read below must exist or the next
         // member access throws.
         node_mantel = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
         // Kept in a field rather than a local, and queried again with SelectNodes("Zeile") in
         // every loop below; all loops therefore see the rows in the same document order.
         node_rundholz_eingabezeilen = node_mantel.SelectSingleNode("Eingabezeilen");


         XmlNode node_farben = node_mantel.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

         XmlNode node_panel = node_mantel.SelectSingleNode("Top-Leiste");
         XmlNode node = node_panel.SelectSingleNode("Anzeige_Top-Leiste");   // Top-Leiste / Top-Panel
         XmlNode node_icon = node_panel.SelectSingleNode("Anzeige_Icon");
         XmlNode node2 = node_panel.SelectSingleNode("Anzeige_Maskenname");  // Header
         XmlNode node3 = node_panel.SelectSingleNode("Anzeige_Listenname");  // Listenname
         XmlNode nodeDate = node_panel.SelectSingleNode("Anzeige_Datum");  // Datum
         XmlNode nodeTime = node_panel.SelectSingleNode("Anzeige_Zeit");   // Uhrzeit
         XmlNode nodeBatt = node_panel.SelectSingleNode("Anzeige_Akku");   // Akkuanzeige
         XmlNode node_min = node_panel.SelectSingleNode("Anzeige_Minimieren");   // Minimieren


         // "Standard" leaves the form's current BackColor; any other text is handed to GetColor.
         if (node_farben.InnerText != "Standard")
         {
            BackColor = ClassAppBase.GetColor(node_farben.InnerText);
         }

         // Only the exact text "0" hides an element here; any other text, even an empty one, shows
         // it.
         if (node.InnerText == "0")  // Top-Leiste / Top-Panel
         {
            panelTop.Visible = false;
         }
         else
         {
            panelTop.Visible = true;
         }

         if (node_icon.InnerText == "0")
         {
            iconForm.Visible = false;
            // With the icon hidden the header label moves to the left edge to take its place.
            lbHeader.Left = 0;
         }
         else
         {
            iconForm.Visible = true;
         }

         if (node2.InnerText == "0")
         {
            lbHeader.Visible = false;
            bShowHeader = false;
         }
         else
         {
            lbHeader.Visible = true;
            bShowHeader = true;
         }

         // Runs after the Maskenname check, so Listenname "1" makes lbHeader visible even when
         // Maskenname "0" has just hidden it.
         if (node3.InnerText == "1")
         {
            bShowListenname = true;
            lbHeader.Visible = true;
         }
         else
         {
            bShowListenname = false;
         }


         // Date/time label and battery bar are reset to the base positions iLeft1 and iLeft2
         // before the shifts below, so calling Konfig again does not add the shifts twice.
         lbDateTime.Left = iLeft1;
         progressBar1.Left = iLeft2;

         // The minimize button is only configured in full-screen mode; otherwise btMin.Visible
         // keeps its earlier state, which the battery check below still reads.
         if (theApp.bFullScreen)
         {
            if (node_min.InnerText == "0")
            {
               btMin.Visible = false;
               // A hidden minimize button frees its width, so battery bar and date/time both move
               // right by btMin.Width.
               progressBar1.Left = progressBar1.Left + btMin.Width;
               lbDateTime.Left = lbDateTime.Left + btMin.Width;
            }
            else
            {
               btMin.Visible = true;
            }
         }


         if (nodeBatt.InnerText == "0")
         {
            progressBar1.Visible = false;
            // Without minimize button the date/time is pinned to the right edge with a scaled 10
            // px margin, e.g. iWidth 480, label width 100, fFactorX 2 gives 480 - 100 - 20 = 360;
            // otherwise it moves right into the bar's freed slot.
            if (!btMin.Visible)
               lbDateTime.Left = theApp.iWidth - lbDateTime.Width - (int)(10 * theApp.fFactorX);
            else
               lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
         }
         else
         {
            progressBar1.Visible = true;
         }

         // Date adds 2 and time adds 1, so the field ends as 0 (neither), 1 (time), 2 (date) or 3
         // (both); only 0 hides the label.
         iDateTimeVisible = 0;
         if (nodeDate.InnerText == "1")
         {
            iDateTimeVisible = iDateTimeVisible + 2;
         }
         if (nodeTime.InnerText == "1")
         {
            iDateTimeVisible = iDateTimeVisible + 1;
         }
         if (iDateTimeVisible == 0)
         {
            lbDateTime.Visible = false;
         }
         else
         {
            lbDateTime.Visible = true;
         }

         // The header stretches to the next element on its right, e.g. Left 40 and lbDateTime.Left
         // 300 give width 260; without date/time it runs to progressBar1.Left, whether the bar is
         // visible or not.
         if (lbDateTime.Visible)
         {
            lbHeader.Width = lbDateTime.Left - lbHeader.Left;
         }
         else
         {
            lbHeader.Width = progressBar1.Left - lbHeader.Left;
         }

         XmlNodeList node_grid = node_mantel.SelectNodes("Grid");

         // First pass only counts rows with a Grid value above 0 so the two arrays can be sized
         // before any grid is built.
         int j = 0;
         for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
         {
            if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
            {
               j = j + 1;
            }
         }

         // Grids from an earlier call are removed from Controls before the arrays are replaced;
         // otherwise they would stay on the form.
         if (gridPrev != null)
         {
            for (int i = 0; i < gridPrev.Length; i++)
            {
               this.Controls.Remove(gridPrev[i]);
            }
         }
         gridPrev = new MyGrid[j];
         gridlines = new string[j];

         // j is reset and from here on counts only grid rows, so gridPrev[j] and gridlines[j]
         // follow the order of those rows in the document.
         j = 0;

         float faktord;
         int k, l;
         XmlNode node_gesamt, node_ueberschr, node_uhoehe, node_uschriftgr, node_uschriftfa, node_uhintergr, node_zeilen, node_anzahl, node_zhoehe, node_zschriftgr, node_zschriftfa, node_zhintergr, node_zgitter;
         int p;
         Row grz;

         for (k = 0; k < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; k++)
         {
            if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Grid").InnerText) > 0)
            {
               gridPrev[j] = new MyGrid(this.theApp);
               gridPrev[j].Enabled = false;
               gridPrev[j].ScrollBars = ScrollBars.None;
               this.Controls.Add(gridPrev[j]);

               l = 0;
               // Matches the row's Grid text against each Grid-ID as text; when none matches, l
               // stays 0 and the first Grid definition is used.
               for (p = 0; p < node_grid.Count; p++)
               {
                  if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Grid").InnerText == node_grid[p].SelectSingleNode("Grid-ID").InnerText)
                  {
                     l = p;
                     break;
                  }
               }

               node_gesamt = node_grid[l].SelectSingleNode("Gesamthoehe");
               node_ueberschr = node_grid[l].SelectSingleNode("Ueberschriften");
               node_uhoehe = node_ueberschr.SelectSingleNode("Hoehe");
               node_uschriftgr = node_ueberschr.SelectSingleNode("Schriftgroesse");
               node_uschriftfa = node_ueberschr.SelectSingleNode("Schriftfarbe");
               node_uhintergr = node_ueberschr.SelectSingleNode("Hintergrundfarbe");
               node_zeilen = node_grid[l].SelectSingleNode("Zeilen");
               node_anzahl = node_zeilen.SelectSingleNode("Anzahl");
               node_zhoehe = node_zeilen.SelectSingleNode("Hoehe");
               node_zschriftgr = node_zeilen.SelectSingleNode("Schriftgroesse");
               node_zschriftfa = node_zeilen.SelectSingleNode("Schriftfarbe");
               node_zhintergr = node_zeilen.SelectSingleNode("Hintergrundfarbe");
               node_zgitter = node_zeilen.SelectSingleNode("Gitter-Anzeige");

               gridPrev[j].Left = 0;
               gridPrev[j].Width = (int)(theApp.iDefaultWidth * this.theApp.fFactorX);
               // Heights are given in thousandths of iDefaultHeight and then scaled, truncating
               // twice: iDefaultHeight 320 and Gesamthoehe 250 give 80, and fFactorY 2 gives 160.
               gridPrev[j].Height = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_gesamt.InnerText) / 1000.0);

               gridPrev[j].Height = (int)(gridPrev[j].Height * this.theApp.fFactorY);

               if (panelTop.Visible)
               {
                  // Provisional Top only; the layout loop below sets the stacked position at the
                  // same index.
                  gridPrev[j].Top = panelTop.Height;
               }
               else
               {
                  gridPrev[j].Top = 0;
               }


               gridPrev[j].Bounds = new Rectangle(gridPrev[j].Left, gridPrev[j].Top, gridPrev[j].Width, gridPrev[j].Height);

               gridPrev[j].ColumnHeaderHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_uhoehe.InnerText) / 1000.0);
               gridPrev[j].ColumnHeaderHeight = (int)(gridPrev[j].ColumnHeaderHeight * this.theApp.fFactorY);

               // Font size is the configured size times fFactorFont times 0.6, e.g. 10 with
               // fFactorFont 1.5 gives 9 points; the same formula is used for every font in this
               // method.
               faktord = theApp.ConvertToInt(node_uschriftgr.InnerText) * theApp.fFactorFont;
               faktord = faktord * 0.6F;

               gridPrev[j].HeaderStyle.Font = new Font(theApp.FontGeneral, faktord, FontStyle.Bold);
               gridPrev[j].HeaderStyle.ForeColor = ClassAppBase.GetColor(node_uschriftfa.InnerText);
               gridPrev[j].HeaderStyle.BackColor = ClassAppBase.GetColor(node_uhintergr.InnerText);

               // Header grid lines take the header font colour, not a separate setting.
               gridPrev[j].HeaderGridLineColor = ClassAppBase.GetColor(node_uschriftfa.InnerText);

               gridPrev[j].Rows.Clear();

               gridPrev[j].RowHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_zhoehe.InnerText) / 1000.0);
               gridPrev[j].RowHeight = (int)(gridPrev[j].RowHeight * this.theApp.fFactorY);

               // The grid gets a fixed number of empty rows from "Anzahl", each with the scaled
               // row height.
               for (int i = 0; i < theApp.ConvertToInt(node_anzahl.InnerText); i++)
               {
                  grz = new Row();
                  grz.Height = gridPrev[j].RowHeight;
                  gridPrev[j].Rows.Add(grz);
               }

               faktord = theApp.ConvertToInt(node_zschriftgr.InnerText) * theApp.fFactorFont;
               faktord = faktord * 0.6F;

               gridPrev[j].Font = new Font(theApp.FontGeneral, faktord, FontStyle.Bold);
               gridPrev[j].ForeColor = ClassAppBase.GetColor(node_zschriftfa.InnerText);
               gridPrev[j].AlternatingForeColor = ClassAppBase.GetColor(node_zschriftfa.InnerText);
               gridPrev[j].BackColor = ClassAppBase.GetColor(node_zhintergr.InnerText);
               gridPrev[j].AlternatingBackColor = ClassAppBase.GetColor(node_zhintergr.InnerText);
               // "Aus" turns row lines off and colours lines like the background, "Spalte" turns
               // row lines off but keeps a visible line colour for the columns, and any other text
               // (including "Zeile") turns them on.
               if (node_zgitter.InnerText == "Aus")
               {
                  gridPrev[j].GridLineColor = ClassAppBase.GetColor(node_zhintergr.InnerText);
                  gridPrev[j].GridLines = false;
               }
               else if (node_zgitter.InnerText == "Spalte")
               {
                  gridPrev[j].GridLineColor = ClassAppBase.GetColor(node_zschriftfa.InnerText);
                  gridPrev[j].GridLines = false;
               }
               else
               {
                  gridPrev[j].GridLineColor = ClassAppBase.GetColor(node_zschriftfa.InnerText);
                  gridPrev[j].GridLines = true;
               }
               // The text is kept per grid because column lines are set later per column: only
               // "Aus" and "Zeile" turn them off there.
               gridlines[j] = node_zgitter.InnerText;

               // Columns are cleared here and added one per field in the layout loop.
               gridPrev[j].Columns.Clear();

               j = j + 1;

            }
         }

         // Every known box starts on Page 32768; the loop assigns pages only to boxes named in the
         // configuration, and the RiAb check at the end tells them apart by this value.
         tbHA.Page = 32768;
         tbHS.Page = 32768;
         tbGKL.Page = 32768;
         tbLANG.Page = 32768;
         tbDM.Page = 32768;
         tbSTKL.Page = 32768;
         tbFM.Page = 32768;
         tbLOS.Page = 32768;
         tbPOLTER.Page = 32768;
         tbKal.Page = 32768;
         tbNutz.Page = 32768;

         tbSTUECK.Page = 32768;
         tbENTR.Page = 32768;
         tbRiAb.Page = 32768;
         tbRiAbArt.Page = 32768;
         tbBemerk.Page = 32768;
         tbFrei1.Page = 32768;
         tbFrei2.Page = 32768;
         tbFrei3.Page = 32768;
         tbLATITUDE.Page = 32768;
         tbLONGITUDE.Page = 32768;
         tbWaldort.Page = 32768;
         tbRiAbzoKomma.Page = 32768;

         int tabIndex = 0, yGrid = 0, hGrid, iIndex = 0;
         // Header height for rows with Grid 0: taken from the first preview grid, else computed
         // from the first Grid definition, else 0 when no Grid definition exists.
         int hKopf = gridPrev.Length > 0 ? gridPrev[0].ColumnHeaderHeight : node_grid.Count == 0 ? 0 : (int)((int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_grid[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000.0) * this.theApp.fFactorY);

         // Reset so that gridPrev[j] again follows the grid rows in order; j advances only at the
         // end of a grid row.
         j = 0;
         for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
         {
            XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
            XmlNode node_ebene = node_zeile.SelectSingleNode("Anzeigeebene");
            XmlNode node_position = node_zeile.SelectSingleNode("Position");
            XmlNode node_zeilenh = node_zeile.SelectSingleNode("Zeilenhoehe");
            XmlNodeList node_spalten = node_zeile.SelectNodes("Feld");

            int xPos = 0;
            // Row height in thousandths of iDefaultHeight, scaled by fFactorY, with the same
            // truncation as the grid heights.
            hGrid = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_zeilenh.InnerText) / 1000.0);
            hGrid = (int)(hGrid * this.theApp.fFactorY);

            if (panelTop.Visible)
            {
               yGrid = panelTop.Height;
            }
            else
            {
               yGrid = 0;
            }

            int actHeight = hGrid;
            // For each position k below this row's Position the inner loop keeps the height of the
            // last row in document order with Position <= k, plus its grid height or hKopf, and
            // adds it to yGrid. E.g. current row at Position 3, row A at 1 with 40 px and row B at
            // 2 with 50 px: yGrid grows by 40 then 50. A row at Position 1 skips this loop.
            for (k = 1; k < theApp.ConvertToInt(node_position.InnerText); k++)
            {
               // p restarts for each k and counts grid rows met in document order, so gridPrev[p]
               // pairs a row's grid with its height.
               p = 0;
               for (l = 0; l < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; l++)
               {
                  if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Position").InnerText) <= k)
                  {
                     actHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Zeilenhoehe").InnerText) / 1000.0);
                     actHeight = (int)(actHeight * this.theApp.fFactorY);

                     if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Grid").InnerText == "nein")
                        iIndex = -1;
                     else
                        iIndex = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Grid").InnerText);
                     if (iIndex > 0)
                     {
                        actHeight += gridPrev[p++].Height;
                     }

                     if (iIndex == 0)
                     {
                        actHeight += hKopf;
                     }
                  }
               }

               // When no row has Position <= k, actHeight keeps its previous value, at first the
               // current row's own height.
               yGrid += actHeight;
            }

            if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == "nein")
               iIndex = -1;
            else
               iIndex = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);
            // The row's grid sits at the stacked position and yGrid moves below it, so the row's
            // text boxes are placed under the grid.
            if (iIndex > 0)
            {
               gridPrev[j].Top = yGrid;
               yGrid = yGrid + gridPrev[j].Height;     // Top
            }

            for (int n = 0; n < node_spalten.Count; n++)
            {
               TextBoxDb txtEF = null;
               MyLabel lbUE = null;
               string feld = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[n].SelectSingleNode("Feldname").InnerText;

               // GetField fills the label and text box by reference; the code below uses txtEF
               // without a null check, so every configured field name must resolve to a box, while
               // lbUE may stay null.
               GetField(ref lbUE, ref txtEF, feld);

               if (iIndex > 0)
               {
                  Column col = new Column();
                  col.HeaderText = node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                  col.HeaderStyle = "HeaderStyle";
                  // All columns but the last get a fixed width from the field width, e.g.
                  // iDefaultWidth 240 and Breite 250 give 60.5 rounded to 60, and fFactorX 2 gives
                  // 120; the last column fills the rest.
                  if (n < node_spalten.Count - 1)
                  {
                     col.Width = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0 + .5);
                     col.Width = col.MinimumWidth = (int)(col.Width * this.theApp.fFactorX + .5);
                  }
                  else
                  {
                     col.AutoSizeColumnMode = AutoSizeColumnMode.FillWithMinSize;
                  }

                  // Numeric fields default to right alignment; a non-empty Ausrichtung overrides
                  // it, and unknown texts keep the default.
                  if (txtEF.DbField.Type == ValidationType.Zahl)
                  {
                     col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                  }
                  else
                     col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;

                  // manuelle Ausrichtung
                  if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                  {
                     if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                     else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                     else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                        col.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                  }

                  if (gridlines[j] == "Aus")
                     col.GridLine = false;
                  else if (gridlines[j] == "Spalte")
                     col.GridLine = true;
                  else if (gridlines[j] == "Zeile")
                     col.GridLine = false;
                  else
                     col.GridLine = true;

                  gridPrev[j].Columns.Add(col);

                  // In a grid row the column header replaces the label, so the label is shrunk to
                  // empty bounds.
                  if (lbUE != null)
                  {
                     lbUE.Bounds = new Rectangle(0, 0, 0, 0);
                  }
               }

               // Tab order follows the order of rows and fields in the configuration across the
               // whole form.
               txtEF.TabIndex = tabIndex++;

               if (lbUE != null)
               {
                  faktord = theApp.ConvertToInt(node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
                  faktord = faktord * 0.6F;

                  lbUE.Font = new Font(theApp.FontGeneral, faktord, FontStyle.Bold);
                  lbUE.ForeColor = lbUE.DisabledForeColor = lbUE.PressedForeColor = ClassAppBase.GetColor(node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                  lbUE.BackColor = lbUE.FocusedBackColor = lbUE.PressedBackColor = ClassAppBase.GetColor(node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                  lbUE.Text = node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
               }
               faktord = theApp.ConvertToInt(node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
               faktord = faktord * 0.6F;

               txtEF.Font = new Font(theApp.FontGeneral, faktord, FontStyle.Bold);
               txtEF.ForeColor = txtEF.DisabledForeColor = ClassAppBase.GetColor(node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
               // An empty background colour keeps the box's current BackColor.
               if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
               {
                  txtEF.BackColor = ClassAppBase.GetColor(node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
               }

               if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
               {
                  if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                     txtEF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                     txtEF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                     txtEF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
               }
               // Only the exact texts "True" and "False" change Enabled; other text keeps the
               // current state.
               if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
               {
                  if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                     txtEF.Enabled = true;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                     txtEF.Enabled = false;
               }
               // "nein", "fix", "frei" and "einmal" map to the four TestFlags values; other text
               // keeps the current check mode.
               if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
               {
                  if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                     txtEF.FieldTest = TestFlags.Disabled;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                     txtEF.FieldTest = TestFlags.OnLeave;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                     txtEF.FieldTest = TestFlags.Enabled;
                  else if (node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                     txtEF.FieldTest = TestFlags.OnNextLeave;
               }

               // welche Seite?
               if (node_ebene.InnerText == "1")
               {
                  // Display levels 1 to 4 map to pages 1, 2, 4 and 8; any other level leaves the
                  // box on 32768.
                  txtEF.Page = 1;
               }
               if (node_ebene.InnerText == "2")
               {
                  txtEF.Page = 2;
               }
               if (node_ebene.InnerText == "3")
               {
                  txtEF.Page = 4;
               }
               if (node_ebene.InnerText == "4")
               {
                  txtEF.Page = 8;
               }

               // w is the label width and ba the box width, both in thousandths of iDefaultWidth,
               // rounded, scaled by fFactorX and rounded again.
               int w = (int)((theApp.iDefaultWidth * theApp.ConvertToDouble(node_spalten[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000.0) + .5);
               w = (int)(w * theApp.fFactorX + .5);

               int ba = (int)((theApp.iDefaultWidth * theApp.ConvertToDouble(node_spalten[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0) + .5);
               ba = (int)(ba * theApp.fFactorX + .5);

               // Rows with Grid "nein" put the label left of the box on the same line; xPos moves
               // past the label here and past the box in the else branch below.
               if (lbUE != null && iIndex == -1)
               {
                  lbUE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
                  lbUE.Bounds = new Rectangle(xPos, yGrid, w, hGrid);
                  xPos = xPos + w;
               }

               // Rows with Grid 0 put the label above the box with height hKopf (one pixel
               // narrower than w) and the box below it; only the box width advances xPos.
               if (lbUE != null && iIndex == 0)
               {
                  lbUE.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
                  lbUE.Bounds = new Rectangle(xPos, yGrid, w - 1, hKopf);
                  txtEF.Bounds = new Rectangle(xPos, yGrid + hKopf, ba, hGrid);
                  xPos = xPos + ba;
               }
               else
               {
                  // Grid rows and fields without a label place the box directly at xPos; in grid
                  // rows yGrid already lies below the grid.
                  txtEF.Bounds = new Rectangle(xPos, yGrid, ba, hGrid);
                  xPos = xPos + ba;
               }


            }


            // j advances only after a grid row, matching the order in which gridPrev was filled.
            if (iIndex > 0)
            {
               j = j + 1;
            }
         }
         // These two boxes end up enabled and read-only whatever their "Aktiv" setting set in the
         // loop.
         tbRiAbArt.Enabled = true;
         tbRiAbArt.ReadOnly = true;

         tbWaldort.Enabled = true;
         tbWaldort.ReadOnly = true;

         // Captures the colours and enabled state of the STKL, GKL and DM boxes into fields; this
         // must run after the loop so it records the configured values.
         foreStkl = tbSTKL.ForeColor;
         foreGkl = tbGKL.ForeColor;
         backStkl = tbSTKL.BackColor;
         backGkl = tbGKL.BackColor;
         bGklEnabled = tbGKL.Enabled;

         backDm = tbDM.BackColor;

         // RiAb values come from tbRiAb when the configuration placed it, otherwise from
         // tbRiAbzoKomma; if neither was placed, the three fields keep their earlier values.
         if (tbRiAb.Page != 32768)
         {
            foreRiAb = tbRiAb.ForeColor;
            backRiAb = tbRiAb.BackColor;
            bRiAbEnabled = tbRiAb.Enabled;
         }
         else
         {
            if (tbRiAbzoKomma.Page != 32768)
            {
               foreRiAb = tbRiAbzoKomma.ForeColor;
               backRiAb = tbRiAbzoKomma.BackColor;
               bRiAbEnabled = tbRiAbzoKomma.Enabled;
            }
         }
      }


      #endregion

      #region Events


      private void btWaldort_Click(object sender, EventArgs e)
      {
         // Sets WOWahl to 2 and opens the selection form; unlike the other handlers this one does
         // not check bSuche.
         Globals.theApp.WOWahl = 2;
         Globals.theApp.SwitchToForm("FormSelWaldort");
      }

      private void btWoNeu_Click(object sender, EventArgs e)
      {
         // While bSuche is set the button only calls PlayHard; otherwise id_Waldort -1 is set
         // before FormWaldort opens.
         if (bSuche)
         {
            theApp.PlayHard();
         }
         else
         {
            Globals.theApp.WOWahl = 2;
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
         }
      }

      private void btListenkopf1_Click(object sender, EventArgs e)
      {
         // Blocked while bSuche is set or Hilf is 2; otherwise the switch happens only when
         // CanExit returns true, after setting id_Los to 0 and id_Kopf to 1.
         if (bSuche || Hilf == 2)
         {
            theApp.PlayHard();
         }
         else
         {
            if (CanExit())
            {
               Globals.theApp.id_Los = 0;
               Globals.theApp.id_Kopf = 1;
               Globals.theApp.SwitchToForm("FormKopf");
            }
         }
      }

      private void btVorbelegUeber_Click(object sender, EventArgs e)
      {
         // Same guard as the Listenkopf button; on success id_Vorbel is set to -1 and
         // FormSelVorbel opens with the extra argument 2.
         if (bSuche || Hilf == 2)
         {
            theApp.PlayHard();
         }
         else
         {
            if (CanExit())
            {
               Globals.theApp.id_Vorbel = -1;
               Globals.theApp.SwitchToForm("FormSelVorbel", 2);
            }
         }
      }

      #endregion
   }
}
