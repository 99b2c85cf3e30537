/*
 * Holds two unsigned values, lower then upper, laid out like LIGHT.
 */
using System.Runtime.CompilerServices;

public struct PROXIMITY
{
	public uint lower;

	public uint upper;
}
