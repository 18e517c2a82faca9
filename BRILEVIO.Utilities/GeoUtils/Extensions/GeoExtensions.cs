using NetTopologySuite.Geometries;
using UnitsNet;

namespace BRILEVIO.Utilities.GeoUtils.Extensions;

public static class GeoExtensions
{
    /// <summary>False when any coordinate of the geometry is NaN or infinite.</summary>
    public static bool HasFiniteCoordinates(this Geometry geometry) =>
        geometry.Coordinates.All(c => double.IsFinite(c.X) && double.IsFinite(c.Y));

    public static Length Feet(this int value) => Length.FromFeet(value);

    /// <summary>Ground distance from the geometry (lon/lat degrees) to the point; zero when the point is inside.</summary>
    public static Length DistanceTo(this Geometry geometry, Point point)
    {
        if (geometry.Contains(point)) return Length.Zero;
        var nearest = NetTopologySuite.Operation.Distance.DistanceOp.NearestPoints(geometry, point)[0];
        return new LatLonPoint(point.Y, point.X).DistanceFrom(new LatLonPoint(nearest.Y, nearest.X));
    }

    /// <summary>Buffer by a ground distance, converted to degrees at the geometry's latitude.</summary>
    public static Geometry Buffer(this Geometry geometry, Length distance) =>
        geometry.Buffer(distance.MetersToDecimalDegrees(geometry.Centroid.Y));

    /// <summary>Degrees of arc spanning this length at the given latitude (along the parallel, the wider of the two).</summary>
    public static double MetersToDecimalDegrees(this Length length, double latitude)
    {
        var metersPerDegree = Math.PI * GeoMath.EarthRadiusMeters / 180d * Math.Cos(GeoMath.ToRad(latitude));
        return length.Meters / metersPerDegree;
    }
}
