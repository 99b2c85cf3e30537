using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal struct CSR_NVRam
{
	private uint valid;

	[MarshalAs(UnmanagedType.U1)]
	private byte[] btaddress;

	private byte btcountrycode;
}
