/*
 * Byte-packed threshold record: length and width as floats, then an Enabled flag stored as an int.
 */
using Microsoft.FlightSimulator.SimConnect;
using System.Runtime.InteropServices;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ThresholdRequestStruct
{
    public float Length;
    public float Width;
    public int Enabled;
}
