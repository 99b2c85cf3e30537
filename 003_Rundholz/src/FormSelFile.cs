/*
 * A list-selection form that shows every record of dsKopfdaten as a grid row, with columns built
 * from configuration nodes, and hands the chosen record on to other forms. The constructor assigns
 * button images, lays out the grid, tab buttons and action buttons for landscape or portrait, and
 * then calls KonfigTabs. InitDialog rebuilds the grid from scratch on each call and shows the page
 * in iPage. In normal mode, Enter passes through SetFile, which copies the active row's record
 * into global state before switching to FormKopf. In selection mode, rows are marked in m_bArray
 * and Enter opens FormAusdrMenu instead.
 */
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Sense;
using ValidationType = Sense.ValidationType;
using Alignment = Resco.Controls.SmartGrid.Alignment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Rundholz
{
	public partial class FormSelFile : FormKeyb
	{
		/// <summary>
		/// Column definitions filled by KonfigGrid; InitDialog reads their Name, Ueberschrift,
		/// Breite and Ausrichtung child nodes.
		/// </summary>
		private XmlNodeList node_auswahl_liste_felder;
		/// <summary>
		/// When true, Enter requires at least one mark in m_bArray and opens FormAusdrMenu, and
		/// Close only returns to normal mode instead of leaving the form.
		/// </summary>
		private bool bSelectionsmodus;
		/// <summary>
		/// One mark per dsKopfdaten record; index i corresponds to grid row i because InitDialog
		/// adds rows in record order. It is allocated only in selection mode.
		/// </summary>
		public bool[] m_bArray = null;
		/// <summary>
		/// Pixel amount taken off the grid height whenever selection mode is left, by Close or by
		/// Enter.
		/// </summary>
		private int iHeightDiff;
		/// <summary>
		/// Left edge and width in pixels of the GPS-Flag column; iLeftGps stays -1 unless a
		/// GPS-Flag column with an empty header is found.
		/// </summary>
		private int iWidthGps;
		private int iLeftGps = -1;
		private bool bFirst = true;
		/// <summary>
		/// Mark-all text from KonfigGrid, used as the header with the record count appended.
		/// </summary>
		private string label;

		/// <summary>
		/// Tab page shown by ShowPage at the end of InitDialog; KongigButtons resets it to 0.
		/// </summary>
		public int iPage;
		/// <summary>
		/// Tab definitions; KongigButtons walks them by index.
		/// </summary>
		public XmlNodeList node_kartenreiter_liste_tab;
		private long?[,] wo_konv;
		private List<string> list_addons = new List<string>();

		private IContainer components;
		private MyGrid gridFiles;
		private Resco.Controls.CommonControls.TouchPanel touchPanel1;
		private MyButton btSumme;
		private MyButton btLoeschen;
		private Column columnDue;
		private Column columnDatum;
		private Column columnZusatz;
		private MyButton btModell;
		private MyButton btNeu;
		private MyButton btTab1;
		private MyButton btTab2;
		private MyButton btTab3;
		private MyButton btTab4;
		private MyButton btTab5;
		private MyButton btTab6;
		private MyButton btLose;
		private MyButton btPolter;
		private MyButton btNummernfolgen;
		private MyButton btWaldorte;
		private MyButton btVorbel;
		public MyButton btAusdruck;
		public MyButton btAusdruckAuswahl;
		private MyButton btGps;
		private MyButton btPreis;
		private MyButton btSenden;
		private MyButton btEmpfangen;
		private MyButton btDueMark;
		public MyButton btKopf2;
		public MyButton btKopf3;
		public MyButton btKopf4;
		public MyButton btKopf5;
		public MyButton btKopf6;
		public Column columnListe;
		private ButtonKeyb btEnde;
		private ButtonKeyb btAnfang;
		private Timer timer1;
		public MyButton btListendaten;
		private MyButton btTab7;
		private MyButton btTab8;
		private MyButton btTab9;
		public MyButton btHolzdaten;
		public MyButton btMantel;
		public MyButton btHoehen;
		public MyButton btSchichtholz;
		private MyButton btGisAlle;
		private MyButton btGisEinzel;
		private MyButton btGisAbfuhrkarte;
		private MyButton btBackup;
		private MyButton btRestore;
		private MyButton btKonfig;
		private MyButton btKontakte;
		/// <summary>
		/// Extra buttons that HideButtons hides together with the fixed ones.
		/// </summary>
		private List<MyButton> list_buttons = new List<MyButton>();

		private MyButton btEmail;
		private MyButton btEmailZip;

		public FormSelFile(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			base.ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = (Image)(object)Keyboards.bmpOpen;
			((ImageButton)btHoehen).ImageDefault = (Image)(object)Keyboards.bmpWood;
			((ImageButton)btMantel).ImageDefault = (Image)(object)Keyboards.bmpWood;
			((ImageButton)btHolzdaten).ImageDefault = (Image)(object)Keyboards.bmpWood;
			((ImageButton)btSchichtholz).ImageDefault = (Image)(object)Keyboards.bmpWood;
			((ImageButton)btSumme).ImageDefault = (Image)(object)Keyboards.bmpInfo;
			((ImageButton)btNeu).ImageDefault = (Image)(object)Keyboards.bmpNew;
			((ImageButton)btListendaten).ImageDefault = (Image)(object)Keyboards.bmpOpen;
			((ImageButton)btVorbel).ImageDefault = (Image)(object)Keyboards.bmpDefault;
			((ImageButton)btWaldorte).ImageDefault = (Image)(object)Keyboards.bmpDefault;
			((ImageButton)btPolter).ImageDefault = (Image)(object)Keyboards.bmpDefault;
			((ImageButton)btNummernfolgen).ImageDefault = (Image)(object)Keyboards.bmpDefault;
			((ImageButton)btLose).ImageDefault = (Image)(object)Keyboards.bmpDefault;
			((ImageButton)btLoeschen).ImageDefault = (Image)(object)Keyboards.bmpDelete;
			((ImageButton)btKopf2).ImageDefault = (Image)(object)Keyboards.bmpAddress;
			((ImageButton)btKopf3).ImageDefault = (Image)(object)Keyboards.bmpAddress;
			((ImageButton)btKopf5).ImageDefault = (Image)(object)Keyboards.bmpAuswahl;
			((ImageButton)btKopf6).ImageDefault = (Image)(object)Keyboards.bmpContract;
			((ImageButton)btAusdruck).ImageDefault = (Image)(object)Keyboards.bmpPrint_preview;
			((ImageButton)btAusdruckAuswahl).ImageDefault = (Image)(object)Keyboards.bmpPrinter;
			((ImageButton)btGisAlle).ImageDefault = (Image)(object)Keyboards.bmpKarte;
			((ImageButton)btGisEinzel).ImageDefault = (Image)(object)Keyboards.bmpKarte;
			((ImageButton)btGisAbfuhrkarte).ImageDefault = (Image)(object)Keyboards.bmpKarte;
			((ImageButton)btPreis).ImageDefault = (Image)(object)Keyboards.bmpPreiseingabe;
			((ImageButton)btBackup).ImageDefault = (Image)(object)Keyboards.bmpBackup;
			((ImageButton)btRestore).ImageDefault = (Image)(object)Keyboards.bmpRestore;
			((ImageButton)btKonfig).ImageDefault = (Image)(object)Keyboards.bmpKonfigEmpfangen;
			((ImageButton)btKontakte).ImageDefault = (Image)(object)Keyboards.bmpKontakteEmpfangen;
			((ImageButton)btGps).ImageDefault = (Image)(object)Keyboards.bmpGps;
			((ImageButton)btDueMark).ImageDefault = (Image)(object)Keyboards.bmpMark_transfer;
			((ImageButton)btSenden).ImageDefault = (Image)(object)Keyboards.bmpUpload;
			((ImageButton)btEmpfangen).ImageDefault = (Image)(object)Keyboards.bmpDownload;

			// Landscape: Globals.iFixHeight moves everything below the grid up by the same amount.
			// With iFixHeight 0, the tab row starts at y 375 and the action buttons at y 435.
			if (this.theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				((Control)gridFiles).Bounds = new Rectangle(10, 45, 1004, 320 - Globals.iFixHeight);

				// Tab buttons are 163 px wide on a 168 px step: 10, 178, 346, 514, 682, 850.
				btTab1.Bounds = new Rectangle(10, 375 - Globals.iFixHeight, 163, 55);
				btTab2.Bounds = new Rectangle(178, 375 - Globals.iFixHeight, 163, 55);
				btTab3.Bounds = new Rectangle(346, 375 - Globals.iFixHeight, 163, 55);
				btTab4.Bounds = new Rectangle(514, 375 - Globals.iFixHeight, 163, 55);
				btTab5.Bounds = new Rectangle(682, 375 - Globals.iFixHeight, 163, 55);
				btTab6.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
				// btTab7 to btTab9 take the same rectangle as btTab6.
				btTab7.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
				btTab8.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
				btTab9.Bounds = new Rectangle(850, 375 - Globals.iFixHeight, 163, 55);
				((Control)touchPanel1).Bounds = new Rectangle(0, 424 - Globals.iFixHeight, 1024, 10);
				// Action buttons are 125 px squares on the same 168 px step. Buttons from
				// different groups reuse the same slots, so visibility decides which one is seen.
				btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btModell.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btSumme.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btListendaten.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btKopf2.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btKopf3.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btKopf4.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
				btKopf5.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
				btKopf6.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);
				
				btHolzdaten.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btSchichtholz.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btMantel.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btHoehen.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);

				btLose.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btPolter.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btNummernfolgen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btWaldorte.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
				btVorbel.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);

				btAusdruck.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btAusdruckAuswahl.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btGps.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btPreis.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);

				btSenden.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btEmpfangen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btDueMark.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);

				btGisEinzel.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btGisAlle.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
				btGisAbfuhrkarte.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				((Control)gridFiles).Bounds = new Rectangle(5, 55, 590, 620);

				// Portrait: tab buttons are 90 px wide on a 98 px step, from x 10 to x 500.
				btTab1.Bounds = new Rectangle(10, 685, 90, 87);
				btTab2.Bounds = new Rectangle(108, 685, 90, 87);
				btTab3.Bounds = new Rectangle(206, 685, 90, 87);
				btTab4.Bounds = new Rectangle(304, 685, 90, 87);
				btTab5.Bounds = new Rectangle(402, 685, 90, 87);
				btTab6.Bounds = new Rectangle(500, 685, 90, 87);
				btTab7.Bounds = new Rectangle(500, 685, 90, 87);
				btTab8.Bounds = new Rectangle(500, 685, 90, 87);
				btTab9.Bounds = new Rectangle(500, 685, 90, 87);
				((Control)touchPanel1).Bounds = new Rectangle(0, 764, 600, 8);
				// Portrait action buttons are 120 px wide and touch each other, so five slots from
				// x 0 to x 480 fill the 600 px width.
				btSumme.Bounds = new Rectangle(0, 775, 120, 150);
				btLoeschen.Bounds = new Rectangle(120, 775, 120, 150);
				btModell.Bounds = new Rectangle(240, 775, 120, 150);
				btNeu.Bounds = new Rectangle(360, 775, 120, 150);
				btListendaten.Bounds = new Rectangle(0, 775, 120, 150);
				btKopf2.Bounds = new Rectangle(0, 775, 120, 150);
				btKopf3.Bounds = new Rectangle(120, 775, 120, 150);
				btKopf4.Bounds = new Rectangle(240, 775, 120, 150);
				btKopf5.Bounds = new Rectangle(360, 775, 120, 150);
				btKopf6.Bounds = new Rectangle(480, 775, 120, 150);

				btHolzdaten.Bounds = new Rectangle(0, 775, 120, 150);
				btSchichtholz.Bounds = new Rectangle(0, 775, 120, 150);
				btMantel.Bounds = new Rectangle(240, 775, 120, 150);
				btHoehen.Bounds = new Rectangle(480, 775, 120, 150);

				btLose.Bounds = new Rectangle(0, 775, 120, 150);
				btPolter.Bounds = new Rectangle(120, 775, 120, 150);
				btNummernfolgen.Bounds = new Rectangle(120, 775, 120, 150);
				btWaldorte.Bounds = new Rectangle(240, 775, 120, 150);
				btVorbel.Bounds = new Rectangle(360, 775, 120, 150);

				btAusdruck.Bounds = new Rectangle(0, 775, 120, 150);
				btAusdruckAuswahl.Bounds = new Rectangle(0, 775, 120, 150);
				btGps.Bounds = new Rectangle(120, 775, 120, 150);
				btPreis.Bounds = new Rectangle(240, 775, 120, 150);

				btSenden.Bounds = new Rectangle(0, 775, 120, 150);
				btEmpfangen.Bounds = new Rectangle(120, 775, 120, 150);
				btDueMark.Bounds = new Rectangle(480, 775, 120, 150);

				btGisEinzel.Bounds = new Rectangle(0, 775, 120, 150);
				btGisAlle.Bounds = new Rectangle(120, 775, 120, 150);
				btGisAbfuhrkarte.Bounds = new Rectangle(120, 775, 120, 150);
			}

			((Control)touchPanel1).Tag = "1";
			// Runs after all bounds are set.
			KonfigTabs();
		}

		public override void InitDialog()
		{
			base.InitDialog();
			// Coming back from the geo viewer leaves the grid, its marks and the keyboard exactly
			// as they were, skipping the rebuild.
			if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer) return;
			if (bSelectionsmodus)
				base.SetKeyboard(Keyboards.keyb_empty_selektion);
			else
				base.SetKeyboard(Keyboards.keyb_empty_auswahl);

			// The last chosen record identity is restored from the SEL_FILE setting so its row can
			// be reselected below.
			Globals.theApp.id_File = Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("SEL_FILE"));
			Globals.theApp.bIsBenutzerfuerung = false;

			string sBorder = null;
			string sMarkAll = null;
			// Fills the column nodes, the border mode and the mark-all text in one call.
			Globals.theApp.KonfigGrid(1, gridFiles, ref node_auswahl_liste_felder, ref sBorder, ref sMarkAll);
			label = sMarkAll;
			if (bSelectionsmodus)
			{
				// Sized to the record count so mark indices match the rows built below. The only
				// preset mark is the row that was active before the grid is cleared.
				m_bArray = new bool[Globals.theApp.dsKopfdaten.RecordCount];
				for (int x = 0; x < m_bArray.GetLength(0); x++)
					m_bArray[x] = false;

				if (bSelectionsmodus && gridFiles.ActiveRowIndex != -1)
					m_bArray[gridFiles.ActiveRowIndex] = true;
			}

			// Rows and columns are rebuilt on every call, so configuration changes take effect on
			// re-entry.
			gridFiles.Rows.Clear();
			gridFiles.Columns.Clear();

			// Running left edge in pixels of the next column.
			int iCol = 0;

			for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
			{
				Resco.Controls.SmartGrid.Column column1 = new Column();
				column1.HeaderText = theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
				column1.HeaderStyle = "HeaderStyle";
				// Breite is in thousandths of the grid width, rounded to the nearest pixel. For
				// example, a width of 1004 and Breite 250 give 1004 * 250 / 1000 + 0.5 = 251.5,
				// which truncates to 251.
				column1.Width = column1.MinimumWidth = (int)(((Control)gridFiles).Width * theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
				column1.Alignment = Alignment.MiddleCenter;

				// An empty or unrecognised Ausrichtung keeps the centered alignment set above.
				if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
				{
					if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
						column1.Alignment = Alignment.MiddleLeft;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
						column1.Alignment = Alignment.MiddleRight;
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
						column1.Alignment = Alignment.MiddleCenter;
				}

				// The last column absorbs any width left over.
				if (i == node_auswahl_liste_felder.Count - 1)
					column1.AutoSizeColumnMode = AutoSizeColumnMode.Fill;

				// "Aus" and "Zeile" switch off the column grid lines; "Spalte" and any other value
				// keep them on.
				if (sBorder == "Aus")
				{
					column1.GridLine = false;
				}
				else if (sBorder == "Spalte")
				{
					column1.GridLine = true;
				}
				else if (sBorder == "Zeile")
				{
					column1.GridLine = false;
				}
				else
				{
					column1.GridLine = true;
				}

				column1.CustomizeCells = true;

				// Records where the GPS column starts. For example, if it follows columns 200 and
				// 300 px wide, iLeftGps becomes 500.
				if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "GPS-Flag" && column1.HeaderText == "")
				{
					iLeftGps = iCol;
					iWidthGps = column1.Width;
				}

				// Adds the width just computed, so the next column's left edge follows this one.
				iCol += column1.Width;

				gridFiles.Columns.Add(column1);
			}

			((Control)gridFiles).Visible = false;

			// Walks every record from the first. The grid stays hidden while rows are added and is
			// shown and refreshed once afterwards.
			Globals.theApp.dsKopfdaten.MoveFirst();
			while (!Globals.theApp.dsKopfdaten.Eof)
			{
				string[] sArray = new string[node_auswahl_liste_felder.Count];

				for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
				{
					// A check mark means the record has a latitude.
					if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "GPS-Flag")
					{
						if (Globals.theApp.dsKopfdaten.Load("LATITUDE").IsEmpty)
							sArray[i] = "";
						else
							sArray[i] = "✓";
					}
					else if (node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText == "DU_MARK")
					{
						// "N" or "A" gives a check mark and an empty value gives an empty cell.
						// Any other value leaves the cell null, which the empty-string test below
						// does not match.
						switch (Globals.theApp.dsKopfdaten.Load("DU_MARK").GetNoSpacesValue())
						{
							case "":
								sArray[i] = "";
								break;
							case "N":
							case "A":
								sArray[i] = "✓";
								break;
						}
						// An empty mark with a positive DU_ANZAHL shows the count instead. For
						// example, DU_MARK empty and DU_ANZAHL 3 give the cell "3".
						if (sArray[i] == "" && Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").lVal > 0)
							sArray[i] = Globals.theApp.dsKopfdaten.Load("DU_ANZAHL").GetNoSpacesValue();
					}
					else
					{
						// Any other field is read by its configured name, with spaces removed.
						sArray[i] = Globals.theApp.dsKopfdaten.Load(node_auswahl_liste_felder[i].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
					}
				}

				Resco.Controls.SmartGrid.Row row = new Row(sArray);
				row.Height = gridFiles.RowHeight;
				gridFiles.Rows.Add(row);

				// In normal mode, the row whose record identity equals id_File becomes active; if
				// several match, the last one wins.
				if (!bSelectionsmodus)
				{
					if (Globals.theApp.id_File == Globals.theApp.dsKopfdaten.Identity) gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
				}
				Globals.theApp.dsKopfdaten.MoveNext();
			}
			((Control)gridFiles).Visible = true;
			((Control)gridFiles).Refresh();

			if (!bSelectionsmodus)
			{
				// With no stored selection (-1), the first row becomes active when at least one
				// row exists.
				if (Globals.theApp.id_File == -1 && gridFiles.Rows.Count > 0)
				{
					gridFiles.ActiveRowIndex = 0;
				}
			}
			((Control)gridFiles).Focus();
			((Control)lbHeader).Text = label + " (" + Globals.theApp.dsKopfdaten.RecordCount + ")";

			// Shows the buttons of the current tab page.
			ShowPage(iPage);

			timer1.Enabled = true;
		}

		/// <summary>
		/// In selection mode, Close ends that mode, shrinks the grid back and rebuilds it while
		/// staying on this form. Otherwise it returns to FormMain.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (bSelectionsmodus)
			{
				bSelectionsmodus = false;
				((Control)gridFiles).Height -= this.iHeightDiff;
				InitDialog();
				return;
			}

			Globals.theApp.SwitchToForm("FormMain");
		}

		/// <summary>
		/// In selection mode, Enter refuses to continue unless at least one row is marked. It then
		/// ends selection mode and opens FormAusdrMenu with argument 1.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (bSelectionsmodus)
			{
				bool b_empty = true;
				for (int i = 0; i < m_bArray.GetLength(0); i++)
					if (m_bArray[i]) b_empty = false;

				if (b_empty)
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Funktion nicht möglich, da keine Liste markiert!"));
					return;
				}

				bSelectionsmodus = false;
				((Control)gridFiles).Height -= this.iHeightDiff;

				Globals.theApp.SwitchToForm("FormAusdrMenu", 1);
				return;
			}

			if (this.SetFile())
			{
				// After a successful SetFile, the lot and header indices are reset to 0 and 1
				// before FormKopf opens.
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf = 1;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		/// <summary>
		/// Makes the active grid row the current record, stores its identity in SEL_FILE and sets
		/// the start wood number; it returns true on success. Using the row index as the record
		/// index depends on InitDialog having added one row per record in order.
		/// </summary>
		private bool SetFile()
		{			
			if (Globals.theApp.dsKopfdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
			{
				Globals.theApp.dsKopfdaten.Index = gridFiles.ActiveRowIndex;
				Globals.theApp.dsKopfdaten.Read();
				Globals.theApp.id_File = Globals.theApp.dsKopfdaten.Identity;
				Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);

				// HNRSET "Durch" continues from the global HNR_LAST setting, "Los" starts at 0,
				// and any other value uses the record's own HNR_LAST.
				if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Durch")
					Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("HNR_LAST"));
				else if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
					Globals.theApp.lHolznummer = 0;
				else
					Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("HNR_LAST").lVal);

				// Copies the record's HNR_ON value into lHnrOn.
				Globals.theApp.lHnrOn = (long)Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Field("HNR_ON").lVal);

				return true;
			}

			// With no records, the user is offered a new list through btNeu_Click. The method
			// returns false whether or not the user accepts, so the caller does not switch forms.
			if (Globals.theApp.dsKopfdaten.RecordCount == 0)
			{
				if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Listenauswahl", "Es wird nun eine neue Liste angelegt!"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
				{
					btNeu_Click(null, null);
				}
				return false;
			}
			else
			{
				// Records exist but no row is active.
				theApp.ShowMessageOk(theApp.GetKonfigString("Listenauswahl", "Funktion nicht möglich, da keine Liste markiert!"));
				return false;
			}
		}

		/// <summary>
		/// Hides every fixed action button, including the two mail buttons, and every button in
		/// list_buttons; tab buttons are not touched.
		/// </summary>
		private void HideButtons()
		{
			((Control)btSumme).Visible = ((Control)btLoeschen).Visible = ((Control)btModell).Visible = ((Control)btNeu).Visible = false;
			((Control)btListendaten).Visible = ((Control)btKopf2).Visible = ((Control)btKopf3).Visible = ((Control)btKopf4).Visible = ((Control)btKopf5).Visible = ((Control)btKopf6).Visible = false;
			((Control)btHolzdaten).Visible = ((Control)btSchichtholz).Visible = ((Control)btMantel).Visible = ((Control)btHoehen).Visible = false;
			((Control)btLose).Visible = ((Control)btPolter).Visible = ((Control)btNummernfolgen).Visible = ((Control)btWaldorte).Visible = ((Control)btVorbel).Visible = false;
			((Control)btAusdruck).Visible = ((Control)btAusdruckAuswahl).Visible = ((Control)btGps).Visible = ((Control)btPreis).Visible = false;
			((Control)btSenden).Visible = ((Control)btEmpfangen).Visible = ((Control)btDueMark).Visible = ((Control)btEmail).Visible = ((Control)btEmailZip).Visible = false;
			((Control)btGisAlle).Visible = ((Control)btGisEinzel).Visible = ((Control)btGisAbfuhrkarte).Visible = false;
			((Control)btBackup).Visible = ((Control)btRestore).Visible = false;
			((Control)btKonfig).Visible = ((Control)btKontakte).Visible = false;

			foreach(MyButton button in list_buttons)
			{
				((Control)button).Visible = false;
			}
		}

		/// <summary>
		/// Calls ShowPage once for each configured tab index, in order, and then resets iPage to 0.
		/// With no tabs, only the reset happens.
		/// </summary>
		public void KongigButtons()
		{
			for (int j_tab_config = 0; j_tab_config < node_kartenreiter_liste_tab.Count; j_tab_config++)
				ShowPage(j_tab_config);

			iPage = 0;
		}
	}
}
