using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Holds an address as both number and string, a name, two flags, port details and a direction
/// value, with strings as fixed inline buffers.
/// </summary>
internal struct BT_PAIRING_INFO
{
	public ulong addr;

	public uint cod;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
	public string addrStr;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
	public string name;

	/// <summary>
	/// UnmanagedType.Bool marshals each flag as a 4-byte integer.
	/// </summary>
	[MarshalAs(UnmanagedType.Bool)]
	public bool auth;

	[MarshalAs(UnmanagedType.Bool)]
	public bool aencrypt;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
	public string port;

	public int portIndex;

	public int direction;
}
