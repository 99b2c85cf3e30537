/*
 * Turns parts of the XML configuration in Globals.node_konfig into UI state, and writes user
 * favourites back into it. GetBitmap maps configured icon names to bitmaps. KonfigKopf uses it to
 * enable, and give icons to, up to six header buttons on formSelFile and formSelLos. KonfigGrid
 * reads the shared Oberflaeche/Auswahl/Grid settings to size and colour a grid, then returns the
 * field list and mask name for one overview through ref parameters. The three Save...Fav methods
 * share one pattern: ensure Favoriten and a per-type slot exist, copy a Globals string array into
 * its children, then call Globals.SaveXml.
 */
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using System.Xml;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using Sense;




namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {

        // -----------------------------------------------------------
        //  Paramter-Option Bitmaps
        // -----------------------------------------------------------
        public Bitmap GetBitmap(string strIcon)
        {
            // Matching is exact and case-sensitive on the configured name: "Truck" returns
            // Properties.Resources.Truck, while "truck" matches no case. Four names (Add,
            // Exchange, Modell, Truck) come from the project resources and the rest come from the
            // Keyboards bitmaps.
            switch (strIcon)
            {
                case "Add":
                    return Properties.Resources.Add;
                case "Address":
                    return Keyboards.bmpAddress;
                case "Auswahl":
                    return Keyboards.bmpAuswahl;
                case "Config":
                    return Keyboards.bmpConfig;
                case "Contract":
                    return Keyboards.bmpContract;
                case "Default":
                    return Keyboards.bmpDefault;
                case "Delete":
                    return Keyboards.bmpDelete;
                case "Download":
                    return Keyboards.bmpDownload;
                case "Exchange":
                    return Properties.Resources.Exchange;
                case "Gps":
                    return Keyboards.bmpGps;
                case "Info":
                    return Keyboards.bmpInfo;
                case "Key":
                    return Keyboards.bmpKey;
                case "Mark_transfer":
                    return Keyboards.bmpMark_transfer;
                case "Modell":
                    return Properties.Resources.Modell;
                case "New":
                    return Keyboards.bmpNew;
                case "Ok":
                    return Keyboards.bmpOk;
                case "Open":
                    return Keyboards.bmpOpen;
                case "Preiseingabe":
                    return Keyboards.bmpPreiseingabe;
                case "Printer":
                    return Keyboards.bmpPrinter;
                case "Rechner":
                    return Keyboards.bmpRechner;
                case "Search":
                    return Keyboards.bmpSearch;
                case "Upload":
                    return Keyboards.bmpUpload;
                case "Truck":
                    return Properties.Resources.Truck;
                case "Wood":
                    return Keyboards.bmpWood;
            }

            // Unknown names return null, and KonfigKopf stores that null in ImageDefault
            // unchanged.
            return null;
        }

        // -----------------------------------------------------------
        //  Kopfdaten konfigurieren
        // -----------------------------------------------------------
        private void KonfigKopf()
        {
            // Auswahl: ---------------------------------------------------------------------------------
            // gesamtes FormSelFile: Alle Button ausschalten
            Globals.theApp.formSelFile.btListendaten.Active = false;
            // All six buttons are switched off before the loop so that a configuration with fewer
            // Kopf entries leaves the remaining buttons inactive. The loop below re-enables only
            // the buttons it has an entry for.
            Globals.theApp.formSelFile.btKopf2.Active = false;
            Globals.theApp.formSelFile.btKopf3.Active = false;
            Globals.theApp.formSelFile.btKopf4.Active = false;
            Globals.theApp.formSelFile.btKopf5.Active = false;
            Globals.theApp.formSelFile.btKopf6.Active = false;

            // Kopfdaten für Auswahlformular bearbeiten
            for (int i = 0; i < Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf").Count; i++)
            {

                // Icon einlesen
                Bitmap bm_icon = GetBitmap(Globals.theApp.node_kopfdaten_liste.SelectNodes("Kopf")[i].SelectSingleNode("Icon").InnerText);

                // The position of the Kopf entry in document order picks the button. Entry 0 goes
                // to btListendaten and entries 1 to 5 go to btKopf2 to btKopf6. A seventh or later
                // entry matches no case and is ignored. Each entry needs an Icon child, because
                // InnerText is read on it directly. On this form only the icon is set; the button
                // text is not taken from the configuration.
                switch (i)
                {
                    case 0: // Listendaten
                        Globals.theApp.formSelFile.btListendaten.Active = true;
                        Globals.theApp.formSelFile.btListendaten.ImageDefault = bm_icon;
                        break;
                    case 1: // Kopf 2
                        Globals.theApp.formSelFile.btKopf2.Active = true;
                        Globals.theApp.formSelFile.btKopf2.ImageDefault = bm_icon;
                        break;
                    case 2: // Kopf 3
                        Globals.theApp.formSelFile.btKopf3.Active = true;
                        Globals.theApp.formSelFile.btKopf3.ImageDefault = bm_icon;
                        break;
                    case 3: // Kopf 4
                        Globals.theApp.formSelFile.btKopf4.Active = true;
                        Globals.theApp.formSelFile.btKopf4.ImageDefault = bm_icon;
                        break;
                    case 4: // Kopf 5
                        Globals.theApp.formSelFile.btKopf5.Active = true;
                        Globals.theApp.formSelFile.btKopf5.ImageDefault = bm_icon;
                        break;
                    case 5: // Kopf 6
                        Globals.theApp.formSelFile.btKopf6.Active = true;
                        Globals.theApp.formSelFile.btKopf6.ImageDefault = bm_icon;
                        break;
                } // switch(i)
            } // for(int i = 0; i < node_kopfdaten_liste.SelectNodes("Kopf").Count; i++)

            // Austauschdaten: --------------------------------------------------------------------------
            // gesamtes FormSelLos: Alle Button ausschalten
            Globals.theApp.formSelLos.btLosdaten.Active = false;
            // This is the same reset as for formSelFile, applied to btLosdaten and the five Kopf
            // buttons of formSelLos, whose entries come from node_kopfdaten_lose.
            Globals.theApp.formSelLos.btKopf2.Active = false;
            Globals.theApp.formSelLos.btKopf3.Active = false;
            Globals.theApp.formSelLos.btKopf4.Active = false;
            Globals.theApp.formSelLos.btKopf5.Active = false;
            Globals.theApp.formSelLos.btKopf6.Active = false;

            // Kopfdaten bearbeiten
            for (int i = 0; i < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; i++)
            {

                // Icon einlesen
                Bitmap bm_icon = GetBitmap(Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Icon").InnerText);

                // The index-to-button mapping matches the loop above, but here each button also
                // takes its caption from the entry's Text child, so every Kopf entry in
                // node_kopfdaten_lose needs both Icon and Text. For example, three entries enable
                // btLosdaten, btKopf2 and btKopf3 with their texts and icons, while btKopf4 to
                // btKopf6 stay off from the reset.
                switch (i)
                {
                    case 0: // Listendaten
                        Globals.theApp.formSelLos.btLosdaten.Active = true;
                        Globals.theApp.formSelLos.btLosdaten.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btLosdaten.ImageDefault = bm_icon;
                        break;
                    case 1: // Kopf 2
                        Globals.theApp.formSelLos.btKopf2.Active = true;
                        Globals.theApp.formSelLos.btKopf2.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btKopf2.ImageDefault = bm_icon;
                        break;
                    case 2: // Kopf 3
                        Globals.theApp.formSelLos.btKopf3.Active = true;
                        Globals.theApp.formSelLos.btKopf3.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btKopf3.ImageDefault = bm_icon;
                        break;
                    case 3: // Kopf 4
                        Globals.theApp.formSelLos.btKopf4.Active = true;
                        Globals.theApp.formSelLos.btKopf4.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btKopf4.ImageDefault = bm_icon;
                        break;
                    case 4: // Kopf 5
                        Globals.theApp.formSelLos.btKopf5.Active = true;
                        Globals.theApp.formSelLos.btKopf5.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btKopf5.ImageDefault = bm_icon;
                        break;
                    case 5: // Kopf 6
                        Globals.theApp.formSelLos.btKopf6.Active = true;
                        Globals.theApp.formSelLos.btKopf6.Text = Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[i].SelectSingleNode("Text").InnerText;
                        Globals.theApp.formSelLos.btKopf6.ImageDefault = bm_icon;
                        break;
                } // switch(i)
            } // for(int i = 0; i < node_kopfdaten_lose.SelectNodes("Kopf").Count; i++)

        } // KonfigKopf()

        // -----------------------------------------------------------
        //  Grids konfigurieren
        // -----------------------------------------------------------
        public void KonfigGrid(int idType, MyGrid gridPrev,
                                ref XmlNodeList node_auswahl_liste_felder,
                                ref string gridlines, ref string maskenname)
        {

            // Gridlines
            XmlNode node_oberflaeche_auswahl = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
            // The Grid, Ueberschriften and Zeilen elements and their children are fetched without
            // null checks. A missing one throws only when its InnerText is read further down, so
            // gridPrev can be left partly styled.
            XmlNode node_auswahl_grid = node_oberflaeche_auswahl.SelectSingleNode("Grid");
            XmlNode node_auswahl_grid_ueberschrift = node_auswahl_grid.SelectSingleNode("Ueberschriften");
            XmlNode node_auswahl_grid_ueberschrift_hoehe = node_auswahl_grid_ueberschrift.SelectSingleNode("Hoehe");
            XmlNode node_auswahl_grid_ueberschrift_schrift = node_auswahl_grid_ueberschrift.SelectSingleNode("Schriftgroesse");
            XmlNode node_auswahl_grid_ueberschrift_schrift_farbe = node_auswahl_grid_ueberschrift.SelectSingleNode("Schriftfarbe");
            XmlNode node_auswahl_grid_ueberschrift_hintergrund_farbe = node_auswahl_grid_ueberschrift.SelectSingleNode("Hintergrundfarbe");
            XmlNode node_auswahl_grid_zeilen = node_auswahl_grid.SelectSingleNode("Zeilen");
            XmlNode node_auswahl_grid_zeilen_anzahl = node_auswahl_grid_zeilen.SelectSingleNode("Anzahl");
            XmlNode node_auswahl_grid_zeilen_hoehe = node_auswahl_grid_zeilen.SelectSingleNode("Hoehe");
            XmlNode node_auswahl_grid_zeilen_schrift = node_auswahl_grid_zeilen.SelectSingleNode("Schriftgroesse");
            XmlNode node_auswahl_grid_zeilen_schrift_farbe = node_auswahl_grid_zeilen.SelectSingleNode("Schriftfarbe");
            XmlNode node_auswahl_grid_zeilen_hintergrund_farbe = node_auswahl_grid_zeilen.SelectSingleNode("Hintergrundfarbe");
            // This variable holds the "Gitter-Anzeige" element, whose text selects the gridline
            // mode below; it is not a colour.
            XmlNode node_auswahl_grid_zeilen_markierschrift_farbe = node_auswahl_grid_zeilen.SelectSingleNode("Gitter-Anzeige");
            XmlNode node_auswahl_grid_zeilen_markier_farbe = node_auswahl_grid_zeilen.SelectSingleNode("Markierbalkenfarbe");
            XmlNode node_auswahl_grid_zeilen_markier_schrift_farbe = node_auswahl_grid_zeilen.SelectSingleNode("Markierschriftfarbe");

            // Selection bar and selection text colours come from the Zeilen settings
            // Markierbalkenfarbe and Markierschriftfarbe, each configured string being passed to
            // GetColor.
            gridPrev.SelectionBackColor = GetColor(node_auswahl_grid_zeilen_markier_farbe.InnerText);
            gridPrev.SelectionForeColor = GetColor(node_auswahl_grid_zeilen_markier_schrift_farbe.InnerText);

            // Header height treats the configured Hoehe as thousandths of iDefaultHeight, then
            // scales by fFactorY. With iDefaultHeight 320, Hoehe 100 and fFactorY 1.5, this gives
            // 320*100/1000 = 32, then 48. The first int cast truncates before scaling, so a raw
            // 32.9 becomes 32 before the multiplication.
            gridPrev.ColumnHeaderHeight = (int)((double)iDefaultHeight * ConvertToDouble(node_auswahl_grid_ueberschrift_hoehe.InnerText) / 1000);
            gridPrev.ColumnHeaderHeight = (int)(gridPrev.ColumnHeaderHeight * fFactorY);

            // Font size is the configured integer times fFactorFont, then times 0.6. With
            // Schriftgroesse 20 and fFactorFont 1.0 the header font gets size 12, always bold in
            // FontGeneral.
            float fSize = ConvertToInt(node_auswahl_grid_ueberschrift_schrift.InnerText) * fFactorFont;
            fSize *= 0.6f;
            gridPrev.HeaderStyle.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.HeaderStyle.ForeColor = GetColor(node_auswahl_grid_ueberschrift_schrift_farbe.InnerText);
            gridPrev.HeaderStyle.BackColor = GetColor(node_auswahl_grid_ueberschrift_hintergrund_farbe.InnerText);
            // The header grid lines reuse the header text colour instead of having a setting of
            // their own.
            gridPrev.HeaderGridLineColor = GetColor(node_auswahl_grid_ueberschrift_schrift_farbe.InnerText);

            // Row height uses the same thousandths-of-iDefaultHeight formula and fFactorY scaling
            // as the header. The result is stored in the GridRowHeight member as well as on
            // gridPrev, so that member holds the row height of whichever grid was configured last.
            GridRowHeight = (int)((double)iDefaultHeight * ConvertToDouble(node_auswahl_grid_zeilen_hoehe.InnerText) / 1000);
            GridRowHeight = (int)(GridRowHeight * fFactorY);

            gridPrev.RowHeight = GridRowHeight;
            // fSize is recomputed from the Zeilen font size and reused for the row font and for
            // every special style below, so all row styles share one size.
            fSize = ConvertToInt(node_auswahl_grid_zeilen_schrift.InnerText) * fFactorFont;
            fSize *= 0.6f;
            gridPrev.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.ForeColor = GetColor(node_auswahl_grid_zeilen_schrift_farbe.InnerText);
            // Alternating rows get the same text and background colours as normal rows, so this
            // configuration does not colour them differently.
            gridPrev.AlternatingForeColor = GetColor(node_auswahl_grid_zeilen_schrift_farbe.InnerText);
            gridPrev.BackColor = GetColor(node_auswahl_grid_zeilen_hintergrund_farbe.InnerText);
            gridPrev.AlternatingBackColor = GetColor(node_auswahl_grid_zeilen_hintergrund_farbe.InnerText);

            // Each style gets its own new Font with the same family, size and bold style. Only the
            // fonts of these styles are set here; their colours are not touched.
            gridPrev.LosblattStyle.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.RedStyle.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SummeStyle.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SummeStyle1.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SummeStyle2.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SummeStyle3.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SummeStyle4.Font = new Font(FontGeneral, fSize, FontStyle.Bold);
            gridPrev.SelektionStyle.Font = new Font(FontGeneral, fSize, FontStyle.Bold);

            // The comparison is exact and case-sensitive. "Aus" turns GridLines off and sets the
            // line colour to the row background. "Spalte" also turns GridLines off but uses the
            // row text colour. Any other text turns GridLines on in the row text colour.
            if (node_auswahl_grid_zeilen_markierschrift_farbe.InnerText == "Aus") // keine Gitterlinien
            {
                gridPrev.GridLineColor = GetColor(node_auswahl_grid_zeilen_hintergrund_farbe.InnerText);
                gridPrev.GridLines = false;
            }
            else if (node_auswahl_grid_zeilen_markierschrift_farbe.InnerText == "Spalte") // nur Spaltengitterlinien
            {
                gridPrev.GridLineColor = GetColor(node_auswahl_grid_zeilen_schrift_farbe.InnerText);
                gridPrev.GridLines = false;
            }
            else // alle Gitterlinien
            {
                gridPrev.GridLineColor = GetColor(node_auswahl_grid_zeilen_schrift_farbe.InnerText);
                gridPrev.GridLines = true;
            }
            // The raw mode text is passed back because GridLines is false for both "Aus" and
            // "Spalte", so the flag alone cannot tell those two modes apart.
            gridlines = node_auswahl_grid_zeilen_markierschrift_farbe.InnerText;

            // Felder und Masken
            if (idType != 0)
            {
                // With idType 0 the grid is only styled and both node_auswahl_liste_felder and
                // maskenname keep the caller's values. For 1 to 9, the matching section under
                // Oberflaeche/Auswahl supplies the fields. The separate ifs test exclusive values,
                // so at most one assigns. The code expects idType to be 1 to 9 and the named
                // section to exist, because node_auswahl_liste is used without a null check.
                XmlNode node_oberflaeche_auswahl2 = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl");
                XmlNode node_auswahl_liste = null;  // enthält die Feldelemente
                if (idType == 1) // Listendaten
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Listen-Auswahl");
                }
                if (idType == 2) // Lose
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Los-Uebersicht");
                }
                if (idType == 3) // Polter
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Polter-Uebersicht");
                }
                if (idType == 4) // Waldorte
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Waldort-Uebersicht");
                }
                if (idType == 5) // Mantelstapel
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Mantel-Uebersicht");
                }
                if (idType == 6) // Stapel
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Sektions-Uebersicht");
                }
                if (idType == 7) // Vorbelege
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Vorbel-Uebersicht");
                }
                if (idType == 8) // Download
                {
                    // Download-Auswahl is the only section created on demand. If it is missing, an
                    // empty element is appended. If it lacks a Maskenname child, one with the text
                    // "Download-Auswahl" is added. The lookups that follow therefore always find
                    // both for idType 8. These additions change the configuration tree in memory;
                    // this method never calls Globals.SaveXml.
                    if (node_oberflaeche_auswahl2.SelectSingleNode("Download-Auswahl") == null)
                    {
                        XmlElement node_Anlage = Globals.doc.CreateElement("Download-Auswahl");
                        node_oberflaeche_auswahl2.AppendChild(node_Anlage);
                    }
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("Download-Auswahl");
                    if (node_auswahl_liste.SelectSingleNode("Maskenname") == null)
                    {
                        XmlElement node_Anlage = Globals.doc.CreateElement("Maskenname");
                        node_Anlage.InnerText = "Download-Auswahl";
                        node_auswahl_liste.AppendChild(node_Anlage);
                    }
                }
                if (idType == 9) // NF-Übersicht
                {
                    node_auswahl_liste = node_oberflaeche_auswahl2.SelectSingleNode("NF-Uebersicht");
                }
                // The Feld children of the chosen section come back in document order. A section
                // with no Feld elements yields an empty list rather than null.
                node_auswahl_liste_felder = node_auswahl_liste.SelectNodes("Feld");

                // ist auf der ersten Seite mit eingebunden
                if (node_auswahl_liste.SelectSingleNode("Maskenname") != null)
                {
                    // maskenname is overwritten only when the section has a Maskenname child;
                    // otherwise the caller's value passes through unchanged. The stored text goes
                    // through GetKonfigString, with null as its first argument, before it is
                    // returned.
                    maskenname = GetKonfigString(null, node_auswahl_liste.SelectSingleNode("Maskenname").InnerText);
                }

            } // if (idType != 0)

        } // KonfigGrid()

        // -----------------------------------------------------------
        //  Speichern der gerade eingebenen HA in Favoriten 
        // -----------------------------------------------------------
        public void SaveHaFav(int iType)
        {
            // Überprüfen, ob FAVORITEN schon existiert; ansonsten einfügen
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                // The Favoriten root is appended to node_konfig on first use so that the per-type
                // lookups below can chain SelectSingleNode on it.
                XmlElement node_Favoriten = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(node_Favoriten);
            }

            XmlNode node_fav = null;

            // Überprüfen, ob die zu speichernde Maske schon existiert; ansonsten einfügen
            if (iType == 1)
            {
                // iType picks the slot: 1 is Rund_HA, 2 is Schicht_HA, 3 is Mantel_HA and 4 is
                // Hoehe_HA. Each slot is created empty if absent and then looked up again by name.
                // Only 1 to 4 assign node_fav; any other value leaves it null for the
                // HasChildNodes check below.
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Rund_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA");
            }
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Schicht_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Mantel_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Hoehe_HA");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA");
            }

            // Überprüfen, ob die einzelnen HA-Elemente schon existieren; ansonsten einfügen
            // wenn schon existiert, wird überschrieben
            if (node_fav.HasChildNodes == false)
            {
                // An empty slot gets one Holzart element per entry of Globals.tcHA_Haupt, in array
                // order. For example, a three-entry array produces three Holzart children holding
                // those strings.
                for (int ii = 0; ii < Globals.tcHA_Haupt.Length; ii++)
                {
                    XmlElement node_Auftrag = Globals.doc.CreateElement("Holzart");
                    node_Auftrag.InnerText = Globals.tcHA_Haupt[ii];
                    node_fav.AppendChild(node_Auftrag);
                }
            }
            else
            {
                // A filled slot is updated in place by position: entry ii overwrites the ii-th
                // Holzart child. This requires at least as many Holzart children as tcHA_Haupt has
                // entries, since indexing past the end of the node list returns null. Stored
                // children beyond the array length keep their old text.
                for (int ii = 0; ii < Globals.tcHA_Haupt.Length; ii++)
                {
                    node_fav.SelectNodes("Holzart")[ii].InnerText = Globals.tcHA_Haupt[ii];
                }
            }

            // SaveXml runs after every call, whether the slot was just created or overwritten.
            Globals.SaveXml();

        } //  SaveHaFav()

        // -----------------------------------------------------------
        //  Speichern der gerade eingebenen HS in Favoriten 
        // -----------------------------------------------------------
        public void SaveHsFav(int iType)
        {
            // Überprüfen, ob FAVORITEN schon existiert; ansonsten einfügen
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                // SaveHsFav follows the same steps as SaveHaFav, for Holzsorte entries from
                // Globals.tcHS_Haupt. It first creates the Favoriten root if it is missing.
                XmlElement node_Favoriten = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(node_Favoriten);
            }

            XmlNode node_fav = null;

            // Überprüfen, ob die zu speichernde Maske schon existiert; ansonsten einfügen
            if (iType == 1)
            {
                // The slot mapping is 1 Rund_HS, 2 Schicht_HS, 3 Mantel_HS and 4 Hoehe_HS. Only
                // these four values assign node_fav.
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Rund_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS");
            }
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Schicht_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Mantel_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Hoehe_HS");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS");
            }

            // Überprüfen, ob die einzelnen HS-Elemente schon existieren; ansonsten einfügen
            // wenn schon existiert, wird überschrieben
            if (node_fav.HasChildNodes == false)
            {
                // An empty slot receives one Holzsorte child per tcHS_Haupt entry, in array order.
                for (int ii = 0; ii < Globals.tcHS_Haupt.Length; ii++)
                {
                    XmlElement node_Auftrag = Globals.doc.CreateElement("Holzsorte");
                    node_Auftrag.InnerText = Globals.tcHS_Haupt[ii];
                    node_fav.AppendChild(node_Auftrag);
                }
            }
            else
            {
                // Existing Holzsorte children are overwritten by position. The slot must already
                // hold at least tcHS_Haupt.Length of them, and any surplus children keep their
                // previous text.
                for (int ii = 0; ii < Globals.tcHS_Haupt.Length; ii++)
                {
                    node_fav.SelectNodes("Holzsorte")[ii].InnerText = Globals.tcHS_Haupt[ii];
                }
            }

            // SaveXml runs after each favourites update of the Holzsorte list.
            Globals.SaveXml();

        } //  SaveHsFav()

        // -----------------------------------------------------------
        //  Speichern der gerade eingebenen GKL in Favoriten 
        // -----------------------------------------------------------
        public void SaveGklFav(int iType)
        {
            // Überprüfen, ob FAVORITEN schon existiert; ansonsten einfügen
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                // SaveGklFav follows the same steps as SaveHaFav, for Gueteklasse entries from
                // Globals.tcGKL_Haupt, starting with the Favoriten root.
                XmlElement node_Favoriten = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(node_Favoriten);
            }

            XmlNode node_fav = null;

            // Überprüfen, ob die zu speichernde Maske schon existiert; ansonsten einfügen
            if (iType == 1)
            {
                // The slot mapping is 1 Rund_Gkl, 2 Schicht_Gkl, 3 Mantel_Gkl and 4 Hoehe_Gkl.
                // Other iType values leave node_fav null.
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Rund_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl");
            }
            if (iType == 2)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Schicht_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl");
            }
            if (iType == 3)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Mantel_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl");
            }
            if (iType == 4)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") == null)
                {
                    XmlElement node_Favoriten = Globals.doc.CreateElement("Hoehe_Gkl");
                    Globals.node_konfig.SelectSingleNode("Favoriten").AppendChild(node_Favoriten);
                }
                node_fav = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl");
            }

            // Überprüfen, ob die einzelnen GKL-Elemente schon existieren; ansonsten einfügen
            // wenn schon existiert, wird überschrieben
            if (node_fav.HasChildNodes == false)
            {
                // An empty slot gets one Gueteklasse child per tcGKL_Haupt entry. For example, two
                // entries produce two Gueteklasse elements in array order.
                for (int ii = 0; ii < Globals.tcGKL_Haupt.Length; ii++)
                {
                    XmlElement node_Auftrag = Globals.doc.CreateElement("Gueteklasse");
                    node_Auftrag.InnerText = Globals.tcGKL_Haupt[ii];
                    node_fav.AppendChild(node_Auftrag);
                }
            }
            else
            {
                // Positional overwrite again: the ii-th Gueteklasse child takes tcGKL_Haupt[ii].
                // The stored list must be at least as long as the array, and extra stored children
                // keep their text.
                for (int ii = 0; ii < Globals.tcGKL_Haupt.Length; ii++)
                {
                    node_fav.SelectNodes("Gueteklasse")[ii].InnerText = Globals.tcGKL_Haupt[ii];
                }
            }

            // SaveXml is called once at the end, after all Gueteklasse children have been written.
            Globals.SaveXml();

        } //  SaveGklFav()

    } // public partial class App
} // namespace Rundholz
