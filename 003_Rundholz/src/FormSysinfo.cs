/*
 * Shows a system information screen with the software version, license state, device serial,
 * hardware ID and battery level, and offers a button that opens the licensing settings. The
 * constructor builds the controls and positions them for landscape or portrait orientation, hiding
 * the serial row when no device serial number exists. InitDialog then works out the license text
 * for the main application and, when bGeoViewerOrig is set, for the GeoViewer part, and fills
 * every label from configured strings. The close button returns to FormMain.
 */
using System;
using System.Windows.Forms;
using Resco.Controls;
using Sense;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Rundholz
{
    //
    // System info form service
    //
    public class FormSysinfo : FormKeyb
    {
        private System.ComponentModel.IContainer components = null;
        private Sense.MyLabel lbSoftware;
        private Sense.MyLabel lbHardware;
        private Sense.MyLabel lbSerial;
        private Sense.MyLabel lbLizenz;
        private Sense.MyButton btAktivieren;
        private Sense.MyLabel lbAkku;

        //
        // Clean up used resources
        //
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and the base form is
            // always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // Designer layout
        //
        private void InitializeComponent()
        {
            this.lbSoftware = new Sense.MyLabel();
            this.lbHardware = new Sense.MyLabel();
            this.lbSerial = new Sense.MyLabel();
            this.lbLizenz = new Sense.MyLabel();
            this.btAktivieren = new Sense.MyButton();
            this.lbAkku = new Sense.MyLabel();
            this.SuspendLayout();
            // 
            // lbSoftware
            // 
            this.lbSoftware.Enabled = false;
            this.lbSoftware.Location = new System.Drawing.Point(29, 39);
            this.lbSoftware.Name = "lbSoftware";
            this.lbSoftware.Size = new System.Drawing.Size(429, 21);
            this.lbSoftware.Style = 1;
            this.lbSoftware.TabIndex = 0;
            this.lbSoftware.Text = "myLabel1";
            this.lbSoftware.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbHardware
            // 
            this.lbHardware.Enabled = false;
            this.lbHardware.Location = new System.Drawing.Point(29, 76);
            this.lbHardware.Name = "lbHardware";
            this.lbHardware.Size = new System.Drawing.Size(429, 21);
            this.lbHardware.Style = 1;
            this.lbHardware.TabIndex = 1;
            this.lbHardware.Text = "myLabel1";
            this.lbHardware.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbSerial
            // 
            this.lbSerial.Enabled = false;
            this.lbSerial.Location = new System.Drawing.Point(29, 76);
            this.lbSerial.Name = "lbSerial";
            this.lbSerial.Size = new System.Drawing.Size(429, 21);
            this.lbSerial.Style = 1;
            this.lbSerial.TabIndex = 2;
            this.lbSerial.Text = "lbSerial";
            this.lbSerial.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // lbLizenz
            // 
            this.lbLizenz.Enabled = false;
            this.lbLizenz.Location = new System.Drawing.Point(29, 76);
            this.lbLizenz.Name = "lbLizenz";
            this.lbLizenz.Size = new System.Drawing.Size(429, 21);
            this.lbLizenz.Style = 1;
            this.lbLizenz.TabIndex = 2;
            this.lbLizenz.Text = "lbLizenz";
            this.lbLizenz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // btAktivieren
            // 
            this.btAktivieren.Active = true;
            this.btAktivieren.BackgroundOpacity = 0.5;
            this.btAktivieren.BorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.BorderCornerSize = 10;
            this.btAktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            this.btAktivieren.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAktivieren.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAktivieren.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAktivieren.Location = new System.Drawing.Point(131, 77);
            this.btAktivieren.Name = "btAktivieren";
            this.btAktivieren.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAktivieren.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Size = new System.Drawing.Size(101, 97);
            this.btAktivieren.StretchImage = true;
            this.btAktivieren.Style = 2;
            this.btAktivieren.TabIndex = 35;
            this.btAktivieren.TabStop = false;
            this.btAktivieren.Text = "Aktivieren";
            this.btAktivieren.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAktivieren.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAktivieren.Click += new System.EventHandler(this.btAktivieren_Click);
            // 
            // lbAkku
            // 
            this.lbAkku.Enabled = false;
            this.lbAkku.Location = new System.Drawing.Point(29, 76);
            this.lbAkku.Name = "lbAkku";
            this.lbAkku.Size = new System.Drawing.Size(429, 21);
            this.lbAkku.Style = 1;
            this.lbAkku.TabIndex = 2;
            this.lbAkku.Text = "lbAkku";
            this.lbAkku.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            // 
            // FormSysinfo
            // 
            this.ClientSize = new System.Drawing.Size(554, 476);
            this.Controls.Add(this.lbAkku);
            this.Controls.Add(this.btAktivieren);
            this.Controls.Add(this.lbLizenz);
            this.Controls.Add(this.lbSerial);
            this.Controls.Add(this.lbHardware);
            this.Controls.Add(this.lbSoftware);
            this.Name = "FormSysinfo";
            this.ResumeLayout(false);
        }

        //
        // Initialization
        //
        public FormSysinfo(ClassAppBase app, int theme) : base(app, theme)
        {
            // This must run first, because the statements below set images and bounds on controls
            // that InitializeComponent creates.
            InitializeComponent();

            this.ShowCloseButton = Globals.theApp.bShowClose;

            // iconForm and lbHeader are not declared in this class, so they come from the FormKeyb
            // base.
            iconForm.BackgroundImage = Keyboards.bmpInfo;

            btAktivieren.ImageDefault = Keyboards.bmpKey;

            this.lbHeader.Text = Globals.theApp.GetKonfigString("Systeminfo", "Systeminfo");

            int y;
            // Rows are stacked by advancing y. In landscape with a serial number, the rows sit at
            // software 50, license 100, serial 150, hardware 200 and battery 250. Without one, y
            // does not advance past the serial row, so hardware takes y 150 and battery y 200.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                y = 50;
                this.lbSoftware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                this.lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                this.lbSerial.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                if (ClassDbAppBase.MySerialNumber != null)
                {
                    y += 50;
                }
                this.lbHardware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                y += 50;
                this.lbAkku.Bounds = new System.Drawing.Rectangle(0, y, 1024, 25);
                this.btAktivieren.Bounds = new System.Drawing.Rectangle(450, 400, 125, 125);
            }
            else
            {
                // Portrait rows are 55 high so the two-line texts built in InitDialog fit. The
                // license row grows to 82 with a 107 step when bGeoViewerOrig adds a third line.
                // For example, it starts at 170 and moves the serial row to 277 instead of 250.
                y = 90;
                this.lbSoftware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                y += 80;
                if (Globals.theApp.bGeoViewerOrig)
                {
                    this.lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 82);
                    y += 107;
                }
                else
                {
                    this.lbLizenz.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                    y += 80;
                }
                this.lbSerial.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                if (ClassDbAppBase.MySerialNumber != null)
                {
                    y += 80;
                }
                this.lbHardware.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                y += 80;
                this.lbAkku.Bounds = new System.Drawing.Rectangle(0, y, 1024, 55);
                this.btAktivieren.Bounds = new System.Drawing.Rectangle(230, 780, 140, 150);
            }
            // The serial label still gets bounds but is hidden, because the row below it already
            // moved up into its slot.
            if (ClassDbAppBase.MySerialNumber == null)
            {
                this.lbSerial.Visible = false;
            }
        }

        //
        // Initialize
        public override void InitDialog()
        {
            base.InitDialog();

            // No text field to use virtual keyboard
            this.SetKeyboard(Keyboards.keyb_empty);


            // Check license
            String strTest = "";

            bool alg = false;

            // The alternate key check applies only when a device serial number exists. It counts
            // as registered just like a match with GetLicenseKey.
            if ((ClassDbAppBase.MySerialNumber != null) && (Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKeyAlgiz()))
            {
                        alg = true;
            }


            // For a registered license, two specific LIC4 values get their own fixed texts. Any
            // other value uses the configured full-version text.
            if ((Globals.theApp.ReadKonfig("LIC3") == ClassDbAppBase.GetLicenseKey()) || alg == true)
            {
                // Registered version
                if (Globals.theApp.ReadKonfig("LIC4") == "AELF Bayern")
                {
                    strTest = "Vollversion AELF Bayern";
                }
                else if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                {
                    strTest = "Lizenz ZenbeTra";
                }
                else
                {
                    strTest = Globals.theApp.GetKonfigString("Einstellungen", "Vollversion");
                }
            }
            else
            {

                // Two specific LIC3 values override the trial length with 30 or 15 before the
                // remaining days are computed.
                if (Globals.theApp.ReadKonfig("LIC3") == "473830")
                {
                    Globals.theApp.iTrial = 30;
                }
                if (Globals.theApp.ReadKonfig("LIC3") == "47380")
                {
                    Globals.theApp.iTrial = 15;
                }

                // f is the number of trial days shown. For example, iTrial 30 and lDaysLeft 28
                // give f = 2, and the plural text becomes "Demoversion (2 Tage)". Zero or a
                // negative value means expired, and exactly 1 picks the singular text. The "xxx"
                // placeholder in the configured string is replaced by the number.
                long f = Globals.theApp.iTrial - Globals.theApp.lDaysLeft;

                if (f < 1)
                {
                    // Trial expires
                    strTest = Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                }
                else if (f == 1)
                {
                    // 1 day left
                    strTest = "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", f.ToString());
                }
                else
                {
                    // 'n' days left
                    strTest = "  " + Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", f.ToString());
                }
            }


            // #################### GeoViewer ###################

            string gvTest = "";

            if (Globals.theApp.bGeoViewerOrig)
            {
                

                // gvTest stays empty when the error text does not contain "Demoversion". The day
                // count is compared as an integer but inserted as the original string.
                if (Globals.geoviewererror != null)
                {
                    // Trial version
                    if (Globals.geoviewererror.Contains("Demoversion"))
                    {
                        if (Globals.geoviewererror == "Demoversion (Demo-Zeitraum abgelaufen)")
                        {
                            // Trial expires
                            gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Demo-Zeitraum abgelaufen");
                        }
                        else if (Globals.theApp.ConvertToInt(Globals.geoviewerdays) == 1)
                        {
                            // 1 day left
                            gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tag)").Replace("xxx", Globals.geoviewerdays);
                        }
                        else
                        {
                            // 'n' days left
                            gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Demoversion (xxx Tage)").Replace("xxx", Globals.geoviewerdays);
                        }
                    }
                }
                else //keine Fehlermeldung
                {
                    // With no error, the text depends on strCaption. Any caption other than
                    // "basis" or "plus" leaves gvTest empty.
                    if (Globals.theApp.formGeoViewer.strCaption == "basis")
                    {
                        if (Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
                        {
                            gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Lizenz ZenbeTra");
                        }
                        else
                        {
                            gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Basis-Vollversion");
                        }

                    }

                    if (Globals.theApp.formGeoViewer.strCaption == "plus")
                    {
                        gvTest = Globals.theApp.GetKonfigString("Einstellungen", "Plus-Vollversion");
                    }
                }
            }



            // Info depending on orientation
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
                // Landscape joins caption and value with spaces on one line. Portrait joins them
                // with line breaks, matching the taller rows set in the constructor.
                this.lbSoftware.Text = Globals.theApp.GetKonfigString("Systeminfo", "Software:") + " " + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + " " + Globals.theApp.GetAssemblyVersion();
                this.lbLizenz.Text = Globals.theApp.GetKonfigString("Systeminfo", "Lizenz:") + " " + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": " + strTest;

                if (Globals.theApp.bGeoViewerOrig == true)
                {
                    this.lbLizenz.Text = this.lbLizenz.Text + ", GeoViewer: " + gvTest;
                }

                // The hardware ID is always shown. The device serial is filled only when it
                // exists, so the hidden label keeps its designer text otherwise.
                this.lbHardware.Text = Globals.theApp.GetKonfigString("Systeminfo", "Hardware-ID:") + " " + ClassDbAppBase.SerialNumber;
                if (ClassDbAppBase.MySerialNumber != null)
                {
                    this.lbSerial.Text = Globals.theApp.GetKonfigString("Systeminfo", "Geräte S/N:") + " " + ClassDbAppBase.MySerialNumber;
                }
            }
            else
            {
                this.lbSoftware.Text = Globals.theApp.GetKonfigString("Systeminfo", "Software:") + "\r\n" + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + " " + Globals.theApp.GetAssemblyVersion();
                this.lbLizenz.Text = Globals.theApp.GetKonfigString("Systeminfo", "Lizenz:") + "\r\n" + Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG") + ": " + strTest;
                if (Globals.theApp.bGeoViewerOrig == true)
                {
                    this.lbLizenz.Text = this.lbLizenz.Text + "\r\nGeoViewer: " + gvTest;
                }

                this.lbHardware.Text = Globals.theApp.GetKonfigString("Systeminfo", "Hardware-ID:") + "\r\n" + ClassDbAppBase.SerialNumber;
                if (ClassDbAppBase.MySerialNumber != null)
                {
                    this.lbSerial.Text = Globals.theApp.GetKonfigString("Systeminfo", "Geräte S/N:") + "\r\n" + ClassDbAppBase.MySerialNumber;
                }
            }
            // The battery row is the same in both orientations and is refreshed on every
            // InitDialog call.
            this.lbAkku.Text = Globals.theApp.GetKonfigString("Systeminfo", "Akkuzustand:") + " " + GetBatteryPercent().ToString() + "%";
            this.btAktivieren.Text = Globals.theApp.GetKonfigString("Systeminfo", "Lizenzierung");
        }

        //
        // Close / leave form
        //
        public override void btClose_Click(System.Object sender, System.EventArgs e)
        {
            // Closing this form switches back to FormMain.
            Globals.theApp.SwitchToForm("FormMain");
        }

        //
        // Switch to license window
        //
        public void btAktivieren_Click(System.Object sender, System.EventArgs e)
        {
            // This opens FormEinstellungen with the argument 5, where the license can be entered.
            Globals.theApp.SwitchToForm("FormEinstellungen", 5);
        }

    }
}
