/*
 * Main menu form. The constructor sets button images and configured texts, hides the new-list
 * button and places the other three buttons for the current orientation. Each click handler
 * switches to another form by name through the shared application object, and closing asks for
 * confirmation first. A mouse-up in either of two unmarked corner zones just below the top panel
 * opens configuration or database selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;
using Rundholz.Properties;
using Resco.Controls.OutlookControls;


namespace Rundholz
{
    public partial class FormMain : FormKeyb
    {
		public FormMain(ClassAppBase app, int theme)
            : base(app, theme)
        {
			// Must run first because it creates the buttons configured below; their designer
			// positions are then replaced by the orientation-specific bounds.
			InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Resources.Icon;
            btNeu.ImageDefault = Keyboards.bmpNew;
            btInfo.ImageDefault = Keyboards.bmpInfo;
            btAuswahl.ImageDefault = Keyboards.bmpOpen;
            btEinstellungen.ImageDefault = Keyboards.bmpConfig;
			lbHeader.Text = Globals.theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");
			btAuswahl.Text = Globals.theApp.GetKonfigString("Hauptmenue", "Listen-Auswahl");
			btInfo.Text = Globals.theApp.GetKonfigString("Hauptmenue", "System-Info");
			btEinstellungen.Text = Globals.theApp.GetKonfigString("Hauptmenue", "Funktionen/ Einstellungen");
            
            // Hidden after its image is set, but the designer still wires its Click handler.
            btNeu.Visible = false;

			// All three buttons are 210 wide. In landscape, Listen-Auswahl sits above the gap
			// between the other two. Portrait uses taller 250-pixel buttons.
			if (theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				btAuswahl.Bounds = new System.Drawing.Rectangle(407, 70, 210, 210); //Listen-Auswahl
				btInfo.Bounds = new System.Drawing.Rectangle(166, 310, 210, 210); //Systeminfo
				btEinstellungen.Bounds = new System.Drawing.Rectangle(658, 310, 210, 210); //Funktionen/ Einstellungen
			}
			else
			{
				btAuswahl.Bounds = new System.Drawing.Rectangle(195, 110, 210, 250); //Listen-Auswahl
				btInfo.Bounds = new System.Drawing.Rectangle(60, 530, 210, 250); //Systeminfo
				btEinstellungen.Bounds = new System.Drawing.Rectangle(330, 530, 210, 250); //Funktionen/ Einstellungen
			}
        }

        public override void InitDialog()
        {
            base.InitDialog();
            // Focus goes to the list selection button, the first visible menu entry.
            SetKeyboard(Keyboards.keyb_empty);
			btAuswahl.Focus();
        }

        public override void btClose_Click(object sender, System.EventArgs e)
        {
            // Only an explicit Yes ends the program; any other answer leaves the menu open.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Hauptmenue", "Programm beenden?")) == DialogResult.Yes)
            {
				Globals.theApp.ProgrammBeenden();
            }
        }
        private void btNeu_Click(object sender, EventArgs e)
        {
            // Set before the switch so that FormKopf finds these values on the shared application
            // object.
            Globals.theApp.id_File = -1; //Neuanlage
            Globals.theApp.id_Los = 0; //von der Liste wird kein Los vorbesetzt
            Globals.theApp.id_Polter = 0; //kein Polter vorgegeben
            Globals.theApp.id_Kopf = 1; //Regel-Markt

            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btAuswahl_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormSelFile");

        }

        public void btInfo_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormSysinfo");
        }

        public void btEinstellungen_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormFmenu");
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
			double dblclickX = e.X; //Klickposition auf Bildschirm
			double dblclickY = e.Y;
			double dblHeaderY;
			double dblHeaderWidth;
		
			// Example in portrait with Height 800, Width 600 and panelTop.Bottom 50: the zone
			// spans y 50–130. Clicks with x below 42 open configuration; clicks with x above 558
			// open the database.
			if (Globals.theApp.orientation == ClassAppBase.Orientation.Portrait)
            {
				dblHeaderY = (Height * 0.1) + panelTop.Bottom;
				dblHeaderWidth = Width * 0.07;
			}
			else //wenn Form querformtig dargestellt wird
			{
				dblHeaderY = (Height * 0.07) + panelTop.Bottom;
				dblHeaderWidth = Width * 0.1;
			}

			if (dblclickY > panelTop.Bottom && dblclickY < dblHeaderY)
            {
				if (dblclickX < dblHeaderWidth)
				{
					Globals.theApp.KonfigurationsAuswahl(false);
				}

				if (dblclickX > (Width - dblHeaderWidth))
				{
					Globals.theApp.DatenbankAuswahl(false);
				}
            }  
        }

    }
}
