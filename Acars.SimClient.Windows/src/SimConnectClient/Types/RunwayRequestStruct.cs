/*
 * Byte-packed runway record: position as doubles, heading, length and width as floats, then
 * primary and secondary number and designator as ints. Field order fixes the layout.
 */
using Microsoft.FlightSimulator.SimConnect;
using System.Runtime.InteropServices;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct RunwayRequestStruct
{
    public double Latitude;
    public double Longitude;
    public float Heading;
    public float Length;
    public float Width;
    public int PrimaryNumber;
    public int PrimaryDesignator;
    public int SecondaryNumber;
    public int SecondaryDesignator;
}
