/*
 * Holds three unsigned values, x, y and z, in declared order.
 */
using System.Runtime.CompilerServices;

public struct ACCELEROMETER
{
	public uint x;

	public uint y;

	public uint z;
}
