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
		public string strRet;
		private ListBox lbDateien;
		private Button btOk;
		private Button btAbbruch;
		private string[] dateien;

		public FormDbAuswahl(App app, string path, int mode)
		{
			Label lbTitel = new Label();
			lbDateien = new ListBox();
			btOk = new Button();
			btAbbruch = new Button();
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.Bounds;
			Font = new Font("Tahoma", 14F, FontStyle.Bold);
			BackColor = Color.LightGray;
			Text = app.AppText;

			lbTitel.Text = mode == 1 ? "Datenbank-Auswahl" : "Konfiguration-Auswahl";
			lbTitel.TextAlign = ContentAlignment.MiddleCenter;
			lbTitel.SetBounds(0, 0, Width, 50);
			lbDateien.SetBounds(10, 55, Width - 20, Height - 140);
			lbDateien.IntegralHeight = false;
			lbDateien.DoubleClick += new EventHandler(btOk_Click);
			btOk.Text = "OK";
			btOk.SetBounds(10, Height - 75, Width / 2 - 15, 65);
			btOk.Click += new EventHandler(btOk_Click);
			btAbbruch.Text = "Abbruch";
			btAbbruch.SetBounds(Width / 2 + 5, Height - 75, Width / 2 - 15, 65);
			btAbbruch.Click += new EventHandler(btAbbruch_Click);
			Controls.Add(lbTitel);
			Controls.Add(lbDateien);
			Controls.Add(btOk);
			Controls.Add(btAbbruch);

			// bisher verwendete Datei vorbelegen
			string aktuell = mode == 1 ? app.dbfile + Globals.dbext : Globals.konfigoberflaeche;
			dateien = Directory.GetFiles(path, mode == 1 ? "*" + Globals.dbext : "*.xml");
			Array.Sort(dateien);
			for (int i = 0; i < dateien.Length; i++)
			{
				lbDateien.Items.Add(Path.GetFileNameWithoutExtension(dateien[i]));
				if (aktuell != null && Path.GetFileName(aktuell).ToLower() == Path.GetFileName(dateien[i]).ToLower())
					lbDateien.SelectedIndex = i;
			}
			if (lbDateien.SelectedIndex < 0 && dateien.Length > 0)
				lbDateien.SelectedIndex = 0;
			AcceptButton = btOk;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			if (lbDateien.SelectedIndex < 0) return;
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
