// Kartenfenster: nimmt die GeoViewer-Positionen (<GeoViewer><Position1|Position2><Longitude/><Latitude/><ID/><Text/>)
// entgegen und zeichnet sie als Punkte auf dem GeoViewer-Steuerelement (Kartenersatz);
// ueber FormGps.Karte() wird hier eine Position fuer das aufrufende Formular gewaehlt
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	public class FormGeoViewer : FormKeyb
	{
		/// <summary>
		/// Set by Lizenzierung to "plus", "basis" or "demo", starting as "demo".
		/// </summary>
		public string strCaption = "demo";		// Lizenzstufe: basis / plus / demo
		private GeoViewer.GeoViewerControl karte;
		private MyButton btUebernehmen;
		private MyButton btZurueck;
		private List<Punkt> punkte = new List<Punkt>();
		/// <summary>
		/// View state written by Rahmen: the centre, dCos as the longitude shrink factor, and spans
		/// in degrees. The 0.01 spans apply until the first ShowPosition.
		/// </summary>
		private double dLat0, dLon0, dCos = 1, dSpanX = 0.01, dSpanY = 0.01;
		/// <summary>
		/// Non-null while a position is chosen for that form. Only then do the take-over button,
		/// map clicks and Enter act, and Zurueck clears it.
		/// </summary>
		private FormBase formAuswahl;			// Positionswahl fuer dieses Formular
		/// <summary>
		/// bGewaehlt with dLatWahl and dLonWahl is the chosen point, drawn as a green cross.
		/// </summary>
		private bool bGewaehlt;
		private double dLatWahl, dLonWahl;

		private class Punkt
		{
			public double lat, lon;
			public string text;
			public bool bGeoobjekt;
		}

		public FormGeoViewer(ClassAppBase app, int theme) : base(app, theme)
		{
			karte = new GeoViewer.GeoViewerControl();
			btUebernehmen = new MyButton();
			btZurueck = new MyButton();
			SuspendLayout();
			karte.BackColor = Color.White;
			karte.Text = "";
			karte.Paint += new PaintEventHandler(karte_Paint);
			karte.MouseUp += new MouseEventHandler(karte_MouseUp);
			foreach (MyButton bt in new MyButton[] { btUebernehmen, btZurueck })
			{
				bt.Active = true;
				bt.Style = 2;
				bt.TabStop = false;
				bt.BorderStyle = Resco.Controls.RescoBorderStyle.RoundRectangle;
				bt.BorderCornerSize = 10;
				bt.PressedBackColor = Color.DimGray;
				bt.Font = new Font("Tahoma", 9F, FontStyle.Bold);
				bt.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
				bt.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
				bt.StretchImage = true;
				Controls.Add(bt);
			}
			btUebernehmen.Text = "Übernehmen";
			btUebernehmen.Click += new EventHandler(btUebernehmen_Click);
			btZurueck.Text = "Zurück";
			btZurueck.Click += new EventHandler(btClose_Click);
			Controls.Add(karte);
			Name = "FormGeoViewer";
			ResumeLayout(false);

			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Keyboards.bmpKarte;
			btUebernehmen.ImageDefault = Keyboards.bmpGps;
			btZurueck.ImageDefault = Keyboards.bmpDefault;
			lbHeader.Text = "GeoViewer";
			if (theApp.orientation == ClassAppBase.Orientation.Landscape)
			{
				karte.Bounds = new Rectangle(10, 45, 1004, 385 - Globals.iFixHeight);
				btUebernehmen.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
				btZurueck.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);
			}
			else
			{
				karte.Bounds = new Rectangle(5, 55, 590, 715);
				btUebernehmen.Bounds = new Rectangle(0, 775, 120, 150);
				btZurueck.Bounds = new Rectangle(480, 775, 120, 150);
			}
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Keyboards.keyb_empty);
			btUebernehmen.Visible = formAuswahl != null;
			karte.Invalidate();
		}

		// Kartenmodul starten; die Erstinitialisierung (Kartenindex) hat der Kartenersatz sofort fertig
		public bool InitMaps()
		{
			// Returns false without the ini path or file. With Erstinitialisierung 1, it also
			// writes "999" into status.txt in the program folder.
			if (Globals.geoviewerini == null || !File.Exists(Globals.geoviewerini)) return false;
			if (Globals.iErstinitialisierung == 1)
				File.WriteAllText(Globals.programpath + "\\status.txt", "999");
			return true;
		}

		// Erstinitialisierung abgeschlossen: in GeoViewer.ini [Matrix] Erstinitialisierung=2 vermerken
		public void ErstinitialisierungEnde()
		{
			// Only Erstinitialisierung lines inside the [Matrix] section are replaced, with
			// section names compared case-insensitively and spaces in the key ignored. All other
			// lines are written back as read.
			string[] zeilen = File.ReadAllLines(Globals.geoviewerini);
			bool bMatrix = false;
			for (int i = 0; i < zeilen.Length; i++)
			{
				string z = zeilen[i].Trim();
				if (z.StartsWith("["))
					bMatrix = z.ToLower() == "[matrix]";
				else if (bMatrix && z.Replace(" ", "").ToLower().StartsWith("erstinitialisierung="))
					zeilen[i] = "Erstinitialisierung=2";
			}
			File.WriteAllLines(Globals.geoviewerini, zeilen);
		}

		// Lizenzstufe aus dem eingegebenen GeoViewer-Produktschluessel (Einstellungen LIC_GV)
		public void Lizenzierung()
		{
			string lic = Globals.theApp.ReadKonfig("LIC_GV");
			// A missing key becomes empty and then matches neither key check.
			lic = lic == null ? "" : lic.Trim().ToUpper();
			Globals.geoviewerlicensereg = lic;
			// "plus" is tested first, then "basis", which also applies when LIC4 has the listed
			// value; otherwise "demo". Demo sets geoviewererror only when no error is stored yet.
			if (lic != "" && (lic == Globals.geoviewerlicenseplus || lic == Globals.geoviewerlicenseplusJalrofen))
				strCaption = "plus";
			else if ((lic != "" && (lic == Globals.geoviewerlicense || lic == Globals.geoviewerlicenseJalrofen)) || Globals.theApp.ReadKonfig("LIC4") == "ZenbeTra")
				strCaption = "basis";
			else
			{
				strCaption = "demo";
				if (Globals.geoviewererror == null) Globals.geoviewererror = "Demoversion";
			}
		}

		// naechste ShowPosition dient der Positionswahl fuer das Formular f (Rueckgabe ueber ModalAction)
		public void PositionWaehlen(FormBase f)
		{
			formAuswahl = f;
			// Clears any earlier choice so it is not reused for the new form.
			bGewaehlt = false;
		}

		public void ShowPosition(string xml, PositionMsg msg)
		{
			// Each call replaces all points. LoadXml throws on text that is not XML.
			punkte.Clear();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				// Only child nodes with both Latitude and Longitude become points; Position2 nodes
				// are drawn blue and all others red.
				if (node.SelectSingleNode("Latitude") == null || node.SelectSingleNode("Longitude") == null) continue;
				Punkt p = new Punkt();
				p.lat = Koordinate(node.SelectSingleNode("Latitude").InnerText);
				p.lon = Koordinate(node.SelectSingleNode("Longitude").InnerText);
				p.text = node.SelectSingleNode("Text") != null ? node.SelectSingleNode("Text").InnerText : "";
				p.bGeoobjekt = node.Name == "Position2";
				punkte.Add(p);
			}
			// With no point, the view centres on the stored LATITUDE_LAST/LONGITUDE_LAST. That
			// point is not added to punkte, so nothing is drawn there.
			if (punkte.Count == 0)
			{
				// keine Position: um die zuletzt verwendete herum
				Punkt p = new Punkt();
				p.lat = Koordinate(Globals.theApp.ReadKonfig("LATITUDE_LAST"));
				p.lon = Koordinate(Globals.theApp.ReadKonfig("LONGITUDE_LAST"));
				Rahmen(new List<Punkt>(new Punkt[] { p }));
			}
			else
			{
				Rahmen(punkte);
			}
			// With POSITION the first point is preselected, but it counts as chosen only in choice
			// mode.
			if (msg == PositionMsg.POSITION && punkte.Count > 0)
			{
				dLatWahl = punkte[0].lat;
				dLonWahl = punkte[0].lon;
				bGewaehlt = formAuswahl != null;
			}
			karte.Invalidate();
		}

		private double Koordinate(string s)
		{
			if (s == null) return 0;
			s = s.Trim();
			// A string of at least 11 characters with spaces at index 2 and 5 is read by
			// KoordinateToDouble; other text goes to ConvertToDouble, and null gives 0.
			if (s.Length >= 11 && s[2] == ' ' && s[5] == ' ')
				return Globals.theApp.KoordinateToDouble(s);
			return Globals.theApp.ConvertToDouble(s);
		}

		// Kartenausschnitt: Mitte und Ausdehnung aller Punkte (Länge mit cos(Breite) verkürzt), mindestens 0,005 Grad
		private void Rahmen(List<Punkt> liste)
		{
			// Example: lat 48.00–48.02 and lon 11.00–11.04 give centre 48.01/11.02 and dCos ≈
			// 0.669. That yields dSpanX ≈ 0.0268 and dSpanY = 0.02. A single point gets both spans
			// at the 0.005 minimum.
			double latMin = double.MaxValue, latMax = double.MinValue, lonMin = double.MaxValue, lonMax = double.MinValue;
			foreach (Punkt p in liste)
			{
				latMin = Math.Min(latMin, p.lat); latMax = Math.Max(latMax, p.lat);
				lonMin = Math.Min(lonMin, p.lon); lonMax = Math.Max(lonMax, p.lon);
			}
			dLat0 = (latMin + latMax) / 2;
			dLon0 = (lonMin + lonMax) / 2;
			// The floor of 0.1 keeps the division by dCos in karte_MouseUp finite near the poles.
			dCos = Math.Max(0.1, Math.Cos(dLat0 * Math.PI / 180));
			dSpanX = Math.Max(0.005, (lonMax - lonMin) * dCos);
			dSpanY = Math.Max(0.005, latMax - latMin);
		}

		// Bildpunkte je Grad Breite bei aktueller Kartengröße (10 % Rand)
		private double Massstab()
		{
			// Fits both spans into 80% of the control. For example, 590×715 with the spans above
			// gives min(22015, 35750) × 0.8 ≈ 17612 pixels per degree.
			return 0.8 * Math.Min(karte.Width / dSpanX, karte.Height / dSpanY);
		}

		private Point Bildpunkt(double lat, double lon)
		{
			double m = Massstab();
			// Longitude offsets are shrunk by dCos, and y is inverted because screen y grows
			// downward.
			return new Point((int)(karte.Width / 2 + (lon - dLon0) * dCos * m), (int)(karte.Height / 2 - (lat - dLat0) * m));
		}

		private void karte_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.DrawRectangle(Pens.Gray, 0, 0, karte.Width - 1, karte.Height - 1);
			using (Font f = new Font("Tahoma", 9F, FontStyle.Bold))
			{
				foreach (Punkt p in punkte)
				{
					Point pt = Bildpunkt(p.lat, p.lon);
					// Draws a 12-pixel dot centred on the point, with its label to the right.
					g.FillEllipse(p.bGeoobjekt ? Brushes.Blue : Brushes.Red, pt.X - 6, pt.Y - 6, 12, 12);
					if (!string.IsNullOrEmpty(p.text))
						g.DrawString(p.text, f, Brushes.Black, pt.X + 8, pt.Y - 8);
				}
				if (bGewaehlt)
				{
					Point pt = Bildpunkt(dLatWahl, dLonWahl);
					g.DrawLine(Pens.Green, pt.X - 12, pt.Y, pt.X + 12, pt.Y);
					g.DrawLine(Pens.Green, pt.X, pt.Y - 12, pt.X, pt.Y + 12);
					g.DrawString("N " + Globals.theApp.DoubleToKoordinate(dLatWahl) + "  E " + Globals.theApp.DoubleToKoordinate(dLonWahl), f, Brushes.Green, 4, 4);
				}
			}
		}

		private void karte_MouseUp(object sender, MouseEventArgs e)
		{
			if (formAuswahl == null) return;
			double m = Massstab();
			// Inverse of Bildpunkt, so the cross is drawn where the user tapped, up to integer
			// rounding.
			dLonWahl = dLon0 + (e.X - karte.Width / 2) / (dCos * m);
			dLatWahl = dLat0 - (e.Y - karte.Height / 2) / m;
			bGewaehlt = true;
			karte.Invalidate();
		}

		private void btUebernehmen_Click(object sender, EventArgs e)
		{
			// Without a chosen point, calls PlayHard and stays on the map.
			if (!bGewaehlt) { Globals.theApp.PlayHard(); return; }
			// The result goes out through strLat/strLong, then ModalAction(1) in Zurueck.
			Globals.theApp.strLat = Globals.theApp.DoubleToKoordinate(dLatWahl);
			Globals.theApp.strLong = Globals.theApp.DoubleToKoordinate(dLonWahl);
			Zurueck(1);
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			// Enter acts only in choice mode.
			if (formAuswahl != null) btUebernehmen_Click(sender, e);
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			Zurueck(0);
		}

		private void Zurueck(int type)
		{
			// Clears the choice state before switching, so a later opening without PositionWaehlen
			// is a plain viewer. The caller gets ModalAction after SwitchToForm, with 1 for
			// take-over and 0 for back; without a caller the map returns to oldForm.
			FormBase f = formAuswahl;
			formAuswahl = null;
			bGewaehlt = false;
			Globals.theApp.SwitchToForm(f != null ? f : Globals.theApp.oldForm);
			if (f != null) f.ModalAction(type);
		}
	}
}
