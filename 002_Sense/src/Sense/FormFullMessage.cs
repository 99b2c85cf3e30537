/*
 * A borderless black form that covers the active form's client area and shows one bold, centred
 * white line of text. Show sizes the label for the current orientation, lays the form over the
 * active form and shows it; HideFullMessage hides it and brings the active form back to the front.
 * Both return without effect when no form is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sense
{
	public class FormFullMessage : Form
	{


		//Parent
		public ClassAppBase theApp;
		public MyLabel lbSfo;
		public string lbl;


		public FormFullMessage(ClassAppBase app)
		{

			//Parent
			theApp = app;

			//Controls
			lbSfo = new MyLabel(theApp);

			lbSfo.Name = "lbSfo";

			this.ControlBox = false;

			this.Controls.Add(this.lbSfo);

			//Layout
			this.FormBorderStyle = FormBorderStyle.None;

			this.BackColor = Color.Black;

			lbSfo.BackColor = Color.Black;
			lbSfo.ForeColor = Color.White;
			lbSfo.DisabledForeColor = Color.White;

			lbSfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;

		}

		public void HideFullMessage()
		{

			//Parent
			if (theApp.activeForm==null) { return; }

			//Layout
			this.Hide();

			//Parent
			theApp.activeForm.BringToFront();
	
		}

	

		public void Show(FormBase form, string text)
		{

			//Parent
			if (theApp.activeForm==null) { return; }

			//Layout
			if (theApp.orientation == ClassAppBase.Orientation.Quer)
			{

				// Base layout coordinates scaled by fFactorX and fFactorY; the Quer orientation
				// uses a 1024-wide band, the other a 600-wide one.
				lbSfo.Bounds = new System.Drawing.Rectangle(
					0, 
					(int)(theApp.fFactorY*275), 
					(int)(theApp.fFactorX*1024),
					(int)(theApp.fFactorY*50));

			}
			else
			{

				lbSfo.Bounds = new System.Drawing.Rectangle(
					0, 
					(int)(theApp.fFactorY*482), 
					(int)(theApp.fFactorX*600),
					(int)(theApp.fFactorY*60));

			}

			//Layout
			this.Size = new System.Drawing.Size(
				theApp.activeForm.ClientSize.Width,
				theApp.activeForm.ClientSize.Height);

			this.Left = theApp.activeForm.Left + (theApp.activeForm.Bounds.Width - theApp.activeForm.ClientSize.Width) / 2;
			// The bottom border is taken as equal to half the width difference: bounds 610x700
			// with client 600x650 give Left+5 and Top+45.
			this.Top = theApp.activeForm.Top + (theApp.activeForm.Bounds.Height - theApp.activeForm.ClientSize.Height) - (theApp.activeForm.Bounds.Width - theApp.activeForm.ClientSize.Width) / 2;

			lbSfo.Font = new System.Drawing.Font(theApp.FontGeneral, System.Convert.ToSingle(8 * theApp.fFactorFont), FontStyle.Bold);

			lbSfo.Text = text;
	
			//Parent
			this.Show();



		}



	}

}
