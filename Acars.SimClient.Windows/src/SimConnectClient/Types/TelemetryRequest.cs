/*
 * Telemetry layout covering time, position, attitude, speeds, weights, configuration, sim state,
 * four engine slots each for N2 and fuel flow, the transponder and spoilers. The struct is packed
 * sequentially, so adding, moving or resizing a field shifts every later offset, and each field
 * must agree with its SimVar's wire type.
 */
using System.Runtime.InteropServices;
using Acars.SimClient.Windows.SimConnectClient.Attributes;
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct TelemetryRequest
{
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
    /// <summary>
    /// Altitude here is INDICATED ALTITUDE, unlike StartupRequest's PLANE ALTITUDE. GROUND ALTITUDE
    /// follows as a separate field.
    /// </summary>
    [SimVar("INDICATED ALTITUDE", SimDataType.Feet)]
    public double PlaneAltitude;
    [SimVar("GROUND ALTITUDE", SimDataType.Feet)]
    public double GroundAltitude;
    [SimVar("PLANE PITCH DEGREES", SimDataType.Degrees)]
    public double Pitch;
    [SimVar("PLANE BANK DEGREES", SimDataType.Degrees)]
    public double Bank;
    [SimVar("PLANE HEADING DEGREES TRUE", SimDataType.Degrees)]
    public double Heading;
    [SimVar("PLANE HEADING DEGREES MAGNETIC", SimDataType.Degrees)]
    public double HeadingMagnetic;
    [SimVar("MAGVAR", SimDataType.Degrees)]
    public double MagVar;


    /// <summary>
    /// GPS ground speed and indicated airspeed both come in knots, while vertical speed is in feet
    /// per minute.
    /// </summary>
    [SimVar("GPS GROUND SPEED", SimDataType.Knots)]
    public double GroundSpeed;
    [SimVar("AIRSPEED INDICATED", SimDataType.Knots)]
    public double IndicatedSpeed;
    [SimVar("VERTICAL SPEED", SimDataType.FeetPerMinute)]
    public double VerticalSpeed;
    [SimVar("G FORCE", SimDataType.GForce)]
    public double GForce;

    [SimVar("UNLIMITED FUEL", SimDataType.Bool)]
    public bool UnlimitedFuel;
    [SimVar("TOTAL WEIGHT", SimDataType.Pounds)]
    public double TotalWeight;
    [SimVar("EMPTY WEIGHT", SimDataType.Pounds)]
    public double EmptyWeight;
    [SimVar("FUEL TOTAL QUANTITY WEIGHT", SimDataType.Pounds)]
    public double FuelQuantity;

    [SimVar("BRAKE PARKING POSITION", SimDataType.Bool)]
    public bool ParkingBrake;
    /// <summary>
    /// FlapsIndex and, further down, SimulationRate are uint fields fed through NumberInt32, so
    /// they arrive as whole numbers.
    /// </summary>
    [SimVar("FLAPS HANDLE INDEX", SimDataType.NumberInt32)]
    public uint FlapsIndex;
    [SimVar("SIM ON GROUND", SimDataType.Bool)]
    public bool OnGround;
    [SimVar("GEAR TOTAL PCT EXTENDED", SimDataType.Percentage)]
    public double GearExtendedPct;

    [SimVar("SIMULATION RATE", SimDataType.NumberInt32)]
    public uint SimulationRate;
    [SimVar("IS SLEW ACTIVE", SimDataType.Bool)]
    public bool SlewActive;

    /// <summary>
    /// ENGINE TYPE uses index 0, while the per-engine variables below use indices 1 to 4, one field
    /// per engine.
    /// </summary>
    [SimVar("ENGINE TYPE", 0, SimDataType.Enum)]
    public int EngineType;
    [SimVar("NUMBER OF ENGINES", SimDataType.NumberInt32)]
    public int EngineCount;
    /// <summary>
    /// PercentF32 is FLOAT32, which matches these float fields. All four slots stay in the layout
    /// whatever EngineCount holds.
    /// </summary>
    [SimVar("TURB ENG N2", 1, SimDataType.PercentF32)]
    public float TurbEng1N2;
    [SimVar("TURB ENG N2", 2, SimDataType.PercentF32)]
    public float TurbEng2N2;
    [SimVar("TURB ENG N2", 3, SimDataType.PercentF32)]
    public float TurbEng3N2;
    [SimVar("TURB ENG N2", 4, SimDataType.PercentF32)]
    public float TurbEng4N2;
    /// <summary>
    /// PropEng1N2 to PropEng4N2 hold the PROP MAX RPM PERCENT readings for engines 1 to 4.
    /// </summary>
    [SimVar("PROP MAX RPM PERCENT", 1, SimDataType.PercentF32)]
    public float PropEng1N2;
    [SimVar("PROP MAX RPM PERCENT", 2, SimDataType.PercentF32)]
    public float PropEng2N2;
    [SimVar("PROP MAX RPM PERCENT", 3, SimDataType.PercentF32)]
    public float PropEng3N2;
    [SimVar("PROP MAX RPM PERCENT", 4, SimDataType.PercentF32)]
    public float PropEng4N2;
    /// <summary>
    /// Turbine fuel flow uses the corrected variable. Both fuel-flow groups use the FLOAT32
    /// PoundsPerHourF32 type to fit their float fields.
    /// </summary>
    [SimVar("TURB ENG CORRECTED FF", 1, SimDataType.PoundsPerHourF32)]
    public float TurbEng1FuelFlow;
    [SimVar("TURB ENG CORRECTED FF", 2, SimDataType.PoundsPerHourF32)]
    public float TurbEng2FuelFlow;
    [SimVar("TURB ENG CORRECTED FF", 3, SimDataType.PoundsPerHourF32)]
    public float TurbEng3FuelFlow;
    [SimVar("TURB ENG CORRECTED FF", 4, SimDataType.PoundsPerHourF32)]
    public float TurbEng4FuelFlow;
    [SimVar("RECIP ENG FUEL FLOW", 1, SimDataType.PoundsPerHourF32)]
    public float PropEng1FuelFlow;
    [SimVar("RECIP ENG FUEL FLOW", 2, SimDataType.PoundsPerHourF32)]
    public float PropEng2FuelFlow;
    [SimVar("RECIP ENG FUEL FLOW", 3, SimDataType.PoundsPerHourF32)]
    public float PropEng3FuelFlow;
    [SimVar("RECIP ENG FUEL FLOW", 4, SimDataType.PoundsPerHourF32)]
    public float PropEng4FuelFlow;

    /// <summary>
    /// The transponder code is requested with index 1 as Enum, so it arrives as a 32-bit int.
    /// </summary>
    [SimVar("TRANSPONDER CODE", 1, SimDataType.Enum)]
    public int TransponderCode;

    /// <summary>
    /// SpoilersArmed reads as a four-byte INT32 bool, like the other flags.
    /// </summary>
    [SimVar("SPOILERS ARMED", SimDataType.Bool)]
    public bool SpoilersArmed;
    /// <summary>
    /// PercentOver100 is a 64-bit float, so this field is a double to match the data definition.
    /// </summary>
    [SimVar("SPOILERS HANDLE POSITION", SimDataType.PercentOver100)]
    public double SpoilerPosition;
}
