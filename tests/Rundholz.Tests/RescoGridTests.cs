// Tests for the Resco SmartGrid stand-in: active row, CellClick and CustomizeCell
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Xunit;

namespace Rundholz.Tests
{
	public class RescoGridTests
	{
		/// <summary>
		/// TestGrid makes the grid's protected mouse and paint handlers callable, so the tests
		/// drive it without showing a window.
		/// </summary>
		class TestGrid : SmartGrid
		{
			public void Klick(int x, int y)
			{
				// One left button click at (x, y); the same args go to down and up, as a press and
				// release at one point.
				MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
				OnMouseDown(m);
				OnMouseUp(m);
			}
			public Bitmap Malen()
			{
				Bitmap bmp = new Bitmap(Width, Height);
				// OnPaint draws into an off-screen bitmap the size of the grid; the tests read
				// single pixels from it.
				using (Graphics g = Graphics.FromImage(bmp)) OnPaint(new PaintEventArgs(g, ClientRectangle));
				return bmp;
			}
		}

		// header 20 px, 5 rows of 20 px, columns 0..49 and 50..199
		static TestGrid NeuesGrid()
		{
			TestGrid grid = new TestGrid { Size = new Size(200, 200), RowHeight = 20, ColumnHeaderHeight = 20 };
			grid.Columns.Add(new Column { HeaderText = "Nr", Width = 50, CustomizeCells = true });
			grid.Columns.Add(new Column { HeaderText = "Text", Width = 150, CustomizeCells = true });
			// Row 3 is the only row whose second cell is "rot", the value the CustomizeCell
			// handler looks for.
			for (int i = 0; i < 5; i++) grid.Rows.Add(new Row(new string[] { i.ToString(), i == 3 ? "rot" : "x" }));
			return grid;
		}

		[Fact]
		public void RescoGrid_AktiveZeile_und_CellClick()
		{
			TestGrid grid = NeuesGrid();
			grid.ActiveRowIndex = 2;
			Assert.Equal(2, grid.ActiveRowIndex);
			int zeile = -1;
			Column spalte = null;
			grid.CellClick += delegate(object s, CellEventArgs e) { zeile = e.Cell.RowIndex; spalte = e.Cell.Column; };
			// x = 60 falls in the second column (50..199); y = 20 + 4 * 20 + 5 = 105 lies 5 px
			// into row 4, under the 20 px header.
			grid.Klick(60, 20 + 4 * 20 + 5);
			Assert.Equal(4, zeile);
			Assert.Same(grid.Columns[1], spalte);
			Assert.Equal(4, grid.ActiveRowIndex);
			// Removing the active row leaves no active row, which the grid reports as -1.
			grid.Rows.RemoveAt(4);
			Assert.Equal(-1, grid.ActiveRowIndex);
		}

		[Fact]
		public void RescoGrid_CustomizeCell_setzt_Style()
		{
			TestGrid grid = NeuesGrid();
			Style rot = new Style { Name = "RedStyle", BackColor = Color.Red };
			grid.Styles.Add(rot);
			int aufrufe = 0;
			grid.CustomizeCell += delegate(object s, CustomizeCellEventArgs e)
			{
				// Header cells are skipped, so the count covers only data cells: 5 rows × 2
				// columns = 10 calls.
				if (e.Cell.Header) return;
				aufrufe++;
				if (e.Cell.Row.StringData[1] == "rot") e.Cell.Style = rot;
			};
			using (Bitmap bmp = grid.Malen())
			{
				Assert.Equal(10, aufrufe);
				// (190, 82) lies in row 3's second column, painted with the red style; y = 62 in
				// row 2 must not be red.
				Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(190, 20 + 3 * 20 + 2).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(190, 20 + 2 * 20 + 2).ToArgb());
			}
		}
	}
}
