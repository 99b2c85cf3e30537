using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Carries an address string and a PIN string, each marshaled inline as a fixed 260-character
/// buffer.
/// </summary>
internal struct BTPINCODEPARAM_T
{
	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string wcsBtAddress;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	public string wcsPinCode;
}
