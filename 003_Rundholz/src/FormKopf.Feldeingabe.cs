/*
 * Edits and checks the Kopf data form: it copies model records into a new file, builds selection
 * lists from the XML configuration, reacts when a field is entered, takes the result of the GPS or
 * map dialog and validates a page before it is left. FieldEntered calls FillAuswahl, which fills
 * the shared Globals.tcAUSWAHL (stored values) and Globals.tcAUSWAHL_Lang (display texts) arrays,
 * and PresetField then hands those arrays to the selection keyboard for presetField. Test calls
 * FillAuswahl again to check list fields against the same arrays. The GPS path sets
 * field_before_gps and bGpsEingabe in FieldEntered and ModalAction, and Test sets bChangeGps and
 * the saved csLONGITUDE/csLATITUDE when coordinates change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Sense;
using GeoViewer;

namespace Rundholz
{
    public partial class FormKopf : FormDb
    {
        /// <summary>
        /// Duplicates every Los, Polter, Waldort and Vorbel row of the model file (ID_FILE =
        /// iModell) into the file identified by the current record, giving each copy a new UUID.
        /// Each of the four blocks counts its rows first and then reopens row j by stepping from
        /// the first row, because every append leaves the cursor at the end of the dataset.
        /// </summary>
        private void CopyModell()
        {
            Globals.theApp.ShowWaitCursor(true);
            // The identity of this form's current record becomes the target file id for all
            // copies; FillAuswahl later uses the same id_File to restore the Losdaten filter.
            Globals.theApp.id_File = Dataset.Identity;
            // Each dataset is filtered to the model's rows, e.g. iModell 5 gives the filter
            // "ID_FILE = 5".
            Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            int i = 0;
            // Counting before any append fixes the number of copies to the rows the model had at
            // the start.
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof)
            {
                i++;
                Globals.theApp.dsLosdaten.MoveNext();
            }
            for (int j = 0; j < i; j++)
            {
                // Repositions on row j by stepping from the first row, e.g. j = 2 means two
                // MoveNext calls.
                Globals.theApp.dsLosdaten.MoveFirst();
                for (int k = 0; k < j; k++)
                {
                    Globals.theApp.dsLosdaten.MoveNext();
                }
                // Read takes the values of row j before the cursor moves on; moving past the last
                // row puts the dataset at Eof, which this form treats as append mode (see
                // PresetField), so SaveDs stores a new row with those values.
                Globals.theApp.dsLosdaten.Read();
                Globals.theApp.dsLosdaten.MoveLast();
                Globals.theApp.dsLosdaten.MoveNext();
                // Only ID_FILE and UUID differ from the model row, so the copy belongs to the new
                // file and has its own key.
                Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                Globals.theApp.dsLosdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                Globals.theApp.dsLosdaten.SaveDs();
            }
            // Same count, reposition and append steps as above, for Polterdaten.
            i = 0;
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                i++;
                Globals.theApp.dsPolterdaten.MoveNext();
            }
            for (int j = 0; j < i; j++)
            {
                Globals.theApp.dsPolterdaten.MoveFirst();
                for (int k = 0; k < j; k++)
                {
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                Globals.theApp.dsPolterdaten.Read();
                Globals.theApp.dsPolterdaten.MoveLast();
                Globals.theApp.dsPolterdaten.MoveNext();
                Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                Globals.theApp.dsPolterdaten.SaveDs();
            }
            // Same steps for Waldortdaten.
            i = 0;
            Globals.theApp.dsWaldortdaten.MoveFirst();
            while (!Globals.theApp.dsWaldortdaten.Eof)
            {
                i++;
                Globals.theApp.dsWaldortdaten.MoveNext();
            }
            for (int j = 0; j < i; j++)
            {
                Globals.theApp.dsWaldortdaten.MoveFirst();
                for (int k = 0; k < j; k++)
                {
                    Globals.theApp.dsWaldortdaten.MoveNext();
                }
                Globals.theApp.dsWaldortdaten.Read();
                Globals.theApp.dsWaldortdaten.MoveLast();
                Globals.theApp.dsWaldortdaten.MoveNext();
                Globals.theApp.dsWaldortdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                Globals.theApp.dsWaldortdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                Globals.theApp.dsWaldortdaten.SaveDs();
            }
            // Same steps for Vorbeldaten.
            i = 0;
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                i++;
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            for (int j = 0; j < i; j++)
            {
                Globals.theApp.dsVorbeldaten.MoveFirst();
                for (int k = 0; k < j; k++)
                {
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
                Globals.theApp.dsVorbeldaten.Read();
                Globals.theApp.dsVorbeldaten.MoveLast();
                Globals.theApp.dsVorbeldaten.MoveNext();
                Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                Globals.theApp.dsVorbeldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                Globals.theApp.dsVorbeldaten.SaveDs();
            }
            Globals.theApp.ShowWaitCursor(false);
        }
        // Ganze Auswahlliste für Kopfdaten füllen
        public void FillAuswahl(string lastfield)
        {
            // Both arrays are cleared first, so if the configuration has no entry for lastfield
            // they stay null and PresetField falls back to the alpha keyboard.
            Globals.tcAUSWAHL = null;
            Globals.tcAUSWAHL_Lang = null;
            XmlNode node_kfdaten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
            if (node_kfdaten != null)
            {
                XmlNode node_ldaten;
                // node_ldaten bestimmen
                if (Globals.theApp.id_Los == 0)
                {
                    // With id_Los 0 the form edits list data, so the entries come from
                    // Listendaten; otherwise they come from Losdaten.
                    node_ldaten = node_kfdaten.SelectSingleNode("Listendaten");
                }
                else
                {
                    node_ldaten = node_kfdaten.SelectSingleNode("Losdaten");
                }
                // node_ldaten bestimmen, Ende
                if (node_ldaten != null)
                {
                    // lastfield names the configuration node directly, e.g. "LISTE3" selects the
                    // LISTE3 element.
                    XmlNode node_lastfield = node_ldaten.SelectSingleNode(lastfield);
                    if (node_lastfield != null)
                    {
                        // Bedingungsfeld holen
                        string tcFilter = "";
                        // An optional Bedingungsfeld names another field whose current value,
                        // stripped of spaces, becomes tcFilter and decides which entries are
                        // allowed.
                        if (node_lastfield.SelectSingleNode("Bedingungsfeld") != null)
                        {
                            string tcBed = node_lastfield.SelectSingleNode("Bedingungsfeld").InnerText;
                            // When a Los is edited and the condition refers to a LISTE field, the
                            // value is taken from dsKopfdaten rather than from this form's
                            // Dataset.
                            if (Globals.theApp.id_Los != 0 && tcBed.StartsWith("LISTE"))
                            {
                                tcFilter = Globals.theApp.dsKopfdaten.Load(tcBed).GetNoSpacesValue();
                            }
                            else
                            {
                                tcFilter = Dataset.Field(tcBed).GetNoSpacesValue();
                            }
                        }
                        // Bedingungsfeld holen, Ende
                        XmlNodeList node_eintraege;
                        bool bZuletzt = false;      // enthaelt Auswahl << zuletzt verwendet >>?
                        node_eintraege = node_lastfield.SelectNodes("Eintrag");
                        // Auswahl-Arrays fuellen
                        Globals.tcAUSWAHL = new string[node_eintraege.Count];
                        Globals.tcAUSWAHL_Lang = new string[node_eintraege.Count];
                        for (int i = 0; i < node_eintraege.Count; i++)
                        {
                            string tcBedingung = "";
                            if (node_eintraege[i].SelectSingleNode("Bedingung") != null)
                            {
                                tcBedingung = node_eintraege[i].SelectSingleNode("Bedingung").InnerText;
                            }
                            // Bedingung auswerten
                            bool bNext = true;
                            // An entry without a Bedingung, or a missing condition value, leaves
                            // the entry allowed.
                            if (tcFilter != "" && tcBedingung != "")
                            {
                                List<string> arrZulaessig = new List<string>();
                                // A trailing ';' is appended so the loop also consumes the last
                                // token, e.g. "2019-2021;2025" becomes "2019-2021;2025;".
                                if (tcBedingung[tcBedingung.Length - 1] != ';')
                                {
                                    tcBedingung += ";";
                                }
                                while (tcBedingung.IndexOf(';') > -1 && tcBedingung != "")
                                {
                                    int iPos = tcBedingung.IndexOf(';');
                                    string tcStr = tcBedingung.Substring(0, iPos);
                                    tcBedingung = tcBedingung.Substring(iPos + 1, tcBedingung.Length - iPos - 1);
                                    // A token with '-' is a numeric range that is expanded to each
                                    // integer, e.g. "2019-2021" adds "2019", "2020" and "2021"; a
                                    // range whose minimum is greater than its maximum adds
                                    // nothing. Other tokens are added as plain text.
                                    int xpos = tcStr.IndexOf('-');
                                    if (xpos > -1)
                                    {
                                        int iMin = Globals.theApp.ConvertToInt(tcStr.Substring(0, xpos));
                                        int iMax = Globals.theApp.ConvertToInt(tcStr.Substring(xpos + 1, tcStr.Length - xpos - 1));
                                        for (int i_jahr = iMin; i_jahr <= iMax; i_jahr++)
                                        {
                                            arrZulaessig.Add(i_jahr.ToString());
                                        }
                                    }
                                    else
                                    {
                                        arrZulaessig.Add(tcStr);
                                    }
                                }
                                // The condition value must match one allowed token exactly as a
                                // string, e.g. tcFilter "2020" keeps the entry above, while "2022"
                                // excludes it.
                                if (!arrZulaessig.Contains(tcFilter))
                                {
                                    bNext = false;
                                }
                            }
                            // Bedingung auswerten, Ende
                            // mit Daten fuellen oder <<Bed.>> eintragen
                            if (bNext)
                            {
                                // Wert is the value stored in the field and Auswahl is the text
                                // shown on the keyboard.
                                Globals.tcAUSWAHL[i] = node_eintraege[i].SelectSingleNode("Wert").InnerText;
                                Globals.tcAUSWAHL_Lang[i] = node_eintraege[i].SelectSingleNode("Auswahl").InnerText;
                                // The "< zuletzt verwendet >" marker gets the same display text,
                                // and its presence triggers the gathering of previously used
                                // values below.
                                if (Globals.tcAUSWAHL[i] == "< zuletzt verwendet >")
                                {
                                    bZuletzt = true;
                                    Globals.tcAUSWAHL_Lang[i] = "< zuletzt verwendet >";
                                }
                            }
                            else
                            {
                                // The placeholder keeps the array aligned until AuswahlBedingung
                                // removes it.
                                Globals.tcAUSWAHL[i] = "< bedingung >";
                                Globals.tcAUSWAHL_Lang[i] = "< bedingung >";
                            }
                        }
                        Globals.theApp.AuswahlBedingung();     // alle Eintraege mit < bedingung > entfernen
                        // <zuletzt verwendet> bestimmen, wenn Eintrag in Auswahlliste
                        if (bZuletzt)
                        {
                            // The current position is saved, and the cursor is put just past the
                            // last row so that walking backwards visits every row, starting with
                            // the last.
                            int ipos;
                            if (Globals.theApp.id_Los == 0)
                            {
                                ipos = Globals.theApp.dsKopfdaten.Index;
                                Globals.theApp.dsKopfdaten.MoveLast();
                                Globals.theApp.dsKopfdaten.MoveNext();        // ans Ende springen
                            }
                            else
                            {
                                ipos = Globals.theApp.dsLosdaten.Index;
                                // The Losdaten filter is cleared so values from Los rows of all
                                // files are collected; the filter is set back to id_File
                                // afterwards.
                                Globals.theApp.dsLosdaten.Reset(null);
                                Globals.theApp.dsLosdaten.MoveLast();
                                Globals.theApp.dsLosdaten.MoveNext();        // ans Ende springen
                            }
                            // Collects distinct, non-empty values of lastfield in reverse row
                            // order; MovePrev comes before Load so the first value read is from
                            // the last row, and the loop stops at Bof.
                            List<string> arrZuletzt = new List<string>();
                            if (Globals.theApp.id_Los == 0)
                            {
                                while (!Globals.theApp.dsKopfdaten.Bof)
                                {
                                    Globals.theApp.dsKopfdaten.MovePrev();
                                    string tcVal = Globals.theApp.dsKopfdaten.Load(lastfield).GetNoSpacesValue();
                                    if (!arrZuletzt.Contains(tcVal) && tcVal != "")
                                    {
                                        arrZuletzt.Add(tcVal);
                                    }
                                }
                            }
                            else
                            {
                                while (!Globals.theApp.dsLosdaten.Bof)
                                {
                                    Globals.theApp.dsLosdaten.MovePrev();
                                    string tcVal = Globals.theApp.dsLosdaten.Load(lastfield).GetNoSpacesValue();
                                    if (!arrZuletzt.Contains(tcVal) && tcVal != "")
                                    {
                                        arrZuletzt.Add(tcVal);
                                    }
                                }
                            }
                            // AuswahlZuletzt receives the collected values for the selection list.
                            Globals.theApp.AuswahlZuletzt(arrZuletzt);
                            if (Globals.theApp.id_Los == 0)
                            {
                                // Restores the saved row so the record being edited stays current.
                                Globals.theApp.dsKopfdaten.Index = ipos;
                            }
                            else
                            {
                                // Losdaten is filtered back to the current file's rows before the
                                // saved index is applied.
                                Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                Globals.theApp.dsLosdaten.Index = ipos;
                            }
                        }
                        // <zuletzt verwendet> bestimmen, wenn Eintrag in Auswahlliste, Ende
                    }
                }
            }
        }
        /// <summary>
        /// Runs when a field is entered. Each search button is shown only when its search box lies
        /// on the current page. Numbered LISTE/LOS fields get their selection list and keyboard,
        /// and LATITUDE/LONGITUDE open GPS reception or the map unless keyboard entry was chosen
        /// before.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            // Suche-Events
            if (tbSuche1.Page == Page)
            {
                btSuche1.Visible = true;
            }
            else
            {
                btSuche1.Visible = false;
            }
            if (tbSuche2.Page == Page)
            {
                btSuche2.Visible = true;
            }
            else
            {
                btSuche2.Visible = false;
            }
            if (tbSuche3.Page == Page)
            {
                btSuche3.Visible = true;
            }
            else
            {
                btSuche3.Visible = false;
            }
            if (tbSuche4.Page == Page)
            {
                btSuche4.Visible = true;
            }
            else
            {
                btSuche4.Visible = false;
            }
            if (tbSuche5.Page == Page)
            {
                btSuche5.Visible = true;
            }
            else
            {
                btSuche5.Visible = false;
            }
            // Suche-Events, ende
            // KoPreset auf Auswahl
            if (Globals.theApp.ConvertToInt(lastfield.Replace("LISTE", "").Replace("LOS", "")) > 0)
            {
                // holt Auswahltexte + setzt Keyboard
                FillAuswahl(lastfield);
                // merkt sich Auswahlfeld
                string tName = "tb" + lastfield.Replace("LOS", "LISTE");
                // The check above passes when removing "LISTE" and "LOS" leaves a positive number,
                // e.g. "LISTE3" gives 3. The text box is found by name, with LOS mapped to LISTE,
                // e.g. "LOS3" finds "tbLISTE3"; the first matching TextBoxDb becomes presetField.
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is TextBoxDb && ctrl.Name == tName)
                    {
                        presetField = (TextBoxDb)ctrl;
                        PresetField();
                        break;
                    }
                }
            }
            // Gps in KeyboardEingabe
            if (!Globals.theApp.bBayWIS)
            {
                // Coordinate entry through GPS or map is skipped entirely when bBayWIS is set.
                if ((lastfield == "LATITUDE") || (lastfield == "LONGITUDE"))
                {
                    // Once bGpsEingabe is set, the coordinates are typed on the keyboard and no
                    // dialog opens again.
                    if (bGpsEingabe)
                    {
                        return;
                    }
                    // With no GPS detected and iGPS 1 or 2, location access is reported as
                    // disabled and the form switches to keyboard entry for the coordinates.
                    if (!Globals.theApp.bGpsDetected)
                    {
                        if ((Globals.theApp.iGPS == 1) || (Globals.theApp.iGPS == 2))   // geht nur bei Android 4 im GPS-Modus
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                            bGpsEingabe = true;
                            return;
                        }
                    }
                    // A dialog opens when GPS is detected and iGPS is not 3, or when the GeoViewer
                    // is available.
                    if ((Globals.theApp.bGpsDetected && (Globals.theApp.iGPS != 3)) || Globals.theApp.bGeoViewer)
                    {
                        bool main_form = true;
                        // The field entered before the GPS dialog is remembered; ModalAction may
                        // replace it with the field that follows the coordinates.
                        field_before_gps = ActField;
                        // If either coordinate is empty, both shared strings are cleared, so the
                        // dialog never receives a half pair.
                        if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
                        {
                            Globals.theApp.strLat = null;
                            Globals.theApp.strLong = null;
                        }
                        else
                        {
                            Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                            Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
                            // Rückfrage bei vorhandener Koordinate soll Karte zeigen oder Neuempfang
                            if (Globals.theApp.bGpsDetected && (Globals.theApp.iGPS != 3) && Globals.theApp.bGeoViewer)
                            {
                                // Asked only when both reception and map are possible; Yes
                                // ("Karte") shows the stored position on the map instead of
                                // receiving a new one.
                                DialogResult dr = Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang");
                                if (dr == System.Windows.Forms.DialogResult.Yes)
                                {
                                    main_form = false;
                                }
                            }
                        }
                        // A new FormGps is created on both paths; ModalAction disposes it and
                        // clears the reference.
                        Globals.theApp.formGps = new FormGps();
                        if ((Globals.theApp.bGpsDetected && (Globals.theApp.iGPS != 3)) && (main_form != false))
                        {
                            // The reception dialog is shown only if SetApp succeeds; the result
                            // comes back through ModalAction.
                            if (Globals.theApp.formGps.SetApp(this.theApp))
                            {
                                Globals.theApp.formGps.ShowDialog();
                                // Rückgabe in ModalAction
                            }
                        }
                        else
                        {
                            // The map is used when GPS reception is not usable or the user chose
                            // the map.
                            FormGps.Karte();
                        }
                    }
                }
            } 
        }
        // veraendert angegebenes Kopffeld
        private void PresetField()
        {
            // A non-empty list from FillAuswahl switches presetField to the selection keyboard,
            // which shows tcAUSWAHL_Lang and stores tcAUSWAHL.
            if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
            {
                Keyboards.keyb_auswahl.EditBox = presetField.Name;
                presetField.Keyboard = Keyboards.keyb_auswahl;
                // Departmentliste aufbereiten
                Keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                Keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                // Page count rounds up, e.g. 12 entries with page_length 5 give (11 / 5) + 1 = 3
                // pages; Length > 0 keeps the result at least 1.
                Keyboards.keyb_auswahl.tot_pages = ((Globals.tcAUSWAHL.Length - 1) / Keyboards.keyb_auswahl.page_length) + 1;
                Keyboards.keyb_auswahl.act_page = 1;
                SetKeyboard(presetField.Keyboard);
                Invalidate();
            }
            else
            {
                // Without a list the field is typed on the alpha keyboard.
                presetField.Keyboard = Keyboards.keyb_alpha;
                SetKeyboard(presetField.Keyboard);
                if (presetField.FieldPreset && presetField.DbField.IsEmpty)
                {
                    // The preset question is handed to timerPresetFrage only for an empty preset
                    // field on a new record (Eof) or in EasyAdd mode (Hilf > 0).
                    if (Dataset.Eof || Hilf > 0)      // Appenfmodus || EasyAdd
                    {
                        timerPresetFrage.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Called when the GPS or map dialog closes. Type 1 takes over the coordinates, type 2
        /// switches to keyboard entry. In every case the dialog is disposed and timerGps is started
        /// 300 ms later.
        /// </summary>
        public override void ModalAction(int type)
        {
            Globals.theApp.formGeoViewer.Enabled = true;
            if (type == 1)     //Decimalkarte
            {
                // The coordinates come from the shared strLat/strLong strings filled by the
                // dialog.
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);
                // The field after input is taken from LATITUDE first, then from LONGITUDE, but
                // only if it is not one of the two coordinate boxes, so focus moves past the
                // coordinates.
                if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE)
                {
                    field_before_gps = tbLATITUDE.GetAfterInputField();
                }
                else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE)
                {
                    field_before_gps = tbLONGITUDE.GetAfterInputField();
                }
            }
            // gps in Keyboardeingabe
            Globals.theApp.formGps.Dispose();
            Globals.theApp.formGps = null;
            if (type == 2)
            {
                // Type 2 turns on keyboard entry for the coordinates and returns focus to the
                // latitude box.
                bGpsEingabe = true;
                field_before_gps = tbLATITUDE;
            }
            // gps in Keyboardeingabe, Ende
            timerGps.Interval = 300;
            timerGps.Enabled = true;
        }
        // Statusaenderung wenn geaendert
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (lastfield != null)
            {
                if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
                {
                    Field("DU_STAT").lVal = 2;
                }
            }
        }
        /// <summary>
        /// Validates the current page and the record. On the first failure it shows a message and
        /// returns the text box to focus; it returns null when everything passes. It may also set
        /// bChangeGps when the user agrees to pass new coordinates on.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // id_Kopf and id_Seite are 1-based, so 1 selects the first Kopf and Seite node of the
            // configuration.
            XmlNode node = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1]; // Kopf bestimmen
            XmlNode node_seite = node.SelectNodes("Seite")[id_Seite-1];   // Seite bestimmen
            XmlNodeList node_felder = node_seite.SelectNodes("Feld");          // alle Felder einer Seite

            // Per-field checks are skipped when a list is edited (id_Los 0) whose LISTE equals the
            // configured MODELL name.
            if (!((Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() == Globals.theApp.GetKonfigString("Listenauswahl", "MODELL")) && (Globals.theApp.id_Los == 0)))
            {
                // Test bei needed-Feldern
                for (int i = 0; i < node_felder.Count; i++)
                {
                    // Nur Felder auf aktueller Seite abarbeiten
                    TextBoxDb tb = null;
                    MyLabel mlb = null;
                    // This path leads to the same node as node_felder[i]; "Suche" entries have no
                    // data field and are skipped.
                    string tcFeldName = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[id_Seite-1].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;
                    if (tcFeldName != "Suche")
                    {
                        GetField(ref mlb, ref tb, tcFeldName);
                        // A Needed field fails only when its database field is empty.
                        if ((tb.FieldTest == TestFlags.Needed) && tb.DbField.IsEmpty)
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                            return tb;
                        }
                        // The allowed values come from tcHNRSET for tbHNRSET. For numbered
                        // LISTE/LOS fields they come from FillAuswahl, which overrides any earlier
                        // list. With no list (null) the field is not checked.
                        if (tb.FieldTest == TestFlags.InList)
                        {
                            string[] arrList = null;
                            if (tb == tbHNRSET)
                            {
                                arrList = Globals.tcHNRSET;
                            }
                            int ifld = Globals.theApp.ConvertToInt(tb.DbField.Name.Replace("LISTE", "").Replace("LOS", ""));
                            if (ifld > 0)
                            {
                                FillAuswahl(tb.DbField.Name);
                                arrList = Globals.tcAUSWAHL;
                            }
                            if (arrList != null)
                            {
                                if (arrList.Length > 0)
                                {
                                    // An empty field fails, and so does a value that TextOffset
                                    // cannot find (-1) in the list.
                                    if (Globals.theApp.TextOffset(arrList, tb.DbField.GetFormatedValue()) == -1 || tb.DbField.IsEmpty)
                                    {
                                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", mlb.Text));
                                        return tb;
                                    }
                                }
                                else if (tb.DbField.IsEmpty)
                                {
                                    // An empty list only rejects an empty field.
                                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                                    return tb;
                                }
                            }
                        }
                        // A Length field must contain exactly MaxLength characters after spaces
                        // are removed, e.g. MaxLength 4 rejects "12 3".
                        if ((tb.FieldTest == TestFlags.Length) && (tb.DbField.GetNoSpacesValue().Length != tb.MaxLength))
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", mlb.Text));
                            return tb;
                        }
                    }
                }
            }

            //LISTE zulässig?
            if (Globals.theApp.id_Los == 0)
            {
                // On the first Kopf of list editing, LISTE must be non-empty.
                if (Globals.theApp.id_Kopf == 1)
                {
                    if (Field("LISTE").GetNoSpacesValue() == "")
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLISTE.Label.Text));
                        return tbLISTE;
                    }

                    // Each character of LISTE must appear as Text1 or Text2 on a key of the alpha
                    // keyboard, and none may be < > " / \ ? or :.
                    string tcLISTE = Field("LISTE").GetNoSpacesValue();
                    for (int i = 0; i < tcLISTE.Length; i++)
                    {
                        bool bZulaessig = false;
                        for (int j = 0; j < Keyboards.keyb_alpha.keys.Length; j++)
                        {
                            if (Keyboards.keyb_alpha.keys[j].Text1 == tcLISTE[i].ToString())
                            {
                                bZulaessig = true;
                            }
                            if (Keyboards.keyb_alpha.keys[j].Text2 == tcLISTE[i].ToString())
                            {
                                bZulaessig = true;
                            }
                        }
                        if (!bZulaessig || tcLISTE[i] == '<' || tcLISTE[i] == '>' || tcLISTE[i] == '"' || tcLISTE[i] == '/' || tcLISTE[i] == '\\' || tcLISTE[i] == '?' || tcLISTE[i] == ':')
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLISTE.Label.Text));
                            return tbLISTE;
                        }
                    }
                    if (tcLISTE.Length > 0)
                    {
                        // A leading or trailing '.' is rejected, e.g. ".A1" or "A1.".
                        if (tcLISTE[0] == '.' || tcLISTE[tcLISTE.Length - 1] == '.')
                        {
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLISTE.Label.Text));
                            return tbLISTE;
                        }
                    }

                    //doppelte Liste nicht zulässig
                    int iIdx = Dataset.Index;
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        if (Dataset.Index != iIdx)
                        {
                            if (Dataset.Load("LISTE").GetFormatedValue() == Field("LISTE").GetFormatedValue())
                            {
                                Dataset.Index = iIdx;
                                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Nummer existiert bereits, bitte ändern!"));
                                return tbLISTE;
                            }
                        }
                        Dataset.MoveNext();
                    }
                    Dataset.Index = iIdx;
                }
            }
            //LOS zulässig?
            else if (Globals.theApp.id_Kopf == 1)
            {
                // On the first Kopf of Los editing, LOS must be filled.
                if (Field("LOS").IsEmpty)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbLOS.Label.Text));
                    return tbLOS;
                }
                //doppeltes Los nicht zulässig
                int iIdx = Dataset.Index;
                Dataset.MoveFirst();
                while (!Dataset.Eof)
                {
                    if (Dataset.Index != iIdx)
                    {
                        if (Dataset.Load("LOS").lVal == Field("LOS").lVal)
                        {
                            Dataset.Index = iIdx;
                            Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Losdaten", "Nummer existiert bereits, bitte ändern!"));
                            return tbLOS;
                        }
                    }
                    Dataset.MoveNext();
                }
                Dataset.Index = iIdx;
            }
            //DATUM zulässig?
            if (!Field("DATUM").IsEmpty)
            {
                string tcDatum = Field("DATUM").GetFormatedValue();
                // CheckDatum gets the text by ref, and the checked text is written back to tbDATUM
                // when it passes.
                if (!Globals.theApp.CheckDatum(ref tcDatum))
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                    return tbDATUM;
                }
                else
                {
                    tbDATUM.SetValue(tcDatum);
                }
            }
            //Longitude und Latitude zulässig?
            if (!Field("LONGITUDE").IsEmpty)
            {
                // An invalid coordinate returns its box here without a message of this method's
                // own.
                if (!Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()))
                {
                    return tbLONGITUDE;
                }
            }
            if (!Field("LATITUDE").IsEmpty)
            {
                if (!Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue()))
                {
                    return tbLATITUDE;
                }
            }
            //GPS-Koordinaten in Holzdaten übernehmen?
            bChangeGps = false;
            // A new record (Eof) has no stored values to compare, so no question is asked.
            if (!Dataset.Eof)
            {
                // Load reads the stored coordinates, and Field holds the edited ones; any
                // difference asks whether to pass the new coordinates on to the dependent data.
                csLONGITUDE = Dataset.Load("LONGITUDE").GetFormatedValue();
                csLATITUDE = Dataset.Load("LATITUDE").GetFormatedValue();
                if (csLONGITUDE != Dataset.Field("LONGITUDE").GetFormatedValue() || csLATITUDE != Dataset.Field("LATITUDE").GetFormatedValue())
                {
                    if (Globals.theApp.id_Los == 0)
                    {
                        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Kopfdaten", "Koordinaten allen Holzdaten, Poltern und Losen der Liste zuordnen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                        {
                            bChangeGps = true;
                        }
                        else
                        {
                            // On Abbruch the stored coordinates are put back and ActField is
                            // returned, so the form stays on the same field and page.
                            tbLONGITUDE.SetValue(csLONGITUDE);
                            tbLATITUDE.SetValue(csLATITUDE);
                            return ActField;        // führt zum selben Field und zum selben Pgae
                        }
                    }
                    else
                    {
                        // While a Los is edited, the question covers only the Holzdaten of that
                        // Los.
                        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Losdaten", "Koordinaten allen Holzdaten des Loses zuordnen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                        {
                            bChangeGps = true;
                        }
                        else
                        {
                            tbLONGITUDE.SetValue(csLONGITUDE);
                            tbLATITUDE.SetValue(csLATITUDE);
                            return ActField;        // führt zum selben Field und zum selben Pgae
                        }
                    }
                }
            }
            //ok
            return null;
        }
    }
}
