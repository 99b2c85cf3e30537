/*
 * Packs four private bytes named WLAN, BT, WWAN and reserved.
 */
using System.Runtime.CompilerServices;

public struct RADIO_DEVICE_VERSION
{
	private byte WLAN;

	private byte BT;

	private byte WWAN;

	private byte reserved;
}
