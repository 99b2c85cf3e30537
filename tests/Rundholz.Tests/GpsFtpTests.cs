// Tests of the GPS stand-in (GeoFramework: NMEA from a file into a position) and of the FTP stand-in
// (OpenNETCF.Net.Ftp against a local FTP server, pyftpdlib on 127.0.0.1).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GeoFramework;
using GeoFramework.Gps;
using GeoFramework.Gps.Nmea;
using GeoFramework.IO;
using OpenNETCF.Net.Ftp;
using Xunit;

namespace Rundholz.Tests
{
	/// <summary>
	/// Each test creates its own input file or server directory and removes it in finally; the NMEA
	/// environment variable is cleared there too.
	/// </summary>
	public class GpsFtpTests
	{
		/// <summary>
		/// Appends the NMEA checksum: the XOR of all characters between "$" and "*", written as two
		/// hex digits.
		/// </summary>
		static string Nmea(string body)
		{
			int sum = 0;
			foreach (char c in body) sum ^= c;
			return "$" + body + "*" + sum.ToString("X2");
		}

		[Fact]
		public void NmeaFileGivesPosition()
		{
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, new[] {
				Nmea("GPRMC,123519,V,4807.038,N,01131.000,E,0.0,0.0,230394,,"),  // no fix: left out
				"$GPGGA,123519,1111.000,N,02222.000,E,1,08,0.9,545.4,M,46.9,M,,*00", // bad checksum
				Nmea("GPGGA,123520,4807.038,N,01131.000,W,1,08,0.9,545.4,M,46.9,M,,") });
			try
			{
				// Device detection reads the sentences from the file named by this variable, so it
				// is set before Detect.
				Environment.SetEnvironmentVariable("RUNDHOLZ_GPS_NMEA", file);
				ManualResetEvent detected = new ManualResetEvent(false), received = new ManualResetEvent(false);
				Position pos = new Position();
				int count = 0;
				// Detect reports through the static DeviceDetected event; the handler is removed
				// after the wait so it does not stay attached.
				DeviceEventHandler dh = delegate { detected.Set(); };
				Devices.DeviceDetected += dh;
				Devices.Detect();
				Assert.True(detected.WaitOne(5000));
				Devices.DeviceDetected -= dh;

				NmeaInterpreter gps = new NmeaInterpreter();
				// With a fix required, the RMC sentence with status V yields no position, and the
				// GGA line with the wrong checksum yields none either, so only the last sentence
				// counts.
				gps.IsFixRequired = true;
				gps.PositionReceived += delegate(object s, PositionEventArgs e) { pos = e.Position; Interlocked.Increment(ref count); received.Set(); };
				gps.Start();
				Assert.Equal(ExecutionState.Started, gps.State);
				Assert.True(received.WaitOne(5000));
				// Gives any further events time to arrive before count is checked to be exactly 1.
				Thread.Sleep(200);
				gps.Stop();
				Assert.Equal(1, count);
				// 4807.038 means 48° plus 7.038/60 = 48.1173; 01131.000 W gives -(11 + 31/60) =
				// -11.516667.
				Assert.Equal(48.1173, pos.Latitude.DecimalDegrees, 4);
				Assert.Equal(-11.516667, pos.Longitude.DecimalDegrees, 5);
				// The remaining 0.038' times 60 is 2.28".
				Assert.Equal("48°07'02.2800\"N", pos.Latitude.ToString());

				Environment.SetEnvironmentVariable("RUNDHOLZ_GPS_NMEA", null);
				Assert.Throws<InvalidOperationException>(() => new NmeaInterpreter().Start());
			}
			finally
			{
				Environment.SetEnvironmentVariable("RUNDHOLZ_GPS_NMEA", null);
				File.Delete(file);
			}
		}

		[Fact]
		public void FtpUploadListDownload()
		{
			string python = "/usr/bin/python3";
			// Without the interpreter or its FTP module there is nothing to test against, and the
			// test returns as passed.
			if (!File.Exists(python) || Run(python, "-c \"import pyftpdlib\"") != 0)
				return; // no local FTP server available (Debian package python3-pyftpdlib): nothing to test against
			string root = Path.Combine(Path.GetTempPath(), "ftptest" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "daten"));
			// Binding to port 0 lets the system pick a free port, which is released again for the
			// server to take.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			Process server = Process.Start(new ProcessStartInfo(python, "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + root + "\" -w -u forst -P holz")
				{ UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			try
			{
				// Reading both redirected streams keeps the server from blocking on full pipes.
				server.BeginErrorReadLine();
				server.BeginOutputReadLine();
				// Polls up to 50 times 100 ms until the server accepts connections.
				for (int i = 0; i < 50; i++)
				{
					try { using (TcpClient c = new TcpClient("127.0.0.1", port)) break; }
					catch (SocketException) { Thread.Sleep(100); }
				}
				string local = Path.Combine(root, "local.txt"), back = Path.Combine(root, "back.txt");
				File.WriteAllText(local, "Polter 1;12,5 fm");

				FTP ftp = new FTP("127.0.0.1:" + port);
				int responses = 0;
				bool connected = false;
				ftp.ResponseReceived += delegate { Interlocked.Increment(ref responses); };
				ftp.Connected += delegate(FTP source) { connected = true; };
				ftp.BeginConnect("forst", "holz");
				// BeginConnect returns at once; the loop waits up to 10 s for the login to
				// complete.
				for (int i = 0; i < 100 && !ftp.IsConnected; i++) Thread.Sleep(100);
				Assert.True(ftp.IsConnected);
				ftp.RemoteDirectory = "daten";
				using (FileStream fs = File.OpenRead(local)) { ftp.BufferSize = 2048; ftp.SendFile(fs, "liste.csv"); }
				// The upload lands in the "daten" directory under the server root.
				Assert.Equal("Polter 1;12,5 fm", File.ReadAllText(Path.Combine(root, "daten", "liste.csv")));
				Assert.Contains("liste.csv", ftp.GetFileList(false));
				ftp.GetFile("liste.csv", back, true);
				Assert.Equal("Polter 1;12,5 fm", File.ReadAllText(back));
				// A missing remote file surfaces as WebException.
				Assert.Throws<WebException>(() => ftp.GetFile("fehlt.csv", back, true));
				ftp.Disconnect();
				Assert.False(ftp.IsConnected);
				Assert.True(connected);
				Assert.True(responses > 0);

				FTP wrong = new FTP("127.0.0.1:" + port);
				wrong.BeginConnect("forst", "falsch");
				// With the wrong password the connection is still not established after 1.5 s.
				Thread.Sleep(1500);
				Assert.False(wrong.IsConnected);
			}
			finally
			{
				// Errors while stopping the server are ignored so the directory is still deleted.
				try { server.Kill(); server.WaitForExit(5000); } catch (Exception) { }
				Directory.Delete(root, true);
			}
		}

		/// <summary>
		/// Reads standard error to the end before waiting, so a full pipe cannot stall the child;
		/// returns its exit code.
		/// </summary>
		static int Run(string file, string args)
		{
			using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true }))
			{
				p.StandardError.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode;
			}
		}
	}
}
