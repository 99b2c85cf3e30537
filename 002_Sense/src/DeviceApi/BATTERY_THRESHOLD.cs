/*
 * Pairs two 16-bit unsigned values, low then critical, in one struct.
 */
using System.Runtime.CompilerServices;

internal struct BATTERY_THRESHOLD
{
	public ushort low;

	public ushort critical;
}
