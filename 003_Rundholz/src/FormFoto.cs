/*
 * Shows the JPEG photos that belong to the current polter record, lets the user page through them
 * and delete them, and starts new captures. GetFiles reloads the file list from the folder of the
 * current list into m_files and works out m_next, the next free two-digit photo number. InitDialog
 * either shows the first photo or, when there is none, switches to camera mode and arms timer1.
 * The tick runs startCapturing, which sets the camera resolution, launches Capture.exe and waits
 * for it, then reloads the list. m_camera decides how the buttons behave, and ShowFoto relies on
 * m_index lying within 0..m_count-1.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Sense;

using OpenNETCF.Drawing.Imaging;

namespace Rundholz
{
	public class FormFoto : FormKeyb
	{
		private System.ComponentModel.IContainer components;
		private PictureBox pictureBoxDisplay;
		private Timer timer1;
		/// <summary>
		/// Full paths of the matching photos, sorted by GetFiles with string CompareTo.
		/// </summary>
		private string [] m_files;
		private int m_count;
		/// <summary>
		/// One more than the highest photo number found, or 1 when there are no photos; it becomes
		/// the two-digit suffix of the next capture.
		/// </summary>
		private int m_next;
		/// <summary>
		/// Position in m_files of the photo on screen.
		/// </summary>
		private int m_index;
		/// <summary>
		/// True in capture mode. Navigation and delete do nothing then, and Enter and Close act
		/// differently.
		/// </summary>
		private bool m_camera;

		private string filenamefoto;
		/// <summary>
		/// Touch-down point stored by MouseDown so that MouseUp can measure the swipe.
		/// </summary>
		private int downX = 0;
		private int downY = 0;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null) )
				components.Dispose();

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pictureBoxDisplay = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBoxDisplay
			// 
			this.pictureBoxDisplay.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxDisplay.Name = "pictureBoxDisplay";
			this.pictureBoxDisplay.Size = new System.Drawing.Size(684, 497);
			this.pictureBoxDisplay.TabIndex = 13;
			this.pictureBoxDisplay.TabStop = false;
			// 
			// FormFoto
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1041, 600);
			this.Controls.Add(this.pictureBoxDisplay);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FormFoto";
			this.ShowCloseButton = true;
			this.Text = "Form1";
			this.ResumeLayout(false);

		}

		public FormFoto(Sense.ClassAppBase app, int theme):
			base(app, theme)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ShowCloseButton = Globals.theApp.bShowClose;

			iconForm.BackgroundImage = Keyboards.bmpCamera;

			// The timer starts disabled. Enabling it runs exactly one capture after 200 ms,
			// because the tick handler disables it again first.
			timer1 = new Timer();
			timer1.Tick += new EventHandler(timer1_Tick);
			timer1.Interval = 200;
			timer1.Enabled = false;
		}

		private void GetFiles()
		{
			// The photo folder is fotopath plus the LISTE value of the header data.
			DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
			// Matches every jpg whose name contains "#UUID#" for the current polter, so both name
			// layouts built in startCapturing are found.
			FileInfo[] fi = di.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
			m_count = fi.Length;
			m_files = new string[m_count];
			m_next = 1;
			for(int i = 0; i < m_count; i++)
			{
				m_files[i] = fi[i].FullName;
				// Reads the two characters before ".jpg". For "...#07.jpg", Length-6 points at
				// "07", so number is 7 and m_next becomes 8.
				int number = theApp.ConvertToInt(m_files[i].Substring(m_files[i].Length - 6, 2));
				if(number >= m_next)
					m_next = number + 1;
			}
			// ein bißchen sortieren
			for(int j = 0; j < m_count; j++)
				for(int i = 1; i < m_count; i++)
					if(m_files[i-1].CompareTo(m_files[i]) > 0)
					{
						string tmp = m_files[i-1];
						m_files[i-1] = m_files[i];
						m_files[i] = tmp;
					}
		}

		public override void InitDialog() 
		{
			base.InitDialog(); 
			GetFiles();
			// With no photos the form opens straight into capture. The timer lets InitDialog
			// return before the blocking capture starts.
			if(m_count == 0)
			{
				lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
				m_camera = true;
				timer1.Enabled = true;
			}
			else
			{
				m_camera = false;
				m_index = 0;
				ShowFoto();
			}
		}

		/// <summary>
		/// ratio is always at least 1, because ShowFoto inverts portrait ratios. The box fits
		/// inside the area below panelTop and above the on-screen keyboard, with a margin dx.
		/// Landscape fits the height first and portrait fits the width first. Despite their names,
		/// cx holds the top and cy the left.
		/// </summary>
		private void SetPreviewWindowSize(float ratio)
		{
			int dx = (int)(10 * theApp.fFactorX);
			Rectangle rect = new Rectangle(dx, panelTop.Height + dx, theApp.iWidth - 2 * dx, theApp.iHeight - panelTop.Height - (int)(Keyboards.keyb_empty.Height * theApp.fFactorY) - 2*dx);

			int cx, cy, w, h;

			if(theApp.orientation == ClassAppBase.Orientation.LANDSCAPE)
			{
				cx = rect.Top;
				h = rect.Height;
				// Example in landscape with a 600x400 area and ratio 4/3: 400*1.33 = 533 is not
				// more than 600, so w is 533 and the box is centred horizontally. With ratio 2,
				// 800 > 600, so w = 600, h = 300, and the box is centred vertically instead.
				if(h*ratio > rect.Width)
				{
					w = rect.Width;
					h = (int)(rect.Width/ratio);
					cx = (int)((theApp.iHeight - panelTop.Height - (int)(Keyboards.keyb_empty.Height * theApp.fFactorY) - h)/2f);
				}
				else
					w = (int)(rect.Height*ratio);
				cy = (int)((theApp.iWidth - w)/2f);
			}
			else
			{
				cy = rect.Left;
				w = rect.Width;
				// In portrait the longer side of the image is vertical, so the height is the width
				// times ratio.
				if(w*ratio > rect.Height)
				{
					h = rect.Height;
					w = (int)(rect.Height/ratio);
					cy = (int)((theApp.iWidth - w)/2f);
				}
				else
					h = (int)(rect.Width*ratio);
				cx = rect.Top + (int)((rect.Height - h)/2f);
			}

			rect = new Rectangle(cy, cx, w, h);
			pictureBoxDisplay.Bounds = rect;
		}

		private void thrashOldCamera()
		{
		}

		private void startCapturing()
		{
			// Auflösung könnte verändert worden sein - setze wieder auf eingestellte bzw. maximale
			RegistryKey regKey = Registry.LocalMachine;
			// The OEM resolution options are subkeys "1".."OptionNum", each with a Width and a
			// Height.
			regKey = regKey.CreateSubKey(@"Software\Microsoft\Pictures\Camera\OEM\PictureResolution");
			int iAnzahl = theApp.ConvertToInt(regKey.GetValue("OptionNum"));
			int iMax = -1;
			int iCurr = -1;
			long lMax = 0;
			for(int i=1;i<=iAnzahl;i++)
			{
				RegistryKey rKey = regKey.OpenSubKey(i.ToString());
				int iWidth = theApp.ConvertToInt(rKey.GetValue("Width"));
				int iHeight = theApp.ConvertToInt(rKey.GetValue("Height"));
				// iCurr is the option that matches the configured photo size, and iMax is the
				// option with the largest pixel area.
				if(Globals.theApp.iFotoWidth == iWidth && Globals.theApp.iFotoHeight == iHeight)
					iCurr = i;

				if(iWidth * iHeight > lMax)
				{
					iMax = i;
					lMax = iWidth * iHeight;
				}
			}
			// "maximal", or no option matching the configured size, selects the largest option.
			if(Globals.theApp.strFotoAufloesung == "maximal" || iCurr == -1)
				iCurr = iMax;
			regKey.Close();

			RegistryKey regKeyUser = Registry.CurrentUser;
			regKeyUser = regKeyUser.CreateSubKey(@"Software\Microsoft\Pictures\Camera\User");
			// The user setting is zero-based. Example: options 640x480, 1280x960 and 2048x1536
			// with 1280x960 configured give iCurr 2, so 1 is written.
			regKeyUser.SetValue("Resolution",iCurr-1);
			regKeyUser.Close();

			// Reloads the list so that m_next accounts for every photo now on disk.
			GetFiles();
			// hole filename
			if(Globals.bPolterListe)
			{
				// Name layout LISTE#POLTER#UUID#NN.jpg inside the LISTE folder. The format pads
				// m_next to two digits, so 3 becomes "03".
				filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" +  String.Format("{0,2:00}",m_next) + ".jpg";
			}
			else
			{
				// Without a polter list the name also carries the LOS value as "#L..." and the
				// polter value as "#P...".
				filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" +  String.Format("{0,2:00}",m_next) + ".jpg";
			}

			// aufruf eigenes programm
			ProcessStartInfo psi = new ProcessStartInfo();
			// Capture.exe is taken from the folder of the running assembly, which is also used as
			// its working directory.
			psi.FileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\Capture.exe";
			psi.WorkingDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			// Any quotes are stripped before the path is wrapped in quotes, so a path with spaces
			// stays one argument.
			psi.Arguments = "\"" + filenamefoto.Replace("\"", "") + "\"";

			// Arguments in order: path, scaled keyboard height, left and width of the abbruch,
			// empty-control and aufnahme keys, then their two ARGB colours.
			psi.Arguments = psi.Arguments + " " + ((int)(Keyboards.keyb_empty_fotoWM.Height * theApp.fFactorY)).ToString();

			int iAbort_Left = 0;
			int iAbort_Width = 0;
			int iUbernahme_Left = 0;
			int iUbernahme_Width = 0;
			int iAufnahme_Left = 0;
			int iAufnahme_Width = 0;

			int iAbort_BgrColor = 0;
			int iAbort_BgrColor2 = 0;
			int iUbernahme_BgrColor = 0;
			int iUbernahme_BgrColor2 = 0;
			int iAufnahme_BgrColor = 0;
			int iAufnahme_BgrColor2 = 0;

			// A key that is not found leaves its values at 0. If several keys match, the last one
			// wins.
			for(int i=0;i<Keyboards.keyb_empty_fotoWM.keys.Length;i++)
			{
				if(Keyboards.keyb_empty_fotoWM.keys[i].Control == "abbruch")
				{
					iAbort_Left = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Left) * theApp.fFactorX);
					iAbort_Width = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Width) * theApp.fFactorX);
					iAbort_BgrColor = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor.ToArgb());
					iAbort_BgrColor2 = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor2.ToArgb());
				}
				if(Keyboards.keyb_empty_fotoWM.keys[i].Control == "")
				{
					iUbernahme_Left = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Left) * theApp.fFactorX);
					iUbernahme_Width = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Width) * theApp.fFactorX);
					iUbernahme_BgrColor = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor.ToArgb());
					iUbernahme_BgrColor2 = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor2.ToArgb());
				}
				if(Keyboards.keyb_empty_fotoWM.keys[i].Control == "aufnahme")
				{
					iAufnahme_Left = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Left) * theApp.fFactorX);
					iAufnahme_Width = (int)(((float)Keyboards.keyb_empty_fotoWM.keys[i].Width) * theApp.fFactorX);
					iAufnahme_BgrColor = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor.ToArgb());
					iAufnahme_BgrColor2 = (int)(Keyboards.keyb_empty_fotoWM.keys[i].BgrColor2.ToArgb());
				}
			}

			psi.Arguments = psi.Arguments + " " + iAbort_Left.ToString();
			psi.Arguments = psi.Arguments + " " + iAbort_Width.ToString();
			psi.Arguments = psi.Arguments + " " + iUbernahme_Left.ToString();
			psi.Arguments = psi.Arguments + " " + iUbernahme_Width.ToString();
			psi.Arguments = psi.Arguments + " " + iAufnahme_Left.ToString();
			psi.Arguments = psi.Arguments + " " + iAufnahme_Width.ToString();

			psi.Arguments = psi.Arguments + " " + iAbort_BgrColor.ToString();
			psi.Arguments = psi.Arguments + " " + iAbort_BgrColor2.ToString();
			psi.Arguments = psi.Arguments + " " + iUbernahme_BgrColor.ToString();
			psi.Arguments = psi.Arguments + " " + iUbernahme_BgrColor2.ToString();
			psi.Arguments = psi.Arguments + " " + iAufnahme_BgrColor.ToString();
			psi.Arguments = psi.Arguments + " " + iAufnahme_BgrColor2.ToString();

			Process p = Process.Start(psi);

			// Blocks this form's thread until the capture program ends.
			p.WaitForExit();

			// wieder neu lesen
			GetFiles();

			// No photo after the capture, for example when it was cancelled with no photos before,
			// returns to whichever form opened this one.
			if(m_count == 0)
			{
				if(this.theApp.oldForm == Globals.theApp.formPolter)
					Globals.theApp.SwitchToForm("FormPolter");
				else
					Globals.theApp.SwitchToForm("FormSelPolter");
			}
			else
			{
				m_camera = false;
				// Jumps to the last entry in sorted order.
				m_index = m_count - 1;
				ShowFoto();
			}
		}

		public void BeginLiveCapture()
		{
		}

		public override void btEnter_Click(object sender, EventArgs e) // btEnter_Click
		{
			try
			{
				// Aufnahme
				if(m_camera)
				{
					GetFiles();
					// hole filename
					if(Globals.bPolterListe)
					{
						filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" +  String.Format("{0,2:00}",m_next) + ".jpg";
					}
					else
					{
						filenamefoto = Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" +  String.Format("{0,2:00}",m_next) + ".jpg";
					}
				}
				else
				{
					// In viewing mode Enter starts another capture through the timer, but only
					// while fewer than 99 photos exist. Exceptions are swallowed.
					if(m_count < 99)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
						m_camera = true;
						timer1.Enabled = true;
					}
				}
			}
			catch(Exception)
			{
			}
		}

		public override void btClose_Click(object sender, EventArgs e) // btClose_Click
		{
			if(m_camera)
			{
				thrashOldCamera();
				// Cancelling capture with no photos leaves the form. Otherwise viewing resumes at
				// the unchanged m_index.
				if(m_count == 0)
				{
					if(this.theApp.oldForm == Globals.theApp.formPolter)
						Globals.theApp.SwitchToForm("FormPolter");
					else
						Globals.theApp.SwitchToForm("FormSelPolter");
				}
				else
				{
					m_camera = false;
					ShowFoto();
				}
			}
			else
			{
				if(this.theApp.oldForm == Globals.theApp.formPolter)
					Globals.theApp.SwitchToForm("FormPolter");
				else
					Globals.theApp.SwitchToForm("FormSelPolter");
			}
		}

		protected override void btDel_Click(object sender, EventArgs e) // btDel_Click
		{
			if(!m_camera)
			{
				if(Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Fotoauswahl", "Foto wirklich löschen?")) == DialogResult.Yes)
				{
					// After deletion the list is reloaded and m_index then points at the photo
					// that followed the deleted one.
					File.Delete(m_files[m_index]);
					GetFiles();
					if(m_count == 0)
					{
						lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Aufnahme");
						m_camera = true;
						timer1.Enabled = true;
					}
					else
					{
						// Example: with 3 photos and index 2 deleted, m_count is 2 and m_index 2,
						// so it moves back to 1.
						if(m_index == m_count) // reset only, if my former foto was last in list
							m_index -= 1;
						ShowFoto();
					}
				}
			}
		}

		private void FormFoto_MouseUp(object sender, MouseEventArgs e)
		{
			// A swipe counts beyond 50 pixels, and horizontal moves are checked first. Left or up
			// moves to the next photo, right or down to the previous one.
			if(e.X < downX - 50)
				btRight_Click(null, null);
			else if(e.Y < downY - 50)
				btDown_Click(null, null);
			else if(e.X > downX + 50)
				btLeft_Click(null, null);
			else if(e.Y > downY + 50)
				btUp_Click(null, null);
		}

		private void FormFoto_MouseDown(object sender, MouseEventArgs e)
		{
			downX = e.X;
			downY = e.Y;
		}

		protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyUp(e);
			// Arrow keys play the key sound and mark the event handled. Up, Left and Right also
			// move focus to btEnter.
			switch(e.KeyCode)
			{
				case Keys.Down:
					this.theApp.PlayKeyboard();
					e.Handled = true;
					this.btDown_Click(null, e);
					break;
				case Keys.Up:
					this.theApp.PlayKeyboard();
					this.btEnter.Focus();
					e.Handled = true;
					this.btUp_Click(null, e);
					break;
				case Keys.Left:
					this.theApp.PlayKeyboard();
					this.btEnter.Focus();
					e.Handled = true;
					this.btLeft_Click(null, e);
					break;
				case Keys.Right:
					this.theApp.PlayKeyboard();
					this.btEnter.Focus();
					e.Handled = true;
					this.btRight_Click(null, e);
					break;
				default:
					break;
			}
		}

		public override void btRight_Click(object sender, EventArgs e)
		{
			if(!m_camera)
			{
				if(m_index < m_count - 1)
				{
					m_index++;
					ShowFoto();
				}
			}
		}

		public override void btLeft_Click(object sender, EventArgs e)
		{
			if(!m_camera)
			{
				if(m_index > 0)
				{
					m_index--;
					ShowFoto();
				}
			}
		}

		/// <summary>
		/// Down behaves like Right, and Up like Left.
		/// </summary>
		public override void btDown_Click(object sender, EventArgs e)
		{
			btRight_Click(sender, e);
		}

		public override void btUp_Click(object sender, EventArgs e)
		{
			btLeft_Click(sender, e);
		}

		private void ShowFoto()
		{
			try
			{
				// These defaults are overwritten by the image's own size.
				float w = 640;
				float h = 480;
				ImagingFactoryClass _factory = new ImagingFactoryClass();
				ImageInfo iinfo;
				IImage image;
				OpenNETCF.Drawing.Imaging.StreamOnFile stream = new OpenNETCF.Drawing.Imaging.StreamOnFile(m_files[m_index]);
				_factory.CreateImageFromStream(stream,out image);
			
				image.GetImageInfo(out iinfo);
				w = iinfo.Width;
				h = iinfo.Height;
				float ratio = w / h;
				// Example: a 480x640 image gives 0.75, which is turned into 1.333.
				if(ratio < 1f)
					ratio = 1f / ratio;

				SetPreviewWindowSize(ratio);

				// The previous bitmap is disposed before it is replaced.
				if(pictureBoxDisplay.Image != null)
					pictureBoxDisplay.Image.Dispose();

				IBitmapImage bmp;
				// Decodes a 24-bit bitmap scaled to the box just sized by SetPreviewWindowSize.
				_factory.CreateBitmapFromImage(image,(uint)pictureBoxDisplay.Width, (uint)pictureBoxDisplay.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb, InterpolationHint.InterpolationHintDefault, out bmp);
				image.GetThumbnail((uint)pictureBoxDisplay.Width, (uint)pictureBoxDisplay.Height, out image);
				pictureBoxDisplay.Image = ImageUtils.IBitmapImageToBitmap(bmp);
				stream.Dispose();

				pictureBoxDisplay.Invalidate();
				// The header shows a one-based position, for example "2/5".
				lbHeader.Text = Globals.theApp.GetKonfigString("Fotoauswahl", "Foto-Übersicht") + "   " + (m_index + 1).ToString() + "/" + m_count.ToString();
				SetKeyboard(Keyboards.keyb_empty_foto);
			}
			catch(Exception ex)
			{
				Globals.theApp.ShowMessageOk(ex.Message);
				// On any load error the message is shown and Close is called, which in viewing
				// mode returns to the previous form.
				this.btClose_Click(null, null);
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled first so that the tick captures only once.
			timer1.Enabled = false;
			startCapturing();
		}
	}
}
