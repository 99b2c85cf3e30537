using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using OpenNETCF.Windows.Forms;
using Sense;
using Resco.Controls.OutlookControls;




namespace Rundholz
{
	public partial class App : Sense.ClassDbAppBase
	{
        /// <summary>
        /// Returns false when Windows refuses to switch the foreground window, so callers cannot
        /// rely on focus having moved.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Win32 ShowWindow command values; they must stay equal to the user32 constants, since
        /// they are passed straight through to ShowWindowAsync.
        /// </summary>
        public const int SW_RESTORE = 9;
        public const int SW_MINIMIZE = 6;

        /// <summary>
        /// Only posts the show state to the window's thread and does not wait, so a window that
        /// hangs cannot block this caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        // Form1 (Start) fuer Loeschmeldungen
        public FormInit formInit;
        private KeyboardHook m_keyHook;
        private bool m_bTab;
        //Timer
        #region Timer für GPS

        public System.Threading.Thread thread;
        private int iGisCount;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so their handlers can touch the forms
        /// without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timerGis;
        private System.Windows.Forms.Timer timerNoGis;

        #endregion
        // globale Variable
        public bool bGpsDetected;       // Flag, ob der Tangene vorgeschaltet ist
        public bool bBenutzerfuerung;   //Angemeldeter User
        public bool bIsBenutzerfuerung; //Rolle "Benutzerführung" aktiv
        public bool bVersionChange;     //Flag setzen wenn die neue Version geladen wird
        // globale Datasets
        public KonfigAllgemeinDataset dsKonfigAllgemein;
        public EinstellungenDataset dsEinstellungen;
        //Datasets für die xml-Dateien
        public KopfdatenDataset dsKopfdaten;
        public LosdatenDataset dsLosdaten;
        public WaldortdatenDataset dsWaldortdaten;
        public PolterdatenDataset dsPolterdaten;
        public NummernfolgenDataset dsNFdaten;
        public VorbeldatenDataset dsVorbeldaten;
        public HolzdatenDataset dsHolzdaten;
        public ManteldatenDataset dsManteldaten;
        public HoehedatenDataset dsHoehedaten;
        public SektionsdatenDataset dsSektionsdaten;
        public PreisdatenDataset dsPreisdaten;
        public GeoobjekteDataset dsGeoobjekte;



        //Public Felder zum speichern der Basics
        public int StellenLos;
        public int StellenPolter;
        public DateTime dtBuildDate;

        // Globale Forms
        public FormMain formMain;
        public FormFoto formFoto;
        public FormSysinfo formSysinfo;
        public FormSelFile formSelFile;

        //ID-Felder
        public int id_Kopf;
        /// <summary>
        /// Nullable ids keep "not set" (null) apart from 0, so readers must check HasValue before
        /// using the value.
        /// </summary>
        public long? id_Los;
        public long? iModell;
        public long? id_Polter;
        public long? id_Nummernfolge;
        public long? id_Waldort;
        public long? id_Vorbel;
        public long? id_Mantel;
        public long? id_Hoehen;
        public int WOWahl;

        // Forms für die FormMain
        public FormKopf formKopf;
        public FormSelLos formSelLos;
        /// <summary>
        /// All four fields are nullable and start as null until a value is assigned.
        /// </summary>
        public long? lPolter, lLos, lHolznummer, lHnrOn;
        public FormHolz formHolz;
        public FormSelMantel formSelMantel;
        public FormMantel formMantel;
        public FormMantelBer formMantelBer;
        public FormSelHoehe formSelHoehe;
        public FormHoehe formHoehe;
        public FormHoeheBer formHoeheBer;
        public FormStklVerteilung formStklVerteilung;
        public FormEvalDisp formEvalDisp;
        public FormUebersicht formUebersicht;
        public FormSelVorbel formSelVorbel;
        public FormSelPolter formSelPolter;
        public FormSelNf formSelNf;
        public FormPolter formPolter;
        public FormNf formNf;
        public FormSelWaldort formSelWaldort;
        public FormWaldort formWaldort;
        public FormVorbel formVorbel;
        //Forms für Einstellungen
        public FormEinstellungen formEinstellungen;
        public FormFmenu formFmenu;
        public FormAusdrMenu formAusdrMenu;
        public FormPreise formPreise;
        public FormKontakte formKontakte;
        public FormGeoViewer formGeoViewer;
        //Bool für Backup beenden
        public bool bFind;
        public bool bUmbuch;
        public bool bShowClose;

        // Felder für Anruf WISLIS
        public string strLat;
        public string strLong;
        public string strOldLat;
        public string strOldLong;
        // Felder für die Json-Datei
        public int iFrageLos;

        public int iHGueteB;
        public int iDelSort;

        public int iDurchGP;
        public int iRundung;
        public int iAufnahmeliste;

        public int iFragePolter;
        public int iDurchP;
        public int iAnteil;
        public int iPolterAusdruck;

        public int iDoppelteHnr;
        public int iKoordinatenLos;
        public int iKoordinatenPolter;
        public int iFragePosition;
        //Auswertung
        public int iStichprobenumfang;
        public int iDmVon;
        public int iDmBis;
        public int iLgVon;
        public int iLgBis;
        public int iHoeheVon;
        public int iHoeheBis;
        public int iSV_stkl;
        public bool bAutoBackup;

        // Variable fur Fotoausgabe ASC oder BILD
        public bool bFotoOcx;

        // bei Windows 8 und neuer auf TRUE Kamera arbeitet anders, TRUE unter w8 andert sich der Dateiname nicht, FALSE ändert Dateinamen ab 
        public bool IsWindows8OrNewer;

        // Ausdruck Foto
        public int iFotoWidth, iFotoHeight;      // Grösse Foto
        
        // Konfig-Setting, ob der Button "Ausdruckmenu" angezeigt werden soll
        public bool bAusdruckAnzeigen = false;

        // BayWiS - Update
        public bool bBayWIS = false;
        /// <summary>
        /// Both flags start false, so the features stay off until they are set.
        /// </summary>
        public bool bGeoViewer = false; 
        public bool bBayWISOrig = false;
        public bool bGeoViewerOrig = false;
        // Variable für Kopfdaten - Anzeige Liste oder BS 1k
        public int iKopfFeldHoehe;         // 18 oder 25 Pixel pro Feld in Kopfdaten

        // Parameter aus XML-Datei, die ExeKy.xml
        public XmlNode node_kopfdaten_liste;
        public XmlNode node_kopfdaten_lose;
        public XmlNode node_kopfdaten_polter;
        public XmlNode node_kopfdaten_nummernfolgen;
        public XmlNode node_kopfdaten_waldorte;

        /// <summary>
        /// Starts false and is private to App.
        /// </summary>
        private bool bClosing;
		
        #region GPS
      
        public bool bGpsPortNotSet;
        /// <summary>
        /// Static, so these two flags are shared by every App instance rather than held per object.
        /// </summary>
        private static bool IsVerschiebeTastAktiv;
        private static bool IsVerschiebeTastAktivError;

        /// <summary>
        /// Null until assigned, so every access needs a null check.
        /// </summary>
        public GeoFramework.Gps.Nmea.NmeaInterpreter GpsDevice;
        public FormGps formGps;
        public int m_iZDM;
        #endregion GPS

    }
}
