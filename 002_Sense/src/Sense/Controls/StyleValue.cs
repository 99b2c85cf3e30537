using System;

namespace Sense
{
	// Textbox-Stil der Mobile-114-Masken
	public enum TextBoxMaskedStyle { StandardStyle = 0 }

	// allgemeiner Control-Stil (Image_Oben: Bild über Text, Zurueck: Zurück-Taste)
	public enum ControlStyle { Image_Oben = 0, Plain = 1, TextBox = 1, Zurueck = 1 }

	// Ausrichtung einer Tastatur-Taste
	public enum ControlAlignment { Left, Middle, Right }

	// Position der Schreibmarke beim Betreten des Feldes
	public enum CaretType { Left = 0 }

	/// <summary>
	/// Stil-Index (bzw. Caret-Position) der Sense-Controls: Index in die Farb-/Schrifttabellen von ClassAppBase.
	/// Die Masken verschiedener Generationen setzen Zahlen oder eigene Stil-Enums; Enums fremder
	/// Bibliotheken (Resco) haben keinen Index in den Tabellen und ergeben den Standardstil 1.
	/// </summary>
	public struct StyleValue
	{
		private int value;

		public static implicit operator StyleValue(int i)
		{
			StyleValue s;
			s.value = i;
			return s;
		}

		public static implicit operator StyleValue(Enum e)
		{
			if (e.GetType().Namespace != "Sense")
			{
				return 1;
			}
			return System.Convert.ToInt32(e);
		}

		public static implicit operator int(StyleValue s)
		{
			return s.value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
