// Startbild, solange InitApp die INI- und XML-Dateien liest
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
	/// <summary>
	/// Borderless white window that fills the primary screen and shows the program name centred in
	/// bold 14-point Tahoma on a full-size label.
	/// </summary>
	public class FormStart : Form
	{
		public Label label1;

		public FormStart()
		{
			label1 = new Label();
			label1.Dock = DockStyle.Fill;
			label1.TextAlign = ContentAlignment.MiddleCenter;
			label1.Font = new Font("Tahoma", 14F, FontStyle.Bold);
			label1.Text = "Mobile Rundholz-NG";
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.Bounds;
			BackColor = Color.White;
			Text = "Mobile Rundholz-NG";
		}
	}
}
