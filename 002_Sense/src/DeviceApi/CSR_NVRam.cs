/*
 * Holds a private validity word, six-byte address and one-byte country code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal struct CSR_NVRam
{
	private uint valid;

	/// <summary>
	/// ByValArray keeps the six bytes inline.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	private byte[] btaddress;

	private byte btcountrycode;
}
