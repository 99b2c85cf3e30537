// Stand-in for the Resco MobileForms Toolkit (Resco.Controls.ProgressBar): owner-drawn progress bar.
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.ProgressBar
{
	public enum ProgressBarBorderStyle { None, Solid }

	public class MarginPadding
	{
		public int Left, Top, Right, Bottom;
		public MarginPadding(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class ProgressBar : Control
	{
		int wert, minimum, maximum = 100;
		Color barColor = Color.ForestGreen;
		MarginPadding barMargins = new MarginPadding(0, 0, 0, 0);
		ProgressBarBorderStyle borderStyle = ProgressBarBorderStyle.Solid;

		public ProgressBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public int Minimum { get { return minimum; } set { minimum = value; Value = wert; } }
		public int Maximum { get { return maximum; } set { maximum = value; Value = wert; } }
		public int Value
		{
			get { return wert; }
			// the bar's text shows the position in percent (the designer's "0%" is that text at 0)
			set { wert = System.Math.Max(minimum, System.Math.Min(maximum, value)); Text = (maximum > minimum ? (wert - minimum) * 100 / (maximum - minimum) : 0) + "%"; Invalidate(); }
		}
		public Color BarColor { get { return barColor; } set { barColor = value; Invalidate(); } }
		public MarginPadding BarMargins { get { return barMargins; } set { barMargins = value ?? new MarginPadding(0, 0, 0, 0); Invalidate(); } }
		public ProgressBarBorderStyle BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }

		protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle r = new Rectangle(barMargins.Left, barMargins.Top, Width - barMargins.Left - barMargins.Right, Height - barMargins.Top - barMargins.Bottom);
			if (maximum > minimum && r.Width > 0 && r.Height > 0)
			{
				int w = (int)((long)r.Width * (wert - minimum) / (maximum - minimum));
				using (SolidBrush b = new SolidBrush(barColor)) g.FillRectangle(b, r.X, r.Y, w, r.Height);
			}
			if (!string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			if (borderStyle != ProgressBarBorderStyle.None)
				using (Pen p = new Pen(ForeColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
		}
	}
}
