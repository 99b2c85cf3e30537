/*
 * Splits 128 bits into 32-, 16-, 16- and 64-bit unsigned fields.
 */
using System.Runtime.CompilerServices;

internal struct UUID
{
	public uint Data1;

	public ushort Data2;

	public ushort Data3;

	public ulong Data4;
}
