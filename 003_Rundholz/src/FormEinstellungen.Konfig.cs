/*
 * Sizes and positions every control of a settings form inside the area below panelTop, using the
 * height `Globals.theApp.iKopfFeldHoehe` as the row unit and `fFactorX`/`fFactorY` as scale
 * factors. When `Hilf` is 17 it first reads, and if needed extends, the in-memory XML
 * configuration for a download filter. That step decides which row the date-range and list fields
 * occupy, their tab order, which box gets the initial focus, and which boxes are set to page
 * 32768. The rest is pure geometry, and much of it branches on the app's horizontal or vertical
 * orientation. Several control groups are given the same rows, so their rectangles overlap.
 * Because positions chain through `.Right` and `.Left` of controls already placed, the order of
 * the assignments matters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;
using System.Data.SqlClient;

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb
    {

        /// <summary>
        /// Konfig runs in two phases. An optional XML phase fills the local row positions
        /// `iDatumPos` and `iListeBisPos`, and the layout phase below then reads them, so the XML
        /// phase must come first. Each control's Bounds is rebuilt from scratch on every call, so
        /// calling it again after the panel width or orientation changes simply recomputes
        /// everything. Nothing is returned; all results are written into controls and, for `Hilf`
        /// 17, into `Globals.doc`.
        /// </summary>
        private void Konfig()
        {
            // Both positions are one-based row numbers taken from the order of the Feld entries,
            // where 0 means the field was not found. A 0 is still used later as a row multiplier,
            // so an absent field lands on the top row at panelTop.Bottom.
            Int32 iListeBisPos = 0;
            Int32 iDatumPos = 0;
            // Only `Hilf` value 17 reads the Download-Filter configuration. For any other value
            // both positions stay 0, and the labels keep whatever text they already had.
            if (Hilf == 17)
            {
                // The path Oberflaeche/Kopfdaten must already exist under `Globals.node_konfig`,
                // because either SelectSingleNode returning null would make the chained call or
                // the later AppendChild throw a NullReferenceException.
                XmlNode xn_komp = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten");

                XmlNode xn_list = xn_komp.SelectSingleNode("Download-Filter");
                // A missing Download-Filter element is created empty in `Globals.doc` and appended
                // to Kopfdaten. This changes the shared document in memory only; nothing here
                // writes it back to disk.
                if (xn_list == null)
                {
                    XmlElement xe_elem = Globals.doc.CreateElement("Download-Filter");
                    xn_komp.AppendChild(xe_elem);
                }
                // The node is selected again so that `xn_list` points at the element whether it
                // was found at first or created just above.
                xn_list = xn_komp.SelectSingleNode("Download-Filter");
                // A missing Maskenname child is added with the default text "Download-Filter", so
                // the header label below always has a value to show.
                if (xn_list.SelectSingleNode("Maskenname") == null)
                {
                    XmlElement xe_elem = Globals.doc.CreateElement("Maskenname");
                    xe_elem.InnerText = "Download-Filter";
                    xn_list.AppendChild(xe_elem);
                }
                XmlNode xn_maske = xn_list.SelectSingleNode("Maskenname");
                lbHeader.Text = xn_maske.InnerText;

                // An empty field list is given one Feld whose Feldname is DATUM. With the default
                // configuration the date range therefore sits on row 1 and receives the first
                // focus.
                XmlNodeList liste_felder = xn_list.SelectNodes("Feld");
                if (liste_felder.Count == 0)
                {
                    XmlElement xe_elem = Globals.doc.CreateElement("Feld");
                    xn_list.AppendChild(xe_elem);
                    xe_elem = Globals.doc.CreateElement("Feldname");
                    xe_elem.InnerText = "DATUM";
                    // The list was empty before the append, so index 0 is exactly the Feld element
                    // just created.
                    xn_list.SelectNodes("Feld")[0].AppendChild(xe_elem);
                    liste_felder = xn_list.SelectNodes("Feld");
                }

                // Each Feld index i reserves two tab stops, i*2 and i*2+1. For example, the order
                // [LISTE2, DATUM] gives iListeBisPos 1 and iDatumPos 2. tbLISTE2 gets TabIndex 0,
                // tbDATUM_VON 2 and tbDATUM_BIS 3, and tbLISTE2 becomes dfFocus. If a name appears
                // twice, the later entry wins for position and tab order.
                for (Int32 i = 0; i < liste_felder.Count; i++)
                {
                    // Every Feld must have a Feldname child; otherwise SelectSingleNode returns
                    // null and reading InnerText throws.
                    if (liste_felder[i].SelectSingleNode("Feldname").InnerText == "DATUM")
                    {
                        iDatumPos = i + 1;
                        tbDATUM_VON.TabIndex = (short)(i * 2);
                        tbDATUM_BIS.TabIndex = (short)(i * 2 + 1);
                        // dfFocus is set only for the field at index 0. When neither DATUM nor
                        // LISTE2 is first, dfFocus keeps its previous value.
                        if (i == 0)
                            dfFocus = tbDATUM_VON;

                    }
                    if (liste_felder[i].SelectSingleNode("Feldname").InnerText == "LISTE2")
                    {
                        // LISTE2 occupies a single box, so it uses only the even tab slot i*2.
                        // Slot i*2+1 stays unused for it.
                        iListeBisPos = i + 1;
                        tbLISTE2.TabIndex = (short)(i * 2);
                        if (i == 0)
                            dfFocus = tbLISTE2;
                    }
                }
                //sublisten unsichtbar machen falls sie nicht verwendet werden
                if (iDatumPos == 0)
                {
                    // Only the text boxes receive page 32768; lbDATUM_VON, lbDATUM_BIS and
                    // lbLISTE2 are not changed here.
                    tbDATUM_VON.Page = 32768;
                    tbDATUM_BIS.Page = 32768;
                }
                if (iListeBisPos == 0)
                {
                    tbLISTE2.Page = 32768;
                }
                // The captions come from a separate list in the app object, not from the
                // Download-Filter node, and are looked up by the same Feldname values.
                XmlNode xn_list_kopf = Globals.theApp.node_kopfdaten_liste;

                // All Kopf/Seite/Feld entries are scanned without stopping early, so when DATUM or
                // LISTE2 occurs several times the last occurrence sets the caption. A matching
                // Feld without an UeberText child makes the InnerText access throw.
                for (Int32 l = 0; l < xn_list_kopf.SelectNodes("Kopf").Count; l++)
                {
                    XmlNode xn_list_kopf2 = xn_list_kopf.SelectNodes("Kopf")[l];
                    for (Int32 i = 0; i < xn_list_kopf2.SelectNodes("Seite").Count; i++)
                    {
                        XmlNode xn_list_kopf3 = xn_list_kopf2.SelectNodes("Seite")[i];
                        XmlNodeList xnl_felder = xn_list_kopf3.SelectNodes("Feld");
                        for (Int32 x = 0; x < xnl_felder.Count; x++)
                        {
                            // The long chained expression re-runs SelectNodes on every test and
                            // selects the same node as `xnl_felder[x]`.
                            if (xn_list_kopf.SelectNodes("Kopf")[l].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText == "DATUM")
                            {
                                lbDATUM_VON.Text = xn_list_kopf.SelectNodes("Kopf")[l].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("UeberText").InnerText;
                            }
                            if (xn_list_kopf.SelectNodes("Kopf")[l].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("Feldname").InnerText == "LISTE2")
                            {
                                lbLISTE2.Text = xn_list_kopf.SelectNodes("Kopf")[l].SelectNodes("Seite")[i].SelectNodes("Feld")[x].SelectSingleNode("UeberText").InnerText;
                            }
                        }
                    }
                }
            }
            // The value is truncated, not rounded. With fFactorY 1.5, for example, 5.0 * 1.5 = 7.5
            // gives 7 pixels. It serves as a small vertical overlap between the status and
            // product-key rows.
            Int32 iHalberAbstand = (Int32)(5.0 * Globals.theApp.fFactorY);
            // Row n of the panel starts at panelTop.Bottom + n * iKopfFeldHoehe. These
            // license-related controls fill rows 0 to 5 at full width, except the first label,
            // which takes half.
            lbSerial.Bounds = new Rectangle(0, panelTop.Bottom, (panelTop.Width / 2), Globals.theApp.iKopfFeldHoehe);
            tbSerial.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            lbHardware.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbHardware.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

            lbPRODUCTKEY.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbPRODUCTKEY.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

            // lbStatus has a fixed width of 1000 that is not scaled by fFactorX. It is shortened
            // by the half gap, and the next label starts iHalberAbstand above row 7, so the two
            // sit in one row but at different heights.
            lbStatus.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, 1000, Globals.theApp.iKopfFeldHoehe - iHalberAbstand);
            lbPRODUCTKEYGEO.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6 - iHalberAbstand, panelTop.Width, Globals.theApp.iKopfFeldHoehe - iHalberAbstand);

            // The box is pulled up by two gaps so that it begins exactly where lbPRODUCTKEYGEO
            // ends. That label's top is row 6 minus one gap and its height is one row minus one
            // gap, which puts its bottom at row 7 minus two gaps.
            tbPRODUCTKEYGEO.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 7 - iHalberAbstand - iHalberAbstand, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

            // The button is right-aligned with a scaled margin of 5. With fFactorX 1 and a panel
            // 480 wide, x = 275 and the width is 200, so it ends at 475. The +1 on y and the -2 on
            // height leave one pixel free above and below inside row 0.
            btDeaktivieren.Bounds = new Rectangle(panelTop.Width - (int)(205 * Globals.theApp.fFactorX), panelTop.Bottom + 1, (int)(200 * Globals.theApp.fFactorX), Globals.theApp.iKopfFeldHoehe - 2);
            // The caption comes from the configuration through GetKonfigString under the
            // Einstellungen section, with "Lizenz entfernen" as the key text passed in.
            btDeaktivieren.Text = Globals.theApp.GetKonfigString("Einstellungen", "Lizenz entfernen");

            // In horizontal orientation the left column uses Width/10 for labels, Width/8 for
            // boxes and Width/25 for the short "bis" labels. With Width 800 those are 80, 100 and
            // 32, so a von-bis row ends at 312. Each control starts at the previous one's Right,
            // so widths accumulate left to right.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Horizontal)
            {
                lbLOS.Bounds = new Rectangle(0, panelTop.Bottom, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbLOS.Bounds = new Rectangle(lbLOS.Right, panelTop.Bottom, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbPOLTER_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_VON.Bounds = new Rectangle(lbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbPOLTER_BIS.Bounds = new Rectangle(tbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_BIS.Bounds = new Rectangle(lbPOLTER_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbHNR_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbHNR_VON.Bounds = new Rectangle(lbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbHNR_BIS.Bounds = new Rectangle(tbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbHNR_BIS.Bounds = new Rectangle(lbHNR_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbLAENGE_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_VON.Bounds = new Rectangle(lbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_BIS.Bounds = new Rectangle(tbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_BIS.Bounds = new Rectangle(lbLAENGE_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                // The second column of the filter fields starts at exactly half the panel width,
                // independent of how wide the left column became.
                lbHA.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbHA.Bounds = new Rectangle(lbHA.Right, panelTop.Bottom, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);

                lbHS.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbHS.Bounds = new Rectangle(lbHS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);

                lbGKL.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbGKL.Bounds = new Rectangle(lbGKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);

                lbSTKL.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbSTKL.Bounds = new Rectangle(lbSTKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 15, Globals.theApp.iKopfFeldHoehe);

                // The box width is tbLAENGE_BIS.Right minus tbLAENGE_VON.Left. Because lbWaldort
                // is as wide as lbLAENGE_VON, the box starts and ends in line with the whole Länge
                // von-bis group on the row above.
                lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, tbLAENGE_BIS.Right - tbLAENGE_VON.Left, Globals.theApp.iKopfFeldHoehe);

                // The integer division happens before the multiplication. With Width 805,
                // Width/10*2 = 160 and Width/10*8 = 640, so label plus box never exceed the panel.
                // The row comes from the XML position, and 0 puts the controls on row 0.
                lbLISTE2.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iListeBisPos, panelTop.Width / 10 * 2, Globals.theApp.iKopfFeldHoehe);
                tbLISTE2.Bounds = new Rectangle(lbLISTE2.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iListeBisPos, panelTop.Width / 10 * 8, Globals.theApp.iKopfFeldHoehe);

                // The row comes from the position of DATUM in the Feld list. Both the XML phase
                // and these four controls must be kept in step if the field set changes.
                lbDATUM_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 10 * 2, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_VON.Bounds = new Rectangle(lbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
                lbDATUM_BIS.Bounds = new Rectangle(tbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 25, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_BIS.Bounds = new Rectangle(lbDATUM_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
            }
            else
            {
                // In vertical orientation the fractions are wider: Width/6 for labels, Width/5 for
                // boxes and Width/20 for "bis" labels. With Width 480 those are 80, 96 and 24, so
                // a von-bis row ends at 296.
                lbLOS.Bounds = new Rectangle(0, panelTop.Bottom, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbLOS.Bounds = new Rectangle(lbLOS.Right, panelTop.Bottom, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);

                lbPOLTER_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_VON.Bounds = new Rectangle(lbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbPOLTER_BIS.Bounds = new Rectangle(tbPOLTER_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbPOLTER_BIS.Bounds = new Rectangle(lbPOLTER_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);

                lbHNR_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHNR_VON.Bounds = new Rectangle(lbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbHNR_BIS.Bounds = new Rectangle(tbHNR_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbHNR_BIS.Bounds = new Rectangle(lbHNR_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);

                lbLAENGE_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_VON.Bounds = new Rectangle(lbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                lbLAENGE_BIS.Bounds = new Rectangle(tbLAENGE_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbLAENGE_BIS.Bounds = new Rectangle(lbLAENGE_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);

                // The second column starts after the Polter von-bis group plus a Width/15 gap.
                // With Width 480 that is 296 + 32 = 328; the label then ends at 408 and the box at
                // 468, which stays inside the panel.
                lbHA.Bounds = new Rectangle(tbPOLTER_BIS.Right + ((panelTop.Width / 15)), panelTop.Bottom, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHA.Bounds = new Rectangle(lbHA.Right, panelTop.Bottom, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbHS.Bounds = new Rectangle(tbPOLTER_BIS.Right + ((panelTop.Width / 15)), panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbHS.Bounds = new Rectangle(lbHS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbGKL.Bounds = new Rectangle(tbPOLTER_BIS.Right + ((panelTop.Width / 15)), panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbGKL.Bounds = new Rectangle(lbGKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                lbSTKL.Bounds = new Rectangle(tbPOLTER_BIS.Right + ((panelTop.Width / 15)), panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbSTKL.Bounds = new Rectangle(lbSTKL.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);

                // The same width rule as in the horizontal branch lines the Waldort box up with
                // the Länge von-bis group.
                lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 6, Globals.theApp.iKopfFeldHoehe);
                tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, tbLAENGE_BIS.Right - tbLAENGE_VON.Left, Globals.theApp.iKopfFeldHoehe);

                // Width/4*3 is also computed by integer division first, so label and box together
                // stay within the panel width.
                lbLISTE2.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iListeBisPos, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                tbLISTE2.Bounds = new Rectangle(lbLISTE2.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iListeBisPos, panelTop.Width / 4 * 3, Globals.theApp.iKopfFeldHoehe);

                // In vertical orientation the date label and date boxes get a quarter of the width
                // each, and only the "bis" label is narrow at Width/20.
                lbDATUM_VON.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_VON.Bounds = new Rectangle(lbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
                lbDATUM_BIS.Bounds = new Rectangle(tbDATUM_VON.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 20, Globals.theApp.iKopfFeldHoehe);
                tbDATUM_BIS.Bounds = new Rectangle(lbDATUM_BIS.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * iDatumPos, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);

            }

            // This second orientation branch lays out the Umbuch group, which reuses rows 0 to 5
            // of the same panel.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Horizontal)
            {

                // This value is rounded, unlike the truncated one above. With fFactorY 1, 5.5 +
                // 0.5 = 6. All rows after the heading move up by this gap, because the heading
                // label is shortened by the same amount.
                iHalberAbstand = (Int32)((5.5 * Globals.theApp.fFactorY) + 0.5);
                //Umbuchung Button links=A Bereichsüberschrift, rechts= B1 Inhalt 
                lbUmbuchBereich.Bounds = new Rectangle(0, panelTop.Bottom, (Int32)(panelTop.Width / 2.0f), Globals.theApp.iKopfFeldHoehe - iHalberAbstand);

                // Widths are fractions of the panel, each truncated on its own. The left group's
                // four widths, 0.1 + 0.12 + 0.1 + 0.12, add up to about 0.44 of the width, which
                // keeps it clear of the right group starting at 0.5.
                lbUmbuchHnrVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrVon.Bounds = new Rectangle(lbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchHnrBis.Bounds = new Rectangle(tbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrBis.Bounds = new Rectangle(lbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchLosVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosVon.Bounds = new Rectangle(lbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // This box is placed at tbUmbuchHnrBis.Left rather than at its own label's Right,
                // so the Polter box lines up under the Hnr-bis box in the row above.
                tbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchHnrBis.Left, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);

                // The right group starts at half the panel width. Its widths 0.1 + 0.06 + 0.1 +
                // 0.06 end at about 0.82 of the width.
                lbUmbuchKalVon.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalVon.Bounds = new Rectangle(lbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzVon.Bounds = new Rectangle(tbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzVon.Bounds = new Rectangle(lbUmbuchNutzVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe - iHalberAbstand, (Int32)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchFrei1Von.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Von.Bounds = new Rectangle(lbUmbuchFrei1Von.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2 - iHalberAbstand, (Int32)(panelTop.Width * 0.22), Globals.theApp.iKopfFeldHoehe);

                // The second heading starts at row 3 minus one gap and is one gap shorter. That
                // places its bottom at row 4 minus two gaps.
                lbAendernAuf.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3 - iHalberAbstand, (Int32)(panelTop.Width / 2.0f), Globals.theApp.iKopfFeldHoehe - iHalberAbstand);
                // Doubling the gap makes rows 4 and 5 start exactly at the bottom of lbAendernAuf,
                // because its bottom is at row 4 minus two of the earlier gaps.
                iHalberAbstand = iHalberAbstand * 2;

                lbUmbuchLosBis.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosBis.Bounds = new Rectangle(lbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // Like the von row, the Polter-bis box aligns with tbUmbuchHnrBis.Left instead of
                // following lbUmbuchPolterBis.
                tbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchHnrBis.Left, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.12), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchKalBis.Bounds = new Rectangle(panelTop.Width / 2, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalBis.Bounds = new Rectangle(lbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzBis.Bounds = new Rectangle(tbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzBis.Bounds = new Rectangle(lbUmbuchNutzBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4 - iHalberAbstand, (Int32)(panelTop.Width * 0.06), Globals.theApp.iKopfFeldHoehe);

                // Frei1 bis moves down to row 5 because row 4 on the right side is already taken
                // by the Kal and Nutz bis fields.
                lbUmbuchFrei1Bis.Bounds = new Rectangle((Int32)(panelTop.Width * 0.5), panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Bis.Bounds = new Rectangle(lbUmbuchFrei1Bis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5 - iHalberAbstand, (Int32)(panelTop.Width * 0.22), Globals.theApp.iKopfFeldHoehe);

                // For `Hilf` 4 or 6, Waldort is moved from the filter layout into the free left
                // half of row 5. The box ends at tbUmbuchPolterBis.Right, about 0.44 of the width,
                // which stays clear of Frei1 bis at 0.5. This must run after the filter layout,
                // which it overrides.
                if ((Hilf == 4) || (Hilf == 6))
                {
                    lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5 - iHalberAbstand, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                    tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5 - iHalberAbstand, tbUmbuchPolterBis.Right - lbWaldort.Right, Globals.theApp.iKopfFeldHoehe);
                }
            }
            else
            {
                //Umbuchung Button links=A Bereichsüberschrift, rechts= B1 Inhalt 
                lbUmbuchBereich.Bounds = new Rectangle(0, panelTop.Bottom, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

                // In vertical orientation the heading takes a full row, so no gap is subtracted.
                // The left group uses 0.1 + 0.19 + 0.1 + 0.19, which ends at about 0.58 of the
                // width.
                lbUmbuchHnrVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrVon.Bounds = new Rectangle(lbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchHnrBis.Bounds = new Rectangle(tbUmbuchHnrVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchHnrBis.Bounds = new Rectangle(lbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchLosVon.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosVon.Bounds = new Rectangle(lbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterVon.Bounds = new Rectangle(tbUmbuchLosVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                // Unlike the horizontal branch, this Polter box simply follows its own label.
                tbUmbuchPolterVon.Bounds = new Rectangle(lbUmbuchPolterVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);

                // The right group starts where the Hnr-bis box ends. Its widths 0.1 + 0.11 + 0.1 +
                // 0.11 take the remaining 0.42 of the width, up to the right edge apart from
                // truncation.
                lbUmbuchKalVon.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalVon.Bounds = new Rectangle(lbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzVon.Bounds = new Rectangle(tbUmbuchKalVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzVon.Bounds = new Rectangle(lbUmbuchNutzVon.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, (Int32)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);

                // Frei1 von uses 0.1 + 0.32, which also fills the remaining 0.42 of the width on
                // row 2.
                lbUmbuchFrei1Von.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Von.Bounds = new Rectangle(lbUmbuchFrei1Von.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, (Int32)(panelTop.Width * 0.32), Globals.theApp.iKopfFeldHoehe);

                // The second heading spans the full width of row 3, so the bis fields below start
                // cleanly on row 4.
                lbAendernAuf.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

                lbUmbuchLosBis.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchLosBis.Bounds = new Rectangle(lbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchPolterBis.Bounds = new Rectangle(tbUmbuchLosBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchPolterBis.Bounds = new Rectangle(lbUmbuchPolterBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.19), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchKalBis.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchKalBis.Bounds = new Rectangle(lbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);
                lbUmbuchNutzBis.Bounds = new Rectangle(tbUmbuchKalBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchNutzBis.Bounds = new Rectangle(lbUmbuchNutzBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, (Int32)(panelTop.Width * 0.11), Globals.theApp.iKopfFeldHoehe);

                lbUmbuchFrei1Bis.Bounds = new Rectangle(tbUmbuchHnrBis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                tbUmbuchFrei1Bis.Bounds = new Rectangle(lbUmbuchFrei1Bis.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (Int32)(panelTop.Width * 0.33), Globals.theApp.iKopfFeldHoehe);

                // This mirrors the horizontal case: Waldort moves to row 5 and its box ends at
                // tbUmbuchPolterBis.Right. It also overrides the filter position set earlier.
                if ((Hilf == 4) || (Hilf == 6))
                {
                    lbWaldort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, (Int32)(panelTop.Width * 0.1), Globals.theApp.iKopfFeldHoehe);
                    tbWaldort.Bounds = new Rectangle(lbWaldort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, tbUmbuchPolterBis.Right - lbWaldort.Right, Globals.theApp.iKopfFeldHoehe);
                }
            } //end if hoch/quer

            // Five full-width single-line boxes fill rows 1 to 5 and leave row 0 free.
            tbZeile1.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile2.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile3.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile4.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width, Globals.theApp.iKopfFeldHoehe);
            tbZeile5.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width, Globals.theApp.iKopfFeldHoehe);

            // The check box is one row plus 5 pixels wide, and its actual box is drawn as a square
            // one row high.
            lbZuAbAktiv.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 1, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            chbZuAbAktiv.Bounds = new Rectangle(lbZuAbAktiv.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 1, Globals.theApp.iKopfFeldHoehe + 5, Globals.theApp.iKopfFeldHoehe);
            chbZuAbAktiv.CheckBoxSize = new Size(Globals.theApp.iKopfFeldHoehe, Globals.theApp.iKopfFeldHoehe);
            lbZuAbNummer.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            tbZuAbNummer.Bounds = new Rectangle(lbZuAbNummer.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
            lbZuAbName.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            // The box starts at lbZuAbAktiv.Right, which equals Width/5 like lbZuAbName's width,
            // and stretches to the panel's right edge.
            tbZuAbName.Bounds = new Rectangle(lbZuAbAktiv.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width - lbZuAbAktiv.Right, Globals.theApp.iKopfFeldHoehe);
            lbZuAbWert.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
            // The sign box has a fixed, square-ish width of one row plus 5 pixels. The value and
            // calculation boxes below then chain off its Right.
            tbZuAbVorzeichen.Bounds = new Rectangle(lbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, Globals.theApp.iKopfFeldHoehe + 5, Globals.theApp.iKopfFeldHoehe);
            // The horizontal layout uses narrower value and calculation boxes (Width/10 and
            // Width/8). The vertical one uses Width/5 and Width/4.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Horizontal)
            {
                tbZuAbWert.Bounds = new Rectangle(tbZuAbVorzeichen.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 10, Globals.theApp.iKopfFeldHoehe);
                tbZuAbBerechnung.Bounds = new Rectangle(tbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 8, Globals.theApp.iKopfFeldHoehe);
            }
            else
            {
                tbZuAbWert.Bounds = new Rectangle(tbZuAbVorzeichen.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 5, Globals.theApp.iKopfFeldHoehe);
                tbZuAbBerechnung.Bounds = new Rectangle(tbZuAbWert.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            }
            // These three boxes share a light gray background, which sets them apart from the
            // other entry fields in the group.
            tbZuAbNummer.BackColor = Color.LightGray;
            tbZuAbVorzeichen.BackColor = Color.LightGray;
            tbZuAbBerechnung.BackColor = Color.LightGray;

            // Each row pairs a quarter-width label with a box that fills the rest of the row,
            // since the box width is Width minus the label's Right.
            lbAusdruckDrucker.Bounds = new Rectangle(0, panelTop.Bottom, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckDrucker.Bounds = new Rectangle(lbAusdruckDrucker.Right, panelTop.Bottom, panelTop.Width - lbAusdruckDrucker.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckPfad.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckPfad.Bounds = new Rectangle(lbAusdruckPfad.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe, panelTop.Width - lbAusdruckPfad.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckPort.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckPort.Bounds = new Rectangle(lbAusdruckPort.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 2, panelTop.Width - lbAusdruckPort.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckBaud.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckBaud.Bounds = new Rectangle(lbAusdruckBaud.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 3, panelTop.Width - lbAusdruckBaud.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckAnzeige.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckAnzeige.Bounds = new Rectangle(lbAusdruckAnzeige.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 4, panelTop.Width - lbAusdruckAnzeige.Right, Globals.theApp.iKopfFeldHoehe);
            lbAusdruckVariante.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            tbAusdruckVariante.Bounds = new Rectangle(lbAusdruckVariante.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 5, panelTop.Width - lbAusdruckVariante.Right, Globals.theApp.iKopfFeldHoehe);

            // Only the Polterdaten label changes with orientation: it is a quarter of the width
            // when horizontal and half when vertical.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Horizontal)
            {
                lbAusdruckPolterdaten.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width / 4, Globals.theApp.iKopfFeldHoehe);
            }
            else
            {
                lbAusdruckPolterdaten.Bounds = new Rectangle(0, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width / 2, Globals.theApp.iKopfFeldHoehe);
            }
            // The box always runs from the label's right edge to the panel edge, so in vertical
            // orientation it gets the remaining half.
            tbAusdruckPolterdaten.Bounds = new Rectangle(lbAusdruckPolterdaten.Right, panelTop.Bottom + Globals.theApp.iKopfFeldHoehe * 6, panelTop.Width - lbAusdruckPolterdaten.Right, Globals.theApp.iKopfFeldHoehe);
        } //Konfig
    }
}
