/*
 * Groups four fixed 260-character inline strings with numeric address, flag, port, handle, count
 * and class fields. Field order and the SizeConst values set the unmanaged layout, so changing
 * either shifts every later field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal struct BT_PAIR
{
	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string szDeviceName;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string szBTAddress;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string szPort;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string szPinCode;

	public ulong BTAddress;

	public int bAuth;

	public int bEncrypt;

	public int nPortIndex;

	public uint hDevice;

	public int dwDeviceCount;

	public int dwEnumCoD;

	public uint uHexCoD;
}
