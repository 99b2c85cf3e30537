/*
 * Edits the preset records in Globals.theApp.dsVorbeldaten for the current file and one ID_TYPE,
 * either 1 or 2, with a screen layout, preview grids and field checks that all come from an XML
 * configuration node. InitDialog takes the type and the record from the shared ids in
 * Globals.theApp. Konfig then builds the grids and places the text boxes, ShowPrev fills the grids
 * from the records before the cursor, and Read or SetDatBuf fills the fields. The HS, GKL and STKL
 * code lists in Globals are rebuilt here for the record's type and Holzsorte and pushed onto the
 * keyboards. SetWaldort keeps the Waldort display in step with WO_ID, and most buttons only set
 * shared ids before switching to another form that reads them back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Sense;
using System.Runtime.InteropServices;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	/// <summary>
	/// Form derived from FormDb whose Dataset is dsVorbeldaten and whose default Keyboard is
	/// keyb_vorbel, both assigned in the constructor.
	/// </summary>
	public class FormVorbel : FormDb
	{
		/// <summary>
		/// Index into Globals.iHS_Gruppe for the current HS value, set by ChangeDSType; a lookup
		/// miss of -1 is stored as 0 so the array index stays valid.
		/// </summary>
		long m_HS_Offset;
		/// <summary>
		/// Record type (1 or 2) that chooses EingabezeilenR or EingabezeilenS in Konfig and filters
		/// dsVorbeldaten by ID_TYPE; InitDialog sets it from a negative id_Vorbel or from the
		/// current record.
		/// </summary>
		public int idType;

		/// <summary>
		/// One read-only preview grid for each configured Zeile whose Grid value is greater than 0,
		/// in Zeile order; Konfig discards and recreates them on every call.
		/// </summary>
		MyGrid[] gridPrev;
		/// <summary>
		/// Gitter-Anzeige text of each grid, at the same index as gridPrev, read again when columns
		/// are added so column lines match the grid setting.
		/// </summary>
		string[] gridlines;
		/// <summary>
		/// Set by Konfig from Anzeige_Maskenname; InitDialog uses it to decide whether the header
		/// gets the configured title.
		/// </summary>
		bool bShowHeader;
		/// <summary>
		/// Set by Konfig from Anzeige_Listenname; when true InitDialog appends the list name from
		/// dsKopfdaten to the header.
		/// </summary>
		bool bShowListenname;

		/// <summary>
		/// First enabled text box in configured order, used as the focus target after every read,
		/// reset or delete; it is null until Konfig has run.
		/// </summary>
		TextBoxDb firstfield;
		/// <summary>
		/// Zeile definitions for the current idType; null when idType is neither 1 nor 2, and Test,
		/// MakePrevString and Konfig read it without a null check.
		/// </summary>
		System.Xml.XmlNode node_rundholz_eingabezeilen = null;

		// Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each MyLabel here is paired with the TextBoxDb of the same suffix; GetField maps
		/// configuration field names to these pairs.
		/// </summary>
		public MyLabel lbAHL;
		public MyLabel lbUFakt;
		public MyLabel lbRFakt;
		public MyLabel lbPreis;
		public MyLabel lbBemerk;
		public MyLabel lbPOLTER;
		public MyLabel lbKal;
		public MyLabel lbLOS;
		public MyLabel lbSTKL_VON;
		public MyLabel lbGKL;
		public MyLabel lbHS;
		public MyLabel lbHA;
		public MyLabel lbENTR;
		public MyLabel lbLANG;
		/// <summary>
		/// Keyboard keys refer to some of these buttons by control name, for example "btWaldort" in
		/// SetWaldort, "btLosUeber" and "btPolterUeber" in ShowPageEx, and "btLosPlus" and
		/// "btPolterPlus" in AfterSetKeyboard.
		/// </summary>
		private ButtonKeyb btWoNeu;
		private ButtonKeyb btWaldort;
		private ButtonKeyb btWoWahl;
		public MyLabel lbSTKL_BIS;
		public MyLabel lbWaldort;
		private ButtonKeyb btEtc;
		private ButtonKeyb btListenkopf6;
		private ButtonKeyb btListenkopf5;
		private ButtonKeyb btListenkopf4;
		private ButtonKeyb btListenkopf3;
		private ButtonKeyb btListenkopf2;
		private ButtonKeyb btHoehenUeber;
		private ButtonKeyb btHoehenNeu;
		private ButtonKeyb btMantelUeber;
		private ButtonKeyb btMantelNeu;
		private ButtonKeyb btSchichtholz;
		private ButtonKeyb btRundholz;
		private ButtonKeyb btVorbelegUeber;
		private ButtonKeyb btListenkopf1;
		public MyLabel lbNutz;
		private ButtonKeyb btEnde;
		private ButtonKeyb btAnfang;
		private ButtonKeyb btLoeschen;
		public TextBoxDb tbAHL;
		public TextBoxDb tbUFakt;
		public TextBoxDb tbRFakt;
		public TextBoxDb tbPreis;
		public TextBoxDb tbBemerk;
		public TextBoxDb tbPOLTER;
		public TextBoxDb tbKal;
		public TextBoxDb tbLOS;
		public TextBoxDb tbSTKL_VON;
		public TextBoxDb tbGKL;
		public TextBoxDb tbHS;
		public TextBoxDb tbHA;
		public TextBoxDb tbENTR;
		public TextBoxDb tbLANG;
		public TextBoxDb tbSTKL_BIS;
		public TextBoxDb tbWaldort;
		public TextBoxDb tbNutz;
		private ButtonKeyb btVorbelegRund;
		private ButtonKeyb btVorbelegSchicht;
		private ButtonKeyb btPolterUeber;
		private ButtonKeyb btLosUeber;
		private ButtonKeyb btLosPlus;
		private ButtonKeyb btPolterPlus;
		private ButtonKeyb btPolterMinus;

		#region Designer
		/// <summary>
		/// Binds each text box to the same-named field of dsVorbeldaten and to its label; some
		/// boxes also get their own keyboard, the others get null.
		/// </summary>
		public FormVorbel(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();

			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpDefault;

			Dataset = Globals.theApp.dsVorbeldaten;
			Keyboard = Keyboards.keyb_vorbel;

			tbHA.SetProperties(Dataset.Field("HA"),7,null,lbHA,null,2);
			tbHS.SetProperties(Dataset.Field("HS"),7,null,lbHS,null,3);
			tbGKL.SetProperties(Dataset.Field("GKL"),3,null,lbGKL,null,4);
			tbLANG.SetProperties(Dataset.Field("LANG"),1,null,lbLANG,null,5);
			tbUFakt.SetProperties(Dataset.Field("UFakt"),2,null,lbUFakt,null,6);
			tbRFakt.SetProperties(Dataset.Field("RFakt"),2,null,lbRFakt,null,6);
			tbSTKL_VON.SetProperties(Dataset.Field("STKL_VON"),6,Keyboards.keyb_vorbelstkl1,lbSTKL_VON,null,7);
			tbSTKL_BIS.SetProperties(Dataset.Field("STKL_BIS"),6,Keyboards.keyb_vorbelstkl2,lbSTKL_BIS,null,7);
			tbLOS.SetProperties(Dataset.Field("LOS"),7,null,lbLOS,null,9);
			tbPOLTER.SetProperties(Dataset.Field("POLTER"),5,null,lbPOLTER,null,10);
			tbENTR.SetProperties(Dataset.Field("ENTR"),7,Keyboards.keyb_vorbelentr,lbENTR,null,12);
			tbAHL.SetProperties(Dataset.Field("AHL"),2,null,lbAHL,null,13);
			tbKal.SetProperties(Dataset.Field("Kal"),7,Keyboards.keyb_vorbelschaden,lbKal,null,15);
			tbNutz.SetProperties(Dataset.Field("Nutz"),7,Keyboards.keyb_vorbelnutz,lbNutz,null,15);
			tbPreis.SetProperties(Dataset.Field("Preis"),7,null,lbPreis,null,18);
			tbBemerk.SetProperties(Dataset.Field("Bemerk"),7,Keyboards.keyb_alpha,lbBemerk,null,19);
			// Waldort is a standalone field outside the dataset, so tbWaldort only shows the text
			// SetWaldort writes; the stored link is the WO_ID field.
			ClassDbField field = new ClassDbField("Waldort",ValidationType.STRING,100,0);
			tbWaldort.SetProperties(field,32768u,null,lbWaldort,null,0);

			CentralField = null;
		}
		#endregion

		/// <summary>
		/// Either takes a short path after a Waldort selection, or fully reconfigures the form,
		/// reloads the datasets, positions the cursor and rebuilds the keyboard code lists.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();

			// An id_Waldort of -1 or more means only the Waldort link changes: a value of 0 or
			// more is copied into WO_ID and nothing is reloaded. SetWaldort always leaves
			// id_Waldort at -1, 0 or a record identity, so the full path runs only after a caller
			// sets it to -2, as btVorbelegRund_Click and btVorbelegSchicht_Click do.
			if ( (Globals.theApp.id_Waldort >= -1) && Globals.theApp.id_Waldort != null )
			{	//FormWaldort
				if ( Globals.theApp.id_Waldort >= 0 )
					Field("WO_ID").lVal = Globals.theApp.id_Waldort;
				SetWaldort();
				firstfield.Focus();
				return;
			}
			else if (Globals.theApp.id_Vorbel < 0 && Globals.theApp.id_Vorbel != null)
				idType = Math.Abs(Globals.theApp.ConvertToInt(Globals.theApp.id_Vorbel));
			else
				idType = Globals.theApp.ConvertToInt(Dataset.Load("ID_TYPE").lVal);

			// Must run before the header, ShowPage and ShowPrev, because it chooses the Zeile node
			// for idType and creates gridPrev.
			Konfig();

			if (bShowHeader)
				lbHeader.Text = Globals.theApp.GetKonfigString("Vorbeldaten","Vorbelegungen");
			else
				lbHeader.Text = "";

			// Adds the list name from dsKopfdaten in parentheses after whatever header text was
			// set just above, which may be empty.
			if (bShowListenname)
				lbHeader.Text = lbHeader.Text + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			
			// These three datasets are narrowed to the current file first, because FillLose,
			// FillPolter and the dsWaldortdaten scan in SetWaldort work on the filtered records.
			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.FillLose();
			Globals.theApp.FillPolter();

			// Reloads the presets for this file and type, so navigation only sees records of one
			// ID_TYPE.
			if (Globals.theApp.id_Vorbel < 0 && Globals.theApp.id_Vorbel != null)
				Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " +
					Math.Abs(Globals.theApp.ConvertToInt(Globals.theApp.id_Vorbel)));
			else
				Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " +
					Globals.theApp.ConvertToLong(Dataset.Load("ID_TYPE").lVal));

			// For a new record the cursor is moved past the last record so that Eof holds and
			// SetDatBuf builds an empty buffer below. Otherwise the loop looks for the record with
			// identity id_Vorbel and ends at Eof when none matches.
			if (Globals.theApp.id_Vorbel < 0 && Globals.theApp.id_Vorbel != null)
			{	
				if (!Dataset.Eof)
				{	
					Dataset.MoveLast();
					Dataset.MoveNext();
				}
			}
			else
			{	
				Dataset.MoveFirst();
				while (!Dataset.Eof)
				{	if (Dataset.Identity == Globals.theApp.id_Vorbel)
					{	Dataset.Read();
						break;
					}
					Dataset.MoveNext();
				}
			}

			// Pages are the bits 0x01, 0x02, 0x04 and 0x08, assigned from Anzeigeebene 1 to 4 in
			// Konfig; the form opens on the first one.
			Page = 0x01u;
			ShowPage();

			// Gives every preview row an empty string array as wide as its grid's columns before
			// ShowPrev writes the rows it can fill.
			for (int i = 0; i <gridPrev.Length; i++)
				for (int j = 0; j <gridPrev[i].Rows.Count; j++)
					gridPrev[i].Rows[j].StringData = new String[gridPrev[i].Columns.Count];

			ShowPrev();

			// At Eof a new blank record is prepared; otherwise the found record is loaded into the
			// fields.
			if (Dataset.Eof)
				SetDatBuf();
			else
				Read();
			
			// Copies the tcHS entries whose iHS_Type matches the record's ID_TYPE to the front of
			// tcHS_Haupt and tcHS_KB and blanks the other slots with three spaces. The last slot
			// of each array is never written by this copy. Example: tcHS = A, B, C with types 1,
			// 2, 1 and ID_TYPE 1 gives tcHS_KB = A, C, blank.
			int i_wd = 0;
			int i_kb = 0;
			for (int i = 0; i < Globals.tcHS.Length; i++)
			{	
				if(i < Globals.tcHS_Haupt.Length-1) // da evtl. feld "weitere"
				Globals.tcHS_Haupt[i] = "   ";
				Globals.tcHS_KB[i] = "   ";
				if (Globals.iHS_Type[i] == Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal))
				{
					if(i_wd < Globals.tcHS_Haupt.Length-1) // da evtl. feld "weitere"
					{
					Globals.tcHS_Haupt[i_wd] = Globals.tcHS[i];
					i_wd++;
					}
					if(i_kb < Globals.tcHS_KB.Length-1) // da evtl. feld "weitere"
					{
						Globals.tcHS_KB[i_kb] = Globals.tcHS[i];
						i_kb++;
					}
				}
			}

			// For type 1 records, the Nadel and Laub names of the SubSorten under every Holzsorte
			// whose Gruppe contains "Rund" are appended to tcHS_KB after the entries already
			// copied, skipping names that TextOffset already finds there.
			if (idType == 1 && Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null) 
			{
				System.Xml.XmlNodeList nl_Holzsorten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
				for (int i = 0; i < nl_Holzsorten.Count; i++) 
				{
					if (nl_Holzsorten[i].SelectSingleNode("Gruppe").InnerText.Contains("Rund") &&
						nl_Holzsorten[i].SelectSingleNode("SubSorten") != null &&
						nl_Holzsorten[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null) 
					{
						System.Xml.XmlNodeList nl_Subsorten = nl_Holzsorten[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
						for (int z = 0; z < nl_Subsorten.Count; z++) 
						{
							if (Globals.theApp.TextOffset(Globals.tcHS_KB, nl_Subsorten[z].SelectSingleNode("Nadel").InnerText) == -1)
							{
								Globals.tcHS_KB[i_kb] = nl_Subsorten[z].SelectSingleNode("Nadel").InnerText; i_kb++;
							}
							if (Globals.theApp.TextOffset(Globals.tcHS_KB, nl_Subsorten[z].SelectSingleNode("Laub").InnerText) == -1)
							{
								Globals.tcHS_KB[i_kb] = nl_Subsorten[z].SelectSingleNode("Laub").InnerText; i_kb++;
							}
						} // for (int z = 0; z < nl_Subsorten.Count; z++) 
					} // if
				} // for (int i = 0; i < nl_Holzsorten.Count; i++) 
			} // if (konfig-Holzsorte)

			// Same compaction for the STKL codes: the tcSTKL entries whose bSTKL_Gruppe equals
			// ID_TYPE move to the front of tcSTKL_KB, and the rest are blanked.
			i_kb = 0; // Stkl
			for (int i = 0; i < Globals.tcSTKL.Length; i++)
			{	
				Globals.tcSTKL_KB[i] = "   ";
				if (Globals.bSTKL_Gruppe[i] == Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal))
				{
					Globals.tcSTKL_KB[i_kb] = Globals.tcSTKL[i];
					i_kb++;
				}
			}
			
			// Pushes the rebuilt lists onto keyb_vorbel; STKL_VON and STKL_BIS share tcSTKL_KB.
			// ChangeDSType then builds the GKL lists for the current HS, and SetWaldort refreshes
			// the Waldort key.
			Globals.theApp.FillFav(idType, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbSTKL_VON", Globals.tcSTKL_KB, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbSTKL_BIS", Globals.tcSTKL_KB, Keyboards.keyb_vorbel, this);
			ChangeDSType();
			SetWaldort();
			Globals.theApp.FillVorbelRundSchicht(Keyboards.keyb_vorbel, this, idType);
		}
		
		/// <summary>
		/// Reads the current record before stepping forward, then redraws the preview for the new
		/// position. When the step reaches Eof, a blank new record takes the place of a read.
		/// </summary>
		public override void MoveNext()
		{	if (!Dataset.Eof)
			{	Read();		
				Dataset.MoveNext();
				ShowPrev();
				if (Dataset.Eof)
					SetDatBuf();
				else
					Read();
			}
			return;
		}

		/// <summary>
		/// Does nothing at Bof; otherwise steps back, redraws the preview with the records before
		/// the new position, and loads that record.
		/// </summary>
		public override void MovePrev()
		{	if (!Dataset.Bof)
			{	Dataset.MovePrev();
				ShowPrev();
				Read();		
			}
			return;
		}//MovePrev

		/// <summary>
		/// Takes focus off the active text box first. The guided branch skips saving and goes on to
		/// the Waldort forms; the other branch saves, remembers the saved record and moves on to
		/// the next one.
		/// </summary>
		public override void btEnter_Click(object sender, System.EventArgs e)
		{
			Focus();

			// Runs only in guided mode, when the previous form was not formSelVorbel and nothing
			// has changed. AUTO_VB in the header data is then set to 1 if any preset exists and 0
			// otherwise.
			if(Globals.theApp.bIsBenutzerfuerung && Globals.theApp.oldForm != Globals.theApp.formSelVorbel && !bChanged)
			{
				Globals.theApp.dsKopfdaten.Read();
				if (Globals.theApp.dsVorbeldaten.RecordCount == 0) 
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
				else
					Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
				Globals.theApp.dsKopfdaten.SaveDs();

				// With no Waldort records for this file, the form for a new Waldort opens with
				// WOWahl 7 and id_Waldort -1; otherwise the selection form opens with WOWahl 1.
				Globals.theApp.formSelWaldort.InitDialog();
				if(Globals.theApp.dsWaldortdaten.RecordCount == 0)
				{
					Globals.theApp.WOWahl = 7;
					Globals.theApp.id_Waldort = -1;
					Globals.theApp.SwitchToForm("FormWaldort");
				}
				else
				{
					Globals.theApp.WOWahl = 1;
					Globals.theApp.SwitchToForm("FormSelWaldort");
				}
			}
			else
			{
				// SaveDs returns false when saving fails, for example when Test rejects a field,
				// and the form then stays on the current record.
				if(SaveDs())
				{	
					// The saved record's identity becomes both the shared id_Vorbel and SEL_VB in
					// dsKopfdaten, so other forms can find the last saved preset.
					Globals.theApp.id_Vorbel = Dataset.Identity;

					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("SEL_VB").lVal = Globals.theApp.id_Vorbel;
					Globals.theApp.dsKopfdaten.SaveDs();

					// Steps past the saved record: at the end a blank new record follows,
					// otherwise the next record is loaded.
					Dataset.MoveNext();
					ShowPrev();
					if (!Dataset.Eof)
						Read();
					else
						SetDatBuf();
				}
			}
		}
		
		/// <summary>
		/// A first press while the etc keyboard is shown only returns to keyb_vorbel; the next
		/// press leaves for FormSelVorbel.
		/// </summary>
		public override void btClose_Click(object sender, System.EventArgs e)
		{	
			if (ActKeyboard == Keyboards.keyb_vorbeletc)
			{	SetKeyboard(Keyboards.keyb_vorbel);
				return;
			}
			Globals.theApp.SwitchToForm("FormSelVorbel");
		}

		/// <summary>
		/// Checks every configured field in Zeile and Feld order and returns the first box that
		/// fails, CentralField after switching to the Waldort selection, or null when all checks
		/// pass. tbf is used without a null check, so every configured Feldname must be one that
		/// GetField maps.
		/// </summary>
		protected override TextBoxDb Test()
		{
			for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				for (int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count; j++)
				{
					TextBoxDb tbf = null;
					MyLabel lbf = null;
					string fieldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
					GetField(ref lbf, ref tbf, fieldname);

					if (tbf.DbField.Name == "Waldort")
					{
						// With FIXED or FREE checking, a WO_ID of 0 is always refused and the
						// selection form opens with WOWahl 4.
						if (tbf.FieldTest == TestFlags.FIXED || tbf.FieldTest == TestFlags.FREE)
						{
							if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)  
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Waldort fehlt!"));
								Globals.theApp.WOWahl = 4;
								Globals.theApp.SwitchToForm("FormSelWaldort");
								return CentralField;
							}
						}
						else if (tbf.FieldTest == TestFlags.ONCE && Dataset.RecordCount == 0 && Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)  
						{
							if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No)
							{
								Globals.theApp.WOWahl = 4;
								Globals.theApp.SwitchToForm("FormSelWaldort");
								return CentralField;
							}
						}
					}
					else
					{
						TestFlags backup = TestFlags.NONE;
						// HS with no check but a value is checked as FIXED just for this call and
						// restored afterwards, so a typed Holzsorte must still be in tcHS_KB.
						if(tbf.DbField.Name == "HS")
						{
							backup = tbf.FieldTest;
							if (backup == TestFlags.NONE && !tbf.DbField.IsEmpty)
								tbf.FieldTest = TestFlags.FIXED;
						}
						if (tbf.FieldTest == TestFlags.FIXED)
						{
							// Chooses the allowed-value list for the box; boxes without a list
							// keep tc at null.
							string[] tc = null;
							if (tbf == tbHA) tc = Globals.tcHA; 
							if (tbf == tbHS) tc = Globals.tcHS_KB; 
							if (tbf == tbGKL) tc = Globals.tcGKL_KB; 
							if (tbf == tbSTKL_VON) tc = Globals.tcSTKL_KB; 
							if (tbf == tbSTKL_BIS) tc = Globals.tcSTKL_KB; 
							if (tbf == tbENTR) tc = Globals.tcENTR; 
							if (tbf == tbKal) tc = Globals.tcKal; 
							if (tbf == tbNutz) tc = Globals.tcNutz; 

							// With no list, or a list whose first entry is blank, the check drops
							// to FREE; this change stays on the box until Konfig sets FieldTest
							// again.
							if (tc == null || tc[0].Trim() == "")
							{	
								tbf.FieldTest = TestFlags.FREE;
							}
							else if (Globals.theApp.TextOffset(tc,tbf.DbField.GetFormatedValue()) == -1 && !tbf.DbField.IsEmpty)
							{	
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein","Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbf.Text));
								if(tbf.DbField.Name == "HS")
								tbf.FieldTest = backup;
								return tbf;
							}
						}
						
						// FREE only demands that some value is present.
						if (tbf.FieldTest == TestFlags.FREE && tbf.DbField.IsEmpty)
						{
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein","Eingabe '$feld$' fehlt!").Replace("$feld$", lbf.Text));
							return tbf;
						}
						if(tbf.DbField.Name == "HS")
						tbf.FieldTest = backup;
					}
				}
			}
			// STKL_VON and STKL_BIS must both be filled or both be empty; focus goes to the empty
			// one.
			if (Field("STKL_VON").GetNoSpacesValue() != "" && Field("STKL_BIS").GetNoSpacesValue() == "") 
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein","Eingabe fehlt!"));
				return tbSTKL_BIS;
			}
			if (Field("STKL_VON").GetNoSpacesValue() == "" && Field("STKL_BIS").GetNoSpacesValue() != "") 
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein","Eingabe fehlt!"));
				return tbSTKL_VON;
			}

			return null;
		}

		/// <summary>
		/// If another keyboard is showing, any field entry first returns to the form's main
		/// keyboard. Only from the main keyboard does the field named by lastfield get its own
		/// keyboard, and fields without one keep the main keyboard.
		/// </summary>
		public override void FieldEnteredEx(string lastfield)
		{
			if (ActKeyboard != Keyboard)
			{	SetKeyboard(Keyboard);
				return;
			}
			else
				if (lastfield == "ENTR" && ActKeyboard != Keyboards.keyb_vorbelentr) 
					SetKeyboard(Keyboards.keyb_vorbelentr);
				else
					if (lastfield == "Kal" && ActKeyboard != Keyboards.keyb_vorbelschaden) 
						SetKeyboard(Keyboards.keyb_vorbelschaden);
					else
						if (lastfield == "Nutz" && ActKeyboard != Keyboards.keyb_vorbelnutz) 
							SetKeyboard(Keyboards.keyb_vorbelnutz);
						else
							if (lastfield == "HA" && ActKeyboard != Keyboards.keyb_vorbelha) 
								SetKeyboard(Keyboards.keyb_vorbelha);
							else 
								if (lastfield == "HS" && ActKeyboard != Keyboards.keyb_vorbelhs) 
									SetKeyboard(Keyboards.keyb_vorbelhs);
								else 
									if (lastfield == "GKL" && ActKeyboard != Keyboards.keyb_vorbelgkl) 
										SetKeyboard(Keyboards.keyb_vorbelgkl);
									else
										if (lastfield == "STKL_VON" && ActKeyboard != Keyboards.keyb_vorbelstkl1) 
											SetKeyboard(Keyboards.keyb_vorbelstkl1);
										else 
											if (lastfield == "STKL_BIS" && ActKeyboard != Keyboards.keyb_vorbelstkl2) 
												SetKeyboard(Keyboards.keyb_vorbelstkl2);
											else 
												if (lastfield == "LOS" && ActKeyboard != Keyboards.keyb_vorbellos) 
													SetKeyboard(Keyboards.keyb_vorbellos);             
												else
													if (lastfield == "POLTER" && ActKeyboard != Keyboards.keyb_vorbelpolter) 
														SetKeyboard(Keyboards.keyb_vorbelpolter);   
		}//FieldEnteredEx

		/// <summary>
		/// Entering the read-only Waldort box moves focus away, shows the empty keyboard and opens
		/// the Waldort selection instead of accepting typing.
		/// </summary>
		public override void FieldEntered(string lastfield)  
		{
			if (lastfield == "Waldort")
			{
				firstfield.Focus();
				SetKeyboard(Keyboards.keyb_empty);
				btWoWahl_Click(null,null);
			}
			// Without bPolterListe, the Polter list is narrowed to the entered LOS before
			// FillPolter. An empty LOS leaves the previous filter in place, which after InitDialog
			// is the whole file.
			if (lastfield == "POLTER" && !Globals.bPolterListe)
			{
				if (!Field("LOS").IsEmpty)
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
				Globals.theApp.FillPolter();
			}
		}//FieldEntered
	
		/// <summary>
		/// The steps below run only for a named field, not for the Calc(null) call from SetDatBuf.
		/// A change of HS rebuilds the GKL lists, and a DU_STAT of 1 or 3 becomes 2.
		/// </summary>
		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);

			if(lastfield != null)
			{
				if(lastfield == "HS")
					ChangeDSType();
				if(Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
					Field("DU_STAT").lVal = 2;
			}
			// For type 2 records, a change to HA, HS, ENTR or AHL looks up UFakt again through
			// FindUmrFaktor.
			if (Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal) == 2 && lastfield != null)
			{
				if(lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "AHL")
				{
					FindUmrFaktor();
				}
			}
		}

		/// <summary>
		/// Fills the buffer for a new record: this file and idType, no Waldort, empty or zero
		/// values, model and status 0, and a fresh GUID in UUID. SetWaldort runs only if the shared
		/// id_Waldort is not already 0.
		/// </summary>
		private void SetDatBuf()
		{
			Field("ID_FILE").lVal = Globals.theApp.id_File;
			Field("ID_TYPE").lVal = idType;
			Field("WO_ID").lVal = 0;
			tbHA.SetValue("");
			tbHS.SetValue("");
			tbGKL.SetValue("");
			tbLANG.SetValue((long)0);
			tbAHL.SetValue((long)0);
			tbUFakt.SetValue((long)0);
			tbRFakt.SetValue((long)0);
			tbSTKL_VON.SetValue("");
			tbSTKL_BIS.SetValue("");
			tbENTR.SetValue("");
			tbPreis.SetValue((long)0);
			tbLOS.SetValue((long)0);
			tbBemerk.SetValue("");
			tbKal.SetValue("");
			tbNutz.SetValue("");
			tbPOLTER.SetValue((long)0);
			Field("MODELL").lVal = 0;
			Field("DU_STAT").lVal = 0;
			Field("UUID").strVal = Guid.NewGuid().ToString(); 
			Calc(null);
			if(Field("WO_ID").lVal != Globals.theApp.id_Waldort)
				SetWaldort();
			Focus();
			firstfield.Focus();
		}

		/// <summary>
		/// After the base class loads the record, the GKL lists are rebuilt for its HS. The Waldort
		/// display is refreshed only when WO_ID differs from the shared id_Waldort.
		/// </summary>
		public override void Read()
		{
			base.Read();
			ChangeDSType();
			firstfield.Focus();
			if(Field("WO_ID").lVal != Globals.theApp.id_Waldort)
				SetWaldort();
		}

		/// <summary>
		/// Builds the cells for the record at the dataset cursor for the grid with index iGrid,
		/// which counts only Zeilen with a positive Grid value. Cells follow that Zeile's Feld
		/// order, unknown field names leave a null cell, and null is returned when no such grid
		/// exists.
		/// </summary>
		private string[] MakePrevString(int iGrid)
		{
			int iAktGrid = 0;

			for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				System.Xml.XmlNode zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
				if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
				{	
					if (iGrid == iAktGrid)
					{
						String[] s = new String[zeile.SelectNodes("Feld").Count];
						for (int j = 0; j < zeile.SelectNodes("Feld").Count; j++) 
						{	
							switch (zeile.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText) 
							{
								case "Holzart": s[j] = Dataset.Load("HA").GetNoSpacesValue(); break;
								case "Holzsorte": s[j] = Dataset.Load("HS").GetNoSpacesValue(); break;

								case "Güte": s[j] = Dataset.Load("GKL").GetNoSpacesValue(); break;

								case "Länge": s[j] = Dataset.Load("LANG").GetNoSpacesValue(); break;

								case "Stkl von": s[j] = Dataset.Load("STKL_VON").GetNoSpacesValue(); break;

								case "Stkl bis": s[j] = Dataset.Load("STKL_BIS").GetNoSpacesValue(); break;

								case "Los": s[j] = Dataset.Load("LOS").GetNoSpacesValue(); break;

								case "Polter": s[j] = Dataset.Load("POLTER").GetNoSpacesValue(); break;

								case "AHL": s[j] = Dataset.Load("AHL").GetNoSpacesValue(); break;

								case "Umrechnungsfaktor": s[j] = Dataset.Load("UFakt").GetNoSpacesValue(); break;

								case "Reduktionsfaktor": s[j] = Dataset.Load("RFakt").GetNoSpacesValue(); break;

								case "Entrindung": s[j] = Dataset.Load("ENTR").GetNoSpacesValue(); break;

								case "Kalamität": s[j] = Dataset.Load("Kal").GetNoSpacesValue(); break;

								case "Nutzungsart": s[j] = Dataset.Load("Nutz").GetNoSpacesValue(); break;

								case "Bemerkung": s[j] = Dataset.Load("Bemerk").GetNoSpacesValue(); break;

								case "Einzelpreis": s[j] = Dataset.Load("Preis").GetNoSpacesValue(); break;

								// Looks up the Waldort text by scanning dsWaldortdaten, which
								// moves that dataset's cursor. If no record matches, the text
								// already in tcWALDORT_SELECT[0] is used. The first five
								// characters, the length of the "WO : " prefix, are cut off.
								case "Waldort": 
									if(Globals.theApp.ConvertToInt(Dataset.Load("WO_ID").lVal) == 0)
									{
										Globals.tcWALDORT_SELECT[0] = "WO : ";
									}
									else
									{
										Globals.theApp.dsWaldortdaten.MoveFirst();
										while (!Globals.theApp.dsWaldortdaten.Eof)
										{
											if (Globals.theApp.dsWaldortdaten.Identity == Dataset.Load("WO_ID").lVal)
											{	
												Globals.theApp.WOString();
												break;
											}
											Globals.theApp.dsWaldortdaten.MoveNext();
										}
									}
									s[j] = Globals.tcWALDORT_SELECT[0].Remove(0,5);

									break;
							}
						}
						return s;
					} 
					else 
						iAktGrid += 1;

				}
			}
			return null;
		}//MakePrevString
		/// <summary>
		/// For each grid, steps the dataset back once per row and writes each earlier record into
		/// the rows from the bottom up; rows beyond Bof get empty arrays. It then steps forward by
		/// the number of steps taken so the cursor returns to where it was. Example: three rows
		/// with only two steps back possible put the nearer record in row 2, the farther one in row
		/// 1 and blank row 0.
		/// </summary>
		private void ShowPrev()
		{	
			for (int i = 0; i < gridPrev.Length; i++)
			{
				int j = gridPrev[i].Rows.Count;
				int iMov = 0;
				for (int z = 1; z <= gridPrev[i].Rows.Count; z++ )
				{	
					if (!Dataset.Bof)
					{	
						Dataset.MovePrev();
						iMov++;
						if (j > z-1)
							gridPrev[i].Rows[j-z].StringData = MakePrevString(i);
					}
					else
					{	
						if (j > z-1)
							gridPrev[i].Rows[j-z].StringData = new String[gridPrev[i].Columns.Count];
					}
				}
				//Reposition

				for (int z = 0; z < iMov; z++)
					Dataset.MoveNext();

				gridPrev[i].Refresh();
			}
			return;
		}

		/// <summary>
		/// Resets id_Waldort to -1, then sets it to 0 for a WO_ID of 0 or to the matching Waldort
		/// identity. It stays -1 when WO_ID matches no record of this file, and the displayed text
		/// is then whatever tcWALDORT_SELECT[0] held.
		/// </summary>
		private void SetWaldort()
		{
			Globals.theApp.id_Waldort = -1;
			if(Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
			{
				Globals.tcWALDORT_SELECT[0] = "WO : "; 
				Globals.theApp.id_Waldort = 0;  
			}
			else
			{
				Globals.theApp.dsWaldortdaten.MoveFirst();
				while (!Globals.theApp.dsWaldortdaten.Eof)
				{
					if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
					{	
						Globals.theApp.WOString(); 
						Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
						break;
					}
					Globals.theApp.dsWaldortdaten.MoveNext();
				}
			}

			// Every key on the main keyboard bound to "btWaldort" shows the full text, prefix
			// included, while the text box below gets it without the five-character prefix.
			for (int i = 0; i < Keyboard.keys.Length; i++)
			{
				if (Keyboard.keys[i].Control == "btWaldort")
				{	
					Keyboard.keys[i].Text1 = Globals.tcWALDORT_SELECT[0];
					Keyboard.Refresh(i, this);
				}
			}
			tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0,5));
		}

		/// <summary>
		/// WOWahl is a mode value read by the Waldort forms; here it is 4, the same value Test
		/// uses.
		/// </summary>
		private void btWoWahl_Click(object sender, System.EventArgs e) 
		{
			Globals.theApp.WOWahl = 4;
			Globals.theApp.SwitchToForm("FormSelWaldort");
		}

		private void btWaldort_Click(object sender, System.EventArgs e) 
		{
			Globals.theApp.WOWahl = 4;
			Globals.theApp.SwitchToForm("FormSelWaldort");
		}

		/// <summary>
		/// An id_Waldort of -1 makes FormWaldort start a new Waldort rather than show an existing
		/// one.
		/// </summary>
		private void btWoNeu_Click(object sender, System.EventArgs e) 
		{
			Globals.theApp.WOWahl = 4;
			Globals.theApp.id_Waldort = -1;
			Globals.theApp.SwitchToForm("FormWaldort");
		}

		/// <summary>
		/// Maps a configuration Feldname to its text box and label; for a name not listed here both
		/// refs are left as the caller passed them.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			switch (name)
			{
				case "Holzart": field = tbHA; label = lbHA; break;

				case "Holzsorte": field = tbHS; label = lbHS; break;

				case "Güte": field = tbGKL; label = lbGKL; break;

				case "Länge": field = tbLANG; label = lbLANG; break;

				case "Umrechnungsfaktor": field = tbUFakt; label = lbUFakt; break;

				case "Reduktionsfaktor": field = tbRFakt; label = lbRFakt; break;

				case "Stkl von": field = tbSTKL_VON; label = lbSTKL_VON; break;

				case "Stkl bis": field = tbSTKL_BIS; label = lbSTKL_BIS; break;

				case "Los": field = tbLOS; label = lbLOS; break;

				case "Polter": field = tbPOLTER; label = lbPOLTER; break;

				case "AHL": field = tbAHL; label = lbAHL; break;

				case "Entrindung": field = tbENTR; label = lbENTR; break;

				case "Kalamität": field = tbKal; label = lbKal; break;

				case "Nutzungsart": field = tbNutz; label = lbNutz; break;

				case "Bemerkung": field = tbBemerk; label = lbBemerk; break;

				case "Einzelpreis": field = tbPreis; label = lbPreis; break;

				case "Waldort": field = tbWaldort; label = lbWaldort; break;
			}
		}

		/// <summary>
		/// After the base class has drawn the keyboard, keys with Jump "Feldname" show the active
		/// field's label without a trailing colon. For LOS and POLTER those keys are also rerouted
		/// to the overview buttons.
		/// </summary>
		public override void ShowPageEx(ClassKeyboard keyb)
		{
			base.ShowPageEx (keyb);
			
			for (int i = 0; i < keyb.keys.Length; i++) 
				if (keyb.keys[i].Jump == "Feldname") 
				{	
					if (ActField.Label != null) 
					{	keyb.keys[i].Text1 = ActField.Label.Text;
						keyb.keys[i].Text2 = ActField.Label.Text;
						if (keyb.keys[i].Text1.Length > 0 && keyb.keys[i].Text1[keyb.keys[i].Text1.Length-1] == ':')
							keyb.keys[i].Text1 = keyb.keys[i].Text1.Remove(keyb.keys[i].Text1.Length-1, 1);
						if (keyb.keys[i].Text2.Length > 0 && keyb.keys[i].Text2[keyb.keys[i].Text2.Length-1] == ':')
							keyb.keys[i].Text2 = keyb.keys[i].Text2.Remove(keyb.keys[i].Text2.Length-1, 1);
					}

					if (ActField.DbField.Name == "LOS")
						keyb.keys[i].Control = "btLosUeber";

					if (ActField.DbField.Name == "POLTER")
						keyb.keys[i].Control = "btPolterUeber";

					keyb.Refresh(i, this);
				}
     
			// Eingabezeilen
			if(node_rundholz_eingabezeilen != null)
			for (int A = 1; A <= 4; A++) // da 4 Seite nur bis ANzeigeebene 4 möglich
			{
				string test = "1";
				if(A == 2)
					test = "2";
				if(A == 3)
					test = "3";
				if(A == 4)
					test = "4";
      
				string aktPage = null;
				if (Page == 0x01u)
					aktPage = "1";
				if (Page == 0x02u)
					aktPage = "2";
				if (Page == 0x04u)
					aktPage = "3";
				if (Page == 0x08u)
					aktPage = "4";

				if (aktPage != test)
				{   
					for (int P = 1; P <= 6; P++) 
					{
						bool vorhanden = false;
						for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
						{					
							if ((node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Anzeigeebene").InnerText == aktPage) && (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Position").InnerText == P.ToString())) 
								vorhanden = true;
						}

						if (!vorhanden)
						{
							for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
							{					
								if ((node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Anzeigeebene").InnerText == test) && (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Position").InnerText == P.ToString())) 
								{
									System.Xml.XmlNodeList felder = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld");
									for (int z = 0; z < felder.Count; z++)
									{
										TextBoxDb tbf = null;
										MyLabel lbf = null;
										string fieldname = felder[z].SelectSingleNode("Feldname").InnerText;
										GetField(ref lbf, ref tbf, fieldname);
										bool sicht = false;
										if (keyb != null && tbf.Bottom <= keyb.Top * Globals.theApp.fFactorY) 
											sicht = true;
										tbf.Visible = sicht;
										if(lbf != null)
											lbf.Visible = sicht;
									}
								}
							}
						}
					}				
				}
			}// for (eingabezeiln)
		}
		// ENDE Eingabezeilen

		public void Konfig()
		{
			// Reads the Vorbelegungen section, sets up the top bar, rebuilds the preview grids and
			// then places every configured field. It assumes node_konfig contains all the child
			// nodes it reads.
			System.Xml.XmlNode vorb = null;
			vorb = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen");

			// Only types 1 and 2 have a Zeile node; any other idType leaves it null.
			node_rundholz_eingabezeilen = null;
			if (idType == 1)
				node_rundholz_eingabezeilen = vorb.SelectSingleNode("EingabezeilenR");
			if (idType == 2)
				node_rundholz_eingabezeilen = vorb.SelectSingleNode("EingabezeilenS");

			System.Xml.XmlNode pHintergrund = vorb.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

			System.Xml.XmlNode pTop = vorb.SelectSingleNode("Top-Leiste");
			System.Xml.XmlNode anzTop = pTop.SelectSingleNode("Anzeige_Top-Leiste");
			System.Xml.XmlNode anzIcon = pTop.SelectSingleNode("Anzeige_Icon");
			System.Xml.XmlNode anzMaske = pTop.SelectSingleNode("Anzeige_Maskenname");
			System.Xml.XmlNode anzList = pTop.SelectSingleNode("Anzeige_Listenname");
			System.Xml.XmlNode anzDate = pTop.SelectSingleNode("Anzeige_Datum");
			System.Xml.XmlNode anzTime = pTop.SelectSingleNode("Anzeige_Zeit");
			System.Xml.XmlNode anzProg = pTop.SelectSingleNode("Anzeige_Akku");
			System.Xml.XmlNode anzMin = pTop.SelectSingleNode("Anzeige_Minimieren");

			// "Standard" keeps the form's default background.
			if (pHintergrund.InnerText != "Standard")
				BackColor = ClassAppBase.GetColor(pHintergrund.InnerText);

			if (anzTop.InnerText == "0")
				panelTop.Visible = false;
			else
				panelTop.Visible = true;

			// Without the icon, the header starts at the left edge.
			if (anzIcon.InnerText == "0")
			{
				iconForm.Visible = false;
				lbHeader.Left = 0;
			}
			else
				iconForm.Visible = true;



			if (anzMaske.InnerText == "0")
			{
				lbHeader.Visible = false;
				bShowHeader = false;
			}
			else
			{
				lbHeader.Visible = true;
				bShowHeader = true;
			}


			// Showing the list name forces the header visible even when Anzeige_Maskenname is 0.
			if (anzList.InnerText == "1")
			{
				bShowListenname = true;
				lbHeader.Visible = true;
			}
			else
				bShowListenname = false;

			// Starts from the base positions each time, so repeated calls do not add the shifts
			// below more than once.
			lbDateTime.Left = this.iLeft1;
			progressBar1.Left = this.iLeft2;

			// In full screen a hidden minimise button moves the progress bar and the date/time
			// label right by the button's width.
			if (Globals.theApp.bFullScreen)
			{
				if (anzMin.InnerText == "0")
				{
					btMin.Visible = false;
					progressBar1.Left = progressBar1.Left + btMin.Width;
					lbDateTime.Left = lbDateTime.Left + btMin.Width;
				}
				else
					btMin.Visible = true;
			}


			// A hidden progress bar sends the date/time label to the right edge less 10 scaled
			// pixels when btMin is hidden; otherwise the label shifts right by the bar's width.
			if (anzProg.InnerText == "0")
			{
				progressBar1.Visible = false;
				if (!btMin.Visible)
				{
					lbDateTime.Left = Globals.theApp.iWidth - lbDateTime.Width - (int)(10 * Globals.theApp.fFactorX);
				}
				else
					lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
			}
			else
				progressBar1.Visible = true;


			// A bit mask for the date/time label: date adds 2 and time adds 1, so 3 shows both and
			// 0 hides the label.
			iDateTimeVisible = 0;
			if (anzDate.InnerText == "1")
				iDateTimeVisible = iDateTimeVisible + 2;
			if (anzTime.InnerText == "1")
				iDateTimeVisible = iDateTimeVisible + 1;

			if (iDateTimeVisible == 0)
				lbDateTime.Visible = false;
			else
				lbDateTime.Visible = true;

			// The header stretches up to the first visible control to its right.
			if (lbDateTime.Visible)
				lbHeader.Width = lbDateTime.Left - lbHeader.Left;
			else
				lbHeader.Width = progressBar1.Left - lbHeader.Left;
			// Grid
			System.Xml.XmlNodeList grid = vorb.SelectNodes("Grid");

			// First pass only counts the grid Zeilen so the arrays can be sized.
			int iGridAnz = 0;
			for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
				{
					iGridAnz ++;
				}
			}


			// Old grids are removed from Controls before new ones are made, so repeated calls do
			// not pile up grids.
			if (gridPrev != null)
				for (int i = 0; i < gridPrev.Length; i++) Controls.Remove(gridPrev[i]);
			gridPrev = new MyGrid[iGridAnz];
			gridlines = new string[iGridAnz];

			iGridAnz = 0;
			for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
				{
					gridPrev[iGridAnz] = new  MyGrid(this.theApp);
					// Preview grids are display-only: disabled and without scroll bars.
					gridPrev[iGridAnz].Enabled = false;
					gridPrev[iGridAnz].ScrollBars = ScrollBars.None;
					Controls.Add(gridPrev[iGridAnz]);

					// Uses the Grid definition whose Grid-ID equals the Zeile's Grid text, and the
					// first definition when none matches.
					int iFound = 0;
					for (int j = 0; j < grid.Count; j++)
					{
						if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == grid[j].SelectSingleNode("Grid-ID").InnerText)
						{
							iFound = j;
							break;
						}
					}

					// Größe
					System.Xml.XmlNode gesamt = grid[iFound].SelectSingleNode("Gesamthoehe");
					// Überschrift
					System.Xml.XmlNode headerNode = grid[iFound].SelectSingleNode("Ueberschriften");
					System.Xml.XmlNode headerHNode = headerNode.SelectSingleNode("Hoehe");
					System.Xml.XmlNode headerSizeNode = headerNode.SelectSingleNode("Schriftgroesse");
					System.Xml.XmlNode headerSchriftNode = headerNode.SelectSingleNode("Schriftfarbe");
					System.Xml.XmlNode headerHintergrundNode = headerNode.SelectSingleNode("Hintergrundfarbe");

					// Inhalt
					System.Xml.XmlNode contentNode = grid[iFound].SelectSingleNode("Zeilen");
					System.Xml.XmlNode contentAnzNode = contentNode.SelectSingleNode("Anzahl");
					System.Xml.XmlNode contentHNode = contentNode.SelectSingleNode("Hoehe");
					System.Xml.XmlNode contentSizeNode = contentNode.SelectSingleNode("Schriftgroesse");
					System.Xml.XmlNode contentSchriftNode = contentNode.SelectSingleNode("Schriftfarbe");
					System.Xml.XmlNode contentHintergrundNode = contentNode.SelectSingleNode("Hintergrundfarbe");
					System.Xml.XmlNode contentGitterNode = contentNode.SelectSingleNode("Gitter-Anzeige");


					// Größe der Grid
					gridPrev[iGridAnz].Left = 0;
					// Sizes are per mille of the default screen size, then scaled. Example:
					// iDefaultHeight 480 and Gesamthoehe 250 give 120, and fFactorY 1.5 makes 180.
					gridPrev[iGridAnz].Width = (int)(Globals.theApp.iDefaultWidth * this.theApp.fFactorX);

					gridPrev[iGridAnz].Height = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(gesamt.InnerText) / 1000);
					gridPrev[iGridAnz].Height = (int)(gridPrev[iGridAnz].Height * this.theApp.fFactorY);

					// Top is provisional; the layout loop below sets each grid's final Top.
					if (panelTop.Visible)
						gridPrev[iGridAnz].Top = panelTop.Height;
					else 
						gridPrev[iGridAnz].Top = 0;
					gridPrev[iGridAnz].Bounds = new Rectangle(gridPrev[iGridAnz].Left,
						gridPrev[iGridAnz].Top,
						gridPrev[iGridAnz].Width,
						gridPrev[iGridAnz].Height);


					// Zeilen
					// Zeile 1+2
					gridPrev[iGridAnz].ColumnHeaderHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(headerHNode.InnerText) / 1000);
					gridPrev[iGridAnz].ColumnHeaderHeight = (int)(gridPrev[iGridAnz].ColumnHeaderHeight * this.theApp.fFactorY);

					// Font size is the configured size times fFactorFont times 0.6; for example 20
					// at factor 1 gives 12.
					float fAktSizeH = (float)Globals.theApp.ConvertToInt(headerSizeNode.InnerText) * Globals.theApp.fFactorFont;
					fAktSizeH = fAktSizeH * 0.6f;
					gridPrev[iGridAnz].HeaderStyle.Font = new Font(Globals.theApp.FontGeneral,fAktSizeH,FontStyle.Bold);
					gridPrev[iGridAnz].HeaderStyle.ForeColor = ClassAppBase.GetColor(headerSchriftNode.InnerText);
					gridPrev[iGridAnz].HeaderStyle.BackColor = ClassAppBase.GetColor(headerHintergrundNode.InnerText);
					gridPrev[iGridAnz].HeaderGridLineColor = ClassAppBase.GetColor(headerSchriftNode.InnerText);

					// Zeile 3
					gridPrev[iGridAnz].Rows.Clear();
					gridPrev[iGridAnz].RowHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(contentHNode.InnerText) / 1000);
					gridPrev[iGridAnz].RowHeight = (int)(gridPrev[iGridAnz].RowHeight * this.theApp.fFactorY);
					// Anzahl sets the row count, which also fixes how many earlier records
					// ShowPrev shows.
					for (int z = 0; z < Globals.theApp.ConvertToInt(contentAnzNode.InnerText); z++)
					{
						Resco.Controls.SmartGrid.Row newRow = new Resco.Controls.SmartGrid.Row();
						newRow.Height = gridPrev[iGridAnz].RowHeight;
						gridPrev[iGridAnz].Rows.Add(newRow);
					}

					float fAktSize = (float)Globals.theApp.ConvertToInt(contentSizeNode.InnerText) * Globals.theApp.fFactorFont;
					fAktSize = fAktSize * 0.6f;
					gridPrev[iGridAnz].Font = new Font(Globals.theApp.FontGeneral,fAktSize,FontStyle.Bold);
					gridPrev[iGridAnz].ForeColor = ClassAppBase.GetColor(contentSchriftNode.InnerText);
					gridPrev[iGridAnz].AlternatingForeColor = ClassAppBase.GetColor(contentSchriftNode.InnerText);
					gridPrev[iGridAnz].BackColor = ClassAppBase.GetColor(contentHintergrundNode.InnerText);
					gridPrev[iGridAnz].AlternatingBackColor = ClassAppBase.GetColor(contentHintergrundNode.InnerText);
					// "Aus" turns off lines and colours them like the background. "Spalte" turns
					// grid lines off but columns get their own lines later, and any other text
					// turns lines on.
					if (contentGitterNode.InnerText == "Aus")
					{
						gridPrev[iGridAnz].GridLineColor = ClassAppBase.GetColor(contentHintergrundNode.InnerText);
						gridPrev[iGridAnz].GridLines = false;
					}
					else if (contentGitterNode.InnerText == "Spalte")
					{
						gridPrev[iGridAnz].GridLineColor = ClassAppBase.GetColor(contentSchriftNode.InnerText);
						gridPrev[iGridAnz].GridLines = false;
					}
					else
					{
						gridPrev[iGridAnz].GridLineColor = ClassAppBase.GetColor(contentSchriftNode.InnerText);
						gridPrev[iGridAnz].GridLines = true;
					}
					gridlines[iGridAnz] = contentGitterNode.InnerText;
					// Spalten anzeigen
					gridPrev[iGridAnz].Columns.Clear();

					iGridAnz++;
				}
			}
			// Every box starts on page 0x8000 so that ShowPage hides it; the layout loop gives
			// configured fields their real page bit, and boxes not named in the configuration stay
			// hidden.
			tbHA.Page = 0x8000;
			// wird bei ShowPage versteckt
			tbHS.Page = 0x8000;
			tbGKL.Page = 0x8000;
			tbLANG.Page = 0x8000;
			tbUFakt.Page = 0x8000;
			tbRFakt.Page = 0x8000;
			tbSTKL_VON.Page = 0x8000;
			tbSTKL_BIS.Page = 0x8000;
			tbLOS.Page = 0x8000;
			tbPOLTER.Page = 0x8000;
			tbENTR.Page = 0x8000;
			tbAHL.Page = 0x8000;
			tbKal.Page = 0x8000;
			tbNutz.Page = 0x8000;
			tbBemerk.Page = 0x8000;
			tbPreis.Page = 0x8000;
			tbWaldort.Page = 0x8000;
			ShowPage();

			firstfield = null;
			int tabOrder = 0;
			int aktTop = 0;
			int aktHeight = 0;
			// Header height for Grid-0 label rows: taken from the first created grid, else
			// computed from the first Grid definition, else 0.
			int hKopf = gridPrev.Length > 0 ? gridPrev[0].ColumnHeaderHeight : grid.Count == 0 ? 0 : (int)((int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(grid[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000) * this.theApp.fFactorY);

			iGridAnz = 0;
			for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
			{
				System.Xml.XmlNode zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];

				System.Xml.XmlNode node_anzeigeebene = zeile.SelectSingleNode("Anzeigeebene");
				System.Xml.XmlNode node_position = zeile.SelectSingleNode("Position");
				System.Xml.XmlNode node_hoehe = zeile.SelectSingleNode("Zeilenhoehe");
				System.Xml.XmlNodeList felder = zeile.SelectNodes("Feld");

				int aktLeft2 = 0;

				// Zeilenhoehe is per mille of iDefaultHeight, scaled by fFactorY.
				aktHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_hoehe.InnerText) / 1000);
				aktHeight = (int)(aktHeight * Globals.theApp.fFactorY);
				if (panelTop.Visible)
					aktTop = panelTop.Height;
				else
					aktTop = 0;

				// The row's Top is the panel height plus one step for each position before its
				// own. Each step comes from the last Zeile in document order whose Position is at
				// most that position: its Zeilenhoehe, plus its grid height for a positive Grid or
				// hKopf for Grid 0, and nothing extra for "nein". Zeilen of every display level
				// count. Example: position-1 Zeile 40 high with Grid 0 and hKopf 20 puts a
				// position-2 Zeile 60 below the panel.
				int aktHeightPrev = aktHeight;
				int positions_Prev = Globals.theApp.ConvertToInt(node_position.InnerText);
				for (int posiBis1 = 1; posiBis1 < positions_Prev; posiBis1++)
				{
					int iAktGridAnz = 0;

					for (int l = 0; l < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; l++)
					{
						if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Position").InnerText) <= posiBis1)
						{

							aktHeightPrev = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
							aktHeightPrev = (int)(aktHeightPrev * Globals.theApp.fFactorY);

							int iGridAnzTare;

							if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Grid").InnerText == "nein")
								iGridAnzTare = -1;
							else
								iGridAnzTare = Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[l].SelectSingleNode("Grid").InnerText);


							if (iGridAnzTare > 0)
							{
								aktHeightPrev += gridPrev[iAktGridAnz++].Height;
							}
							else if (iGridAnzTare == 0)
							{
								aktHeightPrev += hKopf;
							}

						}
					}

					aktTop += aktHeightPrev;
				}

				int iGridAnzTare2;

				if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == "nein")
					iGridAnzTare2 = -1;
				else
					iGridAnzTare2 = Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);


				// A grid Zeile puts its grid at the current Top and its text boxes directly below
				// the grid.
				if (iGridAnzTare2 > 0)
				{
					gridPrev[iGridAnz].Top = aktTop;
					aktTop += gridPrev[iGridAnz].Height;
				}


				for (int j = 0; j < felder.Count; j++)
				{

					TextBoxDb tbf = null;
					MyLabel lbf = null;

					string fieldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;

					GetField(ref lbf, ref tbf, fieldname);

					// In a grid Zeile each field becomes a column headed by the Ueberschrift text.
					// Every column but the last gets a fixed width, the last fills the rest, and
					// the field's label collapses to an empty rectangle because the column header
					// replaces it.
					if (iGridAnzTare2 > 0)
					{
						Resco.Controls.SmartGrid.Column column = new Resco.Controls.SmartGrid.Column();
						column.HeaderText = felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
						column.HeaderStyle = "HeaderStyle";
						if (j < felder.Count-1)
						{
							// Example: iDefaultWidth 640 and Breite 100 give 64 after rounding,
							// and fFactorX 1.5 gives 96; the same width is also the minimum.
							column.Width = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
							column.Width = column.MinimumWidth = (int)(column.Width * this.theApp.fFactorX + 0.5);
						}
						else
						{
							column.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
						}

						// Numeric fields default to right alignment and text fields to left; a
						// non-empty Ausrichtung overrides the default.
						if (tbf.DbField.Type == ValidationType.LONG)
							column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
						else
							column.Alignment = Resco.Controls.SmartGrid.Alignment.Left;

						if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
						{
							if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
								column.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
							else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
								column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
							else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
								column.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
						}

						// Only "Aus" and "Zeile" turn off column lines; "Spalte" and any other
						// text keep them.
						if (gridlines[iGridAnz] == "Aus")
							column.GridLine = false;
						else if (gridlines[iGridAnz] == "Spalte")
							column.GridLine = true;
						else if (gridlines[iGridAnz] == "Zeile")
							column.GridLine = false;
						else
							column.GridLine = true;

						gridPrev[iGridAnz].Columns.Add(column);

						if (lbf != null)
							lbf.Bounds = new Rectangle(0, 0, 0,0);

					}
					// Tab order follows the order of Zeilen and Felder in the configuration.
					tbf.TabIndex = tabOrder++;
					if (lbf != null)
					{
						float fAktSize = (float)Globals.theApp.ConvertToInt(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
						fAktSize = fAktSize * 0.6f;
						lbf.Font = new Font(Globals.theApp.FontGeneral, fAktSize, FontStyle.Bold);
						
						lbf.ForeColor = lbf.DisabledForeColor = lbf.PressedForeColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
						lbf.BackColor = lbf.FocusedBackColor = lbf.PressedBackColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
						lbf.Text = felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
					}

					float fAktSize2 = (float)Globals.theApp.ConvertToInt(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
					fAktSize2 = fAktSize2 * 0.6f;
					tbf.Font = new Font(Globals.theApp.FontGeneral, fAktSize2, FontStyle.Bold);
					tbf.ForeColor = tbf.DisabledForeColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
					if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
						tbf.BackColor = ClassAppBase.GetColor(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
					if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
					{
						if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
							tbf.TextAlign = HorizontalAlignment.Left;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
							tbf.TextAlign = HorizontalAlignment.Right;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
							tbf.TextAlign = HorizontalAlignment.Center;
					}

					// Only "True" and "False" change Enabled; any other text keeps the current
					// state.
					if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
					{
						if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
							tbf.Enabled = true;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
							tbf.Enabled = false;
					}
					// The four recognised Pruefung texts map to NONE, FIXED, FREE and ONCE; empty
					// or other text keeps whatever FieldTest the box already has.
					if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
					{
						if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
							tbf.FieldTest = TestFlags.NONE;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
							tbf.FieldTest = TestFlags.FIXED;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
							tbf.FieldTest = TestFlags.FREE;
						else if (felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
							tbf.FieldTest = TestFlags.ONCE;
					}

					// Display level 1 to 4 becomes page bit 0x01 to 0x08; other values leave the
					// box on page 0x8000.
					if (node_anzeigeebene.InnerText == "1")
						tbf.Page = 0x01;
					if (node_anzeigeebene.InnerText == "2")
						tbf.Page = 0x02;
					if (node_anzeigeebene.InnerText == "3")
						tbf.Page = 0x04;
					if (node_anzeigeebene.InnerText == "4")
						tbf.Page = 0x08;

					// Label width and box width, both per mille of iDefaultWidth, rounded, then
					// scaled by fFactorX and rounded again.
					int integ = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(felder[j].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					integ = (int)(integ * Globals.theApp.fFactorX + 0.5);
					int integ2 = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(felder[j].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
					integ2 = (int)(integ2 * Globals.theApp.fFactorX + 0.5);
					// With Grid "nein" the label sits left of its box in the same row, and both
					// widths advance x. Example: label 64 at 0 and box 96 at 64 start the next
					// field at 160.
					if (lbf != null && iGridAnzTare2 == -1)
					{
						lbf.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomLeft;
						lbf.Bounds = new Rectangle(aktLeft2, aktTop, integ, aktHeight);
						aktLeft2 += integ;
					}
					// With Grid 0 the label sits above the box at hKopf height and the box goes
					// below it; x advances by the box width only.
					if (lbf != null && iGridAnzTare2 == 0)
					{
						lbf.TextAlignment = Resco.Controls.OutlookControls.Alignment.Center;
						lbf.Bounds = new Rectangle(aktLeft2, aktTop, integ - 1, hKopf);
						tbf.Bounds = new Rectangle(aktLeft2, aktTop + hKopf, integ2, aktHeight);
						aktLeft2 += integ2;
					}
					else
					{
						tbf.Bounds = new Rectangle(aktLeft2, aktTop, integ2, aktHeight);
						aktLeft2 += integ2;
					}

					// The first enabled box in layout order becomes the focus target.
					if (firstfield == null)
					if(tbf.Enabled)
						firstfield = tbf;
				}
				// The grid index advances only on grid Zeilen, matching the order in which the
				// grids were created.
				if (iGridAnzTare2 > 0)
					iGridAnz++;
			}

			// Enabled but read-only, so the box can be entered, which FieldEntered turns into
			// opening the Waldort selection, yet cannot be typed into.
			tbWaldort.Enabled = true;
			tbWaldort.ReadOnly = true;

		}
		#region windows

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Designer

		/// <summary>
		/// Designer layout; for every field named in the configuration, Konfig later replaces
		/// position, size, font, page and tab order.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbAHL = new Sense.MyLabel();
			this.tbAHL = new Sense.TextBoxDb();
			this.lbUFakt = new Sense.MyLabel();
			this.tbUFakt = new Sense.TextBoxDb();
			this.lbRFakt = new Sense.MyLabel();
			this.tbRFakt = new Sense.TextBoxDb();
			this.lbPreis = new Sense.MyLabel();
			this.tbPreis = new Sense.TextBoxDb();
			this.lbBemerk = new Sense.MyLabel();
			this.tbBemerk = new Sense.TextBoxDb();
			this.lbPOLTER = new Sense.MyLabel();
			this.tbPOLTER = new Sense.TextBoxDb();
			this.lbKal = new Sense.MyLabel();
			this.tbKal = new Sense.TextBoxDb();
			this.lbLOS = new Sense.MyLabel();
			this.tbLOS = new Sense.TextBoxDb();
			this.lbSTKL_VON = new Sense.MyLabel();
			this.tbSTKL_VON = new Sense.TextBoxDb();
			this.lbGKL = new Sense.MyLabel();
			this.tbGKL = new Sense.TextBoxDb();
			this.lbHS = new Sense.MyLabel();
			this.tbHS = new Sense.TextBoxDb();
			this.lbHA = new Sense.MyLabel();
			this.tbHA = new Sense.TextBoxDb();
			this.lbENTR = new Sense.MyLabel();
			this.tbENTR = new Sense.TextBoxDb();
			this.lbLANG = new Sense.MyLabel();
			this.tbLANG = new Sense.TextBoxDb();
			this.btWoNeu = new Sense.ButtonKeyb();
			this.btWaldort = new Sense.ButtonKeyb();
			this.btWoWahl = new Sense.ButtonKeyb();
			this.tbSTKL_BIS = new Sense.TextBoxDb();
			this.lbSTKL_BIS = new Sense.MyLabel();
			this.lbWaldort = new Sense.MyLabel();
			this.tbWaldort = new Sense.TextBoxDb();
			this.btEtc = new Sense.ButtonKeyb();
			this.btListenkopf6 = new Sense.ButtonKeyb();
			this.btListenkopf5 = new Sense.ButtonKeyb();
			this.btListenkopf4 = new Sense.ButtonKeyb();
			this.btListenkopf3 = new Sense.ButtonKeyb();
			this.btListenkopf2 = new Sense.ButtonKeyb();
			this.btHoehenUeber = new Sense.ButtonKeyb();
			this.btHoehenNeu = new Sense.ButtonKeyb();
			this.btMantelUeber = new Sense.ButtonKeyb();
			this.btMantelNeu = new Sense.ButtonKeyb();
			this.btSchichtholz = new Sense.ButtonKeyb();
			this.btRundholz = new Sense.ButtonKeyb();
			this.btVorbelegUeber = new Sense.ButtonKeyb();
			this.btListenkopf1 = new Sense.ButtonKeyb();
			this.lbNutz = new Sense.MyLabel();
			this.tbNutz = new Sense.TextBoxDb();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.btLoeschen = new Sense.ButtonKeyb();
			this.btVorbelegRund = new Sense.ButtonKeyb();
			this.btVorbelegSchicht = new Sense.ButtonKeyb();
			this.btPolterUeber = new Sense.ButtonKeyb();
			this.btLosUeber = new Sense.ButtonKeyb();
			this.btLosPlus = new Sense.ButtonKeyb();
			this.btPolterPlus = new Sense.ButtonKeyb();
			this.btPolterMinus = new Sense.ButtonKeyb();
			this.SuspendLayout();
			// 
			// lbAHL
			// 
			this.lbAHL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbAHL.Enabled = false;
			this.lbAHL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbAHL.Location = new System.Drawing.Point(491, 236);
			this.lbAHL.Name = "lbAHL";
			this.lbAHL.Size = new System.Drawing.Size(70, 22);
			this.lbAHL.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbAHL.TabIndex = 101;
			this.lbAHL.Text = "AHL";
			this.lbAHL.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbAHL
			// 
			this.tbAHL.AfterInputField = null;
			this.tbAHL.AutoNext = true;
			this.tbAHL.BackColor = System.Drawing.SystemColors.Window;
			this.tbAHL.Caret = 0;
			this.tbAHL.ClipboardEnabled = false;
			this.tbAHL.DbField = null;
			this.tbAHL.DecimalPlaces = 0;
			this.tbAHL.FieldPreset = false;
			this.tbAHL.FieldTest = Sense.TestFlags.NONE;
			this.tbAHL.FixedEntry = false;
			this.tbAHL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbAHL.ForeColor = System.Drawing.Color.White;
			this.tbAHL.Keyboard = null;
			this.tbAHL.Label = null;
			this.tbAHL.LengthFieldDecimals = 1;
			this.tbAHL.Location = new System.Drawing.Point(494, 305);
			this.tbAHL.Name = "tbAHL";
			this.tbAHL.Page = ((uint)(0u));
			this.tbAHL.Size = new System.Drawing.Size(67, 25);
			this.tbAHL.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbAHL.TabIndex = 100;
			this.tbAHL.TabStop = false;
			this.tbAHL.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbUFakt
			// 
			this.lbUFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbUFakt.Enabled = false;
			this.lbUFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbUFakt.Location = new System.Drawing.Point(564, 236);
			this.lbUFakt.Name = "lbUFakt";
			this.lbUFakt.Size = new System.Drawing.Size(70, 22);
			this.lbUFakt.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbUFakt.TabIndex = 99;
			this.lbUFakt.Text = "UF";
			this.lbUFakt.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbUFakt
			// 
			this.tbUFakt.AfterInputField = null;
			this.tbUFakt.AutoNext = true;
			this.tbUFakt.BackColor = System.Drawing.SystemColors.Window;
			this.tbUFakt.Caret = 0;
			this.tbUFakt.ClipboardEnabled = false;
			this.tbUFakt.DbField = null;
			this.tbUFakt.DecimalPlaces = 0;
			this.tbUFakt.FieldPreset = false;
			this.tbUFakt.FieldTest = Sense.TestFlags.NONE;
			this.tbUFakt.FixedEntry = false;
			this.tbUFakt.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbUFakt.ForeColor = System.Drawing.Color.White;
			this.tbUFakt.Keyboard = null;
			this.tbUFakt.Label = null;
			this.tbUFakt.LengthFieldDecimals = 1;
			this.tbUFakt.Location = new System.Drawing.Point(567, 305);
			this.tbUFakt.Name = "tbUFakt";
			this.tbUFakt.Page = ((uint)(0u));
			this.tbUFakt.Size = new System.Drawing.Size(67, 25);
			this.tbUFakt.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbUFakt.TabIndex = 98;
			this.tbUFakt.TabStop = false;
			this.tbUFakt.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbRFakt
			// 
			this.lbRFakt.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbRFakt.Enabled = false;
			this.lbRFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbRFakt.Location = new System.Drawing.Point(564, 236);
			this.lbRFakt.Name = "lbRFakt";
			this.lbRFakt.Size = new System.Drawing.Size(70, 22);
			this.lbRFakt.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbRFakt.TabIndex = 99;
			this.lbRFakt.Text = "RF";
			this.lbRFakt.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbRFakt
			// 
			this.tbRFakt.AfterInputField = null;
			this.tbRFakt.AutoNext = true;
			this.tbRFakt.BackColor = System.Drawing.SystemColors.Window;
			this.tbRFakt.Caret = 0;
			this.tbRFakt.ClipboardEnabled = false;
			this.tbRFakt.DbField = null;
			this.tbRFakt.DecimalPlaces = 0;
			this.tbRFakt.FieldPreset = false;
			this.tbRFakt.FieldTest = Sense.TestFlags.NONE;
			this.tbRFakt.FixedEntry = false;
			this.tbRFakt.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbRFakt.ForeColor = System.Drawing.Color.White;
			this.tbRFakt.Keyboard = null;
			this.tbRFakt.Label = null;
			this.tbRFakt.LengthFieldDecimals = 1;
			this.tbRFakt.Location = new System.Drawing.Point(567, 305);
			this.tbRFakt.Name = "tbRFakt";
			this.tbRFakt.Page = ((uint)(0u));
			this.tbRFakt.Size = new System.Drawing.Size(67, 25);
			this.tbRFakt.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbRFakt.TabIndex = 98;
			this.tbRFakt.TabStop = false;
			this.tbRFakt.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbPreis
			// 
			this.lbPreis.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbPreis.Enabled = false;
			this.lbPreis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbPreis.Location = new System.Drawing.Point(871, 12);
			this.lbPreis.Name = "lbPreis";
			this.lbPreis.Size = new System.Drawing.Size(59, 22);
			this.lbPreis.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbPreis.TabIndex = 97;
			this.lbPreis.Text = "Preis/fm";
			this.lbPreis.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbPreis
			// 
			this.tbPreis.AfterInputField = null;
			this.tbPreis.AutoNext = true;
			this.tbPreis.BackColor = System.Drawing.SystemColors.Window;
			this.tbPreis.Caret = 0;
			this.tbPreis.ClipboardEnabled = false;
			this.tbPreis.DbField = null;
			this.tbPreis.DecimalPlaces = 0;
			this.tbPreis.FieldPreset = false;
			this.tbPreis.FieldTest = Sense.TestFlags.NONE;
			this.tbPreis.FixedEntry = false;
			this.tbPreis.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbPreis.ForeColor = System.Drawing.Color.White;
			this.tbPreis.Keyboard = null;
			this.tbPreis.Label = null;
			this.tbPreis.LengthFieldDecimals = 1;
			this.tbPreis.Location = new System.Drawing.Point(839, 80);
			this.tbPreis.Name = "tbPreis";
			this.tbPreis.Page = ((uint)(0u));
			this.tbPreis.Size = new System.Drawing.Size(91, 25);
			this.tbPreis.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbPreis.TabIndex = 96;
			this.tbPreis.TabStop = false;
			this.tbPreis.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbBemerk
			// 
			this.lbBemerk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbBemerk.Enabled = false;
			this.lbBemerk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbBemerk.Location = new System.Drawing.Point(5, 150);
			this.lbBemerk.Name = "lbBemerk";
			this.lbBemerk.Size = new System.Drawing.Size(72, 22);
			this.lbBemerk.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbBemerk.TabIndex = 95;
			this.lbBemerk.Text = "Bem.";
			this.lbBemerk.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbBemerk
			// 
			this.tbBemerk.AfterInputField = null;
			this.tbBemerk.AutoNext = true;
			this.tbBemerk.BackColor = System.Drawing.SystemColors.Window;
			this.tbBemerk.Caret = 0;
			this.tbBemerk.ClipboardEnabled = false;
			this.tbBemerk.DbField = null;
			this.tbBemerk.DecimalPlaces = 0;
			this.tbBemerk.FieldPreset = false;
			this.tbBemerk.FieldTest = Sense.TestFlags.NONE;
			this.tbBemerk.FixedEntry = false;
			this.tbBemerk.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbBemerk.ForeColor = System.Drawing.Color.White;
			this.tbBemerk.Keyboard = null;
			this.tbBemerk.Label = null;
			this.tbBemerk.LengthFieldDecimals = 1;
			this.tbBemerk.Location = new System.Drawing.Point(92, 147);
			this.tbBemerk.Name = "tbBemerk";
			this.tbBemerk.Page = ((uint)(0u));
			this.tbBemerk.Size = new System.Drawing.Size(665, 25);
			this.tbBemerk.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbBemerk.TabIndex = 94;
			this.tbBemerk.TabStop = false;
			this.tbBemerk.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbPOLTER
			// 
			this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbPOLTER.Enabled = false;
			this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbPOLTER.Location = new System.Drawing.Point(688, 12);
			this.lbPOLTER.Name = "lbPOLTER";
			this.lbPOLTER.Size = new System.Drawing.Size(85, 22);
			this.lbPOLTER.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbPOLTER.TabIndex = 93;
			this.lbPOLTER.Text = "PNr";
			this.lbPOLTER.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbPOLTER
			// 
			this.tbPOLTER.AfterInputField = null;
			this.tbPOLTER.AutoNext = true;
			this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
			this.tbPOLTER.Caret = 0;
			this.tbPOLTER.ClipboardEnabled = false;
			this.tbPOLTER.DbField = null;
			this.tbPOLTER.DecimalPlaces = 0;
			this.tbPOLTER.FieldPreset = false;
			this.tbPOLTER.FieldTest = Sense.TestFlags.NONE;
			this.tbPOLTER.FixedEntry = false;
			this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbPOLTER.ForeColor = System.Drawing.Color.White;
			this.tbPOLTER.Keyboard = null;
			this.tbPOLTER.Label = null;
			this.tbPOLTER.LengthFieldDecimals = 1;
			this.tbPOLTER.Location = new System.Drawing.Point(691, 81);
			this.tbPOLTER.Name = "tbPOLTER";
			this.tbPOLTER.Page = ((uint)(0u));
			this.tbPOLTER.Size = new System.Drawing.Size(82, 25);
			this.tbPOLTER.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbPOLTER.TabIndex = 92;
			this.tbPOLTER.TabStop = false;
			this.tbPOLTER.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbKal
			// 
			this.lbKal.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbKal.Enabled = false;
			this.lbKal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbKal.Location = new System.Drawing.Point(375, 122);
			this.lbKal.Name = "lbKal";
			this.lbKal.Size = new System.Drawing.Size(46, 22);
			this.lbKal.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbKal.TabIndex = 91;
			this.lbKal.Text = "Kal";
			this.lbKal.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbKal
			// 
			this.tbKal.AfterInputField = null;
			this.tbKal.AutoNext = true;
			this.tbKal.BackColor = System.Drawing.SystemColors.Window;
			this.tbKal.Caret = 0;
			this.tbKal.ClipboardEnabled = false;
			this.tbKal.DbField = null;
			this.tbKal.DecimalPlaces = 0;
			this.tbKal.FieldPreset = false;
			this.tbKal.FieldTest = Sense.TestFlags.NONE;
			this.tbKal.FixedEntry = false;
			this.tbKal.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbKal.ForeColor = System.Drawing.Color.White;
			this.tbKal.Keyboard = null;
			this.tbKal.Label = null;
			this.tbKal.LengthFieldDecimals = 1;
			this.tbKal.Location = new System.Drawing.Point(427, 119);
			this.tbKal.Name = "tbKal";
			this.tbKal.Page = ((uint)(0u));
			this.tbKal.Size = new System.Drawing.Size(44, 25);
			this.tbKal.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbKal.TabIndex = 90;
			this.tbKal.TabStop = false;
			this.tbKal.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbLOS
			// 
			this.lbLOS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbLOS.Enabled = false;
			this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLOS.Location = new System.Drawing.Point(586, 12);
			this.lbLOS.Name = "lbLOS";
			this.lbLOS.Size = new System.Drawing.Size(48, 22);
			this.lbLOS.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbLOS.TabIndex = 89;
			this.lbLOS.Text = "Los";
			this.lbLOS.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbLOS
			// 
			this.tbLOS.AfterInputField = null;
			this.tbLOS.AutoNext = true;
			this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
			this.tbLOS.Caret = 0;
			this.tbLOS.ClipboardEnabled = false;
			this.tbLOS.DbField = null;
			this.tbLOS.DecimalPlaces = 0;
			this.tbLOS.FieldPreset = false;
			this.tbLOS.FieldTest = Sense.TestFlags.NONE;
			this.tbLOS.FixedEntry = false;
			this.tbLOS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbLOS.ForeColor = System.Drawing.Color.White;
			this.tbLOS.Keyboard = null;
			this.tbLOS.Label = null;
			this.tbLOS.LengthFieldDecimals = 1;
			this.tbLOS.Location = new System.Drawing.Point(589, 81);
			this.tbLOS.Name = "tbLOS";
			this.tbLOS.Page = ((uint)(0u));
			this.tbLOS.Size = new System.Drawing.Size(45, 25);
			this.tbLOS.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbLOS.TabIndex = 88;
			this.tbLOS.TabStop = false;
			this.tbLOS.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbSTKL_VON
			// 
			this.lbSTKL_VON.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbSTKL_VON.Enabled = false;
			this.lbSTKL_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSTKL_VON.Location = new System.Drawing.Point(462, 12);
			this.lbSTKL_VON.Name = "lbSTKL_VON";
			this.lbSTKL_VON.Size = new System.Drawing.Size(48, 22);
			this.lbSTKL_VON.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbSTKL_VON.TabIndex = 87;
			this.lbSTKL_VON.Text = "Stkl von";
			this.lbSTKL_VON.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbSTKL_VON
			// 
			this.tbSTKL_VON.AfterInputField = null;
			this.tbSTKL_VON.AutoNext = true;
			this.tbSTKL_VON.BackColor = System.Drawing.SystemColors.Window;
			this.tbSTKL_VON.Caret = 0;
			this.tbSTKL_VON.ClipboardEnabled = false;
			this.tbSTKL_VON.DbField = null;
			this.tbSTKL_VON.DecimalPlaces = 0;
			this.tbSTKL_VON.FieldPreset = false;
			this.tbSTKL_VON.FieldTest = Sense.TestFlags.NONE;
			this.tbSTKL_VON.FixedEntry = false;
			this.tbSTKL_VON.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbSTKL_VON.ForeColor = System.Drawing.Color.White;
			this.tbSTKL_VON.Keyboard = null;
			this.tbSTKL_VON.Label = null;
			this.tbSTKL_VON.LengthFieldDecimals = 1;
			this.tbSTKL_VON.Location = new System.Drawing.Point(465, 81);
			this.tbSTKL_VON.Name = "tbSTKL_VON";
			this.tbSTKL_VON.Page = ((uint)(0u));
			this.tbSTKL_VON.Size = new System.Drawing.Size(45, 25);
			this.tbSTKL_VON.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbSTKL_VON.TabIndex = 86;
			this.tbSTKL_VON.TabStop = false;
			this.tbSTKL_VON.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbGKL
			// 
			this.lbGKL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbGKL.Enabled = false;
			this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL.Location = new System.Drawing.Point(279, 12);
			this.lbGKL.Name = "lbGKL";
			this.lbGKL.Size = new System.Drawing.Size(48, 22);
			this.lbGKL.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbGKL.TabIndex = 85;
			this.lbGKL.Text = "Gkl";
			this.lbGKL.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbGKL
			// 
			this.tbGKL.AfterInputField = null;
			this.tbGKL.AutoNext = true;
			this.tbGKL.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL.Caret = 0;
			this.tbGKL.ClipboardEnabled = false;
			this.tbGKL.DbField = null;
			this.tbGKL.DecimalPlaces = 0;
			this.tbGKL.FieldPreset = false;
			this.tbGKL.FieldTest = Sense.TestFlags.NONE;
			this.tbGKL.FixedEntry = false;
			this.tbGKL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL.ForeColor = System.Drawing.Color.White;
			this.tbGKL.Keyboard = null;
			this.tbGKL.Label = null;
			this.tbGKL.LengthFieldDecimals = 1;
			this.tbGKL.Location = new System.Drawing.Point(282, 81);
			this.tbGKL.Name = "tbGKL";
			this.tbGKL.Page = ((uint)(0u));
			this.tbGKL.Size = new System.Drawing.Size(45, 25);
			this.tbGKL.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbGKL.TabIndex = 84;
			this.tbGKL.TabStop = false;
			this.tbGKL.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbHS
			// 
			this.lbHS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbHS.Enabled = false;
			this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHS.Location = new System.Drawing.Point(228, 12);
			this.lbHS.Name = "lbHS";
			this.lbHS.Size = new System.Drawing.Size(48, 22);
			this.lbHS.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbHS.TabIndex = 83;
			this.lbHS.Text = "HS";
			this.lbHS.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHS
			// 
			this.tbHS.AfterInputField = null;
			this.tbHS.AutoNext = true;
			this.tbHS.BackColor = System.Drawing.SystemColors.Window;
			this.tbHS.Caret = 0;
			this.tbHS.ClipboardEnabled = false;
			this.tbHS.DbField = null;
			this.tbHS.DecimalPlaces = 0;
			this.tbHS.FieldPreset = false;
			this.tbHS.FieldTest = Sense.TestFlags.NONE;
			this.tbHS.FixedEntry = false;
			this.tbHS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHS.ForeColor = System.Drawing.Color.White;
			this.tbHS.Keyboard = null;
			this.tbHS.Label = null;
			this.tbHS.LengthFieldDecimals = 1;
			this.tbHS.Location = new System.Drawing.Point(231, 81);
			this.tbHS.Name = "tbHS";
			this.tbHS.Page = ((uint)(0u));
			this.tbHS.Size = new System.Drawing.Size(45, 25);
			this.tbHS.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbHS.TabIndex = 82;
			this.tbHS.TabStop = false;
			this.tbHS.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbHA
			// 
			this.lbHA.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbHA.Enabled = false;
			this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA.Location = new System.Drawing.Point(170, 12);
			this.lbHA.Name = "lbHA";
			this.lbHA.Size = new System.Drawing.Size(48, 22);
			this.lbHA.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbHA.TabIndex = 81;
			this.lbHA.Text = "HA";
			this.lbHA.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbHA
			// 
			this.tbHA.AfterInputField = null;
			this.tbHA.AutoNext = true;
			this.tbHA.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA.Caret = 0;
			this.tbHA.ClipboardEnabled = false;
			this.tbHA.DbField = null;
			this.tbHA.DecimalPlaces = 0;
			this.tbHA.FieldPreset = false;
			this.tbHA.FieldTest = Sense.TestFlags.NONE;
			this.tbHA.FixedEntry = false;
			this.tbHA.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA.ForeColor = System.Drawing.Color.White;
			this.tbHA.Keyboard = null;
			this.tbHA.Label = null;
			this.tbHA.LengthFieldDecimals = 1;
			this.tbHA.Location = new System.Drawing.Point(173, 81);
			this.tbHA.Name = "tbHA";
			this.tbHA.Page = ((uint)(0u));
			this.tbHA.Size = new System.Drawing.Size(45, 25);
			this.tbHA.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbHA.TabIndex = 80;
			this.tbHA.TabStop = false;
			this.tbHA.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbENTR
			// 
			this.lbENTR.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbENTR.Enabled = false;
			this.lbENTR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbENTR.Location = new System.Drawing.Point(131, 119);
			this.lbENTR.Name = "lbENTR";
			this.lbENTR.Size = new System.Drawing.Size(31, 22);
			this.lbENTR.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbENTR.TabIndex = 79;
			this.lbENTR.Text = "Entr";
			this.lbENTR.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbENTR
			// 
			this.tbENTR.AfterInputField = null;
			this.tbENTR.AutoNext = true;
			this.tbENTR.BackColor = System.Drawing.SystemColors.Window;
			this.tbENTR.Caret = 0;
			this.tbENTR.ClipboardEnabled = false;
			this.tbENTR.DbField = null;
			this.tbENTR.DecimalPlaces = 0;
			this.tbENTR.FieldPreset = false;
			this.tbENTR.FieldTest = Sense.TestFlags.NONE;
			this.tbENTR.FixedEntry = false;
			this.tbENTR.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbENTR.ForeColor = System.Drawing.Color.White;
			this.tbENTR.Keyboard = null;
			this.tbENTR.Label = null;
			this.tbENTR.LengthFieldDecimals = 1;
			this.tbENTR.Location = new System.Drawing.Point(168, 116);
			this.tbENTR.Name = "tbENTR";
			this.tbENTR.Page = ((uint)(0u));
			this.tbENTR.Size = new System.Drawing.Size(69, 25);
			this.tbENTR.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbENTR.TabIndex = 78;
			this.tbENTR.TabStop = false;
			this.tbENTR.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbLANG
			// 
			this.lbLANG.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbLANG.Enabled = false;
			this.lbLANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG.Location = new System.Drawing.Point(333, 12);
			this.lbLANG.Name = "lbLANG";
			this.lbLANG.Size = new System.Drawing.Size(72, 22);
			this.lbLANG.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbLANG.TabIndex = 77;
			this.lbLANG.Text = "Länge";
			this.lbLANG.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbLANG
			// 
			this.tbLANG.AfterInputField = null;
			this.tbLANG.AutoNext = true;
			this.tbLANG.BackColor = System.Drawing.SystemColors.Window;
			this.tbLANG.Caret = 0;
			this.tbLANG.ClipboardEnabled = false;
			this.tbLANG.DbField = null;
			this.tbLANG.DecimalPlaces = 0;
			this.tbLANG.FieldPreset = false;
			this.tbLANG.FieldTest = Sense.TestFlags.NONE;
			this.tbLANG.FixedEntry = false;
			this.tbLANG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbLANG.ForeColor = System.Drawing.Color.White;
			this.tbLANG.Keyboard = null;
			this.tbLANG.Label = null;
			this.tbLANG.LengthFieldDecimals = 1;
			this.tbLANG.Location = new System.Drawing.Point(336, 81);
			this.tbLANG.Name = "tbLANG";
			this.tbLANG.Page = ((uint)(0u));
			this.tbLANG.Size = new System.Drawing.Size(63, 25);
			this.tbLANG.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbLANG.TabIndex = 76;
			this.tbLANG.TabStop = false;
			this.tbLANG.ValidateFor = Sense.ValidationType.STRING;
			// 
			// btWoNeu
			// 
			this.btWoNeu.Active = true;
			this.btWoNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWoNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWoNeu.Location = new System.Drawing.Point(28, 277);
			this.btWoNeu.Name = "btWoNeu";
			this.btWoNeu.Size = new System.Drawing.Size(117, 35);
			this.btWoNeu.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btWoNeu.TabIndex = 156;
			this.btWoNeu.TabStop = false;
			this.btWoNeu.Text = "WO-Neu";
			this.btWoNeu.Click += new System.EventHandler(this.btWoNeu_Click);
			// 
			// btWaldort
			// 
			this.btWaldort.Active = true;
			this.btWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWaldort.Location = new System.Drawing.Point(26, 250);
			this.btWaldort.Name = "btWaldort";
			this.btWaldort.Size = new System.Drawing.Size(117, 35);
			this.btWaldort.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btWaldort.TabIndex = 155;
			this.btWaldort.TabStop = false;
			this.btWaldort.Text = "WO-Anzeige";
			this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
			// 
			// btWoWahl
			// 
			this.btWoWahl.Active = true;
			this.btWoWahl.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btWoWahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btWoWahl.Location = new System.Drawing.Point(38, 223);
			this.btWoWahl.Name = "btWoWahl";
			this.btWoWahl.Size = new System.Drawing.Size(96, 35);
			this.btWoWahl.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btWoWahl.TabIndex = 154;
			this.btWoWahl.TabStop = false;
			this.btWoWahl.Text = "WO-Übersicht";
			this.btWoWahl.Click += new System.EventHandler(this.btWoWahl_Click);
			// 
			// tbSTKL_BIS
			// 
			this.tbSTKL_BIS.AfterInputField = null;
			this.tbSTKL_BIS.AutoNext = true;
			this.tbSTKL_BIS.BackColor = System.Drawing.SystemColors.Window;
			this.tbSTKL_BIS.Caret = 0;
			this.tbSTKL_BIS.ClipboardEnabled = false;
			this.tbSTKL_BIS.DbField = null;
			this.tbSTKL_BIS.DecimalPlaces = 0;
			this.tbSTKL_BIS.FieldPreset = false;
			this.tbSTKL_BIS.FieldTest = Sense.TestFlags.NONE;
			this.tbSTKL_BIS.FixedEntry = false;
			this.tbSTKL_BIS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbSTKL_BIS.ForeColor = System.Drawing.Color.White;
			this.tbSTKL_BIS.Keyboard = null;
			this.tbSTKL_BIS.Label = null;
			this.tbSTKL_BIS.LengthFieldDecimals = 1;
			this.tbSTKL_BIS.Location = new System.Drawing.Point(516, 80);
			this.tbSTKL_BIS.Name = "tbSTKL_BIS";
			this.tbSTKL_BIS.Page = ((uint)(0u));
			this.tbSTKL_BIS.Size = new System.Drawing.Size(45, 25);
			this.tbSTKL_BIS.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbSTKL_BIS.TabIndex = 157;
			this.tbSTKL_BIS.TabStop = false;
			this.tbSTKL_BIS.ValidateFor = Sense.ValidationType.STRING;
			// 
			// lbSTKL_BIS
			// 
			this.lbSTKL_BIS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbSTKL_BIS.Enabled = false;
			this.lbSTKL_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSTKL_BIS.Location = new System.Drawing.Point(513, 12);
			this.lbSTKL_BIS.Name = "lbSTKL_BIS";
			this.lbSTKL_BIS.Size = new System.Drawing.Size(48, 22);
			this.lbSTKL_BIS.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbSTKL_BIS.TabIndex = 158;
			this.lbSTKL_BIS.Text = "Stkl bis";
			this.lbSTKL_BIS.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// lbWaldort
			// 
			this.lbWaldort.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbWaldort.Enabled = false;
			this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWaldort.Location = new System.Drawing.Point(816, 233);
			this.lbWaldort.Name = "lbWaldort";
			this.lbWaldort.Size = new System.Drawing.Size(70, 22);
			this.lbWaldort.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbWaldort.TabIndex = 160;
			this.lbWaldort.Text = "Waldort";
			this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbWaldort
			// 
			this.tbWaldort.AfterInputField = null;
			this.tbWaldort.AutoNext = true;
			this.tbWaldort.BackColor = System.Drawing.SystemColors.Window;
			this.tbWaldort.Caret = 0;
			this.tbWaldort.ClipboardEnabled = false;
			this.tbWaldort.DbField = null;
			this.tbWaldort.DecimalPlaces = 0;
			this.tbWaldort.Enabled = false;
			this.tbWaldort.FieldPreset = false;
			this.tbWaldort.FieldTest = Sense.TestFlags.NONE;
			this.tbWaldort.FixedEntry = false;
			this.tbWaldort.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbWaldort.ForeColor = System.Drawing.Color.White;
			this.tbWaldort.Keyboard = null;
			this.tbWaldort.Label = null;
			this.tbWaldort.LengthFieldDecimals = 1;
			this.tbWaldort.Location = new System.Drawing.Point(819, 302);
			this.tbWaldort.Name = "tbWaldort";
			this.tbWaldort.Page = ((uint)(0u));
			this.tbWaldort.Size = new System.Drawing.Size(67, 25);
			this.tbWaldort.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbWaldort.TabIndex = 159;
			this.tbWaldort.TabStop = false;
			this.tbWaldort.ValidateFor = Sense.ValidationType.STRING;
			// 
			// btEtc
			// 
			this.btEtc.Active = true;
			this.btEtc.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEtc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEtc.Location = new System.Drawing.Point(336, 233);
			this.btEtc.Name = "btEtc";
			this.btEtc.Size = new System.Drawing.Size(74, 35);
			this.btEtc.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btEtc.TabIndex = 161;
			this.btEtc.TabStop = false;
			this.btEtc.Text = "Etc";
			this.btEtc.Click += new System.EventHandler(this.btEtc_Click);
			// 
			// btListenkopf6
			// 
			this.btListenkopf6.Active = true;
			this.btListenkopf6.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf6.Location = new System.Drawing.Point(254, 322);
			this.btListenkopf6.Name = "btListenkopf6";
			this.btListenkopf6.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf6.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf6.TabIndex = 184;
			this.btListenkopf6.TabStop = false;
			this.btListenkopf6.Text = "Listenkopf6";
			this.btListenkopf6.Click += new System.EventHandler(this.btListenkopf6_Click);
			// 
			// btListenkopf5
			// 
			this.btListenkopf5.Active = true;
			this.btListenkopf5.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf5.Location = new System.Drawing.Point(254, 297);
			this.btListenkopf5.Name = "btListenkopf5";
			this.btListenkopf5.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf5.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf5.TabIndex = 183;
			this.btListenkopf5.TabStop = false;
			this.btListenkopf5.Text = "Listenkopf5";
			this.btListenkopf5.Click += new System.EventHandler(this.btListenkopf5_Click);
			// 
			// btListenkopf4
			// 
			this.btListenkopf4.Active = true;
			this.btListenkopf4.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf4.Location = new System.Drawing.Point(254, 276);
			this.btListenkopf4.Name = "btListenkopf4";
			this.btListenkopf4.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf4.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf4.TabIndex = 182;
			this.btListenkopf4.TabStop = false;
			this.btListenkopf4.Text = "Listenkopf4";
			this.btListenkopf4.Click += new System.EventHandler(this.btListenkopf4_Click);
			// 
			// btListenkopf3
			// 
			this.btListenkopf3.Active = true;
			this.btListenkopf3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf3.Location = new System.Drawing.Point(254, 256);
			this.btListenkopf3.Name = "btListenkopf3";
			this.btListenkopf3.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf3.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf3.TabIndex = 181;
			this.btListenkopf3.TabStop = false;
			this.btListenkopf3.Text = "Listenkopf3";
			this.btListenkopf3.Click += new System.EventHandler(this.btListenkopf3_Click);
			// 
			// btListenkopf2
			// 
			this.btListenkopf2.Active = true;
			this.btListenkopf2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf2.Location = new System.Drawing.Point(254, 235);
			this.btListenkopf2.Name = "btListenkopf2";
			this.btListenkopf2.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf2.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf2.TabIndex = 180;
			this.btListenkopf2.TabStop = false;
			this.btListenkopf2.Text = "Listenkopf2";
			this.btListenkopf2.Click += new System.EventHandler(this.btListenkopf2_Click);
			// 
			// btHoehenUeber
			// 
			this.btHoehenUeber.Active = true;
			this.btHoehenUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btHoehenUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btHoehenUeber.Location = new System.Drawing.Point(151, 351);
			this.btHoehenUeber.Name = "btHoehenUeber";
			this.btHoehenUeber.Size = new System.Drawing.Size(86, 22);
			this.btHoehenUeber.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btHoehenUeber.TabIndex = 179;
			this.btHoehenUeber.TabStop = false;
			this.btHoehenUeber.Text = "Sektions-Über";
			this.btHoehenUeber.Click += new System.EventHandler(this.btHoehenUeber_Click);
			// 
			// btHoehenNeu
			// 
			this.btHoehenNeu.Active = true;
			this.btHoehenNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btHoehenNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btHoehenNeu.Location = new System.Drawing.Point(151, 331);
			this.btHoehenNeu.Name = "btHoehenNeu";
			this.btHoehenNeu.Size = new System.Drawing.Size(86, 22);
			this.btHoehenNeu.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btHoehenNeu.TabIndex = 178;
			this.btHoehenNeu.TabStop = false;
			this.btHoehenNeu.Text = "Sektions-Neu";
			this.btHoehenNeu.Click += new System.EventHandler(this.btHoehenNeu_Click);
			// 
			// btMantelUeber
			// 
			this.btMantelUeber.Active = true;
			this.btMantelUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btMantelUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btMantelUeber.Location = new System.Drawing.Point(151, 310);
			this.btMantelUeber.Name = "btMantelUeber";
			this.btMantelUeber.Size = new System.Drawing.Size(86, 22);
			this.btMantelUeber.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btMantelUeber.TabIndex = 177;
			this.btMantelUeber.TabStop = false;
			this.btMantelUeber.Text = "Mantel-Über";
			this.btMantelUeber.Click += new System.EventHandler(this.btMantelUeber_Click);
			// 
			// btMantelNeu
			// 
			this.btMantelNeu.Active = true;
			this.btMantelNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btMantelNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btMantelNeu.Location = new System.Drawing.Point(151, 290);
			this.btMantelNeu.Name = "btMantelNeu";
			this.btMantelNeu.Size = new System.Drawing.Size(86, 22);
			this.btMantelNeu.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btMantelNeu.TabIndex = 176;
			this.btMantelNeu.TabStop = false;
			this.btMantelNeu.Text = "Mantel-Neu";
			this.btMantelNeu.Click += new System.EventHandler(this.btMantelNeu_Click);
			// 
			// btSchichtholz
			// 
			this.btSchichtholz.Active = true;
			this.btSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btSchichtholz.Location = new System.Drawing.Point(151, 269);
			this.btSchichtholz.Name = "btSchichtholz";
			this.btSchichtholz.Size = new System.Drawing.Size(86, 22);
			this.btSchichtholz.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btSchichtholz.TabIndex = 175;
			this.btSchichtholz.TabStop = false;
			this.btSchichtholz.Text = "Schichtholz";
			this.btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);
			// 
			// btRundholz
			// 
			this.btRundholz.Active = true;
			this.btRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btRundholz.Location = new System.Drawing.Point(151, 250);
			this.btRundholz.Name = "btRundholz";
			this.btRundholz.Size = new System.Drawing.Size(86, 22);
			this.btRundholz.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btRundholz.TabIndex = 174;
			this.btRundholz.TabStop = false;
			this.btRundholz.Text = "Rundholz";
			this.btRundholz.Click += new System.EventHandler(this.btRundholz_Click);
			// 
			// btVorbelegUeber
			// 
			this.btVorbelegUeber.Active = true;
			this.btVorbelegUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btVorbelegUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btVorbelegUeber.Location = new System.Drawing.Point(151, 229);
			this.btVorbelegUeber.Name = "btVorbelegUeber";
			this.btVorbelegUeber.Size = new System.Drawing.Size(86, 22);
			this.btVorbelegUeber.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btVorbelegUeber.TabIndex = 173;
			this.btVorbelegUeber.TabStop = false;
			this.btVorbelegUeber.Text = "Vorbeleg-Über";
			this.btVorbelegUeber.Click += new System.EventHandler(this.btVorbelegUeber_Click);
			// 
			// btListenkopf1
			// 
			this.btListenkopf1.Active = true;
			this.btListenkopf1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btListenkopf1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btListenkopf1.Location = new System.Drawing.Point(254, 212);
			this.btListenkopf1.Name = "btListenkopf1";
			this.btListenkopf1.Size = new System.Drawing.Size(75, 22);
			this.btListenkopf1.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btListenkopf1.TabIndex = 172;
			this.btListenkopf1.TabStop = false;
			this.btListenkopf1.Text = "Listenkopf1";
			this.btListenkopf1.Click += new System.EventHandler(this.btListenkopf1_Click);
			// 
			// lbNutz
			// 
			this.lbNutz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Double;
			this.lbNutz.Enabled = false;
			this.lbNutz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNutz.Location = new System.Drawing.Point(487, 122);
			this.lbNutz.Name = "lbNutz";
			this.lbNutz.Size = new System.Drawing.Size(50, 22);
			this.lbNutz.Style = Sense.MyLabel.Styles.clsFeldButton;
			this.lbNutz.TabIndex = 186;
			this.lbNutz.Text = "Nutz";
			this.lbNutz.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomLeft;
			this.lbNutz.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// tbNutz
			// 
			this.tbNutz.AfterInputField = null;
			this.tbNutz.AutoNext = true;
			this.tbNutz.BackColor = System.Drawing.SystemColors.Window;
			this.tbNutz.Caret = 0;
			this.tbNutz.ClipboardEnabled = false;
			this.tbNutz.DbField = null;
			this.tbNutz.DecimalPlaces = 0;
			this.tbNutz.FieldPreset = false;
			this.tbNutz.FieldTest = Sense.TestFlags.NONE;
			this.tbNutz.FixedEntry = false;
			this.tbNutz.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
			this.tbNutz.ForeColor = System.Drawing.Color.White;
			this.tbNutz.Keyboard = null;
			this.tbNutz.Label = null;
			this.tbNutz.LengthFieldDecimals = 1;
			this.tbNutz.Location = new System.Drawing.Point(543, 119);
			this.tbNutz.Name = "tbNutz";
			this.tbNutz.Page = ((uint)(0u));
			this.tbNutz.Size = new System.Drawing.Size(47, 25);
			this.tbNutz.Style = Sense.TextBoxMasked.Styles.GreenMask;
			this.tbNutz.TabIndex = 185;
			this.tbNutz.TabStop = false;
			this.tbNutz.ValidateFor = Sense.ValidationType.STRING;
			// 
			// btEnde
			// 
			this.btEnde.Active = true;
			this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btEnde.Location = new System.Drawing.Point(261, 461);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(68, 35);
			this.btEnde.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btEnde.TabIndex = 189;
			this.btEnde.TabStop = false;
			this.btEnde.Text = "Ende";
			this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
			// 
			// btAnfang
			// 
			this.btAnfang.Active = true;
			this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btAnfang.Location = new System.Drawing.Point(261, 420);
			this.btAnfang.Name = "btAnfang";
			this.btAnfang.Size = new System.Drawing.Size(68, 35);
			this.btAnfang.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btAnfang.TabIndex = 188;
			this.btAnfang.TabStop = false;
			this.btAnfang.Text = "Anfang";
			this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
			// 
			// btLoeschen
			// 
			this.btLoeschen.Active = true;
			this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLoeschen.Location = new System.Drawing.Point(34, 420);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.Size = new System.Drawing.Size(68, 35);
			this.btLoeschen.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btLoeschen.TabIndex = 187;
			this.btLoeschen.TabStop = false;
			this.btLoeschen.Text = "Löschen";
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// btVorbelegRund
			// 
			this.btVorbelegRund.Active = true;
			this.btVorbelegRund.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btVorbelegRund.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btVorbelegRund.Location = new System.Drawing.Point(151, 420);
			this.btVorbelegRund.Name = "btVorbelegRund";
			this.btVorbelegRund.Size = new System.Drawing.Size(85, 35);
			this.btVorbelegRund.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btVorbelegRund.TabIndex = 190;
			this.btVorbelegRund.TabStop = false;
			this.btVorbelegRund.Text = "VB-Rund";
			this.btVorbelegRund.Click += new System.EventHandler(this.btVorbelegRund_Click);
			// 
			// btVorbelegSchicht
			// 
			this.btVorbelegSchicht.Active = true;
			this.btVorbelegSchicht.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btVorbelegSchicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btVorbelegSchicht.Location = new System.Drawing.Point(151, 461);
			this.btVorbelegSchicht.Name = "btVorbelegSchicht";
			this.btVorbelegSchicht.Size = new System.Drawing.Size(85, 35);
			this.btVorbelegSchicht.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btVorbelegSchicht.TabIndex = 191;
			this.btVorbelegSchicht.TabStop = false;
			this.btVorbelegSchicht.Text = "VB_Schicht";
			this.btVorbelegSchicht.Click += new System.EventHandler(this.btVorbelegSchicht_Click);
			// 
			// btPolterUeber
			// 
			this.btPolterUeber.Active = true;
			this.btPolterUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterUeber.Location = new System.Drawing.Point(34, 363);
			this.btPolterUeber.Name = "btPolterUeber";
			this.btPolterUeber.Size = new System.Drawing.Size(86, 22);
			this.btPolterUeber.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btPolterUeber.TabIndex = 206;
			this.btPolterUeber.TabStop = false;
			this.btPolterUeber.Text = "Polter-Über";
			this.btPolterUeber.Click += new System.EventHandler(this.btPolterUeber_Click);
			// 
			// btLosUeber
			// 
			this.btLosUeber.Active = true;
			this.btLosUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLosUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLosUeber.Location = new System.Drawing.Point(34, 338);
			this.btLosUeber.Name = "btLosUeber";
			this.btLosUeber.Size = new System.Drawing.Size(86, 22);
			this.btLosUeber.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btLosUeber.TabIndex = 205;
			this.btLosUeber.TabStop = false;
			this.btLosUeber.Text = "Los-Über";
			this.btLosUeber.Click += new System.EventHandler(this.btLosUeber_Click);
			// 
			// btLosPlus
			// 
			this.btLosPlus.Active = true;
			this.btLosPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLosPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btLosPlus.Location = new System.Drawing.Point(372, 424);
			this.btLosPlus.Name = "btLosPlus";
			this.btLosPlus.Size = new System.Drawing.Size(68, 35);
			this.btLosPlus.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btLosPlus.TabIndex = 154;
			this.btLosPlus.TabStop = false;
			this.btLosPlus.Text = "P+1";
			this.btLosPlus.Click += new System.EventHandler(this.btLosPlus_Click);
			// 
			// btPolterPlus
			// 
			this.btPolterPlus.Active = true;
			this.btPolterPlus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterPlus.Location = new System.Drawing.Point(372, 424);
			this.btPolterPlus.Name = "btPolterPlus";
			this.btPolterPlus.Size = new System.Drawing.Size(68, 35);
			this.btPolterPlus.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btPolterPlus.TabIndex = 154;
			this.btPolterPlus.TabStop = false;
			this.btPolterPlus.Text = "P+1";
			this.btPolterPlus.Click += new System.EventHandler(this.btPolterPlus_Click);
			// 
			// btPolterMinus
			// 
			this.btPolterMinus.Active = true;
			this.btPolterMinus.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btPolterMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btPolterMinus.Location = new System.Drawing.Point(372, 455);
			this.btPolterMinus.Name = "btPolterMinus";
			this.btPolterMinus.Size = new System.Drawing.Size(68, 35);
			this.btPolterMinus.Style = Sense.ButtonKeyb.Styles.clsButton;
			this.btPolterMinus.TabIndex = 155;
			this.btPolterMinus.TabStop = false;
			this.btPolterMinus.Text = "P-1";
			this.btPolterMinus.Click += new System.EventHandler(this.btPolterMinus_Click);
			// 
			// FormVorbel
			// 
			this.ClientSize = new System.Drawing.Size(997, 554);
			this.Controls.Add(this.btPolterMinus);
			this.Controls.Add(this.btPolterPlus);
			this.Controls.Add(this.btLosPlus);
			this.Controls.Add(this.btPolterUeber);
			this.Controls.Add(this.btLosUeber);
			this.Controls.Add(this.btVorbelegSchicht);
			this.Controls.Add(this.btVorbelegRund);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.lbNutz);
			this.Controls.Add(this.tbNutz);
			this.Controls.Add(this.btListenkopf6);
			this.Controls.Add(this.btListenkopf5);
			this.Controls.Add(this.btListenkopf4);
			this.Controls.Add(this.btListenkopf3);
			this.Controls.Add(this.btListenkopf2);
			this.Controls.Add(this.btHoehenUeber);
			this.Controls.Add(this.btHoehenNeu);
			this.Controls.Add(this.btMantelUeber);
			this.Controls.Add(this.btMantelNeu);
			this.Controls.Add(this.btSchichtholz);
			this.Controls.Add(this.btRundholz);
			this.Controls.Add(this.btVorbelegUeber);
			this.Controls.Add(this.btListenkopf1);
			this.Controls.Add(this.btEtc);
			this.Controls.Add(this.lbWaldort);
			this.Controls.Add(this.tbWaldort);
			this.Controls.Add(this.lbSTKL_BIS);
			this.Controls.Add(this.tbSTKL_BIS);
			this.Controls.Add(this.btWoNeu);
			this.Controls.Add(this.btWaldort);
			this.Controls.Add(this.btWoWahl);
			this.Controls.Add(this.lbAHL);
			this.Controls.Add(this.tbAHL);
			this.Controls.Add(this.lbUFakt);
			this.Controls.Add(this.tbUFakt);
			this.Controls.Add(this.lbRFakt);
			this.Controls.Add(this.tbRFakt);
			this.Controls.Add(this.lbPreis);
			this.Controls.Add(this.tbPreis);
			this.Controls.Add(this.lbBemerk);
			this.Controls.Add(this.tbBemerk);
			this.Controls.Add(this.lbPOLTER);
			this.Controls.Add(this.tbPOLTER);
			this.Controls.Add(this.lbKal);
			this.Controls.Add(this.tbKal);
			this.Controls.Add(this.lbLOS);
			this.Controls.Add(this.tbLOS);
			this.Controls.Add(this.lbSTKL_VON);
			this.Controls.Add(this.tbSTKL_VON);
			this.Controls.Add(this.lbGKL);
			this.Controls.Add(this.tbGKL);
			this.Controls.Add(this.lbHS);
			this.Controls.Add(this.tbHS);
			this.Controls.Add(this.lbHA);
			this.Controls.Add(this.tbHA);
			this.Controls.Add(this.lbENTR);
			this.Controls.Add(this.tbENTR);
			this.Controls.Add(this.lbLANG);
			this.Controls.Add(this.tbLANG);
			this.Name = "FormVorbel";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		
		/// <summary>
		/// Shows the etc keyboard; btClose_Click returns from it to keyb_vorbel.
		/// </summary>
		private void btEtc_Click(object sender, System.EventArgs e)
		{	SetKeyboard(Keyboards.keyb_vorbeletc);
		}

		/// <summary>
		/// Each Listenkopf button clears id_Los and sets id_Kopf to its own number, 1 to 6, before
		/// switching to FormKopf.
		/// </summary>
		private void btListenkopf1_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 1;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		private void btListenkopf2_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 2;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		private void btListenkopf3_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 3;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		private void btListenkopf4_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 4;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		private void btListenkopf5_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 5;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		private void btListenkopf6_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = 0;
			Globals.theApp.id_Kopf = 6;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		/// <summary>
		/// An id_Vorbel of -1 tells FormSelVorbel that no preset is chosen.
		/// </summary>
		private void btVorbelegUeber_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Vorbel = -1;
			Globals.theApp.SwitchToForm("FormSelVorbel");
		}

		/// <summary>
		/// Sets the type on formHolz before switching, so the wood form opens as type 1; the
		/// Schichtholz button does the same with type 2 and without the CheckDatum call.
		/// </summary>
		private void btRundholz_Click(object sender, System.EventArgs e)
		{	Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.formHolz.idType = 1; //rundholz
			Globals.theApp.SwitchToForm("FormHolz");
		}

		private void btSchichtholz_Click(object sender, System.EventArgs e)
		{	Globals.theApp.formHolz.idType = 2; //schichtholz
			Globals.theApp.SwitchToForm("FormHolz");
		}

		/// <summary>
		/// Switches first, then triggers that form's new-record button, so the new record starts on
		/// the form that is now active.
		/// </summary>
		private void btMantelNeu_Click(object sender, System.EventArgs e)
		{	Globals.theApp.SwitchToForm("FormSelMantel");
			Globals.theApp.formSelMantel.btNeu_Click(null,null);
		}

		/// <summary>
		/// An id_Waldort of -2 and an lPolter of 0 are set before opening the overview; the Hoehen
		/// button does the same for FormSelHoehe.
		/// </summary>
		private void btMantelUeber_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Waldort = -2;
			Globals.theApp.lPolter = 0;
			Globals.theApp.SwitchToForm("FormSelMantel");
		}

		private void btHoehenNeu_Click(object sender, System.EventArgs e)
		{	Globals.theApp.SwitchToForm("FormSelHoehe");
			Globals.theApp.formSelHoehe.btNeu_Click(null,null);
		}

		private void btHoehenUeber_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Waldort = -2;
			Globals.theApp.lPolter = 0;
			Globals.theApp.SwitchToForm("FormSelHoehe");
		}

		/// <summary>
		/// Deletes only after confirmation and only at a real record; at Eof there is nothing to
		/// delete, so PlayHard is called instead. Afterwards the record at the cursor, or a blank
		/// one at Eof, is shown.
		/// </summary>
		private void btLoeschen_Click(object sender, System.EventArgs e)
		{	if (!Dataset.Eof)
			{	if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Aktuellen Satz wirklich löschen?")) == DialogResult.Yes)
				{	Dataset.DeleteDs();
					if (Dataset.Eof)
						SetDatBuf();
					else
						Read();		
				}
			}
			else 
				Globals.theApp.PlayHard();
			firstfield.Focus();
		}

		/// <summary>
		/// Clears the preview grids because nothing lies before the first record. An empty dataset
		/// calls PlayHard and leaves the fields as they were.
		/// </summary>
		private void btAnfang_Click(object sender, System.EventArgs e)
		{	for (int i = 0; i < gridPrev.Length; i++)
			{	for (int j = 0; j < gridPrev[i].Rows.Count; j++)	
					gridPrev[i].Rows[j].StringData = new String[gridPrev[i].Columns.Count];
				gridPrev[i].Refresh();
			}
			Dataset.MoveFirst();
			if (Dataset.Eof)
				Globals.theApp.PlayHard();
			else
				Read();

			FillEdit();
			Focus();
			firstfield.Focus();
		}

		/// <summary>
		/// Moves past the last record so the preview shows the most recent records and the fields
		/// hold a blank new one.
		/// </summary>
		private void btEnde_Click(object sender, System.EventArgs e)
		{	Dataset.MoveLast();
			Dataset.MoveNext();
			ShowPrev();
			if (Dataset.Eof)
				SetDatBuf();
			else
				Read();				

			Focus();
			firstfield.Focus();
		}
		
		/// <summary>
		/// Rebuilds tcGKL_KB and tcGKL_Haupt from the group of the current Holzsorte. For type 1,
		/// group 0x07 selects iGKL_IL and any other group selects iGKL_R; for type 2, group 0x02
		/// selects iGKL_S and 0x08 selects iGKL_LAS, while other groups leave both lists blank.
		/// Entries are copied to the front in tcGKL order.
		/// </summary>
		private void ChangeDSType()
		{
			m_HS_Offset = Globals.theApp.HS_Offset(Field("HS").strVal, idType);

			if (m_HS_Offset == -1)
				m_HS_Offset = 0;

			byte bGruppe = Globals.iHS_Gruppe[m_HS_Offset];

			int iWo = 0;
			for (int i = 0; i < Globals.tcGKL.Length; i++)
			{	
				// tcGKL_Haupt is written only within its length minus one while blanking and
				// within its length while copying, but tcGKL_KB gets every slot.
				if(i < Globals.tcGKL_Haupt.Length-1)
				Globals.tcGKL_Haupt[i] = "   ";
				Globals.tcGKL_KB[i] = "   ";
				if (idType == 1 ) // rundholz
				{
					if (bGruppe == 0x07 && Globals.iGKL_IL[i] == 0x01)
					{
						if(iWo < Globals.tcGKL_Haupt.Length)
						Globals.tcGKL_Haupt[iWo] = Globals.tcGKL[i];
						Globals.tcGKL_KB[iWo++] = Globals.tcGKL[i];
					}
					if (bGruppe != 0x07 && Globals.iGKL_R[i] == 0x01)
					{
						if(iWo < Globals.tcGKL_Haupt.Length)
						Globals.tcGKL_Haupt[iWo] = Globals.tcGKL[i];
						Globals.tcGKL_KB[iWo++] = Globals.tcGKL[i];
					}
				}
				if (idType == 2 ) // schichtholz
				{
					if (bGruppe == 0x02 && Globals.iGKL_S[i] == 0x01)
					{
						if(iWo < Globals.tcGKL_Haupt.Length)
						Globals.tcGKL_Haupt[iWo] = Globals.tcGKL[i];
						Globals.tcGKL_KB[iWo++] = Globals.tcGKL[i];
					}
					if (bGruppe == 0x08 && Globals.iGKL_LAS[i] == 0x01)
					{
						if(iWo < Globals.tcGKL_Haupt.Length)
						Globals.tcGKL_Haupt[iWo] = Globals.tcGKL[i];
						Globals.tcGKL_KB[iWo++] = Globals.tcGKL[i];
					}
				}
			}
			// Pushes the new lists onto keyb_vorbel so the GKL keys match the Holzsorte just
			// entered.
			Globals.theApp.FillFav(idType, Keyboards.keyb_vorbel, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Keyboards.keyb_vorbel, this);
		}

		/// <summary>
		/// Acts only while a type 2 record is shown. id_Vorbel -1 makes InitDialog start a new type
		/// 1 record, and id_Waldort -2 forces the full InitDialog path; the Schicht button mirrors
		/// this with -2 for type 2.
		/// </summary>
		private void btVorbelegRund_Click(object sender, System.EventArgs e)
		{	
			if (idType == 2) 
			{	Globals.theApp.id_Vorbel = -1; 
				Globals.theApp.id_Waldort = -2; 
				InitDialog();
				Invalidate();
			}
		}

		private void btVorbelegSchicht_Click(object sender, System.EventArgs e)
		{
			if (idType == 1) 
			{	Globals.theApp.id_Vorbel = -2; 
				Globals.theApp.id_Waldort = -2; 
				InitDialog();
				Invalidate();
			}
		}

		private void btLosUeber_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Los = -1;
			Globals.theApp.SwitchToForm("FormSelLos");
		}

		/// <summary>
		/// Hands the current LOS text to the Polter selection through strPolterListe.
		/// </summary>
		private void btPolterUeber_Click(object sender, System.EventArgs e)
		{	Globals.theApp.id_Polter = -1;
			Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
			Globals.theApp.SwitchToForm("FormSelPolter");
		}

		/// <summary>
		/// Sets the value computed by m_lPlusPol from the current POLTER, then runs Calc and
		/// AfterInput as if the value had been typed; the minus button does the same with
		/// m_lMinusPol.
		/// </summary>
		private void btPolterPlus_Click(object sender, System.EventArgs e)
		{	tbPOLTER.SetValue(Globals.theApp.m_lPlusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

		private void btPolterMinus_Click(object sender, System.EventArgs e)
		{	tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

		/// <summary>
		/// Counts LOS up by one and wraps 999 round to 1, since it first becomes 0; for example 998
		/// becomes 999 and 999 becomes 1.
		/// </summary>
		private void btLosPlus_Click(object sender, System.EventArgs e)
		{	
			if (Globals.theApp.ConvertToInt(Field("LOS").lVal) == 999) 
			{	Field("LOS").lVal = 0;
			}
			tbLOS.SetValue(Globals.theApp.ConvertToInt(Field("LOS").lVal) + 1);
			Calc("LOS");
			tbLOS.AfterInput();
		}
		
		/// <summary>
		/// Restores every "." key labelled "+1" to a plain "." with no control before any new
		/// binding. For POLTER or LOS the "." keys then become "+1" keys bound to btPolterPlus or
		/// btLosPlus, and leaving those fields drops the binding again.
		/// </summary>
		protected override void AfterSetKeyboard()
		{
			base.AfterSetKeyboard();
			ShowPageEx(ActKeyboard);
			for (int i = 0; i < ActKeyboard.keys.Length; i++) 
			{	
				if ((ActKeyboard.keys[i].Text1 == ".") && (ActKeyboard.keys[i].Text2 == "+1"))
				{	ActKeyboard.keys[i].Text2 = ".";
					ActKeyboard.keys[i].Control = null;
					ActKeyboard.Refresh(i, this);
				}
			}
			if (ActField == tbPOLTER || ActField == tbLOS)
				if (ActKeyboard != null) 
					for (int i = 0; i < ActKeyboard.keys.Length; i++) 
					{	
						if (ActKeyboard.keys[i].Text1 == ".")
						{	ActKeyboard.keys[i].Text2 = "+1";

							if (ActField == tbPOLTER)
								ActKeyboard.keys[i].Control = "btPolterPlus";
							if (ActField == tbLOS)
								ActKeyboard.keys[i].Control = "btLosPlus";
							ActKeyboard.Refresh(i, this);
						}

					}

		}//AfterSetKeyboard

		/// <summary>
		/// Looks for the UFakt value for type 2 records in the configuration: first under a
		/// Holzsorte named like HS whose Gruppe contains "Schicht", and only if none is found under
		/// the Holzart named like HA. If neither lookup matches, UFakt keeps its old value.
		/// </summary>
		private void FindUmrFaktor()
		{
			bool bFound = false;

			if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null) 
			{
				System.Xml.XmlNodeList nl_Holzsorten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
				for (int i = 0; i < nl_Holzsorten.Count; i++) 
				{
					
					if ((nl_Holzsorten[i].SelectSingleNode("Name").InnerText == Field("HS").GetNoSpacesValue()) && 
						(nl_Holzsorten[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht")) &&
						(nl_Holzsorten[i].SelectSingleNode("UmrFaktoren") != null) &&
						(nl_Holzsorten[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)) 
					{
						System.Xml.XmlNodeList nl_UmrFaktoren = nl_Holzsorten[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
						for (int z = 0; z < nl_UmrFaktoren.Count; z++) 
						{
							// An UmrFakt entry applies when its Entr is empty or equals ENTR and
							// AHL lies within AHLvon to AHLbis. Commas and dots are stripped from
							// the bounds and from Wert. Example: AHLvon "1,0" becomes 10, and Wert
							// "0,65" sets UFakt to 65.
							if (nl_UmrFaktoren[z].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == nl_UmrFaktoren[z].SelectSingleNode("Entr").InnerText) 
							{
								if (Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(nl_UmrFaktoren[z].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) && Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(nl_UmrFaktoren[z].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""))) 
								{
									tbUFakt.SetValue(Globals.theApp.ConvertToLong(nl_UmrFaktoren[z].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
									bFound = true;
									// The break leaves only the UmrFakt loop, so a later Holzsorte
									// entry with the same name can still overwrite the value.
									break;
								} 
							}
						}
					}
				}
			}
			if (!bFound)
			{
				if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart") != null) 
				{
					System.Xml.XmlNodeList nl_Holzarten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart");
					for (int i = 0; i < nl_Holzarten.Count; i++) 
					{

						if ((nl_Holzarten[i].SelectSingleNode("Name").InnerText == Field("HA").GetNoSpacesValue()) && 
							(nl_Holzarten[i].SelectSingleNode("UmrFaktoren") != null) &&
							(nl_Holzarten[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)) 
						{
							System.Xml.XmlNodeList nl_UmrFaktoren = nl_Holzarten[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
							for (int z = 0; z < nl_UmrFaktoren.Count; z++) 
							{
								if (nl_UmrFaktoren[z].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == nl_UmrFaktoren[z].SelectSingleNode("Entr").InnerText) 
								{
									if (Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(nl_UmrFaktoren[z].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) && Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(nl_UmrFaktoren[z].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", ""))) 
									{
										tbUFakt.SetValue(Globals.theApp.ConvertToLong(nl_UmrFaktoren[z].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
										break;
									} 
								}
							}
						}
					}
				}
			}
		}
		
	}
}
