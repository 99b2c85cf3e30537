using System;
using System.Collections.Generic;
using System.Text;
#if PocketPC || Smartphone
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;
using Resco.Controls.OutlookControls;
#else
using System.Windows.Forms;
#endif
using Sense;
using GeoFramework.Gps;
namespace Rundholz
{
	public class FormFmenu : Sense.FormKeyb
	{
		private int iPage;
                private System.Xml.XmlNodeList node_kartenreiter_liste_tab;
                private System.ComponentModel.IContainer components;

		public FormFmenu(ClassAppBase app, int theme) : base(app, theme)
		{
			//
			// Erforderlich f黵 die Designerunterst黷zung
			//
			InitializeComponent();

			base.ShowCloseButton = Globals.theApp.bShowClose;

			iconForm.BackgroundImage = Keyboards.bmpConfig;
			btAktivieren.ImageDefault = Keyboards.bmpKey;
			btGeoViewer.ImageDefault = Keyboards.bmpKarte;
			btAusdruck.ImageDefault = Keyboards.bmpPrinter;
			btBackup.ImageDefault = Keyboards.bmpBackup;
			btRestore.ImageDefault = Keyboards.bmpRestore;
			btAutoBackup.ImageDefault = Keyboards.bmpBackup;
			btKonfig.ImageDefault = Keyboards.bmpKonfigEmpfangen;
			btKontakte.ImageDefault = Keyboards.bmpKontakteEmpfangen;
			btKamera.ImageDefault = Keyboards.bmpCamera;
			btGPS.ImageDefault = Keyboards.bmpGps;
			btKluppeEinAus.ImageDefault = Keyboards.bmpKluppe;

			lbHeader.Text = Globals.theApp.GetKonfigString("Einstellungen", "Funktionen/Einstellungen");

			if (this.theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				btTab1.Bounds = new System.Drawing.Rectangle(10, 40, 330, 55);
				btTab2.Bounds = new System.Drawing.Rectangle(347, 40, 330, 55);
				btTab3.Bounds = new System.Drawing.Rectangle(684, 40, 330, 55);
				touchPanel1.Bounds = new System.Drawing.Rectangle(0, 89, 1024, 10);
				btAktivieren.Bounds = new System.Drawing.Rectangle(30, 150, 125, 125);
				btPiepser.Bounds = new System.Drawing.Rectangle(30, 150, 125, 125);
				btGPS.Bounds = new System.Drawing.Rectangle(30, 150, 125, 125);

				// 10er
				bt10er.Bounds = new System.Drawing.Rectangle(30, 150, 125, 125);

				btAutoBackup.Bounds = new System.Drawing.Rectangle(30, 150, 125, 125);
			}
			else
			{
				btTab1.Bounds = new System.Drawing.Rectangle(10, 55, 330, 87);
				btTab2.Bounds = new System.Drawing.Rectangle(347, 55, 330, 87);
				btTab3.Bounds = new System.Drawing.Rectangle(684, 55, 330, 87);
				touchPanel1.Bounds = new System.Drawing.Rectangle(0, 134, 1024, 10);
				btAktivieren.Bounds = new System.Drawing.Rectangle(30, 150, 120, 150);
				btPiepser.Bounds = new System.Drawing.Rectangle(30, 150, 120, 150);
				btGPS.Bounds = new System.Drawing.Rectangle(30, 150, 120, 150);
				// 10er
				bt10er.Bounds = new System.Drawing.Rectangle(30, 150, 120, 150);

				btAutoBackup.Bounds = new System.Drawing.Rectangle(30, 150, 120, 150);
			}
			
			touchPanel1.Tag = "1";

			KonfigTabs();
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty);
			ShowPage(iPage);
		}

		private void ShowPage(int page)
		{
			if (iPage != page)
			{
				iPage = page;
			}

            Globals.theApp.ChangeState(btTab1, page == 0);
            Globals.theApp.ChangeState(btTab2, page == 1);
            Globals.theApp.ChangeState(btTab3, page == 2);

            btBackup.Visible =
            btAutoBackup.Visible =  btRestore.Visible = btDeleteDb.Visible = btReset.Visible = false;

            btAktivieren.Visible = btPiepser.Visible = btGPS.Visible = 
            bt10er.Visible = btGeoViewer.Visible = btKluppeEinAus.Visible = btAusdruck.Visible = false;

            btKonfig.Visible = btKontakte.Visible = btKamera.Visible = false;

            System.Xml.XmlNode node_kartenreiter_tab = node_kartenreiter_liste_tab[iPage];

            System.Xml.XmlNodeList node_kartenreiter_liste_tab_taste = node_kartenreiter_liste_tab[iPage].SelectNodes("Taste");

            for (int i = 0; i < node_kartenreiter_liste_tab_taste.Count; i++)
            {
                MyButton tmpbu = GetButton(node_kartenreiter_liste_tab_taste[i].SelectSingleNode("Funktion").InnerText);
                if (tmpbu != null)
                {
                    if (tmpbu.Active)
                    {
                        tmpbu.Visible = true;
                        string text = node_kartenreiter_liste_tab_taste[i].SelectSingleNode("Text").InnerText;
                        if (text.IndexOf(" ") > -1)
                        {
                            int index = text.LastIndexOf(" ");
                            text = text.Remove(index, 1);
                            text = text.Insert(index, "\r\n");
                        }
                        else { text = text + "\r\n"; }
                        tmpbu.Text = text;
                    }
                }
            }
			btEnter.Focus();
		}

        public override void btClose_Click(Object sender, System.EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormMain");
		}

        public void btTab1_Click(Object sender, System.EventArgs e)
        {
            ShowPage(0);
        }

        public void btTab2_Click(Object sender, System.EventArgs e)
        {
            ShowPage(1);
        }

        public void btTab3_Click(Object sender, System.EventArgs e)
        {
            ShowPage(2);
        }

        public void btAktivieren_Click(Object sender, System.EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormEinstellungen", 5);
        }

        private void btPiepser_Click(object sender, EventArgs e)
        {
            string sounds = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText;

            DialogResult res;
            if (sounds == "Ein") //ausschalten
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Sounds beim Tippen:"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "Ein"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            }
            else
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Sounds beim Tippen:"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "Ein"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            }

            if (res == DialogResult.Yes)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText = "Ein";
            }
            else { Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText = "Aus"; }

            if (sounds != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText)
            {
                Globals.SaveXml();
            }

            this.theApp.Sounds = ((Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText == "Ein") ? true : false);
        }

        private MyButton GetButton(string strTaste)
        {
            switch (strTaste)
            {
                case "Datensicherung":
                    return btBackup;
                case "Datensich. autom.":
                    return btAutoBackup;
                case "Datenwiederherstellung":
                    return btRestore;
                case "Datenbank löschen":
                    return btDeleteDb;
                case "Reset":
                    return btReset;
                case "Lizenz":
                    return btAktivieren;
                case "Sounds":
                    return btPiepser;
                case "GPS":
                    return btGPS;
                case "10-er Signal":
                    return bt10er;
                case "GeoViewer":
                    return btGeoViewer;
                case "Kluppe ein/aus":
                    return btKluppeEinAus;
                case "Ausdruck":
                    return btAusdruck;
                case "Konfiguration-Empfangen":
                    return btKonfig;
                case "Kontakte-Empfangen":
                    return btKontakte;
                case "Kamera":
                    return btKamera;

                default:
                    return null;
            }
        }

        private void KonfigTabs()
        {
            this.btTab1.Visible = btTab2.Visible = btTab3.Visible = false;

            System.Xml.XmlNode node_einstellungen = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("Einstellungen");
            // Konfigtexte und Co

            System.Xml.XmlNode node_kartenreiter = node_einstellungen.SelectSingleNode("Kartenreiter");
            // Neue Liste der Kartenreiter - und Inhalt
            node_kartenreiter_liste_tab = node_kartenreiter.SelectNodes("Tab");

            int X = 0;
            int Y = this.btTab1.Top;

            for (int i = 0; i < node_kartenreiter_liste_tab.Count; i++)
            {
                MyButton bu = null;
                switch (i)
                {
                    case 0:
                        bu = btTab1;
                        break;
                    case 1:
                        bu = btTab2;
                        break;
                    case 2:
                        bu = btTab3;
                        break;
                }

                if ((X + (int)Math.Round((double)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000d)) > (Globals.theApp.iDefaultWidth))
                {
                    X = 0;
                    Y -= bu.Height;
                }

                if (node_kartenreiter_liste_tab.Count == 1) { this.touchPanel1.Visible = false; }
                else { bu.Visible = true; }
                bu.Text = node_kartenreiter_liste_tab[i].SelectSingleNode("Text").InnerText;
                bu.Bounds = new System.Drawing.Rectangle(X + (int)(3f * Globals.theApp.fFactorX), Y,
                    (int)Math.Round((double)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000d - 6), bu.Bounds.Height);
                X += (int)Math.Round((double)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab[i].SelectSingleNode("Breite").InnerText) / 1000d);

                System.Xml.XmlNodeList node_kartenreiter_liste_tab_taste = node_kartenreiter_liste_tab[i].SelectNodes("Taste");

                for (int j = 0; j < node_kartenreiter_liste_tab_taste.Count; j++)
                {
                    MyButton tmpbu = GetButton(node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Funktion").InnerText);
                    if (tmpbu != null)
                    {
                        MyButton button = tmpbu;

                        button.Bounds = new System.Drawing.Rectangle(
                        (int)Math.Round((double)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Position-X").InnerText) / 1000d),
                        (int)Math.Round((double)Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Position-Y").InnerText) / 1000d),
                        (int)Math.Round((double)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Breite").InnerText) / 1000d),
                        (int)Math.Round((double)Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Hoehe").InnerText) / 1000d));

                        button.Text = node_kartenreiter_liste_tab_taste[j].SelectSingleNode("Text").InnerText;
                    }
                }
            }
        }

        private void btBackup_Click(object sender, EventArgs e)
        {
            // Fragen, ob durchfuehren
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"),
                                          Globals.theApp.GetKonfigString("Allgemein", "OK"),
                                          Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                Globals.theApp.Sichern(false, "");
            }
        }

        private void btDeleteDb_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Achtung, hiermit werden alle Holzdaten gelöscht!"),
                                              Globals.theApp.GetKonfigString("Allgemein", "OK"),
                                              Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                Globals.theApp.Sichern(true, "_Auto_Delete");

                Globals.theApp.dsKopfdaten.DeleteTable();
                Globals.theApp.dsKopfdaten.Reset(null);
                Globals.theApp.dsLosdaten.DeleteTable();
                Globals.theApp.dsWaldortdaten.DeleteTable();
                Globals.theApp.dsPolterdaten.DeleteTable();
                Globals.theApp.dsNFdaten.DeleteTable();
                Globals.theApp.dsVorbeldaten.DeleteTable();
                Globals.theApp.dsHolzdaten.DeleteTable();
                Globals.theApp.dsManteldaten.DeleteTable();
                Globals.theApp.dsHoehedaten.DeleteTable();
                Globals.theApp.dsSektionsdaten.DeleteTable();
                Globals.theApp.dsPreisdaten.DeleteTable();

                Globals.theApp.WriteKonfig("LONGITUDE_LAST", "");
                Globals.theApp.WriteKonfig("LATITUDE_LAST", "");
            }
        }

        private void btRestore_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.CheckRestore()) { return; }
            FormRestore formSelectRestore = new FormRestore(Globals.theApp.GetKonfigString("Einstellungen", "Auswahl Datensicherungen"));
            if (formSelectRestore.SetApp(Globals.theApp))
            {
                formSelectRestore.ShowDialog();
            }
        }

        private void btGPS_Click(object sender, EventArgs e)
        {
            int aktEinstellung = 0;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Ständig") { aktEinstellung = 1; }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Bedarf") { aktEinstellung = 2; }
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Aus") { aktEinstellung = 3; }

            DialogResult res = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Einstellungen", "GPS-Empfang 'Ständig' oder bei 'Bedarf' oder 'Aus'?"),
                                            Globals.theApp.GetKonfigString("Einstellungen", "Ständig"),
                                            Globals.theApp.GetKonfigString("Einstellungen", "Bedarf"),
                                            Globals.theApp.GetKonfigString("Einstellungen", "Aus"), aktEinstellung);
            if (res == DialogResult.Yes)
            {
                if (aktEinstellung == 1) { return; }
                if (aktEinstellung == 3) { Globals.theApp.InitGps(); }
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Ständig"; Globals.theApp.iGPS = 1;

                if (!Globals.bLocationSensor && Globals.theApp.bGpsDetected && Globals.theApp.GpsDevice.State != ExecutionState.Open)
                {
                    try { Globals.theApp.GpsDevice.Start(); }
                    catch (Exception) { Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!")); Globals.theApp.bGpsPortNotSet = true; }
                }
            }
            if (res == DialogResult.No)
            {
                if (aktEinstellung == 2) { return; }
                if (aktEinstellung == 3) { Globals.theApp.InitGps(); }
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Bedarf"; Globals.theApp.iGPS = 2;
                if (!Globals.bLocationSensor)
                {
                    // ist es gerade aktiv? ausschalten
                    if (Globals.theApp.bGpsDetected && Globals.theApp.GpsDevice.State == ExecutionState.Open) { Globals.theApp.GpsDevice.Stop(); }
                    // und nochmal ein/aus fuer Errorvalue
                    try { Globals.theApp.GpsDevice.Start(); Globals.theApp.GpsDevice.Stop(); }
                    catch (Exception) { Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!")); Globals.theApp.bGpsPortNotSet = true; }
                }
            }
            if (res == DialogResult.Cancel)
            {
                if (aktEinstellung == 3) { return; }
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText = "Aus"; Globals.theApp.iGPS = 3;

                if (!Globals.bLocationSensor && Globals.theApp.bGpsDetected && Globals.theApp.GpsDevice.State == ExecutionState.Open) { Globals.theApp.GpsDevice.Stop(); }
            }
            Globals.SaveXml();
        }

        private void btAutoBackup_Click(object sender, EventArgs e)
        {
            // Wert in der Config aendern, und in der Konfig speichern
            string saveBackup = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText;

            DialogResult res;
            if (saveBackup == "Ja") //ausschalten
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Automatische Datensicherung aktivieren?"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }
            else
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Automatische Datensicherung aktivieren?"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }

            if (res == DialogResult.Yes)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText = "Ja";
            }
            else { Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText = "Nein"; }

            if (saveBackup != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText)
            {
                Globals.SaveXml();
            }
            bool bAkt = Globals.theApp.bAutoBackup;
            Globals.theApp.bAutoBackup = ((Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText == "Ja") ? true : false);

            if (!bAkt && Globals.theApp.bAutoBackup)
            {
                Globals.theApp.CheckIfSdCardExists();
            }
        }

      private void bt10er_Click(object sender, EventArgs e)
        {
            // Wert in der Config aendern, und in der Konfig speichern
            string signal = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText;

            DialogResult res;
            if (signal == "1") //ausschalten
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "Ein"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            }
            else
            {
                // Fragen, ob ausschalten bzw eingeschalten
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "Ein"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
            }

            if (res == DialogResult.Yes)
            {
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "1";
            }
            else
            { Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText = "0"; }

            if (signal != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText)
            {
                Globals.SaveXml();
            }

            Globals.theApp.i10er = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText);
        }

        private void btGeoViewer_Click(object sender, EventArgs e)
        {
            DialogResult res;
            if (Globals.theApp.bGeoViewerOrig) // ist angekommen
            {
                // Fragen, ob aktivieren bzw deaktivieren
                res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "GeoViewer aktivieren?"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                                           Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }
            else
            {
                // Fragen, ob aktivieren bzw deaktivieren
                res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "GeoViewer aktivieren?"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "JA"),
                                          Globals.theApp.GetKonfigString("Einstellungen", "NEIN"));
            }

            bool bAnwenden = false;
            if (res == DialogResult.Yes && !Globals.theApp.bGeoViewerOrig)
            {
                // in der ini anpassen und programm beenden
                // In der *.ini die Geodaten angleichen
                string f1 = Globals.programpath + "\\" + "MF.Rundholz.tmp";
                System.IO.StreamReader inistream = new System.IO.StreamReader(Globals.inidatei);
                System.IO.StreamWriter outistream = new System.IO.StreamWriter(f1, false, Encoding.UTF8);
                string inistr = inistream.ReadLine();
                bool bNeu = false;
                while (inistr != null)
                {
                    if (inistr.Trim() != "GIS=GeoViewer" && inistr.Trim() != ";GIS=GeoViewer" && inistr.Trim() != ";[GIS]")
                    { outistream.Write(inistr + "\r\n"); }
                    if (inistr.Trim() == "[GIS]")
                    { outistream.Write("GIS=GeoViewer" + "\r\n"); bNeu = true; }
                    inistr = inistream.ReadLine();
                }
                if (!bNeu) { outistream.Write("[GIS]" + "\r\n"); outistream.Write("GIS=GeoViewer" + "\r\n"); }
                outistream.Close();
                inistream.Close();

                System.IO.File.Delete(Globals.inidatei);
                ClassAppBase.FileMove(f1, Globals.inidatei);
                System.IO.File.Delete(f1);
                
                bAnwenden = true;
            }

            if (res == DialogResult.No && Globals.theApp.bGeoViewerOrig)
            {
                // in der ini anpassen und programm beenden
                // In der *.ini die Geodaten angleichen
                string f1 = Globals.programpath + "\\MF.Rundholz.tmp";
                System.IO.StreamReader inistream = new System.IO.StreamReader(Globals.inidatei);
                System.IO.StreamWriter outistream = new System.IO.StreamWriter(f1, false, Encoding.UTF8);
                string inistr = inistream.ReadLine();
                while (inistr != null)
                {
                    if (inistr.Trim() == "GIS=GeoViewer")
                    { outistream.Write(";GIS=GeoViewer" + "\r\n"); }

                    else
                    { outistream.Write(inistr + "\r\n"); }

                    inistr = inistream.ReadLine();
                }
                outistream.Close();
                inistream.Close();

                System.IO.File.Delete(Globals.inidatei);
                ClassAppBase.FileMove(f1, Globals.inidatei);
                System.IO.File.Delete(f1);
                
                bAnwenden = true;
            }

            if (bAnwenden)
            {
                Globals.theApp.ShowMessageOk("GeoViewer: " + Globals.theApp.GetKonfigString("Einstellungen", "Zur Übernahme der Einstellungen wird Programm nun beendet, bitte neu starten!"));
                Globals.theApp.ProgrammBeenden();
            }
        }

        private void btKluppeEinAus_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) {Globals.theApp.WriteKonfig("KLUPPE", 1L);}
            else {Globals.theApp.WriteKonfig("KLUPPE", 0L);}
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) { Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus ausgeschaltet!")); }
            else{Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus aktiviert!"));}
        }

        private void btAusdruck_Click(object sender, EventArgs e) { Globals.theApp.SwitchToForm("FormEinstellungen", 15); }

        private void btKonfig_Click(object sender, EventArgs e) { Globals.theApp.formSelFile.btKonfig_Click(sender, e); }

        private void btKontakte_Click(object sender, EventArgs e) { Globals.theApp.formSelFile.btKontakte_Click(sender, e); }

        private void btKamera_Click(object sender, EventArgs e) { Globals.theApp.SwitchToForm("FormEinstellungen", 18); }

        /// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
		/// Erforderliche Methode f黵 die Designerunterst黷zung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor ge舛dert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.btTab3 = new Sense.MyButton();
            this.btTab2 = new Sense.MyButton();
            this.btTab1 = new Sense.MyButton();
            this.touchPanel1 = new Resco.Controls.CommonControls.TouchPanel();
            this.btAktivieren = new Sense.MyButton();
            this.btPiepser = new Sense.MyButton();
            this.btBackup = new Sense.MyButton();
            this.btRestore = new Sense.MyButton();
            this.btReset = new Sense.MyButton();
            this.btDeleteDb = new Sense.MyButton();
            this.btGPS = new Sense.MyButton();
            this.btAutoBackup = new Sense.MyButton();
            this.bt10er = new Sense.MyButton();
            this.btGeoViewer = new Sense.MyButton();
            this.btKluppeEinAus = new Sense.MyButton();
            this.btAusdruck = new Sense.MyButton();
            this.btKonfig = new Sense.MyButton();
            this.btKontakte = new Sense.MyButton();
            this.btKamera = new Sense.MyButton();
            this.touchPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btTab3
            // 
            this.btTab3.Active = true;
            this.btTab3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab3.Location = new System.Drawing.Point(245, 12);
            this.btTab3.Name = "btTab3";
            this.btTab3.Size = new System.Drawing.Size(105, 21);
            this.btTab3.Style = 3;
            this.btTab3.TabIndex = 33;
            this.btTab3.TabStop = false;
            this.btTab3.Text = "Einstellungen";
            this.btTab3.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab3.Click += new System.EventHandler(this.btTab3_Click);
            // 
            // btTab2
            // 
            this.btTab2.Active = true;
            this.btTab2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab2.Location = new System.Drawing.Point(131, 9);
            this.btTab2.Name = "btTab2";
            this.btTab2.Size = new System.Drawing.Size(89, 21);
            this.btTab2.Style = 3;
            this.btTab2.TabIndex = 32;
            this.btTab2.TabStop = false;
            this.btTab2.Text = "Konfiguration";
            this.btTab2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab2.Click += new System.EventHandler(this.btTab2_Click);
            // 
            // btTab1
            // 
            this.btTab1.Active = true;
            this.btTab1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab1.Location = new System.Drawing.Point(36, 9);
            this.btTab1.Name = "btTab1";
            this.btTab1.Size = new System.Drawing.Size(89, 21);
            this.btTab1.Style = 3;
            this.btTab1.TabIndex = 31;
            this.btTab1.TabStop = false;
            this.btTab1.Text = "Funktionen";
            this.btTab1.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab1.Click += new System.EventHandler(this.btTab1_Click);
            // 
            // touchPanel1
            // 
            this.touchPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.touchPanel1.Location = new System.Drawing.Point(12, 36);
            this.touchPanel1.Name = "touchPanel1";
            this.touchPanel1.Size = new System.Drawing.Size(445, 19);
            this.touchPanel1.TabIndex = 30;
            this.touchPanel1.Text = "touchPanel1";
            // 
            // btAktivieren
            // 
            this.btAktivieren.Active = true;
            this.btAktivieren.BackgroundOpacity = 0.5;
            this.btAktivieren.BorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.BorderCornerSize = 10;
            this.btAktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btAktivieren.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAktivieren.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAktivieren.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btAktivieren.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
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
            this.btAktivieren.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btAktivieren.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAktivieren.Click += new System.EventHandler(this.btAktivieren_Click);
            // 
            // btPiepser
            // 
            this.btPiepser.Active = true;
            this.btPiepser.BackgroundOpacity = 0.5;
            this.btPiepser.BorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.BorderCornerSize = 10;
            this.btPiepser.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btPiepser.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btPiepser.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btPiepser.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btPiepser.ImageDefault = global::Rundholz.Properties.Resources.Sound;
            this.btPiepser.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btPiepser.Location = new System.Drawing.Point(12, 207);
            this.btPiepser.Name = "btPiepser";
            this.btPiepser.PressedBackColor = System.Drawing.Color.DimGray;
            this.btPiepser.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.Size = new System.Drawing.Size(101, 97);
            this.btPiepser.StretchImage = true;
            this.btPiepser.Style = 2;
            this.btPiepser.TabIndex = 37;
            this.btPiepser.TabStop = false;
            this.btPiepser.Text = "Sounds";
            this.btPiepser.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btPiepser.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btPiepser.Click += new System.EventHandler(this.btPiepser_Click);
            // 
            // btBackup
            // 
            this.btBackup.Active = true;
            this.btBackup.BackgroundOpacity = 0.5;
            this.btBackup.BorderColor = System.Drawing.Color.Transparent;
            this.btBackup.BorderCornerSize = 10;
            this.btBackup.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btBackup.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btBackup.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btBackup.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btBackup.Location = new System.Drawing.Point(245, 77);
            this.btBackup.Name = "btBackup";
            this.btBackup.PressedBackColor = System.Drawing.Color.DimGray;
            this.btBackup.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btBackup.Size = new System.Drawing.Size(101, 97);
            this.btBackup.StretchImage = true;
            this.btBackup.Style = 2;
            this.btBackup.TabIndex = 38;
            this.btBackup.TabStop = false;
            this.btBackup.Text = "Backup";
            this.btBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btBackup.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // btRestore
            // 
            this.btRestore.Active = true;
            this.btRestore.BackgroundOpacity = 0.5;
            this.btRestore.BorderColor = System.Drawing.Color.Transparent;
            this.btRestore.BorderCornerSize = 10;
            this.btRestore.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRestore.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btRestore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btRestore.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btRestore.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btRestore.Location = new System.Drawing.Point(356, 77);
            this.btRestore.Name = "btRestore";
            this.btRestore.PressedBackColor = System.Drawing.Color.DimGray;
            this.btRestore.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btRestore.Size = new System.Drawing.Size(101, 97);
            this.btRestore.StretchImage = true;
            this.btRestore.Style = 2;
            this.btRestore.TabIndex = 39;
            this.btRestore.TabStop = false;
            this.btRestore.Text = "Restore";
            this.btRestore.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btRestore.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btRestore.Click += new System.EventHandler(this.btRestore_Click);
            // 
            // btReset
            // 
            this.btReset.Active = true;
            this.btReset.BackgroundOpacity = 0.5;
            this.btReset.BorderColor = System.Drawing.Color.Transparent;
            this.btReset.BorderCornerSize = 10;
            this.btReset.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btReset.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btReset.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btReset.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btReset.ImageDefault = global::Rundholz.Properties.Resources.Reboot;
            this.btReset.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btReset.Location = new System.Drawing.Point(131, 198);
            this.btReset.Name = "btReset";
            this.btReset.PressedBackColor = System.Drawing.Color.DimGray;
            this.btReset.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.Size = new System.Drawing.Size(101, 97);
            this.btReset.StretchImage = true;
            this.btReset.Style = 2;
            this.btReset.TabIndex = 40;
            this.btReset.TabStop = false;
            this.btReset.Text = "Reset";
            this.btReset.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btReset.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btDeleteDb
            // 
            this.btDeleteDb.Active = true;
            this.btDeleteDb.BackgroundOpacity = 0.5;
            this.btDeleteDb.BorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.BorderCornerSize = 10;
            this.btDeleteDb.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btDeleteDb.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDeleteDb.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDeleteDb.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btDeleteDb.ImageDefault = global::Rundholz.Properties.Resources.Delete_Db;
            this.btDeleteDb.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btDeleteDb.Location = new System.Drawing.Point(249, 207);
            this.btDeleteDb.Name = "btDeleteDb";
            this.btDeleteDb.PressedBackColor = System.Drawing.Color.DimGray;
            this.btDeleteDb.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.Size = new System.Drawing.Size(101, 97);
            this.btDeleteDb.StretchImage = true;
            this.btDeleteDb.Style = 2;
            this.btDeleteDb.TabIndex = 41;
            this.btDeleteDb.TabStop = false;
            this.btDeleteDb.Text = "DeleteDb";
            this.btDeleteDb.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btDeleteDb.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btDeleteDb.Click += new System.EventHandler(this.btDeleteDb_Click);
            // 
            // btGPS
            // 
            this.btGPS.Active = true;
            this.btGPS.BackgroundOpacity = 0.5;
            this.btGPS.BorderColor = System.Drawing.Color.Transparent;
            this.btGPS.BorderCornerSize = 10;
            this.btGPS.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btGPS.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGPS.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGPS.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btGPS.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btGPS.Location = new System.Drawing.Point(24, 90);
            this.btGPS.Name = "btGPS";
            this.btGPS.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGPS.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGPS.Size = new System.Drawing.Size(101, 97);
            this.btGPS.StretchImage = true;
            this.btGPS.Style = 2;
            this.btGPS.TabIndex = 42;
            this.btGPS.TabStop = false;
            this.btGPS.Text = "GPS";
            this.btGPS.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btGPS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGPS.Click += new System.EventHandler(this.btGPS_Click);
            // 
            // btAutoBackup
            // 
            this.btAutoBackup.Active = true;
            this.btAutoBackup.BackgroundOpacity = 0.5;
            this.btAutoBackup.BorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.BorderCornerSize = 10;
            this.btAutoBackup.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btAutoBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAutoBackup.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAutoBackup.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btAutoBackup.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btAutoBackup.Location = new System.Drawing.Point(356, 198);
            this.btAutoBackup.Name = "btAutoBackup";
            this.btAutoBackup.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAutoBackup.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.Size = new System.Drawing.Size(101, 97);
            this.btAutoBackup.StretchImage = true;
            this.btAutoBackup.Style = 2;
            this.btAutoBackup.TabIndex = 43;
            this.btAutoBackup.TabStop = false;
            this.btAutoBackup.Text = "Datensich. autom.";
            this.btAutoBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btAutoBackup.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAutoBackup.Click += new System.EventHandler(this.btAutoBackup_Click);
            // 
            // btKluppeEinAus
            // 
            this.btKluppeEinAus.Active = true;
            this.btKluppeEinAus.BackgroundOpacity = 0.5;
            this.btKluppeEinAus.BorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.BorderCornerSize = 10;
            this.btKluppeEinAus.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btKluppeEinAus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKluppeEinAus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKluppeEinAus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btKluppeEinAus.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKluppeEinAus.Location = new System.Drawing.Point(24, 328);
            this.btKluppeEinAus.Name = "btKluppeEinAus";
            this.btKluppeEinAus.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKluppeEinAus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.Size = new System.Drawing.Size(101, 97);
            this.btKluppeEinAus.StretchImage = true;
            this.btKluppeEinAus.Style = 2;
            this.btKluppeEinAus.TabIndex = 44;
            this.btKluppeEinAus.TabStop = false;
            this.btKluppeEinAus.Text = "btKluppeEinAus";
            this.btKluppeEinAus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btKluppeEinAus.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKluppeEinAus.Click += new System.EventHandler(this.btKluppeEinAus_Click);
            // 
            // bt10er
            // 
            this.bt10er.Active = true;
            this.bt10er.BackgroundOpacity = 0.5;
            this.bt10er.BorderColor = System.Drawing.Color.Transparent;
            this.bt10er.BorderCornerSize = 10;
            this.bt10er.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.bt10er.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt10er.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.bt10er.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
           this.bt10er.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.bt10er.ImageDefault = Rundholz.Properties.Resources.Signum;
            this.bt10er.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.bt10er.Location = new System.Drawing.Point(24, 328);
            this.bt10er.Name = "bt10er";
            this.bt10er.PressedBackColor = System.Drawing.Color.DimGray;
            this.bt10er.PressedBorderColor = System.Drawing.Color.Transparent;
            this.bt10er.Size = new System.Drawing.Size(101, 97);
            this.bt10er.StretchImage = true;
            this.bt10er.Style = 2;
            this.bt10er.TabIndex = 44;
            this.bt10er.TabStop = false;
            this.bt10er.Text = "10-er Signal";
            this.bt10er.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.bt10er.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.bt10er.Click += new System.EventHandler(this.bt10er_Click);
            // 
            // btGeoViewer
            // 
            this.btGeoViewer.Active = true;
            this.btGeoViewer.BackgroundOpacity = 0.5;
            this.btGeoViewer.BorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.BorderCornerSize = 10;
            this.btGeoViewer.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btGeoViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGeoViewer.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGeoViewer.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btGeoViewer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btGeoViewer.Location = new System.Drawing.Point(24, 328);
            this.btGeoViewer.Name = "btGeoViewer";
            this.btGeoViewer.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGeoViewer.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.Size = new System.Drawing.Size(101, 97);
            this.btGeoViewer.StretchImage = true;
            this.btGeoViewer.Style = 2;
            this.btGeoViewer.TabIndex = 44;
            this.btGeoViewer.TabStop = false;
            this.btGeoViewer.Text = "btGeoViewer";
            this.btGeoViewer.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btGeoViewer.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGeoViewer.Click += new System.EventHandler(this.btGeoViewer_Click);
            // 
            // btAusdruck
            // 
            this.btAusdruck.Active = true;
            this.btAusdruck.BackgroundOpacity = 0.5;
            this.btAusdruck.BorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.BorderCornerSize = 10;
            this.btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btAusdruck.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btAusdruck.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btAusdruck.Location = new System.Drawing.Point(24, 328);
            this.btAusdruck.Name = "btAusdruck";
            this.btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.Size = new System.Drawing.Size(101, 97);
            this.btAusdruck.StretchImage = true;
            this.btAusdruck.Style = 2;
            this.btAusdruck.TabIndex = 44;
            this.btAusdruck.TabStop = false;
            this.btAusdruck.Text = "btAusdruck";
            this.btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btAusdruck.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
            // 
            // btKonfig
            // 
            this.btKonfig.Active = true;
            this.btKonfig.BackgroundOpacity = 0.5;
            this.btKonfig.BorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.BorderCornerSize = 10;
            this.btKonfig.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btKonfig.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKonfig.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKonfig.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btKonfig.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKonfig.Location = new System.Drawing.Point(24, 328);
            this.btKonfig.Name = "btKonfig";
            this.btKonfig.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKonfig.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.Size = new System.Drawing.Size(101, 97);
            this.btKonfig.StretchImage = true;
            this.btKonfig.Style = 2;
            this.btKonfig.TabIndex = 44;
            this.btKonfig.TabStop = false;
            this.btKonfig.Text = "btKonfig";
            this.btKonfig.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btKonfig.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKonfig.Click += new System.EventHandler(this.btKonfig_Click);
            // 
            // btKontakte
            // 
            this.btKontakte.Active = true;
            this.btKontakte.BackgroundOpacity = 0.5;
            this.btKontakte.BorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.BorderCornerSize = 10;
            this.btKontakte.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btKontakte.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKontakte.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKontakte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btKontakte.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKontakte.Location = new System.Drawing.Point(24, 328);
            this.btKontakte.Name = "btKontakte";
            this.btKontakte.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKontakte.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.Size = new System.Drawing.Size(101, 97);
            this.btKontakte.StretchImage = true;
            this.btKontakte.Style = 2;
            this.btKontakte.TabIndex = 44;
            this.btKontakte.TabStop = false;
            this.btKontakte.Text = "btKontakte";
            this.btKontakte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btKontakte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKontakte.Click += new System.EventHandler(this.btKontakte_Click);
            // 
            // btKamera
            // 
            this.btKamera.Active = true;
            this.btKamera.BackgroundOpacity = 0.5;
            this.btKamera.BorderColor = System.Drawing.Color.Transparent;
            this.btKamera.BorderCornerSize = 10;
            this.btKamera.BorderStyle = Resco.Controls.RescoBorderStyle.Square;
            this.btKamera.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKamera.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKamera.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKamera.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeftCorner;
            this.btKamera.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKamera.Location = new System.Drawing.Point(24, 328);
            this.btKamera.Name = "btKamera";
            this.btKamera.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKamera.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKamera.Size = new System.Drawing.Size(101, 97);
            this.btKamera.StretchImage = true;
            this.btKamera.Style = 2;
            this.btKamera.TabIndex = 44;
            this.btKamera.TabStop = false;
            this.btKamera.Text = "btKamera";
            this.btKamera.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomRightCorner;
            this.btKamera.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKamera.Click += new System.EventHandler(this.btKamera_Click);
            // 
            // FormFmenu
            // 
            this.ClientSize = new System.Drawing.Size(465, 464);
            this.Controls.Add(this.btKamera);
            this.Controls.Add(this.btKontakte);
            this.Controls.Add(this.btKonfig);
            this.Controls.Add(this.btAusdruck);
            this.Controls.Add(this.btKluppeEinAus);
            this.Controls.Add(this.btGeoViewer);
            this.Controls.Add(this.bt10er);
            this.Controls.Add(this.btAutoBackup);
            this.Controls.Add(this.btGPS);
            this.Controls.Add(this.btDeleteDb);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.btBackup);
            this.Controls.Add(this.btPiepser);
            this.Controls.Add(this.btAktivieren);
            this.Controls.Add(this.touchPanel1);
            this.Controls.Add(this.btTab3);
            this.Controls.Add(this.btTab2);
            this.Controls.Add(this.btTab1);
            this.Name = "FormFmenu";
            this.touchPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region Funktionsbuttons:

        private MyButton btTab3;
        private MyButton btTab2;
        private MyButton btTab1;
        private Resco.Controls.CommonControls.TouchPanel touchPanel1;
        private MyButton btAktivieren;
        private MyButton btPiepser;
        private MyButton btBackup;
        private MyButton btRestore;
        private MyButton btReset;
        private MyButton btDeleteDb;
        private MyButton btGPS;
        private MyButton btAutoBackup;
        private MyButton bt10er;
        private MyButton btGeoViewer;
        private MyButton btKluppeEinAus;
        private MyButton btAusdruck;
        private MyButton btKonfig;
        private MyButton btKontakte;
        private MyButton btKamera;

        #endregion
    }
}
