/*
 * Makes numbered copies of the database file and trims old ones from the backup folder. Sichern
 * closes the connection, copies the file under a four-digit number and a type suffix, then reopens
 * and restores the data sets. At most once per day-of-month change, CheckBackup first deletes
 * surplus copies and resets the BACKUP_NR counter from the newest file. Sichern reads and writes
 * the shared BACKUP_NR and BACKUP_CHECK settings.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Resco.Controls.CommonControls;
using Sense;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        public void CheckBackup()
        {
            string strPath = Globals.backuppath;
            DirectoryInfo backupdir = new DirectoryInfo(strPath);
            int iMax = 0;
            // Deletes the oldest automatic copy, judged by LastWriteTime, one per pass until 49
            // remain, so the next copy brings the count back to 50.
            while (backupdir.GetFiles("????_Auto*" + Globals.dbext).Length >= 50)
            {
                DateTime fDatum = DateTime.MaxValue;
                string fName = null;
                foreach (FileInfo fi in backupdir.GetFiles("????_Auto*" + Globals.dbext))
                {
                    if (fi.LastWriteTime < fDatum)
                    {
                        fDatum = fi.LastWriteTime;
                        fName = fi.FullName;
                    }
                }
                File.Delete(fName);
            }
            // Manual copies are kept to 19 the same way, but this pattern matches only names
            // ending exactly in "_Manu".
            while (backupdir.GetFiles("????_Manu" + Globals.dbext).Length >= 20)
            {
                DateTime fDatum = DateTime.MaxValue;
                string fName = null;
                foreach (FileInfo fi in backupdir.GetFiles("????_Manu" + Globals.dbext))
                {
                    if (fi.LastWriteTime < fDatum)
                    {
                        fDatum = fi.LastWriteTime;
                        fName = fi.FullName;
                    }
                }
                File.Delete(fName);
            }
            DateTime fDatum1 = DateTime.MinValue;
            // Takes the number of the most recently written copy, not the highest one, so the
            // counter carries on from the last copy after a wrap. With no matching files, iMax
            // stays 0.
            foreach (FileInfo fi in backupdir.GetFiles("????_*" + Globals.dbext))
            {
                if (fi.LastWriteTime > fDatum1)
                {
                    fDatum1 = fi.LastWriteTime;
                    iMax = Globals.theApp.ConvertToInt(fi.Name.Substring(0, 4));
                }
            }
            WriteKonfig("BACKUP_NR", iMax);
            // Stores the day of the month only, so Sichern runs this check again whenever the day
            // number changes.
            WriteKonfig("BACKUP_CHECK", DateTime.Now.Day);
        }

        public void Sichern(bool bAuto, string strType)
        {
            ClassAppBase.formFullMessage = new FormFullMessage(Globals.theApp);
            ClassAppBase.formFullMessage.Show(Globals.theApp.activeForm, Globals.theApp.GetKonfigString("Einstellungen", "Erstelle Datensicherung, bitte warten..."));
            Application.DoEvents();
            bool bClosed = false;
            int iIndex = 0;
            try
            {
                string strPath = Globals.temppath;
                // Runs the cleanup before the counter is raised, because CheckBackup overwrites
                // BACKUP_NR.
                if (DateTime.Now.Day != ConvertToInt(ReadKonfig("BACKUP_CHECK")))
                    CheckBackup();
                WriteKonfig("BACKUP_NR", ConvertToInt(ReadKonfig("BACKUP_NR")) + 1);
                int iNr = ConvertToInt(ReadKonfig("BACKUP_NR"));
                // The name has room for four digits, so the counter goes back to 1 after 9999.
                if (iNr > 9999)
                {
                    iNr = 1;
                    WriteKonfig("BACKUP_NR", iNr);
                }
                // Saves the current record position so it can be restored after the connection is
                // reopened.
                iIndex = Globals.theApp.dsKopfdaten.Index;
                Globals.theApp.CloseConnection();
                // Tells the catch block that the connection must be reopened if a later step
                // fails.
                bClosed = true;
                if (bAuto)
                {
                    // The number is padded to four digits, so 7 with strType "_Auto_Ende" gives
                    // "0007_Auto_Ende" plus the database extension, in the temp folder.
                    ClassAppBase.FileCopy(dbfile + Globals.dbext, strPath + Globals.strSlash + string.Format("{0,4:0000}", iNr) + strType + Globals.dbext, true);
                    Globals.konvert_db = strPath + Globals.strSlash + string.Format("{0,4:0000}", iNr) + strType + Globals.dbext;
                }
                else
                {
                    ClassAppBase.FileCopy(dbfile + Globals.dbext, strPath + Globals.strSlash + string.Format("{0,4:0000}", iNr) + "_Manu" + Globals.dbext, true);
                }
                Globals.theApp.OpenConnection();
                Globals.theApp.dsEinstellungen.Reset(null);
                Globals.theApp.dsKopfdaten.Reset(null);
                Globals.theApp.dsKopfdaten.Index = iIndex;
                bClosed = false;
                // Manual copies and the "_Auto_Ende" copy also save the settings files straight
                // into the backup folder.
                if (!bAuto || strType == "_Auto_Ende")
                {
                    ClassAppBase.FileCopy(Globals.inidatei, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.inidatei)), true);
                    ClassAppBase.FileCopy(Globals.konfigoberflaeche, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.konfigoberflaeche)), true);
                    if (Globals.theApp.bGeoViewer == true)
                        ClassAppBase.FileCopy(Globals.geoviewerini, Path.Combine(Globals.backuppath, Path.GetFileName(Globals.geoviewerini)), true);
                }

                // Starts VerschiebeTask on a new thread only when IsVerschiebeTastAktiv is false.
                if (IsVerschiebeTastAktiv == false)
                {
                    this.thread = new System.Threading.Thread(VerschiebeTask);
                    this.thread.Start();
                }
                ClassAppBase.formFullMessage.HideFullMessage();
                Application.DoEvents();
                if (!bAuto)
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Datensicherung ist abgeschlossen!"));
            }
            catch (Exception)
            {
                // Reopens and restores the data only if the failure came after the connection was
                // closed.
                if (bClosed)
                {
                    Globals.theApp.OpenConnection();
                    Globals.theApp.dsEinstellungen.Reset(null);
                    Globals.theApp.dsKopfdaten.Reset(null);
                    Globals.theApp.dsKopfdaten.Index = iIndex;
                }
                ClassAppBase.formFullMessage.HideFullMessage();
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));
            }
        }
    }
}
