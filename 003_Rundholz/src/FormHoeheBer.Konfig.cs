/*
 * Lays out the section-measurement extrapolation input form, configures its top bar and handles
 * its buttons, using the XML configuration tree in Globals.node_konfig. KonfigEbene first sets
 * every input box to NoPage. It then walks the configured rows, sizing, styling and placing each
 * field and assigning it to one of four pages, and finally applies fixed overrides to some length
 * and class boxes. Konfig shows or hides the top-bar elements and shifts the ones that remain so
 * they close the gaps. The button handlers switch keyboards, open selection forms after resetting
 * the matching global id, toggle AUTO_VB in both the dataset and the XML, and enter or reset the
 * favourites mode.
 */
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Sense;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        // skalierung Schriftgröße
        private void KonfigEbene()
        {
            XmlNode node = null;
            // Expects the path Oberflaeche/Sektionsvermessung/SV_Hochrechnung to exist, because
            // each SelectSingleNode result is used directly without a null check.
            node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung");
            // The row list is kept in a field and read again on every loop pass below.
            node_rundholz_eingabezeilen = node.SelectSingleNode("Eingabezeilen");

            // Every box starts this pass with NoPage, so the page test at the end of the field
            // loop can tell boxes not yet claimed by any row. Boxes that no row lists keep NoPage.
            tbLOS.Page = (uint)PagesDb.NoPage;
            tbPOLTER.Page = (uint)PagesDb.NoPage;
            tbHA.Page = (uint)PagesDb.NoPage;
            tbHA_Proz.Page = (uint)PagesDb.NoPage;
            tbHA2.Page = (uint)PagesDb.NoPage;
            tbHA2_Proz.Page = (uint)PagesDb.NoPage;
            tbHA3.Page = (uint)PagesDb.NoPage;
            tbHA3_Proz.Page = (uint)PagesDb.NoPage;
            tbHS.Page = (uint)PagesDb.NoPage;
            tbGKL.Page = (uint)PagesDb.NoPage;
            tbGKL_Proz.Page = (uint)PagesDb.NoPage;
            tbGKL2.Page = (uint)PagesDb.NoPage;
            tbGKL2_Proz.Page = (uint)PagesDb.NoPage;
            tbGKL3.Page = (uint)PagesDb.NoPage;
            tbGKL3_Proz.Page = (uint)PagesDb.NoPage;
            tbENTR.Page = (uint)PagesDb.NoPage;
            tbSTUECK.Page = (uint)PagesDb.NoPage;
            tbKal.Page = (uint)PagesDb.NoPage;
            tbNutz.Page = (uint)PagesDb.NoPage;
            tbWaldort.Page = (uint)PagesDb.NoPage;
            tbLATITUDE.Page = (uint)PagesDb.NoPage;
            tbLONGITUDE.Page = (uint)PagesDb.NoPage;
            tbBemerk.Page = (uint)PagesDb.NoPage;
            tbFrei1.Page = (uint)PagesDb.NoPage;
            tbFrei2.Page = (uint)PagesDb.NoPage;
            tbFrei3.Page = (uint)PagesDb.NoPage;
            tbAHL.Page = (uint)PagesDb.NoPage;
            tbLANG_v.Page = (uint)PagesDb.NoPage;
            tbLANG_h.Page = (uint)PagesDb.NoPage;
            tbSEKT_LANG.Page = (uint)PagesDb.NoPage;
            tbVOL_C.Page = (uint)PagesDb.NoPage;
            tbLANG_Av.Page = (uint)PagesDb.NoPage;
            tbLANG_Ah.Page = (uint)PagesDb.NoPage;
            tbLANG_A.Page = (uint)PagesDb.NoPage;
            tbLANG_Bv.Page = (uint)PagesDb.NoPage;
            tbLANG_Bh.Page = (uint)PagesDb.NoPage;
            tbLANG_B.Page = (uint)PagesDb.NoPage;
            tbHOHE_A.Page = (uint)PagesDb.NoPage;
            tbHOHE_B.Page = (uint)PagesDb.NoPage;
            tbVOL_A.Page = (uint)PagesDb.NoPage;
            tbVOL_B.Page = (uint)PagesDb.NoPage;
            tbVOL.Page = (uint)PagesDb.NoPage;
            tbRFakt.Page = (uint)PagesDb.NoPage;
            tbRM.Page = (uint)PagesDb.NoPage;
            tbUFakt.Page = (uint)PagesDb.NoPage;
            tbFM.Page = (uint)PagesDb.NoPage;

            // One running tab index over all rows and fields in configuration order, including
            // fields on pages other than the current one. x holds the vertical top of a row and y
            // its height, despite the names.
            int intTabIndex = 0;
            int x = 0;
            int y = 0;
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                // Rows are handled in document order; their Position value, not their order,
                // decides how far down they sit.
                XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                XmlNode node_ebene = node_zeile.SelectSingleNode("Anzeigeebene");
                XmlNode node_position = node_zeile.SelectSingleNode("Position");
                XmlNode node_hoehe = node_zeile.SelectSingleNode("Zeilenhoehe");
                XmlNodeList node_felder = node_zeile.SelectNodes("Feld");
                int intAbstand = 0;

                // Row height is given in per mille of iDefaultHeight. For example, with
                // iDefaultHeight 320 and Zeilenhoehe 100 the result is 32, and fFactorY 1.5 then
                // makes it 48.
                y = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_hoehe.InnerText) / 1000); // ConvertToDouble eingebaut, sonst Absturz da "" -> 0
                // skaliert zur ScreenGröße
                y = (int)(y * Globals.theApp.fFactorY);
                // positioniert untereinander
                x = ((Panel)panelTop).Bottom;

                // flexible Zeilenpositionierung anhand der Zeilenhöhe
                int zeilenhoehe = y;
                // Stacks this row below the panel by adding one height for each position before
                // its own. For Position 3, pos takes the values 1 and 2, and each step adds the
                // height found by the inner loop. Rows at Position 1 and 2 with scaled heights 40
                // and 50 give top = panelTop.Bottom + 90.
                for (int pos = 1; pos < Globals.theApp.ConvertToInt(node_position.InnerText); pos++)
                {
                    // The inner loop keeps overwriting zeilenhoehe, so the last row in document
                    // order whose Position is at most pos wins. If no row matches, the previous
                    // value is added again; on the first step that is this row's own height.
                    for (int zeilen_count = 0; zeilen_count < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; zeilen_count++)
                    {
                        if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[zeilen_count].SelectSingleNode("Position").InnerText) <= pos)
                        {
                            zeilenhoehe = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[zeilen_count].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
                            // skaliert zur ScreenGröße
                            zeilenhoehe = (int)(zeilenhoehe * Globals.theApp.fFactorY);
                        }
                    }
                    // Position der Zeile im Eingabeformular
                    x = x + zeilenhoehe;
                }

                for (int n = 0; n < node_felder.Count; n++)
                {
                    // Both are passed to GetField by ref, so whatever it leaves in them is what
                    // the rest of this pass styles and places. text_box starts as tbPOLTER and
                    // label as null, and a field without a label skips all label handling.
                    TextBoxDb text_box = tbPOLTER;
                    MyLabel label = null;

                    string strField = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[n].SelectSingleNode("Feldname").InnerText;
                    GetField(ref label, ref text_box, strField);

                    // The tab index is assigned even when the row belongs to another page, so tab
                    // order follows configuration order across all pages.
                    text_box.TabIndex = intTabIndex++;

                    // Only rows whose Anzeigeebene equals the current id_Seite are styled and
                    // given bounds. Boxes from other pages keep their existing look and position.
                    if (id_Seite == Globals.theApp.ConvertToInt(node_ebene.InnerText))
                    {
                        if (label != null)
                        {
                            // Faktor der Bildschirmgröße in die Schriftgröße einrechnen
                            float fSchriftgroesse_ueb = Globals.theApp.ConvertToInt(node_felder[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                            // The configured point size is scaled by fFactorFont and then by 0.6;
                            // size 20 with factor 1.0 becomes a 12-point bold font.
                            fSchriftgroesse_ueb = fSchriftgroesse_ueb * 0.6f;
                            label.Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)fSchriftgroesse_ueb, System.Drawing.FontStyle.Bold);
                            // Normal, disabled and pressed colours are set to the same value, so
                            // the heading looks the same in every state.
                            label.ForeColor = label.DisabledForeColor = label.PressedForeColor = ClassAppBase.GetColor(node_felder[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                            label.BackColor = label.FocusedBackColor = label.PressedBackColor = ClassAppBase.GetColor(node_felder[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                            label.Text = node_felder[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                        }

                        // Faktor der Bildschirmgröße in die Schriftgröße einrechnen
                        float fSchriftgroesse_feld = Globals.theApp.ConvertToInt(node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                        fSchriftgroesse_feld = fSchriftgroesse_feld * 0.6f;
                        text_box.Font = new System.Drawing.Font(Globals.theApp.FontGeneral, (float)fSchriftgroesse_feld, System.Drawing.FontStyle.Bold);
                        text_box.ForeColor = text_box.DisabledForeColor = ClassAppBase.GetColor(node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
                        // An empty Hintergrundfarbe leaves the box's current background colour as
                        // it is.
                        if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        {
                            text_box.BackColor = ClassAppBase.GetColor(node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
                        }
                        // Only the exact values links, rechts and mittig change the alignment; any
                        // other text leaves it unchanged.
                        if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                        {
                            if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            {
                                text_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            {
                                text_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            {
                                text_box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                            }
                        }
                        // Only the exact strings True and False are matched, case-sensitively;
                        // other values leave Enabled as it was.
                        if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                        {
                            if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                            {
                                text_box.Enabled = true;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                            {
                                text_box.Enabled = false;
                            }
                        }
                        // Maps the check mode: nein to WithoutCheck, fix to Required, frei to
                        // Optional and einmal to Sum. Empty or unknown values keep the current
                        // FieldTest.
                        if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                        {
                            if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                            {
                                text_box.FieldTest = TestFlags.WithoutCheck;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                            {
                                text_box.FieldTest = TestFlags.Required;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                            {
                                text_box.FieldTest = TestFlags.Optional;
                            }
                            else if (node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                            {
                                text_box.FieldTest = TestFlags.Sum;
                            }
                        }

                        // Feldbreite skaliert
                        int intWidthLabel = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_felder[n].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                        intWidthLabel = (int)(intWidthLabel * Globals.theApp.fFactorX);
                        int intWidthText = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_felder[n].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                        intWidthText = (int)(intWidthText * Globals.theApp.fFactorX);

                        // intAbstand is the running left edge within the row, starting at 0. Each
                        // label is placed first and its input box directly to its right, with no
                        // gap and no wrapping. Every element gets the row's height y.
                        if (label != null)
                        {
                            label.Bounds = new System.Drawing.Rectangle(intAbstand, x, intWidthLabel, y);
                            intAbstand = intAbstand + intWidthLabel;
                        }
                        text_box.Bounds = new System.Drawing.Rectangle(intAbstand, x, intWidthText, y);
                        intAbstand = intAbstand + intWidthText;
                    }

                    // auf beide Bereiche ausdehnen, wo vorher die Eingabefelder nicht angepasst wurden die Koordinaten
                    if (text_box.Page == (uint)PagesDb.NoPage || id_Seite == Globals.theApp.ConvertToInt(node_ebene.InnerText))
                    {
                        // Anzeigeebene 1 to 4 selects Page1 to Page4. Any other value leaves Page
                        // unchanged, so a box first met with such a value stays on NoPage.
                        if (node_ebene.InnerText == "1")
                        {
                            text_box.Page = (uint)PagesDb.Page1;
                        }
                        if (node_ebene.InnerText == "2")
                        {
                            text_box.Page = (uint)PagesDb.Page2;
                        }
                        if (node_ebene.InnerText == "3")
                        {
                            text_box.Page = (uint)PagesDb.Page3;
                        }
                        if (node_ebene.InnerText == "4")
                        {
                            text_box.Page = (uint)PagesDb.Page4;
                        }
                    }
                }
            }
            // Runs after the loop, so it overrides any Aktiv setting for tbWaldort: the box is
            // enabled but read-only.
            tbWaldort.Enabled = true;
            tbWaldort.ReadOnly = true;
            // When tbHA is placed on a page but its percentage box is not, tbHA's AfterInputField
            // is set to null. The same is done for tbGKL below.
            if (tbHA.Page != (uint)PagesDb.NoPage && tbHA_Proz.Page == (uint)PagesDb.NoPage)
            {
                tbHA.AfterInputField = null;
            }
            if (tbGKL.Page != (uint)PagesDb.NoPage && tbGKL_Proz.Page == (uint)PagesDb.NoPage)
            {
                tbGKL.AfterInputField = null;
            }

            // Length-box overrides apply only when iSV_zuerst is SVplane. They depend on the
            // section counts and the lHoeheB values held by formHoehe.
            if (Globals.theApp.iSV_zuerst == (int)MessPlane.SVplane)
            {
                // With front sections and lHoeheBvorne at 0, only the overall front length stays
                // editable (white), and the A and B front boxes are disabled and greyed.
                if (Globals.theApp.formHoehe.sektionen_v > 0 && Globals.theApp.formHoehe.lHoeheBvorne == 0)
                {
                    tbLANG_v.Enabled = true;
                    tbLANG_Av.Enabled = false;
                    tbLANG_Bv.Enabled = false;
                    tbLANG_v.BackColor = System.Drawing.Color.White;
                    tbLANG_Av.BackColor = System.Drawing.Color.LightGray;
                    tbLANG_Bv.BackColor = System.Drawing.Color.LightGray;
                }

                // The rear side follows the same rule as the front when it has sections.
                if (Globals.theApp.formHoehe.sektionen_h > 0 && Globals.theApp.formHoehe.lHoeheBhinten == 0)
                {
                    tbLANG_h.Enabled = true;
                    tbLANG_Ah.Enabled = false;
                    tbLANG_Bh.Enabled = false;
                    tbLANG_h.BackColor = System.Drawing.Color.White;
                    tbLANG_Ah.BackColor = System.Drawing.Color.LightGray;
                    tbLANG_Bh.BackColor = System.Drawing.Color.LightGray;
                }
                // With no rear sections and lHoeheBhinten at 0, all three rear length boxes are
                // disabled and greyed.
                if (Globals.theApp.formHoehe.sektionen_h == 0 && Globals.theApp.formHoehe.lHoeheBhinten == 0)
                {
                    tbLANG_h.Enabled = false;
                    tbLANG_Ah.Enabled = false;
                    tbLANG_Bh.Enabled = false;
                    tbLANG_h.BackColor = System.Drawing.Color.LightGray;
                    tbLANG_Ah.BackColor = System.Drawing.Color.LightGray;
                    tbLANG_Bh.BackColor = System.Drawing.Color.LightGray;
                }

            }
        }
        /// <summary>
        /// Configures the top bar from Oberflaeche/Sektionsvermessung. The date label and battery
        /// bar are first placed at their base positions iLeft1 and iLeft2 and then shifted for each
        /// hidden neighbour, so the end positions depend only on the current settings.
        /// </summary>
        public void Konfig()
        {
            XmlNode node = null;
            node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung");
            XmlNode node_hg_farbe = node.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");
            XmlNode node_top = node.SelectSingleNode("Top-Leiste");
            XmlNode node_top_anz = node_top.SelectSingleNode("Anzeige_Top-Leiste");
            XmlNode node_icon = node_top.SelectSingleNode("Anzeige_Icon");
            XmlNode node_maske = node_top.SelectSingleNode("Anzeige_Maskenname");
            XmlNode node_liste = node_top.SelectSingleNode("Anzeige_Listenname");
            XmlNode node_datum = node_top.SelectSingleNode("Anzeige_Datum");
            XmlNode node_zeit = node_top.SelectSingleNode("Anzeige_Zeit");
            XmlNode node_akku = node_top.SelectSingleNode("Anzeige_Akku");
            XmlNode node_verkleinern = node_top.SelectSingleNode("Anzeige_Minimieren");
            // The value Standard keeps the form's default background colour; any other value is
            // passed to GetColor.
            if (node_hg_farbe.InnerText != "Standard")
            {
                BackColor = ClassAppBase.GetColor(node_hg_farbe.InnerText);
            }
            // Only the value 0 hides the panel; any other value shows it.
            if (node_top_anz.InnerText == "0")
            {
                ((Panel)panelTop).Visible = false;
            }
            else
            {
                ((Panel)panelTop).Visible = true;
            }
            // Hiding the icon moves the header to the left edge. Showing it does not restore the
            // header's earlier Left.
            if (node_icon.InnerText == "0")
            {
                iconForm.Visible = false;
                lbHeader.Left = 0;
            }
            else
            {
                iconForm.Visible = true;
            }
            // Maskenname is evaluated before Listenname, so Listenname 1 makes the header visible
            // again even when Maskenname 0 hid it.
            if (node_maske.InnerText == "0")
            {
                lbHeader.Visible = false;
                bShowHeader = false;
            }
            else
            {
                lbHeader.Visible = true;
                bShowHeader = true;
            }
            if (node_liste.InnerText == "1")
            {
                bShowListenname = true;
                lbHeader.Visible = true;
            }
            else
            {
                bShowListenname = false;
            }
            // Resets both positions to their base values before any shifts are applied below.
            lbDateTime.Left = iLeft1;
            progressBar1.Left = iLeft2;
            // große Auflösung Minimize Button
            if (Globals.theApp.bFullScreen)
            {
                // In full screen only, hiding the minimise button moves the battery bar and the
                // date label right by the button's width. Outside full screen btMin's visibility
                // is not touched here.
                if (node_verkleinern.InnerText == "0")
                {
                    btMin.Visible = false;
                    progressBar1.Left= progressBar1.Left+btMin.Width;
                    lbDateTime.Left = lbDateTime.Left + btMin.Width;
                }
                else
                {
                    btMin.Visible = true;
                }
                
            }
            // Hiding the battery bar right-aligns the date label with a 10-pixel scaled margin
            // when btMin is also hidden; for example, iWidth 480, label width 100 and fFactorX 1.0
            // give Left 370. Otherwise the label moves right by the bar's width.
            if (node_akku.InnerText == "0")
            {
                progressBar1.Visible = false;
                if (btMin.Visible == false)
                    lbDateTime.Left = Globals.theApp.iWidth - lbDateTime.Width - (int)(10 * Globals.theApp.fFactorX);
                else
                    lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
            }
            else
            {
                progressBar1.Visible = true;
            }
            // Date adds 2 and time adds 1, so 3 means both, 2 date only, 1 time only, and 0 hides
            // the label.
            iDateTimeVisible = 0;
            if (node_datum.InnerText == "1")
            {
                iDateTimeVisible = iDateTimeVisible + 2;
            }
            if (node_zeit.InnerText == "1")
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
            // The header stretches up to the date label. If the date label is hidden, it stretches
            // to the battery bar's Left, even when the battery bar is hidden.
            if (lbDateTime.Visible) { lbHeader.Width = lbDateTime.Left - lbHeader.Left; }
            else { lbHeader.Width = progressBar1.Left - lbHeader.Left; }
        }

        void btVorbel_Click(object sender, EventArgs e)
        {
            // Unlike btEtc_Click, this handler also stores the keyboard in the Keyboard property.
            SetKeyboard(Keyboards.keyb_hoehebervorbel);
            Keyboard = Keyboards.keyb_hoehebervorbel;
        }
        void btEtc_Click(object sender, EventArgs e)
        {
            SetKeyboard(Keyboards.keyb_hoeheberetc);
        }
        void btWaldort_Click(object sender, EventArgs e)
        {
            // Both forest-location buttons set WOWahl to 3 before switching. Creating a new one
            // also resets id_Waldort to -1.
            Globals.theApp.WOWahl = 3;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }
        void btWoNeu_Click(object sender, EventArgs e)
        {
            Globals.theApp.WOWahl = 3;
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
        }
        /// <summary>
        /// Finds the tcHS entry that matches the current HS_HAUPT value and has type 2; if several
        /// match the last one wins, and if none match index 0 is used. From that entry's group it
        /// rebuilds the class lists for the keyboards.
        /// </summary>
        private void ChangeHSGruppe()
        {
            int iHS_Index = 0;
            byte bGruppe;
            for (int i = 0; i < Globals.tcHS.Length; i++)
            {
                if (Globals.tcHS[i].Trim() == Field("HS_HAUPT").GetNoSpacesValue() && Globals.iHS_Type[i] == 2)
                {
                    iHS_Index = i;
                }
            }
            bGruppe = Globals.iHS_Gruppe[iHS_Index];
            m_bGruppe = bGruppe;
            int iGKL_KB_Index = 0;
            // For each i, slot i is blanked to three spaces and each matching class is copied to
            // the next compacted slot, which is never above i. Later blanking therefore never
            // erases copied entries. For example, tcGKL [A,B,C] with Sagholz flags [0,1,1] gives
            // [B,C,"   "]. tcGKL_KB is indexed up to tcGKL.Length, while tcGKL_Haupt writes are
            // bounded by its own length.
            for (int i = 0; i < Globals.tcGKL.Length; i++)
            {
                if (i < Globals.tcGKL_Haupt.Length) { Globals.tcGKL_Haupt[i] = "   "; }
                Globals.tcGKL_KB[i] = "   ";
                if (bGruppe == (byte)Hoehegruppe.Sagholz && Globals.iGKL_S[i] == 1)
                {
                    if (iGKL_KB_Index < Globals.tcGKL_Haupt.Length) { Globals.tcGKL_Haupt[iGKL_KB_Index] = Globals.tcGKL[i]; }
                    Globals.tcGKL_KB[iGKL_KB_Index++] = Globals.tcGKL[i];
                }
                if (bGruppe == (byte)Hoehegruppe.LaubDickung && Globals.iGKL_LAS[i] == 1)
                {
                    if (iGKL_KB_Index < Globals.tcGKL_Haupt.Length) { Globals.tcGKL_Haupt[iGKL_KB_Index] = Globals.tcGKL[i]; }
                    Globals.tcGKL_KB[iGKL_KB_Index++] = Globals.tcGKL[i];
                }
            }
            // Both keyboards are refilled only after the arrays above are rebuilt, so they show
            // the new group's classes.
            Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_hoeheber, this);
        }
        void btVorbelegUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Vorbel = -1;
            Globals.theApp.SwitchToForm("FormSelVorbel", 3);
        }
        void btAutoEinAus_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            long? lVal = Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal;
            // The toggle sets 1 only when the stored value is exactly 0 and not null. A null value
            // or any non-zero value becomes 0.
            if ((lVal.GetValueOrDefault() == 0L) & (lVal != null))
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            }
            else
            {
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            }
            Globals.theApp.dsKopfdaten.SaveDs();
            // The saved value is read back, and the XML option Auto-VB is set from it to 1 or 0,
            // so the dataset and the configuration file match.
            long? lVal2 = Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal;
            if ((lVal2.GetValueOrDefault() == 1L) & (lVal2 != null))
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            }
            else
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            }
            Globals.SaveXml();
            Focus();
            ShowFocused(true);
            
            // Both keyboards that show the Auto-VB state are refreshed after the change.
            Globals.theApp.FillAutoVb(Keyboards.keyb_hoeheber, this);
            Globals.theApp.FillAutoVb(Keyboards.keyb_hoeheberetc, this);
        }

        /// <summary>
        /// Switches into favourites-editing mode. The favourite boxes are moved off-screen to -1000
        /// and cleared, the prompt label is shown on top, and focus goes to tbFav with the
        /// favourites keyboard. Automatic moving to the next empty field and to the next plane is
        /// turned off. bFavoriten makes btDel_Click reset favourites as well.
        /// </summary>
        private void btFavoriten_Click(object sender, EventArgs e)
        {
            bFavoriten = true;
            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();
            tbHA_Fav.SetValue(null);
            tbHS_Fav.SetValue(null);
            tbGKL_Fav.SetValue(null);
            tbFav.Keyboard = Keyboards.keyb_hoeheberfav;
            SetNextEmptyField = false;
            CentralField = tbFav;
            CentralField.Focus();
            ShowPage();
            AutoNextPlane = false;
        }
        // Timer für die GPS-Ermittlung, da es Probleme mit der Geschwindigkeit bei der Ermittlung gab
        private void timerGps_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot: it disables itself before returning focus to the field that
            // was active before the GPS request.
            timerGps.Enabled = false;
            field_before_gps.Focus();
        }

        void btLosUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Los = -1;
            Globals.theApp.SwitchToForm("FormSelLos");
        }
        void btPolterUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Polter = -1;
            // Passes the current LOS value, with spaces removed, to the polter selection form so
            // it can list that lot's polters.
            Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
            Globals.theApp.SwitchToForm("FormSelPolter");
        }

        private void btFavHaDel_Click(object sender, EventArgs e)
        {
            // Only a Yes result from the dialog removes anything. The Hoehe_HA node is removed if
            // it exists, and the configuration is saved whenever a Favoriten node exists, even if
            // nothing was removed. The keyboard is refilled with Favorites4.Hoehe_Gkl here, as in
            // the HS and Gkl handlers below.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA"));
                        Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        private void btFavHsDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS"));
                        Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }

        private void btFavGklDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl"));
                        Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        protected override void btDel_Click(object sender, EventArgs e)
        {
            // The base delete always runs first. Only in favourites mode, and after confirmation,
            // are all three favourite nodes removed and the configuration saved once.
            base.btDel_Click(sender, e);
            if (bFavoriten)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA"));
                            Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS"));
                            Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl"));
                            Globals.theApp.FillFav((int)Favorites4.Hoehe_Gkl, Keyboards.keyb_hoeheberfav, this);
                        }
                        Globals.SaveXml();
                    }
                }
            }
        }
    }
}
