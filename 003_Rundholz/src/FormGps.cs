// GPS-Positionsaufnahme: zeigt die vom Empfaenger gelieferte Position; "Übernehmen" gibt sie ueber
// strLat/strLong und ModalAction(1) an das aufrufende Formular zurueck, "Tastatur" = ModalAction(2)
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using GeoFramework;
using Sense;

namespace Rundholz
{
	public class FormGps : Form
	{
		private ClassAppBase theApp;
		private FormBase formAufruf;
		private Label lbStatus;
		private Label lbPosition;
		private Button btUebernehmen;
		private Button btTastatur;
		private Button btAbbruch;
		private string strLat;
		private string strLong;
		/// <summary>
		/// Result code for the caller: 1 take-over, 2 keyboard, 0 cancel.
		/// </summary>
		private int iRet;

		public FormGps()
		{
			lbStatus = new Label();
			lbPosition = new Label();
			btUebernehmen = new Button();
			btTastatur = new Button();
			btAbbruch = new Button();
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			// Fills the primary screen, and the layout is derived from its size. For example, a
			// width of 480 gives three buttons of (480 - 40) / 3 = 146 pixels.
			Bounds = Screen.PrimaryScreen.Bounds;
			Font = new Font("Tahoma", 16F, FontStyle.Bold);
			BackColor = Color.LightGray;
			Text = "GPS";
			lbStatus.TextAlign = ContentAlignment.MiddleCenter;
			lbStatus.SetBounds(0, 20, Width, 50);
			lbPosition.TextAlign = ContentAlignment.MiddleCenter;
			lbPosition.Font = new Font("Tahoma", 22F, FontStyle.Bold);
			lbPosition.SetBounds(0, 90, Width, Height - 200);
			int b = (Width - 40) / 3;
			btUebernehmen.SetBounds(10, Height - 90, b, 80);
			btTastatur.SetBounds(20 + b, Height - 90, b, 80);
			btAbbruch.SetBounds(30 + 2 * b, Height - 90, b, 80);
			// Stays disabled until the first position arrives.
			btUebernehmen.Enabled = false;
			btUebernehmen.Click += new EventHandler(btUebernehmen_Click);
			btTastatur.Click += new EventHandler(btTastatur_Click);
			btAbbruch.Click += new EventHandler(btAbbruch_Click);
			Controls.Add(lbStatus);
			Controls.Add(lbPosition);
			Controls.Add(btUebernehmen);
			Controls.Add(btTastatur);
			Controls.Add(btAbbruch);
			FormClosed += new FormClosedEventHandler(FormGps_FormClosed);
		}

		// GPS starten (Modus "Bedarf"); false, wenn kein Empfang moeglich ist
		public bool SetApp(ClassAppBase app)
		{
			theApp = app;
			// The form active at this call is the one FormClosed reports back to.
			formAufruf = theApp.activeForm;
			lbStatus.Text = theApp.GetKonfigString("Allgemein", "Warte auf GPS-Position...");
			btUebernehmen.Text = theApp.GetKonfigString("Allgemein", "Übernehmen");
			btTastatur.Text = theApp.GetKonfigString("Allgemein", "Tastatur");
			btAbbruch.Text = theApp.GetKonfigString("Allgemein", "Abbruch");
			// Returns false without a GPS device or when Start throws; the latter also sets
			// bGpsPortNotSet. Start is called only when the device is not already started.
			if (Globals.theApp.GpsDevice == null) return false;
			try
			{
				if (Globals.theApp.GpsDevice.State != GeoFramework.Gps.ExecutionState.Started)
					Globals.theApp.GpsDevice.Start();
			}
			catch (Exception)
			{
				theApp.ShowMessageOk(theApp.GetKonfigString("Allgemein", "Fehler: kein GPS-Programm-Port im System konfiguriert!"));
				Globals.theApp.bGpsPortNotSet = true;
				return false;
			}
			return true;
		}

		// vom Empfaenger (App.GpsDevice_PositionReceived), ggf. aus dessen Thread
		public void PositionReceived(PositionEventArgs e)
		{
			// Coordinates are read on the calling thread, and controls are updated through
			// BeginInvoke. The method returns without action before the handle exists or after
			// disposal.
			double lat = e.Position.Latitude.DecimalDegrees;
			double lon = e.Position.Longitude.DecimalDegrees;
			if (!IsHandleCreated || IsDisposed) return;
			BeginInvoke((MethodInvoker)delegate
			{
				strLat = Globals.theApp.DoubleToKoordinate(lat);
				strLong = Globals.theApp.DoubleToKoordinate(lon);
				// Each fix overwrites strLat/strLong and the time shown, so take-over uses the
				// latest fix.
				lbStatus.Text = theApp.GetKonfigString("Allgemein", "Position empfangen") + " " + DateTime.Now.ToString("HH:mm:ss");
				lbPosition.Text = "N " + strLat + "\r\nE " + strLong;
				btUebernehmen.Enabled = true;
			});
		}

		private void btUebernehmen_Click(object sender, EventArgs e)
		{
			Globals.theApp.strLat = strLat;
			Globals.theApp.strLong = strLong;
			iRet = 1;
			Close();
		}

		private void btTastatur_Click(object sender, EventArgs e)
		{
			iRet = 2;
			Close();
		}

		private void btAbbruch_Click(object sender, EventArgs e)
		{
			iRet = 0;
			Close();
		}

		// Rueckgabe in ModalAction des Aufrufers, erst nach dem Ende von ShowDialog (ModalAction gibt formGps frei)
		private void FormGps_FormClosed(object sender, FormClosedEventArgs e)
		{
			// With iGPS 2, a started receiver is stopped on close.
			if (Globals.theApp.iGPS == 2 && Globals.theApp.GpsDevice != null && Globals.theApp.GpsDevice.State == GeoFramework.Gps.ExecutionState.Started)
				Globals.theApp.GpsDevice.Stop();
			FormBase f = formAufruf;
			// Caller and result are copied to locals before ModalAction is posted.
			int ret = iRet;
			if (f != null)
				f.BeginInvoke((MethodInvoker)delegate { f.ModalAction(ret); });
		}

		// ohne GPS-Empfang: Position auf der Karte zeigen/waehlen (GeoViewer), sonst Tastatureingabe
		public static void Karte()
		{
			FormBase f = Globals.theApp.activeForm;
			// Without a configured GeoViewer, the method falls back to keyboard input through
			// ModalAction(2).
			if (!Globals.theApp.bGeoViewer || Globals.theApp.formGeoViewer == null)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Funktion nicht möglich, da kein GIS-Programm konfiguriert!"));
				f.ModalAction(2);
				return;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("GeoViewer");
			doc.AppendChild(root);
			// A known position is passed as Position1 so the map centres on it and preselects it.
			// Otherwise NOPOSITION centres the map on the last stored position.
			if (Globals.theApp.strLat != null && Globals.theApp.strLong != null)
			{
				XmlElement pos = doc.CreateElement("Position1");
				root.AppendChild(pos);
				pos.AppendChild(doc.CreateElement("Longitude")).InnerText = Globals.theApp.strLong;
				pos.AppendChild(doc.CreateElement("Latitude")).InnerText = Globals.theApp.strLat;
			}
			// Must precede ShowPosition, which marks the point as chosen only when a form is set.
			Globals.theApp.formGeoViewer.PositionWaehlen(f);
			Globals.theApp.formGeoViewer.ShowPosition(doc.InnerXml, root.HasChildNodes ? PositionMsg.POSITION : PositionMsg.NOPOSITION);
			Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
		}
	}
}
