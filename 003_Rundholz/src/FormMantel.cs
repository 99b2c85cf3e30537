/*
 * Drives a data-entry form that builds one record at a time in a shared dataset, filtered to the
 * current file, ID_TYPE 1, the current POLTER and, outside the polter-list mode, the current LOS.
 * The constructor binds each text box to a dataset field or to a locally created field, with its
 * keyboard, label and a trailing number. InitDialog looks at the previously shown form: it either
 * returns after a small update or reloads configuration, resets the datasets and ends with
 * OnButtonEnde. OnButtonEnde reads the last stored record, refreshes the preview and calls
 * SetDatBuf, which fills the buffer for the next record with defaults and a new UUID. The "KLUPPE"
 * configuration value switches a mode in which tbDM is tied to a hidden tbKluppe box and shown
 * red; SetKluppe applies that value and btKluppeEinAus_Click toggles it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Sense;
using ValidationType = Sense.ValidationType;

namespace Rundholz
{
	/// <summary>
	/// Summary description for FormMantel.
	/// </summary>
	public partial class FormMantel : Sense.FormDb
	{
		/// <summary>
		/// Compared against 4 in SetDatBuf, where it keeps STKL from being cleared, and set back to
		/// 0 by OnButtonEnde after each new buffer.
		/// </summary>
		byte			m_bGruppe;				// Gruppe der eingegebenen Güte
		bool			m_bVorbModell;			// flag ob Vorbelegung als neuer Datensatz existiert
		/// <summary>
		/// One-based position of the last Vorbel record whose MODELL is 1; SetDatBuf writes it into
		/// tbVORBEL_N before Calc("VORBEL_N_1").
		/// </summary>
		int				m_iVorbModell;			// iIndex des Datensatzes der Vorbelegung
		long			m_HA_Offset;			// Offset des HA zum Anzeigefeld
		int				m_ENTR_Offset;			// Offset des ENTR zum Anzeigefeld
		public	bool	m_bChanged;				// true wenn ein Feld eingegeben wurde
		/// <summary>
		/// These four values are taken from the first record that InitDialog finds after resetting
		/// the dataset; with no matching records they are reset to -1, -10 and empty strings.
		/// </summary>
		long?			m_lLos;					// letzte Losnummer
		long?			m_lWO;					// letzter WO für GPS
		string			m_csKal;				// letzte Kal_Nr für GPS
		string			m_csNutz;				// letzte Nutz_Nr für GPS
		string			m_csPolterLat;			// CSV Polter_Latitude
		string			m_csPolterLong;			// CSV Polter_Longitude
		public	bool			bSuche;				// true wenn in FIFO gesucht wird
		public	bool			bFavoriten;			// true wenn in Favoriten gesucht wird
		private Color	backStkl;
		private Color	backGkl;
		private Color	backRiAb;
		private Color	backDm;
		private Color	foreStkl;
		private Color	foreGkl;
		private Color	foreRiAb;
		private bool	bGklEnabled;			// true wenn GKL editierbar ist
		private bool	bRiAbEnabled;			// true wenn RiAb/RiAbArt editierbar ist
		/// <summary>
		/// Each grid's rows are blanked by giving them a fresh string array sized to that grid's
		/// column count, before ShowPrev fills them again.
		/// </summary>
		private MyGrid[] gridPrev;				// Preview Grid
		private string[] gridlines;
		private bool	bZopf;					//true wenn Zopfstärke in FM = Topstärke
		private	TextBoxDb	field_before_gps = null;	//Das Feld auf dem der Focus steht, wenn GPS anfängt die Eingabe zu übernehmen.
		private bool	bGpsEingabe = false;
		bool	bShowHeader;
		bool	bShowListenname;
		public XmlNode	node_rundholz_eingabezeilen = null;
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Sense.MyLabel lbBemerk;
		 private Sense.TextBoxDb tbBemerk;
		public Sense.MyLabel lbFrei2;
		 public Sense.TextBoxDb tbFrei2;
		public Sense.MyLabel lbFrei1;
		 public Sense.TextBoxDb tbFrei1;
		public Sense.MyLabel lbFrei3;
		 public Sense.TextBoxDb tbFrei3;
		public Sense.MyLabel lbPOLTER;
		 private Sense.TextBoxDb tbPOLTER;
		public Sense.MyLabel lbLOS;
		 private Sense.TextBoxDb tbLOS;
		public Sense.MyLabel lbFM;
		 private Sense.TextBoxDb tbFM;
		public Sense.MyLabel lbSTKL;
		 private Sense.TextBoxDb tbSTKL;
		public Sense.MyLabel lbGKL;
		 private Sense.TextBoxDb tbGKL;
		public Sense.MyLabel lbHS;
		 private Sense.TextBoxDb tbHS;
		public Sense.MyLabel lbHA;
		 private Sense.TextBoxDb tbHA;
		 private Sense.TextBoxDb tbRiAbArt;
		 private Sense.TextBoxDb tbRiAb;
		public Sense.MyLabel lbENTR;
		 private Sense.TextBoxDb tbENTR;
		public Sense.MyLabel lbSTUECK;
		 private Sense.TextBoxDb tbSTUECK;
		public Sense.MyLabel lbDM;
		 private Sense.TextBoxFi tbDM;
		public Sense.MyLabel lbLANG;
		 private Sense.TextBoxDb tbLANG;
		 private Sense.ButtonKeyb btVorbel;
		 private Sense.ButtonKeyb btEtc;
		 private Sense.ButtonKeyb btEval;
		 private Sense.ButtonKeyb btLosPlus;
		 private Sense.ButtonKeyb btPolterPlus;
		 private Sense.ButtonKeyb btPolterMinus;
		 private Sense.ButtonKeyb btWoWahl;
		 private Sense.ButtonKeyb btLoeschen;
		 private Sense.ButtonKeyb btHochrechnung;
		 private Sense.ButtonKeyb btEnde;
		 private Sense.ButtonKeyb btAnfang;
		 private Sense.ButtonKeyb btTastatur;
		public Sense.MyLabel lbWaldort;
		 private Sense.TextBoxDb tbWaldort;
		 private Sense.ButtonKeyb btVorbelegUeber;
		 private Sense.ButtonKeyb btListenkopf1;
		 private Sense.ButtonKeyb btWoNeu;
		 private Sense.ButtonKeyb btWaldort;
		
		 private Sense.TextBoxDb tbLONGITUDE;
		 private Sense.TextBoxDb tbLATITUDE;
		public Sense.MyLabel lbLONGITUDE;
		public Sense.MyLabel lbLATITUDE;
		public Sense.MyLabel lbRiAbArt;
		public Sense.MyLabel lbRiAb;
 private Sense.ButtonKeyb btHoehenUeber;
		 private Sense.ButtonKeyb btHoehenNeu;
 private Sense.ButtonKeyb btSchichtholz;
 private Sense.ButtonKeyb btRundholz;
 private Sense.TextBoxDb tbVORBEL_N;
 private Sense.ButtonKeyb btModellDel;
 private Sense.ButtonKeyb btModell;
 private Sense.ButtonKeyb btAuto;
  private Sense.ButtonKeyb btKopieren;
  private System.Windows.Forms.Timer timerLos;
  private System.Windows.Forms.Timer timerPolter;
  private Sense.ButtonKeyb btListenkopf6;
  private Sense.ButtonKeyb btListenkopf5;
  private Sense.ButtonKeyb btListenkopf4;
  private Sense.ButtonKeyb btListenkopf3;
   private Sense.ButtonKeyb btListenkopf2;
   public Sense.MyLabel lbNutz;
    private Sense.TextBoxDb tbNutz;
    public Sense.MyLabel lbKal;
     private Sense.TextBoxDb tbKal;
     public Sense.MyLabel lbRiAbzoKomma;
     private Sense.TextBoxDb tbRiAbzoKomma;
   public  Sense.MyLabel lbSuchen;
   private Sense.ButtonKeyb btUebersicht;
   private Sense.ButtonKeyb btSuchen;
   private Sense.ButtonKeyb btUmbuchung;
   private Sense.ButtonKeyb btAutoAus;
   private Sense.ButtonKeyb btAutoEin;
   private Sense.TextBoxDb tbFav;
   private Sense.TextBoxDb tbHS_Fav;
   private Sense.TextBoxDb tbHA_Fav;
   public  Sense.MyLabel lbFavoriten;
   private Sense.ButtonKeyb btFavoriten;
   private System.Windows.Forms.Timer timerGps;
   private Sense.ButtonKeyb btPolterUeber;
   private Sense.ButtonKeyb btLosUeber;

   private Sense.TextBoxDb tbGKL_Fav;
   private Sense.ButtonKeyb btFavGklDel;
   private Sense.ButtonKeyb btFavHsDel;
   private Sense.ButtonKeyb btFavHaDel;
   private Sense.ButtonKeyb btDatensicherung;
   private Sense.TextBoxDb tbKluppe;
   private Sense.ButtonKeyb btKluppeEinAus;
   private Sense.ButtonKeyb btKluppeEin;
   private Sense.ButtonKeyb btKluppeAus;
 
   

		#endregion
		
		/// <summary>
		/// Binds every input box once, while InitDialog does the per-visit work; CentralField,
		/// tbDM, is the box that gets focus after each step.
		/// </summary>
		public FormMantel(ClassAppBase app, int theme) : base(app, theme)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpWood;
			// Only the two overlay labels for search and favourites mode depend on orientation;
			// both start hidden in InitDialog.
			if (theApp.orientation == ClassAppBase.Orientation.hoch)
			{
				lbSuchen.Bounds = new Rectangle (362, 80, 300, 35);
				lbFavoriten.Bounds = new Rectangle (252, 80, 520, 35);
			}
			else
			{
				lbSuchen.Bounds = new Rectangle (150, 80, 300, 50);
				lbFavoriten.Bounds = new Rectangle (40, 80, 520, 50);
			}
			lbSuchen.Text = theApp.GetKonfigString("Holzdaten", "*** Suchen ***");
			
			Dataset = Globals.theApp.dsManteldaten;
			
			Keyboard = Keyboards.keyb_mantel;
			
			// The boxes from POLTER to LOS use the flag overload with keyboard bounds checking,
			// navigation and opening a keyboard on left click, and the last argument differs from
			// box to box; tbLANG, tbDM and tbFM get no special keyboard here.
			tbPOLTER.SetProperties( Dataset.Field("POLTER"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantelpolter, lbPOLTER, null, 1);
			
			tbHA.SetProperties( Dataset.Field("HA"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantelha, lbHA, null, 2);
			
			tbHS.SetProperties( Dataset.Field("HS"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantelhs, lbHS, null, 3);
			
			tbGKL.SetProperties( Dataset.Field("GKL"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantelgkl, lbGKL, null, 4);

			tbLANG.SetProperties( Dataset.Field("LANG"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				null, lbLANG, null, 5);
			
			tbDM.SetProperties( Dataset.Field("DM"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				null, lbDM, tbSTUECK, tbLANG, 6);
			
			tbSTKL.SetProperties( Dataset.Field("STKL"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantelstkl, lbSTKL, null, 7);
			
			tbFM.SetProperties( Dataset.Field("FM"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				null, lbFM, null, 8);
			
			tbLOS.SetProperties( Dataset.Field("LOS"), 
				TextBoxDb.EditModeFlags.KeyboardCheckBounds | 
				TextBoxDb.EditModeFlags.KeyboardNavigation |
				TextBoxDb.EditModeFlags.LeftClickOpensKeyboard,
				Keyboards.keyb_mantellos, lbLOS, null, 9);
			
			// These boxes use the overload whose second argument is a plain number rather than
			// EditModeFlags.
			tbKal.SetProperties( Dataset.Field("Kal"), 
				1,
				Keyboards.keyb_mantelschaden, lbKal, null, 1);
			
			tbNutz.SetProperties( Dataset.Field("Nutz"), 
				1,
				Keyboards.keyb_mantelnutz, lbNutz, null, 2);
			
			tbSTUECK.SetProperties( Dataset.Field("STUECK"), 
				1,
				null, lbSTUECK, null, 11);
			
			tbENTR.SetProperties( Dataset.Field("ENTR"), 
				1,
				Keyboards.keyb_mantelentr, lbENTR, null, 12);
			
			tbRiAb.SetProperties( Dataset.Field("RiAb"), 
				1,
				null, lbRiAb, null, 13);
			
			tbRiAbArt.SetProperties( Dataset.Field("RiAbArt"), 
				1,
				null, lbRiAbArt, null, 14);
			
			tbBemerk.SetProperties( Dataset.Field("Bemerk"), 
				2,
				Keyboards.keyb_alpha, lbBemerk, null, 18);
			
			tbFrei1.SetProperties( Dataset.Field("Frei1"),
				16,
				Keyboards.keyb_alpha,  lbFrei1, null, 20);
			
			tbFrei2.SetProperties( Dataset.Field("Frei2"), 
				16,
				Keyboards.keyb_alpha, lbFrei2, null, 21);
			
			tbFrei3.SetProperties( Dataset.Field("Frei3"), 
				16,
				Keyboards.keyb_alpha, lbFrei3, null, 22);

			tbLATITUDE.SetProperties( Dataset.Field("LATITUDE"),
				TextBoxDb.EditModeFlags.NotMandatory, 
				Keyboards.keyb_alpha,  lbLATITUDE, tbLONGITUDE, 0);
			
			tbLONGITUDE.SetProperties( Dataset.Field("LONGITUDE"),
				TextBoxDb.EditModeFlags.NotMandatory, 
				Keyboards.keyb_alpha,  lbLONGITUDE, null, 0);	
			
			// VORBEL_N, Waldort, Kluppe and RiAbzoKomma get newly created ClassDbField objects
			// rather than fields fetched from Dataset.
			ClassDbField	fVorbel_N		= new ClassDbField("VORBEL_N", ValidationType.TYPE_INTEGER, 1, 0, 0);
			tbVORBEL_N.SetProperties(fVorbel_N, TextBoxDb.EditModeFlags.NotMandatory, null, null, null, 0);	

			ClassDbField	fWaldort		= new ClassDbField("Waldort", ValidationType.TYPE_CHAR, 100, 0);
			tbWaldort.SetProperties(fWaldort, TextBoxDb.EditModeFlags.NotMandatory, null, lbWaldort, null, 0);	
			
			ClassDbField	fKluppe		= new ClassDbField("Kluppe", ValidationType.TYPE_CHAR, 100, 0);
			tbKluppe.SetProperties(fKluppe, TextBoxDb.EditModeFlags.NotClearable | TextBoxDb.EditModeFlags.NotMandatory, null, null, null, 0);	
			// Moves the Kluppe box out of the visible area; SetKluppe links it to tbDM as its
			// KluppeField when the mode is on.
			tbKluppe.Top = -1000;

			
			ClassDbField	fRiAbzoKomma		= new ClassDbField("RiAbzoKomma", ValidationType.TYPE_INTEGER, 2, 0, 0);
			tbRiAbzoKomma.SetProperties( fRiAbzoKomma, TextBoxDb.EditModeFlags.NotMandatory,
				null, lbRiAbzoKomma, null, 0);	
			
			// The read-only favourite boxes display values and are never edited; the HA, HS and
			// GKL ones are bound to the same dataset fields as tbHA, tbHS and tbGKL.
			tbFav.SetProperties( fRiAbzoKomma, TextBoxDb.EditModeFlags.ReadOnly, 
				null, null, null, 1);	

			tbHA_Fav.SetProperties( Dataset.Field("HA"), TextBoxDb.EditModeFlags.ReadOnly,
				null,  null, null, 2);	
			
			tbHS_Fav.SetProperties( Dataset.Field("HS"), TextBoxDb.EditModeFlags.ReadOnly,
				null,  null, null, 3);	
			
			tbGKL_Fav.SetProperties( Dataset.Field("GKL"), TextBoxDb.EditModeFlags.ReadOnly, 
				null, null, null, 4);	
			CentralField = tbDM;
		}

		/// <summary>
		/// The early returns keep the current buffer when coming back from the geo viewer, from
		/// formKopf when NewPolter accepts the polter, from a Waldort selection, or from the
		/// overview; any other arrival rebuilds keyboards and datasets and starts a new record
		/// through OnButtonEnde.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog ();
			bGpsEingabe=false;			
			// check whether we just came from formGeoViewer
			if (theApp.oldForm == Globals.theApp.formGeoViewer)
				return;

			// check whether we just came from formKopf
			if (theApp.oldForm == Globals.theApp.formKopf)
				if (NewPolter(Globals.theApp.lPolter))
				{
					// When NewPolter returns false the method falls through to the later checks
					// and, in the end, a full reset.
					return;
				}

			// check whether we just selected a Waldort
			if (theApp.oldForm == Globals.theApp.formSelWaldort || theApp.oldForm == Globals.theApp.formWaldort)
				if (Globals.theApp.id_Waldort >= -1)
				{
					// An id_Waldort of -1 still enters this branch but leaves WO_ID unchanged and
					// only refreshes the Waldort display; 0 or above is stored into WO_ID first.
					if (Globals.theApp.id_Waldort >= 0)
						Field("WO_ID").lVal = Globals.theApp.id_Waldort;
					SetWaldort();
					CentralField.Focus();
					return;
				}

			// check whether we just came from formUebersicht
			// if so, return back to grid and do not change anything
			if ((Hilf == 2) && (theApp.oldForm == Globals.theApp.formUebersicht))
			{
				// Hilf 2 from formUebersicht blanks and repaints the preview grids, then Read,
				// SetWaldort and ShowPrev rebuild them without starting a new record.
				for (int i=0;i<gridPrev.Length;i++)
				{
					for (int j=0;j<gridPrev[i].Rows.Count;j++)
					{
						gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
					}
					gridPrev[i].Refresh();
				}
				Read();
				SetWaldort();
				ShowPrev();
				CentralField.Focus();
				return;
			}

			// Konfig runs before the header is set because the header and list-name display depend
			// on bShowHeader and bShowListenname.
			Konfig();
			Page = 1; ShowPage();
			if (bShowHeader)
				lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Mantelvermessung");
			else
				lbHeader.Text = "";
			if (bShowListenname)
				lbHeader.Text += " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			// Each free field gets its own keyboard only when the matching tcFrei list holds
			// entries; a null or empty list falls back to the alphabetic keyboard.
			if ((Globals.tcFrei1 == null) || (Globals.tcFrei1.Length == 0))
				tbFrei1.Keyboard = Keyboards.keyb_alpha;
			else
				tbFrei1.Keyboard = Keyboards.keyb_rundfrei1;
			
			if ((Globals.tcFrei2 == null) || (Globals.tcFrei2.Length == 0))
				tbFrei2.Keyboard = Keyboards.keyb_alpha;
			else
				tbFrei2.Keyboard = Keyboards.keyb_rundfrei2;
			
			if ((Globals.tcFrei3 == null) || (Globals.tcFrei3.Length == 0))
				tbFrei3.Keyboard = Keyboards.keyb_alpha;
			else
				tbFrei3.Keyboard = Keyboards.keyb_rundfrei3;

			// Outside polter-list mode the filter adds LOS, so an lLos of -1 is first replaced by
			// m_lNextLos to get a real value into the filter.
			ClearFields();
			if (Globals.bPolterListe)
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter);
			else
			{
				if (Globals.theApp.lLos == -1)
					Globals.theApp.lLos =  Globals.theApp.m_lNextLos();
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			}
			
			// Remembers values of the first matching record; with no records the sentinels -1 and
			// -10 and empty strings are used instead.
			if (!Dataset.Eof)
			{
				m_csPolterLat  = Dataset.Load("LATITUDE").GetFormatedValue();
				m_csPolterLong = Dataset.Load("LONGITUDE").GetFormatedValue();
				m_lLos  = Dataset.Load("LOS").lVal;
				m_lWO   = Dataset.Load("WO_ID").lVal;
				m_csKal = Dataset.Load("Kal").GetFormatedValue();
				m_csNutz = Dataset.Load("Nutz").GetFormatedValue();
			}
			else
			{
				m_csPolterLat  = "";
				m_csPolterLong = "";
				m_lLos = -1;
				m_lWO  = -10;
				m_csKal = "";
				m_csNutz = "";
			}

			// These datasets are filtered to the same file before FillVorbel, FillLose and
			// FillPolter build their lists from them.
			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1");

			Globals.theApp.FillVorbel(2);
			Globals.theApp.FillLose();
			Globals.theApp.FillPolter();		// für automatische Vorbelegung
			
			// The loop does not stop at the first match, so with several MODELL records the last
			// one wins; for example a match at Index 2 gives m_iVorbModell 3.
			m_bVorbModell = false;
			Globals.theApp.dsVorbeldaten.MoveFirst();
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
				if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
				{
					m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					m_bVorbModell = true;
				}
				Globals.theApp.dsVorbeldaten.MoveNext();
			}

			// Copies every tcHS entry with iHS_Type 1 to the front of tcHS_Haupt and tcHS_KB and
			// blanks the other positions up to the tcHS length, never writing the last slot of
			// either; tcHS {A, B, C} with types {1, 0, 1} gives A, C, then blanks.
			int iHaupt = 0;
			int iKB = 0;
			for (int i=0;i<Globals.tcHS.Length; i++)
			{
				if (i < Globals.tcHS_Haupt.Length-1)
					Globals.tcHS_Haupt[i] = "   ";
				Globals.tcHS_KB[i] = "   ";
				if (Globals.iHS_Type[i] == 1)
				{
					if (iHaupt < Globals.tcHS_Haupt.Length-1)
					{
						Globals.tcHS_Haupt[iHaupt] = Globals.tcHS[i];
						iHaupt ++;
					}
					if (iKB < Globals.tcHS_KB.Length-1)
					{
						Globals.tcHS_KB[iKB] = Globals.tcHS[i];
						iKB ++;
					}
				}
			}
			// OnButtonEnde must come after the dataset resets and the Vorbel scan, because
			// SetDatBuf uses m_bVorbModell and the filtered Dataset.
			CentralField = tbDM;
			OnButtonEnde();
			// Once the new buffer holds a LOS, the polter list is narrowed to that LOS and
			// rebuilt.
			if (!Globals.bPolterListe && !Field("LOS").IsEmpty)
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
				Globals.theApp.FillPolter();
			}

			// Coming back from formSelMantel clears the changed flag after OnButtonEnde has set up
			// the new buffer.
			if (theApp.oldForm == Globals.theApp.formSelMantel)
				m_bChanged = false;

			// Keyboards are filled only now, after the lists built above, so the favourite,
			// main-list, auto and Kluppe keys show current data.
			Globals.theApp.FillFav(3, Keyboards.keyb_mantelfav, this);
			Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Keyboards.keyb_mantel, this);
			Globals.theApp.FillAutoVb(Keyboards.keyb_mantel, this);
			Globals.theApp.FillAutoVb(Keyboards.keyb_manteletc, this);
			Globals.theApp.FillKluppeEinAus(Keyboards.keyb_mantel, this);
			Globals.theApp.FillKluppeEinAus(Keyboards.keyb_manteletc, this);
			SetKluppe();
			bSuche = false;
			lbSuchen.Visible = false;
			bFavoriten = false;
			lbFavoriten.Visible = false;
			AutoNextPlane = true;
			// bZopf holds only when LISTE5 in the header data is exactly "ZDM" after spaces are
			// removed.
			if (Globals.theApp.dsKopfdaten.Load("LISTE5").GetNoSpacesValue()  == "ZDM")
				bZopf = true;
			else
				bZopf = false;
		}

		/// <summary>
		/// Starts a new record buffer: with no data yet it sets defaults, may take values from a
		/// selected ID_TYPE 3 record, and re-filters the dataset; every call then resets the
		/// measurement fields and runs Calc so derived values match.
		/// </summary>
		private void SetDatBuf()
		{
			if (Dataset.Bof)	// noch keine Daten vorhanden -> neuer Datensatz
			{
				ClearFields();
				// Defaults are the first ENTR list entry, RiAbArt "c" and no coordinates.
				tbENTR.SetValue(Globals.tcENTR[0]);
				tbRiAbArt.SetValue("c");
				Field("WO_ID").lVal = 0;
				Field("LATITUDE").strVal = null;
				Field("LONGITUDE").strVal = null;

				// Looks for the ID_TYPE 3 record whose Identity equals SEL_MV in the header data;
				// the loop stops at the first match.
				Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3");
				while (!Dataset.Eof)
				{
					if (Dataset.Identity == Globals.theApp.dsKopfdaten.Load("SEL_MV").lVal)
					{
						if (Globals.bPolterListe)
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Dataset.Load("POLTER").lVal);
						else
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Dataset.Load("POLTER").lVal + " AND LOS = " + Dataset.Load("LOS").lVal);
						// Reading the last record of that polter and LOS copies its values into
						// the buffer as the starting point, and LANG is then zeroed.
						Dataset.MoveLast();
						if (!Dataset.Eof)
							Dataset.Read();
						Dataset.Field("LANG").lVal = 0;
						break;
					}
					Dataset.MoveNext();
				}
				
				// When the polter box is locked outside polter-list mode, lPolter becomes one less
				// than the POLTER of the last record in the current LOS, or -1 if that LOS has
				// none.
				if (!Globals.bPolterListe && !tbPOLTER.Enabled)
				{
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND LOS = " + Globals.theApp.lLos);
					Dataset.MoveLast();
					if (Dataset.Eof)
					{
						Globals.theApp.lPolter = -1;
					}
					else
						Globals.theApp.lPolter = Dataset.Load("POLTER").lVal-1;
				}

				// Re-filters the dataset because the lookups above left it on other subsets; the
				// new record must be read and saved against the current polter and LOS.
				if (Globals.bPolterListe)
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter);
				else
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1" + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				

				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("ID_TYPE").lVal = 1;
				
				if (!Globals.bPolterListe && (Globals.theApp.lLos != -1))
					Field("LOS").lVal  = Globals.theApp.lLos;

				tbPOLTER.SetValue(Globals.theApp.lPolter);

				// The Waldort reference starts from LAST_WO in the header data and SetWaldort
				// shows it.
				Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
				SetWaldort();
			}
			
			// common Initialisations
			Field("DU_STAT").lVal  = 0;
			// These resets run for every new record, whether or not data already existed, so each
			// entry starts with DM and FM at 0 and STUECK at 1.
			tbDM.SetValue((long) 0);
			tbFM.SetValue((long) 0);
			tbSTUECK.SetValue((long) 1);
			tbRiAb.SetValue((long) 0);
			// Integer division by 100, so a RiAb of 250 would give 2.
			tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
			tbBemerk.SetValue("");
			Field("ABZUG_CM").lVal  = 0;
			Field("ABZUG_PER").lVal = 0;

			// Group 4 keeps the previous STKL; every other group starts with an empty STKL.
			if (m_bGruppe != 4)
				tbSTKL.SetValue("");

			ChangeHSGruppe();
			

			// Applying the model preset before Calc(null) lets the calculations include the preset
			// values.
			if (m_bVorbModell)		// optional: auto input of Vorbelegungs data
			{
				tbVORBEL_N.DbField.lVal = m_iVorbModell;
				Calc("VORBEL_N_1");
			}

			Calc(null);
			Calc("ENTR");

			// create UUID
			Field("UUID").strVal  = System.Guid.NewGuid().ToString();
			// In Kluppe mode an empty dataset gets the first main HS entry, and Calc("HS") updates
			// the dependent fields.
			if (Dataset.RecordCount == 0) // Kluppen-Modus: Erste Stärkeklasse vorbelegen
				if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1) 
				{
					tbHS.SetValue(Globals.tcHS_Haupt[0]);
					Calc("HS");
				}
			// Red on tbDM marks Kluppe mode; otherwise the colour stored in backDm is restored.
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1) 
				tbDM.BackColor = Color.Red;
			else
				tbDM.BackColor = backDm;
			Focus();
			CentralField.Focus();
		}

		/// <summary>
		/// Toggles the KLUPPE setting: 0 becomes 1 and any other value becomes 0, so a stored 2
		/// also turns the mode off.
		/// </summary>
		private void btKluppeEinAus_Click(object sender, System.EventArgs e)
		{
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) 
				Globals.theApp.WriteKonfig("KLUPPE", 1);
			else
				Globals.theApp.WriteKonfig("KLUPPE", 0);
			btEnter.Focus();
			CentralField.Focus();
			// Both keyboards are refilled so their Kluppe keys reflect the new setting before the
			// message and SetKluppe.
			Globals.theApp.FillKluppeEinAus(Keyboards.keyb_mantel, this);
			Globals.theApp.FillKluppeEinAus(Keyboards.keyb_manteletc, this);
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) 
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString ("Einstellungen", "Kluppen-Modus ausgeschaltet!"));
			else
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString ("Einstellungen", "Kluppen-Modus aktiviert!"));
			
			SetKluppe();
		}

		/// <summary>
		/// Applies the KLUPPE setting to tbDM; with the mode on, tbKluppe takes tbDM's page and
		/// starts empty so that no earlier input remains in it.
		/// </summary>
		private void SetKluppe()
		{
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) 
			{
				tbDM.KluppeAktiv = false;
			}
			else
			{
				tbDM.KluppeAktiv = true;
				tbDM.KluppeField = tbKluppe;
				tbKluppe.Page = tbDM.Page;
				tbKluppe.SetValue("");
			}
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1) 
				tbDM.BackColor = Color.Red;
			else
				tbDM.BackColor = backDm;
			CentralField.Focus();
		}

		/// <summary>
		/// Starts the next entry after the last stored record: blanks the previews, reads the last
		/// record, refreshes the preview and prepares a fresh buffer.
		/// </summary>
		private void OnButtonEnde()
		{
			for (int i=0;i<gridPrev.Length;i++)
			{
				for (int j=0;j<gridPrev[i].Rows.Count;j++)
				{
					gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
				}
			}
			// With records present, the last one is read so its values carry over, and the cursor
			// is then moved past it.
			if (!Dataset.Eof)
			{
				Dataset.MoveLast();
				Dataset.Read();
				Dataset.MoveNext();
			}
			ShowPrev();
			// SetDatBuf uses m_bGruppe from the previous entry, so resetting it to 0 must come
			// after this call; ChangeHSGruppe then runs again with the new group.
			SetDatBuf();
			m_bGruppe = 0;
			ChangeHSGruppe();
			FillEdit();
			SetWaldort();
			Focus();
			CentralField.Focus();
		}
	}
}
