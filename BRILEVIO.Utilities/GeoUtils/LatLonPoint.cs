using System.Text.Json.Serialization;
using NetTopologySuite.Geometries;
using UnitsNet;

namespace BRILEVIO.Utilities.GeoUtils;

/// <summary>
/// A position in decimal degrees (WGS84). Distances and bearings are on a sphere of the mean earth radius.
/// </summary>
public record struct LatLonPoint(double Latitude, double Longitude)
{
    public LatLonPoint(Latitude latitude, Longitude longitude) : this(latitude.DecimalDegrees, longitude.DecimalDegrees)
    {
    }

    /// <summary>False for the default (0,0) point, which stands for "not set".</summary>
    [JsonIgnore]
    public readonly bool IsFilled => Latitude != 0 || Longitude != 0;

    /// <summary>Great-circle (haversine) distance.</summary>
    public readonly Length DistanceFrom(LatLonPoint other) => Length.FromMeters(GeoMath.DistanceMeters(this, other));

    /// <summary>Initial true bearing towards <paramref name="other"/>, 0..360 degrees.</summary>
    public readonly double BearingTo(LatLonPoint other) => GeoMath.Bearing(this, other);

    /// <summary>The point reached going <paramref name="distance"/> along the true bearing.</summary>
    public readonly LatLonPoint OffsetBy(double bearingDeg, Length distance) => GeoMath.Destination(this, bearingDeg, distance.Meters);

    public readonly LatLonPoint OffsetByMetres(double bearingDeg, double metres) => GeoMath.Destination(this, bearingDeg, metres);

    /// <summary>NTS point with X = longitude, Y = latitude (SRID 4326).</summary>
    public readonly Point ToPoint() => NTSGeoService.Factory.CreatePoint(new Coordinate(Longitude, Latitude));

    public override readonly string ToString() => $"{Latitude:0.######},{Longitude:0.######}";
}

/// <summary>Latitude in decimal degrees.</summary>
public readonly record struct Latitude
{
    public Latitude(double degrees) => DecimalDegrees = degrees;

    /// <summary>With <paramref name="normalize"/> the value is clamped to -90..90.</summary>
    public Latitude(double degrees, bool normalize) => DecimalDegrees = normalize ? Math.Clamp(degrees, -90, 90) : degrees;

    public double DecimalDegrees { get; init; }
}

/// <summary>Longitude in decimal degrees.</summary>
public readonly record struct Longitude
{
    public Longitude(double degrees) => DecimalDegrees = degrees;

    /// <summary>With <paramref name="normalize"/> the value is wrapped to -180..180.</summary>
    public Longitude(double degrees, bool normalize) => DecimalDegrees = normalize ? GeoMath.WrapLongitude(degrees) : degrees;

    public double DecimalDegrees { get; init; }
}

public record struct GeoCoordinate(double Latitude, double Longitude);

public record struct LatLonCircle(LatLonPoint Center, double Radius);
