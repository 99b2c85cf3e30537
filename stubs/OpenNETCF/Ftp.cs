// Stand-in for OpenNETCF.Net.Ftp (OpenNETCF SDF FTP client): the same FTP class, events and handlers,
// carried out with the framework's FtpWebRequest against a real FTP server (passive mode, binary).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace OpenNETCF.Net.Ftp
{
	/// <summary>A server reply: status code and text.</summary>
	public class FTPResponse
	{
		public int ID;
		public string Text;
		public FTPResponse(int id, string text) { ID = id; Text = text; }
		public override string ToString() { return ID + " " + Text; }
	}

	public delegate void FTPConnectedHandler(FTP source);
	public delegate void FTPResponseHandler(FTP source, FTPResponse Response);

	public class FTP
	{
		private readonly string m_host;
		private NetworkCredential m_cred;
		private volatile bool m_connected;
		private string m_dir;

		public event FTPConnectedHandler Connected;
		public event FTPResponseHandler ResponseReceived;

		/// <summary>host name or address, optionally with ":port" (or an ftp:// URI)</summary>
		public FTP(string host)
		{
			m_host = host.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase) ? host.Substring(6).TrimEnd('/') : host;
			BufferSize = 4096;
		}

		public int BufferSize { get; set; }
		public bool IsConnected { get { return m_connected; } }

		/// <summary>directory relative to the login directory (null/empty: the login directory)</summary>
		public string RemoteDirectory
		{
			get { return m_dir; }
			set { m_dir = value == null ? null : value.Trim('/'); }
		}

		/// <summary>logs in in the background; IsConnected and the Connected event tell the result</summary>
		public void BeginConnect(string username, string password)
		{
			m_cred = new NetworkCredential(username ?? "anonymous", password ?? "");
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					using (FtpWebResponse r = Request(null, WebRequestMethods.Ftp.PrintWorkingDirectory))
					{
						m_connected = true;
						Reply(r);
					}
					FTPConnectedHandler h = Connected;
					if (h != null) h(this);
				}
				catch (WebException ex) { Failed(ex); }
				catch (Exception ex) { OnResponse(new FTPResponse(0, ex.Message)); }
			});
		}

		public void Disconnect()
		{
			// Only the connected flag is cleared in this stub, since each request opens its own
			// connection (KeepAlive false); the OpenNETCF client instead closes its control
			// connection to the server.
			m_connected = false;
		}

		/// <summary>names (verbose: full listing lines) in the remote directory, one a line</summary>
		public string GetFileList(bool verbose)
		{
			using (FtpWebResponse r = Call(null, verbose ? WebRequestMethods.Ftp.ListDirectoryDetails : WebRequestMethods.Ftp.ListDirectory))
			using (StreamReader sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
			{
				string s = sr.ReadToEnd();
				Reply(r);
				return s;
			}
		}

		public void GetFile(string remoteFile, string localFile, bool overwrite)
		{
			if (!overwrite && File.Exists(localFile)) throw new IOException("File exists: " + localFile);
			string tmp = localFile + ".part";
			using (FtpWebResponse r = Call(remoteFile, WebRequestMethods.Ftp.DownloadFile))
			{
				using (Stream s = r.GetResponseStream())
				using (FileStream fs = new FileStream(tmp, FileMode.Create, FileAccess.Write))
					Copy(s, fs);
				Reply(r);
			}
			if (File.Exists(localFile)) File.Delete(localFile);
			File.Move(tmp, localFile);
		}

		public void SendFile(Stream localStream, string remoteFile)
		{
			FtpWebRequest req = Create(remoteFile, WebRequestMethods.Ftp.UploadFile);
			try
			{
				using (Stream s = req.GetRequestStream())
					Copy(localStream, s);
				using (FtpWebResponse r = (FtpWebResponse)req.GetResponse())
					Reply(r);
			}
			catch (WebException ex) { Failed(ex); throw; }
		}

		private void Copy(Stream from, Stream to)
		{
			byte[] buf = new byte[BufferSize > 0 ? BufferSize : 4096];
			int n;
			while ((n = from.Read(buf, 0, buf.Length)) > 0) to.Write(buf, 0, n);
		}

		private FtpWebRequest Create(string file, string method)
		{
			if (m_cred == null) throw new InvalidOperationException("Not connected");
			string path = "";
			if (!string.IsNullOrEmpty(m_dir)) path = m_dir + "/";
			if (!string.IsNullOrEmpty(file)) path += file;
			FtpWebRequest req = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + m_host + "/" + Uri.EscapeDataString(path).Replace("%2F", "/")));	// Fotos heißen <LISTE>#<POLTER>#<UUID>#nn.jpg
			req.Method = method;
			req.Credentials = m_cred;
			req.UseBinary = true;
			req.UsePassive = true;
			req.KeepAlive = false;
			req.Timeout = 20000;
			return req;
		}

		private FtpWebResponse Request(string file, string method)
		{
			return (FtpWebResponse)Create(file, method).GetResponse();
		}

		/// <summary>a request on the open session; server errors are reported and thrown</summary>
		private FtpWebResponse Call(string file, string method)
		{
			if (!m_connected) throw new InvalidOperationException("Not connected");
			try { return Request(file, method); }
			catch (WebException ex) { Failed(ex); throw; }
		}

		private void Failed(WebException ex)
		{
			FtpWebResponse r = ex.Response as FtpWebResponse;
			if (r != null) { Reply(r); r.Close(); }
			else OnResponse(new FTPResponse(0, ex.Message));
		}

		private void Reply(FtpWebResponse r)
		{
			string t = r.StatusDescription ?? "";
			if (t.Length > 4 && char.IsDigit(t[0])) t = t.Substring(4);
			OnResponse(new FTPResponse((int)r.StatusCode, t.TrimEnd()));
		}

		private void OnResponse(FTPResponse resp)
		{
			FTPResponseHandler h = ResponseReceived;
			if (h != null) h(this, resp);
		}
	}
}
