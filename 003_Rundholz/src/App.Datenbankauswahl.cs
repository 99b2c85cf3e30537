/*
 * Keeps the ini file and GPS startup in line with user choices. CheckIfSdCardExists redirects a
 * backup path that points to a missing storage card, while KonfigurationsAuswahl and
 * DatenbankAuswahl switch their selection key between active and ';'-commented form. Every ini
 * edit follows the same sequence: read Globals.inidatei line by line, write a UTF-8 copy with CRLF
 * endings to inidatei + ".tmp", close both streams, delete the original, then FileMove the copy
 * into its place. InitGps wires up an NmeaInterpreter and starts device detection unless bBayWIS
 * or Globals.bLocationSensor is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using GeoFramework;
using GeoFramework.IO;
using GeoFramework.Gps;
using GeoFramework.Gps.Nmea;
using Sense;
using Xml = System.Xml.Linq;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        /// <summary>
        /// An explicit static constructor, even an empty one, keeps the type from being marked
        /// beforefieldinit, so static initializers run on first access to the type rather than at a
        /// time the runtime chooses.
        /// </summary>
        static App()
        {
            
        }

        /// <summary>
        /// Acts only when the backup path lies under \storage card\, that folder is absent and the
        /// user agrees. The path is then cut to its last segment, written into the Datensicherung=
        /// line of the ini, and rebuilt under Globals.inipath. Example, assuming Globals.strSlash
        /// is a backslash: "\Storage Card\Backup" becomes "Backup" in the ini and inipath combined
        /// with "Backup" in memory.
        /// </summary>
        public void CheckIfSdCardExists()
        {
            bool bNoCard = false;
            // ToLower makes the path test case-insensitive; the existence check is made on the
            // fixed root folder, not on the backup path itself.
            if (Globals.backuppath.ToLower().Contains("\\storage card\\") &&
                !Directory.Exists("\\storage card\\"))
            {
                bNoCard = true;
            }

            // The && short-circuits, so the question is shown only when the card is missing; any
            // answer other than Yes leaves both the path and the ini untouched.
            if (bNoCard && ShowMessageYesNo1(Globals.theApp.GetKonfigString("Allgemein", "Keine Speicherkarte gefunden, Sicherungsort auf Programmverzeichnis ändern?")) == DialogResult.Yes)
            {
                int pos = Globals.backuppath.LastIndexOf(Globals.strSlash);

                // Without a separator in the path nothing changes, neither in memory nor in the
                // ini.
                if (pos != -1)
                {
                    Globals.backuppath = Globals.backuppath.Remove(0, pos + 1);

                    string tempfile = Globals.inidatei + ".tmp";
                    StreamReader inp = new StreamReader(Globals.inidatei);
                    StreamWriter outp = new StreamWriter(tempfile, false, Encoding.UTF8);
                    string line;

                    line = inp.ReadLine();
                    while (line != null)
                    {
                        // Padding with 30 spaces lets Substring(0, 15) run on lines shorter than
                        // 15 characters without throwing; TrimEnd strips the padding again, along
                        // with any trailing whitespace the line had. An empty line becomes 30
                        // spaces, matches nothing and is written back empty.
                        line += "                              ";
                        // The match is case-sensitive and anchored at the line start; every
                        // matching line gets the new value, not only the first.
                        if (line.Substring(0, 15) == "Datensicherung=")
                        {
                            line = "Datensicherung=" + Globals.backuppath;
                        }
                        outp.Write(line.TrimEnd() + "\r\n");
                        line = inp.ReadLine();
                    }

                    // Both streams are closed before File.Delete, so no open handle holds either
                    // file during the swap.
                    outp.Close();
                    inp.Close();

                    File.Delete(Globals.inidatei);
                    FileMove(tempfile, Globals.inidatei);
                    // File.Delete does not throw when the file is absent, so this cleanup runs
                    // whether or not the temp file still exists after FileMove.
                    File.Delete(tempfile);

                    // From here on, the in-memory path is absolute under the ini folder, while the
                    // ini keeps only the short name written above.
                    Globals.backuppath = Path.Combine(Globals.inipath, Globals.backuppath);

                    // CreateDirectory does nothing when the folder already exists; on failure, the
                    // placeholder xxx in the message is replaced by the path and the method
                    // returns normally.
                    try { Directory.CreateDirectory(Globals.backuppath); }
                    catch { Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.backuppath)); }
                }
            }
        }

        public void CopyFileToSmb(string src, string destpath)
        {
        }

        /// <summary>
        /// Handlers are attached before Devices.Detect starts, so events raised during detection
        /// find them subscribed. Each call builds a new interpreter and adds another handler to the
        /// static Devices.DeviceDetected event, so a second call leaves two subscriptions.
        /// </summary>
        public void InitGps()
        {
            if (!bBayWIS && !Globals.bLocationSensor)
            {
                this.GpsDevice = new NmeaInterpreter();

                this.GpsDevice.IsFixRequired = true;
                this.GpsDevice.MaximumReconnectionAttempts = -1;
                this.GpsDevice.PositionReceived += new PositionEventHandler(this.GpsDevice_PositionReceived);

                Devices.DetectionTimeout = TimeSpan.FromSeconds(60.0);
                Devices.DeviceDetected += new GeoFramework.IO.DeviceEventHandler(Devices_DeviceDetected);
                Devices.Detect();
            }
        }

        /// <summary>
        /// The key counts as active only when a line starts with Konfiguration-Auswahl= without a
        /// leading ';'. The question uses ShowMessageYesNo when the key is active and
        /// ShowMessageYesNo1 otherwise.
        /// </summary>
        public void KonfigurationsAuswahl(bool oninit)
        {
            string line;
            StreamReader inp = new StreamReader(Globals.inidatei);
            line = inp.ReadLine();
            bool bKonfigurationAuswahl = false;
            while (line != null)
            {
                if (line.StartsWith("Konfiguration-Auswahl="))
                {
                    bKonfigurationAuswahl = true;
                }
                line = inp.ReadLine();
            }
            inp.Close();

            DialogResult res;

            if (bKonfigurationAuswahl)
            {
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Hauptmenue", "Konfigurations-Auswahl anzeigen?"),
                        Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                        Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }
            else
            {
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Hauptmenue", "Konfigurations-Auswahl anzeigen?"),
                        Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                        Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }

            // The ini changes only when the answer differs from the current state. Example: the
            // ini holds ";Konfiguration-Auswahl=" and the user answers Yes; the flag is false, so
            // the pass below strips the ';', sets bFound, and no insert pass follows.
            if ((bKonfigurationAuswahl && res == DialogResult.No) || (!bKonfigurationAuswahl && res == DialogResult.Yes))
            {
                bool bFound = false;
                string tempfile = Globals.inidatei + ".tmp";
                inp = new StreamReader(Globals.inidatei);
                StreamWriter outp = new StreamWriter(tempfile, false, Encoding.UTF8);

                line = inp.ReadLine();
                while (line != null)
                {
                    // The padding is stripped again by TrimEnd, so the net effect on each line is
                    // the loss of trailing whitespace.
                    line += "                                                               ";
                    // Both forms are flipped in the same pass, so a file holding an active and a
                    // commented line ends up with each turned into the other.
                    if (line.StartsWith("Konfiguration-Auswahl="))
                    {
                        line = ";" + line;
                        bFound = true;
                    }
                    else if (line.StartsWith(";Konfiguration-Auswahl="))
                    {
                        line = line.Remove(0, 1);
                        bFound = true;
                    }
                    outp.Write(line.TrimEnd() + "\r\n");
                    line = inp.ReadLine();
                }

                outp.Close();
                inp.Close();

                File.Delete(Globals.inidatei);
                FileMove(tempfile, Globals.inidatei);
                File.Delete(tempfile);

                // When neither form exists, a second full rewrite inserts an active key before
                // every line starting with Konfiguration=; with no such line, the file stays as
                // the first pass left it.
                if (bFound == false)
                {
                    inp = new StreamReader(Globals.inidatei);
                    outp = new StreamWriter(tempfile, false, Encoding.UTF8);

                    line = inp.ReadLine();
                    while (line != null)
                    {
                        if (line.StartsWith("Konfiguration="))
                        {
                            outp.Write("Konfiguration-Auswahl=\r\n");
                        }
                        outp.Write(line.TrimEnd() + "\r\n");
                        line = inp.ReadLine();
                    }

                    outp.Close();
                    inp.Close();

                    File.Delete(Globals.inidatei);
                    FileMove(tempfile, Globals.inidatei);
                    File.Delete(tempfile);
                }
            }
        }

        /// <summary>
        /// Same flow as KonfigurationsAuswahl, applied to the Datenbank-Auswahl= key; a missing key
        /// is inserted before each Datenbank= line.
        /// </summary>
        public void DatenbankAuswahl(bool oninit)
        {
            string line;
            StreamReader inp = new StreamReader(Globals.inidatei);
            line = inp.ReadLine();
            bool bDatenbankAuswahl = false;
            while (line != null)
            {
                if (line.StartsWith("Datenbank-Auswahl="))
                {
                    bDatenbankAuswahl = true;
                }
                line = inp.ReadLine();
            }
            inp.Close();

            DialogResult res;

            if (bDatenbankAuswahl)
            {
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Hauptmenue", "Datenbank-Auswahl anzeigen?"),
                        Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                        Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }
            else
            {
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Hauptmenue", "Datenbank-Auswahl anzeigen?"),
                        Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                        Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }

            if ((bDatenbankAuswahl && res == DialogResult.No) || (!bDatenbankAuswahl && res == DialogResult.Yes))
            {
                bool bFound = false;
                string tempfile = Globals.inidatei + ".tmp";
                inp = new StreamReader(Globals.inidatei);
                StreamWriter outp = new StreamWriter(tempfile, false, Encoding.UTF8);

                line = inp.ReadLine();
                while (line != null)
                {
                    line += "                                                               ";
                    if (line.StartsWith("Datenbank-Auswahl="))
                    {
                        line = ";" + line;
                        bFound = true;
                    }
                    else if (line.StartsWith(";Datenbank-Auswahl="))
                    {
                        line = line.Remove(0, 1);
                        bFound = true;
                    }
                    outp.Write(line.TrimEnd() + "\r\n");
                    line = inp.ReadLine();
                }

                outp.Close();
                inp.Close();

                File.Delete(Globals.inidatei);
                FileMove(tempfile, Globals.inidatei);
                File.Delete(tempfile);

                // tempfile is reused as the target of the insert pass after the first swap has
                // already consumed it.
                if (bFound == false)
                {
                    inp = new StreamReader(Globals.inidatei);
                    outp = new StreamWriter(tempfile, false, Encoding.UTF8);

                    line = inp.ReadLine();
                    while (line != null)
                    {
                        if (line.StartsWith("Datenbank="))
                        {
                            outp.Write("Datenbank-Auswahl=\r\n");
                        }
                        outp.Write(line.TrimEnd() + "\r\n");
                        line = inp.ReadLine();
                    }

                    outp.Close();
                    inp.Close();

                    File.Delete(Globals.inidatei);
                    FileMove(tempfile, Globals.inidatei);
                    File.Delete(tempfile);
                }
            }
        }

        /// <summary>
        /// Per-instance defaults. id_File is a nullable long starting at -1, not null, so a null
        /// test does not detect the unset state.
        /// </summary>
        public int iTrial = 15;
        public int i10er = 1;
        public int iDueMark = 1;
        public int iKoordinaten = 1;
        public int iSV_zuerst = 1;
        public int iReduktionsfaktor = 96;
        public long? id_File = -1;
        public string strFotoAufloesung = "maximal";
        public string strFotoFramerate = "15";
        public int iGPS = 3;
        private int iVollbildOverride = -1;
    }
}
