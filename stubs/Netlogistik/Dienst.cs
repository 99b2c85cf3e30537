// Stand-in for the Netlogistik web service: IService (UploadPolter, GetPolterList, GetListe) as SOAP 1.1 over HTTP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace Netlogistik
{
	// Hält die hochgeladenen Listen (<Liste> mit <Kopfdaten>) im Speicher und, wenn ein Ordner angegeben ist, als Dateien.
	// Polterliste: je Liste ein <Polter> mit AUFTRAG = LISTE, KAUFNR = UUID (ohne UUID: LISTE), DATUM, LI_NAME = LISTE2, ZE_NAME = LISTE7.
	public class Dienst
	{
		private const string Ns = "http://tempuri.org/";
		private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
		private HttpListener listener = new HttpListener();
		private string ordner;
		private Dictionary<string, XmlDocument> listen = new Dictionary<string, XmlDocument>();

		// Aufruf: mono Netlogistik.exe [Port, Standard 8731] [Ordner für die Listen]
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
			Dienst dienst = new Dienst(port, args.Length > 1 ? args[1] : null);
			Console.WriteLine("Netlogistik: http://127.0.0.1:" + port + "/Service.svc, " + dienst.listen.Count + " Liste(n)");
			dienst.Bedienen();
		}

		public Dienst(int port, string ordner)
		{
			this.ordner = ordner;
			if (ordner != null)
			{
				Directory.CreateDirectory(ordner);
				foreach (string datei in Directory.GetFiles(ordner, "*.xml"))
				{
					XmlDocument doc = Laden(File.ReadAllText(datei));
					if (Schluessel(doc) != "")
						listen[Schluessel(doc)] = doc;
				}
			}
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
		}

		public void Starten()
		{
			Thread thread = new Thread(Bedienen);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Beenden()
		{
			listener.Close();
		}

		private void Bedienen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Beantworten(ctx);
			}
		}

		private void Beantworten(HttpListenerContext ctx)
		{
			string antwort;
			int status = 200;
			try
			{
				XmlDocument req = new XmlDocument();
				req.XmlResolver = null;
				req.Load(ctx.Request.InputStream);
				XmlElement body = req.DocumentElement["Body", SoapNs];
				XmlElement op = body == null ? null : body.FirstChild as XmlElement;
				string aktion = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
				if (op == null || op.NamespaceURI != Ns || aktion != "http://tempuri.org/IService/" + op.LocalName)
					throw new InvalidOperationException("Aktion nicht unterstützt: " + aktion);
				object[] werte = Ausfuehren(op);
				antwort = Huelle(delegate(XmlWriter w)
				{
					w.WriteStartElement(op.LocalName + "Response", Ns);
					for (int i = 0; i < werte.Length; i += 2)
						Schreiben(w, (string)werte[i], werte[i + 1]);
					w.WriteEndElement();
				});
			}
			catch (Exception ex)
			{
				status = 500;
				antwort = Huelle(delegate(XmlWriter w)
				{
					w.WriteStartElement("s", "Fault", SoapNs);
					w.WriteElementString("faultcode", "s:Client");
					w.WriteElementString("faultstring", ex.Message);
					w.WriteEndElement();
				});
			}
			byte[] daten = Encoding.UTF8.GetBytes(antwort);
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			ctx.Response.ContentLength64 = daten.Length;
			ctx.Response.OutputStream.Write(daten, 0, daten.Length);
			ctx.Response.Close();
		}

		// Antwortfelder als Paare Name, Wert in der Reihenfolge des Vertrags
		private object[] Ausfuehren(XmlElement op)
		{
			string fehler = "";
			if (string.IsNullOrEmpty(Parameter(op, "username")) || string.IsNullOrEmpty(Parameter(op, "password")))
				fehler = "Benutzername oder Passwort fehlt";
			switch (op.LocalName)
			{
				case "UploadPolter":
					if (fehler == "")
						fehler = Hochladen(Parameter(op, "polterXml"));
					return new object[] { "UploadPolterResult", fehler == "", "errorMessage", fehler };
				case "GetPolterList":
					DataSet ds = fehler == "" ? Polterliste(Parameter(op, "lieferant"), Datum(Parameter(op, "datefrom")), Datum(Parameter(op, "dateto"))) : null;
					return new object[] { "GetPolterListResult", ds != null, "polterDataset", ds, "polterXml", ds == null ? null : ds.GetXml(), "errorMessage", fehler };
				case "GetListe":
					XmlDocument liste = fehler == "" ? Suchen(Parameter(op, "auftrag"), Parameter(op, "kaufnr")) : null;
					if (fehler == "" && liste == null)
						fehler = "Liste nicht gefunden";
					return new object[] { "GetListeResult", liste != null, "listeXml", liste == null ? null : liste.OuterXml, "errorMessage", fehler };
			}
			throw new InvalidOperationException("Aktion nicht unterstützt: " + op.LocalName);
		}

		private string Hochladen(string xml)
		{
			if (string.IsNullOrEmpty(xml))
				return "Keine Polterdaten erhalten";
			XmlDocument doc;
			try
			{
				doc = Laden(xml);
			}
			catch (XmlException ex)
			{
				return "Polterdaten fehlerhaft: " + ex.Message;
			}
			if (doc.SelectSingleNode("Liste/Kopfdaten") == null)
				return "Kopfdaten fehlen!";
			string schluessel = Schluessel(doc);
			if (schluessel == "")
				return "Kopfdaten ohne UUID und LISTE";
			listen[schluessel] = doc;
			if (ordner != null)
			{
				foreach (char c in Path.GetInvalidFileNameChars())
					schluessel = schluessel.Replace(c, '_');
				doc.Save(Path.Combine(ordner, schluessel + ".xml"));
			}
			return "";
		}

		private DataSet Polterliste(string lieferant, DateTime? von, DateTime? bis)
		{
			DataTable table = new DataTable("Polter");
			foreach (string spalte in new string[] { "AUFTRAG", "KAUFNR", "DATUM", "LI_NAME", "ZE_NAME" })
				table.Columns.Add(spalte);
			foreach (KeyValuePair<string, XmlDocument> eintrag in listen)
			{
				if (!string.IsNullOrEmpty(lieferant) && string.Compare(Feld(eintrag.Value, "LISTE2"), lieferant.Trim(), true) != 0)
					continue;
				DateTime datum;
				bool hatDatum = DateTime.TryParse(Feld(eintrag.Value, "DATUM"), CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out datum);
				if ((von != null || bis != null) && (!hatDatum || (von != null && datum.Date < von.Value.Date) || (bis != null && datum.Date > bis.Value.Date)))
					continue;
				table.Rows.Add(Feld(eintrag.Value, "LISTE"), eintrag.Key, Feld(eintrag.Value, "DATUM"), Feld(eintrag.Value, "LISTE2"), Feld(eintrag.Value, "LISTE7"));
			}
			DataSet ds = new DataSet("DocumentElement");
			ds.Tables.Add(table);
			return ds;
		}

		private XmlDocument Suchen(string auftrag, string kaufnr)
		{
			if (string.IsNullOrEmpty(auftrag) && string.IsNullOrEmpty(kaufnr))
				return null;
			foreach (KeyValuePair<string, XmlDocument> eintrag in listen)
				if ((string.IsNullOrEmpty(auftrag) || Feld(eintrag.Value, "LISTE") == auftrag.Trim()) && (string.IsNullOrEmpty(kaufnr) || eintrag.Key == kaufnr.Trim()))
					return eintrag.Value;
			return null;
		}

		private static string Parameter(XmlElement op, string name)
		{
			XmlElement e = op[name, Ns];
			return e == null || e.GetAttribute("nil", XsiNs) == "true" ? null : e.InnerText;
		}

		private static DateTime? Datum(string wert)
		{
			return wert == null ? (DateTime?)null : XmlConvert.ToDateTime(wert, XmlDateTimeSerializationMode.Unspecified);
		}

		private static string Feld(XmlDocument doc, string name)
		{
			XmlNode node = doc.SelectSingleNode("Liste/Kopfdaten/" + name);
			return node == null ? "" : node.InnerText.Trim();
		}

		private static string Schluessel(XmlDocument doc)
		{
			return Feld(doc, "UUID") != "" ? Feld(doc, "UUID") : Feld(doc, "LISTE");
		}

		private static XmlDocument Laden(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			return doc;
		}

		private static void Schreiben(XmlWriter w, string name, object wert)
		{
			if (wert is DataSet)
			{
				XmlRootAttribute root = new XmlRootAttribute(name);
				root.Namespace = Ns;
				new XmlSerializer(typeof(DataSet), root).Serialize(w, wert);
				return;
			}
			w.WriteStartElement(name, Ns);
			if (wert == null)
				w.WriteAttributeString("i", "nil", XsiNs, "true");
			else
				w.WriteString(wert is bool ? XmlConvert.ToString((bool)wert) : (string)wert);
			w.WriteEndElement();
		}

		private static string Huelle(Action<XmlWriter> inhalt)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			using (XmlWriter w = XmlWriter.Create(sb, settings))
			{
				w.WriteStartElement("s", "Envelope", SoapNs);
				w.WriteStartElement("s", "Body", SoapNs);
				inhalt(w);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			return sb.ToString();
		}
	}
}
