/*
 * Updates the on-screen keyboard and the visibility of input rows each time a page of the timber
 * entry form is shown. After the base page setup, keys that mirror the active field's caption get
 * that caption, and for the fields LOS, POLTER and NF they also get a field-specific control name.
 * Then the XML input-row layout is read. Rows from other pages that sit at a position left empty
 * on the current page are shown or hidden, depending on whether they end above the keyboard.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.Xml;
using Sense;
using GeoViewer;
using Resco.Controls.OutlookControls;


namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
        #region ShowPageEx
        public override void ShowPageEx(ClassKeyboard keyb)
        {
            base.ShowPageEx(keyb);

            // In favourites mode, keys and rows stay exactly as the base call left them.
            if (bFavoriten == true)
                return;

            for (int i = 0; i < keyb.keys.Length; i++)
            {
                // Keys with Jump "Feldname" act as a caption display for whichever field currently
                // has focus.
                if (keyb.keys[i].Jump == "Feldname")
                {
                    if (ActField.Label != null)
                    {
                        keyb.keys[i].Text1 = ActField.Label.Text;
                        keyb.keys[i].Text2 = ActField.Label.Text;

                        // Captions usually end in a colon, so "Los:" becomes "Los" on the key. The
                        // length check keeps an empty caption from being indexed at -1.
                        if (keyb.keys[i].Text1.Length > 0 && keyb.keys[i].Text1[keyb.keys[i].Text1.Length - 1] == ':')
                            keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(keyb.keys[i].Text1.Length - 1, 1);
                        if (keyb.keys[i].Text2.Length > 0 && keyb.keys[i].Text2[keyb.keys[i].Text2.Length - 1] == ':')
                            keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(keyb.keys[i].Text2.Length - 1, 1);
                    }                    

                    // These checks run even when the label is null. For fields other than these
                    // three, Control keeps whatever value it already had.
                    if (ActField.DbField.Name == "LOS")
                    {
                        keyb.keys[i].Control = "btLosUeber";
                    }
                    if (ActField.DbField.Name == "POLTER")
                    {
                        keyb.keys[i].Control = "btPolterUeber";
                    }
                    if (ActField.DbField.Name == "NF")
                    {
                        keyb.keys[i].Control = "btNfUeber";
                    }
                    
                    // Redraws key i so the new texts and control take effect.
                    keyb.Refresh(i, this);
                }
            }

            
            #region Eingabezeilen - testweise unsichtbar machen 

            if (node_rundholz_eingabezeilen != null)
            {
                // Tests each of the four layout levels, written as the strings "1" to "4" to match
                // the Anzeigeebene text.
                for (int page = 1; page <= 4; page++)
                {
                    string sPageTest = "1";
                    if (page == 2)
                        sPageTest = "2";
                    if (page == 3)
                        sPageTest = "3";
                    if (page == 4)
                        sPageTest = "4";


                    // Page holds a bit value: 1, 2, 4 and 8 map to levels "1" to "4". Any other
                    // value leaves sPage null, so no position counts as occupied by the current
                    // page.
                    string sPage = null;
                    if (Page == 1)
                        sPage = "1";
                    if (Page == 2)
                        sPage = "2";
                    if (Page == 4)
                        sPage = "3";
                    if (Page == 8)
                        sPage = "4";

                    // The level belonging to the current page is skipped, so its own rows are
                    // never touched here.
                    if (sPage != sPageTest)
                    {
                        // Each level has six row positions.
                        for (int iZeile = 1; iZeile <= 6; iZeile++)
                        {
                            bool bSichtbar = false;
                            // bSichtbar is set if the current page defines its own row at this
                            // position, which leaves the other level's row alone.
                            for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
                            {
                                if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Anzeigeebene").InnerText == sPage
                                    && node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText == iZeile.ToString())
                                {
                                    bSichtbar = true;
                                }
                            }

                            if (bSichtbar == false)
                            {
                                // The position is free on the current page, so every field of the
                                // tested level's row at the same position has its visibility
                                // decided here.
                                for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
                                {
                                    if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Anzeigeebene").InnerText == sPageTest
                                        && node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText == iZeile.ToString())
                                    {                                        
                                        XmlNodeList nodesEingabezeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectNodes("Feld");
                                        for (int k = 0; k < nodesEingabezeile.Count; k++)
                                        {
                                            string field = nodesEingabezeile[k].SelectSingleNode("Feldname").InnerText;
                                            MyLabel label = null;
                                            TextBoxDb textbox = null;
                                            GetField(ref label, ref textbox, field);

                                            bool bAnzeigen = false;
                                            // keyb.Top is scaled by fFactorY before the
                                            // comparison. For example, with Top 200 and factor
                                            // 1.5, a textbox whose bottom is at 300 or less is
                                            // shown and one at 301 is hidden. Without a keyboard,
                                            // the row is hidden.
                                            if (keyb != null && textbox.Bottom <= (keyb.Top) * Globals.theApp.fFactorY)
                                            {                                                
                                                bAnzeigen = true;
                                            }
                                            textbox.Visible = bAnzeigen;
                                            // GetField may leave the label null. In that case only
                                            // the textbox visibility is changed.
                                            if (label != null)
                                            {
                                                label.Visible = bAnzeigen;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            #endregion
        }
        #endregion
    }

 
}
