// Listen-Auswahl: Kartenreiter (ShowPage), die Funktionstasten der Listen-Auswahl (auch von App.RestoreDialog
// aufgerufen) und die DÜ-Hilfen ConvertXmlFields / ExportDataExists
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormSelFile
	{
		/// <summary>
		/// Drives the list-selection screen's tab pages and function buttons, and holds two export
		/// helpers. ShowPage reads one tab's button layout from node_kartenreiter_liste_tab, then
		/// places and shows the configured buttons; the tab click handlers only pass a fixed index.
		/// Most button handlers first call SetFile and stop if it fails. Otherwise they write
		/// selection state such as id_File, id_Los, id_Kopf or id_Waldort on the shared application
		/// object and switch forms, so the target form reads that state. ConvertXmlFields rewrites
		/// an exported record node, and ExportDataExists checks whether the current list has
		/// matching records. bGeladen becomes true once the Load event has run.
		/// </summary>
		private bool bGeladen;

		private void FormSelFile_Load(object sender, EventArgs e)
		{
			bGeladen = true;
		}

		// Kartenreiter 'page' zeigen: Tasten aus Oberflaeche/Auswahl/Listen-Auswahl/Menue/Tab[page]
		public void ShowPage(int page)
		{
			// Without configured tabs the method returns before HideButtons, so the current
			// buttons stay as they are.
			if (node_kartenreiter_liste_tab == null || node_kartenreiter_liste_tab.Count == 0) return;
			// An out-of-range page falls back to the first tab; for example page 12 with 3
			// configured tabs shows page 0.
			if (page < 0 || page >= node_kartenreiter_liste_tab.Count) page = 0;
			iPage = page;
			// HideButtons runs before the placement loop, so visibility is afterwards set only for
			// this tab's listed buttons.
			HideButtons();
			// All nine tab buttons are toggled: only the one at index page gets the active state,
			// and tabs beyond the configured count are set inactive.
			MyButton[] tabs = { btTab1, btTab2, btTab3, btTab4, btTab5, btTab6, btTab7, btTab8, btTab9 };
			for (int i = 0; i < tabs.Length; i++)
				Globals.theApp.ChangeState(tabs[i], i == page);

			// alle Tasten in der Tastenzeile (wie btNeu); vor dem ersten Anzeigen skaliert FormBase die Entwurfskoordinaten selbst
			float f = bGeladen ? Globals.theApp.fFactorX : 1f;
			System.Xml.XmlNodeList tasten = node_kartenreiter_liste_tab[page].SelectNodes("Taste");
			for (int j = 0; j < tasten.Count; j++)
			{
				// A Funktion that GetButton does not resolve yields null, and that entry is
				// skipped.
				MyButton btt = GetButton(tasten[j].SelectSingleNode("Funktion").InnerText);
				if (btt == null) continue;
				// btNeu is the reference button for placement, and f is the scale factor chosen
				// above.
				Steuerelemente.Platziere(btt, tasten[j], btNeu, f);
				// A placed button is shown only if its Active flag is set, so inactive functions
				// stay hidden even when they are configured.
				btt.Visible = btt.Active;
			}
		}

		private void btTab1_Click(object sender, EventArgs e) { ShowPage(0); }
		private void btTab2_Click(object sender, EventArgs e) { ShowPage(1); }
		private void btTab3_Click(object sender, EventArgs e) { ShowPage(2); }
		private void btTab4_Click(object sender, EventArgs e) { ShowPage(3); }
		private void btTab5_Click(object sender, EventArgs e) { ShowPage(4); }
		private void btTab6_Click(object sender, EventArgs e) { ShowPage(5); }
		private void btTab7_Click(object sender, EventArgs e) { ShowPage(6); }
		private void btTab8_Click(object sender, EventArgs e) { ShowPage(7); }
		private void btTab9_Click(object sender, EventArgs e) { ShowPage(8); }

		// Liste-Neu
		public void btNeu_Click(object sender, EventArgs e)
		{
			// id_File -1 together with id_Kopf 1 makes FormKopf start a new list on its first
			// header page, with no lot or stack chosen.
			Globals.theApp.id_File = -1;
			Globals.theApp.id_Los = 0;
			Globals.theApp.id_Polter = 0;
			Globals.theApp.id_Kopf = 1;
			Globals.theApp.SwitchToForm("FormKopf");
		}

		// Liste-Modell: Kopf der MODELL-Liste öffnen; fehlt sie, neue Liste anlegen (Listennummer MODELL)
		private void btModell_Click(object sender, EventArgs e)
		{
			string strModell = Globals.theApp.GetKonfigString("Listenauswahl", "MODELL");
			Globals.theApp.dsKopfdaten.MoveFirst();
			while (!Globals.theApp.dsKopfdaten.Eof)
			{
				// List numbers are compared with spaces removed against the configured model
				// number.
				if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() == strModell)
				{
					// This selects the grid row by dataset index, so that Kopf(1) works on this
					// list through SetFile.
					gridFiles.ActiveRowIndex = Globals.theApp.dsKopfdaten.Index;
					Kopf(1);
					return;
				}
				Globals.theApp.dsKopfdaten.MoveNext();
			}
			// If no header matches, the user is asked to create a list with that number, and a new
			// list is then started.
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Bitte neue Liste mit Listennummer 'xxx' anlegen!").Replace("xxx", strModell));
			btNeu_Click(sender, e);
		}

		// Liste-Löschen: Liste mit allen zugehörigen Daten und Fotos
		private void btLoeschen_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			string strListe = Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
			if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Listenauswahl", "Liste 'xxx' inklusive aller Daten wirklich löschen?").Replace("xxx", strListe)) != DialogResult.Yes)
			{
				gridFiles.Focus();
				return;
			}
			// If automatic backup is enabled, a backup is written before any data is removed.
			if (Globals.theApp.bAutoBackup)
				Globals.theApp.Sichern(true, "_Auto_Delete");
			// Every dependent table is cleared by ID_FILE; the height table is cleared only if it
			// exists.
			string strWhere = "ID_FILE = " + Globals.theApp.id_File;
			Globals.theApp.dsLosdaten.ClearTable(strWhere);
			Globals.theApp.dsPolterdaten.ClearTable(strWhere);
			Globals.theApp.dsWaldortdaten.ClearTable(strWhere);
			Globals.theApp.dsNFdaten.ClearTable(strWhere);
			Globals.theApp.dsHolzdaten.ClearTable(strWhere);
			Globals.theApp.dsManteldaten.ClearTable(strWhere);
			if (Globals.theApp.dsHoehedaten.TableExists())
				Globals.theApp.dsHoehedaten.ClearTable(strWhere);
			Globals.theApp.dsSektionsdaten.ClearTable(strWhere);
			Globals.theApp.dsVorbeldaten.ClearTable(strWhere);
			Globals.theApp.dsPreisdaten.ClearTable(strWhere);
			Globals.theApp.dsGeoobjekte.ClearTable(strWhere);
			try
			{
				// An empty list number is skipped, so the photo root itself is not removed; delete
				// failures are swallowed, so the database deletion still proceeds.
				if (strListe != "" && Directory.Exists(Globals.fotopath + Globals.strSlash + strListe))
					Directory.Delete(Globals.fotopath + Globals.strSlash + strListe, true);
			}
			catch
			{
			}
			// The header dataset is reset without a filter and positioned on the grid's active
			// row, so the row shown is the record that gets deleted.
			Globals.theApp.dsKopfdaten.Reset(null);
			Globals.theApp.dsKopfdaten.Index = gridFiles.ActiveRowIndex;
			Globals.theApp.dsKopfdaten.DeleteDs();
			// The stored selection is cleared so that the deleted list is not preselected next
			// time.
			Globals.theApp.id_File = -1;
			Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);
			InitDialog();
			// After the rebuild, if no row is active, the last row is selected.
			if (gridFiles.ActiveRowIndex == -1 && gridFiles.Rows.Count > 0)
				gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
		}

		// Liste-Summe
		private void btSumme_Click(object sender, EventArgs e)
		{
			if (SetFile())
				Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		/// <summary>
		/// Opens header page kopf of the list marked by SetFile, with id_Los cleared to 0.
		/// </summary>
		private void Kopf(int kopf)
		{
			if (SetFile())
			{
				Globals.theApp.id_Los = 0;
				Globals.theApp.id_Kopf = kopf;
				Globals.theApp.SwitchToForm("FormKopf");
			}
		}

		public void btKopf2_Click(object sender, EventArgs e) { Kopf(2); }
		public void btKopf3_Click(object sender, EventArgs e) { Kopf(3); }
		public void btKopf4_Click(object sender, EventArgs e) { Kopf(4); }
		public void btKopf5_Click(object sender, EventArgs e) { Kopf(5); }
		public void btKopf6_Click(object sender, EventArgs e) { Kopf(6); }

		/// <summary>
		/// btHolzdaten passes 1 and btSchichtholz passes 2. id_Waldort -2 and the cleared bFind and
		/// bUmbuch form the state that FormHolz reads. For type 1, timer2 is started with 100 ms
		/// after the switch.
		/// </summary>
		private void Holz(int type)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.bFind = false;
			Globals.theApp.bUmbuch = false;
			Globals.theApp.formHolz.idType = type;
			Globals.theApp.SwitchToForm("FormHolz");
			if (type == 1)
			{
				Globals.theApp.formHolz.timer2.Interval = 100;
				Globals.theApp.formHolz.timer2.Enabled = true;
			}
		}

		public void btHolzdaten_Click(object sender, EventArgs e) { Holz(1); }
		public void btSchichtholz_Click(object sender, EventArgs e) { Holz(2); }

		public void btMantel_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			// id_Waldort -2 and lPolter 0 reset the location and stack choice before the selection
			// form opens.
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.lPolter = 0;
			Globals.theApp.SwitchToForm("FormSelMantel");
		}

		public void btHoehen_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.lPolter = 0;
			Globals.theApp.SwitchToForm("FormSelHoehe");
		}

		public void btLose_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.id_Los = -1;
			Globals.theApp.SwitchToForm("FormSelLos");
		}

		public void btPolter_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.id_Polter = -1;
			Globals.theApp.SwitchToForm("FormSelPolter");
		}

		public void btNummernfolgen_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.SwitchToForm("FormSelNf");
		}

		public void btWaldorte_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.WOWahl = 0;
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormSelWaldort");
		}

		public void btVorbel_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.id_Vorbel = -1;
			Globals.theApp.SwitchToForm("FormSelVorbel", 0);
		}

		// Vorschau/Ausdruck: Filter in FormEinstellungen (Hilf 1), dann FormEvalDisp
		public void btAusdruck_Click(object sender, EventArgs e)
		{
			if (!SetFile()) return;
			Globals.theApp.CheckDatum(3, 0);
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormEinstellungen", 1);
		}

		// Ausdruck-Serie: Listen markieren, Enter -> FormAusdrMenu (Hilf 1)
		private void btAusdruckAuswahl_Click(object sender, EventArgs e)
		{
			// Further clicks do nothing while selection mode is on. The grid grows by the gap down
			// to this button's bottom, and that gap is kept in iHeightDiff.
			if (bSelectionsmodus) return;
			bSelectionsmodus = true;
			iHeightDiff = btAusdruckAuswahl.Bottom - gridFiles.Bottom;
			gridFiles.Height += iHeightDiff;
			InitDialog();
		}

		// Platzhalter der konfigurierten addon_-Tasten
		public void btAddOn_Click(object sender, EventArgs e)
		{
		}

		// exportierter Datensatz: Festkommazahlen der DB (lVal) als Dezimalzahl mit After Nachkommastellen,
		// wie ImportTable sie wieder einliest (Wert * 10^After); Texte ohne Füllzeichen
		public void ConvertXmlFields(ref System.Xml.XmlNode node, ClassDbDataset ds)
		{
			// Only elements whose first child is text are converted, each matched by name to a
			// dataset field. For example, a Numeric field with After 2 and text 12345 becomes
			// 123.45.
			foreach (System.Xml.XmlNode subnode in node.ChildNodes)
			{
				if (!subnode.HasChildNodes || subnode.FirstChild.NodeType != System.Xml.XmlNodeType.Text) continue;
				for (int i = 0; i < ds.Fields.Length; i++)
				{
					if (ds.Fields[i].Name != subnode.Name) continue;
					if (ds.Fields[i].Type == Sense.ValidationType.Numeric)
					{
						long l;
						// With After 0, or with text that is not an integer, the value stays
						// unchanged.
						if (ds.Fields[i].After > 0 && long.TryParse(subnode.InnerText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
							subnode.InnerText = (l / Math.Pow(10, ds.Fields[i].After)).ToString("F" + ds.Fields[i].After, CultureInfo.InvariantCulture);
					}
					else if (ds.Fields[i].Type == Sense.ValidationType.Text)
					{
						// Text values lose only their trailing spaces.
						subnode.InnerText = subnode.InnerText.TrimEnd(' ');
					}
					// The first field with a matching name ends the search for this element.
					break;
				}
			}
		}

		// gibt es zur aktuellen Liste Daten für die DÜ ("A" alle, sonst nur neue/geänderte DU_STAT 0/2)?
		public bool ExportDataExists(ClassDbDataset ds, string dueMark, string filter)
		{
			// filter is appended directly after the ID_FILE condition, so a non-empty filter needs
			// its own leading connective such as " AND".
			string strWhere = "ID_FILE = " + Globals.theApp.dsKopfdaten.Identity + filter;
			// Height and section data are both restricted to ID_TYPE 2, and mantle data to ID_TYPE
			// 3.
			if (ds == Globals.theApp.dsHoehedaten || ds == Globals.theApp.dsSektionsdaten)
				strWhere += " AND ID_TYPE = 2";
			else if (ds == Globals.theApp.dsManteldaten)
				strWhere += " AND ID_TYPE = 3";
			if (dueMark != "A")
				strWhere += " AND DU_STAT IN (0, 2)";
			// Reset leaves ds filtered to this query, so after the call the caller sees exactly
			// the records counted here.
			ds.Reset(strWhere);
			return ds.RecordCount > 0;
		}
	}
}
