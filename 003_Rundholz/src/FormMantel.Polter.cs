/*
 * Handles the form's Polter record creation, its button handlers and how fields are laid out on
 * keyboard pages, working on the shared datasets in Globals.theApp. NewPolter looks up a Polter
 * number in dsPolterdaten. If the number is missing, it adds a record and can store it as the
 * selected Polter in dsKopfdaten or dsLosdaten. The delete handler sets m_bChanged, and
 * Hochrechnung reads that flag to rebuild the ID_TYPE 2 and ID_TYPE 3 rows in dsManteldaten before
 * it opens FormMantelBer. The flags bSuche, bFavoriten and Hilf block buttons by playing PlayHard.
 * ShowPageEx labels the "Feldname" keys and hides input rows of other views that the keyboard
 * would cover.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;

using Sense;
using Microsoft.Win32;
using OpenNETCF.Net.Ftp;

namespace Rundholz
{
    public partial class FormMantel : Sense.FormDb
    {
        #region Methoden

        #region Polterabfrage

        /// <summary>
        /// Returns true only when lPolter is positive, is not yet in dsPolterdaten, a record is
        /// created for it and the user goes on to edit it. A null, zero or negative number, or one
        /// that already exists, returns false with no record written.
        /// </summary>
        private bool NewPolter(long? lPolter)
        {
            // Clearing Hilf here matters because btHochrechnung_Click refuses to run while Hilf is
            // 2.
            Hilf = 0;

            // A null lPolter already makes the > 0 test false, so null, zero and negative values
            // all skip to the final return false.
            if (lPolter > 0 && lPolter != null)
            {
                // Outside list mode, when a Los is set, the dataset is narrowed to the current
                // file and that Los; for example id_File 7 and lLos 12 give the filter "ID_FILE =
                // 7 AND LOS = 12". In list mode the current selection is kept.
                if (!Globals.bPolterListe && Globals.theApp.lLos != null)
                {
                    Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                }
                Globals.theApp.dsPolterdaten.MoveFirst();
                // Linear scan that stops on the first record whose POLTER equals lPolter and
                // leaves the cursor on it; reaching Eof means the number was not found.
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    long v = (long)Globals.theApp.dsPolterdaten.Identity;
                    if (lPolter == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                        break;
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                // Not found, so a new record is built at the cursor's Eof position.
                if (Globals.theApp.dsPolterdaten.Eof)
                {
                    Globals.theApp.dsPolterdaten.MoveFirst();

                    // Clears LAST on every record of the current selection, so the new record,
                    // which gets LAST = 1 below, is the only one marked.
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                                // neuen Polter einfügen

                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    // In list mode LOS is not written for the new record.
                    if (!Globals.bPolterListe)
                        Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;

                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
                    Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[2];
                    // The eight POLTER text fields are set to null explicitly, so the new record
                    // starts with them empty.
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;

                    // Coordinates are copied from this form's LATITUDE/LONGITUDE only when both
                    // text boxes are enabled and neither Page equals 0x8000; otherwise both are
                    // stored as null.
                    if (tbLATITUDE.Page != 0x8000 && tbLONGITUDE.Page != 0x8000 && tbLATITUDE.Enabled && tbLONGITUDE.Enabled)
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                    }
                    else
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                    } 

                    Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1;
                    DateTime dt = DateTime.Now;
                    // Builds DATUM as zero-padded day and month plus a four-digit year, joined by
                    // dots; for example day 5 and month 3 begin the string with "05.03.".
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);

                    // Each new record gets a fresh UUID and starts with DU_STAT 0.
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;
                    // Konfig and PresetPolter on formPolter run before the first SaveDs, so
                    // anything they put into the field buffer is saved with the record.
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();
                    Globals.theApp.dsPolterdaten.SaveDs();
                    Globals.theApp.FillPolter();

                    // After FillPolter the cursor is moved to the last record, and the code below
                    // treats it as the new one.
                    Globals.theApp.dsPolterdaten.MoveLast();

                    // Because && binds tighter than ||, the question is only asked when
                    // iFragePolter is 0. A value of 1 edits without asking, and any other value
                    // never edits.
                    if (Globals.theApp.iFragePolter == 1 ||
                        Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) ==
                        DialogResult.Yes)
                    {
                        // When editing right away, the coordinates are cleared again and saved
                        // before the record's Identity becomes id_Polter.
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
                        // The new Polter becomes SEL_POL in dsKopfdaten in list mode. Otherwise it
                        // goes into the first dsLosdaten row whose LOS equals this form's LOS
                        // field; if no row matches, nothing is stored.
                        if (Globals.bPolterListe)
                        {
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsKopfdaten.SaveDs();
                        }
                        else
                        {
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
                            {
                                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
                                {
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                                    Globals.theApp.dsLosdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                        }

                        // Starting timerPolter and returning true tells the caller that editing of
                        // the new Polter follows.
                        timerPolter.Enabled = true;
                        return true;
                    }

                    // The user declined, so the record stays created but false is returned and
                    // input focus goes back to the central field.
                    CentralField.Focus();
                }
            }
            return false;
        }

        #endregion

        #region ButtonClick

        // Wald...
        private void btWoWahl_Click(object sender, System.EventArgs e)
        {
            // WOWahl is set to 2 before FormSelWaldort is shown.
            Globals.theApp.WOWahl = 2;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        // Löschen
        private void btLoeschen_Click(object sender, System.EventArgs e)
        {
            // No deletion during a search; the PlayHard sound is played instead.
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }

            // Deletion needs a current record and a Yes answer. m_bChanged is set so that
            // Hochrechnung later rebuilds its rows.
            if (!Dataset.Eof)
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) ==
                    DialogResult.Yes)
                {
                    m_bChanged = true;
                    Dataset.DeleteDs();
                    // If deleting leaves the cursor at Eof, the form ends through OnButtonEnde;
                    // otherwise Read loads the record now under the cursor.
                    if (Dataset.Eof)
                    {
                        OnButtonEnde();
                        return;
                    }
                    Read();
                }
            }
            else
                Globals.theApp.PlayHard();
            CentralField.Focus();
        }

        // Hochrechnung
        public void btHochrechnung_Click(object sender, System.EventArgs e)
        {
            // Blocked during a search and while Hilf is 2; an empty dataset shows a message
            // instead of opening the Hochrechnung form.
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }
            if (Dataset.RecordCount == 0)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Keine Manteleingaben vorhanden!"));
                CentralField.Focus();
                return;
            }
            Hochrechnung();
        }

        /// <summary>
        /// Takes lLos from the first dsManteldaten record. Only when m_bChanged is set does it
        /// delete and refresh rows before switching to FormMantelBer. Without changes it switches
        /// straight away.
        /// </summary>
        private void Hochrechnung()
        {
            Globals.theApp.dsManteldaten.MoveFirst();
            Globals.theApp.lLos = Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("LOS").lVal);
            // eigene Hochrechnung vorhanden, dann löschen !
            if (m_bChanged)
            {
                if (Globals.bPolterListe)
                {
                    // In list mode only file and Polter limit the delete; for example id_File 7
                    // and lPolter 3 give "... WHERE ID_FILE = 7 AND ID_TYPE = 2 AND POLTER = 3".
                    // Outside list mode LOS is added to the condition.
                    Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File +
                                                                          " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                }
                else
                {
                    Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File +
                                                                          " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
                }
            }

            // eigene Hochrechnung vorhanden oder gerade gelöscht, dann neue anlegen
            if (m_bChanged)
            {
                // The loop after this query checks POLTER, and outside list mode LOS too, against
                // the current values. It sets FM to 0 on the first matching ID_TYPE 3 row and
                // stops.
                Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName +
                                                                      " WHERE ID_FILE = " + Globals.theApp.id_File +
                                                                      " AND ID_TYPE = 3");
                Globals.theApp.dsManteldaten.MoveFirst();
                while (!Globals.theApp.dsManteldaten.Eof)
                {
                    if (Globals.bPolterListe)
                    {
                        if (Globals.theApp.lPolter == Globals.theApp.dsManteldaten.Load("POLTER").lVal)
                        {
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
                            Globals.theApp.dsManteldaten.SaveDs();
                            break;
                        }
                    }
                    else
                    {
                        if (Globals.theApp.lPolter == Globals.theApp.dsManteldaten.Load("POLTER").lVal && 
                            Globals.theApp.lLos == Globals.theApp.dsManteldaten.Load("LOS").lVal)
                        {
                            Globals.theApp.dsManteldaten.Read();
                            Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
                            Globals.theApp.dsManteldaten.SaveDs();
                            break;
                        }
                    }
                    Globals.theApp.dsManteldaten.MoveNext();
                }
                // Eof means no matching ID_TYPE 3 row exists. ClearFields runs before the fields
                // are filled, so no values of the last row read end up in the inserted row, which
                // starts with FM 0.
                if (Globals.theApp.dsManteldaten.Eof)
                {
                    Globals.theApp.dsManteldaten.ClearFields();
                    Globals.theApp.dsManteldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsManteldaten.Field("ID_TYPE").lVal = 3;
                    Globals.theApp.dsManteldaten.Field("LOS").lVal = Globals.theApp.lLos;
                    Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                    Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
                    Globals.theApp.dsManteldaten.Field("DU_STAT").lVal = 0;

                    Globals.theApp.dsManteldaten.Field("UUID").strVal = Guid.NewGuid().ToString();

                    Globals.theApp.dsManteldaten.SaveDs();
                }
            }
            Globals.theApp.SwitchToForm("FormMantelBer");
        }

        // nach oben
        private void btAnfang_Click(object sender, System.EventArgs e)
        {
            // Going to the start is blocked in search and favourites mode.
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }

            // Every row of every gridPrev grid gets a new empty string array sized to its column
            // count, which blanks the preview grids before Refresh.
            for (int i = 0; i < gridPrev.Length; i++)
            {
                for (int l = 0; l < gridPrev[i].Rows.Count; l++)
                {
                    gridPrev[i].Rows[l].StringData = new String[gridPrev[i].Columns.Count];
                }
                gridPrev[i].Refresh();
            }

            // An empty dataset only plays PlayHard; otherwise the first record is read into the
            // form.
            Dataset.MoveFirst();
            if (Dataset.Eof)
                Globals.theApp.PlayHard();
            else
                Read();

            // m_bGruppe is reset to 0 before ChangeHSGruppe, and the edit fields are refilled
            // before focus returns to the central field.
            m_bGruppe = 0;
            ChangeHSGruppe();

            FillEdit();
            Focus();
            CentralField.Focus();
        }

        // Ende
        private void btEnde_Click(object sender, System.EventArgs e)
        {
            // Ending is blocked in search and favourites mode. Focus() on the form comes before
            // OnButtonEnde.
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
            Focus();
            OnButtonEnde();
        }

        // Tastatur
        private void btTastatur_Click(object sender, System.EventArgs e)
        {
            // The keyboard button only reports that the function is not available.
            Globals.theApp.NotAvailable();
        }

        #endregion
        #region Keyboard

        /// <summary>
        /// Maps a configured field name, as read from a "Feldname" node, to its text box and label.
        /// An unknown name leaves both ref arguments as they were, so callers pass null and check
        /// the field for null.
        /// </summary>
        public void GetField(ref Sense.MyLabel label, ref Sense.TextBoxDb field, string name)
        {
            switch (name)
            {
                case "Holzart":
                    field = tbHA;
                    label = lbHA;
                    break;
                case "Holzsorte":
                    field = tbHS;
                    label = lbHS;
                    break;
                case "Güte":
                    field = tbGKL;
                    label = lbGKL;
                    break;
                case "Länge":
                    field = tbLANG;
                    label = lbLANG;
                    break;
                case "Durchmesser":
                    field = tbDM;
                    label = lbDM;
                    break;
                case "Stärkeklasse":
                    field = tbSTKL;
                    label = lbSTKL;
                    break;
                case "Festmeter":
                    field = tbFM;
                    label = lbFM;
                    break;
                case "Los":
                    field = tbLOS;
                    label = lbLOS;
                    break;
                case "Polter":
                    field = tbPOLTER;
                    label = lbPOLTER;
                    break;
                case "Kalamität":
                    field = tbKal;
                    label = lbKal;
                    break;
                case "Nutzungsart":
                    field = tbNutz;
                    label = lbNutz;
                    break;
                case "Stück":
                    field = tbSTUECK;
                    label = lbSTUECK;
                    break;
                case "Entrindung":
                    field = tbENTR;
                    label = lbENTR;
                    break;
                case "Rindenabzug":
                    field = tbRiAb;
                    label = lbRiAb;
                    break;
                case "RiAbz-oKomma":
                    field = tbRiAbzoKomma;
                    label = lbRiAbzoKomma;
                    break;

                case "Entr-Einheit":
                    field = tbRiAbArt;
                    label = lbRiAbArt;
                    break;

                case "Bemerkung":
                    field = tbBemerk;
                    label = lbBemerk;
                    break;
                case "Frei1":
                    field = tbFrei1;
                    label = lbFrei1;
                    break;
                case "Frei2":
                    field = tbFrei2;
                    label = lbFrei2;
                    break;
                case "Frei3":
                    field = tbFrei3;
                    label = lbFrei3;
                    break;
                case "GPS-Breite":
                    field = tbLATITUDE;
                    label = lbLATITUDE;
                    break;
                case "GPS-Länge":
                    field = tbLONGITUDE;
                    label = lbLONGITUDE;
                    break;
                case "Waldort":
                    field = tbWaldort;
                    label = lbWaldort;
                    break;
            }
        }

        /// <summary>
        /// Runs the base page setup first and does nothing more in favourites mode. Then it labels
        /// the "Feldname" keys and hides rows of other views that the keyboard covers.
        /// </summary>
        public override void ShowPageEx(Sense.ClassKeyboard keyb)
        {
            base.ShowPageEx(keyb);
            if (bFavoriten)
                return;

            for (int i = 0; i < keyb.keys.Length; i++)
            {
                if (keyb.keys[i].Jump == "Feldname")
                {
                    if (ActField.Label != null)
                    {
                        // The active field's label text fills both key texts, and one trailing
                        // colon is removed from each, so "Länge:" becomes "Länge".
                        keyb.keys[i].Text1 = ActField.Label.Text;
                        keyb.keys[i].Text2 = ActField.Label.Text;

                        if (keyb.keys[i].Text1.Length > 0 &&
                            keyb.keys[i].Text1[keyb.keys[i].Text1.Length - 1] == ':')
                            keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(keyb.keys[i].Text1.Length - 1, 1);

                        if ( keyb.keys[i].Text2.Length > 0 &&
                             keyb.keys[i].Text2[keyb.keys[i].Text2.Length - 1] == ':')
                            keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(keyb.keys[i].Text2.Length - 1, 1);
                    }

                    // When the active field is LOS or POLTER, the key's Control points to
                    // btLosUeber or btPolterUeber before the key is refreshed.
                    if (ActField.DbField.Name == "LOS")
                        keyb.keys[i].Control = "btLosUeber";
                    if (ActField.DbField.Name == "POLTER")
                        keyb.keys[i].Control = "btPolterUeber";

                    // Überschreibung auf der Tastatur, falls vorhanden
                    keyb.Refresh(i, this);
                }
            }
            // Views 1 to 4 are compared against the current view taken from Page: 1, 2, 4 and 8
            // map to "1" to "4". Any other Page leaves sSichtCurrent null, so no view is skipped
            // and no position counts as occupied.
            if (node_rundholz_eingabezeilen != null)
            {
                for (int i = 1; i <= 4; i++)
                {
                    // prüfen welche Sichten bereits definiert wurden
                   string sSicht = "1";
                    if (i==2)
                        sSicht = "2";
                    if (i == 3)
                        sSicht = "3";
                    if (i == 4)
                        sSicht = "4";

                    string sSichtCurrent = null;
                    if (Page == 1)
                        sSichtCurrent = "1";
                    if (Page == 2)
                        sSichtCurrent = "2";
                    if (Page == 4)
                        sSichtCurrent = "3";
                    if (Page == 8)
                        sSichtCurrent = "4";

                    // im erscheinenden Formular nicht die aktuelle Ansicht ausblenden sondern nur die anzeigen wo explizit eine Anzeigezeile angegeben wurde
                    if (sSichtCurrent != sSicht)
                    {
                        // Positions 1 to 6 are checked. When the current view has its own Zeile at
                        // position l, the other view's fields at l are left untouched.
                        for (int l = 1; l <= 6; l++)
                        {
                            bool bExists = false;

                            // prüfen ob eine Zeile mit der aktuellen Sicht und der Position l vorhanden ist,
                            // wenn nicht dann wird die Zeile für die Sicht sSicht (1...4) und Position l ausgeblendet
                            for (int m = 0; m < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; m++)
                            {
                                if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Anzeigeebene").InnerText == sSichtCurrent &&
                                    node_rundholz_eingabezeilen.SelectNodes("Zeile")[m].SelectSingleNode("Position").InnerText == l.ToString())
                                {
                                    bExists = true;
                                }
                            }

                            if (!bExists)
                            {
                                // Otherwise each field of the other view's Zeile at position l is
                                // looked up by its Feldname. Names that GetField does not know are
                                // skipped.
                                for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
                                {
                                    if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Anzeigeebene").InnerText == sSicht &&
                                        node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText == l.ToString())
                                    {
                                        XmlNodeList node_felder = node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectNodes("Feld");
                                        for (int k = 0; k < node_felder.Count; k++)
                                        {
                                            TextBoxDb ausblenden_field = null;
                                            MyLabel ausblenden_label = null;

                                            string strFeldname = node_felder[k].SelectSingleNode("Feldname").InnerText;

                                            GetField(ref ausblenden_label, ref ausblenden_field, strFeldname);

                                            if (ausblenden_field == null)
                                                continue;

                                            bool bAnzeigen = false;

                                            // A field stays visible only if its Bottom lies at or
                                            // above the keyboard's Top scaled by fFactorY; for
                                            // example Top 200 and factor 1.5 give a limit of 300,
                                            // so a Bottom of 280 is shown and 320 is hidden.
                                            if (keyb != null && ausblenden_field.Bottom <= keyb.Top * Globals.theApp.fFactorY)
                                                bAnzeigen = true;

                                            // The label follows its field's visibility when
                                            // GetField returned one.
                                            ausblenden_field.Visible = bAnzeigen;
                                            if (ausblenden_label != null)
                                                ausblenden_label.Visible = bAnzeigen;
                                        }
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
        #endregion
}
