// Gemeinsame Bausteine der Auswahlmasken (Formulare): Menütasten, unsichtbare Tastaturtasten, Liste und ihre Spalten
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Builds the shared controls of the selection screens; each factory adds the new control to
	/// the given parent's Controls before returning it, so callers must not add it a second time.
	/// </summary>
	internal static class Steuerelemente
	{
		// Menütaste wie in den Auswahlmasken (Bild oben, Text unten)
		public static MyButton Taste(Control parent, string name, string text, int style, EventHandler click)
		{
			MyButton bt = new MyButton();
			bt.Active = true;
			bt.BackgroundOpacity = 0.5;
			bt.BorderColor = Color.Transparent;
			bt.BorderCornerSize = 10;
			bt.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
			bt.DialogResult = DialogResult.OK;
			bt.FocusedBorderColor = Color.Transparent;
			bt.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			bt.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			bt.Name = name;
			bt.PressedBackColor = Color.DimGray;
			bt.PressedBorderColor = Color.Transparent;
			bt.Size = new Size(71, 72);
			bt.StretchImage = true;
			bt.Style = style;
			bt.TabStop = false;
			bt.Text = text;
			bt.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
			bt.VistaButtonInflate = new Size(0, 0);
			// A null click leaves the button without a handler, so the caller can attach one
			// later.
			if (click != null) bt.Click += click;
			parent.Controls.Add(bt);
			return bt;
		}

		// Taste, die nur die Bildschirmtastatur über ihren Namen auslöst (FormBase schiebt sie aus dem Bild)
		public static ButtonKeyb KeybTaste(Control parent, string name, EventHandler click)
		{
			ButtonKeyb bt = new ButtonKeyb();
			bt.Active = true;
			bt.DialogResult = DialogResult.OK;
			bt.Name = name;
			bt.Size = new Size(68, 35);
			bt.Style = 1;
			bt.TabStop = false;
			// The caption is the name without its first two characters, e.g. "btA" gives "A"; a
			// name shorter than two characters throws ArgumentOutOfRangeException.
			bt.Text = name.Substring(2);
			bt.Click += click;
			parent.Controls.Add(bt);
			return bt;
		}

		public static MyGrid Liste(Control parent)
		{
			MyGrid grid = new MyGrid();
			// Both indexes start at -1, so no row is active until one is set; Blaettern counts its
			// page from this index.
			grid.ActiveColumnIndex = -1;
			grid.ActiveRowIndex = -1;
			grid.AllowResize = false;
			grid.BackgroundColor = Color.DarkGray;
			grid.FullRowSelect = true;
			grid.HeaderVistaStyle = true;
			grid.KeyNavigation = true;
			// Every list built here gets this same name, whatever screen it is on.
			grid.Name = "gridFiles";
			grid.ScrollBars = ScrollBars.Vertical;
			grid.SelectionVistaStyle = true;
			grid.TouchScrolling = true;
			parent.Controls.Add(grid);
			return grid;
		}

		// Spalten aus Oberflaeche/Auswahl/.../Feld (Ueberschrift, Breite in Promille, Ausrichtung), wie KonfigGrid sie liefert
		public static void Spalten(MyGrid grid, XmlNodeList felder, string strRaster)
		{
			// Rows are dropped along with the columns, so the caller has to fill the list again
			// after each call.
			grid.Rows.Clear();
			grid.Columns.Clear();
			for (int i = 0; i < felder.Count; i++)
			{
				Column col = new Column();
				// Each Feld must have Ueberschrift, Breite and Ausrichtung children; if one is
				// missing, SelectSingleNode returns null and reading InnerText throws
				// NullReferenceException.
				col.HeaderText = Globals.theApp.GetKonfigString(null, felder[i].SelectSingleNode("Ueberschrift").InnerText);
				col.HeaderStyle = "HeaderStyle";
				// Breite is in thousandths of the grid width, rounded to the nearest pixel, e.g.
				// width 480 and Breite 333 give 159.84 + 0.5, truncated to 160; the minimum width
				// is the same, so the column cannot shrink below it.
				col.Width = col.MinimumWidth = (int)(grid.Width * Globals.theApp.ConvertToDouble(felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
				string ausr = felder[i].SelectSingleNode("Ausrichtung").InnerText;
				// Only "links" and "rechts" are recognised; any other text, including an empty
				// one, centres the column.
				col.Alignment = ausr == "links" ? Resco.Controls.SmartGrid.Alignment.MiddleLeft : (ausr == "rechts" ? Resco.Controls.SmartGrid.Alignment.MiddleRight : Resco.Controls.SmartGrid.Alignment.MiddleCenter);
				// The last column fills the remaining width, which absorbs the rounding of the
				// columns before it.
				if (i == felder.Count - 1)
					col.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
				// Grid lines are on for any value except "Aus" and "Zeile", including null.
				col.GridLine = strRaster != "Aus" && strRaster != "Zeile";
				grid.Columns.Add(col);
			}
		}

		// eine Bildschirmseite der Liste vor (richtung 1) oder zurück (-1)
		public static void Blaettern(MyGrid grid, int richtung)
		{
			// A page is the whole number of rows that fit, e.g. height 300 and row height 28 give
			// 10, so row 5 moves to 15 forward; a row height of 0 throws DivideByZeroException.
			int i = grid.ActiveRowIndex + richtung * (grid.Height / grid.RowHeight);
			// The result is clamped to the rows present; with no rows, Min gives -1 and Max turns
			// that into 0, so the index becomes 0 even on an empty list.
			grid.ActiveRowIndex = Math.Max(0, Math.Min(i, grid.Rows.Count - 1));
		}

		// bildschirmfüllende Dateiauswahl (Start-Auswahl, Wiederherstellung): Titel, Liste, OK und Abbruch
		public static void Auswahlmaske(Form f, string titel, ListBox liste, Button ok, Button abbruch, EventHandler okClick, EventHandler abbruchClick)
		{
			Label lbTitel = new Label();
			f.FormBorderStyle = FormBorderStyle.None;
			f.StartPosition = FormStartPosition.Manual;
			f.Bounds = Screen.PrimaryScreen.Bounds;
			f.Font = new Font("Tahoma", 14F, FontStyle.Bold);
			f.BackColor = Color.LightGray;
			lbTitel.Text = titel;
			lbTitel.TextAlign = ContentAlignment.MiddleCenter;
			lbTitel.SetBounds(0, 0, f.Width, 50);
			// The list fills the space between the 50-pixel title and the button row, e.g. on
			// 480x640 it spans y 55 to 555, leaving 10 pixels above the buttons.
			liste.SetBounds(10, 55, f.Width - 20, f.Height - 140);
			liste.IntegralHeight = false;
			// A double-click on the list runs the same handler as the OK button.
			liste.DoubleClick += okClick;
			// Both buttons are half the width less 15, e.g. 225 on a 480-wide screen: OK spans x
			// 10 to 235 and Abbruch spans 245 to 470, with a 10-pixel margin on each side.
			ok.SetBounds(10, f.Height - 75, f.Width / 2 - 15, 65);
			ok.Click += okClick;
			abbruch.SetBounds(f.Width / 2 + 5, f.Height - 75, f.Width / 2 - 15, 65);
			abbruch.Click += abbruchClick;
			f.Controls.Add(lbTitel);
			f.Controls.Add(liste);
			f.Controls.Add(ok);
			f.Controls.Add(abbruch);
		}

		// konfigurierte Taste (Position und Breite in Promille der Entwurfsbreite) in der Zeile von 'zeile'
		public static void Platziere(MyButton bt, XmlNode taste, MyButton zeile, float faktor)
		{
			// Position and Breite are thousandths of the design width, scaled by faktor and
			// truncated, e.g. width 240, Position 500 and faktor 2 give x 240; Top and Height come
			// from zeile, so the button shares that row.
			bt.Bounds = new Rectangle(
				(int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(taste.SelectSingleNode("Position").InnerText) / 1000.0 * faktor),
				zeile.Top,
				(int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(taste.SelectSingleNode("Breite").InnerText) / 1000.0 * faktor),
				zeile.Height);
			// The Taste node also needs a Text child; without one, reading InnerText throws
			// NullReferenceException.
			bt.Text = taste.SelectSingleNode("Text").InnerText;
		}
	}
}
