/*
 * Starts the application and leaves it ready for one of two timers to carry on. It first turns
 * underscore-suffixed default files into their real names. It then finds the INI file and fills
 * the shared Globals paths and App settings from it. It may let the user pick a configuration and
 * a database, then reads the configuration and runs the base initialization. Next it builds the
 * datasets, runs any pending SQL conversion, and creates the on-screen keyboards and main forms.
 * Each fatal problem ends the method with false, and later steps read values that earlier steps
 * store in Globals and in App fields such as dbfile.
 */
using System;
using Sense;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Threading;
using System.Reflection;
using Rundholz.Properties;


namespace Rundholz
{
	public partial class App : ClassDbAppBase
    {


        /// <summary>
        /// Returns false when startup must stop, mostly after showing a message, and true once
        /// either the map timer or the plain timer has been enabled to continue startup. Steps run
        /// strictly in order because each one reads Globals or App fields set by the steps before
        /// it.
        /// </summary>
        public bool InitApp()
        {
            // Moving the autostart shortcut is best effort: any exception is swallowed, so startup
            // continues whether or not the move works.
            try
            {
                FileMove(@"\Windows\AutoStart\Mobile Rundholz-NG.lnk", @"\Mobile Rundholz-NG.lnk");
            }
            catch
            {
            }

            // The start form stays visible with the wait cursor until either an early return hides
            // it or the main initialization begins further down.
            FormStart formStart = new FormStart();
            formStart.Show();
			ShowWaitCursor(true);

            // These flags are set while the INI file is read and are used only later: the
            // configuration-name suffix, the database selection dialog and the configuration
            // selection dialog.
            bool bShowConfigName = false;
            bool bDbAuswahl = false;
            bool bKonfigAuswahl = false;

            // A file whose name ends in an underscore, in the executable's folder, acts as a
            // shipped default. It is copied to the real name only when the real file is missing,
            // so an existing file is never overwritten. The folder is taken from the first module
            // of the executing assembly.
            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Rundholz_.ini") && !File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Rundholz.ini"))
            {
                ClassAppBase.FileCopy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Rundholz_.ini", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Rundholz.ini", true);
            }
            // The underscore copy is deleted whether or not it was used. File.Delete does not
            // throw when the file is absent, so this line runs safely on every start.
            System.IO.File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Rundholz_.ini");

            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Konfiguration_.xml") && !File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Konfiguration.xml"))
                ClassAppBase.FileCopy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Konfiguration_.xml", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Konfiguration.xml", true);
            System.IO.File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.Konfiguration_.xml");

            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\GeoViewer_.ini") && !File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\GeoViewer.ini") && !File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\CALRIRO.GeoViewer.ini"))
                ClassAppBase.FileCopy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\GeoViewer_.ini", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\GeoViewer.ini", true);
            System.IO.File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\GeoViewer_.ini");

            if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\logo_.jpg") && !File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\logo.jpg"))
                ClassAppBase.FileCopy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\logo_.jpg", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\logo.jpg", true);
            System.IO.File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\logo_.jpg");


            // These Globals are reset before the INI file is read. Null means not configured, and
            // several later steps test for null. Photo and printout paths start as the program
            // folder so that they have a value even without INI keys.
            Globals.konfigoberflaeche = null;
            Globals.programpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Globals.exportpath = null;
            Globals.exportpath2 = null;
            Globals.importpath = null;
            Globals.pfadKonfigDir = null;
            Globals.pfadKontakteDir = null;
            Globals.fotopath = Globals.programpath;
            Globals.fotoexportpath = null;
            Globals.ausdruckpath = Globals.programpath;

            // The INI file is searched in three places: the program folder, its parent, and the
            // parent's Einstellungen folder. The first hit wins. If none exists, inidatei keeps
            // its earlier value and the check below decides whether startup can go on.
            if (File.Exists(Globals.programpath + "\\CALRIRO.Rundholz.ini"))
                Globals.inidatei = Globals.programpath + "\\CALRIRO.Rundholz.ini";
            else if (File.Exists(Globals.programpath + "\\..\\CALRIRO.Rundholz.ini"))
                Globals.inidatei = Globals.programpath + "\\..\\CALRIRO.Rundholz.ini";
            else if (File.Exists(Globals.programpath + "\\..\\Einstellungen\\CALRIRO.Rundholz.ini"))
                Globals.inidatei = Globals.programpath + "\\..\\Einstellungen\\CALRIRO.Rundholz.ini";

            // Reused scratch variable that holds each raw or resolved INI value before it is
            // stored.
            string s;

            // Every later setting depends on this file; without it startup stops in the else
            // branch.
            if (File.Exists(Globals.inidatei))
            {
                // parser is used only for the [Ini] redirection keys. parser2 reads all other
                // settings and starts out on the same file. If a redirection is found, parser2 is
                // replaced, and every later value then comes from the redirected file.
                IniParser parser = new IniParser(Globals.inidatei);
                IniParser parser2 = new IniParser(Globals.inidatei);

                // inipath is first the folder of the file that was found. The logo, a
                // Konfiguration value without a backslash and the Kontakte paths are resolved
                // against it. It is recomputed further down before the other paths are resolved.
                Globals.inipath = Path.GetDirectoryName(Path.GetFullPath(Globals.inidatei));
                Globals.inidatei_orig = Globals.inidatei;

                // The map INI file defaults to either name in the INI folder. The [Ini] key below
                // can override it.
                if (File.Exists(Path.Combine(Globals.inipath, "GeoViewer.ini")))
                    Globals.geoviewerini = Path.Combine(Globals.inipath, "GeoViewer.ini");
                else if (File.Exists(Path.Combine(Globals.inipath, "CALRIRO.GeoViewer.ini")))
                    Globals.geoviewerini = Path.Combine(Globals.inipath, "CALRIRO.GeoViewer.ini");

                // Redirects settings to another INI file. The value passes through GetPath twice.
                // A relative result is joined to programpath, and if no file exists there,
                // programpath is replaced by programpath plus "\..". Example: programpath \App
                // with value Einstellungen\x.ini tries \App\Einstellungen\x.ini first, then
                // \App\..\Einstellungen\x.ini.
                if (parser.GetValue("Ini", "CALRIRO.Rundholz.ini") != null)
                {
                    s = GetPath(parser.GetValue("Ini", "CALRIRO.Rundholz.ini"));
                    s = GetPath(s);
                    if (!Path.IsPathRooted(s))
                    {
                        s = Path.Combine(Globals.programpath, s);
                        if (!File.Exists(s))
                            s = s.Replace(Globals.programpath, Globals.programpath + "\\..");
                    }
                    Globals.inidatei = s;

                    // Only an existing redirected file is used. A redirection to a missing file is
                    // fatal and is not ignored.
                    if (File.Exists(Globals.inidatei))
                    {
                        parser2 = new IniParser(Globals.inidatei);
                    }
                    else
                    {
                        formStart.Hide();
						ShowWaitCursor(false);
						MessageBoxAttention.Show("Die INI-Datei fehlt! Die Anwendung kann nicht gestartet werden." + Globals.konfigoberflaeche, "Mobile Rundholz-NG");
                        return false;
                    }
                }


                // The map INI override is resolved the same way as the redirection above, but its
                // existence is not checked here.
                if (parser.GetValue("Ini", "GeoViewer.ini") != null)
                {
                    s = GetPath(parser.GetValue("Ini", "GeoViewer.ini"));
                    s = GetPath(s);
                    if (!Path.IsPathRooted(s))
                    {
                        s = Path.Combine(Globals.programpath, s);
                        if (!File.Exists(s))
                            s = s.Replace(Globals.programpath, Globals.programpath + "\\..");
                    }
                    Globals.geoviewerini = s;
                }



                // The logo defaults to logo.jpg beside the located INI file, and a relative Logo
                // value is joined to that same folder.
                Globals.logodatei = Path.Combine(Globals.inipath, "logo.jpg");
                if (parser2.GetValue("Pfad", "Logo") != null)
                {
                    s = parser2.GetValue("Pfad", "Logo");
                    Globals.logodatei = GetPath(s);
                    if (!Path.IsPathRooted(Globals.logodatei))
                        Globals.logodatei = Path.Combine(Globals.inipath, Globals.logodatei);
                }

                // Only a Konfiguration value without a backslash is taken in this pass, resolved
                // against the first inipath. Example: Std.xml becomes the INI folder plus
                // \Std.xml. A value such as Konfig\Std.xml leaves konfigoberflaeche null and is
                // handled after inipath is recomputed.
                if (parser2.GetValue("Pfad", "Konfiguration") != null && (parser2.GetValue("Pfad", "Konfiguration").IndexOf('\\') == -1))
                {
                    s = parser2.GetValue("Pfad", "Konfiguration");
                    Globals.konfigoberflaeche = GetPath(s);
                    if (!Path.IsPathRooted(Globals.konfigoberflaeche))
                        Globals.konfigoberflaeche = Path.Combine(Globals.inipath, Globals.konfigoberflaeche);
                }

                // The five contact paths are resolved against the first inipath, that is, the
                // folder the INI file was actually found in.
                if (parser2.GetValue("Pfad", "Kontakte1") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte1");
                    Globals.kontakte1 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.kontakte1))
                        Globals.kontakte1 = Path.Combine(Globals.inipath, Globals.kontakte1);
                }
                if (parser2.GetValue("Pfad", "Kontakte2") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte2");
                    Globals.kontakte2 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.kontakte2))
                        Globals.kontakte2 = Path.Combine(Globals.inipath, Globals.kontakte2);
                }
                if (parser2.GetValue("Pfad", "Kontakte3") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte3");
                    Globals.kontakte3 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.kontakte3))
                        Globals.kontakte3 = Path.Combine(Globals.inipath, Globals.kontakte3);
                }
                if (parser2.GetValue("Pfad", "Kontakte4") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte4");
                    Globals.kontakte4 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.kontakte4))
                        Globals.kontakte4 = Path.Combine(Globals.inipath, Globals.kontakte4);
                }
                if (parser2.GetValue("Pfad", "Kontakte5") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte5");
                    Globals.kontakte5 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.kontakte5))
                        Globals.kontakte5 = Path.Combine(Globals.inipath, Globals.kontakte5);
                }

                // From here on, relative paths are resolved against the original INI file's folder
                // with "\Einstellungen" removed. Example: an INI file in \App\Einstellungen gives
                // inipath \App, so Daten\db resolves to \App\Daten\db. Replace removes every
                // occurrence of that text.
                Globals.inipath = Path.GetDirectoryName(Path.GetFullPath(Globals.inidatei_orig)).Replace("\\Einstellungen", "");

                // Second pass for Konfiguration: it runs only when the first pass skipped the
                // value because it contained a backslash, and it resolves against the recomputed
                // inipath.
                if (Globals.konfigoberflaeche == null && parser2.GetValue("Pfad", "Konfiguration") != null)
                {
                    s = parser2.GetValue("Pfad", "Konfiguration");
                    Globals.konfigoberflaeche = GetPath(s); ;
                    if (!Path.IsPathRooted(Globals.konfigoberflaeche))
                        Globals.konfigoberflaeche = Path.Combine(Globals.inipath, Globals.konfigoberflaeche);
                }
                // dbfile keeps the database path without its extension. A trailing .sdf in any
                // case is cut off, and later code appends .sdf or Globals.dbext again. Example:
                // Daten\holz.SDF becomes inipath plus \Daten\holz.
                if (parser2.GetValue("Pfad", "Datenbank") != null)
                {
                    s = parser2.GetValue("Pfad", "Datenbank");
                    dbfile = GetPath(s);
                    if (!Path.IsPathRooted(dbfile))
                        dbfile = Path.Combine(Globals.inipath, dbfile);
                    if (dbfile.Substring(dbfile.Length - 4, 4).ToLower() == ".sdf")
                        dbfile = dbfile.Substring(0, dbfile.Length - 4);
                }
                // The raw value is kept in strDbAuswahlIni and the resolved folder in
                // strDbAuswahl. Setting bDbAuswahl makes the database selection dialog run after
                // the configuration is read.
                if (parser2.GetValue("Pfad", "Datenbank-Auswahl") != null)
                {
                    s = parser2.GetValue("Pfad", "Datenbank-Auswahl");
                    Globals.strDbAuswahlIni = GetPath(s);
                    Globals.strDbAuswahl = Globals.strDbAuswahlIni;
                    if (!Path.IsPathRooted(Globals.strDbAuswahl))
                        Globals.strDbAuswahl = Path.Combine(Globals.inipath, Globals.strDbAuswahlIni);
                    bDbAuswahl = true;
                }

                // Same pattern for the configuration folder: bKonfigAuswahl triggers the selection
                // dialog before the configuration file is checked.
                if (parser2.GetValue("Pfad", "Konfiguration-Auswahl") != null)
                {
                    s = parser2.GetValue("Pfad", "Konfiguration-Auswahl");
                    Globals.strKonfigAuswahlIni = GetPath(s);
                    Globals.strKonfigAuswahl = Globals.strKonfigAuswahlIni;
                    if (!Path.IsPathRooted(Globals.strKonfigAuswahl))
                        Globals.strKonfigAuswahl = Path.Combine(Globals.inipath, Globals.strKonfigAuswahlIni);
                    bKonfigAuswahl = true;
                }

                if (parser2.GetValue("Pfad", "Export") != null)
                {
                    s = parser2.GetValue("Pfad", "Export");
                    Globals.exportpath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.exportpath))
                        Globals.exportpath = Path.Combine(Globals.inipath, Globals.exportpath);
                }

                if (parser2.GetValue("Pfad", "Export2") != null)
                {
                    s = parser2.GetValue("Pfad", "Export2");
                    Globals.exportpath2 = GetPath(s);
                    if (!Path.IsPathRooted(Globals.exportpath2))
                        Globals.exportpath2 = Path.Combine(Globals.inipath, Globals.exportpath2);
                }

                if (parser2.GetValue("Pfad", "Kontakte-Import") != null)
                {
                    s = parser2.GetValue("Pfad", "Kontakte-Import");
                    Globals.pfadKontakteDir = GetPath(s);
                    if (!Path.IsPathRooted(Globals.pfadKontakteDir))
                        Globals.pfadKontakteDir = Path.Combine(Globals.inipath, Globals.pfadKontakteDir);
                }

                if (parser2.GetValue("Pfad", "Konfiguration-Import") != null)
                {
                    s = parser2.GetValue("Pfad", "Konfiguration-Import");
                    Globals.pfadKonfigDir = GetPath(s);
                    if (!Path.IsPathRooted(Globals.pfadKonfigDir))
                        Globals.pfadKonfigDir = Path.Combine(Globals.inipath, Globals.pfadKonfigDir);
                }

                if (parser2.GetValue("Pfad", "Import") != null)
                {
                    s = parser2.GetValue("Pfad", "Import");
                    Globals.importpath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.importpath))
                        Globals.importpath = Path.Combine(Globals.inipath, Globals.importpath);
                }

                // The temp folder defaults to inipath\Temp. It is created right after the INI file
                // is read, and failure to create it stops startup.
                if (parser2.GetValue("Pfad", "Temp") != null)
                {
                    s = parser2.GetValue("Pfad", "Temp");
                    Globals.temppath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.temppath))
                        Globals.temppath = Path.Combine(Globals.inipath, Globals.temppath);
                }
                else
                    Globals.temppath = Path.Combine(Globals.inipath, "Temp");

                if (parser2.GetValue("Pfad", "Ausdruck") != null)
                {
                    s = parser2.GetValue("Pfad", "Ausdruck");
                    Globals.ausdruckpath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.ausdruckpath))
                        Globals.ausdruckpath = Path.Combine(Globals.inipath, Globals.ausdruckpath);
                }

                // Foto is read first and FotoCache second, so when both keys are present the
                // FotoCache value ends up in fotopath.
                if (parser2.GetValue("Pfad", "Foto") != null)
                {
                    s = parser2.GetValue("Pfad", "Foto");
                    Globals.fotopath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.fotopath))
                        Globals.fotopath = Path.Combine(Globals.inipath, Globals.fotopath);
                }

                if (parser2.GetValue("Pfad", "FotoCache") != null)
                {
                    s = parser2.GetValue("Pfad", "FotoCache");
                    Globals.fotopath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.fotopath))
                        Globals.fotopath = Path.Combine(Globals.inipath, Globals.fotopath);
                }

                if (parser2.GetValue("Pfad", "FotoExport") != null)
                {
                    s = parser2.GetValue("Pfad", "FotoExport");
                    Globals.fotoexportpath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.fotoexportpath))
                        Globals.fotoexportpath = Path.Combine(Globals.inipath, Globals.fotoexportpath);
                }

                if (parser2.GetValue("Pfad", "Datensicherung") != null)
                {
                    s = parser2.GetValue("Pfad", "Datensicherung");
                    Globals.backuppath = GetPath(s);
                    if (!Path.IsPathRooted(Globals.backuppath))
                        Globals.backuppath = Path.Combine(Globals.inipath, Globals.backuppath);
                }

                // FTP values pass through GetPath like the path values, but they are not joined to
                // any folder.
                if (parser2.GetValue("FTP", "FTP-Server") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Server");
                    Globals.ftpServer = GetPath(s);
                }

                // FTPS is switched on only when the protocol value equals FTPS, compared
                // case-insensitively; any other value gives plain mode.
                if (parser2.GetValue("FTP", "FTP-Protokoll") != null)
                {
                    Globals.bFtps = (GetPath(parser2.GetValue("FTP", "FTP-Protokoll")).ToUpper() == "FTPS");
                }

                if (parser2.GetValue("FTP", "FTP-Benutzer") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Benutzer");
                    Globals.ftpUsername = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Passwort") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Passwort");
                    Globals.ftpPassword = GetPath(s);
                    if (Globals.ftpPassword.StartsWith("ZenbeTra"))
                        Globals.ftpPassword = Globals.ftpPassword.Replace("ZenbeTra", "<FTP_PASSWORD_PREFIX>");
                }

                // Either directory key turns bFtpDue on. Both keys write ftpFilesDir, so when both
                // are present the _Export key, read second, wins.
                if (parser2.GetValue("FTP", "FTP-Verzeichnis Listen") != null)
                {
                    Globals.bFtpDue = true;
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis Listen");
                    Globals.ftpFilesDir = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Verzeichnis_Export") != null)
                {
                    Globals.bFtpDue = true;
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis_Export");
                    Globals.ftpFilesDir = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Verzeichnis_FotoExport") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis_FotoExport");
                    Globals.ftpFotoDir = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Verzeichnis_Ausdruck") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis_Ausdruck");
                    Globals.ftpPrintDir = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Verzeichnis_Konfiguration") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis_Konfiguration");
                    Globals.ftpKonfigDir = GetPath(s);
                }

                if (parser2.GetValue("FTP", "FTP-Verzeichnis_Kontakte") != null)
                {
                    s = parser2.GetValue("FTP", "FTP-Verzeichnis_Kontakte");
                    Globals.ftpKontakteDir = GetPath(s);
                }



                // Only the Link key sets bNetlogistikDue; user and password alone do not turn the
                // feature on.
                if (parser2.GetValue("Netlogistik", "Link") != null)
                {
                    Globals.bNetlogistikDue = true;
                    s = parser2.GetValue("Netlogistik", "Link");
                    Globals.netlogistikServer = GetPath(s);
                }

                if (parser2.GetValue("Netlogistik", "User") != null)
                {
                    s = parser2.GetValue("Netlogistik", "User");
                    Globals.netlogistikUsername = GetPath(s);
                }

                if (parser2.GetValue("Netlogistik", "Passwort") != null)
                {
                    s = parser2.GetValue("Netlogistik", "Passwort");
                    Globals.netlogistikPassword = GetPath(s);
                }




                // The first GIS comparison is exact and case-sensitive. Its Orig flag records the
                // configured choice, while the working flag is cleared when the executable in
                // strGisExe does not exist. The second comparison ignores case.
                if (parser2.GetValue("GIS", "GIS") != null)
                {
                    if (parser2.GetValue("GIS", "GIS") == "BayWIS")
                    {
                        bBayWIS = true;
                        bBayWISOrig = true;
                        if (parser2.GetValue("GIS", "GIS-Pfad") != null)
                            Globals.strGisExe = parser2.GetValue("GIS", "GIS-Pfad");
                        if (parser2.GetValue("GIS", "GIS-Parameter") != null)
                            Globals.strGisParameter = parser2.GetValue("GIS", "GIS-Parameter");
                        if (!File.Exists(Globals.strGisExe))
                            bBayWIS = false;
                    }

                    if (parser2.GetValue("GIS", "GIS").ToUpper() == "GEOVIEWER")
                    {
                        bGeoViewer = true;
                        bGeoViewerOrig = true;
                    }
                }
                // Multistart is true only for the exact value 1. Both shutdown options are true
                // only for the exact text Herunterfahren, and any other text gives false.
                if (parser2.GetValue("Allgemein", "Multistart") != null)
                {
                    Globals.multistart = (parser2.GetValue("Allgemein", "Multistart") == "1" ? true : false);
                }
                if (parser2.GetValue("Allgemein", "Programm beenden") != null)
                {
                    Globals.herunterfahren1 = (parser2.GetValue("Allgemein", "Programm beenden") == "Herunterfahren" ? true : false);
                }
                if (parser2.GetValue("Allgemein", "Programm schliessen") != null)
                {
                    Globals.herunterfahren2 = (parser2.GetValue("Allgemein", "Programm schliessen") == "Herunterfahren" ? true : false);
                }
                if (parser2.GetValue("Allgemein", "Daten-Konvertierung") != null)
                {
                    s = parser2.GetValue("Allgemein", "Daten-Konvertierung");
                    Globals.konvertierung = GetPath(s);
                }

                // The configuration name is shown only for ja, compared case-insensitively. It is
                // appended to the title only when not running full screen.
                if (parser2.GetValue("Allgemein", "Konfigurationsname anzeigen") != null)
                {
                    bShowConfigName = ((parser2.GetValue("Allgemein", "Konfigurationsname anzeigen")).ToLower() == "ja");
                }

                // The Vollbild value is converted with ConvertToInt and stored as an override.
                // Whether it is applied is decided elsewhere in App.
                if (parser2.GetValue("Allgemein", "Vollbild") != null)
                {
                    iVollbildOverride = ConvertToInt(parser2.GetValue("Allgemein", "Vollbild"));
                }
            }
            else
            {
                // Without an INI file startup stops. konfigoberflaeche is still null here, and
                // concatenating null adds nothing to the message.
                formStart.Hide();
				ShowWaitCursor(false);
				MessageBoxAttention.Show("Die INI-Datei fehlt! Die Anwendung kann nicht gestartet werden." + Globals.konfigoberflaeche, "Mobile Rundholz-NG");
                return false;
            }

            // The first log entries are written only after the INI settings have been read.
            Globals.WriteLog("");
            Globals.WriteLog("Programmstart...");
            try
            {
                // CreateDirectory also succeeds when the folder already exists, so only a real
                // failure, such as a bad path, reaches the catch.
                System.IO.Directory.CreateDirectory(Globals.temppath);
            }
            catch
            {
                formStart.Hide();
				ShowWaitCursor(false);
				MessageBoxAttention.Show("Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!".Replace("xxx", Globals.temppath), "Mobile Rundholz-NG");
                return false;
            }

            // A dbfile still relative at this point, for example one not set from the INI file, is
            // joined to the program folder.
            if (dbfile != "" && !Path.IsPathRooted(dbfile))
                dbfile = Globals.programpath + @"\" + dbfile;

            // The folder part before the last strSlash is created so that the database can be
            // created there later. Failure is fatal.
            if (dbfile.Contains(Globals.strSlash))
            {
                string dir = dbfile.Substring(0, dbfile.LastIndexOf(Globals.strSlash));
                try
                {
                    System.IO.Directory.CreateDirectory(dir);
                }
                catch
                {
                    formStart.Hide();
					ShowWaitCursor(false);
					MessageBoxAttention.Show("Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!".Replace("xxx", dir), "Mobile Rundholz-NG");
                    return false;
                }
            }



            // From here on other code reaches this instance through Globals.theApp, which the
            // GetKonfigString calls below also use.
            Globals.theApp = this;

            PanelTopHeight = 50;

            // The configuration selection runs only when its folder exists and holds at least one
            // .xml file. An empty setting means the program folder. Choosing No or returning no
            // selection ends startup without a message.
            if (bKonfigAuswahl)
            {
                if (Globals.strKonfigAuswahl == "")
                    Globals.strKonfigAuswahl = Globals.programpath;
                DirectoryInfo di = new DirectoryInfo(Globals.strKonfigAuswahl);
                if (di.Exists)
                {
                    if (di.GetFiles("*.xml").Length > 0)
                    {
						ShowWaitCursor(false);
						FormDbAuswahl formDbConfigAuswahl = new FormDbAuswahl(this, Globals.strKonfigAuswahl, 2);
                        DialogResult drRes = formDbConfigAuswahl.ShowDialog();
                        if (drRes == DialogResult.No)
                            return false;
                        if (formDbConfigAuswahl.strRet == null)
                            return false;
                        Globals.konfigoberflaeche = formDbConfigAuswahl.strRet;
                    }
					ShowWaitCursor(true);
                }
            }


            // Whichever way it was chosen, the configuration file must exist before ReadConfig can
            // run.
            if (!File.Exists(Globals.konfigoberflaeche))
            {
                formStart.Hide();
				ShowWaitCursor(false);
				MessageBoxAttention.Show("Die Konfigurationsdatei fehlt! Die Anwendung kann nicht gestartet werden." + Globals.konfigoberflaeche, "Mobile Rundholz-NG");
                return false;
            }

            // ReadConfig returns null on success and the error text otherwise. The GetKonfigString
            // texts below are used only after it succeeds.
            string err = ReadConfig();
            if (err != null)
            {
                formStart.Hide();
				ShowWaitCursor(false);
				MessageBoxAttention.Show(err, "Mobile Rundholz-NG");
                return false;
            }

            // DoEvents lets the start form repaint the new label before the longer steps that
            // follow.
            formStart.label1.Text = Globals.theApp.GetKonfigString("Allgemein", "Mobile Rundholz-NG wird gestartet. Dies kann einige Sekunden dauern, bitte warten!");
            Application.DoEvents();

            this.icon = Resources.MobileForst;

            // Database selection works like the configuration selection but looks for files with
            // Globals.dbext and uses dialog mode 1. A chosen file loses its last four characters
            // when they match dbext, so dbfile again holds the path without extension.
            if (bDbAuswahl)
            {
                if (Globals.strDbAuswahl == "")
                    Globals.strDbAuswahl = Globals.programpath;
                DirectoryInfo di = new DirectoryInfo(Globals.strDbAuswahl);
                if (di.Exists)
                {
                    if (di.GetFiles("*" + Globals.dbext).Length > 0)
                    {
						ShowWaitCursor(false);
						FormDbAuswahl formDbAuswahl = new FormDbAuswahl(this, Globals.strDbAuswahl, 1);
                        DialogResult drRes = formDbAuswahl.ShowDialog();
                        if (drRes == DialogResult.No)
                            return false;
                        if (formDbAuswahl.strRet == null)
                            return false;
                        dbfile = formDbAuswahl.strRet;
                        if (dbfile.Substring(dbfile.Length - 4, 4).ToLower() == Globals.dbext)
                            dbfile = dbfile.Substring(0, dbfile.Length - 4);
                    }
					ShowWaitCursor(true);
                }
            }


            // Empty strings mean the program folder. Null values skip both this block and the
            // rooting block below, so an unset path stays null.
            if (Globals.backuppath == "")
                Globals.backuppath = Globals.programpath;
            if (Globals.kontakte1 == "")
                Globals.kontakte1 = Globals.programpath;
            if (Globals.kontakte2 == "")
                Globals.kontakte2 = Globals.programpath;
            if (Globals.kontakte3 == "")
                Globals.kontakte3 = Globals.programpath;
            if (Globals.kontakte4 == "")
                Globals.kontakte4 = Globals.programpath;
            if (Globals.kontakte5 == "")
                Globals.kontakte5 = Globals.programpath;
            if (Globals.ausdruckpath == "")
                Globals.ausdruckpath = Globals.programpath;
            if (Globals.fotopath == "")
                Globals.fotopath = Globals.programpath;
            if (Globals.fotoexportpath == "")
                Globals.fotoexportpath = Globals.programpath;

            if (Globals.exportpath == "")
                Globals.exportpath = Globals.programpath;
            if (Globals.exportpath2 == "")
                Globals.exportpath2 = Globals.programpath;
            if (Globals.importpath == "")
                Globals.importpath = Globals.programpath;

            // A path that is still relative is prefixed with the program folder. Paths taken from
            // the INI file were already made rooted against inipath above, so they are unchanged
            // here.
            if (Globals.backuppath != null && !Path.IsPathRooted(Globals.backuppath))
                Globals.backuppath = Globals.programpath + @"\" + Globals.backuppath;
            if (Globals.kontakte1 != null && !Path.IsPathRooted(Globals.kontakte1))
                Globals.kontakte1 = Globals.programpath + @"\" + Globals.kontakte1;
            if (Globals.kontakte2 != null && !Path.IsPathRooted(Globals.kontakte2))
                Globals.kontakte2 = Globals.programpath + @"\" + Globals.kontakte2;
            if (Globals.kontakte3 != null && !Path.IsPathRooted(Globals.kontakte3))
                Globals.kontakte3 = Globals.programpath + @"\" + Globals.kontakte3;
            if (Globals.kontakte4 != null && !Path.IsPathRooted(Globals.kontakte4))
                Globals.kontakte4 = Globals.programpath + @"\" + Globals.kontakte4;
            if (Globals.kontakte5 != null && !Path.IsPathRooted(Globals.kontakte5))
                Globals.kontakte5 = Globals.programpath + @"\" + Globals.kontakte5;
            if (Globals.ausdruckpath != null && !Path.IsPathRooted(Globals.ausdruckpath))
                Globals.ausdruckpath = Globals.programpath + @"\" + Globals.ausdruckpath;
            if (Globals.fotopath != null && !Path.IsPathRooted(Globals.fotopath))
                Globals.fotopath = Globals.programpath + @"\" + Globals.fotopath;
            if (Globals.fotoexportpath != null && !Path.IsPathRooted(Globals.fotoexportpath))
                Globals.fotoexportpath = Globals.programpath + @"\" + Globals.fotoexportpath;

            if (Globals.exportpath != null && !Path.IsPathRooted(Globals.exportpath))
                Globals.exportpath = Globals.programpath + @"\" + Globals.exportpath;
            if (Globals.exportpath2 != null && !Path.IsPathRooted(Globals.exportpath2))
                Globals.exportpath2 = Globals.programpath + @"\" + Globals.exportpath2;
            if (Globals.importpath != null && !Path.IsPathRooted(Globals.importpath))
                Globals.importpath = Globals.programpath + @"\" + Globals.importpath;

            // Guarantees a primary export path. With neither set, the program folder is used. With
            // only the second set, for example exportpath null and exportpath2 \Export2, the value
            // moves to exportpath and exportpath2 becomes null.
            if (Globals.exportpath == null && Globals.exportpath2 == null)
                Globals.exportpath = Globals.programpath;
            else if (Globals.exportpath == null && Globals.exportpath2 != null)
            {
                Globals.exportpath = Globals.exportpath2;
                Globals.exportpath2 = null;
            }

            // The title text comes from the configuration. Example: with the name display on and
            // configuration \App\Std.xml, the title gets " (Std)" appended unless running full
            // screen.
            AppName = "CALRIRO.Rundholz";
            Globals.apptext = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");
            this.AppText = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");
            if (!bFullScreen)
            {
                if (bShowConfigName)
                    this.AppText += " (" + Path.GetFileNameWithoutExtension(Globals.konfigoberflaeche) + ")";
            }

            // Default size follows the orientation of the current width and height: 1024 by 600
            // for landscape, 600 by 1024 for portrait.
            if (iWidth > iHeight)
            {
                iDefaultWidth = 1024;
                iDefaultHeight = 600;
            }
            else
            {
                iDefaultWidth = 600;
                iDefaultHeight = 1024;
            }

            // The executable's last-write date is compared with the BuildDate resource by day
            // only, and a mismatch just warns. A system clock earlier than the build date stops
            // startup. Any exception, such as an unparsable BuildDate, skips both checks.
            try
            {
                FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                DateTime dt = info.LastWriteTime;
                dtBuildDate = DateTime.Parse(Properties.Resources.BuildDate);
                if (dt.Year != dtBuildDate.Year || dt.Month != dtBuildDate.Month || dt.Day != dtBuildDate.Day)
                    MessageBox.Show(Globals.theApp.GetKonfigString("Allgemein", "Programmdateien fehlerhaft, Änderungsdatum ist falsch (z.B. falsches Kopieren/Entpacken)!"), Globals.apptext, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (DateTime.Now.Ticks < dtBuildDate.Ticks)
                {
                    MessageBox.Show(Globals.theApp.GetKonfigString("Allgemein", "Systemdatum/-zeit falsch!"), Globals.apptext, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch { }

            // Whether the database file exists is recorded before base.InitApp runs. This lets the
            // notice further down report the state from before the base initialization.
            bool bFileNotExists = false;
            if (!File.Exists(dbfile + ".sdf"))
                bFileNotExists = true;

            // When the base initialization fails, ExitApp is called before returning false.
            if (!base.InitApp())
            {
                ExitApp();
                return false;
            }

            // Without a configured backup folder, backups go to the database file's folder.
            if (Globals.backuppath == null)
                Globals.backuppath = Path.GetDirectoryName(dbfile);

            ShowWaitCursor(false);
            if (bFileNotExists)
            {
                ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Keine Datenbank gefunden, eine neue wird erstellt!"));
                CheckIfSdCardExists();
            }

			ShowWaitCursor(true);

            // VerschiebeTask runs on its own thread while the rest of startup continues. Its
            // progress is read through IsVerschiebeTastAktiv before CheckBackup runs.
            thread = new Thread(new ThreadStart(VerschiebeTask));
            thread.Start();


            // *************************************************************************
            // Initialisierung und Anzeige der Hauptmaske

            formStart.Hide();

            // Only the two listed device kinds are accepted; every other device ends the
            // application here.
            if (MOBILEDEVICE != _mobiledevices.PDA_800480 && MOBILEDEVICE != _mobiledevices.PDA_480800)
            {
                MessageBox.Show("Geräte-Anforderungen nicht erfüllt! Missing device requirements!");
                ExitApp();
                return false;
            }

            formInit = new FormInit(this);
            formInit.BackColor = ClassAppBase.GetColor("OrangeLight");
            formInit.Show();
            Application.DoEvents();

            // The command-line switch clears only the working GIS flags. The Orig flags keep the
            // configured choice.
            if (Program.bArgNoGIS)
            {
                bBayWIS = false;
                bGeoViewer = false;
            }

            // A backup folder under the storage-card or Festplatte root is created only when that
            // root exists. Any other path is always attempted. A failure only shows a message, and
            // startup goes on.
            try
            {
                if (Globals.backuppath.IndexOf("\\Storage Card") != -1)
                {
                    if (System.IO.Directory.Exists(@"\Storage Card"))
                        System.IO.Directory.CreateDirectory(Globals.backuppath);
                }
                else if (Globals.backuppath.IndexOf("\\Festplatte") != -1)
                {
                    if (System.IO.Directory.Exists(@"\Festplatte"))
                        System.IO.Directory.CreateDirectory(Globals.backuppath);
                }
                else
                    System.IO.Directory.CreateDirectory(Globals.backuppath);
            }
            catch
            {
                ShowWaitCursor(false);
                ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.backuppath));
                ShowWaitCursor(true);
            }

            Globals.WriteLog("DB-Init...");


            // The datasets are created here, and the settings dataset is reset before CheckDb. A
            // false result from CheckDb ends startup without a message from this method.
            dsKonfigAllgemein = new KonfigAllgemeinDataset();
            dsEinstellungen = new EinstellungenDataset();

            dsKopfdaten = new KopfdatenDataset();
            dsLosdaten = new LosdatenDataset();
            dsWaldortdaten = new WaldortdatenDataset();
            dsPolterdaten = new PolterdatenDataset();
            dsNFdaten = new NummernfolgenDataset();
            dsVorbeldaten = new VorbeldatenDataset();
            dsHolzdaten = new HolzdatenDataset();
            dsManteldaten = new ManteldatenDataset();
            dsHoehedaten = new HoehedatenDataset();
            dsSektionsdaten = new SektionsdatenDataset();
            dsPreisdaten = new PreisdatenDataset();
            dsGeoobjekte = new GeoobjekteDataset();

            Globals.WriteLog("DB-Init finish");

            dsEinstellungen.Reset(null);

            if (!CheckDb())
                return false;

            // With a deactivated license, the code from GetLicenseKey("0") is shown to the user
            // and the application exits.
            if (Globals.bDeactivate)
            {
				ShowWaitCursor(false);
				string code = GetLicenseKey("0");
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Lizenz wurde deaktiviert!") + "\r\n\r\n" + Globals.theApp.GetKonfigString("Einstellungen", "Deaktivierungscode:") + "\r\n" + code);
                ExitApp();
                return false;
            }

            // A conversion file that exists triggers one run: a backup with the _Auto_Konvert
            // suffix is made, the datasets are reset, and each line is executed as one SQL
            // command. The file is deleted afterwards, whether or not the conversion worked.
            if (File.Exists(Globals.konvertierung))
            {
                formInit.lbProgress.Text = Globals.theApp.GetKonfigString("Allgemein", "Konvertiere Datenbank...");
                Sichern(true, "_Auto_Konvert");
                dsKopfdaten.Reset(null);
                dsLosdaten.Reset("ID_FILE = 0");
                dsWaldortdaten.Reset("ID_FILE = 0");
                dsPolterdaten.Reset("ID_FILE = 0");
                dsNFdaten.Reset("ID_FILE = 0");
                dsVorbeldaten.Reset("ID_FILE = 0");
                dsHolzdaten.Reset("ID_FILE = 0");
                dsManteldaten.Reset("ID_FILE = 0");
                // The height dataset is reset only when its table exists; all other datasets are
                // reset without a check.
                if (Globals.theApp.dsHoehedaten.TableExists())
                    dsHoehedaten.Reset("ID_FILE = 0");
                dsSektionsdaten.Reset("ID_FILE = 0");
                dsPreisdaten.Reset("ID_FILE = 0");
                dsGeoobjekte.Reset("ID_FILE = 0");

                bool bOk = true;

                using (StreamReader sr = new StreamReader(Globals.konvertierung, Encoding.Default))
                {
                    string sql;
                    while ((sql = sr.ReadLine()) != null)
                    {
                        // The first failing line stops the run. The connection is closed, the
                        // database file is replaced by a copy of Globals.konvert_db, and the
                        // connection is reopened with the settings reset before the error is
                        // shown.
                        if (!ExecuteSqlCommand(sql))
                        {
                            Globals.theApp.CloseConnection();
                            File.Delete(Globals.theApp.dbfile + Globals.dbext);
                            FileCopy(Globals.konvert_db, Globals.theApp.dbfile + Globals.dbext, true);
                            Globals.theApp.OpenConnection();
                            Globals.theApp.dsEinstellungen.Reset(null);

                            MessageBox.Show(Globals.theApp.GetKonfigString("Allgemein", "Fehler bei Datenbank-Konvertierung, ursprüngliche Daten wurden wiederhergestellt!"), Globals.apptext, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            bOk = false;
                            break;
                        }
                    }
                    sr.Close();
                }
                if (bOk)
                    MessageBox.Show(Globals.theApp.GetKonfigString("Allgemein", "Datenbank erfolgreich konvertiert."), Globals.apptext, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                File.Delete(Globals.konvertierung);
            }


            // Header data is reset again after the optional conversion, and the configuration is
            // then applied by InitKonfig.
            dsKopfdaten.Reset(null);

            InitKonfig();

            bGpsDetected = false;
            // GPS initialization is skipped only when iGPS equals 3.
            if (Globals.theApp.iGPS != 3)
                InitGps();

            // Each keyboard gets x, y, width, height and a key layout. The last argument is an
            // already built keyboard. That is why keyb_empty, keyb_ziffern and keyb_rundgem are
            // built first: the later keyboards pass them in. The longer constructor also takes
            // text arrays, a text box name and two integers.
            Keyboards.keyb_empty = new ClassKeyboard(this, 0, 560, 1024, 40, Keyboards.empty_keys_quer, null);
            Keyboards.keyb_ziffern = new ClassKeyboard(this, 684, 230, 340, 330, Keyboards.ziffern_keys_quer, Keyboards.keyb_empty);
            Keyboards.keyb_rundgem = new ClassKeyboard(this, 0, 230, 684, 55, Keyboards.rundgem_keys_quer, Keyboards.keyb_ziffern);
            Keyboards.keyb_rund = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rund_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundvorbel = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundentr = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundschaden = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundnutz = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundetc = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundetc_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundha = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundhs = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundgkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundstkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundnf = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcNF, Globals.iNF, "tbNF", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundlos = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundpolter = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundfrei1 = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcFrei1_Lang, Globals.tcFrei1, "tbFrei1", 5, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundfrei2 = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcFrei2_Lang, Globals.tcFrei2, "tbFrei2", 5, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_rundfrei3 = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcFrei3_Lang, Globals.tcFrei3, "tbFrei3", 5, 4, Keyboards.keyb_rundgem);

            // The layered, mantle and pre-entry groups reuse the same layouts and text arrays as
            // the round group. They differ only in which Keyboards field holds them.
            Keyboards.keyb_schicht = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rund_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtvorbel = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtentr = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtschaden = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtnutz = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtetc = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundetc_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtha = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichths = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtgkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtstkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtlos = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_schichtpolter = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Keyboards.keyb_rundgem);

            Keyboards.keyb_mantel = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rund_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelvorbel = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundvorbel_keys_quer, Globals.tcVORBEL, Globals.iVORBEL, "tbVORBEL_N", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelentr = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelschaden = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelnutz = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcNutz_Lang, Globals.tcNutz, "tbNutz", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_manteletc = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundetc_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelha = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelhs = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelgkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelstkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantellos = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_mantelpolter = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Keyboards.keyb_rundgem);

            // The height keyboard sits on the left half and is linked to keyb_ziffern instead of
            // keyb_rundgem.
            Keyboards.keyb_hoehe = new ClassKeyboard(this, 0, 230, 342, 330, Keyboards.hoehe_keys_quer, Keyboards.keyb_ziffern);

            Keyboards.keyb_vorbel = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rund_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelentr = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundentr_keys_quer, Globals.tcENTR_Lang, Globals.tcENTR, "tbENTR", 5, 1, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelschaden = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcKal_Lang, Globals.tcKal, "tbKal", 5, 3, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbeletc = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundetc_keys_quer, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelha = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHA, Globals.tcHA, "tbHA", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelhs = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcHS_KB, Globals.tcHS_KB, "tbHS", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelgkl = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcGKL_KB, Globals.tcGKL_KB, "tbGKL", 15, 4, Keyboards.keyb_rundgem);
			// The two STKL keyboards share one layout and text arrays but target different text
			// boxes.
			Keyboards.keyb_vorbelstkl1 = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_VON", 15, 4, Keyboards.keyb_rundgem);
			Keyboards.keyb_vorbelstkl2 = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundha_keys_quer, Globals.tcSTKL_KB, Globals.tcSTKL_KB, "tbSTKL_BIS", 15, 4, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbellos = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcLOS, Globals.iLOS, "tbLOS", 5, 2, Keyboards.keyb_rundgem);
            Keyboards.keyb_vorbelpolter = new ClassKeyboard(this, 0, 285, 684, 275, Keyboards.rundschaden_keys_quer, Globals.tcPOLTER, Globals.iPOLTER, "tbPOLTER", 5, 2, Keyboards.keyb_rundgem);

			Globals.WriteLog("KonfigKeyb");
			// iFixHeight is the empty keyboard's height minus 40, read after KonfigKeyboard has
			// run. At height 40 the offset is 0 and the keyboards below start at y 280 or 534. At
			// height 60 they move up by 20.
			KonfigKeyboard();
			Globals.WriteLog("KonfigKeyb finish");
			Globals.iFixHeight = Keyboards.keyb_empty.Height - 40;

            // Landscape keyboards are 1024 wide and start at y 280. Portrait ones are 600 wide,
            // 450 tall and start at y 534, each shifted up by iFixHeight.
            if (orientation == Orientation.quer)
            {
                Keyboards.keyb_alpha = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.alpha_keys_quer, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.auswahl_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 5, 10, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl10 = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.auswahl10_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 10, 10, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl20 = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.auswahl20_keys_quer, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 20, 10, Keyboards.keyb_empty);
                Keyboards.keyb_hnrset = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.auswahl_keys_quer, Globals.tcHNRSET_Lang, Globals.tcHNRSET, "tbHNRSET", 5, 1, Keyboards.keyb_empty);
                Keyboards.keyb_poltergruppe = new ClassKeyboard(this, 0, 280 - Globals.iFixHeight, 1024, 280, Keyboards.auswahl_keys_quer, Globals.tcGRUPPE, Globals.tcGRUPPE, "tbGRUPPE", 5, 1, Keyboards.keyb_empty);
            }
            else
            {
                // 0.5859375 equals 600 divided by 1024, so the alpha keys are scaled in place from
                // landscape width to portrait width. Example: Left 512 becomes 300, and Width 100
                // becomes 58.59, rounded to 59.
                for (int i = 0; i < Keyboards.alpha_keys_hoch.Length; i++)
                {
                    Keyboards.alpha_keys_hoch[i].Left = (int)Math.Round((Keyboards.alpha_keys_hoch[i].Left * 0.5859375));
                    Keyboards.alpha_keys_hoch[i].Width = (int)Math.Round((Keyboards.alpha_keys_hoch[i].Width * 0.5859375));
                }
                Keyboards.keyb_alpha = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.alpha_keys_hoch, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.auswahl_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 5, 10, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl10 = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.auswahl10_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 10, 10, Keyboards.keyb_empty);
                Keyboards.keyb_auswahl20 = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.auswahl20_keys_hoch, Globals.tcAUSWAHL_Lang, Globals.tcAUSWAHL, "tbLISTE1", 20, 10, Keyboards.keyb_empty);
                Keyboards.keyb_hnrset = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.auswahl_keys_hoch, Globals.tcHNRSET_Lang, Globals.tcHNRSET, "tbHNRSET", 5, 1, Keyboards.keyb_empty);
                Keyboards.keyb_poltergruppe = new ClassKeyboard(this, 0, 534 - Globals.iFixHeight, 600, 450, Keyboards.auswahl_keys_hoch, Globals.tcGRUPPE, Globals.tcGRUPPE, "tbGRUPPE", 5, 1, Keyboards.keyb_empty);
            }

            // The numeric keyboard is rebuilt with the iFixHeight offset and stored in
            // keyb_ziffern.
            Keyboards.keyb_ziffern = new ClassKeyboard(this, 684, 230 - Globals.iFixHeight, 340, 330, Keyboards.ziffern_keys_quer, Keyboards.keyb_empty);

            formInit.lbProgress.Text = Globals.theApp.GetKonfigString("Allgemein", "Initialisierung...");
            // The maximum of 10 matches the ten forms created below, each followed by one Inc
            // call.
            formInit.progressBar1.Maximum = 10;
            formInit.progressBar1.Value = 0;

            formSelFile = new FormSelFile(this, 0);
            formInit.Inc();
            formSelLos = new FormSelLos(this, 0);
            formInit.Inc();
            formKopf = new FormKopf(this, 0);
            formInit.Inc();
            formPolter = new FormPolter(this, 0);
            formInit.Inc();
            formNf = new FormNf(this, 0);
            formInit.Inc();
            formHolz = new FormHolz(this, 0);
            formInit.Inc();
            formVorbel = new FormVorbel(this, 0);
            formInit.Inc();
            formGeoViewer = new FormGeoViewer(this, 0);
            formInit.Inc();
            formStklVerteilung = new FormStklVerteilung(this, 0);
            formInit.Inc();
            formFoto = new FormFoto(this, 0);
            formInit.Inc();

            Globals.WriteLog("KonfigKopf");
            KonfigKopf();
            formInit.lbProgress.Text = Globals.theApp.GetKonfigString("Allgemein", "Prüfe Datensicherungen...");
            Application.DoEvents();

            // Waits up to 30 one-second steps for the move task. If it is still running after
            // that, the flag is cleared, the error flag is set and the thread is aborted. The
            // error message names backuppath.
            if (IsVerschiebeTastAktiv)
            {
                for (int i = 0; i < 30; i++) // max 30 sec warten
                {
                    Thread.Sleep(1000);
                    if (!IsVerschiebeTastAktiv)
                        break;
                }
                if (IsVerschiebeTastAktiv)
                {
                    IsVerschiebeTastAktiv = false;
                    IsVerschiebeTastAktivError = true;
                    thread.Abort();
                }
            }
            if (IsVerschiebeTastAktivError)
            {
				ShowWaitCursor(false);
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Zugriff auf Verzeichnis 'xxx' nicht möglich!").Replace("xxx", Globals.backuppath));
				ShowWaitCursor(true);
			}
			// Exceptions from CheckBackup are ignored so that startup always continues.
			try
            {
                CheckBackup();
            }
            catch
            {
            }

            // Given the device check above, the hook is installed only on the PDA_480800 device.
            // With PassOnKeys false, detected keys go to OnKeyDetected. The PDA_800480 device uses
            // programmable keys instead.
            if (MOBILEDEVICE != _mobiledevices.PDA_800480)
            {
                m_keyHook = new OpenNETCF.Windows.Forms.KeyboardHook();
                m_keyHook.KeyDetected += new OpenNETCF.Windows.Forms.KeyHookEventHandler(OnKeyDetected);
                m_keyHook.PassOnKeys = false;
                m_keyHook.Enabled = true;
            }
			if (MOBILEDEVICE == _mobiledevices.PDA_800480)
                SetProgrammableKeys(true);

            // The map viewer assembly must have minor version 0 and build 1 or higher. Example:
            // 1.0.3 is accepted, while 1.0.0 and 1.1.0 are rejected with a message, and startup
            // then goes on without the map viewer.
            if (bGeoViewer)
            {
                int Minor, Build;
                Minor = typeof(GeoViewer.GeoViewerControl).Assembly.GetName().Version.Minor;
                Build = typeof(GeoViewer.GeoViewerControl).Assembly.GetName().Version.Build;
                if (Minor != 0 || Build < 1)
                {
                    bGeoViewer = false;
					ShowWaitCursor(false);
                    ShowMessageOk("Falsche Version von 'GeoViewer.dll' gefunden!");
                }
                else
                {
                    formInit.lbProgress.Text = "GeoViewer wird gestartet...";
                    formInit.progressBar1.Maximum = 100;
                    formInit.progressBar1.Value = 30;
                    Application.DoEvents();
                    try
                    {
                        // An old status.txt is removed. Failures are ignored, and File.Delete does
                        // not throw when the file is absent.
                        System.IO.File.Delete(Globals.programpath + "\\status.txt");
                    }
                    catch
                    {
                    }
                    // The map timer ticks every 5 seconds. It is enabled only when InitMaps
                    // succeeds, and the method then returns true with iGisCount at 0. If InitMaps
                    // fails, bGeoViewer is cleared and the plain timer below is used.
                    timerGis = new System.Windows.Forms.Timer();
                    timerGis.Tick += new System.EventHandler(this.timerGis_Tick);
                    timerGis.Interval = 5000;

                    IniParser geoparser = new IniParser(Globals.geoviewerini);
                    // A value of 1 for Erstinitialisierung in the map INI file's Matrix section
                    // changes the progress text and restarts the bar at 0.
                    Globals.iErstinitialisierung = Globals.theApp.ConvertToInt(geoparser.GetValue("Matrix", "Erstinitialisierung"));

                    if (Globals.theApp.formGeoViewer.InitMaps())
                    {
                        if (Globals.iErstinitialisierung == 1)
                        {
                            formInit.lbProgress.Text = "GeoViewer Erstinitialisierung läuft...";
                            formInit.progressBar1.Value = 0;
                        }
                        timerGis.Enabled = true;
                        iGisCount = 0;
                        return true;
                    }
                    bGeoViewer = false;
                }

            }

            // Without the map viewer, a 100 ms timer is enabled instead. Exactly one of the two
            // timers is started before the method returns true.
            timerNoGis = new System.Windows.Forms.Timer();
            timerNoGis.Tick += new System.EventHandler(this.timerNoGis_Tick);
            timerNoGis.Interval = 100;
            timerNoGis.Enabled = true;

            return true;

        }





    }

}
