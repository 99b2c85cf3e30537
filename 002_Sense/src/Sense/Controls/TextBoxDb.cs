using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Eingabefeld, gebunden an ein ClassDbField des Datasets einer FormDb: Seite (Page), Tastatur,
	/// Beschriftung, Folgefeld, Prüfung (FieldTest) und Nachkommastellen.
	/// </summary>
	public class TextBoxDb : TextBoxMasked
	{
		public enum Styles { Value = 1 }

		[Flags]
		public enum EditModeFlags : uint
		{
			KeyboardCheckBounds = 0x10000,
			KeyboardNavigation = 0x20000,
			LeftClickOpensKeyboard = 0x40000,
			NotClearable = 0x80000,
			NotMandatory = 0x100000,
			ReadOnly = 0x10000000
		}

		// Page-Bit 0x10000000: Feld nur anzeigen ("kein Edit")
		private const uint KeinEdit = 0x10000000;

		private ClassDbField dbField;
		public ClassKeyboard Keyboard;
		public MyLabel Label;
		public TextBoxDb AfterInputField;
		public FormDb ParentDialog;
		public uint Page;
		public TestFlags FieldTest;
		public StyleValue Style;
		public StyleValue Caret;
		public int DecimalPlaces;
		public int LengthFieldDecimals;
		public bool AutoNext;
		public bool CanAfterInput = true;
		public bool bCanPressEnter = true;
		public bool FieldPreset;
		public bool FixedEntry;
		public bool PointInput;
		public bool SelectAllOnTimer = true;
		public Color DisabledForeColor;
		public Color SelectedBackColor;
		public Color SelectedForeColor;

		private Color normalBackColor;
		private Color normalForeColor;
		private bool bSetting;
		private bool bEingabe;		// Text seit SetValue/TakeInput getippt oder zugewiesen

		public TextBoxDb()
		{
		}

		public TextBoxDb(ClassAppBase app, FormDb dlg) : this()
		{
			ParentDialog = dlg;
		}

		// gebundenes Datenbankfeld: die Eingabe fasst so viele Zeichen wie das Feld (auch bei direkter Zuweisung)
		public ClassDbField DbField
		{
			get { return dbField; }
			set
			{
				dbField = value;
				if (value != null)
				{
					MaxLength = value.Length;
				}
			}
		}

		public bool ClipboardEnabled
		{
			get { return ShortcutsEnabled; }
			set { ShortcutsEnabled = value; }
		}

		// Feld, Seiten-Bits, Tastatur, Beschriftung, Folgefeld, Tab-Reihenfolge
		public void SetProperties(ClassDbField field, uint plane, ClassKeyboard keyb, MyLabel lab, TextBoxDb after, int tabindex)
		{
			DbField = field;
			Page = plane;
			Keyboard = keyb;
			Label = lab;
			AfterInputField = after;
			TabIndex = tabindex;
			ReadOnly = (plane & KeinEdit) != 0;
			if (field != null)
			{
				ValidateFor = field.Type;
				DecimalPlaces = field.After;
			}
		}

		public void SetProperties(ClassDbField field, EditModeFlags flags, ClassKeyboard keyb, MyLabel lab, TextBoxDb after, int tabindex)
		{
			SetProperties(field, (uint)flags, keyb, lab, after, tabindex);		// Flags ohne Seiten-Bits: das Feld liegt auf keiner Seite
		}

		private FormDb Dialog
		{
			get { return ParentDialog != null ? ParentDialog : FindForm() as FormDb; }
		}

		// sichtbar, wenn das Feld auf der Seite liegt (0x8000 = auf keiner Seite) oder außer Sicht gerückt ist
		public void ShowField(uint page)
		{
			bool bAufSeite = (Page & page & 0xFFFF) != 0;
			Visible = bAufSeite || AusserSicht;
			if (Label != null)
			{
				Label.Visible = bAufSeite;
			}
		}

		// außer Sicht gerückt (Left/Top = -1000: Favoriten, Kluppe): das Feld kann den Fokus nehmen, gesehen wird es nicht
		private bool AusserSicht
		{
			get { return Right <= 0 || Bottom <= 0; }
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			if (AusserSicht)
			{
				Visible = true;
			}
		}

		// Wert in Feld und Datenbankfeld schreiben (Zahlen in Einheiten des Datenbankfeldes)
		public override void SetValue(object value)
		{
			if (DbField == null)
			{
				base.SetValue(value);
				return;
			}
			if (DbField.Type == ValidationType.Numeric)
			{
				if (value == null || value is string)
				{
					DbField.lVal = ParseNumber((string)value);
				}
				else
				{
					DbField.lVal = System.Convert.ToInt64(value);
				}
			}
			else if (DbField.Type == ValidationType.Text)
			{
				DbField.strVal = value == null ? null : value.ToString();
			}
			bSetting = true;
			Text = DbField.GetNoSpacesValue();
			bSetting = false;
			bEingabe = false;
		}

		// Text "12.5" bzw. "12,5" in Festkomma-Einheiten des Feldes (After Nachkommastellen)
		private long? ParseNumber(string s)
		{
			double d;
			if (s == null || !double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
			{
				return null;
			}
			return (long)Math.Round(d * Math.Pow(10, DbField.After));
		}

		// eingetippten Text übernehmen; bei Änderung Dialog benachrichtigen (Calc)
		// ohne Eingabe nicht: ein über ein anderes Feld geändertes Datenbankfeld (Favoriten) bleibt
		public void TakeInput()
		{
			if (DbField == null || ReadOnly || !bEingabe)
			{
				return;
			}
			bEingabe = false;
			string old = DbField.GetNoSpacesValue();
			if (DbField.Type == ValidationType.Numeric)
			{
				DbField.lVal = ParseNumber(Text);
			}
			else if (DbField.Type == ValidationType.Text)
			{
				DbField.strVal = Text;
			}
			bSetting = true;
			Text = DbField.GetNoSpacesValue();
			bSetting = false;
			if (old != Text && Dialog != null)
			{
				Dialog.bChanged = true;
				Dialog.Calc(DbField.Name);
			}
		}

		// nächstes sichtbares, bedienbares Feld der AfterInputField-Kette; ohne Folgefeld das Feld selbst
		public TextBoxDb GetAfterInputField()
		{
			TextBoxDb tb = AfterInputField;
			for (int i = 0; tb != null && i < 100; i++)
			{
				if (tb.Visible && tb.Enabled && !tb.ReadOnly)
				{
					return tb;
				}
				tb = tb.AfterInputField;
			}
			return this;
		}

		public override void AfterInput()
		{
			if (!CanAfterInput)
			{
				return;
			}
			TakeInput();
			TextBoxDb next = GetAfterInputField();
			if (next != this)
			{
				next.Focus();
				return;
			}
			FormDb dlg = Dialog;
			if (AfterInputField == null && dlg != null && dlg.AutoNextPlane)
			{
				dlg.MoveNext();
			}
			else
			{
				base.AfterInput();
			}
		}

		protected override bool AcceptChar(char c)
		{
			if (c == '.' || c == ',')
			{
				return (DecimalPlaces > 0 || PointInput) && Text.IndexOfAny(new char[] { '.', ',' }) < 0;
			}
			return base.AcceptChar(c);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				if (bCanPressEnter)
				{
					AfterInput();
				}
				return;
			}
			if (FixedEntry && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;		// nur Auswahl über die Tastatur
				return;
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			bEingabe |= !bSetting;
			if (AutoNext && !bSetting && Focused && MaxLength > 0 && Text.Length >= MaxLength)
			{
				AfterInput();
			}
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			FormDb dlg = Dialog;
			if (dlg != null)
			{
				// ein Feld wird einmal je Eintritt betreten: kehrt der Fokus (nach Dialog, Meldung oder Maske) ins selbe Feld zurück, kein neues FieldEntered
				bool bEintritt = dlg.ActField != this;
				dlg.ActField = this;
				dlg.LastFocused = this;
				ClassKeyboard keyb = Keyboard != null ? Keyboard : dlg.Keyboard;
				if (keyb != null)
				{
					dlg.SetKeyboard(keyb);
				}
				if (DbField != null && bEintritt)
				{
					dlg.FieldEntered(DbField.Name);
				}
			}
			if (SelectedBackColor != Color.Empty)
			{
				if (BackColor != SelectedBackColor)	// Fokus kehrt ohne LostFocus zurück (nach Dialog): die Normalfarben bleiben
				{
					normalBackColor = BackColor;
					normalForeColor = ForeColor;
				}
				BackColor = SelectedBackColor;
				ForeColor = SelectedForeColor;
			}
			if (SelectAllOnTimer && IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(SelectCaret));
			}
		}

		// Markierung nach dem Fokuswechsel: alles (Caret 0) oder ein Zeichen ab Caret
		private void SelectCaret()
		{
			if (Caret == 0)
			{
				SelectAll();
			}
			else
			{
				SelectionStart = Math.Min((int)Caret, Text.Length);
				SelectionLength = 1;
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			TakeInput();
			if (SelectedBackColor != Color.Empty && normalBackColor != Color.Empty)
			{
				BackColor = normalBackColor;
				ForeColor = normalForeColor;
			}
			base.OnLostFocus(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!Enabled && DisabledForeColor != Color.Empty)
			{
				ForeColor = DisabledForeColor;
			}
		}
	}
}
