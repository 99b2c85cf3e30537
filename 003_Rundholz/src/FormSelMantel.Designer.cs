namespace Rundholz
{
    partial class FormSelMantel
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelMantel));
			this.gridFiles = new Sense.MyGrid ();
			this.btNeu = new Sense.MyButton ();
			this.btLoeschen = new Sense.MyButton ();
			this.lbListe = new Sense.MyLabel ();
			this.btMessen = new Sense.MyButton ();
			this.columnPnr = new Resco.Controls.SmartGrid.Column ();
			this.columnStk = new Resco.Controls.SmartGrid.Column ();
			this.columnFm = new Resco.Controls.SmartGrid.Column ();
			this.columnHa = new Resco.Controls.SmartGrid.Column ();
			this.columnHs = new Resco.Controls.SmartGrid.Column ();
			this.columnGkl = new Resco.Controls.SmartGrid.Column ();
			this.btEnde = new Sense.ButtonKeyb ();
			this.btAnfang = new Sense.ButtonKeyb ();
			this.btSchichtholz = new Sense.MyButton ();
			this.btHoehen = new Sense.MyButton ();
			this.btHolzdaten = new Sense.MyButton ();
			this.btAusdruck = new Sense.MyButton ();
			this.panelFondKeyb.SuspendLayout ();
			this.iconForm.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// btEnter
			// 
			resources.ApplyResources (this.btEnter, "btEnter");
			this.btEnter.BackColor = System.Drawing.Color.Transparent;
			// 
			// btDel
			// 
			resources.ApplyResources (this.btDel, "btDel");
			this.btDel.BackColor = System.Drawing.Color.Transparent;
			// 
			// btClose
			// 
			resources.ApplyResources (this.btClose, "btClose");
			this.btClose.BackColor = System.Drawing.Color.Transparent;
			// 
			// btShift
			// 
			resources.ApplyResources (this.btShift, "btShift");
			this.btShift.ControlAlign = Sense.ControlAlignment.Middle;
			// 
			// miSep0
			// 
			resources.ApplyResources (this.miSep0, "miSep0");
			// 
			// lbHeader
			// 
			resources.ApplyResources (this.lbHeader, "lbHeader");
			// 
			// panelFondKeyb
			// 
			resources.ApplyResources (this.panelFondKeyb, "panelFondKeyb");
			this.panelFondKeyb.Controls.Add (this.mbFunctions);
			this.panelFondKeyb.Controls.Add (this.btShift);
			this.panelFondKeyb.Controls.Add (this.btDel);
			this.panelFondKeyb.Controls.Add (this.btClose);
			this.panelFondKeyb.Controls.Add (this.btEnter);
			// 
			// miSep1
			// 
			resources.ApplyResources (this.miSep1, "miSep1");
			// 
			// iconForm
			// 
			resources.ApplyResources (this.iconForm, "iconForm");
			// 
			// gridFiles
			// 
			this.gridFiles.AddButton = false;
			this.gridFiles.AutoDeleteRows = false;
			this.gridFiles.AutoHeight = false;
			this.gridFiles.BackColor = System.Drawing.SystemColors.Window;
			this.gridFiles.BackColorBar = System.Drawing.Color.CornflowerBlue;
			this.gridFiles.ColumnHeadersHeight = 30;
			resources.ApplyResources (this.gridFiles, "gridFiles");
			this.gridFiles.Name = "gridFiles";
			this.gridFiles.ReadOnly = true;
			this.gridFiles.RowHeight = 18;
			this.gridFiles.SelectedIndex = -1;
			this.gridFiles.SelectionMode = Resco.Controls.SmartGrid.SelectionMode.FullRowSelect;
			this.gridFiles.ButtonDeleteClick += new System.EventHandler (this.btDel_Click);
			// 
			// btNeu
			// 
			resources.ApplyResources (this.btNeu, "btNeu");
			this.btNeu.ImageHover = null;
			this.btNeu.ImagePushed = null;
			this.btNeu.BackColor = System.Drawing.Color.Transparent;
			this.btNeu.ButtonBorderStyle = Resco.Controls.OutlookControls.ButtonBorderStyle.Flat;
			this.btNeu.Click += new System.EventHandler (this.btNeu_Click);
			// 
			// btLoeschen
			// 
			resources.ApplyResources (this.btLoeschen, "btLoeschen");
			this.btLoeschen.ImageBackground = null;
			this.btLoeschen.ImageHover = null;
			this.btLoeschen.ImagePushed = null;
			this.btLoeschen.BackColor = System.Drawing.Color.Transparent;
			this.btLoeschen.ButtonBorderStyle = Resco.Controls.OutlookControls.ButtonBorderStyle.Flat;
			this.btLoeschen.Click += new System.EventHandler (this.btLoeschen_Click);
			// 
			// lbListe
			// 
			resources.ApplyResources (this.lbListe, "lbListe");
			this.lbListe.Name = "lbListe";
			// 
			// btMessen
			// 
			resources.ApplyResources (this.btMessen, "btMessen");
			this.btMessen.ImageBackground = null;
			this.btMessen.ImageHover = null;
			this.btMessen.ImagePushed = null;
			this.btMessen.ImageTransparentColor = System.Drawing.Color.Empty;
			this.btMessen.BackColor = System.Drawing.Color.Transparent;
			this.btMessen.ButtonBorderStyle = Resco.Controls.OutlookControls.ButtonBorderStyle.Flat;
			this.btMessen.Click += new System.EventHandler (this.btEnter_Click);
			// 
			// columnPnr
			// 
			this.columnPnr.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources (this.columnPnr, "columnPnr");
			// 
			// columnStk
			// 
			this.columnStk.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources (this.columnStk, "columnStk");
			// 
			// columnFm
			// 
			this.columnFm.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			resources.ApplyResources (this.columnFm, "columnFm");
			// 
			// columnHa
			// 
			this.columnHa.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources (this.columnHa, "columnHa");
			// 
			// columnHs
			// 
			this.columnHs.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources (this.columnHs, "columnHs");
			// 
			// columnGkl
			// 
			this.columnGkl.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources (this.columnGkl, "columnGkl");
			// 
			// btEnde
			// 
			resources.ApplyResources (this.btEnde, "btEnde");
			this.btEnde.BackColor = System.Drawing.Color.Transparent;
			this.btEnde.Click += new System.EventHandler (this.btEnde_Click);
			// 
			// btAnfang
			// 
			resources.ApplyResources (this.btAnfang, "btAnfang");
			this.btAnfang.BackColor = System.Drawing.Color.Transparent;
			this.btAnfang.Click += new System.EventHandler (this.btAnfang_Click);
			// 
			// btSchichtholz
			// 
			resources.ApplyResources (this.btSchichtholz, "btSchichtholz");
			this.btSchichtholz.ImageBackground = null;
			this.btSchichtholz.ImageHover = null;
			this.btSchichtholz.ImagePushed = null;
			this.btSchichtholz.ImageTransparentColor = System.Drawing.Color.Empty;
			this.btSchichtholz.BackColor = System.Drawing.Color.Transparent;
			this.btSchichtholz.ButtonBorderStyle = Resco.Controls.OutlookControls.ButtonBorderStyle.Flat;
			this.btSchichtholz.Click += new System.EventHandler (this.btSchichtholz_Click);
			// 
			// btHoehen
			// 
			resources.ApplyResources (this.btHoehen, "btHoehen");
			this.btHoehen.ImageBackground = null;
			this.btHoehen.ImageHover = null;
			this.btHoehen.ImagePushed = null;
			this.btHoehen.ImageTransparentColor = System.Drawing.Color.Empty;
			this.btHoehen.BackColor = System.Drawing.Color.Transparent;
			this.btHoehen.Click += new System.EventHandler (this.btHoehen_Click);
			// 
			// btHolzdaten
			// 
			resources.ApplyResources (this.btHolzdaten, "btHolzdaten");
			this.btHolzdaten.ImageBackground = null;
			this.btHolzdaten.ImageHover = null;
			this.btHolzdaten.ImagePushed = null;
			this.btHolzdaten.ImageTransparentColor = System.Drawing.Color.Empty;
			this.btHolzdaten.BackColor = System.Drawing.Color.Transparent;
			this.btHolzdaten.Click += new System.EventHandler (this.btHolzdaten_Click);
			// 
			// btAusdruck
			// 
			resources.ApplyResources (this.btAusdruck, "btAusdruck");
			this.btAusdruck.Id_Col = 9;
			this.btAusdruck.ImageBackground = null;
			this.btAusdruck.ImageHover = null;
			this.btAusdruck.ImagePushed = null;
			this.btAusdruck.ImageTransparentColor = System.Drawing.Color.Empty;
			this.btAusdruck.BackColor = System.Drawing.Color.Transparent;
			this.btAusdruck.ButtonBorderStyle = Resco.Controls.OutlookControls.ButtonBorderStyle.Flat;
			this.btAusdruck.Click += new System.EventHandler (this.btAusdruck_Click);
			// 
			// FormSelMantel
			// 
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add (this.btAusdruck);
			this.Controls.Add (this.btHolzdaten);
			this.Controls.Add (this.btHoehen);
			this.Controls.Add (this.btSchichtholz);
			this.Controls.Add (this.btAnfang);
			this.Controls.Add (this.btEnde);
			this.Controls.Add (this.btNeu);
			this.Controls.Add (this.lbListe);
			this.Controls.Add (this.btMessen);
			this.Controls.Add (this.gridFiles);
			this.Controls.Add (this.btLoeschen);
			resources.ApplyResources (this, "$this");
			this.Name = "FormSelMantel";
			this.iconForm.Parent.Controls.SetChildIndex (this.iconForm, 0);
			this.Controls.SetChildIndex (this.panelFondKeyb, 0);
			this.Controls.SetChildIndex (this.btLoeschen, 0);
			this.Controls.SetChildIndex (this.gridFiles, 0);
			this.Controls.SetChildIndex (this.btMessen, 0);
			this.Controls.SetChildIndex (this.lbListe, 0);
			this.Controls.SetChildIndex (this.btNeu, 0);
			this.Controls.SetChildIndex (this.btEnde, 0);
			this.Controls.SetChildIndex (this.btAnfang, 0);
			this.Controls.SetChildIndex (this.btSchichtholz, 0);
			this.Controls.SetChildIndex (this.btHoehen, 0);
			this.Controls.SetChildIndex (this.btHolzdaten, 0);
			this.Controls.SetChildIndex (this.btAusdruck, 0);
			this.panelFondKeyb.ResumeLayout (false);
			this.iconForm.ResumeLayout (false);
			this.ResumeLayout (false);

        }
        #endregion
    }
}
