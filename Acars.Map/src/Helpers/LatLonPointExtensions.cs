using BRILEVIO.Utilities.GeoUtils;
using Mapsui;
using Mapsui.Extensions;
using Mapsui.Projections;

namespace Acars.Map;

public static class LatLonPointExtensions
{
    /// <summary> Projects the lat/lon position to a spherical mercator map point. </summary>
    public static MPoint ToMPoint(this LatLonPoint point)
    {
        return SphericalMercator.FromLonLat(point.Longitude, point.Latitude).ToMPoint();
    }
}
