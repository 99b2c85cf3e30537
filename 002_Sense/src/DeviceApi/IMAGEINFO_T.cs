/*
 * Holds sixteen consecutive 16-bit fields: version numbers, a build date and time, then further
 * version, type and locale values.
 */
using System.Runtime.CompilerServices;

internal struct IMAGEINFO_T
{
	public ushort Major;

	public ushort Minor;

	public ushort Distri;

	public ushort Year;

	public ushort Month;

	public ushort Day;

	public ushort Hour;

	public ushort Minute;

	public ushort Second;

	public ushort QfeYear;

	public ushort QfeMonth;

	public ushort AkuMajor;

	public ushort AkuMinor;

	public ushort AkuQfeLevel;

	public ushort ImageType;

	public ushort Locale;
}
