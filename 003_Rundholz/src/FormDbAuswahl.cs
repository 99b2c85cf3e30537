// Auswahl beim Start: Konfigurationsdatei (mode 2, *.xml) oder Datenbank (mode 1, *.sdf) aus dem Verzeichnis
// von [Pfad] Konfiguration-Auswahl bzw. Datenbank-Auswahl; strRet = gewaehlter Pfad, null = Abbruch
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Rundholz
{
	public class FormDbAuswahl : Form
	{
		/// <summary>
		/// Full path of the chosen file after OK, or null after Abbruch. It is also null if the
		/// dialog closes any other way, since nothing else sets it.
		/// </summary>
		public string strRet;
		private ListBox lbDateien;
		private Button btOk;
		private Button btAbbruch;
		private string[] dateien;

		public FormDbAuswahl(App app, string path, int mode)
		{
			Steuerelemente.Auswahlmaske(this, mode == 1 ? "Datenbank-Auswahl" : "Konfiguration-Auswahl", lbDateien = new ListBox(),
				btOk = new Button(), btAbbruch = new Button(), new EventHandler(btOk_Click), new EventHandler(btAbbruch_Click));
			Text = app.AppText;
			btOk.Text = "OK";
			btAbbruch.Text = "Abbruch";

			// bisher verwendete Datei vorbelegen
			string aktuell = mode == 1 ? app.dbfile + Globals.dbext : Globals.konfigoberflaeche;
			// Mode 1 lists files with the database extension Globals.dbext; any other mode lists
			// *.xml files. Sorting keeps the list in order of the full path.
			dateien = Directory.GetFiles(path, mode == 1 ? "*" + Globals.dbext : "*.xml");
			Array.Sort(dateien);
			for (int i = 0; i < dateien.Length; i++)
			{
				lbDateien.Items.Add(Path.GetFileNameWithoutExtension(dateien[i]));
				// Preselects the file whose name equals the current one, ignoring case and
				// directory.
				if (aktuell != null && Path.GetFileName(aktuell).ToLower() == Path.GetFileName(dateien[i]).ToLower())
					lbDateien.SelectedIndex = i;
			}
			// Without a match the first file is selected. With an empty folder nothing is selected
			// and OK does nothing.
			if (lbDateien.SelectedIndex < 0 && dateien.Length > 0)
				lbDateien.SelectedIndex = 0;
			AcceptButton = btOk;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			if (lbDateien.SelectedIndex < 0) return;
			// dateien and the list items share indexes because both are filled in the same loop.
			strRet = dateien[lbDateien.SelectedIndex];
			DialogResult = DialogResult.OK;
		}

		private void btAbbruch_Click(object sender, EventArgs e)
		{
			strRet = null;
			DialogResult = DialogResult.No;
		}
	}
}
