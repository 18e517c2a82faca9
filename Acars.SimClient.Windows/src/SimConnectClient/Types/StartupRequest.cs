/*
 * Snapshot of time, position, attitude, ground state, engine type and aircraft names. Fields are
 * laid out sequentially with no padding. Each SimVar attribute gives the variable name, an
 * optional index and a SimDataType, and that type's wire format must match the field's size.
 */
using System.Runtime.InteropServices;
using Acars.SimClient.Windows.SimConnectClient.Attributes;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct StartupRequest
{
    /// <summary>
    /// Year, day and time are uint fields read through the INT32 members, so each arrives as a
    /// four-byte integer.
    /// </summary>
    [SimVar("ZULU YEAR", SimDataType.NumberInt32)]
    public uint Year;
    [SimVar("ZULU DAY OF YEAR", SimDataType.NumberInt32)]
    public uint DayOfYear;
    [SimVar("ZULU TIME", SimDataType.SecondsInt32)]
    public uint Time;

    [SimVar("PLANE LATITUDE", SimDataType.Degrees)]
    public double Latitude;
    [SimVar("PLANE LONGITUDE", SimDataType.Degrees)]
    public double Longitude;
    [SimVar("PLANE ALTITUDE", SimDataType.Feet)]
    public double Altitude;
    [SimVar("PLANE PITCH DEGREES", SimDataType.Degrees)]
    public double Pitch;
    [SimVar("PLANE BANK DEGREES", SimDataType.Degrees)]
    public double Bank;
    [SimVar("PLANE HEADING DEGREES TRUE", SimDataType.Degrees)]
    public double Heading;

    /// <summary>
    /// Bool reads as INT32, and a bool in a marshaled struct is four bytes by default, so the sizes
    /// agree.
    /// </summary>
    [SimVar("SIM ON GROUND", SimDataType.Bool)]
    public bool OnGround;
    [SimVar("IS GEAR RETRACTABLE", SimDataType.Bool)]
    public bool GearRetractable;
    [SimVar("BRAKE PARKING POSITION", SimDataType.Bool)]
    public bool ParkingBrake;
    [SimVar("ENGINE TYPE", 0, SimDataType.Enum)]
    public int EngineType;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    [SimVar("TITLE", SimDataType.String256)]
    public string Title;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    [SimVar("ATC MODEL", SimDataType.String256)]
    public string AtcType;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    [SimVar("LIVERY NAME", SimDataType.String256)]
    public string LiveryName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    [SimVar("LIVERY FOLDER", SimDataType.String256)]
    public string LiveryFolder;
}
