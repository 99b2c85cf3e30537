namespace Rundholz
{
    partial class FormUebersicht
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
            this.myGrid1 = new Sense.MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            this.SuspendLayout();
            // 
            // myGrid1
            // 
            this.myGrid1.ActiveColumnIndex = -1;
            this.myGrid1.ActiveRowIndex = -1;
            this.myGrid1.AllowResize = false;
            this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.myGrid1.Columns.Add(this.column1);
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderVistaStyle = true;
            this.myGrid1.KeyNavigation = true;
            this.myGrid1.Location = new System.Drawing.Point(12, 48);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myGrid1.ScrollHeight = 36;
            this.myGrid1.SelectionVistaStyle = true;
            this.myGrid1.Size = new System.Drawing.Size(640, 257);
            this.myGrid1.TabIndex = 39;
            this.myGrid1.Text = "myGrid1";
            this.myGrid1.TouchScrolling = true;
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.MinimumWidth = 2000;
            this.column1.Name = "column1";
            this.column1.Width = 2000;
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(544, 333);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = 1;
            this.btEnde.TabIndex = 85;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(458, 333);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = 1;
            this.btAnfang.TabIndex = 84;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // FormUebersicht
            // 
            this.ClientSize = new System.Drawing.Size(683, 380);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.myGrid1);
            this.Name = "FormUebersicht";
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Sense.MyGrid myGrid1;
        private Resco.Controls.SmartGrid.Column column1;
        private Sense.ButtonKeyb btEnde;
        private Sense.ButtonKeyb btAnfang;
    }
}
