/*
 * Spherical formulas on decimal-degree points: haversine distance, the initial great-circle
 * bearing and the point reached along a bearing, plus angle conversion and wrapping. Bearing
 * returns 0..360 through Normalize360, and Destination wraps its longitude to -180..180.
 */
namespace BRILEVIO.Utilities.GeoUtils;

internal static class GeoMath
{
    public const double EarthRadiusMeters = 6371008.8;

    public static double ToRad(double deg) => deg * Math.PI / 180d;
    public static double ToDeg(double rad) => rad * 180d / Math.PI;

    public static double WrapLongitude(double lon)
    {
        // Shifts the range so that -180..180 maps onto 0..360. For example, 190 gives 10 and then
        // -170. Because % keeps the sign, -190 gives -10, which is raised to 350 and then gives
        // 170.
        var l = (lon + 180) % 360;
        if (l < 0) l += 360;
        return l - 180;
    }

    public static double Normalize360(double deg)
    {
        var d = deg % 360;
        return d < 0 ? d + 360 : d;
    }

    public static double DistanceMeters(LatLonPoint a, LatLonPoint b)
    {
        var dLat = ToRad(b.Latitude - a.Latitude);
        var dLon = ToRad(b.Longitude - a.Longitude);
        var h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                Math.Cos(ToRad(a.Latitude)) * Math.Cos(ToRad(b.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
        // Min(1, ...) keeps the argument of Asin in range when rounding pushes h just above 1 for
        // nearly antipodal points.
        return 2 * EarthRadiusMeters * Math.Asin(Math.Min(1, Math.Sqrt(h)));
    }

    public static double Bearing(LatLonPoint a, LatLonPoint b)
    {
        var lat1 = ToRad(a.Latitude);
        var lat2 = ToRad(b.Latitude);
        var dLon = ToRad(b.Longitude - a.Longitude);
        var y = Math.Sin(dLon) * Math.Cos(lat2);
        var x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
        // Atan2 returns -180..180, so a result of -90 becomes 270.
        return Normalize360(ToDeg(Math.Atan2(y, x)));
    }

    public static LatLonPoint Destination(LatLonPoint start, double bearingDeg, double meters)
    {
        var delta = meters / EarthRadiusMeters;
        var theta = ToRad(bearingDeg);
        var lat1 = ToRad(start.Latitude);
        var lon1 = ToRad(start.Longitude);
        var lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(delta) + Math.Cos(lat1) * Math.Sin(delta) * Math.Cos(theta));
        var lon2 = lon1 + Math.Atan2(Math.Sin(theta) * Math.Sin(delta) * Math.Cos(lat1),
                                     Math.Cos(delta) - Math.Sin(lat1) * Math.Sin(lat2));
        return new LatLonPoint(ToDeg(lat2), WrapLongitude(ToDeg(lon2)));
    }
}
