/*
 * Handles the contact lookup buttons of this header form and a helper that derives the next number
 * string. Each of the four search handlers reuses one FormKontakte held on Globals.theApp. It
 * passes that form the search text as a filter and a contact file path, then scans the XML layout
 * of the current Kopf for fields bound to that contact set to build column labels and their
 * display order. It then either switches to the contact form or reports that nothing was found.
 * The handlers differ only in text box, set name and file path. IncNummer raises the trailing
 * digits of a string, limited by tbLISTE's maximum length.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Sense;

namespace Rundholz
{
    public partial class FormKopf : FormDb
    {
        /// <summary>
        /// Prepares the shared contact form for contact set 2 and opens it. Steps must run in this
        /// order: filter and file first, then labels and column order from the layout, then the
        /// empty check, which relies on both.
        /// </summary>
        private void btSuche2_Click(object sender, EventArgs e)
        {
            // The form is created once and kept on theApp, so every later click reuses it and must
            // overwrite all state set below.
            if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);

            Focus();
            // An empty search field clears the filter; otherwise the value returned by
            // GetNoSpacesValue becomes the filter.
            if (tbSuche2.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null;
            else Globals.theApp.formKontakte.filter = tbSuche2.DbField.GetNoSpacesValue();
            // Reset before the existence check so a path left over from another button never
            // survives when this set's file is missing; a null path leads to the message below.
            Globals.theApp.formKontakte.strFilename = null;
            // strKontakte is compared against the first nine characters of each Kontakt entry;
            // "Kontakte2" is exactly nine characters long.
            strKontakte = "Kontakte2";
            if (File.Exists(Globals.kontakte2)) Globals.theApp.formKontakte.strFilename = Globals.kontakte2;

            // Labels get a fresh array of 15 slots, but iIndexes is only refilled with the order 0
            // to 14, so slots beyond the matched columns keep that order.
            Globals.theApp.formKontakte.strLabels = new string[15];
            Globals.theApp.formKontakte.iColumns = 0;
            for (int i = 0; i < 15; i++)
                Globals.theApp.formKontakte.iIndexes[i] = i;

            // iSpalte is the next free slot in iIndexes, so columns appear in the layout's
            // document order, page by page and field by field.
            int iSpalte = 0;
            // id_Kopf is 1-based, hence the minus one when picking the Kopf element.
            for (int iSeite = 0; iSeite < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; iSeite++)
            {
                for (int iFeld = 0; iFeld < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld").Count; iFeld++)
                {
                    // The search field itself is never turned into a column.
                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Feldname").InnerText != "Suche")
                    {
                        // Fields without a Kontakt element, or with an empty one, are not bound to
                        // any contact set and are skipped.
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt") != null)
                        {
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText != "")
                            {
                                // Substring(0, 9) requires the Kontakt text to be at least nine
                                // characters long, or it throws ArgumentOutOfRangeException.
                                if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                {
                                    string strKontakt = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText;
                                    // Drops the set name and the one separator character at index
                                    // 9. Example: "Kontakte2" plus a separator plus "3" leaves
                                    // "3", so column is 3.
                                    strKontakt = strKontakt.Substring(10, strKontakt.Length - 10);
                                    int column = Globals.theApp.ConvertToInt(strKontakt);
                                    // column is 1-based and must lie in 1 to 15 for the 15-slot
                                    // label array; the label text comes from the field's
                                    // UeberText.
                                    Globals.theApp.formKontakte.strLabels[column - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("UeberText").InnerText;
                                    // With column 3 as the first match, iIndexes[0] becomes 2, so
                                    // the first displayed column shows data column 2.
                                    Globals.theApp.formKontakte.iIndexes[iSpalte++] = column - 1;
                                    Globals.theApp.formKontakte.iColumns++;
                                }
                            }
                        }
                    }
                }
            }
            // Reached both when the set's file does not exist and when IsEmpty reports true; focus
            // returns to the search box so the user can change the text.
            if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty())
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
                tbSuche2.Focus();
            }
            else Globals.theApp.SwitchToForm("FormKontakte");
        }

        /// <summary>
        /// Same steps as btSuche2_Click, using tbSuche3, the set name "Kontakte3" and
        /// Globals.kontakte3.
        /// </summary>
        private void btSuche3_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);

            Focus();
            if (tbSuche3.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null;
            else Globals.theApp.formKontakte.filter = tbSuche3.DbField.GetNoSpacesValue();
            // Cleared first so the path from another set cannot be used when kontakte3 is missing.
            Globals.theApp.formKontakte.strFilename = null;
            // Nine characters, matching the Substring(0, 9) comparison below.
            strKontakte = "Kontakte3";
            if (File.Exists(Globals.kontakte3)) Globals.theApp.formKontakte.strFilename = Globals.kontakte3;

            // Labels and order are rebuilt from scratch because the shared form still holds the
            // previous set's columns.
            Globals.theApp.formKontakte.strLabels = new string[15];
            Globals.theApp.formKontakte.iColumns = 0;
            for (int i = 0; i < 15; i++)
                Globals.theApp.formKontakte.iIndexes[i] = i;

            int iSpalte = 0;
            for (int iSeite = 0; iSeite < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; iSeite++)
            {
                for (int iFeld = 0; iFeld < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld").Count; iFeld++)
                {
                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Feldname").InnerText != "Suche")
                    {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt") != null)
                        {
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText != "")
                            {
                                // Only Kontakt entries starting with "Kontakte3" contribute
                                // columns; entries for other sets are ignored.
                                if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                {
                                    string strKontakt = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText;
                                    // Everything after index 9 is read as the 1-based column
                                    // number.
                                    strKontakt = strKontakt.Substring(10, strKontakt.Length - 10);
                                    int column = Globals.theApp.ConvertToInt(strKontakt);
                                    Globals.theApp.formKontakte.strLabels[column - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("UeberText").InnerText;
                                    Globals.theApp.formKontakte.iIndexes[iSpalte++] = column - 1;
                                    Globals.theApp.formKontakte.iColumns++;
                                }
                            }
                        }
                    }
                }
            }
            // Without a file or with IsEmpty true, the user stays on this form with focus in
            // tbSuche3.
            if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty())
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
                tbSuche3.Focus();
            }
            else Globals.theApp.SwitchToForm("FormKontakte");
        }

        /// <summary>
        /// Same steps as btSuche2_Click, using tbSuche4, the set name "Kontakte4" and
        /// Globals.kontakte4.
        /// </summary>
        private void btSuche4_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);

            Focus();
            if (tbSuche4.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null;
            else Globals.theApp.formKontakte.filter = tbSuche4.DbField.GetNoSpacesValue();
            Globals.theApp.formKontakte.strFilename = null;
            // Nine characters, matching the Substring(0, 9) comparison below.
            strKontakte = "Kontakte4";
            if (File.Exists(Globals.kontakte4)) Globals.theApp.formKontakte.strFilename = Globals.kontakte4;

            Globals.theApp.formKontakte.strLabels = new string[15];
            Globals.theApp.formKontakte.iColumns = 0;
            for (int i = 0; i < 15; i++)
                Globals.theApp.formKontakte.iIndexes[i] = i;

            int iSpalte = 0;
            for (int iSeite = 0; iSeite < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; iSeite++)
            {
                for (int iFeld = 0; iFeld < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld").Count; iFeld++)
                {
                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Feldname").InnerText != "Suche")
                    {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt") != null)
                        {
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText != "")
                            {
                                // Only Kontakt entries starting with "Kontakte4" contribute
                                // columns.
                                if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                {
                                    string strKontakt = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText;
                                    strKontakt = strKontakt.Substring(10, strKontakt.Length - 10);
                                    int column = Globals.theApp.ConvertToInt(strKontakt);
                                    // column must be within 1 to 15 to fit the label array.
                                    Globals.theApp.formKontakte.strLabels[column - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("UeberText").InnerText;
                                    Globals.theApp.formKontakte.iIndexes[iSpalte++] = column - 1;
                                    Globals.theApp.formKontakte.iColumns++;
                                }
                            }
                        }
                    }
                }
            }
            // Without a file or with IsEmpty true, focus returns to tbSuche4.
            if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty())
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
                tbSuche4.Focus();
            }
            else Globals.theApp.SwitchToForm("FormKontakte");
        }

        /// <summary>
        /// Same steps as btSuche2_Click, using tbSuche5, the set name "Kontakte5" and
        /// Globals.kontakte5.
        /// </summary>
        private void btSuche5_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.formKontakte == null) Globals.theApp.formKontakte = new FormKontakte(Globals.theApp, 0);

            Focus();
            if (tbSuche5.DbField.IsEmpty) Globals.theApp.formKontakte.filter = null;
            else Globals.theApp.formKontakte.filter = tbSuche5.DbField.GetNoSpacesValue();
            Globals.theApp.formKontakte.strFilename = null;
            // Nine characters, matching the Substring(0, 9) comparison below.
            strKontakte = "Kontakte5";
            if (File.Exists(Globals.kontakte5)) Globals.theApp.formKontakte.strFilename = Globals.kontakte5;

            Globals.theApp.formKontakte.strLabels = new string[15];
            Globals.theApp.formKontakte.iColumns = 0;
            for (int i = 0; i < 15; i++)
                Globals.theApp.formKontakte.iIndexes[i] = i;

            int iSpalte = 0;
            for (int iSeite = 0; iSeite < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; iSeite++)
            {
                for (int iFeld = 0; iFeld < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld").Count; iFeld++)
                {
                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Feldname").InnerText != "Suche")
                    {
                        if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt") != null)
                        {
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText != "")
                            {
                                // Only Kontakt entries starting with "Kontakte5" contribute
                                // columns.
                                if (strKontakte == node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText.Substring(0, 9))
                                {
                                    string strKontakt = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("Kontakt").InnerText;
                                    strKontakt = strKontakt.Substring(10, strKontakt.Length - 10);
                                    int column = Globals.theApp.ConvertToInt(strKontakt);
                                    Globals.theApp.formKontakte.strLabels[column - 1] = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[iSeite].SelectNodes("Feld")[iFeld].SelectSingleNode("UeberText").InnerText;
                                    Globals.theApp.formKontakte.iIndexes[iSpalte++] = column - 1;
                                    // iColumns ends as the number of matched fields, and that many
                                    // leading iIndexes slots are meaningful.
                                    Globals.theApp.formKontakte.iColumns++;
                                }
                            }
                        }
                    }
                }
            }
            // Without a file or with IsEmpty true, focus returns to tbSuche5.
            if (Globals.theApp.formKontakte.strFilename == null || Globals.theApp.formKontakte.IsEmpty())
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Kopfdaten", "Keine Kontakte gefunden!"));
                tbSuche5.Focus();
            }
            else Globals.theApp.SwitchToForm("FormKontakte");
        }

        /// <summary>
        /// Runs the base setup first, then selects the alphabetic keyboard layout for this form.
        /// </summary>
        public override void SetAlphaKeyboard()
        {
            base.SetAlphaKeyboard();
            SetKeyboard(Keyboards.keyb_alpha);
        }

        /// <summary>
        /// Returns the next number after nummer. A trailing run of digits is replaced by its value
        /// plus one; any other last character gets "1" appended. nummer must not be empty, since
        /// its last character is read directly.
        /// </summary>
        public string IncNummer(string nummer)
        {
            // Kept so the result can fall back to the input when the new value is too long.
            string orgNummer = nummer;
            byte ch = (byte)nummer[nummer.Length - 1];
            // Lowercase ASCII letter: "Ab" becomes "Ab1".
            if (ch >= 97 && ch <= 122)
            {
                nummer = nummer + '1';
            }
            else if (ch >= 65 && ch <= 90)
            {
                // Uppercase ASCII letter: "AB" becomes "AB1".
                nummer = nummer + '1';
            }
            else if (ch >= 48 && ch <= 57)
            {
                // Starts at 1 because the last character is already known to be a digit; the loop
                // extends the run leftwards.
                int iDigitIndex = 1;
                for (int i = nummer.Length - 2; i >= 0; i--)
                {
                    ch = (byte)nummer[i];
                    // Stops at the first non-digit, so "A12B34" yields a run of length 2, covering
                    // only "34".
                    if (ch < 48 || ch > 57) break;
                    iDigitIndex++;
                }
                string sDigit = nummer.Substring(nummer.Length - iDigitIndex, iDigitIndex);
                // The digit run is replaced by ToString of a long, so leading zeros are not kept
                // and the width can change. Example: "AB99" keeps "AB" and appends 100; "A007"
                // keeps "A" and appends 8.
                nummer = nummer.Substring(0, nummer.Length - iDigitIndex) + (Globals.theApp.ConvertToLong(sDigit) + 1).ToString();
            }
            else
            {
                // Characters outside the three ASCII ranges, such as "-", also get "1" appended.
                nummer = nummer + '1';
            }
            // If the result would not fit in tbLISTE, the unchanged input is returned, so callers
            // can get back the same number.
            if (nummer.Length > tbLISTE.MaxLength) nummer = orgNummer;
            return nummer;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
