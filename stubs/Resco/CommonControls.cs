// Stand-in for the Resco MobileForms Toolkit (Resco.Controls.CommonControls): touch panel, check box and text box on WinForms.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Resco.Controls.CommonControls
{
	public enum FillDirection { LeftToRight, Vertical }

	public class GradientColor
	{
		internal Control owner;
		Color startColor = Color.Empty, endColor = Color.Empty;
		FillDirection fillDirection;
		public Color StartColor { get { return startColor; } set { startColor = value; if (owner != null) owner.Invalidate(); } }
		public Color EndColor { get { return endColor; } set { endColor = value; if (owner != null) owner.Invalidate(); } }
		public FillDirection FillDirection { get { return fillDirection; } set { fillDirection = value; if (owner != null) owner.Invalidate(); } }
	}

	public class ScrollBarProperties
	{
		internal TouchContainer owner;
		bool enabled = true, show = true;
		public bool Enabled { get { return enabled; } set { enabled = value; owner.UpdateScrolling(); } }
		public bool Show { get { return show; } set { show = value; owner.UpdateScrolling(); } }
	}

	// Scrollable container: scrolls by scroll bars, mouse wheel and by dragging with the finger/pen
	public class TouchContainer : Panel
	{
		readonly ScrollBarProperties hProps = new ScrollBarProperties(), vProps = new ScrollBarProperties();
		Point dragStart;
		bool dragging;

		public TouchContainer()
		{
			hProps.owner = this;
			vProps.owner = this;
			AutoScroll = true;
		}

		public ScrollBarProperties HScrollBarProperties { get { return hProps; } }
		public ScrollBarProperties VScrollBarProperties { get { return vProps; } }

		internal void UpdateScrolling()
		{
			AutoScroll = (hProps.Enabled && hProps.Show) || (vProps.Enabled && vProps.Show);
		}

		protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); dragStart = e.Location; dragging = AutoScroll; }
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragging = false; }
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging || e.Button != MouseButtons.Left) return;
			Point p = AutoScrollPosition;
			AutoScrollPosition = new Point(-p.X - (e.X - dragStart.X), -p.Y - (e.Y - dragStart.Y));
			dragStart = e.Location;
		}
	}

	public class TouchPanel : TouchContainer
	{
		readonly GradientColor gradient = new GradientColor();

		public TouchPanel()
		{
			gradient.owner = this;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public GradientColor GradientBackColor { get { return gradient; } }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (gradient.StartColor.IsEmpty || gradient.EndColor.IsEmpty || Width <= 0 || Height <= 0)
			{
				base.OnPaintBackground(e);
				return;
			}
			float winkel = gradient.FillDirection == FillDirection.Vertical ? 90f : 0f;
			using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, gradient.StartColor, gradient.EndColor, winkel))
				e.Graphics.FillRectangle(b, ClientRectangle);
		}
	}

	public class TouchCheckBox : Control
	{
		CheckState checkState = CheckState.Unchecked;
		Size checkBoxSize = new Size(15, 15);

		public event EventHandler CheckChanged;

		public TouchCheckBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public bool Checked
		{
			get { return checkState != CheckState.Unchecked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public CheckState CheckState
		{
			get { return checkState; }
			set
			{
				if (checkState == value) return;
				checkState = value;
				Invalidate();
				if (CheckChanged != null) CheckChanged(this, EventArgs.Empty);
			}
		}

		public Size CheckBoxSize { get { return checkBoxSize; } set { checkBoxSize = value; Invalidate(); } }

		protected override void OnClick(EventArgs e)
		{
			Checked = !Checked;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			g.Clear(BackColor);
			int s = Math.Min(Math.Min(checkBoxSize.Width, checkBoxSize.Height), Math.Min(Width, Height) - 1);
			Rectangle box = new Rectangle(0, (Height - s) / 2, s, s);
			g.FillRectangle(Brushes.White, box);
			using (Pen p = new Pen(Enabled ? ForeColor : SystemColors.GrayText, Math.Max(1, s / 10)))
			{
				g.DrawRectangle(p, box);
				if (Checked)
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawLines(p, new Point[] {
						new Point(box.X + s / 5, box.Y + s / 2),
						new Point(box.X + s * 2 / 5, box.Bottom - s / 5),
						new Point(box.Right - s / 5, box.Y + s / 5) });
				}
			}
			if (!string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(g, Text, Font, new Rectangle(s + 4, 0, Width - s - 4, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}

	public class TouchTextBox : TextBox { }
}
