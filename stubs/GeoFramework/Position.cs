// Stand-in for GeoFramework.Position, Latitude, Longitude, PositionEventArgs/-Handler (GeoFrameworks GPS.NET):
// a position in decimal degrees (WGS84) with its degree/minute/second parts.
using System;
using System.Globalization;

namespace GeoFramework
{
	public struct Latitude
	{
		private readonly double m_dd;
		public Latitude(double decimalDegrees) { m_dd = decimalDegrees; }
		public double DecimalDegrees { get { return m_dd; } }
		public int Hours { get { return (int)Math.Abs(m_dd); } }
		public int Minutes { get { return (int)((Math.Abs(m_dd) - Hours) * 60.0); } }
		public double Seconds { get { return ((Math.Abs(m_dd) - Hours) * 60.0 - Minutes) * 60.0; } }
		public override string ToString() { return Angle.Format(this.Hours, Minutes, Seconds, m_dd < 0 ? 'S' : 'N'); }
	}

	public struct Longitude
	{
		private readonly double m_dd;
		public Longitude(double decimalDegrees) { m_dd = decimalDegrees; }
		public double DecimalDegrees { get { return m_dd; } }
		public int Hours { get { return (int)Math.Abs(m_dd); } }
		public int Minutes { get { return (int)((Math.Abs(m_dd) - Hours) * 60.0); } }
		public double Seconds { get { return ((Math.Abs(m_dd) - Hours) * 60.0 - Minutes) * 60.0; } }
		public override string ToString() { return Angle.Format(this.Hours, Minutes, Seconds, m_dd < 0 ? 'W' : 'E'); }
	}

	internal static class Angle
	{
		internal static string Format(int h, int m, double s, char hemisphere)
		{
			return h.ToString(CultureInfo.InvariantCulture) + "°" + m.ToString("00", CultureInfo.InvariantCulture) + "'"
				+ s.ToString("00.0000", CultureInfo.InvariantCulture) + "\"" + hemisphere;
		}
	}

	public struct Position
	{
		private readonly Latitude m_lat;
		private readonly Longitude m_lon;
		public Position(Latitude latitude, Longitude longitude) { m_lat = latitude; m_lon = longitude; }
		public Latitude Latitude { get { return m_lat; } }
		public Longitude Longitude { get { return m_lon; } }
		public override string ToString() { return m_lat + ", " + m_lon; }
	}

	public class PositionEventArgs : EventArgs
	{
		private readonly Position m_pos;
		public PositionEventArgs(Position position) { m_pos = position; }
		public Position Position { get { return m_pos; } }
	}

	public delegate void PositionEventHandler(object sender, PositionEventArgs e);
}
