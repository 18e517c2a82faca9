using System.Runtime.InteropServices;
using Acars.SimClient.Windows.SimConnectClient.Attributes;
// ReSharper disable InconsistentNaming
// ReSharper disable ClassNeverInstantiated.Global

namespace Acars.SimClient.Windows.SimConnectClient.Types;

/// <summary>
/// Represents current weather conditions from the simulator.
/// </summary>
/// <remarks>
/// <para>
/// This structure is used to read weather-related SimVars from the simulator.
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct WeatherRequest
{
    /// <summary>
    /// Gets the wind direction in degrees (0-360).
    /// </summary>
    [SimVar("AMBIENT WIND DIRECTION", SimDataType.Degrees)]
    public double WindDirection;

    /// <summary>
    /// Gets the wind speed in knots.
    /// </summary>
    [SimVar("AMBIENT WIND VELOCITY", SimDataType.Knots)]
    public double WindSpeed;

    /// <summary>
    /// Gets the ambient temperature in Celsius.
    /// </summary>
    [SimVar("AMBIENT TEMPERATURE", SimDataType.Celsius)]
    public double Temperature;

    /// <summary>
    /// Gets the ambient visibility in meters.
    /// </summary>
    [SimVar("AMBIENT VISIBILITY", SimDataType.Meters)]
    public double Visibility;

    /// <summary>
    /// Gets the precipitation state as a bitmask.
    /// </summary>
    [SimVar("AMBIENT PRECIP STATE", SimDataType.Mask)]
    public double PrecipitationState;

    /// <summary>
    /// Gets the precipitation rate in millimeters of water.
    /// </summary>
    [SimVar("AMBIENT PRECIP RATE", SimDataType.MillimetersOfWater)]
    public double PrecipitationRate;

    /// <summary>
    /// Gets the ambient air density in slugs per cubic foot.
    /// </summary>
    [SimVar("AMBIENT DENSITY", SimDataType.SlugsCubicFeet)]
    public double AmbientDensity;

    /// <summary>
    /// Gets the ground surface condition code.
    /// </summary>
    [SimVar("SURFACE CONDITION", SimDataType.Enum)]
    public int SurfaceCondition;

    /// <summary>
    /// Gets the barometric pressure in inches of mercury.
    /// </summary>
    [SimVar("BAROMETER PRESSURE", SimDataType.InHg)]
    public double BarometricPressure;

    /// <summary>
    /// Gets the sea level pressure in millibars.
    /// </summary>
    [SimVar("SEA LEVEL PRESSURE", SimDataType.Millibars)]
    public double SeaLevelPressure;

    /// <summary>
    /// Gets the density altitude in feet.
    /// </summary>
    [SimVar("DENSITY ALTITUDE", SimDataType.Feet)]
    public double DensityAltitude;
}
