// Designer-Teil der Listen-Auswahl: erzeugt die Steuerelemente, deren Felder in FormSelFile.cs stehen
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormSelFile
	{
		private Resco.Controls.SmartGrid.Column Spalte(string name, string text, Resco.Controls.SmartGrid.Alignment a)
		{
			Resco.Controls.SmartGrid.Column col = new Resco.Controls.SmartGrid.Column();
			col.Name = name;
			col.HeaderText = text;
			col.Alignment = a;
			gridFiles.Columns.Add(col);
			return col;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SuspendLayout();
			// 
			// timer1: Startpruefungen (Lizenz, GPS, Sicherungspfad) nach InitDialog
			// 
			timer1 = new Timer();
			timer1.Interval = 100;
			timer1.Tick += new EventHandler(timer1_Tick);
			// 
			// gridFiles
			// 
			gridFiles = Steuerelemente.Liste(this);
			gridFiles.Location = new Point(12, 45);
			gridFiles.Size = new Size(445, 144);
			gridFiles.TabIndex = 36;
			columnListe = Spalte("columnListe", "Liste", Resco.Controls.SmartGrid.Alignment.MiddleLeft);
			columnDatum = Spalte("columnDatum", "Datum", Resco.Controls.SmartGrid.Alignment.MiddleLeft);
			columnDue = Spalte("columnDue", "DÜ", Resco.Controls.SmartGrid.Alignment.MiddleCenter);
			columnZusatz = Spalte("columnZusatz", "", Resco.Controls.SmartGrid.Alignment.MiddleLeft);
			columnZusatz.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			gridFiles.Paint += new PaintEventHandler(gridFiles_Paint);
			gridFiles.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(gridFiles_CustomizeCell);
			gridFiles.CellClick += new Resco.Controls.SmartGrid.CellClickHandler(gridFiles_CellClick);
			// 
			// touchPanel1: Trennleiste zwischen Kartenreitern und Tasten
			// 
			touchPanel1 = new Resco.Controls.CommonControls.TouchPanel();
			touchPanel1.Location = new Point(0, 270);
			touchPanel1.Name = "touchPanel1";
			touchPanel1.Size = new Size(480, 8);
			Controls.Add(touchPanel1);
			// 
			// Kartenreiter
			// 
			btTab1 = Steuerelemente.Taste(this, "btTab1", "Tab1", 3, new EventHandler(btTab1_Click));
			btTab2 = Steuerelemente.Taste(this, "btTab2", "Tab2", 3, new EventHandler(btTab2_Click));
			btTab3 = Steuerelemente.Taste(this, "btTab3", "Tab3", 3, new EventHandler(btTab3_Click));
			btTab4 = Steuerelemente.Taste(this, "btTab4", "Tab4", 3, new EventHandler(btTab4_Click));
			btTab5 = Steuerelemente.Taste(this, "btTab5", "Tab5", 3, new EventHandler(btTab5_Click));
			btTab6 = Steuerelemente.Taste(this, "btTab6", "Tab6", 3, new EventHandler(btTab6_Click));
			btTab7 = Steuerelemente.Taste(this, "btTab7", "Tab7", 3, new EventHandler(btTab7_Click));
			btTab8 = Steuerelemente.Taste(this, "btTab8", "Tab8", 3, new EventHandler(btTab8_Click));
			btTab9 = Steuerelemente.Taste(this, "btTab9", "Tab9", 3, new EventHandler(btTab9_Click));
			foreach (MyButton bt in new MyButton[] { btTab1, btTab2, btTab3, btTab4, btTab5, btTab6, btTab7, btTab8, btTab9 })
				bt.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;	// Kartenreiter ohne Bild: Text mittig
			// 
			// Funktionstasten (Text und Position aus Oberflaeche/Auswahl/Listen-Auswahl/Menue)
			// 
			btNeu = Steuerelemente.Taste(this, "btNeu", "Neu", 2, new EventHandler(btNeu_Click));
			btModell = Steuerelemente.Taste(this, "btModell", "Modell", 2, new EventHandler(btModell_Click));
			btLoeschen = Steuerelemente.Taste(this, "btLoeschen", "Löschen", 2, new EventHandler(btLoeschen_Click));
			btSumme = Steuerelemente.Taste(this, "btSumme", "Summe", 2, new EventHandler(btSumme_Click));
			btListendaten = Steuerelemente.Taste(this, "btListendaten", "Listenkopf", 2, new EventHandler(btEnter_Click));
			btKopf2 = Steuerelemente.Taste(this, "btKopf2", "Listenkopf 2", 2, new EventHandler(btKopf2_Click));
			btKopf3 = Steuerelemente.Taste(this, "btKopf3", "Listenkopf 3", 2, new EventHandler(btKopf3_Click));
			btKopf4 = Steuerelemente.Taste(this, "btKopf4", "Listenkopf 4", 2, new EventHandler(btKopf4_Click));
			btKopf5 = Steuerelemente.Taste(this, "btKopf5", "Listenkopf 5", 2, new EventHandler(btKopf5_Click));
			btKopf6 = Steuerelemente.Taste(this, "btKopf6", "Listenkopf 6", 2, new EventHandler(btKopf6_Click));
			btHolzdaten = Steuerelemente.Taste(this, "btHolzdaten", "Rundholz", 2, new EventHandler(btHolzdaten_Click));
			btSchichtholz = Steuerelemente.Taste(this, "btSchichtholz", "Schichtholz", 2, new EventHandler(btSchichtholz_Click));
			btMantel = Steuerelemente.Taste(this, "btMantel", "Mantel", 2, new EventHandler(btMantel_Click));
			btHoehen = Steuerelemente.Taste(this, "btHoehen", "Sektion", 2, new EventHandler(btHoehen_Click));
			btLose = Steuerelemente.Taste(this, "btLose", "Lose", 2, new EventHandler(btLose_Click));
			btPolter = Steuerelemente.Taste(this, "btPolter", "Polter", 2, new EventHandler(btPolter_Click));
			btNummernfolgen = Steuerelemente.Taste(this, "btNummernfolgen", "NF", 2, new EventHandler(btNummernfolgen_Click));
			btWaldorte = Steuerelemente.Taste(this, "btWaldorte", "Waldorte", 2, new EventHandler(btWaldorte_Click));
			btVorbel = Steuerelemente.Taste(this, "btVorbel", "Vorbelegung", 2, new EventHandler(btVorbel_Click));
			btAusdruck = Steuerelemente.Taste(this, "btAusdruck", "Vorschau", 2, new EventHandler(btAusdruck_Click));
			btAusdruckAuswahl = Steuerelemente.Taste(this, "btAusdruckAuswahl", "Ausdruck-Serie", 2, new EventHandler(btAusdruckAuswahl_Click));
			btGps = Steuerelemente.Taste(this, "btGps", "GPS", 2, null);
			btPreis = Steuerelemente.Taste(this, "btPreis", "Preise", 2, null);
			btSenden = Steuerelemente.Taste(this, "btSenden", "DÜ senden", 2, new EventHandler(btSenden_Click));
			btEmpfangen = Steuerelemente.Taste(this, "btEmpfangen", "DÜ empfangen", 2, new EventHandler(btEmpfangen_Click));
			btDueMark = Steuerelemente.Taste(this, "btDueMark", "DÜ markieren", 2, new EventHandler(btDueMark_Click));
			btEmail = Steuerelemente.Taste(this, "btEmail", "E-Mail", 2, new EventHandler(btEmail_Click));
			btEmailZip = Steuerelemente.Taste(this, "btEmailZip", "E-Mail Zip", 2, new EventHandler(btEmailZip_Click));
			btGisEinzel = Steuerelemente.Taste(this, "btGisEinzel", "GIS-Einzel", 2, new EventHandler(btGisEinzel_Click));
			btGisAlle = Steuerelemente.Taste(this, "btGisAlle", "GIS-Alle", 2, new EventHandler(btGisAlle_Click));
			btGisAbfuhrkarte = Steuerelemente.Taste(this, "btGisAbfuhrkarte", "Abfuhrkarte", 2, new EventHandler(btGisAbfuhrkarte_Click));
			btBackup = Steuerelemente.Taste(this, "btBackup", "Datensicherung", 2, new EventHandler(btBackup_Click));
			btRestore = Steuerelemente.Taste(this, "btRestore", "Wiederherstellung", 2, new EventHandler(btRestore_Click));
			btKonfig = Steuerelemente.Taste(this, "btKonfig", "Konfiguration", 2, new EventHandler(btKonfig_Click));
			btKontakte = Steuerelemente.Taste(this, "btKontakte", "Kontakte", 2, new EventHandler(btKontakte_Click));
			btEmail.Visible = btEmailZip.Visible = false;
			// 
			// unsichtbare Tastaturtasten
			// 
			btAnfang = Steuerelemente.KeybTaste(this, "btAnfang", new EventHandler(btAnfang_Click));
			btEnde = Steuerelemente.KeybTaste(this, "btEnde", new EventHandler(btEnde_Click));
			// 
			// FormSelFile
			// 
			ClientSize = new Size(480, 588);
			Name = "FormSelFile";
			Text = "FormSelFile";
			Load += new EventHandler(FormSelFile_Load);
			ResumeLayout(false);
		}
	}
}
