namespace Rundholz
{
    partial class FormMain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btNeu = new Sense.MyButton();
            this.btAuswahl = new Sense.MyButton();
            this.btInfo = new Sense.MyButton();
            this.btEinstellungen = new Sense.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEinstellungen)).BeginInit();
            this.SuspendLayout();
            // 
            // btNeu
            // 
            this.btNeu.BackgroundOpacity = 0.5;
            this.btNeu.BorderColor = System.Drawing.Color.Transparent;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.btNeu.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btNeu.Location = new System.Drawing.Point(87, 95);
            this.btNeu.Name = "btNeu";
            this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Size = new System.Drawing.Size(118, 141);
            this.btNeu.StretchImage = true;
            this.btNeu.Style = Sense.FormActive3.ButtonStyle.Normal;
            this.btNeu.TabIndex = 4;
            this.btNeu.Text = "Neue Liste anlegen";
            this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btAuswahl
            // 
            this.btAuswahl.BackgroundOpacity = 0.5;
            this.btAuswahl.BorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.BorderCornerSize = 10;
            this.btAuswahl.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.btAuswahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAuswahl.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAuswahl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.btAuswahl.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btAuswahl.Location = new System.Drawing.Point(266, 95);
            this.btAuswahl.Name = "btAuswahl";
            this.btAuswahl.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAuswahl.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.Size = new System.Drawing.Size(118, 141);
            this.btAuswahl.StretchImage = true;
            this.btAuswahl.Style = Sense.FormActive3.ButtonStyle.Normal;
            this.btAuswahl.TabIndex = 5;
            this.btAuswahl.Text = "HAB-Auswahl";
            this.btAuswahl.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAuswahl.Click += new System.EventHandler(this.btAuswahl_Click);
            // 
            // btInfo
            // 
            this.btInfo.BackgroundOpacity = 0.5;
            this.btInfo.BorderColor = System.Drawing.Color.Transparent;
            this.btInfo.BorderCornerSize = 10;
            this.btInfo.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.btInfo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btInfo.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btInfo.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.btInfo.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btInfo.Location = new System.Drawing.Point(87, 356);
            this.btInfo.Name = "btInfo";
            this.btInfo.PressedBackColor = System.Drawing.Color.DimGray;
            this.btInfo.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btInfo.Size = new System.Drawing.Size(118, 141);
            this.btInfo.StretchImage = true;
            this.btInfo.Style = Sense.FormActive3.ButtonStyle.Normal;
            this.btInfo.TabIndex = 4;
            this.btInfo.Text = "System-Info";
            this.btInfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // btEinstellungen
            // 
            this.btEinstellungen.BackgroundOpacity = 0.5;
            this.btEinstellungen.BorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.BorderCornerSize = 10;
            this.btEinstellungen.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.btEinstellungen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEinstellungen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEinstellungen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.btEinstellungen.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btEinstellungen.Location = new System.Drawing.Point(266, 366);
            this.btEinstellungen.Name = "btEinstellungen";
            this.btEinstellungen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btEinstellungen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.Size = new System.Drawing.Size(175, 141);
            this.btEinstellungen.StretchImage = true;
            this.btEinstellungen.Style = Sense.FormActive3.ButtonStyle.Normal;
            this.btEinstellungen.TabIndex = 5;
            this.btEinstellungen.Text = "Funktionen/ Einstellungen";
            this.btEinstellungen.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEinstellungen.Click += new System.EventHandler(this.btEinstellungen_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1041, 600);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btAuswahl);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.ShowCloseButton = true;
            this.Text = "Form1";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEinstellungen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
		private Sense.MyButton btNeu;
		private Sense.MyButton btInfo;
		private Sense.MyButton btAuswahl;
		private Sense.MyButton btEinstellungen;
    }
}
