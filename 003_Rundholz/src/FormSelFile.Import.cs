/*
 * Runs the startup checks of the list selection form once, shortly after it opens: clock, GPS,
 * license, GeoViewer demo and backup path. It also builds the tab buttons and add-on buttons from
 * the configuration and maps configured function names to buttons. ImportFile reads a list from
 * XML into the application's datasets. ImportFile and the recursive ImportTable share wo_konv,
 * which maps each imported Waldort's old identity to its new one. KonfigTabs fills list_addons and
 * list_buttons side by side, and GetButton reads them by the same index. In selection mode,
 * m_bArray holds one flag per grid row and drives the delete key, the cell styles and the clicks.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;
using System.IO;
using System.Drawing;
using Sense;
using ValidationType = Sense.ValidationType;
using System.Drawing.Imaging;
using System.Threading;
using GeoFramework.Gps;
using OpenNETCF.Net.Ftp;

namespace Rundholz
{
    public partial class FormSelFile : Sense.FormKeyb
    {


        // *************   Timer 1    ********************** //

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the checks run only once per start. The modal messages
            // below would otherwise let further ticks fire while they are open.
            timer1.Enabled = false;

            // Any failure while moving the autostart link is ignored, so it never stops the
            // startup checks.
            try
            {
                // Link erstellen, wenn nicht vorhanden
                ClassAppBase.FileMove("\\Mobile Rundholz-NG.lnk", "\\Windows\\AutoStart\\Mobile Rundholz-NG.lnk");
            }
            catch { }

            // If the clock reads earlier than the build date, only the message and
            // SwitchToForm(null) run. Every check below is skipped.
            if (DateTime.Now.Ticks < Globals.theApp.dtBuildDate.Ticks )
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Systemdatum/-zeit falsch!"));
                // Demo-Modus
                Globals.theApp.SwitchToForm(null);
                return;
            }
            Globals.theApp.CheckDatum(1, 0);
           
            // GPS start-up runs only once for each form instance, because bFirst is cleared here.
            // It is skipped entirely when a location sensor is in use.
            if (Globals .bLocationSensor == false && bFirst )
            {
                // Start GPS init
                bFirst = false;
                // Only GPS modes 1 and 2 start the device. In mode 2 it is stopped again right
                // after a successful Start, so it is left stopped.
                if (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2)
                {
                    if (Globals.theApp.bGpsDetected)
                    {
                        if (Globals.theApp.GpsDevice.State == GeoFramework.Gps.ExecutionState.Started)
                            Globals.theApp.GpsDevice.Stop();
                        // A running device is stopped first so that it starts again from scratch.
                        // If Stop did not leave it stopped, Start is not called.
                        if (Globals.theApp.GpsDevice.State != GeoFramework.Gps.ExecutionState.Started)
                        {
                            try
                            {
                                Globals.theApp.GpsDevice.Start();
                                if (Globals.theApp.iGPS == 2)
                                {
                                    Globals.theApp.GpsDevice.Stop();
                                }
                            }
                            catch (Exception)
                            {
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein",
                                    "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
                                    // This flag is set only when Start throws, after the message
                                    // about the missing port.
                                    Globals.theApp.bGpsPortNotSet = true;
                            }
                        }
                    }
                }
            }

            Globals.theApp.CheckLicense();
            int iRes;
            // ShowDemo decides the route: 2 opens FormMain, 1 opens page 5 of FormEinstellungen,
            // and any other value continues with the checks below.
            iRes = Globals.theApp.ShowDemo();
            if (iRes == 2)
            {
                Globals.theApp.SwitchToForm("FormMain");
                return;
            }
            if (iRes == 1)
            {
                Globals.theApp.SwitchToForm("FormEinstellungen", 5);
                return;
            }

            // The GeoViewer block runs only when the error text contains "Demoversion". An expired
            // demo asks whether to activate, and bGeoViewer is turned off otherwise. Exactly
            // "Demoversion" does nothing here. Any other text containing it shows the remaining
            // days.
            if (Globals.theApp.bGeoViewer &&
                Globals.geoviewererror != null &&
                Globals.geoviewererror.Contains("Demoversion"))
            {
                if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)")
                {
                    if (Globals.theApp.ShowMessageYesNo("GeoViewer: " +
                        Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"),
                        Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
                        Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                    {
                        Globals.theApp.SwitchToForm("FormEinstellungen", 13);
                        return;
                    }
                    Globals.theApp.bGeoViewer = false;
                }
                else if (Globals.geoviewererror != "Demoversion")
                {
                    // Unless the once-a-day flag is set, the message is skipped while more than 2
                    // days remain. For example, "5" returns at once and "2" shows it. That early
                    // return also skips the backup path check below.
                    if (!Globals.showdemoonceadaygeoviewer)
                    {
                        if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) > 2)
                        {
                            return;
                        }
                    }
                    // Clearing the flag means that later passes in this session apply the days
                    // limit above.
                    Globals.showdemoonceadaygeoviewer = false;
                    if (Globals.theApp.ShowMessageYesNo("GeoViewer: " +
                        Globals.theApp.GetKonfigString("Einstellungen", "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)").Replace("xxx", Globals.geoviewerdays),
                        Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
                        Globals.theApp.GetKonfigString("Einstellungen", "Fortsetzen")) == DialogResult.Yes)
                    {
                        Globals.theApp.SwitchToForm("FormEinstellungen", 13);
                        return;
                    }
                }
            }

            if (!Globals.showbackuponce)
            {
                // Check Sicherungspfad beim ersten Aufruf
                if (!Directory.Exists(Globals.backuppath))
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));
                }
            }
            // The flag is static in Globals, so the backup path is checked only on the first pass
            // that gets this far, not on every later pass.
            Globals.showbackuponce = true;

        }

        // *********   Button Anlegen/Löschen    ********* //

        protected override void btDel_Click(object sender, EventArgs e)
        {
            // Alle an-/ aus
            if (bSelectionsmodus)
            {
                // In selection mode this key toggles all rows. If every flag is set, all are
                // cleared; otherwise all are set. For example, [true, false] becomes [true, true]
                // and [true, true] becomes [false, false].
                bool bAllSet = true;
                for (int i = 0; i < m_bArray.GetLength(0); i++)
                {
                    if (m_bArray[i] == false)
                    {
                        bAllSet = false;
                    }
                }
                for (int i = 0; i < m_bArray.GetLength(0); i++)
                {
                    m_bArray[i] = !bAllSet;
                }
                gridFiles.UpdateLayout();
                return;
            }
            // Outside selection mode the key acts as the delete button for the chosen list.
            btLoeschen_Click(sender, e);



        }

        // -----------  Tastenzuweisungen --------------- //

        private MyButton GetButton(string strTaste)
        {
            // Maps a function name from the configuration to its button. Polter and GIS functions
            // give null when that feature is off, and unknown names also give null.
            switch (strTaste)
            {
                case "Liste-Neu":
                    return btNeu;
                case "Liste-Modell":
                    return btModell;
                case "Liste-Löschen":
                    return btLoeschen;
                case "Liste-Summe":
                    return btSumme;
                case "Listenkopf1":
                    return btListendaten;
                case "Listenkopf2":
                    return btKopf2;
                case "Listenkopf3":
                    return btKopf3;
                case "Listenkopf4":
                    return btKopf4;
                case "Listenkopf5":
                    return btKopf5;
                case "Listenkopf6":
                    return btKopf6;
                case "Rundholz":
                    return btHolzdaten;
                case "Schichtholz":
                    return btSchichtholz;
                case "Mantel-Über":
                    return btMantel;
                case "Sektions-Über":
                    return btHoehen;
                case "Los-Über":
                    return btLose;
                case "Polter-Über":
                    if (Globals.bPolterListe)
                    {
                        return btPolter;
                    }
                    break;
                case "WO-Übersicht":
                    return btWaldorte;
                case "NF-Übersicht":
                    return btNummernfolgen;
                case "Vorbeleg-Über":
                    return btVorbel;
                case "Vorschau/Ausdruck":
                    return btAusdruck;
                case "Ausdruck-Serie":
                    return btAusdruckAuswahl;
                case "DÜ-Senden":
                    return btSenden;
                case "DÜ-Empfangen":
                    return btEmpfangen;
                case "DÜ-Markieren":
                    return btDueMark;
                case "GIS-Einzel":
                    if (Globals.theApp.bGeoViewer)
                    {
                        return btGisEinzel;
                    }
                    break;
                case "GIS-Alle":
                    if (Globals.theApp.bGeoViewer)
                    {
                        return btGisAlle;
                    }
                    break;
                case "GIS-Abfuhrkarte":
                    if (Globals.theApp.bGeoViewer)
                    {
                        return btGisAbfuhrkarte;
                    }
                    break;
                case "Datensicherung":
                    return btBackup;
                case "Datenwiederherstellung":
                    return btRestore;
                case "Konfiguration-Empfangen":
                    return btKonfig;
                case "Kontakte-Empfangen":
                    return btKontakte;
                default:
                    // Seven spaces are appended so that Substring(0, 6) cannot fail on short
                    // names. The prefix test ignores case, so "AddOn_X" matches, while "addon"
                    // alone becomes "addon  " and does not.
                    if ((strTaste + "       ").Substring(0, 6).ToLower() == "addon_")
                    {
                        // KonfigTabs adds each add-on name in lowercase at the same position as
                        // its button, so the index found in list_addons selects the right entry in
                        // list_buttons.
                        return list_buttons[list_addons.IndexOf(strTaste.ToLower())];
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Lays out up to nine tab buttons from the Tab nodes under
        /// Oberflaeche/Auswahl/Listen-Auswahl/Menue. All tabs are hidden first, so only configured
        /// ones show again.
        /// </summary>
        private void KonfigTabs()
        {
            // Konfiguration der Tabs und Tasten

            btTab1.Visible = btTab2.Visible = btTab3.Visible = btTab4.Visible = btTab5.Visible = btTab6.Visible =
                btTab7.Visible = btTab8.Visible = btTab9.Visible = false;

            XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Listen-Auswahl");
            XmlNode node2 = node.SelectSingleNode("Menue");
            node_kartenreiter_liste_tab = node2.SelectNodes("Tab");

            // iX moves right across one row of tabs. iY starts at the designer position of the
            // first tab and moves up by one tab height for each new row.
            int iX = 0;
            int iY = btTab1.Top;
            for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
            {
                MyButton btTab = null;
                switch (i)
                {
                    case 0: btTab = btTab1; break;
                    case 1: btTab = btTab2; break;
                    case 2: btTab = btTab3; break;
                    case 3: btTab = btTab4; break;
                    case 4: btTab = btTab5; break;
                    case 5: btTab = btTab6; break;
                    case 6: btTab = btTab7; break;
                    case 7: btTab = btTab8; break;
                    case 8: btTab = btTab9; break;
                    default: break;
                }
                // Breite is in thousandths of iDefaultWidth; with a width of 480 and Breite 250 a
                // tab takes 120 pixels. When the next tab would run past the right edge, it starts
                // a new row above and the grid loses one tab height.
                if (iX + (int) (Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000) >
                    Globals.theApp.iDefaultWidth)
                {
                    iX = 0;
                    iY -= btTab.Height;
                    gridFiles.Height -= btTab.Height;
                }
                // With exactly one tab no tab button is shown. The separator is hidden and the
                // grid takes back that tab's height.
                if (node_kartenreiter_liste_tab.Count == 1)
                {
                    touchPanel1.Visible = false;
                    gridFiles.Height += btTab.Height;
                }
                else
                {
                    btTab.Visible = true;
                }

                // um 3 Pixel nach rechts verschoben
                btTab.Text = node_kartenreiter_liste_tab[i].SelectSingleNode("Text").InnerText;
                // The button is shifted right by 3 scaled pixels and made 6 pixels narrower than
                // its slot, so 120 pixels gives a 114-pixel-wide button with a gap to its
                // neighbours.
                btTab.Bounds = new Rectangle(iX + (int)(3 * Globals.theApp.fFactorX), iY, 
                    (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000 - 6),
                    btTab.Height);

                // The full slot width is added, not the narrowed button width, so the slots stay
                // exactly Breite wide.
                iX += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000);

                // Tasten prüfen
                XmlNodeList nodelist = node_kartenreiter_liste_tab[i].SelectNodes("Taste");

                // Only add-on functions create buttons here. Every other function name is resolved
                // to an existing designer button by GetButton.
                for (int j = 0; j < nodelist.Count; j++)
                {
                    XmlNode node_key = nodelist[j].SelectSingleNode("Funktion");
                    string strTaste = node_key.InnerText;
                    if ((strTaste + "       ").Substring(0, 6).ToLower() == "addon_")
                    {
                        // The lowercase name goes in at the same index as the button added to
                        // list_buttons below. GetButton depends on this pairing.
                        list_addons.Add(strTaste.ToLower());
                        MyButton btAddOn = new MyButton();
                        btAddOn.ImageDefault = Keyboards.bmpPrinter;
                        btAddOn.Active = true;
                        btAddOn.BackgroundOpacity = 0.5;
                        btAddOn.BorderColor = Color.Transparent;
                        btAddOn.BorderCornerSize = 10;
                        btAddOn.BorderStyle = Resco.Controls.RescoBorderStyle.InactiveBorderBig;
                        btAddOn.DialogResult = DialogResult.OK;
                        btAddOn.FocusedBorderColor = Color.Transparent;
                        btAddOn.Font = new Font("Tahoma", 9F, FontStyle.Bold);
                        btAddOn.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
                        btAddOn.Location = new System.Drawing.Point(25, 469);
                        btAddOn.Name = strTaste;
                        btAddOn.PressedBackColor = Color.DimGray;
                        btAddOn.PressedBorderColor = Color.Transparent;
                        btAddOn.Size = new System.Drawing.Size(71, 72);
                        btAddOn.StretchImage = true;
                        btAddOn.Style = 2;
                        btAddOn.TabIndex = 31;
                        btAddOn.TabStop = false;
                        btAddOn.Text = strTaste;
                        btAddOn.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
                        btAddOn.VistaButtonInflate = new Size(0, 0);
                        btAddOn.Click += btAddOn_Click;
                        // Damit diese Funktion auch bei Zoom verfügbar ist!
                        Controls.Add(btAddOn);
                        // Stored in the same order as list_addons.
                        list_buttons.Add(btAddOn);
                    }
                }

            }
        }


        // ************ GIS Auswertung **************** //

        private void btGisEinzel_Click(object sender, EventArgs e)
        {
            // Only runs when SetFile returns true. The shared polter form is created on first use
            // and kept on theApp, and only polter rows of the current list's ID_FILE are loaded
            // before the map is shown.
            if (SetFile())
            {
                if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.formSelPolter.GisAlle(true, false, false);
            }
        }

        /// <summary>
        /// Unlike the single-list variant, this resets polter data with no filter, so the rows of
        /// all lists go to the map.
        /// </summary>
        private void btGisAlle_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
            Globals.theApp.dsPolterdaten.Reset(null );
            Globals.theApp.formSelPolter.GisAlle(true, false, false);
        }

        private void btGisAbfuhrkarte_Click(object sender, EventArgs e)
        {
            // A GeoViewer caption of "basis" blocks the Abfuhrkarte. Otherwise it works like
            // GIS-Einzel, but passes true as the third argument of GisAlle.
            if (Globals.theApp.formGeoViewer.strCaption == "basis")
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterauswahl",
                    "Für diese Funktion wird Lizenz GeoViewer-Plus benötigt, es ist aber nur GeoViewer-Basis lizenziert!"));
                return;
            }
            if (SetFile())
            {
                if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.formSelPolter.GisAlle(true, false, true);
            }
        }



        // ************* Importieren ***************** //


        public bool ImportFile(string xml)
        {
            // Imports one list from an XML string with root "Liste". Kopfdaten is required; each
            // other section is optional and imported in the order below. Any exception ends with a
            // message and false, and the wait cursor is reset on every path.
            Globals.theApp.ShowWaitCursor(true);
            try
            {
                XmlDocument doc = new XmlDocument();
                // Reset to zero rows, so the WO_ID remapping in ImportTable matches nothing until
                // Waldortdaten has been read. Los and Polter rows come earlier, so their WO_ID
                // values are kept as read.
                wo_konv = new long?[0, 2];
                doc.LoadXml(xml);
                // If the root is not "Liste", node0 is null and the next line throws into the
                // catch below.
                XmlNode node0 = doc.SelectSingleNode("Liste");
                
                if (node0.SelectSingleNode("Kopfdaten") == null)
                {
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk("Kopfdaten fehlen!");
                    return false;
                }


                // The header row is written with no ID_FILE (id is null) and saved at once, so its
                // identity can be read and the duplicate check below can see it.
                ImportTable(Globals.theApp.dsKopfdaten, node0.SelectSingleNode("Kopfdaten"), null, 0);
                Globals.theApp.dsKopfdaten.Update();

                // Kontrolle, ob Liste mit gleicher UUID oder Listennummer schon da ist ==> akt. versuchter Import abbrechen 
                int current_idx = Globals.theApp.dsKopfdaten.Index;
                string strNewUUID = Globals.theApp.dsKopfdaten.Load("UUID").GetFormatedValue();
                string strNewListe = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
                Globals.theApp.dsKopfdaten.MoveFirst();
                while (!Globals.theApp.dsKopfdaten.Eof)
                {
                    if (Globals.theApp.dsKopfdaten.Index != current_idx)
                    {
                        if ((Globals.theApp.dsKopfdaten.Load("UUID").GetFormatedValue() == strNewUUID) ||
                            (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == strNewListe))
                        {
                            Globals.theApp.ShowWaitCursor(false);
                            // The index is restored before the message, so the name shown and the
                            // row deleted are those of the new list.
                            Globals.theApp.dsKopfdaten.Index = current_idx;
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Liste 'xxx' existiert bereits, daher Import nicht möglich!").Replace("xxx",
                                Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                            Globals.theApp.dsKopfdaten.DeleteDs();
                            return false;
                        }
                    }
                    Globals.theApp.dsKopfdaten.MoveNext();
                }
                Globals.theApp.dsKopfdaten.Index = current_idx;

                // The identity of the new header becomes the ID_FILE of every child row imported
                // below.
                long? id = Globals.theApp.dsKopfdaten.Identity;

                XmlNode nodeLosdaten = node0.SelectSingleNode("Losdaten");
                if (nodeLosdaten != null)
                {
                    // Each section follows the same steps: reset the dataset, append one row for
                    // each element through ImportTable, and write with Update once at the end.
                    Globals.theApp.dsLosdaten.Reset(null);
                    for (int i = 0; i < nodeLosdaten.SelectNodes("Los").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsLosdaten, nodeLosdaten.SelectNodes("Los")[i], id, (long)i);
                    }
                    Globals.theApp.dsLosdaten.Update();
                }

                XmlNode nodePolterdaten = node0.SelectSingleNode("Polterdaten");
                if (nodePolterdaten != null)
                {
                    Globals.theApp.dsPolterdaten.Reset(null);
                    for (int i = 0; i < nodePolterdaten.SelectNodes("Polter").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsPolterdaten, nodePolterdaten.SelectNodes("Polter")[i], id, (long)i);
                    }
                    Globals.theApp.dsPolterdaten.Update();
                }
                XmlNode nodeWaldortdaten = node0.SelectSingleNode("Waldortdaten");
                if (nodeWaldortdaten != null)
                {
                    // One row per Waldort element: column 0 holds the identity from the XML and
                    // column 1 the new identity, filled by ImportTable at index i.
                    wo_konv = new long?[nodeWaldortdaten.SelectNodes("Waldort").Count, 2];
                    Globals.theApp.dsWaldortdaten.Reset(null);
                    for (int i = 0; i < nodeWaldortdaten.SelectNodes("Waldort").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsWaldortdaten, nodeWaldortdaten.SelectNodes("Waldort")[i], id, (long)i);
                    }
                    Globals.theApp.dsWaldortdaten.Update();
                }

                XmlNode nodeNF = node0.SelectSingleNode("NF_Daten");
                if (nodeNF != null)
                {
                    Globals.theApp.dsNFdaten.Reset(null);
                    for (int i = 0; i < nodeNF.SelectNodes("Nummernfolge").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsNFdaten, nodeNF.SelectNodes("Nummernfolge")[i], id, (long)i);
                    }
                    Globals.theApp.dsNFdaten.Update();
                }

                XmlNode nodeHolzdaten = node0.SelectSingleNode("Holzdaten");
                if (nodeHolzdaten != null)
                {
                    Globals.theApp.dsHolzdaten.Reset(null);
                    for (int i = 0; i < nodeHolzdaten.SelectNodes("Holz").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsHolzdaten, nodeHolzdaten.SelectNodes("Holz")[i], id, (long)i);
                    }
                    Globals.theApp.dsHolzdaten.Update();
                }

                XmlNode nodeMantel = node0.SelectSingleNode("Manteldaten");
                if (nodeMantel != null)
                {
                    Globals.theApp.dsManteldaten.Reset(null);
                    for (int i = 0; i < nodeMantel.SelectNodes("Mantelvermessung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, nodeMantel.SelectNodes("Mantelvermessung")[i], id, (long)i);
                    }
                    Globals.theApp.dsManteldaten.Update();
                }

                XmlNode nodeSektion = node0.SelectSingleNode("Sektionsdaten");
                if (nodeSektion != null)
                {
                    Globals.theApp.dsSektionsdaten.Reset(null);
                    for (int i = 0; i < nodeSektion.SelectNodes("Sektionsvermessung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsSektionsdaten, nodeSektion.SelectNodes("Sektionsvermessung")[i], id, (long)i);
                    }
                    Globals.theApp.dsSektionsdaten.Update();
                }

                XmlNode nodeVorbel = node0.SelectSingleNode("Vorbeldaten");
                if (nodeVorbel != null)
                {
                    Globals.theApp.dsVorbeldaten.Reset(null);
                    for (int i = 0; i < nodeVorbel.SelectNodes("Vorbelegung").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsVorbeldaten, nodeVorbel.SelectNodes("Vorbelegung")[i], id, (long)i);
                    }
                    Globals.theApp.dsVorbeldaten.Update();
                }

                XmlNode nodePreise = node0.SelectSingleNode("Preisdaten");
                if (nodePreise != null)
                {
                    Globals.theApp.dsPreisdaten.Reset(null);
                    for (int i = 0; i < nodePreise.SelectNodes("Preise").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsPreisdaten, nodePreise.SelectNodes("Preise")[i], id, (long)i);
                    }
                    Globals.theApp.dsPreisdaten.Update();
                }

            }
            catch (Exception e)
            {
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk(e.Message);
                return false;
            }
            Globals.theApp.ShowWaitCursor(false);
            return true;
        }

        /// <summary>
        /// Appends one row built from the child elements of node. It moves past the last row to get
        /// an empty record, clears it, and sets ID_FILE when id is given. ID_FILE is never taken
        /// from the XML.
        /// </summary>
        private void ImportTable(ClassDbDataset dataset, XmlNode node, long? id, long idx)
        {
            dataset.MoveLast();
            dataset.MoveNext();
            dataset.ClearFields();
            if (id != null)
            {
                dataset.Field("ID_FILE").lVal = id;
            }
            // Felder zuordnen
            foreach (XmlNode subnode in node)
            {
                // Only elements whose first child is text are copied. Empty elements keep the
                // cleared value, and nested groups such as Probestaemme are handled by the
                // recursion below.
                if (subnode.HasChildNodes)
                {
                    if (subnode.FirstChild.NodeType != XmlNodeType.Text) continue;
                    for (int i = 0; i < dataset.Fields.Length; i++)
                    {
                        string s = dataset.Fields[i].Name;
                        if (s == subnode.Name)
                        {
                            if (s != "ID_FILE")
                            {
                                if (dataset.Fields[i].Type == ValidationType.String)
                                {
                                    // Text longer than the field is cut to the field's Length, and
                                    // the XML node is changed too.
                                    if (subnode.InnerText.Length > dataset.Field(s).Length)
                                    {
                                        subnode.InnerText = subnode.InnerText.Substring(0, dataset.Field(s).Length);
                                    }
                                    dataset.Field(s).strVal = (subnode.InnerText);
                                }
                                if (dataset.Fields[i].Type == ValidationType.Long)
                                {
                                    // Long fields hold fixed-point values scaled by 10 to the
                                    // power of After, with 0.5 added before truncation. For
                                    // example, "3.456" with After 2 gives 345.6 + 0.5 = 346.1,
                                    // stored as 346.
                                    dataset.Field(s).lVal = (long)(Globals.theApp.ConvertToDouble(subnode.InnerText)
                                        * Math.Pow(10,
                                        (double)dataset.Fields[i].After) + 0.5);
                                }
                                // After conversion, a WO_ID equal to an old Waldort identity in
                                // wo_konv is replaced by that Waldort's new identity. Values with
                                // no match are kept unchanged.
                                if (s == "WO_ID")
                                {
                                    for (int j = 0; j < wo_konv.GetLength(0); j++)
                                    {
                                        if (dataset.Field("WO_ID").lVal == wo_konv[j, 0])
                                        {
                                            dataset.Field("WO_ID").lVal = wo_konv[j, 1];
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The row is saved without Update; the caller writes the whole section later. Waldort
            // rows are the exception and are written right away, so their new Identity can be
            // recorded in wo_konv.
            dataset.SaveDsNoUpdate();
            if (node.Name == "Waldort")
            {
                dataset.Update();
                // A missing identity_id element throws here, which ends the whole import through
                // the catch in ImportFile.
                wo_konv[idx, 0] = Globals.theApp.ConvertToLong(node.SelectSingleNode("identity_id").InnerText);
                wo_konv[idx, 1] = dataset.Identity;
            }
            // Felder bei Untertabellen zuordnen
            if (node.Name == "Mantelvermessung")
            {
                XmlNode nodeProbe = node.SelectSingleNode("Probestaemme");
                if (nodeProbe != null)
                {
                    for (int i = 0; i < nodeProbe.SelectNodes("Probe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, nodeProbe.SelectNodes("Probe")[i], id, (long)i);
                    }
                }
                XmlNode nodeSumme = node.SelectSingleNode("Summensaetze");
                if (nodeSumme != null)
                {
                    for (int i = 0; i < nodeSumme.SelectNodes("Summe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsManteldaten, nodeSumme.SelectNodes("Summe")[i], id, (long)i);
                    }
                }
            }
            // Hoehe rows go into dsSektionsdaten in the same way, with the list's ID_FILE.
            if (node.Name == "Sektionsvermessung")
            {
                XmlNode nodeHoeh = node.SelectSingleNode("Sektionen");
                if (nodeHoeh != null)
                {
                    for (int i = 0; i < nodeHoeh.SelectNodes("Hoehe").Count; i++)
                    {
                        ImportTable(Globals.theApp.dsSektionsdaten, nodeHoeh.SelectNodes("Hoehe")[i], id, (long)i);
                    }
                }
            }
        }


        // ------------- Auswahl der Liste ------------------ //

        private void gridFiles_Paint(object sender, PaintEventArgs e)
        {
            // A negative iLeftGps means no map icon. Otherwise a square icon is centred in the
            // header cell at that column, with its side taken from the smaller of header height
            // and column width, minus 4.
            if (iLeftGps > -1)
            {
                int iWidth;
                if (gridFiles.ColumnHeaderHeight < iWidthGps)
                {
                    iWidth = gridFiles.ColumnHeaderHeight - 4;
                }
                else
                {
                    iWidth = iWidthGps - 4;
                }

                // For example, a header 30 pixels high and a column 40 wide give a side of 26,
                // offset (40-26)/2 = 7 to the right and (30-26)/2 = 2 down.
                Rectangle rectdest = new Rectangle(iLeftGps + (iWidthGps - iWidth) / 2,
                    (gridFiles.ColumnHeaderHeight - iWidth) / 2,
                    iWidth, iWidth);
                // Bild anzeigen
                ImageAttributes imgattr = new ImageAttributes();
                // The top-left pixel's colour is used as the transparent colour key when the
                // bitmap is drawn.
                Color clrTrans = Keyboards.bmpKarte.GetPixel(0, 0);
                imgattr.SetColorKey(clrTrans, clrTrans);

                e.Graphics.DrawImage(Keyboards.bmpKarte, rectdest, 0, 0,
                    Keyboards.bmpKarte.Width, Keyboards.bmpKarte.Height, GraphicsUnit.Pixel, imgattr);
            }
        }

        private void gridFiles_CustomizeCell(object sender, CustomizeCellEventArgs e)
        {
            if (bSelectionsmodus)
            {
                // Negative row indexes are skipped here. A row whose flag is set in m_bArray gets
                // the selection style.
                int iZeile = e.Cell.RowIndex;
                if (iZeile >= 0)
                {
                    if (m_bArray[iZeile] == true)
                    {
                        e.Cell.Style = gridFiles.SelektionStyle;
                    }
                }
            }

            // The style is cloned so that only this cell gets the Wingdings font at 1.25 times the
            // size. The text is swapped for the matching Wingdings character.
            if (e.Cell.Text == "✓")
            {
                // Haken
                Resco.Controls.SmartGrid.Style style = e.Cell.Style.Clone();
                style.Font = new Font("Wingdings", style.Font.Size * 1.25f, style.Font.Style);
                e.Cell.Style = style;
                e.Cell.Text = ((char)252).ToString();
            }
        }

        private void gridFiles_CellClick(object sender, CellEventArgs e)
        {
            if (bSelectionsmodus)
            {
                // Clicking a row flips its flag. The active row is cleared so that only m_bArray
                // decides which rows look selected.
                m_bArray[e.Cell.RowIndex] = !m_bArray[e.Cell.RowIndex];
                gridFiles.UpdateLayout();
                // Zeilenauswahl wieder löschen
                gridFiles.ActiveRowIndex = -1;
            }
        }


        # region Sicherung

        private void btBackup_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"),
                Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                // Manual backup; the restore dialog instead calls Sichern(true, "_Auto_Restore")
                // before it overwrites the data.
                Globals.theApp.Sichern(false, "");            // manuell
            }
        }

        private void btRestore_Click(object sender, EventArgs e)
        {
            // Nothing happens unless CheckRestore allows it. When SetApp finds no backups, the
            // dialog is not shown.
            if (!Globals.theApp.CheckRestore()) return;
            FormRestore formRestore = new FormRestore(Globals.theApp.GetKonfigString("Einstellungen", "Auswahl Datensicherungen"));
            if ((formRestore.SetApp(Globals.theApp)))
            {
                // Form SetApp ok
                formRestore.ShowDialog();
            }
            // The list dialog is reinitialised whether or not a backup was restored or the dialog
            // was shown at all.
            this.InitDialog();
        }



        #endregion


        // ********* Ftp-Upload-Funktion ******** //

        public void FtpUpload(string dest, string source)
        {
            // Ftp Verbindung aufbauen
            FTP m_ftp = new FTP(Globals.ftpServer);
            m_ftp.ResponseReceived += new FTPResponseHandler(m_ftp_ResponseReceived);
            m_ftp.Connected += new FTPConnectedHandler(m_ftp_Connected);

            // The connection is opened asynchronously. The loop below checks IsConnected once a
            // second and waits about ten seconds at most.
            m_ftp.BeginConnect(Globals.ftpUsername, Globals.ftpPassword);

            int i;
            for (i = 0; i < 10; i++)
            {
                if (m_ftp.IsConnected) break;
                Thread.Sleep(1000);
            }

            // Prüfe Verzeichnis, ggf. wechseln
            string remoteDir = null;
            // A path such as "a/b/c.txt" gives the remote directory "a/b" and the file name
            // "c.txt". With no slash, or a slash only at position 0, remoteDir stays null and dest
            // is used as given.
            int iPos = dest.LastIndexOf('/');
            if (iPos > 0)
            {
                remoteDir = dest.Substring(0, iPos);
                dest = dest.Substring(iPos + 1, dest.Length - iPos - 1);
            }
            m_ftp.RemoteDirectory = remoteDir;

            // Dateiübertragung durchführen
            FileStream fs = File.OpenRead(source);
            // If the transfer fails, the file is closed and a new exception naming the target file
            // is thrown to the caller.
            try
            {
                m_ftp.BufferSize = 2048;
                m_ftp.SendFile(fs, dest);
            }
            catch
            {
                fs.Close();
                throw new Exception("Fehler bei der Übertragung.\r\n" + dest);
            }
            fs.Close();

            // Disconnect
            m_ftp.Disconnect();

        }



    }
}
