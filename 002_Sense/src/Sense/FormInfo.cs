/*
 * Borderless, topmost black message window with one bold white label, centred over a given form.
 * The constructor collapses it to zero size, and each Show call resizes it to 450 by 70, stretches
 * the label across it and places it. theApp must be assigned before Show, which reads its font
 * name and dimensions.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Sense
{
    public class FormInfo : Form
    {
        private System.ComponentModel.IContainer components;
        public MyLabel myLabel1;
        public ClassAppBase theApp; 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Wind. Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>

        private void InitializeComponent()
        {
            myLabel1 = new MyLabel();
            ((ISupportInitialize)(this.myLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.Enabled = false;
            this.myLabel1.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.myLabel1.ForeColor = SystemColors.ActiveCaptionText;
            this.myLabel1.Location = new Point(12, 63);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new Size(400, 56);
            this.myLabel1.Style = 1;
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "Initialisiere...";
            this.myLabel1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // FormInfo
            // 
            this.ClientSize = new Size(424, 162);
            this.ControlBox = false;
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.Text = "MobileForst";
            this.TopMost = true;
            ((ISupportInitialize)(this.myLabel1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public FormInfo()
        {
            InitializeComponent();
            this.BackColor = Color.Black;
            this.myLabel1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;

            Size = new Size(0, 0);

        }

        public void Show(string text, FormBase form)
        {
            // Hiding first lets a repeated call replace the text while the window is already up.
            if (Visible)
                Hide();
            myLabel1.Text = text;
            Size = new Size(450, 70);
            myLabel1.Bounds = new Rectangle(0, 0, Width, Height);
            myLabel1.Font = new Font(theApp.FontGeneral, 7, FontStyle.Bold);
            myLabel1.ForeColor = myLabel1.DisabledForeColor = myLabel1.PressedForeColor = Color.White;

            // With form at (0,0), iWidth 480 and iHeight 640, Location becomes (15, 285); a null
            // form keeps the previous Location.
            if (form != null)
                Location = new Point(form.Left + (theApp.iWidth - Width) / 2, form.Top + (theApp.iHeight - Height) / 2);
            base.Show();
        }
    }
}
