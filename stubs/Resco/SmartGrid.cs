// Stand-in for the Resco MobileForms Toolkit (Resco.Controls.SmartGrid): owner-drawn list grid of string rows on WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Resco.Controls.SmartGrid
{
	public enum Alignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Left, Center, Right }
	public enum AutoSizeColumnMode { None, Fill, FillWithMinSize, FromLeft, ColumnHeader }
	public enum ImagePosition { LeftOfText, RightOfText, AboveText, BelowText }
	public enum SelectionMode { FullRowSelect, SingleCell }

	public delegate void CellClickHandler(object sender, CellEventArgs e);
	public delegate void CustomizeCellHandler(object sender, CustomizeCellEventArgs e);

	public class Style
	{
		internal SmartGrid grid;
		Font font;
		internal bool hasTextAlignment;
		Alignment textAlignment;

		public string Name { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public bool AutoTransparent { get; set; }
		public Alignment ImageAlignment { get; set; }
		public ImagePosition ImagePosition { get; set; }
		public Font Font
		{
			get { return font ?? (grid != null ? grid.Font : Control.DefaultFont); }
			set { font = value; }
		}
		public Alignment TextAlignment { get { return textAlignment; } set { textAlignment = value; hasTextAlignment = true; } }

		public Style Clone() { return (Style)MemberwiseClone(); }

		// values set in s replace those of this style
		internal void Apply(Style s)
		{
			if (s == null) return;
			if (!s.BackColor.IsEmpty) BackColor = s.BackColor;
			if (!s.ForeColor.IsEmpty) ForeColor = s.ForeColor;
			if (s.font != null) font = s.font;
			if (s.hasTextAlignment) TextAlignment = s.textAlignment;
		}
	}

	public class StyleCollection
	{
		readonly SmartGrid grid;
		readonly List<Style> liste = new List<Style>();
		internal StyleCollection(SmartGrid grid) { this.grid = grid; }
		public void Add(Style style) { style.grid = grid; liste.Add(style); }
		internal Style this[string name]
		{
			get
			{
				if (string.IsNullOrEmpty(name)) return null;
				foreach (Style s in liste) if (s.Name == name) return s;
				return null;
			}
		}
	}

	public class Column
	{
		int width = 50;
		internal int breite;   // width as laid out
		public string Name { get; set; }
		public string HeaderText { get; set; }
		public int Width { get { return width; } set { width = value; } }
		public int MinimumWidth { get; set; }
		public Alignment Alignment { get; set; }
		public AutoSizeColumnMode AutoSizeColumnMode { get; set; }
		public bool CustomizeCells { get; set; }
		public bool GridLine { get; set; }
		public string HeaderStyle { get; set; }
		public string Style { get; set; }
		public string AlternatingStyle { get; set; }
		public Column() { Alignment = Alignment.MiddleLeft; GridLine = true; }
	}

	public class ColumnCollection : IEnumerable
	{
		readonly SmartGrid grid;
		readonly List<Column> liste = new List<Column>();
		internal ColumnCollection(SmartGrid grid) { this.grid = grid; }
		public int Count { get { return liste.Count; } }
		public Column this[int index] { get { return liste[index]; } }
		public void Add(Column column) { liste.Add(column); grid.UpdateLayout(); }
		public void Clear() { liste.Clear(); grid.UpdateLayout(); }
		public IEnumerator GetEnumerator() { return liste.GetEnumerator(); }
	}

	public class Row
	{
		string[] daten;
		public Row() { daten = new string[0]; }
		public Row(string[] data) { daten = data ?? new string[0]; }
		public Row(IList data)
		{
			daten = new string[data.Count];
			for (int i = 0; i < data.Count; i++) daten[i] = data[i] == null ? null : data[i].ToString();
		}
		// 0: the grid's RowHeight
		public int Height { get; set; }
		public string[] StringData { get { return daten; } set { daten = value ?? new string[0]; } }
		internal string this[int i]
		{
			get { return i >= 0 && i < daten.Length ? daten[i] : null; }
			set
			{
				if (i >= daten.Length) Array.Resize(ref daten, i + 1);
				daten[i] = value;
			}
		}
	}

	public class RowCollection
	{
		readonly SmartGrid grid;
		readonly List<Row> liste = new List<Row>();
		internal RowCollection(SmartGrid grid) { this.grid = grid; }
		public int Count { get { return liste.Count; } }
		public Row this[int index] { get { return liste[index]; } }
		public void Add(Row row) { liste.Add(row); grid.UpdateLayout(); }
		public void RemoveAt(int index)
		{
			liste.RemoveAt(index);
			// the last row removed while active: no row is active any more
			if (grid.ActiveRowIndex >= liste.Count) grid.ActiveRowIndex = -1;
			grid.UpdateLayout();
		}
		public void Clear()
		{
			liste.Clear();
			grid.ActiveRowIndex = -1;
			grid.TopmostRowIndex = 0;
			grid.UpdateLayout();
		}
	}

	public class Cell
	{
		readonly SmartGrid grid;
		readonly int rowIndex, columnIndex;
		readonly bool anzeige;   // cell handed to CustomizeCell: changes apply to the painting only
		string text;
		internal Style style;

		internal Cell(SmartGrid grid, int rowIndex, int columnIndex, bool anzeige)
		{
			this.grid = grid;
			this.rowIndex = rowIndex;
			this.columnIndex = columnIndex;
			this.anzeige = anzeige;
			text = Header ? grid.Columns[columnIndex].HeaderText : grid.Rows[rowIndex][columnIndex];
		}

		public bool Header { get { return rowIndex < 0; } }
		public int RowIndex { get { return rowIndex; } }
		public Row Row { get { return Header ? null : grid.Rows[rowIndex]; } }
		public Column Column { get { return grid.Columns[columnIndex]; } }
		public string Data
		{
			get { return text; }
			set
			{
				text = value;
				if (!anzeige && !Header) { grid.Rows[rowIndex][columnIndex] = value; grid.Invalidate(); }
			}
		}
		public string Text { get { return Data; } set { Data = value; } }
		public Style Style
		{
			get { return style ?? (style = grid.CellStyle(rowIndex, columnIndex)); }
			set { style = value; }
		}
	}

	public class CellCollection
	{
		readonly SmartGrid grid;
		internal CellCollection(SmartGrid grid) { this.grid = grid; }
		public Cell this[int row, int column] { get { return new Cell(grid, row, column, false); } }
	}

	public class CellEventArgs : EventArgs
	{
		readonly Cell cell;
		public CellEventArgs(Cell cell) { this.cell = cell; }
		public Cell Cell { get { return cell; } }
	}

	public class CustomizeCellEventArgs : EventArgs
	{
		readonly Cell cell;
		public CustomizeCellEventArgs(Cell cell) { this.cell = cell; }
		public Cell Cell { get { return cell; } }
	}

	public class SmartGrid : Control
	{
		readonly ColumnCollection columns;
		readonly RowCollection rows;
		readonly StyleCollection styles;
		readonly CellCollection cells;
		int activeRow = -1, activeColumn = -1, topRow, scrollX;
		int rowHeight = 18, columnHeaderHeight = 20, scrollWidth = 16, scrollHeight = 16;
		bool columnHeadersVisible = true, gridLines = true;
		Color gridLineColor = Color.Gray, headerGridLineColor = Color.Gray, backgroundColor = SystemColors.Window;
		Color selectionBackColor = SystemColors.Highlight, selectionForeColor = SystemColors.HighlightText;
		Color alternatingBackColor = Color.Empty, alternatingForeColor = Color.Empty;
		ScrollBars scrollBars = ScrollBars.Both;
		ScrollBar.VScrollBar vScrollBar;
		ScrollBar.HScrollBar hScrollBar;
		Point mausStart;
		int topStart, xStart;
		bool mausGedrueckt, gezogen, imLayout;

		public event CellClickHandler CellClick;
		public event CustomizeCellHandler CustomizeCell;
		public event EventHandler ButtonDeleteClick;

		public SmartGrid()
		{
			columns = new ColumnCollection(this);
			rows = new RowCollection(this);
			styles = new StyleCollection(this);
			cells = new CellCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		public ColumnCollection Columns { get { return columns; } }
		public RowCollection Rows { get { return rows; } }
		public StyleCollection Styles { get { return styles; } }
		public CellCollection Cells { get { return cells; } }

		public int ActiveRowIndex
		{
			get { return activeRow; }
			set
			{
				int neu = Math.Max(-1, Math.Min(rows.Count - 1, value));
				if (neu == activeRow) return;
				activeRow = neu;
				ZeileZeigen(activeRow);
				Invalidate();
			}
		}
		public int SelectedIndex { get { return ActiveRowIndex; } set { ActiveRowIndex = value; } }
		public int ActiveColumnIndex { get { return activeColumn; } set { activeColumn = value; Invalidate(); } }
		public int TopmostRowIndex
		{
			get { return topRow; }
			set
			{
				int neu = Math.Max(0, Math.Min(MaxTopRow(), value));
				if (neu == topRow) return;
				topRow = neu;
				UpdateLayout();
			}
		}
		public int RowHeight { get { return rowHeight; } set { rowHeight = Math.Max(1, value); UpdateLayout(); } }
		public int ColumnHeaderHeight { get { return columnHeaderHeight; } set { columnHeaderHeight = value; UpdateLayout(); } }
		public int ColumnHeadersHeight { get { return ColumnHeaderHeight; } set { ColumnHeaderHeight = value; } }
		public bool ColumnHeadersVisible { get { return columnHeadersVisible; } set { columnHeadersVisible = value; UpdateLayout(); } }
		public bool GridLines { get { return gridLines; } set { gridLines = value; Invalidate(); } }
		public Color GridLineColor { get { return gridLineColor; } set { gridLineColor = value; Invalidate(); } }
		public Color HeaderGridLineColor { get { return headerGridLineColor; } set { headerGridLineColor = value; Invalidate(); } }
		public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
		public Color SelectionBackColor { get { return selectionBackColor; } set { selectionBackColor = value; Invalidate(); } }
		public Color SelectionForeColor { get { return selectionForeColor; } set { selectionForeColor = value; Invalidate(); } }
		public Color AlternatingBackColor { get { return alternatingBackColor; } set { alternatingBackColor = value; Invalidate(); } }
		public Color AlternatingForeColor { get { return alternatingForeColor; } set { alternatingForeColor = value; Invalidate(); } }
		public Color BackColorBar { get; set; }
		public bool HeaderVistaStyle { get; set; }
		public bool SelectionVistaStyle { get; set; }
		public bool FullRowSelect { get; set; }
		public SelectionMode SelectionMode { get; set; }
		public bool KeyNavigation { get; set; }
		public bool TouchScrolling { get; set; }
		public bool AllowResize { get; set; }
		public bool ReadOnly { get; set; }
		public bool AddButton { get; set; }
		public bool AutoDeleteRows { get; set; }
		public bool AutoHeight { get; set; }
		public int ScrollWidth { get { return scrollWidth; } set { scrollWidth = value; UpdateLayout(); } }
		public int ScrollHeight { get { return scrollHeight; } set { scrollHeight = value; UpdateLayout(); } }
		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; UpdateLayout(); } }

		public ScrollBar.VScrollBar VScrollBar
		{
			get { return vScrollBar; }
			set
			{
				if (vScrollBar != null) vScrollBar.ValueChanged -= VScroll_ValueChanged;
				vScrollBar = value;
				if (vScrollBar != null) { vScrollBar.ValueChanged += VScroll_ValueChanged; if (vScrollBar.Parent != this) Controls.Add(vScrollBar); }
				UpdateLayout();
			}
		}
		public ScrollBar.HScrollBar HScrollBar
		{
			get { return hScrollBar; }
			set
			{
				if (hScrollBar != null) hScrollBar.ValueChanged -= HScroll_ValueChanged;
				hScrollBar = value;
				if (hScrollBar != null) { hScrollBar.ValueChanged += HScroll_ValueChanged; if (hScrollBar.Parent != this) Controls.Add(hScrollBar); }
				UpdateLayout();
			}
		}

		void VScroll_ValueChanged(object sender, EventArgs e) { if (!imLayout) TopmostRowIndex = vScrollBar.Value; }
		void HScroll_ValueChanged(object sender, EventArgs e) { if (!imLayout) { scrollX = hScrollBar.Value; Invalidate(); } }

		int HeaderHoehe { get { return columnHeadersVisible ? columnHeaderHeight : 0; } }
		int ZeilenHoehe(int i) { int h = rows[i].Height; return h > 0 ? h : rowHeight; }
		bool VZeigen { get { return vScrollBar != null && (scrollBars & ScrollBars.Vertical) != 0 && MaxTopRow() > 0; } }
		bool HZeigen { get { return hScrollBar != null && (scrollBars & ScrollBars.Horizontal) != 0 && GesamtBreite() > DatenBreite(false); } }
		int DatenBreite(bool mitV) { return Math.Max(0, Width - (mitV ? ScrollWidth : 0)); }
		int DatenHoehe { get { return Math.Max(0, Height - HeaderHoehe - (HZeigen ? ScrollHeight : 0)); } }
		int GesamtBreite() { int w = 0; foreach (Column c in columns) w += Math.Max(c.Width, c.MinimumWidth); return w; }

		// first row index from which all remaining rows fit into the data area
		int MaxTopRow()
		{
			int platz = Math.Max(0, Height - HeaderHoehe - ((scrollBars & ScrollBars.Horizontal) != 0 && hScrollBar != null && GesamtBreite() > Width ? ScrollHeight : 0));
			int i = rows.Count;
			while (i > 0 && platz - ZeilenHoehe(i - 1) >= 0) { platz -= ZeilenHoehe(i - 1); i--; }
			return i;
		}

		// number of rows fully visible from the top row
		int SichtbareZeilen()
		{
			int platz = DatenHoehe, n = 0;
			for (int i = topRow; i < rows.Count && platz >= ZeilenHoehe(i); i++) { platz -= ZeilenHoehe(i); n++; }
			return Math.Max(1, n);
		}

		void ZeileZeigen(int i)
		{
			if (i < 0) return;
			if (i < topRow) TopmostRowIndex = i;
			else if (i >= topRow + SichtbareZeilen()) TopmostRowIndex = i - SichtbareZeilen() + 1;
		}

		// widths of the columns as laid out: Fill columns share the room the others leave
		int SpaltenBreiten(bool mitV)
		{
			int breite = DatenBreite(mitV), fest = 0, fuell = 0;
			foreach (Column c in columns)
			{
				c.breite = Math.Max(c.Width, c.MinimumWidth);
				if (c.AutoSizeColumnMode == AutoSizeColumnMode.Fill || c.AutoSizeColumnMode == AutoSizeColumnMode.FillWithMinSize) fuell++;
				else fest += c.breite;
			}
			if (fuell > 0)
				foreach (Column c in columns)
					if (c.AutoSizeColumnMode == AutoSizeColumnMode.Fill || c.AutoSizeColumnMode == AutoSizeColumnMode.FillWithMinSize)
						c.breite = Math.Max(c.MinimumWidth, (breite - fest) / fuell);
			return breite;
		}

		// lays out the column widths and the scroll bars and repaints
		public void UpdateLayout()
		{
			if (imLayout) return;
			imLayout = true;
			try
			{
				topRow = Math.Max(0, Math.Min(MaxTopRow(), topRow));
				bool v = VZeigen, h = HZeigen;
				int breite = SpaltenBreiten(v);
				if (vScrollBar != null)
				{
					vScrollBar.Visible = v;
					if (v)
					{
						vScrollBar.SetBounds(Width - ScrollWidth, HeaderHoehe, ScrollWidth, Math.Max(0, Height - HeaderHoehe - (h ? ScrollHeight : 0)));
						vScrollBar.Minimum = 0;
						vScrollBar.LargeChange = SichtbareZeilen();
						vScrollBar.Maximum = Math.Max(0, rows.Count - 1);
						vScrollBar.Value = Math.Min(topRow, vScrollBar.Maximum);
					}
				}
				int gesamt = 0;
				foreach (Column c in columns) gesamt += c.breite;
				scrollX = Math.Max(0, Math.Min(scrollX, gesamt - breite));
				if (hScrollBar != null)
				{
					hScrollBar.Visible = h;
					if (h)
					{
						hScrollBar.SetBounds(0, Height - ScrollHeight, breite, ScrollHeight);
						hScrollBar.Minimum = 0;
						hScrollBar.LargeChange = Math.Max(1, breite);
						hScrollBar.SmallChange = Math.Max(1, breite / 10);
						hScrollBar.Maximum = Math.Max(0, gesamt - 1);
						hScrollBar.Value = Math.Min(scrollX, hScrollBar.Maximum);
					}
				}
			}
			finally { imLayout = false; }
			Invalidate();
		}

		protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateLayout(); }
		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Invalidate(); }

		// style of a cell before CustomizeCell: grid colours, column style, alternating rows, selection
		internal Style CellStyle(int row, int col)
		{
			Column c = columns[col];
			Style s = new Style();
			s.grid = this;
			s.BackColor = BackColor;
			s.ForeColor = ForeColor;
			s.TextAlignment = c.Alignment;
			if (row < 0)
			{
				s.BackColor = SystemColors.Control;
				s.ForeColor = SystemColors.ControlText;
				s.Apply(styles[c.HeaderStyle]);
				return s;
			}
			s.Apply(styles[c.Style]);
			if (row % 2 == 1)
			{
				if (!alternatingBackColor.IsEmpty) s.BackColor = alternatingBackColor;
				if (!alternatingForeColor.IsEmpty) s.ForeColor = alternatingForeColor;
				s.Apply(styles[c.AlternatingStyle]);
			}
			if (row == activeRow && (FullRowSelect || col == activeColumn))
			{
				s.BackColor = selectionBackColor;
				s.ForeColor = selectionForeColor;
			}
			return s;
		}

		// cell as painted: CustomizeCell may change its text and style (only for columns with CustomizeCells)
		internal Cell GemalteZelle(int row, int col)
		{
			Cell z = new Cell(this, row, col, true);
			if (columns[col].CustomizeCells && CustomizeCell != null)
			{
				Style basis = z.Style;
				CustomizeCell(this, new CustomizeCellEventArgs(z));
				if (z.style != basis)
				{
					// a style given by the handler overrides what it sets
					basis.Apply(z.style);
					z.style = basis;
				}
			}
			return z;
		}

		static TextFormatFlags Flags(Alignment a)
		{
			TextFormatFlags f = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
			switch (a)
			{
				case Alignment.TopLeft: return f | TextFormatFlags.Top | TextFormatFlags.Left;
				case Alignment.TopCenter: return f | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
				case Alignment.TopRight: return f | TextFormatFlags.Top | TextFormatFlags.Right;
				case Alignment.MiddleCenter: case Alignment.Center: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
				case Alignment.MiddleRight: case Alignment.Right: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
				case Alignment.BottomLeft: return f | TextFormatFlags.Bottom | TextFormatFlags.Left;
				case Alignment.BottomCenter: return f | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
				case Alignment.BottomRight: return f | TextFormatFlags.Bottom | TextFormatFlags.Right;
				default: return f | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
			}
		}

		void ZelleMalen(System.Drawing.Graphics g, Cell z, Rectangle r, bool kopf)
		{
			Style s = z.Style;
			if (kopf && HeaderVistaStyle)
				using (LinearGradientBrush b = new LinearGradientBrush(r, ControlPaint.LightLight(s.BackColor), s.BackColor, 90f)) g.FillRectangle(b, r);
			else
				using (SolidBrush b = new SolidBrush(s.BackColor)) g.FillRectangle(b, r);
			if (!string.IsNullOrEmpty(z.Text))
			{
				TextFormatFlags f = Flags(s.hasTextAlignment ? s.TextAlignment : z.Column.Alignment);
				if (z.Text.IndexOf('\n') < 0) f |= TextFormatFlags.SingleLine; else f |= TextFormatFlags.WordBreak;
				TextRenderer.DrawText(g, z.Text, s.Font, Rectangle.Inflate(r, -2, 0), s.ForeColor, f);
			}
			if (kopf || (gridLines && z.Column.GridLine))
				using (Pen p = new Pen(kopf ? headerGridLineColor : gridLineColor))
				{
					g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
					g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
				}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			g.Clear(backgroundColor);
			int breite = SpaltenBreiten(VZeigen);
			g.SetClip(new Rectangle(0, 0, breite, Height));
			if (columnHeadersVisible)
			{
				int x = -scrollX;
				for (int c = 0; c < columns.Count; c++)
				{
					Rectangle r = new Rectangle(x, 0, columns[c].breite, columnHeaderHeight);
					if (r.Right > 0 && r.Left < breite) ZelleMalen(g, GemalteZelle(-1, c), r, true);
					x += columns[c].breite;
				}
			}
			int y = HeaderHoehe, unten = HeaderHoehe + DatenHoehe;
			g.SetClip(new Rectangle(0, HeaderHoehe, breite, DatenHoehe));
			for (int i = topRow; i < rows.Count && y < unten; i++)
			{
				int h = ZeilenHoehe(i), x = -scrollX;
				for (int c = 0; c < columns.Count; c++)
				{
					Rectangle r = new Rectangle(x, y, columns[c].breite, h);
					if (r.Right > 0 && r.Left < breite) ZelleMalen(g, GemalteZelle(i, c), r, false);
					x += columns[c].breite;
				}
				y += h;
			}
			g.ResetClip();
			base.OnPaint(e);
		}

		// row and column under a point; row -1 = header, -2 = nothing
		void Treffer(Point p, out int row, out int col)
		{
			row = -2;
			col = -1;
			SpaltenBreiten(VZeigen);
			int x = -scrollX;
			for (int c = 0; c < columns.Count; c++)
			{
				if (p.X >= x && p.X < x + columns[c].breite) { col = c; break; }
				x += columns[c].breite;
			}
			if (p.Y < HeaderHoehe) { row = -1; return; }
			int y = HeaderHoehe;
			for (int i = topRow; i < rows.Count; i++)
			{
				int h = ZeilenHoehe(i);
				if (p.Y >= y && p.Y < y + h) { row = i; return; }
				y += h;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (CanFocus) Focus();
			mausGedrueckt = e.Button == MouseButtons.Left;
			gezogen = false;
			mausStart = e.Location;
			topStart = topRow;
			xStart = scrollX;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!mausGedrueckt || !TouchScrolling) return;
			int dy = e.Y - mausStart.Y, dx = e.X - mausStart.X;
			if (!gezogen && Math.Abs(dy) < rowHeight / 2 && Math.Abs(dx) < 10) return;
			gezogen = true;
			TopmostRowIndex = topStart - dy / rowHeight;
			if ((scrollBars & ScrollBars.Horizontal) != 0) { scrollX = Math.Max(0, xStart - dx); UpdateLayout(); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!mausGedrueckt) return;
			mausGedrueckt = false;
			if (gezogen) return;
			int row, col;
			Treffer(e.Location, out row, out col);
			if (row < 0 || col < 0) return;
			ActiveColumnIndex = col;
			ActiveRowIndex = row;
			if (CellClick != null) CellClick(this, new CellEventArgs(new Cell(this, row, col, false)));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			TopmostRowIndex = topRow - Math.Sign(e.Delta) * 3;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			if (KeyNavigation && (k == Keys.Up || k == Keys.Down || k == Keys.PageUp || k == Keys.PageDown)) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!KeyNavigation || e.Handled || rows.Count == 0) return;
			switch (e.KeyCode)
			{
				case Keys.Up: ActiveRowIndex = Math.Max(0, activeRow - 1); break;
				case Keys.Down: ActiveRowIndex = activeRow + 1; break;
				case Keys.PageUp: ActiveRowIndex = Math.Max(0, activeRow - SichtbareZeilen()); break;
				case Keys.PageDown: ActiveRowIndex = activeRow + SichtbareZeilen(); break;
				case Keys.Delete: if (ButtonDeleteClick != null) ButtonDeleteClick(this, EventArgs.Empty); break;
				default: return;
			}
			e.Handled = true;
		}
	}
}
