using System;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Unsichtbare Taste einer Maske (btEnter, btClose, Pfeile ...): FormBase schiebt sie aus dem Bild,
	/// die Bildschirmtastatur (ClassKeyboard) löst sie über den Control-Namen mit PerformClick aus.
	/// </summary>
	public class ButtonKeyb : Resco.Controls.OutlookControls.ImageButton
	{
		// Stil-Namen früherer Masken
		public enum MyStyle { Button = 1 }
		public enum Styles { Action = 1, clsButton = 1 }
		public enum eStyle { standard = 1 }

		public StyleValue Style = 1;
		public bool Active = true;
		public ControlAlignment ControlAlign = ControlAlignment.Middle;
		public DialogResult DialogResult;

		public ButtonKeyb()
		{
			TabStop = false;
		}

		public ButtonKeyb(ClassAppBase app) : this()
		{
		}

		// Klick auslösen (nur aktive Tasten)
		public void PerformClick()
		{
			if (Active)
			{
				OnClick(EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Formatierte Textausgabe (Gesamtsummen der Auswertung): Text wird mit SelectionFont/SelectedText angehängt.
	/// </summary>
	public class MyRichTextBox : Resco.Controls.RichTextBox.RichTextBox
	{
	}

	/// <summary>
	/// Symbol der Maske oben links in der Titelleiste, Bild (BackgroundImage) mit durchsichtigem Hintergrund.
	/// </summary>
	public class TransparentPictureBox : Resco.Controls.OutlookControls.ImageButton
	{
		public TransparentPictureBox()
		{
			BackColor = System.Drawing.Color.Transparent;
			TabStop = false;
		}
	}
}
