/*
 * Splits a date and time into six unsigned fields, year through second.
 */
using System.Runtime.CompilerServices;

internal struct DATETIME
{
	public uint dwYear;

	public uint dwMonth;

	public uint dwDay;

	public uint dwHour;

	public uint dwMinute;

	public uint dwSecond;
}
