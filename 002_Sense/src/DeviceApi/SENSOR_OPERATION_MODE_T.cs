/*
 * Combines a mode value and pad array with accelerometer, light and proximity structs.
 */
using System.Runtime.CompilerServices;

public struct SENSOR_OPERATION_MODE_T
{
	public uint mode;

	public uint[] pad;

	private ACCELEROMETER accelerometer;

	private LIGHT light;

	private PROXIMITY proximity;
}
