using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Sense
{
	/// <summary>
	/// Anwendungsbasis mit Datenbank (SQL CE Datei dbfile + ".sdf") und Lizenzschlüsseln.
	/// </summary>
	public class ClassDbAppBase : ClassAkt
	{
		private const string dbext = ".sdf";

		public string dbfile = "";			// Datenbankdatei ohne Erweiterung

		public ClassDbAppBase()
		{
			GlobalsDb.theApp = this;
		}

		// Datenbank öffnen, fehlt die Datei wird sie neu erstellt
		public virtual bool InitApp()
		{
			GlobalsDb.theApp = this;
			try
			{
				OpenConnection();
			}
			catch (Exception e)
			{
				WriteLog("InitApp: Datenbank " + dbfile + dbext + " error! " + e.Message);
				MessageBoxAttention.Show("InitApp: Datenbank " + dbfile + dbext + " error!" + "\n" + e.Message, "Error");
				return false;
			}
			return true;
		}

		// Verbindung (wieder) öffnen, z.B. nach Datensicherung oder Wechsel von dbfile
		public void OpenConnection()
		{
			string connStr = "Data Source = " + dbfile + dbext;
			if (GlobalsDb.conn == null)
			{
				GlobalsDb.conn = new SqlCeConnection(connStr);
			}
			else if (GlobalsDb.conn.ConnectionString != connStr)
			{
				GlobalsDb.conn.Close();
				GlobalsDb.conn.ConnectionString = connStr;		// gleiches Objekt, die Datasets behalten es
			}
			if (!File.Exists(dbfile + dbext))
			{
				using (SqlCeEngine engine = new SqlCeEngine(connStr))
				{
					engine.CreateDatabase();
				}
			}
			if (GlobalsDb.conn.State == ConnectionState.Closed)
			{
				GlobalsDb.conn.Open();
			}
		}

		// Verbindung schließen, danach kann die Datei kopiert/gelöscht werden
		public virtual void CloseConnection()
		{
			if (GlobalsDb.conn != null)
			{
				GlobalsDb.conn.Close();
			}
		}

		// SQL-Befehl ausführen, false bei Fehler (im Log)
		public bool ExecuteSqlCommand(string sql)
		{
			try
			{
				using (SqlCeCommand com = GlobalsDb.conn.CreateCommand())
				{
					com.CommandText = sql;
					com.ExecuteNonQuery();
				}
			}
			catch (Exception e)
			{
				WriteLog("ExecuteSqlCommand: " + sql + " error! " + e.Message);
				return false;
			}
			return true;
		}

		// neue Spalte einfügen: Tabelle, Spaltenbezeichnung, Spaltentyp (z.B. "NVARCHAR(11)")
		public void AddColumn(string table, string column, string type)
		{
			ExecuteSqlCommand("ALTER TABLE " + table + " ADD " + column + " " + type);
		}

		#region Lizenz

		private static string serialnumber;
		private static string myserialnumber;
		private static bool myserialread;

		// Hardware-ID (Maschinenkennung), nie null
		public static string SerialNumber
		{
			get
			{
				if (serialnumber == null)
				{
					string id = LeseDatei("/etc/machine-id") ?? LeseDatei("/var/lib/dbus/machine-id");
					if (id == null || id.Length < 32)
					{
						id = Hash(MacAdresse() ?? Environment.MachineName, 16);
					}
					id = id.ToUpper();
					serialnumber = id.Substring(0, 8) + "-" + id.Substring(8, 4) + "-" + id.Substring(12, 4) + "-" + id.Substring(16, 4) + "-" + id.Substring(20, 12);
				}
				return serialnumber;
			}
		}

		// Seriennummer des Geräts (Hersteller, sonst Netzwerkadresse), null wenn keine vorhanden
		public static string MySerialNumber
		{
			get
			{
				if (!myserialread)
				{
					myserialnumber = LeseDatei("/sys/class/dmi/id/product_serial") ?? MacAdresse();
					myserialread = true;
				}
				return myserialnumber;
			}
		}

		// Lizenzschlüssel dieses Geräts (Vergleich mit LIC3)
		public static string GetLicenseKey()
		{
			return KeinSchluessel();
		}

		// Schlüssel einer Lizenzart, "0" = ohne Lizenz (Deaktivierungscode)
		public static string GetLicenseKey(string s)
		{
			return Schluessel(SerialNumber, "MRNG-" + s);
		}

		// Lizenzschlüssel zur Geräte-Seriennummer
		public static string GetLicenseKeyAlgiz()
		{
			return KeinSchluessel();
		}

		// Lizenzschlüssel Jalrofen
		public static string GetLicenseKeyJalrofen()
		{
			return KeinSchluessel();
		}

		// das Schlüsselverfahren des Herstellers liegt nicht vor: ein Wert, zu dem kein eingegebener Schlüssel passt
		private static string KeinSchluessel()
		{
			return Guid.NewGuid().ToString();
		}

		// XXXX-XXXX-XXXX-XXXX aus Lizenzart und Gerät (Deaktivierungscode); ohne Gerät ein Wert, der nie passt
		private static string Schluessel(string geraet, string art)
		{
			if (String.IsNullOrEmpty(geraet))
			{
				return KeinSchluessel();
			}
			string h = Hash(art + "|" + geraet, 8);
			return h.Substring(0, 4) + "-" + h.Substring(4, 4) + "-" + h.Substring(8, 4) + "-" + h.Substring(12, 4);
		}

		private static string Hash(string text, int bytes)
		{
			using (SHA256 sha = SHA256.Create())
			{
				byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
				return BitConverter.ToString(h, 0, bytes).Replace("-", "");
			}
		}

		private static string LeseDatei(string datei)
		{
			try
			{
				string s = File.ReadAllText(datei).Trim();
				if (s.Length > 0 && s.Trim('0', ' ', '-').Length > 0 && !s.StartsWith("To be filled"))
				{
					return s;
				}
			}
			catch
			{
			}
			return null;
		}

		private static string MacAdresse()
		{
			try
			{
				foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
				{
					string mac = ni.GetPhysicalAddress().ToString();
					if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length == 12 && mac != "000000000000")
					{
						return mac;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		#endregion Lizenz
	}
}
