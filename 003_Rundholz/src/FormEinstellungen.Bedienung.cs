/*
 * Adds behaviour to the settings form: stepping through the ZuAbschlag entries of the XML
 * configuration, reacting to edited fields, adapting the on-screen keyboard and choosing which
 * printout fields appear. ReadZuAbschlag loads the entry at index iZuAbschlag into the edit
 * controls, and MoveNext and MovePrev change that index only when Hilf is 12 and the new index
 * stays in range. Calc receives the name of the last edited field, copies VON values into their
 * BIS partners, fills printer port and baud defaults and then calls KonfigAusdruck, which assigns
 * field pages and redraws through ShowPage. The plus and minus buttons change a field and then
 * call Calc and AfterInput in that order, and AfterSetKeyboard binds the '.' key to those buttons
 * for the Polter and LOS fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.ScrollBar;
using Sense;
using System.Drawing;

namespace Rundholz
{
    public partial class FormEinstellungen : FormDb
    {
        /// <summary>
        /// Sorts by Width first and looks at Height only when the widths are equal, so 640x480
        /// comes before 800x480, and 800x480 comes before 800x600.
        /// </summary>
        private class Resolution : IComparable<Resolution>
        {
            public int Width; public int Height;
            public int CompareTo(Resolution comparePart)
            {
                if (Width > comparePart.Width) return 1;
                if (Width < comparePart.Width) return -1;
                if (Height > comparePart.Height) return 1;
                if (Height < comparePart.Height) return -1;
                return 0;
            }
        }

        /// <summary>
        /// Re-reads the ZuAbschlag node list from Globals.node_konfig on every call, so the list
        /// reflects the current configuration; iZuAbschlag must be a valid index into that list.
        /// </summary>
        private void ReadZuAbschlag()
        {
            node_zuabschlaege = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("ZuAbschlaege");
            node_zuabschlaege_list = node_zuabschlaege.SelectNodes("ZuAbschlag");
            // The index is zero-based but the number shown is one-based, so entry 0 appears as 1.
            tbZuAbNummer.SetValue(iZuAbschlag + 1);
            // Only the exact text "True" checks the box; any other text, including "true", leaves
            // it unchecked.
            if (node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Aktiv").InnerText == "True")
                chbZuAbAktiv.Checked = true;
            else
                chbZuAbAktiv.Checked = false;
            // Runs right after the checkbox is set so that the read-only state and colours match
            // the entry just loaded.
            SetChecked();
            tbZuAbName.SetValue(node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Name").InnerText);
            tbZuAbVorzeichen.SetValue(node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("PlusMinus").InnerText);
            // The stored value is scaled by 100 before display, so a Wert of 1.5 is shown as 150.
            tbZuAbWert.SetValue(Globals.theApp.ConvertToLong(Globals.theApp.ConvertToDouble(node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Wert").InnerText) * 100.0));
            tbZuAbBerechnung.SetValue(node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Berechnung").InnerText);
            // All four value controls are made visible first because the previously shown entry
            // may have hidden them; the two checks below hide them again where needed.
            lbZuAbWert.Visible = true;
            tbZuAbVorzeichen.Visible = true;
            tbZuAbWert.Visible = true;
            tbZuAbBerechnung.Visible = true;
            // An Ausdruck of "G" hides the value controls whatever the other fields contain.
            if (node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Ausdruck").InnerText == "G")
            {
                lbZuAbWert.Visible = false;
                tbZuAbVorzeichen.Visible = false;
                tbZuAbWert.Visible = false;
                tbZuAbBerechnung.Visible = false;
            }
            // An Ausdruck of "Z" hides them only when PlusMinus, Wert and Berechnung are all
            // empty; a "Z" entry with any of them filled keeps them visible.
            if (node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Ausdruck").InnerText == "Z" && node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("PlusMinus").InnerText == "" && node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Wert").InnerText == "" && node_zuabschlaege_list[iZuAbschlag].SelectSingleNode("Berechnung").InnerText == "")
            {
                lbZuAbWert.Visible = false;
                tbZuAbVorzeichen.Visible = false;
                tbZuAbWert.Visible = false;
                tbZuAbBerechnung.Visible = false;

            }
            // Focuses the form first and then the name box, so input starts in the name field.
            Focus();
            this.tbZuAbName.Focus();
        }

        /// <summary>
        /// Only the name and value boxes change: an inactive entry makes them read-only and light
        /// gray, and an active one makes them editable with the back colour that BackColorTextBox
        /// holds for each box's Style.
        /// </summary>
        private void SetChecked()
        {
            tbZuAbName.ReadOnly = !chbZuAbAktiv.Checked;
            tbZuAbWert.ReadOnly = !chbZuAbAktiv.Checked;
            if (!chbZuAbAktiv.Checked)
            {
                tbZuAbName.BackColor = System.Drawing.Color.LightGray;
                tbZuAbWert.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                tbZuAbName.BackColor = Globals.theApp.BackColorTextBox[tbZuAbName.Style];
                tbZuAbWert.BackColor = Globals.theApp.BackColorTextBox[tbZuAbWert.Style];
            }
            this.tbZuAbName.Focus();
        }

        /// <summary>
        /// Keeps the edit state in step whenever the user toggles the checkbox.
        /// </summary>
        private void chbZuAbAktiv_CheckChanged(object sender, EventArgs e)
        {
            SetChecked();
        }

        public override void MoveNext()
        {
            // Stops at the last entry: with three entries the index climbs to 2 and further calls
            // do nothing.
            if (Hilf == 12 && iZuAbschlag < node_zuabschlaege_list.Count - 1)
            {
                iZuAbschlag++;
                ReadZuAbschlag();
            }
        }

        public override void MovePrev()
        {
            if (Hilf == 12 && iZuAbschlag > 0)
            {
                iZuAbschlag--;
                ReadZuAbschlag();
            }
        }

        /// <summary>
        /// The base calculation always runs first; when Hilf is 18 everything after it is skipped.
        /// </summary>
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (Hilf == 18)
            {
                return;
            }
            // The Umbuch fields are handled only when Globals.bPolterListe is false and Hilf is 4.
            if (!Globals.bPolterListe && Hilf == 4)
            {
                // Changing the Los Von value resets Polter Von to 0 and enables it only while the
                // Los field holds a value, graying it out otherwise.
                if (lastfield == "UmbuchLosVon")
                {
                    tbUmbuchPolterVon.SetValue(0);
                    if (tbUmbuchLosVon.DbField.IsEmpty)
                    {
                        tbUmbuchPolterVon.Enabled = false; tbUmbuchPolterVon.BackColor = Color.LightGray;
                    }
                    else
                    {
                        tbUmbuchPolterVon.Enabled = true; tbUmbuchPolterVon.BackColor = Color.White;
                    }
                }
                if (lastfield == "UmbuchLosBis")
                {
                    tbUmbuchPolterBis.SetValue(0);
                    if (tbUmbuchLosBis.DbField.IsEmpty)
                    {
                        tbUmbuchPolterBis.Enabled = false; tbUmbuchPolterBis.BackColor = Color.LightGray;
                    }
                    else
                    {
                        tbUmbuchPolterBis.Enabled = true; tbUmbuchPolterBis.BackColor = Color.White;
                    }
                }
            }
            // Copies the VON value into BIS, so entering a POLTER_VON of 15 also sets POLTER_BIS
            // to 15; the same happens for HNR and LAENGE.
            if (lastfield == "POLTER_VON")
            {
                tbPOLTER_BIS.SetValue(tbPOLTER_VON.DbField.lVal);
            }
            if (lastfield == "HNR_VON")
                tbHNR_BIS.SetValue(tbHNR_VON.DbField.lVal);
            if (lastfield == "LAENGE_VON")
                tbLAENGE_BIS.SetValue(tbLAENGE_VON.DbField.lVal);
            // Konfiguration / Ausdruck
            if (lastfield == "AusdruckDrucker")
            {
                // Printer names are compared with spaces removed. For these printers the saved
                // Ausdruck-Port is kept when it exists and is not empty; otherwise USB is set.
                if (tbAusdruckDrucker.DbField.GetNoSpacesValue() == "HP PCL" || tbAusdruckDrucker.DbField.GetNoSpacesValue() == "Epson ESC/P2")
                {
                    if (node_einstellungen.SelectSingleNode("Ausdruck-Port") == null)
                        tbAusdruckPort.SetValue("USB");
                    else
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText == "")
                            tbAusdruckPort.SetValue("USB");
                        else
                            tbAusdruckPort.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText);
                    }
                }
                // Epson LX falls back to a serial port and 19200 baud when the saved port or baud
                // setting is missing or empty.
                if (tbAusdruckDrucker.DbField.GetNoSpacesValue() == "Epson LX")
                {
                    if (node_einstellungen.SelectSingleNode("Ausdruck-Port") == null)
                        tbAusdruckPort.SetValue("COM2 - seriell");
                    else
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText == "")
                            tbAusdruckPort.SetValue("COM2 - seriell");
                        else
                            tbAusdruckPort.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText);
                    }
                    if (node_einstellungen.SelectSingleNode("Ausdruck-Baud") == null)
                        tbAusdruckBaud.SetValue("19200");
                    else
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText == "")
                            tbAusdruckBaud.SetValue("19200");
                        else
                            tbAusdruckBaud.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Baud").InnerText);
                    }
                }
                // Canon IP100 falls back to the Bluetooth port under the same rule.
                if (tbAusdruckDrucker.DbField.GetNoSpacesValue() == "Canon IP100")
                {
                    if (node_einstellungen.SelectSingleNode("Ausdruck-Port") == null)
                        tbAusdruckPort.SetValue("COM7 - Bluetooth");
                    else
                    {
                        if (node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText == "")
                            tbAusdruckPort.SetValue("COM7 - Bluetooth");
                        else
                            tbAusdruckPort.SetValue(node_einstellungen.SelectSingleNode("Ausdruck-Port").InnerText);
                    }
                }
                // Runs after the port defaults are set so that the page choice sees the new port
                // value.
                KonfigAusdruck();
            }
            // A changed port can switch the baud field on or off.
            if (lastfield == "AusdruckPort")
            {
                KonfigAusdruck();
            }
        }

        /// <summary>
        /// Each key whose Jump is "Feldname" shows the label of the active field; a label of "-" is
        /// replaced by the POLTER_VON label, and a trailing colon is cut, so "Los:" becomes "Los".
        /// Refresh runs even when the field has no label.
        /// </summary>
        public override void ShowPageEx(ClassKeyboard keyb)
        {
            base.ShowPageEx(keyb);
            for (int i = 0; i < keyb.keys.Length; i++)
            {
                if (keyb.keys[i].Jump == "Feldname")
                {
                    if (ActField.Label != null)
                    {
                        if (ActField.Label.Text == "-")
                        {
                            keyb.keys[i].Text1 = this.tbPOLTER_VON.Label.Text;
                            keyb.keys[i].Text2 = this.tbPOLTER_VON.Label.Text;
                        }
                        else
                        {
                            keyb.keys[i].Text1 = ActField.Label.Text;
                            keyb.keys[i].Text2 = ActField.Label.Text;
                        }
                        if (keyb.keys[i].Text1.Length > 0 && keyb.keys[i].Text1[keyb.keys[i].Text1.Length - 1] == ':')
                            keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(keyb.keys[i].Text1.Length - 1, 1);
                        if (keyb.keys[i].Text2.Length > 0 && keyb.keys[i].Text2[keyb.keys[i].Text2.Length - 1] == ':')
                            keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(keyb.keys[i].Text2.Length - 1, 1);
                    }
                    keyb.Refresh(i, this);
                }
            }
        }

        /// <summary>
        /// Steps the active Polter field with m_lPlusPol; calling Calc with "POLTER_VON" also
        /// copies the new value into POLTER_BIS before AfterInput runs.
        /// </summary>
        private void btPolterPlus_Click(object sender, EventArgs e)
        {
            if (ActField == tbPOLTER_VON)
            {
                tbPOLTER_VON.SetValue(Globals.theApp.m_lPlusPol(tbPOLTER_VON.DbField.lVal));
                Calc("POLTER_VON");
                tbPOLTER_VON.AfterInput();
            }
            if (ActField == tbPOLTER_BIS)
            {
                tbPOLTER_BIS.SetValue(Globals.theApp.m_lPlusPol(tbPOLTER_BIS.DbField.lVal));
                Calc("POLTER_BIS");
                tbPOLTER_BIS.AfterInput();
            }
        }

        /// <summary>
        /// Mirrors the plus button, using m_lMinusPol.
        /// </summary>
        private void btPolterMinus_Click(object sender, EventArgs e)
        {
            if (ActField == tbPOLTER_VON)
            {
                tbPOLTER_VON.SetValue(Globals.theApp.m_lMinusPol(tbPOLTER_VON.DbField.lVal));
                Calc("POLTER_VON");
                tbPOLTER_VON.AfterInput();
            }
            if (ActField == tbPOLTER_BIS)
            {
                tbPOLTER_BIS.SetValue(Globals.theApp.m_lMinusPol(tbPOLTER_BIS.DbField.lVal));
                Calc("POLTER_BIS");
                tbPOLTER_BIS.AfterInput();
            }
        }

        /// <summary>
        /// At 9999999 the stored value is reset to 0 before the increment, so the next value is 1.
        /// </summary>
        private void btLosPlus_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(tbLOS.DbField.lVal) == 9999999)
                Field("LOS").lVal = 0;
            tbLOS.SetValue(Globals.theApp.ConvertToInt(tbLOS.DbField.lVal) + 1);
            Calc("LOS");
            tbLOS.AfterInput();
        }

        /// <summary>
        /// Two Yes answers are needed in a row; cancelling either dialog leaves everything
        /// unchanged.
        /// </summary>
        private void btDeaktivieren_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Lizenz entfernen, das Programm kann dann am Gerät nie mehr verwendet werden?"), Globals.theApp.GetKonfigString("Allgemein","OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Lizenzentfernung ist endgültig, sind Sie wirklich sicher?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                {
                    string strIN;
                    // The code from GetLicenseKey is shown to the user; then the deactivation flag
                    // is set, written through WriteRegistryLicense, and SwitchToForm is called
                    // with null.
                    strIN = ClassDbAppBase.GetLicenseKey("0");
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Deaktivierungscode:") + "\r\n" + strIN);
                    Globals.bDeactivate = true;
                    Globals.theApp.WriteRegistryLicense();
                    Globals.theApp.SwitchToForm(null);
                }
            }
        }

        /// <summary>
        /// Any '.' key left showing "+1" by an earlier field is reset to a plain '.' with no
        /// control, so leaving a Polter or LOS field restores the normal key.
        /// </summary>
        protected override void AfterSetKeyboard()
        {
            base.AfterSetKeyboard();
            for (int i = 0; i < ActKeyboard.keys.Length; i++)
            {
                if (ActKeyboard.keys[i].Text1 == "." && ActKeyboard.keys[i].Text2 == "+1")
                {
                    ActKeyboard.keys[i].Text2 = ".";
                    ActKeyboard.keys[i].Control = null;
                    ActKeyboard.Refresh(i, this);
                }
            }
            // For the Polter fields and LOS, the '.' key is relabelled "+1" and bound to the
            // matching plus button.
            if (ActField == tbPOLTER_VON || ActField == tbPOLTER_BIS || ActField == tbLOS)
            {
                if (ActKeyboard != null)
                {
                    for (int i = 0; i < ActKeyboard.keys.Length; i++)
                    {
                        if (ActKeyboard.keys[i].Text1 == ".")
                        {
                            ActKeyboard.keys[i].Text2 = "+1";
                            if (ActField == tbPOLTER_VON || ActField == tbPOLTER_BIS)
                            {
                                ActKeyboard.keys[i].Control = "btPolterPlus";
                            }
                            if (ActField == tbLOS)
                            {
                                ActKeyboard.keys[i].Control = "btLosPlus";
                            }
                            ActKeyboard.Refresh(i, this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RTF or PDF file output puts path and Anzeige on page 128 and port and baud on page
        /// 32768. "Drucker" puts all four on page 32768. Any other printer shows the port on page
        /// 128.
        /// </summary>
        private void KonfigAusdruck()
        {
            if (tbAusdruckDrucker.DbField.GetNoSpacesValue() == "RTF-Datei" || tbAusdruckDrucker.DbField.GetNoSpacesValue() == "PDF-Datei")
            {
                tbAusdruckPfad.Page = 128;
                tbAusdruckPort.Page = 32768;
                tbAusdruckBaud.Page = 32768;
                tbAusdruckAnzeige.Page = 128;
            }
            else if (tbAusdruckDrucker.DbField.GetNoSpacesValue() == "Drucker")
            {
                tbAusdruckPfad.Page = 32768;
                tbAusdruckPort.Page = 32768;
                tbAusdruckBaud.Page = 32768;
                tbAusdruckAnzeige.Page = 32768;
            }
            else
            {
                tbAusdruckPfad.Page = 32768;
                tbAusdruckPort.Page = 128;
                // Baud goes on page 128 only when the port starts with COM1 to COM5, so "COM2 -
                // seriell" shows it and "COM7 - Bluetooth" does not.
                if (tbAusdruckPort.DbField.GetFormatedValue().Substring(0, 4) == "COM1" || tbAusdruckPort.DbField.GetFormatedValue().Substring(0, 4) == "COM2" || tbAusdruckPort.DbField.GetFormatedValue().Substring(0, 4) == "COM3" || tbAusdruckPort.DbField.GetFormatedValue().Substring(0, 4) == "COM4" || tbAusdruckPort.DbField.GetFormatedValue().Substring(0, 4) == "COM5")
                    tbAusdruckBaud.Page = 128;
                else
                    tbAusdruckBaud.Page = 32768;
                tbAusdruckAnzeige.Page = 32768;
            }
            // Redraws the page so the new page assignments take effect at once.
            ShowPage();
        }


    }
}
