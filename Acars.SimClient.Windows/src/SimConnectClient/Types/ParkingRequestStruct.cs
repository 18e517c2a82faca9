/*
 * Byte-packed parking record with type, name and suffix as ints, a uint number, then heading,
 * radius and two bias floats, in that order.
 */
using Microsoft.FlightSimulator.SimConnect;
using System.Runtime.InteropServices;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct ParkingRequestStruct
{
    public int Type;
    public int Name;
    public int Suffix;
    public uint Number;
    public float Heading;
    public float Radius;
    public float BiasX;
    public float BiasZ;
}
