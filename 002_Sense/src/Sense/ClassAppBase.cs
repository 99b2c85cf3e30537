/*
 * Holds the single application object of the Sense framework, reached through the static theApp.
 * The constructor reads the primary screen, scales a 1024×600 or 600×1024 design to it and fills
 * the color and font tables through StandardLayout. SwitchToForm shows one FormBase at a time,
 * keeps the previous one in oldForm and applies SetLayout once, on the first switch. The message,
 * sound, log and conversion helpers serve the forms, and the empty subclasses chain down to
 * ClassAkt, the base of ClassDbAppBase.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Anwendungsbasis (theApp) des Sense-Frameworks: Bildschirmgeometrie und Skalierung, Gerätetyp,
	/// Farb-/Schrifttabellen für FormBase.ResizeControl, aktive Maske und Maskenwechsel, Meldungen,
	/// Töne, Log, Akku und tolerante Konvertierungen.
	/// </summary>
	public class ClassAppBase
	{
		/// <summary>
		/// Names with the same number are the same value, so a comparison such as orientation ==
		/// Orientation.Landscape is true whenever orientation is Quer.
		/// </summary>
		public enum Orientation
		{
			Quer = 0, quer = 0, Landscape = 0, landscape = 0, LANDSCAPE = 0, Horizontal = 0, WIDE = 0,
			QVGA_P = 0,	// FormStklVerteilung: Geometrie der Quer-Tastatur (4 Spalten, iKeyHeight / 3)
			hoch = 1, Portrait = 1, PORTRAIT = 1
		}

		/// <summary>
		/// The static constructor sets only PDA_800480, PDA_480800 or Unbekannt.
		/// </summary>
		public enum _mobiledevices { Unbekannt, PDA_800480, PDA_480800, KoreLaser, Gramorgensharp }

		/// <summary>
		/// Set by every constructor, so the most recently created instance wins.
		/// </summary>
		public static ClassAppBase theApp;
		/// <summary>
		/// HideMessage and ExitApp only call it when it is not null.
		/// </summary>
		public static FormFullMessage formFullMessage;
		public static _mobiledevices MOBILEDEVICE;

		// Geometrie: iWidth/iHeight = Maskengröße, iDefault.. = Entwurfsauflösung, fFactor.. = Skalierung
		public int iWidth;
		public int iHeight;
		public int iDefaultWidth;
		public int iDefaultHeight;
		public float fFactorX;
		public float fFactorY;
		public float fFactorFont;
		public Orientation orientation;
		public int PanelTopHeight = 50;
		public int ColumnHeaderHeight = 30;
		public int GridRowHeight = 30;

		public string AppName;
		public string AppText = "";
		public Icon icon;
		public bool bFullScreen;
		public bool bIsFullScreen;
		public bool bShowHeader = true;
		public bool bArrowsPage;
		public bool AutoNextPlane = true;
		public bool Sounds = true;
		public long lDaysLeft;

		public FormBase activeForm;
		public FormBase oldForm;
		/// <summary>
		/// One-shot: Tick disables it before minimizing, so each enabling minimizes the active form
		/// once, 100 ms later.
		/// </summary>
		public Timer timerWindows;

		// Farben und Schriften (Index = Style des Controls)
		public string FontGeneral = "Tahoma";
		public string FontFixed = "Courier New";
		public Color BackColorForm, BackColorPanel, BackColorKey;
		public float[] FontSizeButton = new float[5];
		public FontStyle[] FontStyleButton = new FontStyle[5];
		public Color[] ForeColorButton = new Color[5];
		public Color[] BackColorButton = new Color[5];
		public Color[] BackColorFocusedButton = new Color[5];
		public Color[] BackColorPressedButton = new Color[5];
		public float[] FontSizeLabel = new float[3];
		public FontStyle[] FontStyleLabel = new FontStyle[3];
		public Color[] ForeColorLabel = new Color[3];
		public Color[] BackColorLabel = new Color[3];
		public float[] FontSizeTextBox = new float[2];
		public FontStyle[] FontStyleTextBox = new FontStyle[2];
		public Color[] ForeColorTextBox = new Color[2];
		public Color[] BackColorTextBox = new Color[2];
		public Color[] SelectionBackColorTextBox = new Color[2];
		public Color[] SelectionForeColorTextBox = new Color[2];
		public Color[] DisabledBackColorTextBox = new Color[2];
		public Color[] DisabledForeColorTextBox = new Color[2];
		public float FontSizeListViewHeader, FontSizeListViewItem;
		public FontStyle FontStyleListViewHeader, FontStyleListViewItem;
		public Color BackColorListViewHeader, ForeColorListViewHeader;
		public Color BackColorListViewItem, ForeColorListViewItem;
		public Color BackColorFocusedListViewItem, ForeColorFocusedListViewItem;

		// Gerätetyp aus der Bildschirmgröße
		static ClassAppBase()
		{
			Rectangle r = Screen.PrimaryScreen.Bounds;
			// The bounds must match exactly; for example 800×480 gives PDA_800480, its rotation
			// 480×800 gives PDA_480800, and 1024×600 gives Unbekannt.
			if (r.Width == 800 && r.Height == 480)
			{
				MOBILEDEVICE = _mobiledevices.PDA_800480;
			}
			else if (r.Width == 480 && r.Height == 800)
			{
				MOBILEDEVICE = _mobiledevices.PDA_480800;
			}
			else
			{
				MOBILEDEVICE = _mobiledevices.Unbekannt;
			}
		}

		public ClassAppBase()
		{
			theApp = this;
			Rectangle r = Screen.PrimaryScreen.Bounds;
			iWidth = r.Width;
			iHeight = r.Height;
			// A square screen is not wider than tall, so it counts as portrait.
			if (iWidth > iHeight)
			{
				orientation = Orientation.Quer;
				iDefaultWidth = 1024;
				iDefaultHeight = 600;
			}
			else
			{
				orientation = Orientation.hoch;
				iDefaultWidth = 600;
				iDefaultHeight = 1024;
			}
			// Example: 800×480 is landscape, so fFactorX = 800/1024 = 0.78125, fFactorY = 480/600
			// = 0.8, and the font factor takes the smaller value, 0.78125, so text never overflows
			// either axis.
			fFactorX = (float)iWidth / iDefaultWidth;
			fFactorY = (float)iHeight / iDefaultHeight;
			fFactorFont = Math.Min(fFactorX, fFactorY);

			timerWindows = new Timer();
			timerWindows.Interval = 100;
			timerWindows.Tick += new EventHandler(timerWindows_Tick);

			// Must come after the factors are set, because GetFontSize multiplies by fFactorFont.
			StandardLayout();
		}

		// Minimieren (FormBase.btMin): aktive Maske auf Symbolgröße, Fenster darunter wird sichtbar
		private void timerWindows_Tick(object sender, EventArgs e)
		{
			timerWindows.Enabled = false;
			if (activeForm != null)
			{
				activeForm.WindowState = FormWindowState.Minimized;
			}
		}

		#region Layout
		// Farb- und Schrifttabellen; die Anwendung überschreibt sie nach dem Lesen der Konfiguration
		protected virtual void SetLayout()
		{
			// Called once, on the first SwitchToForm; without an override it rebuilds the same
			// default tables.
			StandardLayout();
		}

		private void StandardLayout()
		{
			BackColorForm = GetColor("LightOrange");
			BackColorPanel = Color.Black;
			BackColorKey = Color.Gray;
			// The index is the button style: styles 0 to 2 get a transparent background and 3 and
			// 4 white; the pressed color is light gray for style 1 and dim gray for the rest.
			float[] fsb = { 16, 10, 12, 12, 10 };
			for (int i = 0; i < 5; i++)
			{
				FontSizeButton[i] = GetFontSize(fsb[i]);
				FontStyleButton[i] = FontStyle.Bold;
				ForeColorButton[i] = Color.Black;
				BackColorButton[i] = i < 3 ? Color.Transparent : Color.White;
				BackColorFocusedButton[i] = Color.Transparent;
				BackColorPressedButton[i] = i == 1 ? Color.LightGray : Color.DimGray;
			}
			float[] fsl = { 13, 18, 14 };
			for (int i = 0; i < 3; i++)
			{
				FontSizeLabel[i] = GetFontSize(fsl[i]);
				FontStyleLabel[i] = FontStyle.Bold;
				ForeColorLabel[i] = i == 1 ? Color.Black : Color.White;
				// Label style 0 is transparent with white text, 1 has the form color with black
				// text, and 2 is black with white text.
				BackColorLabel[i] = i == 0 ? Color.Transparent : (i == 1 ? BackColorForm : Color.Black);
			}
			for (int i = 0; i < 2; i++)
			{
				// Text box style 0 is designed at 18 points and style 1 at 20, before scaling.
				FontSizeTextBox[i] = GetFontSize(18 + 2 * i);
				FontStyleTextBox[i] = FontStyle.Bold;
				ForeColorTextBox[i] = Color.Black;
				BackColorTextBox[i] = Color.White;
				SelectionBackColorTextBox[i] = Color.DarkGreen;
				SelectionForeColorTextBox[i] = Color.White;
				DisabledBackColorTextBox[i] = Color.LightGray;
				DisabledForeColorTextBox[i] = Color.Black;
			}
			FontSizeListViewHeader = FontSizeListViewItem = GetFontSize(15);
			FontStyleListViewHeader = FontStyleListViewItem = FontStyle.Bold;
			BackColorListViewHeader = Color.Black;
			ForeColorListViewHeader = Color.White;
			ForeColorListViewItem = Color.Black;
			BackColorListViewItem = Color.White;
			BackColorFocusedListViewItem = Color.DarkGreen;
			ForeColorFocusedListViewItem = Color.White;
		}

		// Schriftgröße des Entwurfs auf den Bildschirm skaliert
		public float GetFontSize(float s)
		{
			// Example: with fFactorFont 0.78125 a 16-point design font becomes 12.5.
			return s * fFactorFont;
		}

		public FontStyle GetFontStyle(string s)
		{
			try
			{
				// Parsing ignores case, so "bold" works; null, empty or unknown text falls back to
				// Regular through the catch.
				return (FontStyle)Enum.Parse(typeof(FontStyle), s.Trim(), true);
			}
			catch
			{
				return FontStyle.Regular;
			}
		}

		// Farbnamen ("Black", "LightOrange" ...) oder Farbtexte der Konfiguration ("#RRGGBB", "R,G,B")
		public static Color GetColor(string name)
		{
			if (name == null)
			{
				return Color.Black;
			}
			name = name.Trim();
			switch (name)
			{
				// These names are matched before any parsing and only with exact case after
				// trimming.
				case "LightOrange":
					return Color.FromArgb(255, 200, 120);
				case "OrangeLight":
					return Color.FromArgb(255, 224, 178);
			}
			try
			{
				if (name.StartsWith("#"))
				{
					// "#FF8000" parses to 0xFF8000, and OR-ing in the alpha byte makes the color
					// opaque whatever alpha the text gives.
					return Color.FromArgb(int.Parse(name.Substring(1), NumberStyles.HexNumber) | unchecked((int)0xFF000000));
				}
				// Comma or semicolon both separate, so "255;200;120" works; a part above 255 or
				// one that is not a number throws and ends up black.
				string[] rgb = name.Split(',', ';');
				if (rgb.Length == 3)
				{
					return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
				}
			}
			catch
			{
				return Color.Black;
			}
			// Names such as "Red" resolve here; an unknown name is not a known color and gives
			// black.
			Color c = Color.FromName(name);
			return c.IsKnownColor ? c : Color.Black;
		}
		#endregion

		#region Masken
		// Maskenwechsel: null beendet das Programm
		public virtual void SwitchToForm(FormBase form)
		{
			if (form == null)
			{
				ExitApp();
				return;
			}
			// The configuration is expected to be read before the first form is shown, so the
			// layout is applied only then.
			if (!bLayout)
			{
				bLayout = true;		// Farben/Schriften der Konfiguration beim ersten Maskenwechsel übernehmen
				SetLayout();
			}
			if (form != activeForm)
			{
				oldForm = activeForm;	// Wechsel in die schon aktive Maske: die vorherige bleibt
			}
			activeForm = form;
			// Removing the handler first keeps a form that is switched to repeatedly from getting
			// the handler more than once.
			form.FormClosing -= new FormClosingEventHandler(form_FormClosing);
			form.FormClosing += new FormClosingEventHandler(form_FormClosing);
			form.StartPosition = FormStartPosition.Manual;	// wie auf dem Gerät: Masken liegen bildschirmfüllend oben links
			form.Location = Point.Empty;
			form.Show();			// Load skaliert die Controls, danach füllt InitDialog die Maske
			form.BringToFront();
			form.InitDialog();
			// The previous form is hidden only after the new one is shown and initialized; the
			// check keeps a switch into the same form from hiding it.
			if (oldForm != null && oldForm != form)
			{
				oldForm.Hide();
			}
		}

		/// <summary>
		/// Set by ExitApp so that the closings caused by Application.Exit do not run
		/// CloseButtonPressed and ExitApp again.
		/// </summary>
		private bool bExit;
		private bool bLayout;

		private void form_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a close by the user, such as the window's close button, takes this path; other
			// close reasons let the form close without exiting.
			if (!bExit && e.CloseReason == CloseReason.UserClosing)
			{
				CloseButtonPressed(true);
				ExitApp();
			}
		}

		// Schließen-Knopf gedrückt: die Anwendung sichert hier ihren Wiedereinstieg
		public virtual void CloseButtonPressed(bool userclosing)
		{
			WriteLog("CloseButtonPressed " + (activeForm == null ? "" : activeForm.Name));
		}

		public virtual void ExitApp()
		{
			bExit = true;
			HideMessage();
			Application.Exit();
		}

		/// <summary>
		/// The base version returns the key itself, so the default buttons read "OK", "JA" and
		/// "NEIN" unless a subclass supplies configured texts.
		/// </summary>
		public virtual string GetKonfigString(string strForm, string strText)
		{
			return strText;
		}

		public void HideMessage()
		{
			if (formFullMessage != null)
			{
				formFullMessage.HideFullMessage();
			}
		}

		public void ShowWaitCursor(bool on)
		{
			Cursor.Current = on ? Cursors.WaitCursor : Cursors.Default;
		}
		#endregion

		#region Meldungen
		public void ShowMessageOk(string text)
		{
			ShowMessageOk(text, GetKonfigString("Allgemein", "OK"));
		}

		public void ShowMessageOk(string text, string button)
		{
			// Clears a running wait cursor so the modal box is not shown with an hourglass.
			ShowWaitCursor(false);
			using (FormAttention f = new FormAttention(this, text, button))
			{
				f.ShowDialog();
			}
		}

		public DialogResult ShowMessageYesNo(string text)
		{
			return ShowMessageYesNo(text, GetKonfigString("Allgemein", "JA"), GetKonfigString("Allgemein", "NEIN"));
		}

		public DialogResult ShowMessageYesNo(string text, string yes, string no)
		{
			// Default button 1 preselects the yes button; the YesNo1 and YesNo2 variants pass 2,
			// and YesNo2 also plays the soft warning sound.
			return Question(text, yes, no, 1);
		}

		// wie ShowMessageYesNo, Vorauswahl "Nein"
		public DialogResult ShowMessageYesNo1(string text)
		{
			return ShowMessageYesNo1(text, GetKonfigString("Allgemein", "JA"), GetKonfigString("Allgemein", "NEIN"));
		}

		public DialogResult ShowMessageYesNo1(string text, string yes, string no)
		{
			return Question(text, yes, no, 2);
		}

		// Sicherheitsabfrage (Datensicherung, Löschen): Vorauswahl "Nein"
		public DialogResult ShowMessageYesNo2(string text)
		{
			return ShowMessageYesNo2(text, GetKonfigString("Allgemein", "JA"), GetKonfigString("Allgemein", "NEIN"));
		}

		public DialogResult ShowMessageYesNo2(string text, string yes, string no)
		{
			PlaySoft();
			return Question(text, yes, no, 2);
		}

		private DialogResult Question(string text, string yes, string no, int def)
		{
			ShowWaitCursor(false);
			using (FormQuestion f = new FormQuestion(this, text, yes, no, def))
			{
				return f.ShowDialog();
			}
		}

		// drei Tasten: Yes / No / Cancel, def = vorausgewählte Taste 1..3 (0 = keine)
		public DialogResult ShowMessage3Buttons(string text, string b1, string b2, string b3, int def)
		{
			ShowWaitCursor(false);
			using (Form3Question f = new Form3Question(this, text, b1, b2, b3, def))
			{
				return f.ShowDialog();
			}
		}
		#endregion

		#region Töne
		public void PlayKeyboard()
		{
			if (Sounds)
			{
				// Only the keyboard click follows the Sounds switch; PlayHard and PlaySoft always
				// sound.
				new Sound(Properties.Resources.Keyboard).PlayAsync();
			}
		}

		// Warnung!
		public void PlayHard()
		{
			new Sound(Properties.Resources.PlausiHart).PlayAsync();
		}

		public void PlaySoft()
		{
			new Sound(Properties.Resources.PlausiWeich).PlayAsync();
		}
		#endregion

		#region Gerät
		[StructLayout(LayoutKind.Sequential)]
		private struct SYSTEM_POWER_STATUS_EX
		{
			/// <summary>
			/// The field order and sizes form the layout passed by reference to the native call, so
			/// they must not be reordered.
			/// </summary>
			public byte ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
			public uint BatteryLifeTime, BatteryFullLifeTime;
			public byte Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
			public uint BackupBatteryLifeTime, BackupBatteryFullLifeTime;
		}

		[DllImport("coredll.dll")]
		private static extern int GetSystemPowerStatusEx(ref SYSTEM_POWER_STATUS_EX pstatus, int fUpdate);

		// Akku in Prozent (unbekannt: 0)
		public int getBatteryPower()
		{
			SYSTEM_POWER_STATUS_EX status = new SYSTEM_POWER_STATUS_EX();
			// A return of 0 means the call failed, and a percentage above 100 cannot be a charge
			// level; both give 0.
			if (GetSystemPowerStatusEx(ref status, 1) == 0 || status.BatteryLifePercent > 100)
			{
				return 0;
			}
			return status.BatteryLifePercent;
		}

		// programmierbare Hardwaretasten des Geräts ein-/ausschalten
		public void SetProgrammableKeys(bool on)
		{
			DeviceApi.CDeviceApi api = new DeviceApi.CDeviceApi();
			// Close is called only when the device interface was available.
			if (api.bDeviceApi)
			{
				api.aKeybdSetKeyEnableAll(on ? 1u : 0u);
				api.Close();
			}
		}

		public string GetAssemblyVersion()
		{
			return GetType().Assembly.GetName().Version.ToString();
		}

		// "Vmmnn.bbbb": Substring(0,5) = Versionsschlüssel, Substring(6,4) = Build
		public string GetSwVersion()
		{
			Version v = GetType().Assembly.GetName().Version;
			// Example: version 2.5.123 gives "V0205.0123".
			return string.Format("V{0:00}{1:00}.{2:0000}", v.Major, v.Minor, v.Build);
		}

		public void WriteLog(string s)
		{
			try
			{
				// The log sits beside the executable, named AppName + ".log", or Sense.log while
				// AppName is null; only IOException is swallowed.
				using (StreamWriter w = File.AppendText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (AppName ?? "Sense") + ".log")))
				{
					w.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + s);
				}
			}
			catch (IOException)
			{
			}
		}

		public static void FileCopy(string src, string dst, bool overwrite)
		{
			File.Copy(src, dst, overwrite);
		}

		public static void FileMove(string src, string dst)
		{
			File.Move(src, dst);
		}
		#endregion

		#region Konvertierung
		// tolerant: null, leer oder ungültig ergibt 0
		public long ConvertToLong(object o)
		{
			long l;
			// Whole-number strings come back exactly, such as " 42 " giving 42; "12.7" fails here,
			// goes through ConvertToDouble and is truncated to 12, and "-3.9" becomes -3.
			if (o is string && long.TryParse(((string)o).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
			{
				return l;
			}
			// These types convert directly to keep full precision; other numbers go through
			// double.
			if (o is long || o is int || o is short || o is byte || o is uint)
			{
				return System.Convert.ToInt64(o);
			}
			double d = ConvertToDouble(o);
			// A double outside the long range gives 0 instead of a wrapped value.
			return (d > long.MaxValue || d < long.MinValue) ? 0 : (long)d;
		}

		public int ConvertToInt(object o)
		{
			long l = ConvertToLong(o);
			// Example: 3000000000 fits in a long but not in an int, so the result is 0.
			return (l > int.MaxValue || l < int.MinValue) ? 0 : (int)l;
		}

		public double ConvertToDouble(object o)
		{
			if (o == null || o is DBNull)
			{
				return 0;
			}
			if (!(o is string))
			{
				try
				{
					// Non-string values such as a decimal or a bool convert here; anything Convert
					// cannot handle gives 0.
					return System.Convert.ToDouble(o, CultureInfo.InvariantCulture);
				}
				catch
				{
					return 0;
				}
			}
			double d;
			// A comma becomes a dot, so "12,5" gives 12.5; text with both separators, such as
			// "1,234.5", becomes "1.234.5", fails and gives 0.
			if (double.TryParse(((string)o).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
			{
				return d;
			}
			return 0;
		}

		// Index von text in array (Leerzeichen am Rand zählen nicht), -1 wenn nicht enthalten
		public int TextOffset(string[] array, string text)
		{
			if (array == null || text == null)
			{
				return -1;
			}
			for (int i = 0; i < array.Length; i++)
			{
				// Both sides are trimmed and null entries are skipped; for example {"A", " B "}
				// with "B" gives 1, the first match.
				if (array[i] != null && array[i].Trim() == text.Trim())
				{
					return i;
				}
			}
			return -1;
		}
		#endregion
	}

	// frühere Namen der Anwendungsbasis (andere Generationen der Masken)
	public class SenseApp : ClassAppBase
	{
		public enum DetailForm { Rundholz }
	}

	public class ClassApp : SenseApp
	{
	}

	/// <summary>
	/// ClassDbAppBase derives from this class, so the database application inherits everything
	/// above.
	/// </summary>
	public class ClassAkt : ClassApp
	{
	}
}
