using NetTopologySuite;
using NetTopologySuite.Geometries;

namespace BRILEVIO.Utilities.GeoUtils;

public static class GeometryUtils
{
    /// <summary>Heading rounded to whole degrees in 0..359.</summary>
    public static int NormalizeHeading(double heading)
    {
        return (int)Math.Round(GeoMath.Normalize360(heading), MidpointRounding.AwayFromZero) % 360;
    }

    /// <summary>True when the two headings differ by less than <paramref name="toleranceDeg"/> degrees.</summary>
    public static bool FacingGeneralDirection(double headingA, double headingB, double toleranceDeg = 90)
    {
        var diff = Math.Abs(GeoMath.Normalize360(headingA) - GeoMath.Normalize360(headingB));
        if (diff > 180) diff = 360 - diff;
        return diff < toleranceDeg;
    }
}

/// <summary>Shared NTS setup: floating precision, SRID 4326 (lon/lat degrees).</summary>
public static class NTSGeoService
{
    public const int Srid = 4326;

    public static GeometryFactory Factory { get; private set; } = NtsGeometryServices.Instance.CreateGeometryFactory(new PrecisionModel(), Srid);

    public static void ConfigureServiceInstance()
    {
        NtsGeometryServices.Instance = new NtsGeometryServices(PrecisionModel.Floating.Value, Srid);
        Factory = NtsGeometryServices.Instance.CreateGeometryFactory(Srid);
    }
}

public static class RouteFactory
{
    /// <summary>Spacing of the points inserted along each great-circle leg.</summary>
    public const double StepMeters = 100_000;

    /// <summary>
    /// Points along the great circles joining the waypoints in order, about every 100 km. With
    /// <paramref name="includeWaypoints"/> the waypoints themselves are part of the route, otherwise only the points
    /// in between are given.
    /// </summary>
    public static IEnumerable<LatLonPoint> GetGreatCircleRoute(List<LatLonPoint> waypoints, bool includeWaypoints)
    {
        for (var i = 0; i < waypoints.Count; i++)
        {
            if (includeWaypoints) yield return waypoints[i];
            if (i == waypoints.Count - 1) break;

            var a = waypoints[i];
            var b = waypoints[i + 1];
            var total = GeoMath.DistanceMeters(a, b);
            var steps = (int)Math.Ceiling(total / StepMeters);
            for (var s = 1; s < steps; s++)
                yield return Interpolate(a, b, (double)s / steps);
        }
    }

    private static LatLonPoint Interpolate(LatLonPoint a, LatLonPoint b, double f)
    {
        var lat1 = GeoMath.ToRad(a.Latitude); var lon1 = GeoMath.ToRad(a.Longitude);
        var lat2 = GeoMath.ToRad(b.Latitude); var lon2 = GeoMath.ToRad(b.Longitude);
        var d = GeoMath.DistanceMeters(a, b) / GeoMath.EarthRadiusMeters;
        if (d == 0) return a;
        var sa = Math.Sin((1 - f) * d) / Math.Sin(d);
        var sb = Math.Sin(f * d) / Math.Sin(d);
        var x = sa * Math.Cos(lat1) * Math.Cos(lon1) + sb * Math.Cos(lat2) * Math.Cos(lon2);
        var y = sa * Math.Cos(lat1) * Math.Sin(lon1) + sb * Math.Cos(lat2) * Math.Sin(lon2);
        var z = sa * Math.Sin(lat1) + sb * Math.Sin(lat2);
        return new LatLonPoint(GeoMath.ToDeg(Math.Atan2(z, Math.Sqrt(x * x + y * y))), GeoMath.ToDeg(Math.Atan2(y, x)));
    }
}
