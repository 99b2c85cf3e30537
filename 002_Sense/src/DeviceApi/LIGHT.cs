/*
 * Holds two unsigned values, lower then upper, in declared order.
 */
using System.Runtime.CompilerServices;

public struct LIGHT
{
	public uint lower;

	public uint upper;
}
