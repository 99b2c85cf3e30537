/*
 * Builds the key layouts of the application from the XML configuration in Globals.node_konfig and
 * stores them in static Keyboards fields. The fixed bottom bar is read first. Its keys are then
 * cloned and changed into variants for selection, preview, photo, camera live view, marking and
 * the GeoViewer. Nine configuration sections each give up to four rows of function keys, which
 * become main, list-picker, number-list and extra keyboards stacked above that bar. Header styles,
 * the digit counts of LOS and POLTER fields and the Stkl distribution pads come last, and they
 * read keyb_empty, so the bar must be built before them.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

using Sense;

namespace Rundholz
{
    public partial class App
    {
        /// <summary>
        /// Reads iDefaultWidth, iDefaultHeight, orientation, PanelTopHeight, the bitmaps in
        /// Keyboards and the ds datasets, so these should be set before it is called. Every child
        /// node named here is required. SelectSingleNode returns null for a missing node, and the
        /// following InnerText or SelectSingleNode call then throws a NullReferenceException. The
        /// function-text switch of the special keys is the only place where such errors are caught.
        /// </summary>
        public void KonfigKeyboard()
        {
            // Definition of the fixed key bar. Its Hoehe and the Breite of each Taste are
            // per-mille values, so 1000 means the full screen height or width.
            System.Xml.XmlNode node_kb = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Fixtastenleiste");
            System.Xml.XmlNode node_kb_height = node_kb.SelectSingleNode("Hoehe");
            // Per mille to pixels: with iDefaultHeight 600 and Hoehe 100, KeyHeight is
            // Math.Round(600 * 100 / 1000) = 60. Every key of the bar shares this height, and the
            // bar itself is built with it.
            int KeyHeight = (int)Math.Round(iDefaultHeight * Globals.theApp.ConvertToDouble(node_kb_height.InnerText) / 1000);
            // Taste nodes are taken in document order, and that order is also the left-to-right
            // order on screen. An empty node list gives a zero-length array and a bar without
            // keys.
            System.Xml.XmlNodeList node_kb_keys = node_kb.SelectNodes("Taste");
            Keyboards.empty_keys_quer = new ClassKey[node_kb_keys.Count];
            // Running x position: each key starts where the previous one ended, so the bar is
            // filled from x 0 to the right without gaps. The key widths are not checked against
            // the screen width.
            int iLoopLeft = 0;
            for (int li = 0; li < node_kb_keys.Count; li++)
            {
                Keyboards.empty_keys_quer[li] = new ClassKey();
                // Index -1 marks a key that is not a numbered value key. In the special keyboards
                // further down, only Wert and VB functions set an Index of 0 or more, and later
                // code tests Index >= 0 to find those keys.
                Keyboards.empty_keys_quer[li].Index = -1;
                Keyboards.empty_keys_quer[li].Left = iLoopLeft;
                // Top is relative to the bar, so every key starts at the bar's upper edge. The bar
                // itself is placed at the bottom of the screen when keyb_empty is created.
                Keyboards.empty_keys_quer[li].Top = 0;
                // Width and the advance of iLoopLeft use the same rounded expression, so the next
                // key's Left equals this key's Left + Width. With iDefaultWidth 1024 and Breite
                // values 125, 250, 125, the keys start at 0, 128 and 384 and are 128, 256 and 128
                // pixels wide.
                Keyboards.empty_keys_quer[li].Width = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_kb_keys[li].SelectSingleNode("Breite").InnerText) / 1000);
                iLoopLeft += (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_kb_keys[li].SelectSingleNode("Breite").InnerText) / 1000);
                Keyboards.empty_keys_quer[li].Height = KeyHeight;
                // The function text is used only to choose the Control name below. A text that is
                // not listed leaves Control as the new ClassKey had it.
                string theFunctionText = node_kb_keys[li].SelectSingleNode("Funktion").InnerText;
                Keyboards.empty_keys_quer[li].Text1 = node_kb_keys[li].SelectSingleNode("Text").InnerText;
                string theIconText = node_kb_keys[li].SelectSingleNode("Icon").InnerText;
                // Schriftgroesse is read through ConvertToInt and used as the point size of a bold
                // generic sans-serif font. The text colour and the two background colours go
                // through GetColor, stored as BgrColor (oben) and BgrColor2 (unten).
                Keyboards.empty_keys_quer[li].TextFont = new System.Drawing.Font(FontFamily.GenericSansSerif, (float)Globals.theApp.ConvertToInt(node_kb_keys[li].SelectSingleNode("Schriftgroesse").InnerText), System.Drawing.FontStyle.Bold);
                Keyboards.empty_keys_quer[li].TextColor = GetColor(node_kb_keys[li].SelectSingleNode("Schriftfarbe").InnerText);
                Keyboards.empty_keys_quer[li].BgrColor = GetColor(node_kb_keys[li].SelectSingleNode("Hintergrundfarbe_oben").InnerText);
                Keyboards.empty_keys_quer[li].BgrColor2 = GetColor(node_kb_keys[li].SelectSingleNode("Hintergrundfarbe_unten").InnerText);
                // Maps the configured function name to the Control string that names the key's
                // action. The variants built later search for these exact strings (btEnde,
                // btAnfang, btLeft, btRight, btDel, btEnter, btClose), so changing a name here
                // changes which keys they alter.
                switch (theFunctionText) {
                    case "ESC": Keyboards.empty_keys_quer[li].Control = "btClose"; break;
                    case "Löschen": Keyboards.empty_keys_quer[li].Control = "btDel"; break;
                    case "Pfeil links": Keyboards.empty_keys_quer[li].Control = "btLeft"; break;
                    case "Pfeil rechts": Keyboards.empty_keys_quer[li].Control = "btRight"; break;
                    case "Pfeil auf": Keyboards.empty_keys_quer[li].Control = "btUp"; break;
                    case "Pfeil ab": Keyboards.empty_keys_quer[li].Control = "btDown"; break;
                    case "Anfang": Keyboards.empty_keys_quer[li].Control = "btAnfang"; break;
                    case "Ende": Keyboards.empty_keys_quer[li].Control = "btEnde"; break;
                    case "Enter": Keyboards.empty_keys_quer[li].Control = "btEnter"; break;
                    case "Tab": Keyboards.empty_keys_quer[li].Control = "btTab"; break;
                    case "Minimieren": Keyboards.empty_keys_quer[li].Control = "btMin"; break;
                }
                // Flags 8192 is set when the icon name has two or more characters and the key text
                // is empty. The test reads the icon text, not whether the switch below finds a
                // bitmap, so an unknown icon name still sets the flag. Unlike the special keys,
                // the bar has no rule for flag 256.
                if (theIconText.Length > 1 && Keyboards.empty_keys_quer[li].Text1 == "") {
                    Keyboards.empty_keys_quer[li].Flags = 8192;
                }
                // The normal and pressed images are the same bitmap for every icon. Names that are
                // not listed, including an empty name, leave Icon unset. Shift, Exchange, Signum
                // and Backspace_Red come from Properties.Resources; the others come from Keyboards
                // fields.
                switch (theIconText)
                {
                    case "Back": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpBack; 
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpBack; break;
                    case "Del": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpDel;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpDel; break;
                    case "Arrow_Left": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpLeft;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpLeft; break;
                    case "Arrow_Right": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpRight;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpRight; break;
                    case "Arrow_Up": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpUp;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpUp; break;
                    case "Arrow_Down": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpDown;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpDown; break;
                    case "Tab": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpTab;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpTab; break;
                    case "OK": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpOk;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpOk; break;
                    case "OK_Black": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpOk_Black;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpOk_Black; break;
                    case "OK_White": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpOk_White;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpOk_White; break;
                    case "Return": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpReturn;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpReturn; break;
                    case "Shift": Keyboards.empty_keys_quer[li].Icon = Properties.Resources.Shift; 
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Properties.Resources.Shift; break;
                    case "Print_Preview": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpPrint_preview;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpPrint_preview; break;
                    case "Config": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpConfig;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpConfig; break;
                    case "Search": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpSearch;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpSearch; break;
                    case "Exchange": Keyboards.empty_keys_quer[li].Icon = Properties.Resources.Exchange;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Properties.Resources.Exchange; break;
                    case "First": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpFirst;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpFirst; break;
                    case "Last": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpLast;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpLast; break;
                    case "Delete": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpDelete;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpDelete; break;
                    case "Info": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpInfo;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpInfo; break;
                    case "Signum": Keyboards.empty_keys_quer[li].Icon = Properties.Resources.Signum;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Properties.Resources.Signum; break;
                    case "Calculator": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpRechner;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpRechner; break;
                    case "Backspace_Red": Keyboards.empty_keys_quer[li].Icon = Properties.Resources.Backspace_Red;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Properties.Resources.Backspace_Red; break;
                    case "Delete_Satz": Keyboards.empty_keys_quer[li].Icon = Keyboards.bmpDelete_Satz;
                        Keyboards.empty_keys_quer[li].Icon_Pressed = Keyboards.bmpDelete_Satz; break;
                }
            }

            /********************** Hauptmenü ********************/
            // Standard
            Keyboards.keyb_empty = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_quer, null);

            // init variables for edit-function "Auswahl": replace the arrow keys by "cursor-home" and "cursor-end", unless these already exist in the edit-keyboard
            Keyboards.empty_keys_auswahl = new ClassKey[Keyboards.empty_keys_quer.Length];
            // Two passes are needed. The first pass clones every key and records whether the bar
            // already has a btEnde or btAnfang key. Only after the whole bar has been scanned can
            // the second pass decide whether to rebind the arrow keys. Clone returns object, hence
            // the cast to ClassKey.
            bool exists_end = false, exists_home = false;
            for (int li = 0; li < Keyboards.empty_keys_quer.Length; li++)
            {
                Keyboards.empty_keys_auswahl[li] = (ClassKey)Keyboards.empty_keys_quer[li].Clone();
                // Exact, case-sensitive comparisons against the names set by the bar's Funktion
                // mapping, so "Ende" and "Anfang" in the configuration are what set these flags.
                if (Keyboards.empty_keys_auswahl[li].Control == "btEnde") exists_end = true;
                if (Keyboards.empty_keys_auswahl[li].Control == "btAnfang") exists_home = true;
            }
            // change functions to cursor-end and cursor-home
            for (int li = 0; li < Keyboards.empty_keys_auswahl.Length; li++)
            {
                // If the bar has no btEnde key, each btRight key becomes btEnde with the bmpLast
                // image. If it has no btAnfang key, each btLeft key becomes btAnfang with
                // bmpFirst. Geometry, colours and text stay as they were. If the bar has both
                // keys, the array's keys keep the bar's settings.
                if (!exists_end && Keyboards.empty_keys_auswahl[li].Control == "btRight")
                {
                    Keyboards.empty_keys_auswahl[li].Control = "btEnde";
                    Keyboards.empty_keys_auswahl[li].Icon = Keyboards.bmpLast;
                    Keyboards.empty_keys_auswahl[li].Icon_Pressed = Keyboards.bmpLast;
                }
                if (!exists_home && Keyboards.empty_keys_auswahl[li].Control == "btLeft")
                {
                    Keyboards.empty_keys_auswahl[li].Control = "btAnfang";
                    Keyboards.empty_keys_auswahl[li].Icon = Keyboards.bmpFirst;
                    Keyboards.empty_keys_auswahl[li].Icon_Pressed = Keyboards.bmpFirst;
                }
            }
            
            // Occupies the same rectangle as keyb_empty: x 0, y iDefaultHeight - KeyHeight, full
            // width and KeyHeight high.
            Keyboards.keyb_empty_auswahl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_auswahl, null);

            // init variables for element-function "Vorschau": replace the arrow keys by "cursor-home" and "cursor-end", unless these already exist in the edit-keyboard
            Keyboards.empty_keys_vorschau = new ClassKey[Keyboards.empty_keys_quer.Length];
            // The flags are reset so this scan starts fresh. It reads the same empty_keys_quer
            // array, so it finds the same two results as the scan for the selection variant.
            exists_end = false; exists_home = false;
            for (int li = 0; li < Keyboards.empty_keys_quer.Length; li++)
            {
                Keyboards.empty_keys_vorschau[li] = (ClassKey)Keyboards.empty_keys_quer[li].Clone();
                if (Keyboards.empty_keys_vorschau[li].Control == "btEnde") exists_end = true;
                if (Keyboards.empty_keys_vorschau[li].Control == "btAnfang") exists_home = true;
            }
            // change functions to cursor-end and cursor-home
            for (int li = 0; li < Keyboards.empty_keys_vorschau.Length; li++)
            {
                if (!exists_end && Keyboards.empty_keys_vorschau[li].Control == "btRight")
                {
                    Keyboards.empty_keys_vorschau[li].Control = "btEnde";
                    Keyboards.empty_keys_vorschau[li].Icon = Keyboards.bmpLast;
                    Keyboards.empty_keys_vorschau[li].Icon_Pressed = Keyboards.bmpLast;
                }
                if (!exists_home && Keyboards.empty_keys_vorschau[li].Control == "btLeft")
                {
                    Keyboards.empty_keys_vorschau[li].Control = "btAnfang";
                    Keyboards.empty_keys_vorschau[li].Icon = Keyboards.bmpFirst;
                    Keyboards.empty_keys_vorschau[li].Icon_Pressed = Keyboards.bmpFirst;
                }
                // Only the preview variant has this change: btDel keeps its function but shows
                // bmpAuswahl instead of its configured image.
                if (Keyboards.empty_keys_vorschau[li].Control == "btDel")
                {
                    Keyboards.empty_keys_vorschau[li].Icon = Keyboards.bmpAuswahl;
                    Keyboards.empty_keys_vorschau[li].Icon_Pressed = Keyboards.bmpAuswahl;
                }
            }

            // Same rectangle at the screen bottom as the bar and its other variants.
            Keyboards.keyb_empty_vorschau = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_vorschau, null);

            /* Tastatur für Fotofunktion */
            Keyboards.empty_keys_foto = new ClassKey[Keyboards.empty_keys_quer.Length];
            // Photo variant: a clone of the bar in which only the btEnter key's image changes.
            // Every Control name stays as configured.
            for (int li = 0; li < Keyboards.empty_keys_quer.Length; li++)
            {
                Keyboards.empty_keys_foto[li] = (ClassKey)Keyboards.empty_keys_quer[li].Clone();
            }
            // change icons
            for (int li = 0; li < Keyboards.empty_keys_foto.Length; li++)
            {
                if (Keyboards.empty_keys_foto[li].Control == "btEnter")
                {
                    // Landscape picks bmpCamera2, and any other orientation picks bmpCamera. The
                    // choice is made once, when this method runs, and depends on orientation at
                    // that moment.
                    if (orientation == Orientation.Landscape)
                    {
                        Keyboards.empty_keys_foto[li].Icon = Keyboards.bmpCamera2;
                        Keyboards.empty_keys_foto[li].Icon_Pressed = Keyboards.bmpCamera2;
                    }
                    else
                    {
                        Keyboards.empty_keys_foto[li].Icon = Keyboards.bmpCamera;
                        Keyboards.empty_keys_foto[li].Icon_Pressed = Keyboards.bmpCamera;
                    }
                }
            }

            Keyboards.keyb_empty_foto = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_foto, null);

            // Tastatur in Kamera-Live-Ansicht
            Keyboards.empty_keys_fotoWM = new ClassKey[3];
            // iz is the next free slot in the three-element array. It advances only when a key is
            // taken.
            int iz = 0;
            for (int li = 0; li < Keyboards.empty_keys_quer.Length; li++)
            {
                // Takes the btClose key, the btEnter key and the key at position 1 of the bar, in
                // bar order. The array has three slots, so the bar is expected to yield exactly
                // three matches. A fourth match throws IndexOutOfRangeException, and fewer matches
                // leave null slots. A key at position 1 that is also btClose or btEnter counts
                // only once.
                if (Keyboards.empty_keys_quer[li].Control == "btClose" || Keyboards.empty_keys_quer[li].Control == "btEnter" || li==1)
                {
                    // When the clone is the btEnter key, slot 1 is widened so it ends exactly at
                    // the Enter key's Left. This reads slot 1, so the Enter key must come after
                    // slot 1 is filled. Example: slot 1 at Left 128 and Enter at 896 give slot 1 a
                    // width of 768.
                    Keyboards.empty_keys_fotoWM[iz] = (ClassKey)Keyboards.empty_keys_quer[li].Clone();
                    // wg. Anzeigefehler:
                    if (Keyboards.empty_keys_fotoWM[iz].Control == "btEnter") Keyboards.empty_keys_fotoWM[1].Width = Keyboards.empty_keys_fotoWM[iz].Left - Keyboards.empty_keys_fotoWM[1].Left;
                    // change functions to abort and capture
                    if (Keyboards.empty_keys_fotoWM[iz].Control == "btClose") Keyboards.empty_keys_fotoWM[iz].Control = "abbruch";
                    else if (Keyboards.empty_keys_fotoWM[iz].Control == "btEnter") Keyboards.empty_keys_fotoWM[iz].Control = "aufnahme";
                    // The key from position 1 loses its function, jump target, images and texts.
                    // Only its geometry and colours remain, so it serves as a blank filler. This
                    // runs after the renaming above, so its Control ends up empty even if it was
                    // btClose or btEnter.
                    if (li == 1)
                    {
                        Keyboards.empty_keys_fotoWM[iz].Control = "";
                        Keyboards.empty_keys_fotoWM[iz].Jump = "";
                        Keyboards.empty_keys_fotoWM[iz].Icon = null;
                        Keyboards.empty_keys_fotoWM[iz].Icon_Pressed = null;
                        Keyboards.empty_keys_fotoWM[iz].Text1 = "";
                        Keyboards.empty_keys_fotoWM[iz].Text2 = "";
                    }
                    iz += 1;
                }
            }
            // Unlike the other variants, this keyboard is placed at y 0, the top of the screen,
            // with the bar's height and full width.
            Keyboards.keyb_empty_fotoWM = new ClassKeyboard(this, 0, 0, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_fotoWM, null);

            /* Tastatur für Funktionen Marken, Positionen */
            Keyboards.empty_keys_selektion = new ClassKey[3];
            // locdel_x will hold the right edge of the btClose key, and locdel_width will hold the
            // Left of the btEnter key. Both stay 0 if the key is not in the bar.
            int locdel_x = 0, locdel_width = 0;
            iz = 0;
            for (int li = 0; li < Keyboards.empty_keys_quer.Length; li++)
            {
                // Picks the btClose, btEnter and btDel keys in bar order into three slots. As in
                // the live-view keyboard, the array length requires exactly three matches, and a
                // second key with one of these functions throws IndexOutOfRangeException.
                if (Keyboards.empty_keys_quer[li].Control == "btClose" || Keyboards.empty_keys_quer[li].Control == "btEnter" || Keyboards.empty_keys_quer[li].Control == "btDel")
                {
                    Keyboards.empty_keys_selektion[iz] = (ClassKey)Keyboards.empty_keys_quer[li].Clone();
                    // Right edge = Left + Width. For example, a close key at 0 that is 128 wide
                    // gives locdel_x 128.
                    if (Keyboards.empty_keys_selektion[iz].Control == "btClose")
                        locdel_x = Keyboards.empty_keys_selektion[iz].Left + Keyboards.empty_keys_selektion[iz].Width;
                    if (Keyboards.empty_keys_selektion[iz].Control == "btEnter")
                        locdel_width = Keyboards.empty_keys_selektion[iz].Left;
                    iz += 1;
                }
            }
            // turn the delete key into "select all"
            for (int li = 0; li < Keyboards.empty_keys_selektion.Length; li++)
            {
                // This runs after the collecting loop, so both bounds are known whatever order the
                // three keys had in the bar. The btDel key loses its images, gets white
                // backgrounds and black text, shows the configured text for "Alles markieren", and
                // fills the gap between Close and Enter. Example: locdel_x 128 and locdel_width
                // 896 give Left 128 and Width 768.
                if (Keyboards.empty_keys_selektion[li].Control == "btDel")
                {
                    Keyboards.empty_keys_selektion[li].Icon = null;
                    Keyboards.empty_keys_selektion[li].Icon_Pressed = null;
                    Keyboards.empty_keys_selektion[li].BgrColor = System.Drawing.Color.White;
                    Keyboards.empty_keys_selektion[li].BgrColor2 = System.Drawing.Color.White;
                    Keyboards.empty_keys_selektion[li].TextColor = System.Drawing.Color.Black;
                    Keyboards.empty_keys_selektion[li].Text1 = Globals.theApp.GetKonfigString("Allgemein", "Alles markieren");
                    Keyboards.empty_keys_selektion[li].Left = locdel_x;
                    Keyboards.empty_keys_selektion[li].Width = locdel_width - locdel_x;
                }
            }

            // Placed at the screen bottom in the same rectangle as keyb_empty.
            Keyboards.keyb_empty_selektion = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_selektion, null);

            // GeoViewer
            Keyboards.empty_keys_geoviewer = new ClassKey[4];
            // The GeoViewer keys are not read from the configuration: four equal keys of 250 per
            // mille each are created from scratch rather than cloned from the bar.
            iLoopLeft = 0;
            for (int li = 0; li < Keyboards.empty_keys_geoviewer.Length; li++)
            {
                Keyboards.empty_keys_geoviewer[li] = new ClassKey();
                // Index -1 and Top 0 as in the configured bar. Jump and both texts are set to
                // empty strings explicitly.
                Keyboards.empty_keys_geoviewer[li].Index = -1;
                Keyboards.empty_keys_geoviewer[li].Left = iLoopLeft;
                Keyboards.empty_keys_geoviewer[li].Top = 0;
                // With iDefaultWidth 1024, each width is Math.Round(256.0) = 256, and the Lefts
                // are 0, 256, 512 and 768. With 600, each key is 150 wide. Width and the advance
                // use the same expression, so the keys touch edge to edge.
                Keyboards.empty_keys_geoviewer[li].Width = (int)Math.Round(iDefaultWidth * 250.0f / 1000);
                iLoopLeft += (int)Math.Round(iDefaultWidth * 250.0f / 1000);
                Keyboards.empty_keys_geoviewer[li].Jump = "";
                Keyboards.empty_keys_geoviewer[li].Text1 = "";
                Keyboards.empty_keys_geoviewer[li].Text2 = "";
                Keyboards.empty_keys_geoviewer[li].Height = KeyHeight;
                Keyboards.empty_keys_geoviewer[li].BgrColor = System.Drawing.Color.White;
                Keyboards.empty_keys_geoviewer[li].BgrColor2 = System.Drawing.Color.Yellow;
                // Each GeoViewer key gets Flags 8192 together with an empty Text1, the same
                // combination the configured keys get when only an image is present.
                Keyboards.empty_keys_geoviewer[li].Flags = 8192;
            }
            // Icons and Control names are assigned per slot after the loop. From left to right,
            // slots 0 to 3 are back, plus, minus and return.
            Keyboards.empty_keys_geoviewer[0].Icon = Keyboards.bmpBack;
            Keyboards.empty_keys_geoviewer[0].Icon_Pressed = Keyboards.bmpBack;
            Keyboards.empty_keys_geoviewer[1].Icon = Keyboards.bmpPlus;
            Keyboards.empty_keys_geoviewer[1].Icon_Pressed = Keyboards.bmpPlus;
            Keyboards.empty_keys_geoviewer[2].Icon = Keyboards.bmpMinus;
            Keyboards.empty_keys_geoviewer[2].Icon_Pressed = Keyboards.bmpMinus;
            Keyboards.empty_keys_geoviewer[3].Icon = Keyboards.bmpReturn;
            Keyboards.empty_keys_geoviewer[3].Icon_Pressed = Keyboards.bmpReturn;
            Keyboards.empty_keys_geoviewer[0].Control = "buttonBack";
            Keyboards.empty_keys_geoviewer[1].Control = "buttonPlus";
            Keyboards.empty_keys_geoviewer[2].Control = "buttonMinus";
            Keyboards.empty_keys_geoviewer[3].Control = "buttonReturn";

            // Same bottom rectangle as the fixed bar, with the GeoViewer keys.
            Keyboards.keyb_empty_geoviewer = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeight, (int)iDefaultWidth, KeyHeight, Keyboards.empty_keys_geoviewer, null);

            /********************** Spezielle Tastaturen ********************/
            int TastenReihen = 4; int i; int iMaxIndex = 0;
            // One pass per configuration section: lh selects the section node and how many rows
            // (Tastatur1 to Tastatur4) are read. TastenReihen is reset at the start of each pass
            // because passes 4, 6, 7 and 9 lower it to 1, so they read only Tastatur1. Passes 6
            // and 7 read the same MV_Hochrechnung node.
            for (int lh = 1; lh <= 9; lh++)
            {
                TastenReihen = 4;
                System.Xml.XmlNode node_bereich = null;

                // Bereich (Rundholz, Schichtholz, etc.)
                if (lh == 1) node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
                if (lh == 2) node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");
                if (lh == 3) node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
                // The sections read with four rows (Rundholz, Schichtholz, Mantelvermessung,
                // Vorbelegungen, SV_Hochrechnung) must contain Tastatur1 to Tastatur4 under
                // Funktionstasten. The single-row sections need only Tastatur1.
                if (lh == 4) { node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung"); TastenReihen = 1; }
                if (lh == 5) node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");
                if (lh == 6) { node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung"); TastenReihen = 1; }
                if (lh == 7) { node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung").SelectSingleNode("MV_Hochrechnung"); TastenReihen = 1; }
                if (lh == 8) node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung");
                if (lh == 9) { node_bereich = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Preise"); TastenReihen = 1; }

                // The section's Funktionstasten node supplies Gesamthoehe, the height of the whole
                // function area as per mille of the screen height. All of the section's rows share
                // this height.
                System.Xml.XmlNode node_fktnTasten = node_bereich.SelectSingleNode("Funktionstasten");
                System.Xml.XmlNode node_fktnTasten_gesamthoehe = node_fktnTasten.SelectSingleNode("Gesamthoehe");

                // Example: iDefaultHeight 600 and Gesamthoehe 300 give KeyHeightFunction 180. The
                // Top and Height of each key below are per mille of this value, not of the screen.
                int KeyHeightFunction = (int)Math.Round(iDefaultHeight * Globals.theApp.ConvertToDouble(node_fktnTasten_gesamthoehe.InnerText) / 1000);

                // lr 0 to 3 stand for Tastatur1 to Tastatur4. Each row becomes its own key array,
                // which the switch on lr after the key loop turns into that row's keyboards.
                for (int lr = 0; lr < TastenReihen; lr++)
                {
                    System.Xml.XmlNodeList node_keys = null;
                    System.Xml.XmlNode node_fktnTasten_tastatur = null;
                    switch (lr)
                    {
                        case 0: node_fktnTasten_tastatur = node_fktnTasten.SelectSingleNode("Tastatur1"); break;
                        case 1: node_fktnTasten_tastatur = node_fktnTasten.SelectSingleNode("Tastatur2"); break;
                        case 2: node_fktnTasten_tastatur = node_fktnTasten.SelectSingleNode("Tastatur3"); break;
                        case 3: node_fktnTasten_tastatur = node_fktnTasten.SelectSingleNode("Tastatur4"); break;
                    }
                    // If the TastaturN node is missing, node_fktnTasten_tastatur stays null and
                    // this call throws.
                    node_keys = node_fktnTasten_tastatur.SelectNodes("Taste");

                    // The array length equals the number of Taste nodes in this row. An empty row
                    // gives a zero-length array.
                    ClassKey[] spezial_keys = new ClassKey[node_keys.Count];
                    // Reset for each row. By the end of the row it holds the largest zero-based
                    // Index of a Wert key in the row, or 0 if there is none.
                    iMaxIndex = 0;

                    for (i = 0; i <= node_keys.Count - 1; i++)
                    {
                        // Klasse erstellen
                        spezial_keys[i] = new ClassKey();
                        // Geometry: Left and Width are per mille of iDefaultWidth, while Top and
                        // Height are per mille of KeyHeightFunction. With width 1024 and
                        // KeyHeightFunction 180, Position-X 250, Position-Y 500, Breite 250 and
                        // Hoehe 500 place the key at (256, 90) with size 256 x 90. Positions are
                        // absolute, so keys can share a slot. The third-row handling detects that
                        // by exactly equal Left and Top.
                        spezial_keys[i].Index = -1;

                        // Spalte links
                        spezial_keys[i].Left = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_keys[i].SelectSingleNode("Position-X").InnerText) / 1000);

                        // Reihe oben
                        spezial_keys[i].Top = (int)Math.Round(KeyHeightFunction * Globals.theApp.ConvertToDouble(node_keys[i].SelectSingleNode("Position-Y").InnerText) / 1000);


                        // Breite
                        spezial_keys[i].Width = (int)Math.Round(iDefaultWidth * Globals.theApp.ConvertToDouble(node_keys[i].SelectSingleNode("Breite").InnerText) / 1000);

                        // Höhe
                        spezial_keys[i].Height = (int)Math.Round(KeyHeightFunction * Globals.theApp.ConvertToDouble(node_keys[i].SelectSingleNode("Hoehe").InnerText) / 1000);

                        // Funktion decides the Jump, Control, Index or replacement text below.
                        // Text and Icon are read as configured, but the function switch can
                        // overwrite them.
                        string theFunctionText = node_keys[i].SelectSingleNode("Funktion").InnerText;
                        spezial_keys[i].Text1 = node_keys[i].SelectSingleNode("Text").InnerText;
                        string theIconText = node_keys[i].SelectSingleNode("Icon").InnerText;
                        // Schriftgröße
                        spezial_keys[i].TextFont = new System.Drawing.Font(FontFamily.GenericSansSerif, (float)Globals.theApp.ConvertToInt(node_keys[i].SelectSingleNode("Schriftgroesse").InnerText), System.Drawing.FontStyle.Bold);
                        spezial_keys[i].TextColor = GetColor(node_keys[i].SelectSingleNode("Schriftfarbe").InnerText);
                        spezial_keys[i].BgrColor = GetColor(node_keys[i].SelectSingleNode("Hintergrundfarbe_oben").InnerText);
                        spezial_keys[i].BgrColor2 = GetColor(node_keys[i].SelectSingleNode("Hintergrundfarbe_unten").InnerText);

                        // Any exception inside the function switch is discarded, and the key keeps
                        // the values set so far. For example, an HA7 key when Globals.tcHA_Haupt
                        // has fewer than seven entries throws on the array access: its Text1 stays
                        // the configured Text and its Control stays unset.
                        try
                        {
                            // Field-name functions set Jump to a target field name, for example
                            // Holzart to tbHA and GPS to tbLATITUDE. "Pfeil auf" and "Pfeil ab"
                            // become page_up and page_down here, unlike the fixed bar, where they
                            // map to btUp and btDown.
                            switch (theFunctionText) {
                                case "Los": spezial_keys[i].Jump = "tbLOS"; break;
                                case "Polternummer": spezial_keys[i].Jump = "tbPOLTER"; break;
                                case "Holznummer": spezial_keys[i].Jump = "tbHNr"; break;
                                case "Holzart": spezial_keys[i].Jump = "tbHA"; break;
                                case "Holzsorte": spezial_keys[i].Jump = "tbHS"; break;
                                case "Güteklasse": spezial_keys[i].Jump = "tbGKL"; break;
                                case "Stärkeklasse": spezial_keys[i].Jump = "tbSTKL"; break;
                                case "Stkl von": spezial_keys[i].Jump = "tbSTKL_VON"; break;
                                case "Stkl bis": spezial_keys[i].Jump = "tbSTKL_BIS"; break;
                                case "Stück": spezial_keys[i].Jump = "tbSTUECK"; break;
                                case "Kalamität": spezial_keys[i].Jump = "tbKal"; break;
                                case "Bemerkung": spezial_keys[i].Jump = "tbBemerk"; break;
                                case "Entrindung": spezial_keys[i].Jump = "tbENTR"; break;
                                case "Nutzungsart": spezial_keys[i].Jump = "tbNutz"; break;
                                case "Preis": spezial_keys[i].Jump = "tbPreis"; break;
                                case "Frei1": spezial_keys[i].Jump = "tbFrei1"; break;
                                case "Frei2": spezial_keys[i].Jump = "tbFrei2"; break;
                                case "Frei3": spezial_keys[i].Jump = "tbFrei3"; break;
                                case "GPS": spezial_keys[i].Jump = "tbLATITUDE"; break;
                                case "Gesamtstück": spezial_keys[i].Jump = "tbSTUECK_GES"; break;
                                case "Pfeil auf": spezial_keys[i].Control = "page_up"; break;
                                case "Pfeil ab": spezial_keys[i].Control = "page_down"; break;
                                case "Wert01":
                                case "Wert02":
                                case "Wert03":
                                case "Wert04":
                                case "Wert05":
                                case "Wert06":
                                case "Wert07":
                                case "Wert08":
                                case "Wert09":
                                case "Wert10":
                                case "Wert11":
                                case "Wert12":
                                case "Wert13":
                                case "Wert14":
                                case "Wert15":
                                case "Wert16":
                                case "Wert17":
                                case "Wert18":
                                case "Wert19":
                                case "Wert20":
                                case "Wert21":
                                case "Wert22":
                                case "Wert23":
                                case "Wert24":
                                case "Wert25":
                                case "Wert26":
                                case "Wert27":
                                case "Wert28":
                                case "Wert29":
                                case "Wert30":
                                    // The two digits after "Wert" give a one-based number, so
                                    // Wert01 yields Index 0 and Wert12 yields Index 11. Only these
                                    // keys raise iMaxIndex. A row whose highest value key is
                                    // Wert12 ends with iMaxIndex 11, which the row switch turns
                                    // into 12.
                                    spezial_keys[i].Index = Globals.theApp.ConvertToInt(theFunctionText.Substring(4, 2)) - 1;
                                    if (spezial_keys[i].Index > iMaxIndex)
                                        iMaxIndex = spezial_keys[i].Index;
                                    // Value keys in the third row (Tastatur3) also get Flags 32.
                                    // The Flags assignments after the switch can replace this
                                    // value when the key also has an icon name.
                                    if (lr == 2)
                                    {
                                        spezial_keys[i].Flags = 32;
                                    }

                                    break;
                                case "HA1":
                                case "HA2":
                                case "HA3":
                                case "HA4":
                                case "HA5":
                                case "HA6":
                                case "HA7":
                                case "HA8":
                                // Quick-pick keys: the digit or digits after the prefix select a
                                // one-based entry of a Globals list, that entry becomes the label,
                                // and Control names the field to fill. HA3 reads index 2 of
                                // tcHA_Haupt, and HA10 to HA12 read two digits. HS uses tcHS_Haupt
                                // in the same way, Gkl uses tcGKL_Haupt from character 3, and Stkl
                                // uses tcSTKL_KB from character 4.
                                case "HA9": spezial_keys[i].Text1 = Globals.tcHA_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(2, 1)) - 1]; spezial_keys[i].Control = "tbHA"; break;
                                case "HA10":
                                case "HA11":
                                case "HA12": spezial_keys[i].Text1 = Globals.tcHA_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(2, 2)) - 1]; spezial_keys[i].Control = "tbHA"; break;
                                case "HS1":
                                case "HS2":
                                case "HS3":
                                case "HS4":
                                case "HS5":
                                case "HS6":
                                case "HS7":
                                case "HS8":
                                case "HS9": spezial_keys[i].Text1 = Globals.tcHS_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(2, 1)) - 1]; spezial_keys[i].Control = "tbHS"; break;
                                case "HS10":
                                case "HS11":
                                case "HS12": spezial_keys[i].Text1 = Globals.tcHS_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(2, 2)) - 1]; spezial_keys[i].Control = "tbHS"; break;
                                case "Gkl1":
                                case "Gkl2":
                                case "Gkl3":
                                case "Gkl4":
                                case "Gkl5":
                                case "Gkl6":
                                case "Gkl7":
                                case "Gkl8":
                                case "Gkl9": spezial_keys[i].Text1 = Globals.tcGKL_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(3, 1)) - 1]; spezial_keys[i].Control = "tbGKL"; break;
                                case "Gkl10":
                                case "Gkl11":
                                case "Gkl12": spezial_keys[i].Text1 = Globals.tcGKL_Haupt[Globals.theApp.ConvertToInt(theFunctionText.Substring(3, 2)) - 1]; spezial_keys[i].Control = "tbGKL"; break;
                                case "Stkl1":
                                case "Stkl2":
                                case "Stkl3":
                                case "Stkl4":
                                case "Stkl5":
                                case "Stkl6":
                                case "Stkl7":
                                case "Stkl8":
                                case "Stkl9": spezial_keys[i].Text1 = Globals.tcSTKL_KB[Globals.theApp.ConvertToInt(theFunctionText.Substring(4, 1)) - 1]; spezial_keys[i].Control = "tbSTKL"; break;
                                case "Los1":
                                case "Los2":
                                case "Los3":
                                case "Los4":
                                case "Los5":
                                case "Los6":
                                case "Los7":
                                case "Los8":
                                // Los and Polter keys show a number rather than a string: entry
                                // n-1 of Globals.iLOS or iPOLTER, formatted with ToString.
                                // "Polter" has six letters, so its digit is read at position 6.
                                // Only keys 1 to 9 exist for both.
                                case "Los9": spezial_keys[i].Text1 = Globals.iLOS[Globals.theApp.ConvertToInt(theFunctionText.Substring(3, 1)) - 1].ToString(); spezial_keys[i].Control = "tbLOS"; break;
                                case "Polter1":
                                case "Polter2":
                                case "Polter3":
                                case "Polter4":
                                case "Polter5":
                                case "Polter6":
                                case "Polter7":
                                case "Polter8":
                                case "Polter9": spezial_keys[i].Text1 = Globals.iPOLTER[Globals.theApp.ConvertToInt(theFunctionText.Substring(6, 1)) - 1].ToString(); spezial_keys[i].Control = "tbPOLTER"; break;
                                case "VB1":
                                case "VB2":
                                case "VB3":
                                case "VB4":
                                case "VB5":
                                case "VB6":
                                case "VB7":
                                case "VB8":
                                case "VB9":
                                    // VB1 to VB9 get Index 0 to 8 and Flags 32, but they do not
                                    // raise iMaxIndex. Only Wert keys count toward the number used
                                    // by the list keyboards below.
                                    spezial_keys[i].Index = Globals.theApp.ConvertToInt(theFunctionText.Substring(2, 1)) - 1;
                                    spezial_keys[i].Flags = 32;
                                    break;
                                // The Waldort display key gets the fixed text "WO : ", Control
                                // btWaldort and Flags 32. Most of the cases that follow bind a
                                // single Control name.
                                case "WO-Anzeige": spezial_keys[i].Text1 = "WO : "; spezial_keys[i].Control = "btWaldort"; spezial_keys[i].Flags = 32; break;
                                case "WO-Übersicht": spezial_keys[i].Control = "btWoWahl"; break;
                                case "WO-Neu": spezial_keys[i].Control = "btWoNeu"; break;
                                case "Listenkopf1": spezial_keys[i].Control = "btListenkopf1"; break;
                                case "VB-Übersicht": spezial_keys[i].Control = "btVorbelegUeber"; break;
                                case "VB-Rund": spezial_keys[i].Control = "btVorbelegRund"; break;
                                case "VB-Schicht": spezial_keys[i].Control = "btVorbelegSchicht"; break;
                                case "Rundholz": spezial_keys[i].Control = "btRundholz"; break;
                                case "Schichtholz": spezial_keys[i].Control = "btSchichtholz"; break;
                                case "Mantel-Neu": spezial_keys[i].Control = "btMantelNeu"; break;
                                case "Mantel-Über": spezial_keys[i].Control = "btMantelUeber"; break;
                                case "Sektions-Neu": spezial_keys[i].Control = "btHoehenNeu"; break;
                                case "Sektions-Über": spezial_keys[i].Control = "btHoehenUeber"; break;
                                case "Los-Übersicht": spezial_keys[i].Control = "btLosUeber"; break;
                                case "Polter-Übersicht": spezial_keys[i].Control = "btPolterUeber"; break;
                                case "NF-Übersicht": spezial_keys[i].Control = "btNfUeber"; break;
                                case "P+1": spezial_keys[i].Control = "btPolterPlus"; break;
                                case "P-1": spezial_keys[i].Control = "btPolterMinus"; break;
                                // Feldname is stored as a Jump value. The portrait handling of the
                                // third row checks this Jump to keep such keys in place.
                                case "Feldname": spezial_keys[i].Jump = "Feldname"; break;
                                case "0":
                                case "1":
                                case "2":
                                case "3":
                                case "4":
                                case "5":
                                case "6":
                                case "7":
                                case "8":
                                case "9":
                                // Digit and decimal-point keys carry their character as both Text1
                                // and Text2, with no Control or Jump.
                                case ".": spezial_keys[i].Text1 = theFunctionText; spezial_keys[i].Text2 = theFunctionText; break;
                                // Enter and Tab bind the same Control names as in the fixed bar,
                                // btEnter and btTab.
                                case "Enter": spezial_keys[i].Control = "btEnter"; break;
                                case "Tab": spezial_keys[i].Control = "btTab"; break;
                                case "Klammerstamm": spezial_keys[i].Control = "btKlst"; break;
                                case "Vorbelegungen": spezial_keys[i].Control = "btVorbel"; break;
                                case "VB-Auto": spezial_keys[i].Control = "btAuto"; break;
                                case "VB-Auto ein": spezial_keys[i].Control = "btAutoEin"; break;
                                case "VB-Auto aus": spezial_keys[i].Control = "btAutoAus"; break;
                                case "VB-Anlegen": spezial_keys[i].Control = "btKopieren"; break;
                                case "Etc": spezial_keys[i].Control = "btEtc"; break;
                                case "Anfang": spezial_keys[i].Control = "btAnfang"; break;
                                case "Ende": spezial_keys[i].Control = "btEnde"; break;
                                case "Satz löschen": spezial_keys[i].Control = "btLoeschen"; break;
                                case "HNr ein/aus": spezial_keys[i].Control = "btHnrEinAus"; break;
                                case "HNr ein": spezial_keys[i].Control = "btHnrEin"; break;
                                case "HNr aus": spezial_keys[i].Control = "btHnrAus"; break;
                                case "Kluppe ein/aus": spezial_keys[i].Control = "btKluppeEinAus"; break;
                                case "Kluppe ein": spezial_keys[i].Control = "btKluppeEin"; break;
                                case "Kluppe aus": spezial_keys[i].Control = "btKluppeAus"; break;
                                case "Vorschau/Ausdruck": spezial_keys[i].Control = "btEval"; break;
                                case "Listen Summe": spezial_keys[i].Control = "btListenSumme"; break;
                                case "Los Summe": spezial_keys[i].Control = "btLosSumme"; break;
                                case "Polter Summe": spezial_keys[i].Control = "btPolterSumme"; break;
                                case "Suchen": spezial_keys[i].Control = "btSuchen"; break;
                                // In the Mantelvermessung section (pass 3), an Umbuchung key is
                                // blanked: its text and icon name are cleared and no Control is
                                // set. Clearing theIconText also keeps both Flags rules below from
                                // applying to it and sends it to the empty case of the icon
                                // switch.
                                case "Umbuchung": if (lh == 3)
                                    {
                                        spezial_keys[i].Text1 = "";
                                        theIconText = "";
                                    }
                                    else spezial_keys[i].Control = "btUmbuchung"; break;
                                case "Übersicht": spezial_keys[i].Control = "btUebersicht"; break;
                                case "Hochrechnung": spezial_keys[i].Control = "btHochrechnung"; break;
                                case "Favoriten": spezial_keys[i].Control = "btFavoriten"; break;
                                case "Datensicherung": spezial_keys[i].Control = "btDatensicherung"; break;
                                case "10-er Signal": spezial_keys[i].Control = "bt10er"; break;
                                case "/fm": spezial_keys[i].Control = "btProFm"; break;
                                case "/einh": spezial_keys[i].Control = "btProEinh"; break;
                            }
                        }
                        catch
                        { }

                        // Taste inaktiv und ausgegraut, wenn nur eine Grafik vorhanden ist
                        if (theIconText.Length > 1 && spezial_keys[i].Text1 == "")
                            spezial_keys[i].Flags = 8192;

                        // halb-fette Schrift, wenn eine Grafik vorhanden ist
                        if (theIconText.Length > 1 && spezial_keys[i].Text1 != "")
                            spezial_keys[i].Flags = 256;

                        // The two Flags rules just above use plain assignment, so they replace a
                        // Flags 32 set in the switch; a third-row Wert key with both an icon name
                        // and text ends with 256. The icon switch matches the fixed bar's and adds
                        // Open, Auswahl, Backup, Modell, Default, Wood and Kluppe. An empty or
                        // unknown name leaves Icon unset.
                        switch (theIconText)
                        {
                            case "": break;
                            case "Back": spezial_keys[i].Icon = Keyboards.bmpBack; spezial_keys[i].Icon_Pressed = Keyboards.bmpBack; break;
                            case "Del": spezial_keys[i].Icon = Keyboards.bmpDel; spezial_keys[i].Icon_Pressed = Keyboards.bmpDel; break;
                            case "Arrow_Left": spezial_keys[i].Icon = Keyboards.bmpLeft; spezial_keys[i].Icon_Pressed = Keyboards.bmpLeft; break;
                            case "Arrow_Right": spezial_keys[i].Icon = Keyboards.bmpRight; spezial_keys[i].Icon_Pressed = Keyboards.bmpRight; break;
                            case "Arrow_Up": spezial_keys[i].Icon = Keyboards.bmpUp; spezial_keys[i].Icon_Pressed = Keyboards.bmpUp; break;
                            case "Arrow_Down": spezial_keys[i].Icon = Keyboards.bmpDown; spezial_keys[i].Icon_Pressed = Keyboards.bmpDown; break;
                            case "Tab": spezial_keys[i].Icon = Keyboards.bmpTab; spezial_keys[i].Icon_Pressed = Keyboards.bmpTab; break;
                            case "OK": spezial_keys[i].Icon = Keyboards.bmpOk; spezial_keys[i].Icon_Pressed = Keyboards.bmpOk; break;
                            case "OK_Black": spezial_keys[i].Icon = Keyboards.bmpOk_Black; spezial_keys[i].Icon_Pressed = Keyboards.bmpOk_Black; break;
                            case "OK_White": spezial_keys[i].Icon = Keyboards.bmpOk_White; spezial_keys[i].Icon_Pressed = Keyboards.bmpOk_White; break;
                            case "Return": spezial_keys[i].Icon = Keyboards.bmpReturn; spezial_keys[i].Icon_Pressed = Keyboards.bmpReturn; break;
                            case "Shift": spezial_keys[i].Icon = Properties.Resources.Shift; spezial_keys[i].Icon_Pressed = Properties.Resources.Shift; break;
                            case "Print_Preview": spezial_keys[i].Icon = Keyboards.bmpPrint_preview; spezial_keys[i].Icon_Pressed = Keyboards.bmpPrint_preview; break;
                            case "Config": spezial_keys[i].Icon = Keyboards.bmpConfig; spezial_keys[i].Icon_Pressed = Keyboards.bmpConfig; break;
                            case "Search": spezial_keys[i].Icon = Keyboards.bmpSearch; spezial_keys[i].Icon_Pressed = Keyboards.bmpSearch; break;
                            case "Exchange": spezial_keys[i].Icon = Properties.Resources.Exchange; spezial_keys[i].Icon_Pressed = Properties.Resources.Exchange; break;
                            case "First": spezial_keys[i].Icon = Keyboards.bmpFirst; spezial_keys[i].Icon_Pressed = Keyboards.bmpFirst; break;
                            case "Last": spezial_keys[i].Icon = Keyboards.bmpLast; spezial_keys[i].Icon_Pressed = Keyboards.bmpLast; break;
                            case "Delete": spezial_keys[i].Icon = Keyboards.bmpDelete; spezial_keys[i].Icon_Pressed = Keyboards.bmpDelete; break;
                            case "Info": spezial_keys[i].Icon = Keyboards.bmpInfo; spezial_keys[i].Icon_Pressed = Keyboards.bmpInfo; break;
                            case "Calculator": spezial_keys[i].Icon = Keyboards.bmpRechner; spezial_keys[i].Icon_Pressed = Keyboards.bmpRechner; break;
                            case "Signum": spezial_keys[i].Icon = Properties.Resources.Signum; spezial_keys[i].Icon_Pressed = Properties.Resources.Signum; break;
                            case "Backspace_Red": spezial_keys[i].Icon = Properties.Resources.Backspace_Red; spezial_keys[i].Icon_Pressed = Properties.Resources.Backspace_Red; break;
                            case "Delete_Satz": spezial_keys[i].Icon = Keyboards.bmpDelete_Satz; spezial_keys[i].Icon_Pressed = Keyboards.bmpDelete_Satz; break;
                            case "Open": spezial_keys[i].Icon = Keyboards.bmpOpen; spezial_keys[i].Icon_Pressed = Keyboards.bmpOpen; break;
                            case "Auswahl": spezial_keys[i].Icon = Keyboards.bmpAuswahl; spezial_keys[i].Icon_Pressed = Keyboards.bmpAuswahl; break;
                            case "Backup": spezial_keys[i].Icon = Keyboards.bmpBackup; spezial_keys[i].Icon_Pressed = Keyboards.bmpBackup; break;
                            case "Modell": spezial_keys[i].Icon = Properties.Resources.Modell; spezial_keys[i].Icon_Pressed = Properties.Resources.Modell; break;
                            case "Default": spezial_keys[i].Icon = Properties.Resources.Default; spezial_keys[i].Icon_Pressed = Properties.Resources.Default; break;
                            case "Wood": spezial_keys[i].Icon = Properties.Resources.Wood; spezial_keys[i].Icon_Pressed = Properties.Resources.Wood; break;
                            case "Kluppe": spezial_keys[i].Icon = Properties.Resources.Kluppe; spezial_keys[i].Icon_Pressed = Properties.Resources.Kluppe; break;
                        }
                    }

                    // mehr als die normale Tastatur, wenn Rundholz, Schichtholz, Mantel
                    switch (lr)
                    {
                        // The first row becomes the section's main keyboard, placed directly above
                        // the fixed bar: y = iDefaultHeight - KeyHeightFunction -
                        // keyb_empty.Height, for example 600 - 180 - 60 = 360. keyb_empty is
                        // passed as the last argument. Rundholz, Schichtholz, Mantelvermessung and
                        // SV_Hochrechnung also pass tcVORBEL and iVORBEL with target tbVORBEL_N
                        // and the numbers 9 and 1.
                        case 0:
                            if (lh == 1)
                                Keyboards.keyb_rund = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Keyboards.keyb_empty);
                            if (lh == 2)
                                Keyboards.keyb_schicht = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Keyboards.keyb_empty);
                            if (lh == 3)
                                Keyboards.keyb_mantel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Keyboards.keyb_empty);
                            // Sektionsvermessung, Vorbelegungen, MV_Hochrechnung (pass 7) and
                            // Preise use the shorter constructor, which takes no list arguments.
                            if (lh == 4)
                                Keyboards.keyb_hoehe = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            // For Vorbelegungen, the same spezial_keys array instance is passed to
                            // keyb_vorbel here and to keyb_krit a few lines below. The two
                            // keyboards receive one set of ClassKey objects, not clones.
                            if (lh == 5)
                                Keyboards.keyb_vorbel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 7)
                                Keyboards.keyb_mantelber = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 8)
                                Keyboards.keyb_hoeheber = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 9, 1, Keyboards.keyb_empty);
                            if (lh == 9)
                                Keyboards.keyb_preise = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);

                            // for critical dimensions
                            if (lh == 5)
                                Keyboards.keyb_krit = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);

                            // This break ends only the switch on lr. The row loop continues with
                            // the next row.
                            break;
                        case 1:
                            // Turns the largest zero-based Index into a count of value keys, which
                            // is used as the number of entries per line of the list keyboards. A
                            // row without Wert keys ends with 1, so the divisions below never
                            // divide by zero.
                            iMaxIndex += 1;


                            // The second-row keyboards let the user pick from a Globals list laid
                            // out in lines of iMaxIndex entries. newlines is the number of lines
                            // this takes, which is ceil(Length / iMaxIndex) for a non-empty list.
                            // Example: 25 entries and 12 value keys give (25 - 1) / 12 + 1 = 3,
                            // and 24 entries give 2. An empty list gives -1 / 12 + 1 = 1 because
                            // integer division truncates toward zero.
                            if (lh == 1)
                            {
                                // Holzart
                                int newlines_ha = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                // The four Rundholz list keyboards share spezial_keys, the
                                // geometry above the bar and keyb_empty. They differ in list,
                                // target field and line count. Holzart divides the length of tcHA,
                                // while the others use their _KB lists, and each list is passed in
                                // both list positions.
                                Keyboards.keyb_rundha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzsorte
                                int newlines_hs = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_rundhs = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Güteklasse
                                int newlines_gkl = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_rundgkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Stärkeklasse
                                int newlines_stkl = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_rundstkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);
                            }

                            // Schichtholz repeats the Rundholz construction, storing its keyboards
                            // in the keyb_schicht fields.
                            if (lh == 2)
                            {
                                // Holzart
                                int newlines_ha = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_schichtha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzsorte
                                int newlines_hs = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_schichths = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Güteklasse
                                int newlines_gkl = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_schichtgkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Stärkeklasse
                                int newlines_stkl = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_schichtstkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);
                            }

                            // Mantelvermessung repeats the same four list keyboards for the
                            // keyb_mantel fields.
                            if (lh == 3)
                            {
                                // Holzart
                                int newlines_ha = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_mantelha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzsorte
                                int newlines_hs = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_mantelhs = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Güteklasse
                                int newlines_gkl = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_mantelgkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Stärkeklasse
                                int newlines_stkl = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_mantelstkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);
                            }

                            // Vorbelegungen builds each list keyboard twice with identical
                            // arguments, once as a vorbel and once as a krit field. The
                            // Stärkeklasse list yields three keyboards that differ only in their
                            // target: tbSTKL_VON, tbSTKL_BIS and tbSTKL.
                            if (lh == 5)
                            {
                                // Holzart
                                int newlines_ha = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_vorbelha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzart for critical dimensions functions
                                Keyboards.keyb_kritha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzsorte
                                int newlines_hs = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_vorbelhs = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Holzsorte for critical dimensions functions
                                Keyboards.keyb_kriths = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Güteklasse
                                int newlines_gkl = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_vorbelgkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Güteklasse for critical dimensions functions
                                Keyboards.keyb_kritgkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Stärkeklasse (VON)
                                int newlines_stkl = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_vorbelstkl1 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_VON", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);

                                // Stärkeklasse (BIS)
                                Keyboards.keyb_vorbelstkl2 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_BIS", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);

                                // Stärkeklasse
                                Keyboards.keyb_kritstkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);
                            }
                            // SV_Hochrechnung gets three Holzart and three Güteklasse keyboards,
                            // aimed at tbHA, tbHA2, tbHA3 and tbGKL, tbGKL2, tbGKL3. It gets one
                            // keyboard each for Holzsorte and Stärkeklasse.
                            if (lh == 8)
                            {
                                // Holzart
                                int newlines_ha = (Globals.tcHA.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_hoeheberha = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA", iMaxIndex, newlines_ha, Keyboards.keyb_empty);
                                Keyboards.keyb_hoeheberha2 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA2", iMaxIndex, newlines_ha, Keyboards.keyb_empty);
                                Keyboards.keyb_hoeheberha3 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHA, Globals.tcHA, "tbHA3", iMaxIndex, newlines_ha, Keyboards.keyb_empty);

                                // Holzsorte
                                int newlines_hs = (Globals.tcHS_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_hoeheberhs = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", iMaxIndex, newlines_hs, Keyboards.keyb_empty);

                                // Güteklasse
                                int newlines_gkl = (Globals.tcGKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_hoehebergkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);
                                Keyboards.keyb_hoehebergkl2 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL2", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);
                                Keyboards.keyb_hoehebergkl3 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL3", iMaxIndex, newlines_gkl, Keyboards.keyb_empty);

                                // Stärkeklasse
                                int newlines_stkl = (Globals.tcSTKL_KB.Length - 1) / iMaxIndex + 1;
                                Keyboards.keyb_hoeheberstkl = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", iMaxIndex, newlines_stkl, Keyboards.keyb_empty);
                            }


                            // The second-row keyboards of passes 4, 6, 7 and 9 never reach this
                            // case, because those passes read a single row.
                            break;
                        case 2:
                            // Third row: iMaxIndex again becomes a count, so 12 value keys give 12
                            // entries per line. Three key sets are cloned from this row.
                            // spezial_keys1 serves the long-text lists, spezial_keys2 serves LOS,
                            // POLTER and NF, and spezial_keys3 serves the Vorbelegung keyboard.
                            iMaxIndex += 1;

                            ClassKey[] spezial_keys1 = new ClassKey[spezial_keys.Length];
                            for (i = 0; i < spezial_keys.Length; i++) { spezial_keys1[i] = (ClassKey)spezial_keys[i].Clone(); }
                            // Finds the first btVorbel key. If any other key has exactly the same
                            // Left and Top, the btVorbel key itself is moved to Left =
                            // iDefaultWidth + 10, beyond the right edge of the keyboard width, so
                            // the other key at that slot remains. Because of the outer break, only
                            // the first btVorbel key is examined.
                            for (i = 0; i < spezial_keys1.Length; i++)
                            {
                                if (spezial_keys1[i].Control == "btVorbel")
                                {
                                    for (int li = 0; li < spezial_keys1.Length; li++)
                                    {
                                        // This needs exactly equal pixel values. Two keys
                                        // configured with the same Position-X and Position-Y
                                        // always match, because both pass through the same
                                        // rounding.
                                        if (i != li && spezial_keys1[i].Left == spezial_keys1[li].Left && spezial_keys1[i].Top == spezial_keys1[li].Top)
                                        {
                                            spezial_keys1[i].Left = (int)iDefaultWidth + 10;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            // spezial_keys2 gets the same treatment as spezial_keys1, so in both
                            // sets a btVorbel key that shares a slot is pushed aside.
                            ClassKey[] spezial_keys2 = new ClassKey[spezial_keys.Length];
                            for (i = 0; i < spezial_keys.Length; i++) { spezial_keys2[i] = (ClassKey)spezial_keys[i].Clone(); }
                            for (i = 0; i < spezial_keys2.Length; i++)
                            {
                                if (spezial_keys2[i].Control == "btVorbel")
                                {
                                    for (int li = 0; li < spezial_keys2.Length; li++)
                                    {
                                        if (i != li && spezial_keys2[i].Left == spezial_keys2[li].Left && spezial_keys2[i].Top == spezial_keys2[li].Top)
                                        {
                                            spezial_keys2[i].Left = (int)iDefaultWidth + 10;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            ClassKey[] spezial_keys3 = new ClassKey[spezial_keys.Length];
                            for (i = 0; i < spezial_keys.Length; i++) { spezial_keys3[i] = (ClassKey)spezial_keys[i].Clone(); }
                            // For the Vorbelegung set, the rule is reversed: the btVorbel key
                            // stays, and every other key at its exact Left and Top is pushed past
                            // the right edge. There is no inner break, so all such keys move.
                            // Example: with btVorbel and Wert05 both at (512, 90), Wert05 moves
                            // here but stays in the other two sets.
                            for (i = 0; i < spezial_keys3.Length; i++)
                            {
                                if (spezial_keys3[i].Control == "btVorbel")
                                {
                                    for (int li = 0; li < spezial_keys3.Length; li++)
                                    {
                                        if (i != li && spezial_keys3[i].Left == spezial_keys3[li].Left && spezial_keys3[i].Top == spezial_keys3[li].Top)
                                        {
                                            spezial_keys3[li].Left = (int)iDefaultWidth + 10;
                                        }
                                    }
                                    break;
                                }
                            }

                            // Portrait only. In spezial_keys2, page_up and page_down are pushed
                            // off and each value key gets half the screen width. In spezial_keys1
                            // and spezial_keys3, every key that is not page_up, page_down, a
                            // Feldname jump, btVorbel or a value key is pushed off. The loop bound
                            // is spezial_keys.Length, which equals the length of each clone array.
                            if (orientation == Orientation.Portrait)
                            {
                                for (i = 0; i < spezial_keys.Length; i++)
                                {
                                    if (spezial_keys2[i].Control == "page_up" || spezial_keys2[i].Control == "page_down") spezial_keys2[i].Left = (int)iDefaultWidth + 10;
                                    // Only the width changes, and Left stays as configured. For
                                    // example, on a 600-wide screen a value key at Left 150
                                    // becomes 300 wide.
                                    if (spezial_keys2[i].Index >= 0) spezial_keys2[i].Width = (int)iDefaultWidth / 2;
                                    // für Hochformat alle Tasten ausblenden, die nicht bei Stärkeklassen auf volle Größe gestreckt werden
                                    if (spezial_keys1[i].Control != "page_up" && spezial_keys1[i].Control != "page_down" && spezial_keys1[i].Jump != "Feldname" && spezial_keys1[i].Control != "btVorbel" && spezial_keys1[i].Index == -1)
                                        spezial_keys1[i].Left = (int)iDefaultWidth + 10;
                                    if (spezial_keys3[i].Control != "page_up" && spezial_keys3[i].Control != "page_down" && spezial_keys3[i].Jump != "Feldname" && spezial_keys3[i].Control != "btVorbel" && spezial_keys3[i].Index == -1)
                                        spezial_keys3[i].Left = (int)iDefaultWidth + 10;
                                }
                            }


                            // The number lists (LOS, POLTER, NF) use spezial_keys2 and a single
                            // line (newlines_ktasten = 1), whatever the list lengths.
                            if (lh == 1)
                            {
                                // LOS
                                int newlines_ktasten = 1;
                                Keyboards.keyb_rundlos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // POLTER
                                Keyboards.keyb_rundpolter = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // NF
                                Keyboards.keyb_rundnf = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcNF, Globals.iNF, "tbNF", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // ENTRINDUNG
                                if (Globals.tcENTR != null)
                                {
                                    // Each optional list keyboard is built only when its short
                                    // list (tcENTR, tcKal, tcNutz, tcFrei1 to tcFrei3) is not
                                    // null. Otherwise the field is not assigned in this call. The
                                    // line count comes from the matching _Lang list, which is also
                                    // passed first, so that list must exist whenever the short one
                                    // does.
                                    int newlines_entr = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundentr = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, newlines_entr, Keyboards.keyb_empty);
                                }

                                // KALAMITÄT
                                if (Globals.tcKal != null)
                                {
                                    // Example: 30 Kalamität texts and 12 value keys give (30 - 1)
                                    // / 12 + 1 = 3 lines.
                                    int newlines_kal = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundschaden = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                }

                                // NUTZUNGSART
                                if (Globals.tcNutz != null)
                                {
                                    int newlines_nutz = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundnutz = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                }

                                // FREI 1
                                if (Globals.tcFrei1 != null)
                                {
                                    // The Frei lists are built for Rundholz only, and so are the
                                    // NF keyboard and keyb_rundfrei1 to keyb_rundfrei3.
                                    int newlines_frei1 = (Globals.tcFrei1_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundfrei1 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcFrei1_Lang, Globals.tcFrei1, "tbFrei1", iMaxIndex, newlines_frei1, Keyboards.keyb_empty);
                                }

                                // FREI 2
                                if (Globals.tcFrei2 != null)
                                {
                                    int newlines_frei2 = (Globals.tcFrei2_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundfrei2 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcFrei2_Lang, Globals.tcFrei2, "tbFrei2", iMaxIndex, newlines_frei2, Keyboards.keyb_empty);
                                }

                                // FREI 3
                                if (Globals.tcFrei3 != null)
                                {
                                    int newlines_frei3 = (Globals.tcFrei3_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_rundfrei3 = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcFrei3_Lang, Globals.tcFrei3, "tbFrei3", iMaxIndex, newlines_frei3, Keyboards.keyb_empty);
                                }
                            }

                            // Schichtholz builds LOS and POLTER keyboards but no NF keyboard and
                            // no Frei lists. Entrindung, Kalamität and Nutzungsart follow the same
                            // null checks as for Rundholz.
                            if (lh == 2)
                            {
                                // LOS
                                int newlines_ktasten = 1;
                                Keyboards.keyb_schichtlos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // POLTER
                                Keyboards.keyb_schichtpolter = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // ENTRINDUNG
                                if (Globals.tcENTR != null)
                                {
                                    int newlines_entr = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_schichtentr = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, newlines_entr, Keyboards.keyb_empty);
                                }

                                // KALAMITÄT
                                if (Globals.tcKal != null)
                                {
                                    int newlines_kal = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_schichtschaden = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                }

                                // NUTZUNGSART
                                if (Globals.tcNutz != null)
                                {
                                    int newlines_nutz = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_schichtnutz = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                }
                            }

                            // Mantelvermessung builds the same set as Schichtholz, stored in the
                            // keyb_mantel fields.
                            if (lh == 3)
                            {
                                // LOS
                                int newlines_ktasten = 1;
                                Keyboards.keyb_mantellos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // POLTER
                                Keyboards.keyb_mantelpolter = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // ENTRINDUNG
                                if (Globals.tcENTR != null)
                                {
                                    int newlines_entr = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_mantelentr = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, newlines_entr, Keyboards.keyb_empty);
                                }

                                // KALAMITÄT
                                if (Globals.tcKal != null)
                                {
                                    int newlines_kal = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_mantelschaden = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                }

                                // NUTZUNGSART
                                if (Globals.tcNutz != null)
                                {
                                    int newlines_nutz = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_mantelnutz = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                }
                            }

                            // Besides the vorbel and krit keyboards, Vorbelegungen creates from/to
                            // pairs that differ only in their target field: tbPOLTER_VON and
                            // tbPOLTER_BIS, tbUmbuchLosVon and tbUmbuchLosBis, and
                            // tbUmbuchPolterVon and tbUmbuchPolterBis. All of them use
                            // spezial_keys2 and one line.
                            if (lh == 5)
                            {
                                // LOS
                                int newlines_ktasten = 1;
                                Keyboards.keyb_vorbellos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // LOS for critical dimension functions
                                Keyboards.keyb_kritlos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // POLTER
                                Keyboards.keyb_vorbelpolter = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // POLTER for critical dimension functions
                                Keyboards.keyb_kritpoltervon = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER_VON", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);
                                Keyboards.keyb_kritpolterbis = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER_BIS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                Keyboards.keyb_umbuchlosvon = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbUmbuchLosVon", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);
                                Keyboards.keyb_umbuchlosbis = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbUmbuchLosBis", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);
                                Keyboards.keyb_umbuchpoltervon = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbUmbuchPolterVon", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);
                                Keyboards.keyb_umbuchpolterbis = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcPOLTER, Globals.iPOLTER, "tbUmbuchPolterBis", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // KALAMITÄT
                                if (Globals.tcKal != null)
                                {
                                    // Kalamität gets an Umbuch from/to pair in addition to its
                                    // Vorbelegung keyboard, and Nutzungsart gets one a few lines
                                    // below. Each block computes its line count once and uses it
                                    // for all its keyboards.
                                    int newlines_kal = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_vorbelschaden = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, newlines_kal, Keyboards.keyb_empty);

                                    // Kalamitaeten for critical dimension functions
                                    Keyboards.keyb_umbuchkalvon = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbUmbuchKalVon", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                    Keyboards.keyb_umbuchkalbis = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbUmbuchKalBis", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                }

                                // NUTZUNGSART
                                if (Globals.tcNutz != null)
                                {
                                    int newlines_nutz = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_vorbelnutz = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                    Keyboards.keyb_umbuchnutzvon = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbUmbuchNutzVon", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                    Keyboards.keyb_umbuchnutzbis = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbUmbuchNutzBis", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                }

                                // ENTRINDUNG
                                if (Globals.tcENTR != null)
                                {
                                    int newlines_entr = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_vorbelentr = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, newlines_entr, Keyboards.keyb_empty);
                                }
                            }
                            if (lh == 8)
                            {
                                // LOS
                                int newlines_ktasten = 1;
                                // SV_Hochrechnung gets a LOS keyboard but no POLTER or NF
                                // keyboard, followed by the optional Kalamität, Nutzungsart and
                                // Entrindung lists.
                                Keyboards.keyb_hoeheberlos = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys2, Globals.tcLOS, Globals.iLOS, "tbLOS", iMaxIndex, newlines_ktasten, Keyboards.keyb_empty);

                                // KALAMITÄT
                                if (Globals.tcKal != null)
                                {
                                    int newlines_kal = (Globals.tcKal_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_hoeheberschaden = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcKal_Lang, Globals.tcKal, "tbKal", iMaxIndex, newlines_kal, Keyboards.keyb_empty);
                                }

                                // NUTZUNGSART
                                if (Globals.tcNutz != null)
                                {
                                    int newlines_nutz = (Globals.tcNutz_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_hoehebernutz = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", iMaxIndex, newlines_nutz, Keyboards.keyb_empty);
                                }

                                // ENTRINDUNG
                                if (Globals.tcENTR != null)
                                {
                                    int newlines_entr = (Globals.tcENTR_Lang.Length - 1) / iMaxIndex + 1;
                                    Keyboards.keyb_hoeheberentr = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys1, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", iMaxIndex, newlines_entr, Keyboards.keyb_empty);
                                }
                            }

                            // spezial_keys3 is changed further only after this row's list
                            // keyboards are built. Value keys gain bit 0x8000 by OR, which keeps a
                            // 32 or 256 set earlier, and the btVorbel key is rebound to btClose.
                            // spezial_keys3 is not passed to any keyboard above, so they do not
                            // see these changes.
                            for (i = 0; i < spezial_keys3.Length; i++)
                            {
                                if (spezial_keys3[i].Index >= 0) spezial_keys3[i].Flags |= 0x8000;
                                if (spezial_keys3[i].Control == "btVorbel") spezial_keys3[i].Control = "btClose";
                            }
                            // The Vorbelegung keyboards list tcVORBEL and iVORBEL with iMaxIndex
                            // entries per line and one line. In the first row, the same lists were
                            // passed with 9 and 1.
                            if (lh == 1)
                                Keyboards.keyb_rundvorbel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys3, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Keyboards.keyb_empty);
                            if (lh == 2)
                                Keyboards.keyb_schichtvorbel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys3, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Keyboards.keyb_empty);
                            if (lh == 3)
                                Keyboards.keyb_mantelvorbel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys3, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Keyboards.keyb_empty);
                            if (lh == 8)
                                Keyboards.keyb_hoehebervorbel = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys3, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", iMaxIndex, 1, Keyboards.keyb_empty);

                            // Only Rundholz, Schichtholz, Mantelvermessung and SV_Hochrechnung
                            // store a keyboard built from spezial_keys3.
                            break;
                        // Fourth-row keys go unchanged into the etc keyboards of Rundholz,
                        // Schichtholz, Mantelvermessung, Vorbelegungen and SV_Hochrechnung. The
                        // single-row sections never reach this case.
                        case 3:
                            if (lh == 1)
                                Keyboards.keyb_rundetc = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 2)
                                Keyboards.keyb_schichtetc = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 3)
                                Keyboards.keyb_manteletc = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 5)
                                Keyboards.keyb_vorbeletc = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);
                            if (lh == 8)
                                Keyboards.keyb_hoeheberetc = new ClassKeyboard(this, 0, (int)iDefaultHeight - KeyHeightFunction - Keyboards.keyb_empty.Height, (int)iDefaultWidth, KeyHeightFunction, spezial_keys, Keyboards.keyb_empty);

                            break;
                    }
                }
            }

            // This must run after the section loop, because it reads the main, Holzart, Holzsorte
            // and Güteklasse keyboards built there. The ref arguments let KonfigKeyboardFav assign
            // the favourite keyboard fields directly. No Stärkeklasse keyboard is passed.
            KonfigKeyboardFav(Keyboards.keyb_rund, ref Keyboards.keyb_rundfav, Keyboards.keyb_rundha, ref Keyboards.keyb_rundfavha, Keyboards.keyb_rundhs, ref Keyboards.keyb_rundfavhs, Keyboards.keyb_rundgkl, ref Keyboards.keyb_rundfavgkl);
            KonfigKeyboardFav(Keyboards.keyb_schicht, ref Keyboards.keyb_schichtfav, Keyboards.keyb_schichtha, ref Keyboards.keyb_schichtfavha, Keyboards.keyb_schichths, ref Keyboards.keyb_schichtfavhs, Keyboards.keyb_schichtgkl, ref Keyboards.keyb_schichtfavgkl);
            KonfigKeyboardFav(Keyboards.keyb_mantel, ref Keyboards.keyb_mantelfav, Keyboards.keyb_mantelha, ref Keyboards.keyb_mantelfavha, Keyboards.keyb_mantelhs, ref Keyboards.keyb_mantelfavhs, Keyboards.keyb_mantelgkl, ref Keyboards.keyb_mantelfavgkl);
            KonfigKeyboardFav(Keyboards.keyb_hoeheber, ref Keyboards.keyb_hoeheberfav, Keyboards.keyb_hoeheberha, ref Keyboards.keyb_hoeheberfavha, Keyboards.keyb_hoeheberhs, ref Keyboards.keyb_hoeheberfavhs, Keyboards.keyb_hoehebergkl, ref Keyboards.keyb_hoeheberfavgkl);

            // Laden Style des Header
            System.Xml.XmlNode node_kopf = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Kopfdaten");

            // Header settings from Kopfdaten/Allgemein. The heading size feeds both
            // FontSizeButton[0] and FontSizeLabel[1], and the field size feeds FontSizeTextBox[0].
            // Each size goes through ConvertToInt and then GetFontSize.
            System.Xml.XmlNode node_kopfdaten_schrgr = node_kopf.SelectSingleNode("Allgemein").SelectSingleNode("UeberSchriftgroesse");
            System.Xml.XmlNode node_kopfdaten_schrfarbe = node_kopf.SelectSingleNode("Allgemein").SelectSingleNode("UeberSchriftfarbe");
            System.Xml.XmlNode node_kopfdaten_hoehe = node_kopf.SelectSingleNode("Allgemein").SelectSingleNode("Feldhoehe");
            System.Xml.XmlNode node_kopfdaten_schrgr_feld = node_kopf.SelectSingleNode("Allgemein").SelectSingleNode("FeldSchriftgroesse");
            FontSizeButton[0] = GetFontSize((float)Globals.theApp.ConvertToInt(node_kopfdaten_schrgr.InnerText));
            FontSizeLabel[1] = GetFontSize((float)Globals.theApp.ConvertToInt(node_kopfdaten_schrgr.InnerText));
            ForeColorLabel[1] = GetColor(node_kopfdaten_schrfarbe.InnerText);
            FontSizeTextBox[0] = GetFontSize((float)Globals.theApp.ConvertToInt(node_kopfdaten_schrgr_feld.InnerText));
            // Feldhoehe is per mille of the screen height and is then scaled by fFactorY. Both
            // steps truncate with an int cast instead of rounding. Example: 600 * 55 / 1000 = 33,
            // and 33 * 1.5 = 49.5 becomes 49.
            iKopfFeldHoehe = (int)(iDefaultHeight * Globals.theApp.ConvertToDouble(node_kopfdaten_hoehe.InnerText) / 1000.0);
            iKopfFeldHoehe = (int)(iKopfFeldHoehe * Globals.theApp.fFactorY);

            // The five header sub-nodes are kept on Globals.theApp. A missing one is stored as
            // null without error here, except Lose and Polter, which the loops below read.
            Globals.theApp.node_kopfdaten_liste = node_kopf.SelectSingleNode("Liste");
            Globals.theApp.node_kopfdaten_lose = node_kopf.SelectSingleNode("Lose");
            Globals.theApp.node_kopfdaten_polter = node_kopf.SelectSingleNode("Polter");
            Globals.theApp.node_kopfdaten_nummernfolgen = node_kopf.SelectSingleNode("Nummernfolgen");
            Globals.theApp.node_kopfdaten_waldorte = node_kopf.SelectSingleNode("Waldorte");

            // Searches every Seite of every Kopf under Lose for a Feld named LOS and takes its
            // Stellen as the digit count. If several fields match, the last one wins; if none
            // does, StellenLos keeps its previous value. SelectNodes is evaluated again on every
            // access and returns the same nodes each time.
            for (int li = 0; li < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf").Count; li++)
            {
                for (int li1 = 0; li1 < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[li].SelectNodes("Seite").Count; li1++)
                {
                    for (int li2 = 0; li2 < Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[li].SelectNodes("Seite")[li1].SelectNodes("Feld").Count; li2++)
                    {
                        // Stellen is taken only from a field whose Feldname text is exactly LOS,
                        // with matching case and no extra spaces.
                        if (Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[li].SelectNodes("Seite")[li1].SelectNodes("Feld")[li2].SelectSingleNode("Feldname").InnerText == "LOS")
                            StellenLos = Globals.theApp.ConvertToInt(Globals.theApp.node_kopfdaten_lose.SelectNodes("Kopf")[li].SelectNodes("Seite")[li1].SelectNodes("Feld")[li2].SelectSingleNode("Stellen").InnerText);
                    }
                }
            }
            // Polter has its Seite nodes directly below it, without a Kopf level. The same
            // last-match rule sets StellenPolter from a Feld named POLTER.
            for (int li1 = 0; li1 < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; li1++)
            {
                for (int li2 = 0; li2 < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[li1].SelectNodes("Feld").Count; li2++)
                {
                    if (Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[li1].SelectNodes("Feld")[li2].SelectSingleNode("Feldname").InnerText == "POLTER")
                        StellenPolter = Globals.theApp.ConvertToInt(Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[li1].SelectNodes("Feld")[li2].SelectSingleNode("Stellen").InnerText);
                }
            }

            // A positive digit count is written into both Before and Length of each field named
            // LOS in the seven datasets. With Stellen 6, every LOS field gets Before 6 and Length
            // 6. A count of zero or less leaves the field definitions unchanged.
            if (StellenLos > 0)
            {
                for (int li1 = 0; li1 < dsLosdaten.Fields.Length; li1++)
                {
                    // The name comparison is exact. Every field with that name is updated, not
                    // just the first one found.
                    if (dsLosdaten.Fields[li1].Name == "LOS")
                    {
                        dsLosdaten.Fields[li1].Before = StellenLos;
                        dsLosdaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsPolterdaten.Fields.Length; li1++)
                {
                    if (dsPolterdaten.Fields[li1].Name == "LOS")
                    {
                        dsPolterdaten.Fields[li1].Before = StellenLos;
                        dsPolterdaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsVorbeldaten.Fields.Length; li1++)
                {
                    if (dsVorbeldaten.Fields[li1].Name == "LOS")
                    {
                        dsVorbeldaten.Fields[li1].Before = StellenLos;
                        dsVorbeldaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsHolzdaten.Fields.Length; li1++)
                {
                    if (dsHolzdaten.Fields[li1].Name == "LOS")
                    {
                        dsHolzdaten.Fields[li1].Before = StellenLos;
                        dsHolzdaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsManteldaten.Fields.Length; li1++)
                {
                    if (dsManteldaten.Fields[li1].Name == "LOS")
                    {
                        dsManteldaten.Fields[li1].Before = StellenLos;
                        dsManteldaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsHoehedaten.Fields.Length; li1++)
                {
                    if (dsHoehedaten.Fields[li1].Name == "LOS")
                    {
                        dsHoehedaten.Fields[li1].Before = StellenLos;
                        dsHoehedaten.Fields[li1].Length = StellenLos;
                    }
                }
                for (int li1 = 0; li1 < dsSektionsdaten.Fields.Length; li1++)
                {
                    if (dsSektionsdaten.Fields[li1].Name == "LOS")
                    {
                        dsSektionsdaten.Fields[li1].Before = StellenLos;
                        dsSektionsdaten.Fields[li1].Length = StellenLos;
                    }
                }
            }
            // POLTER fields are adjusted the same way in six datasets. dsLosdaten is not among
            // them.
            if (StellenPolter > 0)
            {
                for (int li1 = 0; li1 < dsPolterdaten.Fields.Length; li1++)
                {
                    if (dsPolterdaten.Fields[li1].Name == "POLTER")
                    {
                        dsPolterdaten.Fields[li1].Before = StellenPolter;
                        dsPolterdaten.Fields[li1].Length = StellenPolter;
                    }
                }
                for (int li1 = 0; li1 < dsVorbeldaten.Fields.Length; li1++)
                {
                    if (dsVorbeldaten.Fields[li1].Name == "POLTER")
                    {
                        dsVorbeldaten.Fields[li1].Before = StellenPolter;
                        dsVorbeldaten.Fields[li1].Length = StellenPolter;
                    }
                }
                for (int li1 = 0; li1 < dsHolzdaten.Fields.Length; li1++)
                {
                    if (dsHolzdaten.Fields[li1].Name == "POLTER")
                    {
                        dsHolzdaten.Fields[li1].Before = StellenPolter;
                        dsHolzdaten.Fields[li1].Length = StellenPolter;
                    }
                }
                for (int li1 = 0; li1 < dsManteldaten.Fields.Length; li1++)
                {
                    if (dsManteldaten.Fields[li1].Name == "POLTER")
                    {
                        dsManteldaten.Fields[li1].Before = StellenPolter;
                        dsManteldaten.Fields[li1].Length = StellenPolter;
                    }
                }
                for (int li1 = 0; li1 < dsHoehedaten.Fields.Length; li1++)
                {
                    if (dsHoehedaten.Fields[li1].Name == "POLTER")
                    {
                        dsHoehedaten.Fields[li1].Before = StellenPolter;
                        dsHoehedaten.Fields[li1].Length = StellenPolter;
                    }
                }
                for (int li1 = 0; li1 < dsSektionsdaten.Fields.Length; li1++)
                {
                    if (dsSektionsdaten.Fields[li1].Name == "POLTER")
                    {
                        dsSektionsdaten.Fields[li1].Before = StellenPolter;
                        dsSektionsdaten.Fields[li1].Length = StellenPolter;
                    }
                }
            }


            Globals.iStklCount = 0;
            // The null check covers only the node list. Daten, Holzdaten and Staerkeklassen must
            // exist, or the SelectSingleNode chain throws before the check.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse") != null)
            {
                Globals.iStklCount = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse").Count;
            }
            // Capped at 12, the number of grid cells below (3 x 4 in landscape, 4 x 3 in
            // portrait). With 15 configured classes, iStklCount becomes 12 and every array is
            // sized from 12.
            if (Globals.iStklCount > 12) Globals.iStklCount = 12;

            // Array sizes: the piece-count pad holds the Stkl keys plus +/- and Hochrechnung (+2).
            // The first percentage pad holds the Stkl keys plus Hochrechnung (+1). The second
            // holds the Stkl keys plus eleven number-pad keys, 0 to 9 and the decimal point (+11).
            // The fixed keys follow the last Stkl key, so with 8 classes +/- is at index 8 and
            // Hochrechnung at 9.
            Keyboards.stklverteilung_stk_keys_quer = new ClassKey[Globals.iStklCount + 2];
            Keyboards.stklverteilung_proz1_keys_quer = new ClassKey[Globals.iStklCount + 1];
            Keyboards.stklverteilung_proz2_keys_quer = new ClassKey[Globals.iStklCount + 11];

            // iKeyHeight is the screen height left between the top panel and the fixed bar, and it
            // is also stored in Globals. Example: 600 - 60 - 100 = 440.
            if (orientation == Orientation.Landscape)
            {
                Globals.iKeyHeight = (int)iDefaultHeight - Keyboards.keyb_empty.Height - PanelTopHeight;
                // Landscape grid: three rows of four cells, each row a third of iKeyHeight high.
                // localindex = li * 4 + li1, so li 1 and li1 2 give index 6, the seventh class.
                for (int li = 0; li < 3; li++)
                {
                    for (int li1 = 0; li1 < 4; li1++)
                    {
                        int localindex= li * 4 + li1;
                        // Grid cells numbered iStklCount or higher get no Stkl key. The array
                        // slots with those numbers receive the fixed keys instead.
                        if (localindex < Globals.iStklCount)
                        {
                            // Piece-count keys are 200 wide and start at x 224, which leaves the
                            // left column for +/- and Hochrechnung, so the grid spans x 224 to
                            // 1024. Control is btStkl plus a two-digit number, so index 6 becomes
                            // btStkl07. The key text is empty here.
                            Keyboards.stklverteilung_stk_keys_quer[localindex] = new ClassKey(li1 * 200 + 224, li * Globals.iKeyHeight / 3, 200, Globals.iKeyHeight / 3, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 25, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                            // Both percentage pads use 160-wide cells from x 0 to 640. This leaves
                            // x 640 to 1024 for the number pad or the Hochrechnung key.
                            Keyboards.stklverteilung_proz1_keys_quer[localindex] = new ClassKey(li1 * 160, li * Globals.iKeyHeight / 3, 160, Globals.iKeyHeight / 3, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 25, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                            Keyboards.stklverteilung_proz2_keys_quer[localindex] = new ClassKey(li1 * 160, li * Globals.iKeyHeight / 3, 160, Globals.iKeyHeight / 3, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 25, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                        }
                    }
                }
                // +/-
                Keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount] = new ClassKey(0, 0, 224, Globals.iKeyHeight / 2, "+/-", "btPlusMinus", null, 0, new Font(FontFamily.GenericSansSerif, 25, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue);


                // Hochrechnung
                Keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount + 1] = new ClassKey(0, Globals.iKeyHeight / 2, 224, Globals.iKeyHeight / 2, "Hochrechnung", "btHochrechnung", null, 256, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, Keyboards.bmpRechner, Keyboards.bmpRechner);
                // The +/- key fills the upper half of the left column (0, 0, 224 x iKeyHeight/2),
                // and Hochrechnung fills the lower half with flag 256 and the bmpRechner image. In
                // the first percentage pad, Hochrechnung sits at x 768, 256 wide and half of
                // iKeyHeight high.
                Keyboards.stklverteilung_proz1_keys_quer[Globals.iStklCount] = new ClassKey(768, 0, 256, Globals.iKeyHeight * 2 / 4, "Hochrechnung", "btHochrechnung", null, 256, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, Keyboards.bmpRechner, Keyboards.bmpRechner);

                // Number pad in three 128-wide columns at x 640, 768 and 896, with quarter-height
                // rows: 7 8 9, then 4 5 6, then 1 2 3, then the decimal point and a double-width 0
                // spanning x 768 to 1024. Each key's text and Control are its character.
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount] = new ClassKey(640, 0, 128, Globals.iKeyHeight / 4, "7", "7", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 1] = new ClassKey(768, 0, 128, Globals.iKeyHeight / 4, "8", "8", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 2] = new ClassKey(896, 0, 128, Globals.iKeyHeight / 4, "9", "9", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 3] = new ClassKey(640, Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "4", "4", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 4] = new ClassKey(768, Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "5", "5", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 5] = new ClassKey(896, Globals.iKeyHeight / 4, 128, Globals.iKeyHeight / 4, "6", "6", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 6] = new ClassKey(640, Globals.iKeyHeight * 2 / 4, 128, Globals.iKeyHeight / 4, "1", "1", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 7] = new ClassKey(768, Globals.iKeyHeight * 2 / 4, 128, Globals.iKeyHeight / 4, "2", "2", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 8] = new ClassKey(896, Globals.iKeyHeight * 2 / 4, 128, Globals.iKeyHeight / 4, "3", "3", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 9] = new ClassKey(640, Globals.iKeyHeight * 3 / 4, 128, Globals.iKeyHeight / 4, ".", ".", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 10] = new ClassKey(768, Globals.iKeyHeight * 3 / 4, 256, Globals.iKeyHeight / 4, "0", "0", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);

                // The distribution keyboards start just below the top panel and use fixed outer
                // sizes: 1024 wide and 600 minus bar and panel high. This height matches
                // iKeyHeight when iDefaultHeight is 600.
                Keyboards.keyb_stklverteilung_stk = new ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_stk_keys_quer, Keyboards.keyb_empty);
                Keyboards.keyb_stklverteilung_proz1 = new ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_proz1_keys_quer, Keyboards.keyb_empty);
                Keyboards.keyb_stklverteilung_proz2 = new ClassKeyboard(this, 0, PanelTopHeight, 1024, 600 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_proz2_keys_quer, Keyboards.keyb_empty);
            }
            else
            {
                // Same formula as in landscape. With a portrait height of 1024, a 60-pixel bar and
                // a 100-pixel panel, it gives 864.
                Globals.iKeyHeight = (int)iDefaultHeight - Keyboards.keyb_empty.Height - PanelTopHeight;
                // Portrait grid: four rows of three 200-wide cells, with localindex = li * 3 +
                // li1. Piece-count rows are iKeyHeight/6 high and fill the top four sixths.
                // Percentage rows are iKeyHeight/8 high and fill the top half. With iKeyHeight
                // 864, these are rows of 144 and 108 pixels.
                for (int li = 0; li < 4; li++)
                {
                    for (int li1 = 0; li1 < 3; li1++)
                    {
                        int localindex= li * 3 + li1;
                        if (localindex < Globals.iStklCount)
                        {
                            // Example: li 2 and li1 1 give index 7, Control btStkl08, and a
                            // piece-count key at x 200, y 2 * iKeyHeight / 6.
                            Keyboards.stklverteilung_stk_keys_quer[localindex] = new ClassKey(li1 * 200, li * Globals.iKeyHeight / 6, 200, Globals.iKeyHeight / 6, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 23, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                            // Percentage rows are an eighth of iKeyHeight high, so the four grid
                            // rows end at half height, where the portrait number pad begins.
                            Keyboards.stklverteilung_proz1_keys_quer[localindex] = new ClassKey(li1 * 200, li * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 23, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                            Keyboards.stklverteilung_proz2_keys_quer[localindex] = new ClassKey(li1 * 200, li * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "", String.Format("{0}{1,2:00}", "btStkl", localindex + 1), null, 0, new Font("Tahoma", 23, FontStyle.Bold), Color.Black, Color.White, GetColor("LightOrange"));
                        }
                    }
                }

                // +/-
                Keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount] = new ClassKey(0, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "+/-", "btPlusMinus", null, 0, new Font(FontFamily.GenericSansSerif, 25, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue);

                // Hochrechnung
                Keyboards.stklverteilung_stk_keys_quer[Globals.iStklCount + 1] = new ClassKey(300, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "Hochrechnung", "btHochrechnung", null, 256, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, Keyboards.bmpRechner, Keyboards.bmpRechner);
                // Below the grid, starting at 4/6 of iKeyHeight, +/- takes x 0 to 300 and
                // Hochrechnung takes x 300 to 600, each a third of iKeyHeight high. The first
                // percentage pad puts its Hochrechnung in the same spot and leaves x 0 to 300
                // empty.
                Keyboards.stklverteilung_proz1_keys_quer[Globals.iStklCount] = new ClassKey(300, 4 * Globals.iKeyHeight / 6, 300, Globals.iKeyHeight / 3, "Hochrechnung", "btHochrechnung", null, 256, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.DodgerBlue, Keyboards.bmpRechner, Keyboards.bmpRechner);

                // The portrait number pad starts at half height, with rows at 4/8, 5/8, 6/8 and
                // 7/8 of iKeyHeight and three 200-wide columns. The decimal point is at x 0 and a
                // 400-wide 0 key at x 200.
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount] = new ClassKey(0, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "7", "7", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 1] = new ClassKey(200, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "8", "8", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 2] = new ClassKey(400, 4 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "9", "9", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 3] = new ClassKey(0, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "4", "4", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 4] = new ClassKey(200, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "5", "5", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 5] = new ClassKey(400, 5 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "6", "6", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 6] = new ClassKey(0, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "1", "1", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 7] = new ClassKey(200, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "2", "2", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 8] = new ClassKey(400, 6 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, "3", "3", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 9] = new ClassKey(0, 7 * Globals.iKeyHeight / 8, 200, Globals.iKeyHeight / 8, ".", ".", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);
                Keyboards.stklverteilung_proz2_keys_quer[Globals.iStklCount + 10] = new ClassKey(200, 7 * Globals.iKeyHeight / 8, 400, Globals.iKeyHeight / 8, "0", "0", 0, new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold), Color.Black, Color.White, Color.Gray);

                // Outer size fixed at 600 wide and 1024 minus bar and panel high. This matches
                // iKeyHeight when iDefaultHeight is 1024.
                Keyboards.keyb_stklverteilung_stk = new ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_stk_keys_quer, Keyboards.keyb_empty);
                Keyboards.keyb_stklverteilung_proz1 = new ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_proz1_keys_quer, Keyboards.keyb_empty);
                Keyboards.keyb_stklverteilung_proz2 = new ClassKeyboard(this, 0, PanelTopHeight, 600, 1024 - Keyboards.keyb_empty.Height - PanelTopHeight, Keyboards.stklverteilung_proz2_keys_quer, Keyboards.keyb_empty);
            }
        }
    }
}
