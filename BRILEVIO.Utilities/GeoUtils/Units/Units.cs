namespace BRILEVIO.Utilities.GeoUtils.Units;

/// <summary>Conversion factors used with simulator position data.</summary>
public static class GeoUnits
{
    public const double MetersPerNauticalMile = 1852d;
    public const double FeetPerMeter = 3.28084d;
}
