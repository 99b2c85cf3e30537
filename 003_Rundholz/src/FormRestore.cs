// Datenwiederherstellung: listet die Datensicherungen NNNN_*.sdf im Sicherungspfad (neueste zuerst)
// und kopiert die gewaehlte ueber die aktuelle Datenbank
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Rundholz
{
	/// <summary>
	/// The dialog is built in the constructor, but SetApp must run before ShowDialog: it sets
	/// theApp, the button texts and the sicherungen array that btOk_Click relies on.
	/// </summary>
	public class FormRestore : Form
	{
		private App theApp;
		private ListBox lbSicherungen;
		private Button btOk;
		private Button btAbbruch;
		/// <summary>
		/// Kept in the same order as the list box items, so a SelectedIndex of the list box is also
		/// the index of the matching file here.
		/// </summary>
		private FileInfo[] sicherungen;

		public FormRestore(string title)
		{
			Steuerelemente.Auswahlmaske(this, title, lbSicherungen = new ListBox(), btOk = new Button(), btAbbruch = new Button(),
				new EventHandler(btOk_Click), new EventHandler(btAbbruch_Click));
			Text = title;
		}

		// false: nichts wiederherzustellen (Meldung schon gezeigt)
		public bool SetApp(App app)
		{
			theApp = app;
			btOk.Text = theApp.GetKonfigString("Allgemein", "OK");
			btAbbruch.Text = theApp.GetKonfigString("Allgemein", "Abbruch");
			if (Directory.Exists(Globals.backuppath))
				sicherungen = new DirectoryInfo(Globals.backuppath).GetFiles("????_*" + Globals.dbext);
			if (sicherungen == null || sicherungen.Length == 0)
			{
				theApp.ShowMessageOk(theApp.GetKonfigString("Einstellungen", "Keine Datensicherungen vorhanden!"));
				return false;
			}
			// Comparing b to a sorts by descending LastWriteTime, so the newest backup comes first
			// and is the one preselected at index 0.
			Array.Sort(sicherungen, delegate(FileInfo a, FileInfo b) { return b.LastWriteTime.CompareTo(a.LastWriteTime); });
			foreach (FileInfo fi in sicherungen)
			{
				lbSicherungen.Items.Add(fi.LastWriteTime.ToString("dd.MM.yyyy HH:mm") + "   " + Path.GetFileNameWithoutExtension(fi.Name));
			}
			lbSicherungen.SelectedIndex = 0;
			return true;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			if (lbSicherungen.SelectedIndex < 0) return;
			FileInfo fi = sicherungen[lbSicherungen.SelectedIndex];
			if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Einstellungen", "Datensicherung 'xxx' wiederherstellen? Die aktuellen Daten werden ersetzt!").Replace("xxx", Path.GetFileNameWithoutExtension(fi.Name))) != DialogResult.Yes)
				return;

			// aktuellen Stand vorher sichern
			theApp.Sichern(true, "_Auto_Restore");
			// The counter is read after the automatic backup has run and before the database file
			// is replaced.
			string nr = theApp.ReadKonfig("BACKUP_NR");
			try
			{
				theApp.CloseConnection();
				File.Copy(fi.FullName, theApp.dbfile + Globals.dbext, true);
			}
			catch (Exception ex)
			{
				theApp.ShowMessageOk(ex.Message);
			}
			// The connection is reopened after the copy whether or not the copy succeeded.
			theApp.OpenConnection();
			theApp.dsEinstellungen.Reset(null);
			theApp.WriteKonfig("BACKUP_NR", nr);	// die wiederhergestellte Datenbank bringt ihren alten Zähler mit: die nächste Sicherung bekommt eine neue Nummer
			theApp.dsKopfdaten.Reset(null);
			theApp.ShowMessageOk(theApp.GetKonfigString("Einstellungen", "Datenwiederherstellung ist abgeschlossen!"));
			DialogResult = DialogResult.OK;
		}

		private void btAbbruch_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
