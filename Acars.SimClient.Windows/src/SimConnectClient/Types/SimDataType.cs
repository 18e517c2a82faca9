/*
 * Lists the units a simulation variable can be requested in. Each SimDataTypeMeta pairs a unit
 * text with the SimConnect wire type. Several units appear twice at different widths, and the
 * Startup and Telemetry structs pick the member whose wire type matches their field; for example,
 * float fields use PercentF32.
 */
using Microsoft.FlightSimulator.SimConnect;

namespace Acars.SimClient.Windows.SimConnectClient.Types;

public enum SimDataType
{
    /// <summary>
    /// Enum and Bool both travel as INT32, so matching struct fields must be four bytes wide.
    /// </summary>
    [SimDataTypeMeta("Enum", SIMCONNECT_DATATYPE.INT32)]
    Enum,
    [SimDataTypeMeta("Bool", SIMCONNECT_DATATYPE.INT32)]
    Bool,
    [SimDataTypeMeta("Number", SIMCONNECT_DATATYPE.FLOAT64)]
    Number,
    /// <summary>
    /// Shares the unit text Number with the member above but reads as INT32 instead of FLOAT64, for
    /// integer fields such as years or engine counts.
    /// </summary>
    [SimDataTypeMeta("Number", SIMCONNECT_DATATYPE.INT32)]
    NumberInt32,
    [SimDataTypeMeta("Percent", SIMCONNECT_DATATYPE.FLOAT64)]
    Percent,
    /// <summary>
    /// Same Percent unit as the member above, but at FLOAT32, sized for float fields such as
    /// per-engine N2.
    /// </summary>
    [SimDataTypeMeta("Percent", SIMCONNECT_DATATYPE.FLOAT32)]
    PercentF32,
    /// <summary>
    /// A unit text distinct from both Percent and Percentage, read as FLOAT64.
    /// </summary>
    [SimDataTypeMeta("Percent over 100", SIMCONNECT_DATATYPE.FLOAT64)]
    PercentOver100,
    [SimDataTypeMeta("Percentage", SIMCONNECT_DATATYPE.FLOAT64)]
    Percentage,
    [SimDataTypeMeta("GForce", SIMCONNECT_DATATYPE.FLOAT64)]
    GForce,
    [SimDataTypeMeta("Mask", SIMCONNECT_DATATYPE.FLOAT64)]
    Mask,
    /// <summary>
    /// Degrees and Radians both read as FLOAT64; only the unit text tells them apart.
    /// </summary>
    [SimDataTypeMeta("Degrees", SIMCONNECT_DATATYPE.FLOAT64)]
    Degrees,
    [SimDataTypeMeta("Radians", SIMCONNECT_DATATYPE.FLOAT64)]
    Radians,
    [SimDataTypeMeta("Feet", SIMCONNECT_DATATYPE.FLOAT64)]
    Feet,
    [SimDataTypeMeta("Meters", SIMCONNECT_DATATYPE.FLOAT64)]
    Meters,
    [SimDataTypeMeta("Nautical miles", SIMCONNECT_DATATYPE.FLOAT64)]
    NauticalMiles,
    [SimDataTypeMeta("Knots", SIMCONNECT_DATATYPE.FLOAT64)]
    Knots,
    [SimDataTypeMeta("Mach", SIMCONNECT_DATATYPE.FLOAT64)]
    Mach,
    [SimDataTypeMeta("Feet/second", SIMCONNECT_DATATYPE.FLOAT64)]
    FeetPerSecond,
    [SimDataTypeMeta("Feet/minute", SIMCONNECT_DATATYPE.FLOAT64)]
    FeetPerMinute,
    [SimDataTypeMeta("Meters per second", SIMCONNECT_DATATYPE.FLOAT64)]
    MetersPerSecond,
    [SimDataTypeMeta("Rpm", SIMCONNECT_DATATYPE.FLOAT64)]
    Rpm,
    [SimDataTypeMeta("Degrees per second", SIMCONNECT_DATATYPE.FLOAT64)]
    DegreesPerSecond,
    [SimDataTypeMeta("Radians per second", SIMCONNECT_DATATYPE.FLOAT64)]
    RadiansPerSecond,
    [SimDataTypeMeta("Celsius", SIMCONNECT_DATATYPE.FLOAT64)]
    Celsius,
    [SimDataTypeMeta("Fahrenheit", SIMCONNECT_DATATYPE.FLOAT64)]
    Fahrenheit,
    [SimDataTypeMeta("Kelvin", SIMCONNECT_DATATYPE.FLOAT64)]
    Kelvin,
    [SimDataTypeMeta("Rankine", SIMCONNECT_DATATYPE.FLOAT64)]
    Rankine,
    [SimDataTypeMeta("inHg", SIMCONNECT_DATATYPE.FLOAT64)]
    InHg,
    [SimDataTypeMeta("Millibars", SIMCONNECT_DATATYPE.FLOAT64)]
    Millibars,
    [SimDataTypeMeta("Pascals", SIMCONNECT_DATATYPE.FLOAT64)]
    Pascals,
    [SimDataTypeMeta("Pounds per square inch", SIMCONNECT_DATATYPE.FLOAT64)]
    PoundsPerSquareInch,
    [SimDataTypeMeta("Millimeters of water", SIMCONNECT_DATATYPE.FLOAT64)]
    MillimetersOfWater,
    [SimDataTypeMeta("Pounds", SIMCONNECT_DATATYPE.FLOAT64)]
    Pounds,
    [SimDataTypeMeta("Kilograms", SIMCONNECT_DATATYPE.FLOAT64)]
    Kilograms,
    [SimDataTypeMeta("Gallons", SIMCONNECT_DATATYPE.FLOAT64)]
    Gallons,
    [SimDataTypeMeta("Liters", SIMCONNECT_DATATYPE.FLOAT64)]
    Liters,
    [SimDataTypeMeta("Gallons per hour", SIMCONNECT_DATATYPE.FLOAT64)]
    GallonsPerHour,
    /// <summary>
    /// The only FLOAT32 member besides PercentF32, used for per-engine fuel flow floats.
    /// </summary>
    [SimDataTypeMeta("Pounds per hour", SIMCONNECT_DATATYPE.FLOAT32)]
    PoundsPerHourF32,
    [SimDataTypeMeta("Slugs per cubic feet", SIMCONNECT_DATATYPE.FLOAT64)]
    SlugsCubicFeet,
    [SimDataTypeMeta("Seconds", SIMCONNECT_DATATYPE.FLOAT64)]
    Seconds,
    /// <summary>
    /// Integer counterpart of Seconds, used for the zulu time uint fields.
    /// </summary>
    [SimDataTypeMeta("Seconds", SIMCONNECT_DATATYPE.INT32)]
    SecondsInt32,
    [SimDataTypeMeta("Hours", SIMCONNECT_DATATYPE.FLOAT64)]
    Hours,
    [SimDataTypeMeta("Volts", SIMCONNECT_DATATYPE.FLOAT64)]
    Volts,
    [SimDataTypeMeta("Amperes", SIMCONNECT_DATATYPE.FLOAT64)]
    Amps,
    [SimDataTypeMeta("Watts", SIMCONNECT_DATATYPE.FLOAT64)]
    Watts,
    [SimDataTypeMeta("Hertz", SIMCONNECT_DATATYPE.FLOAT64)]
    Hertz,
    [SimDataTypeMeta("Kilohertz", SIMCONNECT_DATATYPE.FLOAT64)]
    Kilohertz,
    [SimDataTypeMeta("Megahertz", SIMCONNECT_DATATYPE.FLOAT64)]
    Megahertz,
    /// <summary>
    /// The three BCD frequency members each read as INT32 under their own unit text.
    /// </summary>
    [SimDataTypeMeta("Frequency BCD16", SIMCONNECT_DATATYPE.INT32)]
    FrequencyBcd16,
    [SimDataTypeMeta("Frequency BCD32", SIMCONNECT_DATATYPE.INT32)]
    FrequencyBcd32,
    [SimDataTypeMeta("Frequency ADF BCD32", SIMCONNECT_DATATYPE.INT32)]
    FrequencyAdfBcd32,
    /// <summary>
    /// These last four pass an empty unit text and are told apart only by their SimConnect type.
    /// </summary>
    [SimDataTypeMeta("", SIMCONNECT_DATATYPE.LATLONALT)]
    LatLonAlt,
    [SimDataTypeMeta("", SIMCONNECT_DATATYPE.XYZ)]
    Xyz,
    /// <summary>
    /// String256 reads a fixed 256-char string, matching the ByValTStr SizeConst 256 fields in
    /// StartupRequest.
    /// </summary>
    [SimDataTypeMeta("", SIMCONNECT_DATATYPE.STRING256)]
    String256,
    [SimDataTypeMeta("", SIMCONNECT_DATATYPE.STRINGV)]
    StringV,
}
