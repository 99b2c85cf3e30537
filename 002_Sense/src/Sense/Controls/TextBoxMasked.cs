using System;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Eingabefeld mit Prüfung der Zeichen nach ValidateFor (Text / Zahl).
	/// </summary>
	public class TextBoxMasked : Resco.Controls.CommonControls.TouchTextBox
	{
		// Stil-Namen früherer Masken (Index in die Textbox-Tabellen von ClassAppBase)
		public enum MaskStyle { Char = 0 }
		public enum Styles { GreenMask = 0 }
		public enum Anzeigen : uint { Eingabefeld = 1 }
		public enum attrStyle { NUMBER = 1 }

		private ValidationType validatefor = ValidationType.Text;
		private bool firstspaceenabled;

		public ValidationType ValidateFor
		{
			get { return validatefor; }
			set { validatefor = value; }
		}

		// Leerzeichen als erstes Zeichen zulassen
		public bool FirstSpaceEnabled
		{
			get { return firstspaceenabled; }
			set { firstspaceenabled = value; }
		}

		// Wert in das Feld schreiben
		public virtual void SetValue(object value)
		{
			Text = value == null ? "" : value.ToString();
		}

		// Eingabe beendet: weiter zum nächsten Feld
		public virtual void AfterInput()
		{
			Form form = FindForm();
			if (form != null)
			{
				form.SelectNextControl(this, true, true, false, true);
			}
		}

		protected bool IsNumeric
		{
			get { return validatefor == ValidationType.Numeric; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar))
			{
				if (e.KeyChar == ' ' && SelectionStart == 0 && !FirstSpaceEnabled)
				{
					e.Handled = true;
				}
				else if (IsNumeric && !char.IsDigit(e.KeyChar) && !AcceptChar(e.KeyChar))
				{
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}

		// weitere zulässige Zeichen eines Zahlenfeldes (Vorzeichen, Dezimalpunkt)
		protected virtual bool AcceptChar(char c)
		{
			return c == '-' && SelectionStart == 0;
		}
	}
}
