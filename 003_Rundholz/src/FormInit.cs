// Fortschrittsanzeige beim Programmstart (Loeschmeldungen, Konvertierung, Formularaufbau, GeoViewer)
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
	public class FormInit : Form
	{
		public Label lbProgress;
		public Balken progressBar1;

		// Value ausserhalb von 0..Maximum wird begrenzt (ShowFirstForm setzt 100 auch bei Maximum 10)
		public class Balken : ProgressBar
		{
			public new int Value
			{
				get { return base.Value; }
				set { base.Value = value < Minimum ? Minimum : (value > Maximum ? Maximum : value); }
			}
		}

		public FormInit(App app)
		{
			lbProgress = new Label();
			progressBar1 = new Balken();
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			// Borderless and covering the whole primary screen.
			Bounds = Screen.PrimaryScreen.Bounds;
			Text = app.AppText;
			lbProgress.Font = new Font("Tahoma", 14F, FontStyle.Bold);
			lbProgress.TextAlign = ContentAlignment.MiddleCenter;
			lbProgress.SetBounds(0, Height / 2 - 60, Width, 40);
			// Centred at three quarters of the width, so a width of 480 gives x 60 and width 360.
			progressBar1.SetBounds(Width / 8, Height / 2, Width * 3 / 4, 30);
			Controls.Add(lbProgress);
			Controls.Add(progressBar1);
		}

		// nach jedem erzeugten Formular einen Schritt weiter
		public void Inc()
		{
			if (progressBar1.Value < progressBar1.Maximum)
				progressBar1.Value++;
			// Lets the bar repaint while startup blocks the UI thread.
			Application.DoEvents();
		}
	}
}
