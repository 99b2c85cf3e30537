/*
 * Builds an app with its own temporary database, a three-field table like the application's
 * datasets and a form wired like the application's input forms, then drives one test through the
 * whole cycle. The cycle reads a saved record into the boxes, picks a value from a paged selection
 * keyboard, has a save refused because a mandatory field is empty, types on the on-screen keyboard
 * and finally saves and reads back a second record. The static constructor runs before any test
 * and puts the native library next to the shadow-copied assembly. Press turns a key's layout
 * position into screen coordinates and sends a mouse down and up. Pump then lets queued window
 * messages run, so focus moves and field updates land before the next assert.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sense;
using Xunit;

namespace Rundholz.Tests
{
	// eine Tabelle wie die Datasets der Anwendung
	class SenseDataset : ClassDbDataset
	{
		public SenseDataset()
		{
			TableName = "SenseTest";
			// LANG holds tenths as an integer: the test shows lVal 45 read back as "4.5" and typed
			// "3,5" saved as 35.
			Fields = new ClassDbField[] {
				new ClassDbField("HA", ValidationType.Text, 3, 0),
				new ClassDbField("DM", ValidationType.Numeric, 3, 0, 0),
				new ClassDbField("LANG", ValidationType.Numeric, 2, 1, 0) };
		}
	}

	// Maske wie die Rundholz-Masken: Felder mit SetProperties, Prüfung in Test()
	class SenseForm : FormDb
	{
		public TextBoxDb tbHA = new TextBoxDb(), tbDM = new TextBoxDb(), tbLANG = new TextBoxDb();
		public ClassKeyboard keybAlpha, keybHA;

		public SenseForm(ClassAppBase app, ClassDbDataset ds) : base(app, 0)
		{
			Dataset = ds;
			TextBoxDb[] tbs = { tbHA, tbDM, tbLANG };
			for (int i = 0; i < 3; i++)
			{
				// Names are "tb" plus the field name, so tbHA matches the "tbHA" handed to keybHA.
				tbs[i].Name = "tb" + ds.Fields[i].Name;
				tbs[i].Bounds = new System.Drawing.Rectangle(10, 80 + i * 60, 200, 50);
				Controls.Add(tbs[i]);
			}
			keybAlpha = new ClassKeyboard(app, 0, 300, 1024, 100, new ClassKey[] {
				new ClassKey(0, 0, 100, 100, "b", "B", 0), new ClassKey(100, 0, 100, 100, "u", "U", 0) }, null);
			// Auswahlliste: 2 Einträge je Seite, Blättern mit page_down
			keybHA = new ClassKeyboard(app, 0, 300, 1024, 100, new ClassKey[] {
				new ClassKey(0, 0, 100, 100, 0, 0), new ClassKey(100, 0, 100, 100, 1, 0),
				new ClassKey(200, 0, 100, 100, "v", "page_down", null, 0) },
				new string[] { "Fi", "Ta", "Ki", "Bu", "Ei" }, new string[] { "Fi", "Ta", "Ki", "Bu", "Ei" }, "tbHA", 2, 3, null);
			// The next-box arguments chain HA to DM to LANG; after a pick in HA the test expects
			// the focus on tbDM.
			tbHA.SetProperties(ds.Field("HA"), 1, keybHA, null, tbDM, 0);
			tbDM.SetProperties(ds.Field("DM"), 1, null, null, tbLANG, 1);
			tbLANG.SetProperties(ds.Field("LANG"), 1, null, null, null, 2);
			// Only DM is mandatory, so it is the only box Test can reject.
			tbDM.FieldTest = TestFlags.Necessary;
			Keyboard = keybAlpha;
		}

		/// <summary>
		/// Returns the first mandatory box whose field is empty, after showing the message, or null
		/// when all are filled; the test expects SaveDs to return false when a box comes back.
		/// </summary>
		protected override TextBoxDb Test()
		{
			foreach (Control c in Controls)
			{
				TextBoxDb tb = c as TextBoxDb;
				if (tb != null && tb.FieldTest == TestFlags.Necessary && tb.DbField.IsEmpty)
				{
					theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
					return tb;
				}
			}
			return null;
		}
	}

	public class SenseTests
	{
		// xunit lädt Sense.dll aus einer Schattenkopie: die native Ersatz-coredll (dllmap) muss daneben liegen
		static SenseTests()
		{
			string dll = typeof(ClassAppBase).Assembly.Location;
			// CodeBase still points at the build folder where the native library lies, while
			// Location is the shadow-copy folder xunit loads from.
			string orig = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ClassAppBase).Assembly.CodeBase).LocalPath), "libcoredll.so");
			string copy = Path.Combine(Path.GetDirectoryName(dll), "libcoredll.so");
			// Copies only when no copy is there yet, so a copy from an earlier load is kept.
			if (File.Exists(orig) && !File.Exists(copy))
			{
				File.Copy(orig, copy);
			}
		}

		static void Pump()
		{
			// Twenty rounds of DoEvents with 20 ms pauses give queued messages about 400 ms to
			// run.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		// Tastendruck auf dem Bildschirm, Koordinaten wie die Maus
		static void Press(SenseForm f, ClassKeyboard kb, int key)
		{
			// The key centre in layout units (keyboard offset plus key offset plus half the key)
			// scaled to the screen; key 2 of keybHA gives x = (0 + 200 + 50) * fFactorX, y = (300
			// + 0 + 50) * fFactorY.
			int x = (int)((kb.Left + kb.keys[key].Left + kb.keys[key].Width / 2) * f.theApp.fFactorX);
			int y = (int)((kb.Top + kb.keys[key].Top + kb.keys[key].Height / 2) * f.theApp.fFactorY);
			kb.MouseDown(f, x, y);
			kb.MouseUp(f, x, y);
			Pump();
		}

		[Fact]
		public void FormDb_zeigt_nimmt_Eingaben_prueft_und_speichert()
		{
			ClassDbAppBase app = new ClassDbAppBase();
			app.Sounds = false;
			// A fresh file name per run keeps runs apart; the file is deleted at the end with its
			// ".sdf" extension.
			app.dbfile = Path.Combine(Path.GetTempPath(), "sense_" + Guid.NewGuid().ToString("N"));
			Assert.True(app.InitApp());
			Assert.Equal(ClassAppBase._mobiledevices.PDA_800480, ClassAppBase.MOBILEDEVICE);

			SenseDataset ds = new SenseDataset();
			// One record is saved, then the dataset is reopened and positioned on it, so the form
			// reads stored values.
			ds.Reset(null);
			ds.Field("HA").strVal = "Fi";
			ds.Field("DM").lVal = 35;
			ds.Field("LANG").lVal = 45;
			ds.SaveDs();
			ds.Reset(null);
			ds.MoveFirst();

			SenseForm f = new SenseForm(app, ds);
			app.SwitchToForm(f);
			f.Read();
			Pump();
			Assert.Equal("Fi", f.tbHA.Text);
			Assert.Equal("35", f.tbDM.Text);
			// lVal 45 in tenths is shown as "4.5".
			Assert.Equal("4.5", f.tbLANG.Text);

			// Auswahlliste: Seite 1 "Fi"/"Ta", nach page_down Seite 2 "Ki"/"Bu"
			ds.MoveLast();
			// Moving past the last record positions on a new, empty record, so the inputs below
			// build a second record.
			ds.MoveNext();
			f.ClearFields();
			f.tbHA.Focus();
			Pump();
			Assert.Same(f.keybHA, f.ActKeyboard);
			// Key 2 turns to page 2 ("Ki", "Bu"), so key 1 then picks "Bu".
			Press(f, f.keybHA, 2);
			Assert.Equal(2, f.keybHA.act_page);
			Press(f, f.keybHA, 1);
			Assert.Equal("Bu", ds.Field("HA").strVal);
			Assert.True(f.bChanged);
			Assert.True(f.tbDM.Focused);		// AfterInputField

			// Pflichtfeld DM leer: Meldung der Maske, kein Speichern
			string meldung = null;
			// SaveDs shows a modal message and does not return until it closes; the timer ticks
			// inside that modal loop, stops itself first so it fires once, records the message
			// text and closes the window with OK.
			Timer t = new Timer();
			t.Interval = 200;
			t.Tick += delegate
			{
				foreach (Form o in Application.OpenForms)
				{
					if (o is FormAttention)
					{
						t.Enabled = false;
						meldung = ((FormAttention)o).lbText.Text;
						o.DialogResult = DialogResult.OK;
						return;
					}
				}
			};
			t.Enabled = true;
			Assert.False(f.SaveDs());
			Assert.Equal("Eingabe fehlt!", meldung);

			// Bildschirmtastatur tippt in das Feld mit dem Fokus (Umschalttaste aktiv: Großbuchstaben)
			f.tbHA.Focus();
			Pump();
			// The box is emptied before typing, so the two key presses give exactly "BU".
			f.tbHA.Text = "";
			f.SetKeyboard(f.keybAlpha);
			Pump();
			Press(f, f.keybAlpha, 0);
			Press(f, f.keybAlpha, 1);
			Assert.Equal("BU", f.tbHA.Text);

			f.tbDM.Focus();
			f.tbDM.SetValue("28");
			f.tbLANG.Focus();
			// The comma form "3,5" is stored as 35 tenths.
			f.tbLANG.Text = "3,5";
			f.tbHA.Focus();
			Pump();
			Assert.True(f.SaveDs());
			ds.Reset(null);
			// The record saved at the start plus the one just entered.
			Assert.Equal(2, ds.RecordCount);
			ds.MoveLast();
			ds.Read();
			Assert.Equal("BU", ds.Field("HA").strVal);
			Assert.Equal(28, ds.Field("DM").lVal);
			Assert.Equal(35, ds.Field("LANG").lVal);

			f.Hide();
			app.CloseConnection();
			File.Delete(app.dbfile + ".sdf");
		}
	}
}
