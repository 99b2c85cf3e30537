/*
 * An image button holding a style number, an active flag and a dialog result; each click calls
 * PlayKeyboard on the app of its host form. Setting Bounds also updates the base bounds and, for
 * styles 0 and 2, limits how far the image may stretch.
 */
using System;
using System.Windows.Forms;

namespace Sense
{

	public class MyButton:Resco.Controls.OutlookControls.ImageButton
	{

		public enum eStyle { standard = 1 }

		private StyleValue style=1;
		/*
		0: rundformat
		1: quadratisch
		2: rechteckig
		3: Banner
		*/

		private bool active=true;
		private System.Windows.Forms.DialogResult dialogresult; 
		private System.Drawing.Rectangle bounds=new System.Drawing.Rectangle(0,0,0,0);


		public MyButton(ClassAppBase app):this()
		{

		}

		public MyButton()
		{
		
			InitializeComponent();

		}


		public StyleValue Style
		{
		
			get{ return style; }
			set{ style=value; }
		
		}

		public bool Active
		{
		
			get{ return active; }
			set{ active=value; }
		
		}

		private void InitializeComponent()
		{
		
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();

			//
			// MyButton
			//

			this.TabStop = false;

			this.VistaButtonInflate = new System.Drawing.Size(0,0);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		public System.Drawing.Rectangle Bounds
		{
		
			get{ return bounds; }
			set 
			{ 
		
				bounds=value;
				base.Bounds=bounds;

				/*
				0: rundformat
				1: quadratisch
				2: rechteckig
				3: Banner
				*/
				if (this.Style==0 || this.Style==2)
				{
					// The limit is 65% of the button size, truncated: a 100x40 button gives 65x26.
					this.MaxStretchImageSize = new System.Drawing.Size
						(
						(int)(this.Width*0.65),
						(int)(this.Height*0.65)
						);
				}




			}
		
		}

		public System.Windows.Forms.DialogResult DialogResult
		{
		
			get{ return dialogresult; }
			set{ dialogresult=value; }
		
		}


		/// <summary>
		/// Goes through OnClick so the same host-form lookup runs as for a real click.
		/// </summary>
		public void PerformClick()
		{
			OnClick(EventArgs.Empty);
		}

		protected override void OnClick(EventArgs e)
		{
			 
			base.OnClick (e);

			// Climbs at most one level, so a button nested two containers below its form finds
			// none of the four form types.
			Control ctrl=this.Parent;
			if (ctrl!=null && !(ctrl is Form))
			{
				ctrl = ctrl.Parent;
			}

			if (ctrl is FormBase)
			{
				((FormBase)ctrl).theApp.PlayKeyboard();
			}
			if (ctrl is FormAttention)
			{
				((FormAttention)ctrl).theApp.PlayKeyboard();
			}
			if (ctrl is FormQuestion)
			{
				((FormQuestion)ctrl).theApp.PlayKeyboard();
			}
			if (ctrl is Form3Question)
			{
				((Form3Question)ctrl).theApp.PlayKeyboard();
			}

			
		}




	}

}
