// Tasten der Vorschau, die InitializeComponent (FormEvalDisp.Designer.cs) verdrahtet: Los blättern, Seite blättern,
// Preiseingabe und Ausdruck-Menü
using System;
using Sense;

namespace Rundholz
{
	public partial class FormEvalDisp
	{
		// vorheriges Los (vor dem ersten: alle Lose)
		private void btPrev_Click(object sender, EventArgs e)
		{
			// With an empty lot table both browse buttons do nothing.
			if (Globals.theApp.dsLosdaten.RecordCount == 0) return;
			// lLos 0 stands for all lots, so Prev from there jumps to the last lot. With a lot
			// shown, Bof ends browsing at all lots; otherwise the cursor moves back and its LOS
			// becomes the shown lot.
			if (lLos == 0)
				Globals.theApp.dsLosdaten.MoveLast();
			else if (Globals.theApp.dsLosdaten.Bof)
			{
				lLos = 0;
				NewInit();
				return;
			}
			else
				Globals.theApp.dsLosdaten.MovePrev();
			lLos = Globals.theApp.dsLosdaten.Load("LOS").lVal;
			NewInit();
		}

		// nächstes Los (nach dem letzten: alle Lose)
		private void btNext_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsLosdaten.RecordCount == 0) return;
			if (lLos == 0)
				Globals.theApp.dsLosdaten.MoveFirst();
			else
				Globals.theApp.dsLosdaten.MoveNext();
			// Moving past the last record returns to all lots, so Next cycles through all, then
			// first through last, then all again.
			if (Globals.theApp.dsLosdaten.Eof)
				lLos = 0;
			else
				lLos = Globals.theApp.dsLosdaten.Load("LOS").lVal;
			NewInit();
		}

		/// <summary>
		/// Maps iPage 1–4 to its grid. Any other page returns null, and the scroll buttons then
		/// scroll the text of gridGesamtsumme instead.
		/// </summary>
		private MyGrid AktGrid()
		{
			switch (iPage)
			{
				case 1: return gridRundholz;
				case 2: return gridSchichtholz;
				case 3: return gridHoehenvermessung;
				case 4: return gridMantelvermessung;
			}
			return null;
		}

		// eine Bildschirmseite zurück
		private void btAnfang_Click(object sender, EventArgs e)
		{
			MyGrid grid = AktGrid();
			if (grid == null)
			{
				gridGesamtsumme.SelectionStart = 0;
				gridGesamtsumme.ScrollToCaret();
				return;
			}
			// Page size in whole rows: a 300-pixel grid with 30-pixel rows scrolls 10 rows,
			// clamped at row 0.
			int rows = grid.Height / grid.RowHeight;
			grid.TopmostRowIndex = grid.TopmostRowIndex - rows > 0 ? grid.TopmostRowIndex - rows : 0;
		}

		// eine Bildschirmseite weiter
		private void btEnde_Click(object sender, EventArgs e)
		{
			MyGrid grid = AktGrid();
			if (grid == null)
			{
				gridGesamtsumme.SelectionStart = gridGesamtsumme.TextLength;
				gridGesamtsumme.ScrollToCaret();
				return;
			}
			int rows = grid.Height / grid.RowHeight;
			// Only scrolls when the next page would start before the end of the rows, so the last
			// page stays in place.
			if (grid.TopmostRowIndex + rows < grid.Rows.Count)
				grid.TopmostRowIndex = grid.TopmostRowIndex + rows;
		}

		private void btPreiseingabe_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormPreise");
		}

		private void btAusdruck_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormAusdrMenu", 0);
		}
	}
}
