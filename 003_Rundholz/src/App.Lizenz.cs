/*
 * Handles the end of startup, a trial license that counts days of use, and loading the XML
 * interface configuration with its colors and fonts. Two timers lead from the splash form to the
 * first working form. One of them first polls an external status file for first-initialization
 * progress. CheckLicense counts distinct start days in an encoded configuration value and copies
 * the license values to the current user's registry. ShowDemo turns that count into a prompt and a
 * return code. ReadConfig has to run before SetLayout, because it loads the shared Globals.doc and
 * Globals.node_konfig that SetLayout reads.
 */
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using Sense;
using Microsoft.Win32;
using GeoFramework.Gps;
using GeoFramework.Gps.Nmea;
using System.Drawing;
using System;

namespace Rundholz
{
    // App
    //-----

    public partial class App : ClassDbAppBase
    {
        //---------------------------------------------------------------------------

        void ShowFirstForm()
        {
            // Fills the splash progress bar and calls DoEvents so it repaints before the heavier
            // form switch blocks the message loop.
            formInit.progressBar1.Value = 100;
            Application.DoEvents();
            ShowWaitCursor(false);

            // An empty ACTIVE_FORM means no dialog was saved last time, so the file selection form
            // opens. Otherwise the saved dialog is restored.
            if (ReadKonfig("ACTIVE_FORM") == "")
            {
                SwitchToForm("FormSelFile");
            }
            else
            {
                RestoreDialog();
            }
            // The splash form is hidden only after the first real form is shown, so the screen
            // never stands empty in between.
            formInit.Hide();
        }
        //---------------------------------------------------------------------------

        private void timerNoGis_Tick(object sender, EventArgs e)
        {
            // This timer only needs a single tick, so it is disabled before the form switch.
            // Otherwise a later tick would show the first form again.
            timerNoGis.Enabled = false;
            ShowFirstForm();
        }
        //---------------------------------------------------------------------------

        private void timerGis_Tick(object sender, EventArgs e)
        {
            // States 0 and 2 mean no first initialization is running, so the bar jumps to 60 and
            // the tick goes on to stop the timer and show the first form.
            if (Globals.iErstinitialisierung == 0 || Globals.iErstinitialisierung == 2)
            {
                formInit.progressBar1.Value = 60;
                Application.DoEvents();
            }
            // In state 1 the timer waits for status.txt. Assuming iGisCount starts at 0, tick 1
            // raises it to 1 and tick 2 raises it to 2. On tick 3 it gives up, sets state 2 and
            // starts the app. If the file appears earlier, iGisCount becomes 3 and this wait is
            // skipped on every later tick.
            if (Globals.iErstinitialisierung == 1)
            {
                if (iGisCount < 3)
                {
                    if (iGisCount >= 2)
                    {
                        // Setting the count to 3 makes later ticks skip this wait block. State 2
                        // stops the status file from being read below.
                        iGisCount = 3;
                        Globals.iErstinitialisierung = 2;
                    }
                    else
                    {
                        if (File.Exists(Globals.programpath + "\\status.txt"))
                        {
                            // The file exists, so polling moves on to reading the progress it
                            // reports.
                            iGisCount = 3;
                        }
                        else
                        {
                            iGisCount++;
                            return;
                        }
                    }
                }
            }
            // Still in state 1 at this point means status.txt exists or existed. Each tick reads
            // its first line until that line is 999.
            if (Globals.iErstinitialisierung == 1)
            {
                try
                {
                    StreamReader r = new StreamReader(Globals.programpath + "\\status.txt", Encoding.ASCII);
                    string sPer = r.ReadLine();
                    r.Close();
                    // 999 marks the end of the external initialization. The file is deleted so a
                    // later start does not see a finished state, and the viewer form is told that
                    // initialization has ended.
                    if (sPer == "999")
                    {
                        File.Delete(Globals.programpath + "\\status.txt");
                        Globals.iErstinitialisierung = 2;
                        formGeoViewer.ErstinitialisierungEnde();
                    }
                    else
                    {
                        // Any other first line is taken as a percentage for the progress bar. The
                        // tick returns, so the timer keeps polling.
                        formInit.progressBar1.Value = Globals.theApp.ConvertToInt(sPer);
                        return;
                    }
                }
                catch
                {
                    // A read error, such as the file still being written, is ignored. The next
                    // tick tries again, and the timer stays enabled.
                    return;
                }
            }

            // Reached in states 0 or 2, or right after the 999 marker, so the first form is shown
            // exactly once per run of this timer.
            timerGis.Enabled = false;
            ShowFirstForm();
        }
        //---------------------------------------------------------------------------

        public override void ExitApp()
        {
            // The GPS device is stopped only when it was used directly, meaning no location sensor
            // is in use and a GPS was detected.
            if (!Globals.bLocationSensor && Globals.theApp.bGpsDetected)
            {
                Globals.theApp.GpsDevice.Stop();
            }
            string sPath;

            // Removes the temporary header and logo images from the temp folder. File.Delete does
            // not throw for a missing file, so these run even if an image was never created.
            sPath = System.IO.Path.Combine(Globals.temppath, "tempheader.jpg");
            System.IO.File.Delete(sPath);
            sPath = System.IO.Path.Combine(Globals.temppath, "tempkopf.jpg");
            System.IO.File.Delete(sPath);
            sPath = System.IO.Path.Combine(Globals.temppath, "logo.png");
            System.IO.File.Delete(sPath);
            sPath = System.IO.Path.Combine(Globals.temppath, "logokopf.png");
            System.IO.File.Delete(sPath);

            // The base class exit runs last, after the device and temp files are handled.
            base.ExitApp();
        }

        /// <summary>
        /// Returns false as written, so ShowDemo does not take its first fixed-holder branch.
        /// </summary>
        public bool IsAelf()
        {
            return false;
        }
        /// <summary>
        /// Returns false as written, so ShowDemo does not take its second fixed-holder branch.
        /// </summary>
        public bool IsHessen()
        {
            return false;
        }

        //---------------------------------------------------------------------------

        public void CheckLicense()
        {
            // bActivated is set when a serial number exists and LIC3 matches the key derived by
            // GetLicenseKeyAlgiz. A match with GetLicenseKey also counts as licensed.
            bool bActivated = false;
            if (MySerialNumber != null)
            {
                if (ReadKonfig("LIC3") == GetLicenseKeyAlgiz())
                {
                    bActivated = true;
                }
            }
            // Reset on every check. It becomes true only on the first check of a new calendar day,
            // and ShowDemo reads it.
            Globals.showdemoonceaday = false;

            if (ReadKonfig("LIC3") == GetLicenseKey() || bActivated)
            {
                // -1 marks a licensed copy. ShowDemo returns 0 right away for this value.
                lDaysLeft = -1;
            }
            else
            {
                // span.Days is a whole-day number counted from DateTime.MinValue. It changes once
                // per calendar day and is compared with the last stored day in LIC0.
                System.TimeSpan span = DateTime.Now - DateTime.MinValue;
                if (Globals.theApp.ConvertToInt(ReadKonfig("LIC0")) != span.Days)
                {
                    Globals.showdemoonceaday = true;
                    // A new day is stored, and the encoded day counter in LIC1 goes up by one. So
                    // the counter grows once per distinct day of use, not per start.
                    WriteKonfig("LIC0", span.Days);
                    long cry = Decrypt(Globals.theApp.ConvertToLong(ReadKonfig("LIC1")));
                    // long.MaxValue is what Decrypt returns when the stored value does not decode.
                    // In that case the value is written back unchanged instead of being
                    // incremented.
                    if (cry == long.MaxValue)
                    {
                        WriteKonfig("LIC1", cry);
                    }
                    else
                    {
                        WriteKonfig("LIC1", Crypt(cry + 1));
                    }
                }
                // Despite its name, lDaysLeft gets the decoded count of used days. ShowDemo works
                // out the days remaining as iTrial minus this count.
                lDaysLeft = Decrypt(Globals.theApp.ConvertToLong(ReadKonfig("LIC1")));
            }

            // The updated LIC values are copied to the registry so ReadRegistryLicense can restore
            // them later, and the viewer form then updates its license display.
            WriteRegistryLicense();
            Globals.theApp.formGeoViewer.Lizenzierung();
        }
        //---------------------------------------------------------------------------

        private long Crypt(long num)
        {
            // Encodes a day count. Worked example: 0 becomes 15, squared is 225, times 11 is 2475,
            // and shifted left by 10 is 2534400. The result grows with the count for any count of
            // -15 or more.
            num = num + 15;
            num = num * num;
            long num2 = num * 11;
            num2 = num2 << 10;
            return num2;
        }
        //---------------------------------------------------------------------------

        private long Decrypt(long num)
        {
            // Reverses Crypt. Worked example: 2534400 shifted right by 10 is 2475, which divides
            // by 11 to give 225. Its square root is 15, and minus 15 gives 0.
            long num2 = num >> 10;
            if (num2 % 11 == 0)
            {
                return (int)Math.Sqrt(num2 / 11) - 15;
            }
            // A value whose shifted form is not a multiple of 11 is treated as not encoded, and
            // long.MaxValue is returned.
            return long.MaxValue;
        }
        //---------------------------------------------------------------------------

        public int ShowDemo()
        {
            string s;
            // The message prefix holds the configured program title only when bGeoViewerOrig is
            // set. Otherwise messages start with no prefix.
            if (Globals.theApp.bGeoViewerOrig)
            {
                s = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": ";
            }
            else
            {
                s = "";
            }
            // A licensed copy (-1) falls straight through to return 0. Return codes below: 1 when
            // the user picks Aktivieren, 2 when the trial has run out and the user cancels, and 0
            // to continue.
            if (Globals.theApp.lDaysLeft != -1)
            {
                if (IsAelf())
                {
                    // Stores the full license key and a fixed holder name, then copies them to the
                    // registry so the next CheckLicense finds a license.
                    WriteKonfig("LIC3", GetLicenseKey());
                    WriteKonfig("LIC4", "AELF Bayern");
                    WriteRegistryLicense();
                    Globals.theApp.ShowMessageOk(s + "Lizenzierte Vollversion für AELF Bayern. Unrechtmäßige Benutzung wird strafrechtlich verfolgt!");
                    return 0;

                }
                else if (IsHessen())
                {
                    WriteKonfig("LIC3", GetLicenseKey());
                    WriteKonfig("LIC4", "ZenbeTra");
                    WriteRegistryLicense();
                    Globals.theApp.ShowMessageOk(s + "Lizenzierte Vollversion für ZenbeTra. Unrechtmäßige Benutzung wird strafrechtlich verfolgt!");
                    return 0;
                }

                else
                {
                    // After a version change the user must enter a new license number. The flag is
                    // cleared first, so this prompt appears only once, and no trial check runs on
                    // this call.
                    if (bVersionChange)
                    {
                        bVersionChange = false;
                        if (Globals.theApp.ShowMessageYesNo(s + Globals.theApp.GetKonfigString("Einstellungen", "Für diese Version wird eine neue Lizenznummer benötigt!"),
                                                            Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
                                                            Globals.theApp.GetKonfigString("Einstellungen", "Demo")) == DialogResult.Yes)
                        {
                            return 1;
                        }
                        return 0;
                    }

                    // Two fixed LIC3 values set the trial length to 30 or 15 days. Any other value
                    // keeps the iTrial already set.
                    if (ReadKonfig("LIC3") == "473830")
                    {
                        Globals.theApp.iTrial = 30;
                    }
                    if (ReadKonfig("LIC3") == "47380")
                    {
                        Globals.theApp.iTrial = 15;
                    }

                    if (Globals.theApp.lDaysLeft < Globals.theApp.iTrial)
                    {
                        // During the trial, those two fixed LIC3 values continue with no prompt.
                        if (ReadKonfig("LIC3") == "473830" || ReadKonfig("LIC3") == "47380")
                        {
                            return 0;
                        }
                        else if (!Globals.showdemoonceaday && ((iTrial - lDaysLeft) > 2))
                        {
                            // The reminder is skipped unless this is the first start of a new day
                            // or 2 or fewer days remain. Example with iTrial 30: a count of 27
                            // leaves 3 days and stays silent on later starts that day. A count of
                            // 28 leaves 2 days and prompts on every start.
                            return 0;
                        }
                        else if (Globals.theApp.ShowMessageYesNo(s + Globals.theApp.GetKonfigString("Einstellungen", "Sie arbeiten mit einer Demoversion! Demo-Zeitraum: xxx Tag(e)").Replace("xxx", (iTrial - lDaysLeft).ToString()),
                                                            Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
                                                            Globals.theApp.GetKonfigString("Einstellungen", "Fortsetzen")) == DialogResult.Yes)
                        {
                            return 1;
                        }
                        return 0;
                    }
                    // The trial has run out. Choosing Aktivieren returns 1, and choosing Abbruch
                    // returns 2.
                    if (Globals.theApp.lDaysLeft >= Globals.theApp.iTrial)
                    {
                        if (Globals.theApp.ShowMessageYesNo(s + Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!"),
                                                            Globals.theApp.GetKonfigString("Einstellungen", "Aktivieren"),
                                                            Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                        {
                            return 1;
                        }
                        return 2;
                    }
                }
            }

            return 0;
        }
        //---------------------------------------------------------------------------

        public void WriteRegistryLicense()
        {
            bool bOk = false;
            // CreateSubKey opens each key or creates it if missing, under the current user's
            // SOFTWARE hive, so the write does not need admin rights.
            RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("SOFTWARE");
            if (softwareKey != null)
            {
                RegistryKey winKey = softwareKey.CreateSubKey("Ixrira");
                if (winKey != null)
                {
                    RegistryKey subKey = winKey.CreateSubKey("MRNG");
                    if (subKey != null)
                    {
                        // Values are kept per program version, under a subkey named by the first
                        // five characters of GetSwVersion. So a new version in those characters
                        // starts with an empty set.
                        RegistryKey subSubKey = subKey.CreateSubKey(GetSwVersion().Substring(0, 5));
                        if (subSubKey != null)
                        {
                            // The day number and encoded counter are stored as DWORD values. The
                            // other three license strings are stored as text.
                            subSubKey.SetValue("LIC0", ConvertToLong(ReadKonfig("LIC0")), RegistryValueKind.DWord);
                            subSubKey.SetValue("LIC1", ConvertToLong(ReadKonfig("LIC1")), RegistryValueKind.DWord);
                            subSubKey.SetValue("LIC2", ReadKonfig("LIC2"), RegistryValueKind.String);
                            subSubKey.SetValue("LIC3", ReadKonfig("LIC3"), RegistryValueKind.String);
                            subSubKey.SetValue("LIC4", ReadKonfig("LIC4"), RegistryValueKind.String);

                            // The days value is written only when showtooold is positive.
                            // Otherwise any value already in the registry is left as it is.
                            if (Globals.showtooold > 0)
                            {
                                subSubKey.SetValue("days", Globals.showtooold, RegistryValueKind.DWord);
                            }

                            // Success means the version subkey was written. Failing to open any
                            // key on the path leads to the error message below.
                            bOk = true;
                            subSubKey.Close();
                        }

                        // On deactivation, a marker built by GetLicenseKey("0") is written at the
                        // MRNG level, and version subkeys V0001 to V0099 are removed. For example,
                        // i = 7 formats as V0007. The false argument means a missing subkey is not
                        // an error.
                        if (Globals.bDeactivate)
                        {
                            // ohne Lizenz
                            subKey.SetValue("LIC", GetLicenseKey("0"), RegistryValueKind.String);
                            for (int i = 1; i < 100; i++)
                            {
                                subKey.DeleteSubKey(String.Format("V{0,4:0000}", i), false);
                            }
                        }
                        subKey.Close();
                    }
                    winKey.Close();
                }
                softwareKey.Close();
            }
            if (!bOk)
            {
                ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Registry-Key kann nicht geschrieben werden!"));
            }
        }
        //---------------------------------------------------------------------------

        public void ReadRegistryLicense()
        {
            // Walks the same key path as WriteRegistryLicense. The parents are created if missing,
            // but the version subkey is only opened and is null when absent.
            RegistryKey softwareKey = Registry.CurrentUser.CreateSubKey("SOFTWARE");
            if (softwareKey != null)
            {
                RegistryKey winKey = softwareKey.CreateSubKey("Ixrira");
                if (winKey != null)
                {
                    RegistryKey subKey = winKey.CreateSubKey("MRNG");
                    if (subKey != null)
                    {
                        // A stored deactivation marker equal to GetLicenseKey("0") sets
                        // bDeactivate for the rest of the session.
                        if ((String)subKey.GetValue("LIC") == GetLicenseKey("0"))
                        {
                            Globals.bDeactivate = true;
                        }

                        RegistryKey subSubKey = subKey.OpenSubKey(GetSwVersion().Substring(0, 5));
                        if (subSubKey != null)
                        {
                            // Keeps the smaller of the two stored day numbers, configuration or
                            // registry.
                            if (ConvertToLong(ReadKonfig("LIC0")) > ConvertToLong(subSubKey.GetValue("LIC0")))
                            {
                                WriteKonfig("LIC0", ConvertToLong(subSubKey.GetValue("LIC0")));
                            }
                            // Keeps the larger encoded counter. Since Crypt grows with the count,
                            // this keeps the higher number of used days. Example: the encoded 0 is
                            // 2534400, and the encoded 1 is 256 squared times 11 shifted by 10,
                            // which is larger.
                            if (ConvertToLong(ReadKonfig("LIC1")) < ConvertToLong(subSubKey.GetValue("LIC1")))
                            {
                                WriteKonfig("LIC1", ConvertToLong(subSubKey.GetValue("LIC1")));
                            }
                            // The three license strings are always taken from the registry and
                            // overwrite the configuration values.
                            WriteKonfig("LIC2", (String)subSubKey.GetValue("LIC2"));
                            WriteKonfig("LIC3", (String)subSubKey.GetValue("LIC3"));
                            WriteKonfig("LIC4", (String)subSubKey.GetValue("LIC4"));

                            Globals.showtooold = ConvertToLong(subSubKey.GetValue("days"));

                            subSubKey.Close();
                        }
                        subKey.Close();
                    }
                    winKey.Close();
                }
                softwareKey.Close();
            }
        }
        //---------------------------------------------------------------------------

        public string ReadConfig()
        {
            // Defaults used when the configuration file is missing or fails before these values
            // are read.
            iWidth = 1024;
            iHeight = 600;
            bFullScreen = false;

            // Returns null on success or when the file does not exist, an error text when
            // conversion fails, and the exception message for any other failure. The parsed
            // document stays in Globals.doc and Globals.node_konfig for SetLayout and other
            // readers.
            if (File.Exists(Globals.konfigoberflaeche))
            {
                try
                {
                    using (StreamReader r = new StreamReader(Globals.konfigoberflaeche, Encoding.UTF8))
                    {
                        Globals.doc = new XmlDocument();

                        Globals.doc.Load(r);

                        Globals.node_konfig = Globals.doc.SelectSingleNode("Konfiguration");

                        // These nodes are read without null checks. A missing Oberflaeche,
                        // Allgemein or Aufloesung element throws and is returned as the exception
                        // message.
                        XmlNode node_konfig_oberflaeche = Globals.node_konfig.SelectSingleNode("Oberflaeche");
                        XmlNode node_konfig_oberflaeche_allgemein = node_konfig_oberflaeche.SelectSingleNode("Allgemein");
                        XmlNode node_konfig_oberflaeche_allgemein_aufloesung = node_konfig_oberflaeche_allgemein.SelectSingleNode("Aufloesung");
                        XmlNode node_konfig_oberflaeche_allgemein_aufloesung_breite = node_konfig_oberflaeche_allgemein_aufloesung.SelectSingleNode("Breite");
                        XmlNode node_konfig_oberflaeche_allgemein_aufloesung_hoehe = node_konfig_oberflaeche_allgemein_aufloesung.SelectSingleNode("Hoehe");
                        XmlNode node_konfig_oberflaeche_allgemein_aufloesung_vollbild = node_konfig_oberflaeche_allgemein_aufloesung.SelectSingleNode("Vollbild");


                        XmlNode node_konfig_daten_holzdaten_optionen =
                            Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen");
                        // Optionen and Benutzerfuerung are optional. Without them,
                        // bBenutzerfuerung keeps its earlier value.
                        if (node_konfig_daten_holzdaten_optionen != null)
                        {
                            XmlNode node_konfig_daten_holzdaten_optionen_benutzerfuerung =
                                node_konfig_daten_holzdaten_optionen.SelectSingleNode("Benutzerfuerung");
                            if (node_konfig_daten_holzdaten_optionen_benutzerfuerung != null)
                            {
                                bBenutzerfuerung = (node_konfig_daten_holzdaten_optionen_benutzerfuerung.InnerText == "1");
                            }
                        }

                        iWidth = ConvertToInt(node_konfig_oberflaeche_allgemein_aufloesung_breite.InnerText);
                        iHeight = ConvertToInt(node_konfig_oberflaeche_allgemein_aufloesung_hoehe.InnerText);
                        bFullScreen = (ConvertToInt(node_konfig_oberflaeche_allgemein_aufloesung_vollbild.InnerText) == 1) ? true : false;
                        // A value other than -1 in iVollbildOverride replaces the Vollbild setting
                        // from the file. 1 means full screen.
                        if (iVollbildOverride != -1)
                        {
                            bFullScreen = (iVollbildOverride == 1);
                        }

                        bFullScreen = true;

                        // A missing Struktur_Nr is added as an empty element. Its empty text then
                        // never matches the build number, so conversion is triggered.
                        if (Globals.node_konfig.SelectSingleNode("Struktur_Nr") == null)
                        {
                            XmlElement elem = Globals.doc.CreateElement("Struktur_Nr");
                            Globals.node_konfig.AppendChild(elem);
                        }

                        XmlNode node_konfig_struktur_nr = Globals.node_konfig.SelectSingleNode("Struktur_Nr");
                        r.Close();

                        string sSN = node_konfig_struktur_nr.InnerText;
                        int iPoint = sSN.IndexOf('.');
                        if (iPoint > -1)
                        {
                            sSN = sSN.Remove(0, iPoint + 1);
                            iPoint = sSN.IndexOf('.');
                            if (iPoint > -1)
                            {
                                sSN = sSN.Remove(0, iPoint + 1);
                                iPoint = sSN.IndexOf('.');
                                if (iPoint > -1)
                                {
                                    sSN = sSN.Substring(0, iPoint);
                                }
                            }
                        }
                        // The configuration structure is tied to the assembly build number. When
                        // they differ, the file is passed to the converter.
                        if (System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString() != sSN)
                        {
                            Konvertieren.Konverieren pKonverieren = new Konvertieren.Konverieren();
                            FileInfo fileInfo = new FileInfo(Globals.konfigoberflaeche);
                            int iReturn = pKonverieren.Do(fileInfo.FullName);

                            // Return code 1 means the file was backed up as .old and converted.
                            // The method then calls itself to load the converted file. Code 2 is
                            // returned as an error text, and any other code falls through to
                            // return null.
                            if (iReturn == 1)
                            {
                                MessageBoxAttention.Show("Konfiguration wurde gesichert (*.old) und auf neue Struktur konvertiert.", "Mobile Rundholz-NG");
                                return ReadConfig();
                            }
                            else if (iReturn == 2)
                            {
                                return "Konfiguration konnte nicht auf neue Struktur konvertiert werden";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            return null;
        }
        //---------------------------------------------------------------------------

        protected override void SetLayout()
        {
            // Fills the shared style tables that forms use for fonts and colors. It relies on
            // Globals.node_konfig, so ReadConfig must have loaded the file first.
            FontGeneral = "Tahoma";
            FontFixed = "Lucida Console";

            BackColorForm = GetColor("LightOrange");

            XmlNode node_konfig_oberflaeche_allgemein_farben =
                Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Farben");
            XmlNode node_konfig_oberflaeche_allgemein_farben_hintergrund =
                node_konfig_oberflaeche_allgemein_farben.SelectSingleNode("Hintergrundfarbe");
            XmlNode node_konfig_oberflaeche_allgemein_farben_feldmarkierung_schriftfarbe =
                node_konfig_oberflaeche_allgemein_farben.SelectSingleNode("Feldmarkierung_Schriftfarbe");
            XmlNode node_konfig_oberflaeche_allgemein_farben_feldmarkierung_hintergrundfarbe =
                node_konfig_oberflaeche_allgemein_farben.SelectSingleNode("Feldmarkierung_Hintergrundfarbe");

            // The background color from Farben replaces the LightOrange default. The Farben node
            // and its three children must exist, or the lookups throw.
            BackColorForm = GetColor(node_konfig_oberflaeche_allgemein_farben_hintergrund.InnerText);
            BackColorPanel = GetColor("Black");

            // Button styles 0 to 4 differ only in font size, base back color and pressed color.
            // Indexes 2 and 3 can be replaced below by configured sizes.
            FontSizeButton[0] = GetFontSize(16);
            FontStyleButton[0] = GetFontStyle("Bold");
            ForeColorButton[0] = GetColor("Black");
            BackColorButton[0] = GetColor("Transparent");
            BackColorFocusedButton[0] = GetColor("Transparent");
            BackColorPressedButton[0] = GetColor("DimGray");

            FontSizeButton[1] = GetFontSize(10);
            FontStyleButton[1] = GetFontStyle("Bold");
            ForeColorButton[1] = GetColor("Black");
            BackColorButton[1] = GetColor("Transparent");
            BackColorFocusedButton[1] = GetColor("Transparent");
            BackColorPressedButton[1] = GetColor("LightGray");

            FontSizeButton[2] = GetFontSize(12);
            FontStyleButton[2] = GetFontStyle("Bold");
            ForeColorButton[2] = GetColor("Black");
            BackColorButton[2] = GetColor("Transparent");
            BackColorFocusedButton[2] = GetColor("Transparent");
            BackColorPressedButton[2] = GetColor("DimGray");

            FontSizeButton[3] = GetFontSize(12);
            FontStyleButton[3] = GetFontStyle("Bold");
            ForeColorButton[3] = GetColor("Black");
            BackColorButton[3] = GetColor("White");
            BackColorFocusedButton[3] = GetColor("Transparent");
            BackColorPressedButton[3] = GetColor("DimGray");

            FontSizeButton[4] = GetFontSize(10);
            FontStyleButton[4] = GetFontStyle("Bold");
            ForeColorButton[4] = GetColor("Black");
            BackColorButton[4] = GetColor("White");
            BackColorFocusedButton[4] = GetColor("Transparent");
            BackColorPressedButton[4] = GetColor("DimGray");

            FontSizeLabel[0] = GetFontSize(13);
            FontStyleLabel[0] = GetFontStyle("Bold");
            ForeColorLabel[0] = GetColor("White");
            BackColorLabel[0] = GetColor("Transparent");

            FontSizeLabel[1] = GetFontSize(18);
            FontStyleLabel[1] = GetFontStyle("Bold");
            ForeColorLabel[1] = GetColor("Black");
            // Label style 1 takes the form background as it stands at this point, which is the
            // configured one set above.
            BackColorLabel[1] = BackColorForm;

            FontSizeLabel[2] = GetFontSize(14);
            FontStyleLabel[2] = GetFontStyle("Bold");
            ForeColorLabel[2] = GetColor("White");
            BackColorLabel[2] = GetColor("Black");

            FontSizeTextBox[0] = GetFontSize(18);
            FontStyleTextBox[0] = GetFontStyle("Bold");
            ForeColorTextBox[0] = GetColor("Black");
            BackColorTextBox[0] = GetColor("White");
            // Both text box styles use the configured field-highlight colors for selected text.
            // The disabled look is fixed to black on light gray.
            SelectionBackColorTextBox[0] = GetColor(node_konfig_oberflaeche_allgemein_farben_feldmarkierung_hintergrundfarbe.InnerText);
            SelectionForeColorTextBox[0] = GetColor(node_konfig_oberflaeche_allgemein_farben_feldmarkierung_schriftfarbe.InnerText);
            DisabledBackColorTextBox[0] = GetColor("LightGray");
            DisabledForeColorTextBox[0] = GetColor("Black");

            FontSizeTextBox[1] = GetFontSize(20);
            FontStyleTextBox[1] = GetFontStyle("Bold");
            ForeColorTextBox[1] = GetColor("Black");
            BackColorTextBox[1] = GetColor("White");
            SelectionBackColorTextBox[1] = GetColor(node_konfig_oberflaeche_allgemein_farben_feldmarkierung_hintergrundfarbe.InnerText);
            SelectionForeColorTextBox[1] = GetColor(node_konfig_oberflaeche_allgemein_farben_feldmarkierung_schriftfarbe.InnerText);
            DisabledBackColorTextBox[1] = GetColor("LightGray");
            DisabledForeColorTextBox[1] = GetColor("Black");

            FontSizeListViewHeader = GetFontSize(15);
            FontStyleListViewHeader = GetFontStyle("Bold");
            BackColorListViewHeader = Color.Black;
            ForeColorListViewHeader = Color.White;

            FontSizeListViewItem = GetFontSize(15);
            FontStyleListViewItem = GetFontStyle("Bold");
            ForeColorListViewItem = GetColor("Black");
            BackColorListViewItem = GetColor("White");
            BackColorFocusedListViewItem = GetColor("DarkGreen");
            ForeColorFocusedListViewItem = GetColor("White");

            BackColorKey = GetColor("Gray");

            // Schriften is optional. When it is present, its three children must all exist.
            // Topleisten sets label style 0, Kartenreiter sets button style 3 and Menuetasten sets
            // button style 2, replacing the sizes set above.
            if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften") != null)
            {
                FontSizeLabel[0] = GetFontSize(Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").SelectSingleNode("Topleisten").InnerText));
                FontSizeButton[3] = GetFontSize(Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").SelectSingleNode("Kartenreiter").InnerText));
                FontSizeButton[2] = GetFontSize(Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Schriften").SelectSingleNode("Menuetasten").InnerText));
            }
        }
    }
}
