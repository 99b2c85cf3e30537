/*
 * Pulls configuration and contact files either from a network directory or from an FTP server,
 * then installs them over the application's live files. Both file handlers take the same path:
 * delete stale temp files, copy or download each source into its own temp file, warn if nothing
 * arrived, then copy whichever temp files exist onto the target paths. FTP access goes through
 * FtpTest, which only checks that a login succeeds, and FtpDownload, which opens a separate
 * connection for each file; both poll up to about ten seconds for the connection. Paths, server
 * and credentials all come from Globals.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Resco.Controls.OutlookControls;

using Sense;

namespace Rundholz
{   
	public partial class FormSelFile : FormKeyb
	{

        /// <summary>
        /// Logs in with the credentials from Globals and polls IsConnected once per second, at most
        /// ten times, so the call can block the caller for about ten seconds. On success it
        /// disconnects and returns true. Otherwise it clears the wait cursor, shows an error naming
        /// the server and returns false. The handlers below call it before any FtpDownload, and
        /// rely on it to report the failure.
        /// </summary>
        public bool FtpTest()
        {
            OpenNETCF.Net.Ftp.FTP ftp = new OpenNETCF.Net.Ftp.FTP(Globals.ftpServer);
            ftp.ResponseReceived += new OpenNETCF.Net.Ftp.FTPResponseHandler(m_ftp_ResponseReceived);
            ftp.Connected += new OpenNETCF.Net.Ftp.FTPConnectedHandler(m_ftp_Connected);

            // BeginConnect returns before the connection is up, which is why the loop below has to
            // poll.
            ftp.BeginConnect(Globals.ftpUsername, Globals.ftpPassword);

            // After the tenth sleep the loop ends without checking again, so the test on the next
            // statement decides the result.
            for (int i = 0; i < 10; i++)
                if (ftp.IsConnected)
                    break;
                else
                    System.Threading.Thread.Sleep(1000);

            if (ftp.IsConnected)
            {
                ftp.Disconnect();
                return true;
            }
            else
            {
                // The calling handlers switch the wait cursor on, so it is reset here before the
                // message box appears.
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk("Fehler bei der Übertragung.\r\n" + Globals.ftpServer);
                return false;
            }
        }

        /// <summary>
        /// Both event handlers have empty bodies; they exist only because both FTP methods
        /// subscribe them.
        /// </summary>
        private void m_ftp_Connected(OpenNETCF.Net.Ftp.FTP source)
        {
        }

        private void m_ftp_ResponseReceived(OpenNETCF.Net.Ftp.FTP source, OpenNETCF.Net.Ftp.FTPResponse Response)
        {
        }

        /// <summary>
        /// Connects with the same polling as FtpTest, splits source into a remote directory and a
        /// file name, lists that directory and fetches the file into dest only if the listing
        /// contains the name. Returns true only when the file was found and fetched, false when the
        /// connection never came up or the name was absent. An exception while listing or fetching
        /// deletes dest and returns false.
        /// </summary>
        public bool FtpDownload(string source, string dest)
        {
            OpenNETCF.Net.Ftp.FTP ftp = new OpenNETCF.Net.Ftp.FTP(Globals.ftpServer);
            ftp.ResponseReceived += new OpenNETCF.Net.Ftp.FTPResponseHandler(m_ftp_ResponseReceived);
            ftp.Connected += new OpenNETCF.Net.Ftp.FTPConnectedHandler(m_ftp_Connected);

            ftp.BeginConnect(Globals.ftpUsername, Globals.ftpPassword);

            for (int i = 0; i < 10; i++)
                if (ftp.IsConnected)
                    break;
                else
                    System.Threading.Thread.Sleep(1000);

            bool found = false;
            if (ftp.IsConnected)
            {
                try
                {
                    string r = null;
                    // Example: "konfig/app.xml" gives nIdx 6, so r becomes "konfig" and source
                    // "app.xml". With no slash, or a slash only at index 0, r stays null and
                    // source is left whole, including that leading slash.
                    int nIdx = source.LastIndexOf('/');
                    if (nIdx > 0)
                    {
                        r = source.Substring(0, nIdx);
                        source = source.Substring(nIdx + 1, source.Length - nIdx - 1);
                    }
                    ftp.RemoteDirectory = r;
                    string p = ftp.GetFileList(false);
                    // The test is a substring search in the whole listing text, not a comparison
                    // with single entries.
                    found = p.Contains(source);
                    if (found)
                        ftp.GetFile(source, dest, true);
                }
                catch (Exception)
                {
                    // Removes a partly written dest, because the callers decide what to install by
                    // File.Exists alone.
                    File.Delete(dest);
                    return false;
                }
                ftp.Disconnect();
            }
            return found;
        }

        /// <summary>
        /// Refreshes the XML interface configuration and the ini file. With pfadKonfigDir set, it
        /// copies them from that directory; otherwise it downloads them over FTP, using
        /// ftpKonfigDir as the remote folder. Each file is tried on its own, so one can arrive
        /// while the other fails. Whatever lands in the temp files is then copied over the live
        /// paths, and if at least one file was installed the program shuts down.
        /// </summary>
        public void btKonfig_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.ShowWaitCursor(true);

            // Konfigurationsdateien sind noetig
            string f1 = System.IO.Path.Combine(Globals.temppath, "temp.xml");
            string f2 = System.IO.Path.Combine(Globals.temppath, "temp.ini");

            // alte Version loeschen
            File.Delete(f1);
            // Stale temp copies must go first, because the install step below checks only
            // File.Exists; a leftover from an earlier run would otherwise be installed as if it
            // had just been fetched.
            File.Delete(f2);

            // fl and ow1 record the XML and ini copies in the network branch, ow2 and fl2 the XML
            // and ini downloads in the FTP branch; fl1 holds the FtpTest result.
            bool ow1, fl, ow2, fl1, fl2;
            if (Globals.pfadKonfigDir != null)
            {
                ow1 = false;
                fl = false;
                try
                {
                    // A missing directory ends the whole handler before any copy, so the live
                    // files stay untouched.
                    if (!System.IO.Directory.Exists(Globals.pfadKonfigDir))
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.pfadKonfigDir));
                        return;
                    }

                    // kopiere Einstellungen des jeweiligen Netzwerkverzeichnisses
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKonfigDir, Path.GetFileName(Globals.konfigoberflaeche)), f1, true);
                    // Set only when the copy returned without throwing. The directory check shares
                    // this try, so an exception there also counts as a missing XML file, and the
                    // ini copy is still attempted.
                    fl = true;
                }
                catch { fl = false; }
                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKonfigDir, Path.GetFileName(Globals.inidatei)), f2, true);
                    ow1 = true;
                }
                catch { ow1 = false; }

                // Wenn einzelne Konfigurationsdatei (xml oder ini) nicht vorhanden => keine Synchronisation
                if (!fl && !ow1)
                {
                    // The warning appears only when both copies failed; if just one succeeded, it
                    // is installed below without a message.
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Konfiguration gefunden!"));
                }
            }
            else
            {
                // When FtpTest fails, it has already shown its own error. No temp file is then
                // created, so the install step below changes nothing.
                fl1 = FtpTest();
                if (fl1)
                {
                    fl2 = false;
                    ow2 = false;
                    try
                    {
                        // An empty ftpKonfigDir means the file is requested by bare name;
                        // otherwise the folder and a slash are prepended, and FtpDownload splits
                        // them off again as its remote directory.
                        if (Globals.ftpKonfigDir == "")
                            ow2 = FtpDownload(Path.GetFileName(Globals.konfigoberflaeche), f1);
                        else
                            ow2 = FtpDownload(Globals.ftpKonfigDir + "/" + Path.GetFileName(Globals.konfigoberflaeche), f1);
                    }
                    catch { }

                    try
                    {
                        if (Globals.ftpKonfigDir == "")
                            fl2 = FtpDownload(Path.GetFileName(Globals.inidatei), f2);
                        else
                            fl2 = FtpDownload(Globals.ftpKonfigDir + "/" + Path.GetFileName(Globals.inidatei), f2);
                    }
                    catch { }

                    // Wenn einzelne Konfigurationsdatei nicht vorhanden => keine Synchronisation
                    if (!ow2 && !fl2)
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Konfiguration am FTP-Server gefunden!"));
                    }
                }
            }

            // Ergebnis bereit
            bool ubernahme = false;
            // Each temp file present is copied onto its target and then removed; ubernahme becomes
            // true if at least one file was installed.
            if (File.Exists(f1))
            {
                ubernahme = true;
                ClassAppBase.FileCopy(f1, Globals.konfigoberflaeche, true);
                File.Delete(f1);
            }
            if (File.Exists(f2))
            {
                ubernahme = true;
                ClassAppBase.FileCopy(f2, Globals.inidatei, true);
                File.Delete(f2);
            }
            Globals.theApp.ShowWaitCursor(false);

            // Programm beenden damit änderungen übernommen werden
            if (ubernahme)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));
                Globals.theApp.ProgrammBeenden();
            }
        }

        /// <summary>
        /// Same flow as btKonfig_Click for up to five contact lists, kontakte1 to kontakte5, taken
        /// from pfadKontakteDir or downloaded from ftpKontakteDir. Unlike the configuration handler
        /// it does not end the program afterwards. It also wraps the install step in a try that
        /// shows the exception text.
        /// </summary>
        public void btKontakte_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.ShowWaitCursor(true);

            // Konfigurationsdateien sind noetig
            string f1 = System.IO.Path.Combine(Globals.temppath, "temp1.txt");
            string f2 = System.IO.Path.Combine(Globals.temppath, "temp2.txt");
            string f3 = System.IO.Path.Combine(Globals.temppath, "temp3.txt");
            string f4 = System.IO.Path.Combine(Globals.temppath, "temp4.txt");
            string f5 = System.IO.Path.Combine(Globals.temppath, "temp5.txt");

            // alte Version loeschen
            File.Delete(f1);
            // Stale temp lists are removed for the same reason as in btKonfig_Click: only
            // File.Exists decides what gets installed.
            File.Delete(f2);
            File.Delete(f3);
            File.Delete(f4);
            File.Delete(f5);

            if (Globals.pfadKontakteDir != null)
            {
                bool fl1 = false, fl2 = false, fl3 = false, fl4 = false, fl5 = false;
                try
                {
                    // As in btKonfig_Click, a missing directory returns before any list is copied;
                    // the check shares its try with the first copy.
                    if (!Directory.Exists(Globals.pfadKontakteDir))
                    {
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.pfadKontakteDir));
                        return;
                    }
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte1)), f1, true);
                    fl1 = true;
                }
                catch
                {
                    fl1 = false;
                }
                try
                {
                    // Each list has its own try, so a missing or failing list leaves its flag
                    // false without stopping the later ones.
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte2)), f2, true);
                    fl2 = true;
                }
                catch
                {
                    fl2 = false;
                }
                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte3)), f3, true);
                    fl3 = true;
                }
                catch
                {
                    fl3 = false;
                }
                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte4)), f4, true);
                    fl4 = true;
                }
                catch
                {
                    fl4 = false;
                }
                try
                {
                    ClassAppBase.FileCopy(Path.Combine(Globals.pfadKontakteDir, Path.GetFileName(Globals.kontakte5)), f5, true);
                    fl5 = true;
                }
                catch
                {
                    fl5 = false;
                }

                // Wenn einzelne Listendatei nicht vorhanden => keine Synchronisation
                if (!fl1 && !fl2 && !fl3 && !fl4 && !fl5)
                {
                    Globals.theApp.ShowWaitCursor(false);
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Kontakte gefunden!"));
                }
            }
            else
            {
                bool fl = FtpTest();
                if (fl)
                {
                    // A list whose name is null is skipped and keeps a false flag. Each
                    // FtpDownload opens and closes its own connection, so five lists mean up to
                    // five more logins after the FtpTest one, each allowed about ten seconds to
                    // connect.
                    bool fl1 = false, fl2 = false, fl3 = false, fl4 = false, fl5 = false;
                    if (Globals.kontakte1 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                fl1 = FtpDownload(Path.GetFileName(Globals.kontakte1), f1);
                            else
                                fl1 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte1), f1);
                        }
                        catch { }
                    }
                    if (Globals.kontakte2 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                fl2 = FtpDownload(Path.GetFileName(Globals.kontakte2), f2);
                            else
                                fl2 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte2), f2);
                        }
                        catch { }
                    }
                    if (Globals.kontakte3 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                fl3 = FtpDownload(Path.GetFileName(Globals.kontakte3), f3);
                            else
                                fl3 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte3), f3);
                        }
                        catch { }
                    }
                    if (Globals.kontakte4 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                fl4 = FtpDownload(Path.GetFileName(Globals.kontakte4), f4);
                            else
                                fl4 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte4), f4);
                        }
                        catch { }
                    }
                    if (Globals.kontakte5 != null)
                    {
                        try
                        {
                            if (Globals.ftpKontakteDir == "")
                                fl5 = FtpDownload(Path.GetFileName(Globals.kontakte5), f5);
                            else
                                fl5 = FtpDownload(Globals.ftpKontakteDir + "/" + Path.GetFileName(Globals.kontakte5), f5);
                        }
                        catch { }
                    }

                    // Wenn einzelne Konfigurationsdatei nicht vorhanden => keine Synchronisation
                    if (!fl1 && !fl2 && !fl3 && !fl4 && !fl5)
                    {
                        // Shown only when none of the five downloads succeeded; partial results
                        // are installed silently.
                        Globals.theApp.ShowWaitCursor(false);
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Keine Kontakte am FTP-Server gefunden!"));
                    }
                }
            }

            // Ergebnis bereit
            Globals.theApp.ShowWaitCursor(false);
            // A single try covers all five installs, so the first copy that throws skips the rest.
            // The remaining temp files then stay in temppath until the next run deletes them at
            // its start.
            try
            {
                if (File.Exists(f1))
                {
                    ClassAppBase.FileCopy(f1, Globals.kontakte1, true);
                    File.Delete(f1);
                }
                if (File.Exists(f2))
                {
                    ClassAppBase.FileCopy(f2, Globals.kontakte2, true);
                    File.Delete(f2);
                }
                if (File.Exists(f3))
                {
                    ClassAppBase.FileCopy(f3, Globals.kontakte3, true);
                    File.Delete(f3);
                }
                if (File.Exists(f4))
                {
                    ClassAppBase.FileCopy(f4, Globals.kontakte4, true);
                    File.Delete(f4);
                }
                if (File.Exists(f5))
                {
                    ClassAppBase.FileCopy(f5, Globals.kontakte5, true);
                    File.Delete(f5);
                }
            }
            catch (Exception oe)
            {
                Globals.theApp.ShowMessageOk(oe.Message);
            }
        }

        public void btEmail_Click(object sender, System.EventArgs e)
        {
			// Forwards to Due with the first argument true; the second is false here and true in
			// btEmailZip_Click.
			Due(true,false);
        }

        public void btEmailZip_Click(object sender, System.EventArgs e)
        {
			Due(true,true);
        }

		/// <summary>
		/// Disposes the components container only when called with disposing true rather than from
		/// a finalizer, then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if( disposing && components != null) 
				components.Dispose();
			base.Dispose( disposing );
		}
	}
}
