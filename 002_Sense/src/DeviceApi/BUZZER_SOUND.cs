/*
 * Bundles scale, volume and a millisecond count as unsigned values.
 */
using System.Runtime.CompilerServices;

internal struct BUZZER_SOUND
{
	public uint scale;

	public uint volume;

	public uint millisecond;
}
