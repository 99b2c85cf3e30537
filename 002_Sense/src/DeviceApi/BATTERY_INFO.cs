/*
 * Carries a capacity, a year and week pair, and serial and manufacturer strings, each string
 * marshaled as a fixed inline 16-character buffer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal struct BATTERY_INFO
{
	public uint capacity;

	public ushort year;

	public ushort week;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
	public string serial;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
	public string manufacturer;
}
