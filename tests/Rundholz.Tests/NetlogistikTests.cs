/*
 * Runs the Netlogistik service on a free local port and calls it through ServiceClient over basic
 * HTTP. The test uploads a list and finds its polter again by the LISTE2 value within a date
 * range. It then fetches the full list back by number and KAUFNR, and the service is stopped in
 * finally whatever the assertions do.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml;
using Xunit;

namespace Rundholz.Tests
{
	public class NetlogistikTests
	{
		[Fact]
		public void UploadPolter_dann_GetPolterList_und_GetListe_ueber_den_ServiceClient()
		{
			// Port 0 lets the system pick a free port. The listener is stopped at once so the
			// service can bind that port.
			TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
			frei.Start();
			int port = ((IPEndPoint)frei.LocalEndpoint).Port;
			frei.Stop();
			Netlogistik.Dienst dienst = new Netlogistik.Dienst(port, null);
			dienst.Starten();
			try
			{
				BasicHttpBinding binding = new BasicHttpBinding();
				// Raised above the binding's default of 65536 bytes so that larger replies are
				// accepted.
				binding.MaxReceivedMessageSize = 10000000;
				ServiceClient client = new ServiceClient(binding, new EndpointAddress("http://127.0.0.1:" + port + "/Service.svc"));
				string xml = "<Liste><Kopfdaten><LISTE>L1</LISTE><UUID>u-1</UUID><DATUM>05.12.2026</DATUM><LISTE2>Meier</LISTE2><LISTE7>Zeh</LISTE7></Kopfdaten><Polterdaten><Polter><NR>1</NR></Polter></Polterdaten></Liste>";
				string fehler = "";
				Assert.True(client.UploadPolter("benutzer", "kennwort", null, xml, ref fehler), fehler);

				DataSet ds = null;
				string polterXml = "";
				Assert.True(client.GetPolterList("benutzer", "kennwort", "Meier", new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), ref ds, ref polterXml, ref fehler));
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(polterXml);
				XmlNodeList polter = doc.SelectSingleNode("DocumentElement").SelectNodes("Polter");
				Assert.Equal(1, polter.Count);
				// AUFTRAG carries the upload's LISTE value, and ZE_NAME its LISTE7 value.
				Assert.Equal("L1", polter[0].SelectSingleNode("AUFTRAG").InnerText);
				Assert.Equal("Zeh", polter[0].SelectSingleNode("ZE_NAME").InnerText);
				Assert.Equal(1, ds.Tables["Polter"].Rows.Count);

				// A different name with no date bounds matches nothing.
				client.GetPolterList("benutzer", "kennwort", "Huber", null, null, ref ds, ref polterXml, ref fehler);
				Assert.Equal(0, ds.Tables["Polter"].Rows.Count);

				string liste = "";
				// The KAUFNR from the polter list identifies the upload, which comes back as
				// exactly the uploaded XML.
				Assert.True(client.GetListe("benutzer", "kennwort", "L1", polter[0].SelectSingleNode("KAUFNR").InnerText, null, ref liste, ref fehler));
				Assert.Equal(xml, liste);
				// An unknown list number fails and fills fehler.
				Assert.False(client.GetListe("benutzer", "kennwort", "L2", null, null, ref liste, ref fehler));
				Assert.NotEqual("", fehler);
				client.Close();
			}
			finally
			{
				dienst.Beenden();
			}
		}
	}
}
