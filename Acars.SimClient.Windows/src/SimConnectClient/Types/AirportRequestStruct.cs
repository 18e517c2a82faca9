/*
 * Byte-packed record of one airport: an ICAO string fixed at 8 chars, a name fixed at 64 chars,
 * then latitude, longitude and altitude as doubles.
 */
using Microsoft.FlightSimulator.SimConnect;
using System.Runtime.InteropServices;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct AirportRequestStruct
{
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
    public string ICAO;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
    public string Name;
    public double Latitude;
    public double Longitude;
    public double Altitude;
}
