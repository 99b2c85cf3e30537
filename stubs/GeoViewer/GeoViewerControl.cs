// Stand-in for GeoViewer.GeoViewerControl (vendor map viewer control): the map is not rebuilt; a plain control
// that says so where a map would be.
using System.Drawing;
using System.Windows.Forms;

namespace GeoViewer
{
	public class GeoViewerControl : Control
	{
		public GeoViewerControl()
		{
			BackColor = Color.White;
			Text = "Karte nicht verfügbar";
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
