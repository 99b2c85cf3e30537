/*
 * A borderless base form that lays out a header strip with an icon, title, date/time label,
 * battery bar and window buttons, then scales every child control by theApp's X/Y factors and
 * restyles it from theApp's theme tables. The constructor stores the shared ClassAppBase object
 * and builds the controls; the Load handler positions the header for the current orientation,
 * walks the whole control tree through ResizeControls/ResizeControl, and fills the date/time
 * label. A 5-second timer refreshes date/time and battery, but only while this form is
 * theApp.activeForm. Enter and Escape keys, and the hidden key buttons, route into virtual
 * handlers that derived forms override.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using System.Runtime.InteropServices;

namespace Sense
{
	public class FormBase : System.Windows.Forms.Form
	{
		public MyLabel lbHeader;
		/// <summary>
		/// The ButtonKeyb buttons are wired to click handlers below, but ResizeControl moves each
		/// of them to Left -1000, so they are never in the visible area.
		/// </summary>
		protected ButtonKeyb btClose;
		public ButtonKeyb btEnter;
		private ButtonKeyb btTab;
		protected ButtonKeyb btDel;
		private ButtonKeyb btDown;
		private ButtonKeyb btUp;
		private ButtonKeyb btRight;
		private ButtonKeyb btLeft;
		public TransparentPictureBox iconForm;
		private System.Windows.Forms.Timer timerDateTime;
		public Resco.Controls.CommonControls.TouchPanel panelTop;
		public MyLabel lbDateTime;
		public MyButton btMin;
		public Resco.Controls.ProgressBar.ProgressBar progressBar1;
		public MyButton btExit;

		/// <summary>
		/// Builds no controls and leaves theApp unset; the Load, timer and key handlers all read
		/// theApp or the designer controls, so they need the two-argument constructor.
		/// </summary>
		public FormBase()
		{
		}

		public FormBase(ClassAppBase app, int theme)
		{
			// Set first because the rest of the constructor reads theApp (icon, bShowHeader).
			theApp = app;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SetStyle(ControlStyles.Selectable, false);	// Mono: ein Klick auf die Maske (Tastatur) nimmt dem Feld den Fokus nicht

			// Subscribed here rather than in InitializeComponent, so the handler is attached only
			// when the two-argument constructor runs.
			this.Activated +=new EventHandler(FormBase_Activated);

			base.Visible = false;
			base.Icon = theApp.icon;

			// Only hides the header; the Load handler still positions and scales panelTop and its
			// children.
			if (!theApp.bShowHeader)
			{
				this.panelTop.Visible = false;
			}
		}

		/// <summary>
		/// Selects the SetDateTime format: 3, 2 or 1; any other value leaves the label text as it
		/// was.
		/// </summary>
		protected int iDateTimeVisible = 3;

		private void FormBase_Load(object sender, System.EventArgs e)
		{
			if (theApp.orientation == ClassAppBase.Orientation.Quer)
			{
				this.panelTop.Bounds =	new Rectangle(0, 0, (int)theApp.iDefaultWidth, theApp.PanelTopHeight);
				this.iconForm.Bounds =	new Rectangle(0, 0, 35, 35);
				this.lbHeader.Bounds =	new Rectangle(35, 5, 500, 30);
				if ((this.ShowCloseButton) && (theApp.bFullScreen))
				{
					this.lbDateTime.Bounds =new Rectangle(615, 5, 253, 30);
				}
				else
				{
					this.lbDateTime.Bounds =new Rectangle(615, 5, 285, 30);
				}
				if ((!theApp.bFullScreen))
				{
					this.lbDateTime.Bounds =new Rectangle(615, 5, 315, 30);
				}

				// This final assignment sets the landscape label bounds, and the next three
				// controls chain off it: label Right = 715+219 = 934, progress bar at 944 (Right
				// 1014), minimize at 1024 (Right 1050), exit at 1052, all before scaling.
				this.lbDateTime.Bounds =new Rectangle(715, 5, 219, 30);
				this.progressBar1.Bounds =new Rectangle(this.lbDateTime.Right + 10, 6, 70, 22);
				this.btMin.Bounds =		new Rectangle(this.progressBar1.Right + 10, 6, 26, 22);
				this.btExit.Bounds =	new Rectangle(this.btMin.Right + 2, 6, 26, 22);
			}
			else
			{
				this.panelTop.Bounds =	new Rectangle(0, 0, 600, theApp.PanelTopHeight);
				this.iconForm.Bounds =	new Rectangle(0, 0, 50, 50);
				this.lbHeader.Bounds =	new Rectangle(50, 0, 400, 50);
				if ((this.ShowCloseButton) && (theApp.bFullScreen))
				{
					this.lbDateTime.Bounds =new Rectangle(340, 0, 90, 50);
				}
				else
				{
					this.lbDateTime.Bounds =new Rectangle(378, 0, 90, 50);
				}

				if ((!theApp.bFullScreen))
				{
					this.lbDateTime.Bounds =new Rectangle(425, 0, 90, 50);
				}

				// Portrait chain: label Right = 425+90 = 515, progress bar at 525 (Right 590),
				// minimize at 600 (Right 636), exit at 638, all before scaling.
				this.lbDateTime.Bounds =new Rectangle(425, 0, 90, 50);
				this.progressBar1.Bounds =new Rectangle(this.lbDateTime.Right + 10, 7, 65, 36);
				this.btMin.Bounds =		new Rectangle(this.progressBar1.Right + 10, 7, 36, 36);
				this.btExit.Bounds =	new Rectangle(this.btMin.Right + 2, 7, 36, 36);
			}

			this.btExit.Visible = (this.ShowCloseButton) && (theApp.bFullScreen);
			this.Text = theApp.AppText;
			this.FormBorderStyle = FormBorderStyle.None;
			// The form size comes from theApp and is not multiplied by the scale factors, unlike
			// the child controls.
			this.Size = new System.Drawing.Size(theApp.iWidth, theApp.iHeight);
			this.btMin.Text = "-";
			this.btMin.Width = 0;
			this.btExit.Width = 0;
			this.btMin.Visible = false;
			this.btExit.Visible = false;

			this.BackColor = theApp.BackColorForm;

			System.DateTime tToday = System.DateTime.Now;

			// Runs after the header bounds above are set, so those design-pixel values are scaled
			// too, e.g. with fFactorX = fFactorY = 1.5 lbHeader (35,5,500,30) becomes
			// (52,7,750,45). ResizeControl multiplies the current bounds, so every extra pass over
			// the same controls scales them again.
			ResizeControls(this);

			// Captured after scaling, so these hold the on-screen left edges of the date/time
			// label and battery bar.
			iLeft1 = this.lbDateTime.Left;
			iLeft2 = this.progressBar1.Left;

			this.SetDateTime();
		}

		/// <summary>
		/// Public entry point that refreshes the header text and battery bar and takes focus; it is
		/// virtual so derived forms can extend it.
		/// </summary>
		public virtual void InitDialog()
		{
			this.SetDateTime();
			this.Focus();
		}

		protected int iLeft1;
		protected int iLeft2;

		/// <summary>
		/// Each field is zero-padded by "{0,2:00}", so hour 9 and minute 7 give "09:07"; in
		/// landscape mode 3 joins date and time with four spaces.
		/// </summary>
		private void SetDateTime()
		{
			System.DateTime tToday = System.DateTime.Now;
			if (theApp.orientation == ClassAppBase.Orientation.Quer)
			{
				if (this.iDateTimeVisible == 3)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Day) + "." +
						string.Format("{0,2:00}", tToday.Month) + "." +
						string.Format("{0,4:0000}", tToday.Year) + "    " +
						string.Format("{0,2:00}", tToday.Hour) + ":" +
						string.Format("{0,2:00}", tToday.Minute);
				}
				if (this.iDateTimeVisible == 2)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Day) + "." +
						string.Format("{0,2:00}", tToday.Month) + "." +
						string.Format("{0,4:0000}", tToday.Year);
				}
				if (this.iDateTimeVisible == 1)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Hour) + ":" +
						string.Format("{0,2:00}", tToday.Minute);
				}
			}
			else
			{
				// In portrait modes 3 and 1 both show only the time, and mode 2 shows day and
				// month with a trailing dot.
				if (this.iDateTimeVisible == 3)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Hour) + ":" +
						string.Format("{0,2:00}", tToday.Minute);
				}
				if (this.iDateTimeVisible == 2)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Day) + "." +
						string.Format("{0,2:00}", tToday.Month) + ".";
				}
				if (this.iDateTimeVisible == 1)
				{
					this.lbDateTime.Text =
						string.Format("{0,2:00}", tToday.Hour) + ":" +
						string.Format("{0,2:00}", tToday.Minute);
				}
			}
			// The bar turns green above 20 and red at 20 or below.
			progressBar1.Value = this.GetBatteryPercent();
			if (progressBar1.Value > 20)
			{
				this.progressBar1.BackColor = System.Drawing.Color.Green;
			}
			else
			{
				this.progressBar1.BackColor = System.Drawing.Color.Red;
			}

			return;
		}


		public int GetBatteryPercent()
		{
			return theApp.getBatteryPower();
		}

		private bool bshowclose;

		public bool ShowCloseButton
		{
			get{ return bshowclose; }
			set{ bshowclose = value; }
		}

		/// <summary>
		/// Set by c_EnterFocus whenever a control raises the event it is attached to;
		/// c_EnterNoFocus gives focus back to that control, and does nothing while it is still
		/// null.
		/// </summary>
		public Control lastControlEntered;

		private void c_EnterFocus(object sender, EventArgs e)
		{
			if (sender is Control)
			{
				this.lastControlEntered = (Control)sender;
			}
		}

		private void c_EnterNoFocus(object sender, EventArgs e)
		{
			if (this.lastControlEntered != null)
			{
				this.lastControlEntered.Focus();
			}
		}

		/// <summary>
		/// Scales one control from design pixels by fFactorX/fFactorY, truncating to int, then
		/// applies the theme for its type; each Style value indexes theApp's per-style arrays, so
		/// it must lie within those arrays.
		/// </summary>
		protected void ResizeControl(Control ctrl )
		{
			int	left, top, width, height, i;
			string text;
			int pos;

			//auf kbd
			if (ctrl is ButtonKeyb)
			{
				ctrl.Left = -1000;
				return;
			}

			left	= (int)(ctrl.Bounds.X * theApp.fFactorX);
			top		= (int)(ctrl.Bounds.Y * theApp.fFactorY);
			width	= (int)(ctrl.Bounds.Width * theApp.fFactorX);
			height	= (int)(ctrl.Bounds.Height * theApp.fFactorY);

			ctrl.Bounds = new  Rectangle(left, top, 0, 0);
			ctrl.Bounds = new  Rectangle(left, top, width, height);

			// Containers recurse only after their own bounds are scaled; child bounds are relative
			// to the parent, so each child is scaled once.
			if (ctrl is Resco.Controls.CommonControls.TouchPanel || ctrl is Resco.Controls.CommonControls.TouchContainer)
			{
				ResizeControls(ctrl);
			}

			if (ctrl is Resco.Controls.CommonControls.TouchPanel)
			{
				// Tag "0" gives the plain panel color, "1" a left-to-right gradient from the key
				// color to white; any other tag leaves the panel's colors as they are.
				if ((string)(((Resco.Controls.CommonControls.TouchPanel)ctrl).Tag) == "0")
				{
					((Resco.Controls.CommonControls.TouchPanel)ctrl).BackColor = theApp.BackColorPanel;
				}
				if ((string)(((Resco.Controls.CommonControls.TouchPanel)ctrl).Tag) == "1")
				{
					((Resco.Controls.CommonControls.TouchPanel)ctrl).GradientBackColor.StartColor = theApp.BackColorKey;
					((Resco.Controls.CommonControls.TouchPanel)ctrl).GradientBackColor.EndColor = Color.White;
					((Resco.Controls.CommonControls.TouchPanel)ctrl).GradientBackColor.FillDirection = Resco.Controls.CommonControls.FillDirection.LeftToRight;
				}
			}

			if (ctrl is MyLabel)
			{
				((MyLabel)ctrl).Enabled = true;
				i = ((MyLabel)ctrl).Style;
				((MyLabel)ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeLabel[i], theApp.FontStyleLabel[i]);
				((MyLabel)ctrl).ForeColor = theApp.ForeColorLabel[i];
				((MyLabel)ctrl).DisabledForeColor = theApp.ForeColorLabel[i];
				((MyLabel)ctrl).BackColor = theApp.BackColorLabel[i];
				((MyLabel)ctrl).TextLocation = new System.Drawing.Point(-1, -1);
				// Style 2 labels are inset one pixel on each side: Left +1 and Width -2.
				if (i == 2)
				{
					ctrl.Left += 1;
					ctrl.Width -= 2;
				}
				return;
			}

			if (ctrl is TextBoxDb || ctrl is TextBoxFi)
			{
				// TextBoxFi controls take this branch through the TextBoxDb cast, so the cast
				// needs TextBoxFi to be a TextBoxDb.
				i = ((TextBoxDb)ctrl).Style;
				((TextBoxDb)ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeTextBox[i], theApp.FontStyleTextBox[i]);
				((TextBoxDb)ctrl).ForeColor = theApp.ForeColorTextBox[i];
				((TextBoxDb)ctrl).BackColor = theApp.BackColorTextBox[i];
				((TextBoxDb)ctrl).DisabledForeColor = theApp.DisabledForeColorTextBox[i];
				// Applied after BackColor above, so a disabled box ends with the disabled
				// background.
				if (((TextBoxDb)ctrl).Enabled == false)
				{
					((TextBoxDb)ctrl).BackColor = theApp.DisabledBackColorTextBox[i];
				}
				((TextBoxDb)ctrl).SelectedBackColor = theApp.SelectionBackColorTextBox[i];
				((TextBoxDb)ctrl).SelectedForeColor = theApp.SelectionForeColorTextBox[i];
				// Only style 1 boxes bound to a DbField are aligned: numeric fields right, all
				// others left.
				if (i == 1 && ((TextBoxDb)ctrl).DbField != null )
				{
					if (((TextBoxDb)ctrl).DbField.Type == ValidationType.Numeric)
					{
						((TextBoxDb)ctrl).TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
					}
					else
					{
						((TextBoxDb)ctrl).TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
					}
				}
				return;
			}

			// Rich text boxes have no Style and always use text box style 1.
			if (ctrl is Resco.Controls.RichTextBox.RichTextBox)
			{
				((Resco.Controls.RichTextBox.RichTextBox)ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeTextBox[1], theApp.FontStyleTextBox[1]);
				((Resco.Controls.RichTextBox.RichTextBox)ctrl).ForeColor = theApp.ForeColorTextBox[1];
				((Resco.Controls.RichTextBox.RichTextBox)ctrl).BackColor = theApp.BackColorTextBox[1];
				return;
			}

			if (ctrl is MyButton)
			{
				i = ((MyButton)ctrl).Style;
				// Style 99 keeps its designer font and colors; its bounds were already scaled
				// above.
				if (i == 99)
				{
					return;
				}
				((MyButton)ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[i], theApp.FontStyleButton[i]);
				// Style 1 caps the image at 1.3 times the height: a 40-pixel button allows a 52x52
				// image.
				if (i == 1)
				{
					((MyButton)ctrl).MaxStretchImageSize = new Size((int)(ctrl.Height * 1.3), (int)(ctrl.Height * 1.3));
				}
				// Styles 0 and 2 break the caption at its last space, e.g. "Save all data" becomes
				// "Save all\r\ndata", or add a trailing break when there is no space. A second
				// pass would break again at the next space to the left. The image is capped at 65%
				// of the size: 100x60 allows 65x39.
				if (i == 0 || i == 2)
				{
					text = ((MyButton)ctrl).Text;
					if (text.IndexOf(" ") > -1 )
					{
						pos =	text.LastIndexOf(" ");
						text =	text.Remove(pos, 1); 
						text =	text.Insert(pos, "\r\n"); 
					}
					else
					{
						text += "\r\n";
					}
					((MyButton)ctrl).Text = text;
					((MyButton)ctrl).MaxStretchImageSize = new Size((int)(ctrl.Width * 0.65), (int)(ctrl.Height * 0.65));
				}
				((MyButton)ctrl).ForeColor = theApp.ForeColorButton[i];
				((MyButton)ctrl).BackColor = theApp.BackColorButton[i];
				((MyButton)ctrl).FocusedBackColor = theApp.BackColorFocusedButton[i];
				((MyButton)ctrl).PressedBackColor = theApp.BackColorPressedButton[i];
				// Style 3 takes its BackColor from Parent, so the button must already be inside a
				// container. With an image, the text starts one button-height from the left,
				// beside a square image of that height.
				if (i == 3)
				{
					((MyButton)ctrl).BorderStyle = Resco.Controls.RescoBorderStyle.RoundedCorners;
					((MyButton)ctrl).BorderCornerSize = 10;
					((MyButton)ctrl).BackColor = ((MyButton)ctrl).Parent.BackColor;
					((MyButton)ctrl).ButtonStyle = ImageButton.ButtonType.Gradient;
					((MyButton)ctrl).GradientColors.StartColor = Color.White;
					((MyButton)ctrl).GradientColors.EndColor = theApp.BackColorKey;
					((MyButton)ctrl).GradientColors.FillDirection = Resco.Controls.OutlookControls.FillDirection.LeftToRight;

					((MyButton)ctrl).GradientColorsPressed.StartColor = theApp.BackColorKey; 
					((MyButton)ctrl).GradientColorsPressed.EndColor = Color.Black;
					((MyButton)ctrl).GradientColorsPressed.FillDirection = Resco.Controls.OutlookControls.FillDirection.LeftToRight;
					if (((MyButton)ctrl).ImageDefault != null)
					{
						((MyButton)ctrl).TextLocation = new Point(ctrl.Height, -1);
						((MyButton)ctrl).ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
						((MyButton)ctrl).StretchImage = true;
						((MyButton)ctrl).MaxStretchImageSize = new Size(ctrl.Height, ctrl.Height);
					}
				}
				if (i == 4)
				{
					((MyButton)ctrl).BorderStyle = Resco.Controls.RescoBorderStyle.RoundedCorners;
					((MyButton)ctrl).BorderCornerSize = 5;
					((MyButton)ctrl).BackColor = theApp.BackColorPanel;
					((MyButton)ctrl).ForeColor = Color.White;
					((MyButton)ctrl).PressedForeColor = Color.White;
					((MyButton)ctrl).ButtonStyle = ImageButton.ButtonType.Gradient;
					((MyButton)ctrl).GradientColors.StartColor = Color.White;
					// Style 4 buttons captioned exactly "X" get a red gradient; every other
					// caption gets dim gray.
					if (ctrl.Text == "X")
					{
						((MyButton)ctrl).GradientColors.EndColor = Color.Red;
					}
					else
					{
						((MyButton)ctrl).GradientColors.EndColor = Color.DimGray;
					}
					((MyButton)ctrl).GradientColors.FillDirection = Resco.Controls.OutlookControls.FillDirection.LeftToRight;

					if (ctrl.Text == "X")
					{
						((MyButton)ctrl).GradientColorsPressed.StartColor = Color.Red; 
					}
					else
					{
						((MyButton)ctrl).GradientColorsPressed.StartColor = Color.DimGray; 
					}
					((MyButton)ctrl).GradientColorsPressed.EndColor = Color.Black;
					((MyButton)ctrl).GradientColorsPressed.FillDirection = Resco.Controls.OutlookControls.FillDirection.LeftToRight;
				}

				return;
			}

			// Scroll bar widths and heights start from 30 design pixels and scale like the bounds:
			// factor 1.5 gives 45.
			if (ctrl is MyGrid)
			{
				((MyGrid)ctrl).HeaderStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewHeader, theApp.FontStyleListViewHeader);
				((MyGrid)ctrl).HeaderStyle.BackColor = theApp.BackColorListViewHeader;
				((MyGrid)ctrl).HeaderStyle.ForeColor = theApp.ForeColorListViewHeader;
				((MyGrid)ctrl).HeaderStyle.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.RightOfText;
				((MyGrid)ctrl).HeaderStyle.ImageAlignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
				((MyGrid)ctrl).HeaderStyle.AutoTransparent = true;

				((MyGrid)ctrl).SelectionBackColor = theApp.BackColorFocusedListViewItem;
				((MyGrid)ctrl).SelectionForeColor = theApp.ForeColorFocusedListViewItem;

				((MyGrid)ctrl).LosblattStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).LosblattStyle.BackColor = System.Drawing.Color.LightGray; 
				((MyGrid)ctrl).LosblattStyle.ForeColor = theApp.ForeColorListViewItem; 

				((MyGrid)ctrl).SummeStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SummeStyle.BackColor = ClassAppBase.GetColor("OrangeLight");
				((MyGrid)ctrl).SummeStyle.ForeColor = theApp.ForeColorListViewItem;

				((MyGrid)ctrl).SummeStyle1.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SummeStyle1.BackColor = System.Drawing.Color.Black; 
				((MyGrid)ctrl).SummeStyle1.ForeColor = theApp.BackColorListViewItem; 

				((MyGrid)ctrl).SummeStyle2.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SummeStyle2.BackColor = System.Drawing.Color.DimGray; 
				((MyGrid)ctrl).SummeStyle2.ForeColor = theApp.BackColorListViewItem; 

				((MyGrid)ctrl).SummeStyle3.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SummeStyle3.BackColor = System.Drawing.Color.Gray; 
				((MyGrid)ctrl).SummeStyle3.ForeColor = theApp.BackColorListViewItem; 

				((MyGrid)ctrl).SummeStyle4.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SummeStyle4.BackColor = System.Drawing.Color.DarkGray; 
				((MyGrid)ctrl).SummeStyle4.ForeColor = theApp.BackColorListViewItem; 

				((MyGrid)ctrl).SelektionStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).SelektionStyle.BackColor = theApp.BackColorFocusedListViewItem;
				((MyGrid)ctrl).SelektionStyle.ForeColor = theApp.ForeColorFocusedListViewItem;

				((MyGrid)ctrl).RedStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
				((MyGrid)ctrl).RedStyle.ForeColor = System.Drawing.Color.Red;

				((MyGrid)ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);

				((MyGrid)ctrl).ScrollWidth = (int)(30 * theApp.fFactorX);
				((MyGrid)ctrl).vScrollBar1.UpButtonHeight = (int)(30 * theApp.fFactorY);
				((MyGrid)ctrl).vScrollBar1.DownButtonHeight = (int)(30 * theApp.fFactorY);
				((MyGrid)ctrl).ScrollHeight = (int)(30 * theApp.fFactorY);

				((MyGrid)ctrl).hScrollBar1.LeftButtonWidth = (int)(30 * theApp.fFactorX);
				((MyGrid)ctrl).hScrollBar1.RightButtonWidth = (int)(30 * theApp.fFactorX);

				((MyGrid)ctrl).ColumnHeaderHeight = (int)(theApp.ColumnHeaderHeight * theApp.fFactorY);
				ctrl.ForeColor = theApp.ForeColorListViewItem;
				((MyGrid)ctrl).BackColor = theApp.BackColorListViewItem;
				((MyGrid)ctrl).AlternatingBackColor = theApp.BackColorListViewItem;
				// Fill columns size themselves and are skipped; other columns get width and
				// minimum width scaled together, e.g. 80 at factor 1.5 becomes 120.
				foreach (Resco.Controls.SmartGrid.Column col in ((MyGrid)ctrl).Columns)
				{
					col.HeaderStyle = "HeaderStyle"; 
					if (col.AutoSizeColumnMode != Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill)
					{
						col.Width = col.MinimumWidth = (int)(col.Width * theApp.fFactorX);
					}
				}
			}
		}
		/// <summary>
		/// Visits only the direct children; deeper levels are reached through ResizeControl's
		/// recursion into TouchPanel and TouchContainer.
		/// </summary>
		private void ResizeControls(Control ctrl)
		{
			for (int i=0; i < ctrl.Controls.Count; i++)
			{
				ResizeControl(ctrl.Controls[i]);
			}// next
		}

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Resco.Controls.ProgressBar.MarginPadding marginPadding1 = new Resco.Controls.ProgressBar.MarginPadding(0, 0, 0, 0);
			this.timerDateTime = new System.Windows.Forms.Timer();
			this.panelTop = new Resco.Controls.CommonControls.TouchPanel();
			this.btExit = new Sense.MyButton();
			this.iconForm = new Sense.TransparentPictureBox();
			this.btMin = new Sense.MyButton();
			this.lbHeader = new Sense.MyLabel();
			this.lbDateTime = new Sense.MyLabel();
			this.progressBar1 = new Resco.Controls.ProgressBar.ProgressBar();
			this.btClose = new Sense.ButtonKeyb();
			this.btTab = new Sense.ButtonKeyb();
			this.btEnter = new Sense.ButtonKeyb();
			this.btDel = new Sense.ButtonKeyb();
			this.btDown = new Sense.ButtonKeyb();
			this.btLeft = new Sense.ButtonKeyb();
			this.btRight = new Sense.ButtonKeyb();
			this.btUp = new Sense.ButtonKeyb();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerDateTime
			// 
			this.timerDateTime.Enabled = true;
			this.timerDateTime.Interval = 5000;
			this.timerDateTime.Tick += new System.EventHandler(this.timerDateTime_Tick);
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.DimGray;
			this.panelTop.Controls.Add(this.btExit);
			this.panelTop.Controls.Add(this.iconForm);
			this.panelTop.Controls.Add(this.btMin);
			this.panelTop.Controls.Add(this.lbDateTime);
			this.panelTop.Controls.Add(this.lbHeader);
			this.panelTop.Controls.Add(this.progressBar1);
			// 
			// panelTop.HScrollBarProperties
			// 
			this.panelTop.HScrollBarProperties.Enabled = false;
			this.panelTop.HScrollBarProperties.Show = false;
			this.panelTop.Location = new System.Drawing.Point(6, 12);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(619, 65);
			this.panelTop.Tag = "0";
			// 
			// panelTop.VScrollBarProperties
			// 
			this.panelTop.VScrollBarProperties.Enabled = false;
			this.panelTop.VScrollBarProperties.Show = false;
			// 
			// btExit
			// 
			this.btExit.Active = true;
			this.btExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btExit.Location = new System.Drawing.Point(567, 16);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(41, 35);
			this.btExit.Style = 4;
			this.btExit.TabIndex = 7;
			this.btExit.TabStop = false;
			this.btExit.Text = "X";
			this.btExit.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btExit.Click += new System.EventHandler(this.btExit_Click);
			// 
			// iconForm
			// 
			this.iconForm.Location = new System.Drawing.Point(12, 16);
			this.iconForm.Name = "iconForm";
			this.iconForm.Size = new System.Drawing.Size(35, 35);
			this.iconForm.TabStop = false;
			// 
			// btMin
			// 
			this.btMin.Active = true;
			this.btMin.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btMin.Location = new System.Drawing.Point(524, 16);
			this.btMin.Name = "btMin";
			this.btMin.Size = new System.Drawing.Size(41, 35);
			this.btMin.Style = 4;
			this.btMin.TabIndex = 4;
			this.btMin.TabStop = false;
			this.btMin.Text = "_";
			this.btMin.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btMin.Click += new System.EventHandler(this.btMin_Click);
			// 
			// lbHeader
			// 
			this.lbHeader.Enabled = false;
			this.lbHeader.Location = new System.Drawing.Point(58, 22);
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size(125, 23);
			this.lbHeader.Style = 0;
			this.lbHeader.TabIndex = 0;
			this.lbHeader.Text = "MobileForst";
			this.lbHeader.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbDateTime
			// 
			this.lbDateTime.Enabled = false;
			this.lbDateTime.Location = new System.Drawing.Point(316, 3);
			this.lbDateTime.Name = "lbDateTime";
			this.lbDateTime.Size = new System.Drawing.Size(90, 59);
			this.lbDateTime.Style = 0;
			this.lbDateTime.TabIndex = 2;
			this.lbDateTime.Text = "DateTime";
			this.lbDateTime.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
			// 
			// progressBar1
			// 
			this.progressBar1.BarColor = System.Drawing.Color.ForestGreen;
			this.progressBar1.BarMargins = marginPadding1;
			this.progressBar1.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.None;
			this.progressBar1.Location = new System.Drawing.Point(448, 25);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(61, 20);
			this.progressBar1.TabIndex = 6;
			this.progressBar1.Text = "0%";
			// 
			// btClose
			// 
			this.btClose.Active = true;
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btClose.Location = new System.Drawing.Point(18, 370);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(36, 33);
			this.btClose.Style = 1;
			this.btClose.TabIndex = 0;
			this.btClose.TabStop = false;
			this.btClose.Text = "Close";
			this.btClose.Click += new System.EventHandler(this.btClose2_Click);
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btTab
			// 
			this.btTab.Active = true;
			this.btTab.BackColor = System.Drawing.Color.LightGray;
			this.btTab.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTab.Location = new System.Drawing.Point(495, 373);
			this.btTab.Name = "btTab";
			this.btTab.Size = new System.Drawing.Size(36, 33);
			this.btTab.Style = 1;
			this.btTab.TabIndex = 7;
			this.btTab.TabStop = false;
			this.btTab.Text = "Tab";
			this.btTab.Click += new System.EventHandler(this.btTab_Click);
			// 
			// btEnter
			// 
			this.btEnter.Active = true;
			this.btEnter.BackColor = System.Drawing.Color.LightGray;
			this.btEnter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnter.Location = new System.Drawing.Point(573, 370);
			this.btEnter.Name = "btEnter";
			this.btEnter.Size = new System.Drawing.Size(36, 33);
			this.btEnter.Style = 1;
			this.btEnter.TabIndex = 0;
			this.btEnter.TabStop = false;
			this.btEnter.Text = "Enter";
			this.btEnter.Click += new System.EventHandler(this.btEnter2_Click);
			this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
			// 
			// btDel
			// 
			this.btDel.Active = true;
			this.btDel.BackColor = System.Drawing.Color.LightGray;
			this.btDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDel.Location = new System.Drawing.Point(436, 373);
			this.btDel.Name = "btDel";
			this.btDel.Size = new System.Drawing.Size(36, 33);
			this.btDel.Style = 1;
			this.btDel.TabIndex = 6;
			this.btDel.TabStop = false;
			this.btDel.Text = "Del";
			this.btDel.Click += new System.EventHandler(this.btDel_Click);
			// 
			// btDown
			// 
			this.btDown.Active = true;
			this.btDown.BackColor = System.Drawing.Color.LightGray;
			this.btDown.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDown.Location = new System.Drawing.Point(352, 373);
			this.btDown.Name = "btDown";
			this.btDown.Size = new System.Drawing.Size(36, 33);
			this.btDown.Style = 1;
			this.btDown.TabIndex = 5;
			this.btDown.TabStop = false;
			this.btDown.Text = "Down";
			this.btDown.Click += new System.EventHandler(this.btDown_Click);
			// 
			// btLeft
			// 
			this.btLeft.Active = true;
			this.btLeft.BackColor = System.Drawing.Color.LightGray;
			this.btLeft.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLeft.Location = new System.Drawing.Point(153, 373);
			this.btLeft.Name = "btLeft";
			this.btLeft.Size = new System.Drawing.Size(36, 33);
			this.btLeft.Style = 1;
			this.btLeft.TabIndex = 2;
			this.btLeft.TabStop = false;
			this.btLeft.Text = "Left";
			this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
			// 
			// btRight
			// 
			this.btRight.Active = true;
			this.btRight.BackColor = System.Drawing.Color.LightGray;
			this.btRight.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btRight.Location = new System.Drawing.Point(214, 373);
			this.btRight.Name = "btRight";
			this.btRight.Size = new System.Drawing.Size(36, 33);
			this.btRight.Style = 1;
			this.btRight.TabIndex = 3;
			this.btRight.TabStop = false;
			this.btRight.Text = "Right";
			this.btRight.Click += new System.EventHandler(this.btRight_Click);
			// 
			// btUp
			// 
			this.btUp.Active = true;
			this.btUp.BackColor = System.Drawing.Color.LightGray;
			this.btUp.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btUp.Location = new System.Drawing.Point(284, 373);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(36, 33);
			this.btUp.Style = 1;
			this.btUp.TabIndex = 4;
			this.btUp.TabStop = false;
			this.btUp.Text = "Up";
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			// 
			// FormBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(637, 420);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btTab);
			this.Controls.Add(this.btEnter);
			this.Controls.Add(this.btDel);
			this.Controls.Add(this.btDown);
			this.Controls.Add(this.btLeft);
			this.Controls.Add(this.btRight);
			this.Controls.Add(this.btUp);
			this.MaximizeBox = false;
			this.Name = "FormBase";
			this.Text = "MobileForst";
			this.Load += new System.EventHandler(this.FormBase_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBase_KeyDown);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private int hilf;
		public int Hilf
		{
			get{ return hilf; }
			set{ hilf = value; }
		}

		private ClassAppBase theapp;
		/// <summary>
		/// The shared application object that supplies theme values, screen factors, the active
		/// form and helper calls to every member of this form.
		/// </summary>
		public virtual ClassAppBase theApp
		{
			get{ return theapp; }
			set{ theapp = value; }
		}

		/// <summary>
		/// Empty hook for derived forms; it runs on a Close button click and on Escape, where the
		/// sender is null.
		/// </summary>
		public virtual void btClose_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty hook for derived forms; it runs on an Enter button click and on the Enter key,
		/// where the sender is null.
		/// </summary>
		public virtual void btEnter_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Subscribed to btEnter.Click before btEnter_Click, so the message is hidden before the
		/// derived handler runs; btClose2_Click plays the same role for btClose.
		/// </summary>
		private void btEnter2_Click(object sender, System.EventArgs e)
		{
			theApp.HideMessage();
		}

		private void btClose2_Click(object sender, System.EventArgs e)
		{
			theApp.HideMessage();
		}

		public virtual void bt123_Click(object sender, System.EventArgs e)
		{
		}
		public virtual void btSonder_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Each arrow handler sends a Windows virtual-key press: 37 left, 39 right, 38 up, 40 down.
		/// </summary>
		public virtual void btLeft_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(37, 0, 0, 0);
		}
		public virtual void btRight_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(39, 0, 0, 0);
		}
		public virtual void btUp_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(38, 0, 0, 0);
		}
		public virtual void btDown_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(40, 0, 0, 0);
		}
		protected virtual void btDel_Click(object sender, System.EventArgs e)
		{
			// Virtual key 8 is Backspace; btTab_Click below sends 9, Tab.
			Externals.keybd_event(8, 0, 0, 0);
		}
		public void btTab_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(9, 0, 0, 0);
		}

		/// <summary>
		/// Only Enter and Escape are handled here; Escape first moves focus to the off-screen Enter
		/// button and then calls the close hook, and both keys play the keyboard sound first.
		/// </summary>
		private void FormBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					theApp.PlayKeyboard();
					e.Handled = true;
					this.btEnter_Click(null, e);
					break;
				case Keys.Escape:
					theApp.PlayKeyboard();
					this.btEnter.Focus();
					e.Handled = true;
					this.btClose_Click(null, e);
					break;
			}

		}

		private void timerDateTime_Tick(object sender, System.EventArgs e)
		{
			// Forms that are not active keep their last text and battery value until activated
			// again.
			if (this == theApp.activeForm)
			{
				SetDateTime();
			}
		}

		private void btMin_Click(object sender, EventArgs e)
		{
			// Only enables theApp.timerWindows; the form itself is not changed here.
			theApp.timerWindows.Enabled = true;
		}

		private void FormBase_Activated(object sender, EventArgs e)
		{
			// Restores theApp.activeForm, which need not be this form, with ShowWindow command 9
			// (SW_RESTORE), then re-enters full screen and brings it to the front.
			if (!theApp.bIsFullScreen)
			{
				Externals.ShowWindow(theApp.activeForm.Handle, 9);
				Externals.DoFullScreen(true);
				theApp.activeForm.BringToFront();
			}
		}

		private void btExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Empty virtual hook; it does nothing unless a derived form overrides it.
		/// </summary>
		public virtual void ModalAction(int type)
		{
		}

		/// <summary>
		/// Adds to the form's top-level controls; a control added after Load is not scaled or
		/// themed, since ResizeControls ran only in the Load handler.
		/// </summary>
		public void AddView(Control control)
		{
			this.Controls.Add(control);
		}



	}
}
