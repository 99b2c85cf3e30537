using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sense
{
	/// <summary>
	/// Meldung mit einer Taste (ShowMessageOk).
	/// </summary>
	public class FormAttention : Form
	{
		public ClassAppBase theApp;
		public MyLabel lbText;

		public FormAttention(ClassAppBase app, string text, string ok)
		{
			theApp = app;
			lbText = FormQuestion.Aufbau(this, app, text, new string[] { ok }, new DialogResult[] { DialogResult.OK }, 1);
		}
	}

	/// <summary>
	/// Ja/Nein-Frage (ShowMessageYesNo..), def = vorausgewählte Taste (1 = Ja, 2 = Nein).
	/// </summary>
	public class FormQuestion : Form
	{
		public ClassAppBase theApp;
		public MyLabel lbText;

		public FormQuestion(ClassAppBase app, string text, string yes, string no, int def)
		{
			theApp = app;
			lbText = Aufbau(this, app, text, new string[] { yes, no }, new DialogResult[] { DialogResult.Yes, DialogResult.No }, def);
		}

		// randlose Meldung in der Mitte der aktiven Maske: Text oben, Tasten nebeneinander unten
		internal static MyLabel Aufbau(Form f, ClassAppBase app, string text, string[] tasten, DialogResult[] results, int def)
		{
			f.FormBorderStyle = FormBorderStyle.None;
			f.ControlBox = false;
			f.ShowInTaskbar = false;
			f.StartPosition = FormStartPosition.CenterScreen;
			f.BackColor = Color.Black;
			f.TopMost = true;
			f.Size = new Size((int)(app.iWidth * 0.8), (int)(app.iHeight * 0.5));
			f.KeyPreview = true;
			// nach der Meldung hat die Maske (bzw. ihr Feld) wieder den Fokus, wie unter Windows; setzt der Aufrufer danach den Fokus selbst, bleibt er dort
			Form maske = app.activeForm;
			Control vorher = maske == null || maske.Focused ? maske : maske.ActiveControl;
			f.FormClosed += delegate
			{
				Control aktiv = maske == null ? null : maske.ActiveControl;
				if (vorher != null && vorher.IsHandleCreated) vorher.BeginInvoke(new MethodInvoker(delegate { if (maske.ActiveControl == aktiv) vorher.Focus(); }));
			};

			int h = f.ClientSize.Height / 4;
			MyLabel lb = new MyLabel(app);
			lb.Bounds = new Rectangle(10, 10, f.ClientSize.Width - 20, f.ClientSize.Height - h - 30);
			lb.Font = new Font(app.FontGeneral, app.GetFontSize(16), FontStyle.Bold);
			lb.ForeColor = lb.DisabledForeColor = Color.White;
			lb.BackColor = Color.Black;
			lb.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
			lb.Text = text;
			f.Controls.Add(lb);

			int w = (f.ClientSize.Width - 10) / tasten.Length;
			for (int i = 0; i < tasten.Length; i++)
			{
				MyButton bt = new MyButton(app);
				bt.Name = "bt" + (i + 1);
				bt.Text = tasten[i];
				bt.DialogResult = results[i];
				bt.Bounds = new Rectangle(10 + i * w, f.ClientSize.Height - h - 10, w - 10, h);
				bt.Font = new Font(app.FontGeneral, app.GetFontSize(14), FontStyle.Bold);
				bt.BackColor = (i + 1 == def) ? ClassAppBase.GetColor("LightOrange") : Color.White;
				bt.ForeColor = Color.Black;
				bt.Click += delegate(object sender, EventArgs e) { f.DialogResult = ((MyButton)sender).DialogResult; };
				f.Controls.Add(bt);
				if (i + 1 == def)
				{
					f.ActiveControl = bt;
				}
			}
			// die Meldung nimmt den Fokus (ihre Tasten nehmen ihn beim Tippen nicht)
			f.Shown += delegate { if (f.ActiveControl != null) f.ActiveControl.Focus(); else f.Focus(); };
			// Enter = vorausgewählte Taste, Escape = letzte Taste
			f.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter && def > 0)
				{
					f.DialogResult = results[def - 1];
				}
				if (e.KeyCode == Keys.Escape)
				{
					f.DialogResult = results[results.Length - 1];
				}
			};
			return lb;
		}
	}

	/// <summary>
	/// Frage mit drei Tasten (ShowMessage3Buttons): Yes / No / Cancel.
	/// </summary>
	public class Form3Question : Form
	{
		public ClassAppBase theApp;
		public MyLabel lbText;

		public Form3Question(ClassAppBase app, string text, string b1, string b2, string b3, int def)
		{
			theApp = app;
			lbText = FormQuestion.Aufbau(this, app, text, new string[] { b1, b2, b3 },
				new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, def);
		}
	}

	// Tastenstil einer früheren Maskengeneration
	public class FormActive3
	{
		public enum ButtonStyle { Normal = 1 }
	}

	/// <summary>
	/// Fehlermeldung des Frameworks, auch ohne Maske verwendbar.
	/// </summary>
	public static class MessageBoxAttention
	{
		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
