/*
 * Declares the controls and per-instance state of the wood data entry form. The text boxes and
 * labels are bound to dataset fields in the constructor of the other part of the class. The
 * keyboard buttons and timers are also declared here, along with record offsets, colours, enable
 * flags and the preview grids that InitDialog, OnButtonEnde and SetHsEinheit read and reset.
 * Dispose releases the component container before the base form.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using Sense;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;


namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
		#region Dialogelemente
		/// <summary>
		/// Container for designer-created components; Dispose releases it only when disposing is
		/// true and it was created.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public MyLabel lbLANG;
		private TextBoxDb tbLANG;
		public MyLabel lbDM;
		private TextBoxFi tbDM;
		private TextBoxDb tbSTUECK;
		public MyLabel lbENTR;
		private TextBoxDb tbENTR;
		private TextBoxDb tbRiAb;
		private TextBoxDb tbRiAbArt;
		public MyLabel lbKLST_A;
		private TextBoxDb tbKLST_A;
		public MyLabel lbHA;
		private TextBoxDb tbHA;
		public MyLabel lbHS;
		private TextBoxDb tbHS;
		public MyLabel lbGKL;
		private TextBoxDb tbGKL;
		public MyLabel lbSTKL;
		private TextBoxDb tbSTKL;
		public MyLabel lbFM;
		private TextBoxDb tbFM;
		public MyLabel lbLOS;
		/// <summary>
		/// One of the few entry boxes left public, like tbPOLTER, tbKal, tbNutz, tbWaldort and
		/// tbFrei1 to tbFrei3, so code outside this class can reach them.
		/// </summary>
		public TextBoxDb tbLOS;
		public MyLabel lbKal;
		public TextBoxDb tbKal;
		public MyLabel lbNutz;
		public TextBoxDb tbNutz;
		private TextBoxDb tbBem_Flag;
		public MyLabel lbHNr;
		private TextBoxDb tbHNr;
		public MyLabel lbPOLTER;
		public TextBoxDb tbPOLTER;
		public MyLabel lbNF;
		private TextBoxDb tbNF;
		public MyLabel lbBemerk;
		private TextBoxDb tbBemerk;
		public MyLabel lbPreis;
		private TextBoxDb tbPreis;
		public MyLabel lbFrei2;
		public TextBoxDb tbFrei2;
		public MyLabel lbFrei1;
		public TextBoxDb tbFrei1;
		public MyLabel lbFrei3;
		public TextBoxDb tbFrei3;
		private ButtonKeyb btEval;
		private ButtonKeyb btListenSumme;
		private ButtonKeyb btLosSumme;
		private ButtonKeyb btPolterSumme;
		public MyLabel lbSTUECK;
		public MyLabel lbRM;
		private TextBoxDb tbRM;
		public MyLabel lbUFakt;
		private TextBoxDb tbUFakt;
		public MyLabel lbAHL;
		private TextBoxDb tbAHL;
		private ButtonKeyb btEtc;
		private ButtonKeyb btVorbel;
		private ButtonKeyb btWoWahl;
		private ButtonKeyb btLoeschen;
		private ButtonKeyb btAnfang;
		private ButtonKeyb btEnde;
		private ButtonKeyb btTastatur;
		private System.Windows.Forms.Timer timerHNr;
		private System.Windows.Forms.Timer timerLos;
		private System.Windows.Forms.Timer timerPolter;
		private System.Windows.Forms.Timer timerNf;
		public System.Windows.Forms.Timer timer2;
		private TextBoxDb tbLONGITUDE;
		private TextBoxDb tbLATITUDE;
		public MyLabel lbLONGITUDE;
		public MyLabel lbLATITUDE;
		private TextBoxDb tbVORBEL_N;
		private ButtonKeyb btKopieren;
		private ButtonKeyb btAuto;
		private ButtonKeyb btModell;
		private ButtonKeyb btModellDel;
		public MyLabel lbWaldort;
		public TextBoxDb tbWaldort;
		private TextBoxDb tbKluppe;
		private ButtonKeyb btWaldort;
		private ButtonKeyb btWoNeu;
		private ButtonKeyb btLosPlus;
		private ButtonKeyb btPolterPlus;
		private ButtonKeyb btPolterMinus;
		private ButtonKeyb btListenkopf1;
		private ButtonKeyb btVorbelegUeber;
		private ButtonKeyb btKlst;
		public MyLabel lbRiAb;
		public MyLabel lbRiAbArt;
		private ButtonKeyb btRundholz;
		private ButtonKeyb btSchichtholz;
		private ButtonKeyb btMantelNeu;
		private ButtonKeyb btMantelUeber;
		private ButtonKeyb btHoehenUeber;
		private ButtonKeyb btHoehenNeu;
		private ButtonKeyb btListenkopf2;
		private ButtonKeyb btListenkopf3;
		private ButtonKeyb btListenkopf4;
		private ButtonKeyb btListenkopf5;
		private ButtonKeyb btListenkopf6;
		private ButtonKeyb btHnrEinAus;
		private ButtonKeyb btKluppeEinAus;
		private ButtonKeyb btKluppeEin;
		private ButtonKeyb btKluppeAus;
		public MyLabel lbRiAbzoKomma;
		private TextBoxDb tbRiAbzoKomma;
		private ButtonKeyb btSuchen;
		public MyLabel lbSuchen;
		private ButtonKeyb btUmbuchung;
		private ButtonKeyb btUebersicht;
		public MyLabel lbZehner;
		private ButtonKeyb btAutoEin;
		private ButtonKeyb btAutoAus;
		private ButtonKeyb btHnrAus;
		private ButtonKeyb btHnrEin;
		private ButtonKeyb btFavoriten;
		public MyLabel lbFavoriten;
		private TextBoxDb tbHA_Fav;
		private TextBoxDb tbHS_Fav;
		private TextBoxDb tbGKL_Fav;
		private TextBoxDb tbFav;
		private System.Windows.Forms.Timer timerGps;
		private ButtonKeyb btLosUeber;
		private ButtonKeyb btPolterUeber;
		private ButtonKeyb btNfUeber;
		private ButtonKeyb btFavHaDel;
		private ButtonKeyb btFavHsDel;
		private ButtonKeyb btFavGklDel;
		private ButtonKeyb btDatensicherung;
		private ButtonKeyb bt10er;
		#endregion

		#region zusätzliche Datenbankfelder
		/// <summary>
		/// Extra record values kept beside the dataset fields; OnButtonEnde sets m_bType, m_bGruppe
		/// and m_bSchaetz back to 0 before each new entry.
		/// </summary>
		private long m_HA_Offset;
		private long m_HS_Offset;
		private byte m_bType;
		private byte m_bGruppe;
		/// <summary>
		/// Set by InitDialog: true only if some Vorbel record of the current file and type has
		/// MODELL equal to 1.
		/// </summary>
		private bool m_bVorbModell;
		/// <summary>
		/// One-based position of the last Vorbel record with MODELL 1; keeps its old value when
		/// m_bVorbModell is false.
		/// </summary>
		private int m_iVorbModell;
		private int m_STKL_P_Offset;
		private int m_STKL_H_Offset;
		private int m_ENTR_Offset;
		private byte m_bSchaetz;
		#endregion

		#region Klassenvariablen
		private bool bKlst = false;
		private bool bKlstManu = false;
		/// <summary>
		/// Search mode flag; InitDialog clears it together with hiding lbSuchen and lbZehner.
		/// </summary>
		public bool bSuche = false;
		/// <summary>
		/// Favourites mode flag; InitDialog clears it and hides lbFavoriten.
		/// </summary>
		public bool bFavoriten = false;
		/// <summary>
		/// Wood type of this form instance; InitDialog sets keyboards and header text only for 1
		/// and 2, so the default -1 leaves them unchanged.
		/// </summary>
		public int idType = -1;
        #endregion

		#region Farben für Dialogelemente
		/// <summary>
		/// Background and text colours per field group, all starting at white on black.
		/// </summary>
		private Color backHnr = Color.White;
		private Color backFm = Color.White;
		private Color backDm = Color.White;
		private Color backStkl = Color.White;
		private Color backGkl = Color.White;
		private Color backRiAb = Color.White;
		private Color foreHnr = Color.Black;
		private Color foreFm = Color.Black;
		private Color foreDm = Color.Black;
		private Color foreStkl = Color.Black;
		private Color foreGkl = Color.Black;
		private Color foreRiAb = Color.Black;
		#endregion

		#region Felder nicht klickbar

		/// <summary>
		/// Per-field enable switches, all starting true.
		/// </summary>
		private bool bStklEnabled = true;
		private bool bStueckEnabled = true;
		private bool bGklEnabled = true;
		private bool bRiAbEnabled = true;
		#endregion

		#region Für Umschalten von Modus
		/// <summary>
		/// Set to true by OnButtonEnde right before SetDatBuf, marking the first buffer fill after
		/// a reposition.
		/// </summary>
		private bool bFirstSetDatBuf = true;
		#endregion

		/// <summary>
		/// Preview grids; InitDialog and OnButtonEnde blank every row, and SetHsEinheit indexes
		/// them in the order of the XML rows whose Grid value is above 0.
		/// </summary>
		private MyGrid[] gridPrev;
		private string[] gridlines;

		/// <summary>
		/// True when the list header field LISTE5 equals "ZDM", otherwise false; recomputed on each
		/// full InitDialog.
		/// </summary>
		private bool bZopf = false;
		/// <summary>
		/// Reset to 0 on every full InitDialog.
		/// </summary>
		private int iCounter = 0;
		private TextBoxDb field_before_gps = null;
		private bool bGpsEingabe = false;
		/// <summary>
		/// Dataset position restored when the form is reopened from formEvalDisp.
		/// </summary>
		private int iSummeIndex = 0;
		/// <summary>
		/// When false, InitDialog empties the header text instead of showing the wood type name.
		/// </summary>
		private bool bShowHeader = false;
		/// <summary>
		/// When true, InitDialog appends the LISTE value of the header data in parentheses.
		/// </summary>
		private bool bShowListenname = false;

		/// <summary>
		/// XML node whose Zeile children describe the input rows; SetHsEinheit needs it set before
		/// it is called.
		/// </summary>
		public XmlNode node_rundholz_eingabezeilen = null;

		/// <summary>
		/// Override Dispose to cleanup the component list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not when called from a
			// finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}
	}
}
