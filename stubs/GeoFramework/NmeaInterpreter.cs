// Stand-in for GeoFramework.Gps.Nmea.NmeaInterpreter, GeoFramework.Gps.ExecutionState and GeoFramework.IO.Devices
// (GeoFrameworks GPS.NET). The receiver is the source that the environment variable RUNDHOLZ_GPS_NMEA names
// (a file, a serial device or a pty); its NMEA lines are read one by one, $..GGA/$..RMC give the position.
// Without a source no device is detected and Start() fails, as with a missing receiver.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace GeoFramework.Gps
{
	public enum ExecutionState
	{
		Stopped,
		Starting,
		Started,
		/// <summary>the library's other name for the running state (the device is open)</summary>
		Open = Started,
		Stopping
	}

	internal static class NmeaSource
	{
		internal const string Variable = "RUNDHOLZ_GPS_NMEA";
		internal static string Path { get { return Environment.GetEnvironmentVariable(Variable); } }
		internal static bool Exists { get { string p = Path; return !string.IsNullOrEmpty(p) && File.Exists(p); } }

		/// <summary>runs the handler on the thread (UI) that set things up, if it has a context</summary>
		internal static void Raise(SynchronizationContext ctx, SendOrPostCallback cb)
		{
			if (ctx != null) ctx.Post(cb, null); else cb(null);
		}
	}
}

namespace GeoFramework.Gps.Nmea
{
	public class NmeaInterpreter
	{
		private volatile ExecutionState m_state = ExecutionState.Stopped;
		private Stream m_stream;
		private Thread m_thread;
		private SynchronizationContext m_ctx;
		private bool m_fix;
		private volatile int m_run; // number of the current Start: a reader thread of an earlier one ends

		public event PositionEventHandler PositionReceived;

		/// <summary>true: positions are reported only while the receiver has a fix</summary>
		public bool IsFixRequired { get; set; }
		/// <summary>reopenings of a device that ends or fails; -1 = no limit</summary>
		public int MaximumReconnectionAttempts { get; set; }
		public ExecutionState State { get { return m_state; } }
		public Position Position { get; private set; }

		public void Start()
		{
			if (m_state == ExecutionState.Started) return;
			if (!NmeaSource.Exists) throw new InvalidOperationException("No GPS device detected (" + NmeaSource.Variable + ").");
			string path = NmeaSource.Path;
			m_stream = Open(path);
			m_ctx = SynchronizationContext.Current;
			m_state = ExecutionState.Started;
			int run = ++m_run;
			m_thread = new Thread(delegate() { Run(path, run); });
			m_thread.IsBackground = true;
			m_thread.Name = "NmeaInterpreter";
			m_thread.Start();
		}

		public void Stop()
		{
			if (m_state == ExecutionState.Stopped) return;
			m_state = ExecutionState.Stopped;
			Stream s = m_stream;
			m_stream = null;
			if (s != null) try { s.Close(); } catch { }
		}

		private static Stream Open(string path)
		{
			return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
		}

		private bool Running(int run) { return m_state == ExecutionState.Started && run == m_run; }

		private void Run(string path, int run)
		{
			bool device = path.StartsWith("/dev/");
			int attempts = 0;
			Stream stream = m_stream;
			while (Running(run))
			{
				try
				{
					StreamReader r = new StreamReader(stream, System.Text.Encoding.ASCII);
					string line;
					while (Running(run) && (line = r.ReadLine()) != null)
					{
						attempts = 0;
						Parse(line.Trim());
					}
				}
				catch (Exception) { }
				if (!Running(run) || !device) break;
				if (MaximumReconnectionAttempts >= 0 && attempts++ >= MaximumReconnectionAttempts) { m_state = ExecutionState.Stopped; break; }
				Thread.Sleep(1000);
				try { if (Running(run)) m_stream = stream = Open(path); } catch (Exception) { }
			}
		}

		/// <summary>one NMEA sentence; a valid $..GGA or $..RMC updates the position</summary>
		private void Parse(string s)
		{
			if (s.Length < 7 || s[0] != '$') return;
			int star = s.IndexOf('*');
			if (star > 0)
			{
				int sum = 0;
				for (int i = 1; i < star; i++) sum ^= s[i];
				int given;
				if (!int.TryParse(s.Substring(star + 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out given) || given != sum) return;
				s = s.Substring(0, star);
			}
			string[] f = s.Split(',');
			string type = f[0].Substring(3);
			int lat;
			if (type == "GGA" && f.Length > 6) { m_fix = f[6] != "" && f[6] != "0"; lat = 2; }
			else if (type == "RMC" && f.Length > 6) { m_fix = f[2] == "A"; lat = 3; }
			else return;
			if (f[lat] == "" || f[lat + 2] == "") return;
			double la = Degrees(f[lat], f[lat + 1] == "S"), lo = Degrees(f[lat + 2], f[lat + 3] == "W");
			if (double.IsNaN(la) || double.IsNaN(lo)) return;
			if (IsFixRequired && !m_fix) return;
			Position p = new Position(new Latitude(la), new Longitude(lo));
			Position = p;
			PositionEventHandler h = PositionReceived;
			if (h != null) NmeaSource.Raise(m_ctx, delegate { h(this, new PositionEventArgs(p)); });
		}

		/// <summary>(d)ddmm.mmmm to decimal degrees</summary>
		private static double Degrees(string v, bool negative)
		{
			double x;
			if (!double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return double.NaN;
			double deg = Math.Floor(x / 100.0);
			deg += (x - deg * 100.0) / 60.0;
			return negative ? -deg : deg;
		}
	}
}

namespace GeoFramework.IO
{
	using GeoFramework.Gps;

	public class DeviceEventArgs : EventArgs
	{
		private readonly string m_name;
		public DeviceEventArgs(string name) { m_name = name; }
		/// <summary>the source the receiver was found at</summary>
		public string Name { get { return m_name; } }
	}

	public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);

	/// <summary>Detects the GPS receiver: the NMEA source named by RUNDHOLZ_GPS_NMEA, waited for up to DetectionTimeout.</summary>
	public static class Devices
	{
		private static TimeSpan s_timeout = TimeSpan.FromSeconds(30);

		public static event DeviceEventHandler DeviceDetected;

		public static TimeSpan DetectionTimeout
		{
			get { return s_timeout; }
			set { s_timeout = value; }
		}

		/// <summary>starts the detection in the background; DeviceDetected is raised when a receiver is found</summary>
		public static void Detect()
		{
			SynchronizationContext ctx = SynchronizationContext.Current;
			Thread t = new Thread(delegate()
			{
				DateTime end = DateTime.Now + s_timeout;
				while (!NmeaSource.Exists)
				{
					if (string.IsNullOrEmpty(NmeaSource.Path) || DateTime.Now >= end) return;
					Thread.Sleep(250);
				}
				DeviceEventHandler h = DeviceDetected;
				string name = NmeaSource.Path;
				if (h != null) NmeaSource.Raise(ctx, delegate { h(null, new DeviceEventArgs(name)); });
			});
			t.IsBackground = true;
			t.Name = "GPS detection";
			t.Start();
		}
	}
}
