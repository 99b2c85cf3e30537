/*
 * Holds a key name with its user and default assignments, each marshaled inline as a fixed
 * 20-character string, so longer values are cut short.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal struct KEYBD_PROGRAMMABLE_KEY
{
	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
	public string keyName;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
	public string userAssigned;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
	public string defaultAssigned;
}
