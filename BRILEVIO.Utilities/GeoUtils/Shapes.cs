using NetTopologySuite.Geometries;
using UnitsNet;

namespace BRILEVIO.Utilities.GeoUtils;

/// <summary>A straight segment between two nearby points (runway lengths, a few km at most).</summary>
public readonly record struct LatLonLineSegment(LatLonPoint A, LatLonPoint B)
{
    /// <summary>
    /// Where this segment crosses <paramref name="other"/>, or null when they don't cross (parallel, or the
    /// crossing lies beyond an end of either segment). Solved on a local flat projection around this segment.
    /// </summary>
    public LatLonPoint? GetIntersection(LatLonLineSegment other)
    {
        var refLat = GeoMath.ToRad((A.Latitude + B.Latitude) / 2);
        var k = Math.Cos(refLat);
        var origin = A;
        (double x, double y) P(LatLonPoint p) => ((p.Longitude - origin.Longitude) * k, p.Latitude - origin.Latitude);

        var p1 = P(A); var p2 = P(B); var p3 = P(other.A); var p4 = P(other.B);
        var d1 = (x: p2.x - p1.x, y: p2.y - p1.y);
        var d2 = (x: p4.x - p3.x, y: p4.y - p3.y);
        var denom = d1.x * d2.y - d1.y * d2.x;
        if (Math.Abs(denom) < 1e-18) return null;

        var t = ((p3.x - p1.x) * d2.y - (p3.y - p1.y) * d2.x) / denom;
        var u = ((p3.x - p1.x) * d1.y - (p3.y - p1.y) * d1.x) / denom;
        if (t < 0 || t > 1 || u < 0 || u > 1) return null;

        return new LatLonPoint(A.Latitude + t * (B.Latitude - A.Latitude), A.Longitude + t * (B.Longitude - A.Longitude));
    }
}

/// <summary>Four corners of a (rotated) rectangle on the ground.</summary>
public record LatLonQuadrilateral
{
    public LatLonQuadrilateral()
    {
    }

    public LatLonQuadrilateral(LatLonPoint nw, LatLonPoint ne, LatLonPoint se, LatLonPoint sw)
    {
        NW = nw; NE = ne; SE = se; SW = sw;
    }

    public LatLonPoint NW { get; set; }
    public LatLonPoint NE { get; set; }
    public LatLonPoint SE { get; set; }
    public LatLonPoint SW { get; set; }

    /// <summary>
    /// Rectangle that starts at <paramref name="start"/> (the middle of its first edge) and runs
    /// <paramref name="length"/> along <paramref name="headingTrue"/>, <paramref name="width"/> wide. Seen along the
    /// heading, SW/SE are the left/right corners at the start and NW/NE those at the far end.
    /// </summary>
    public static LatLonQuadrilateral ForRunway(LatLonPoint start, double headingTrue, Length width, Length length)
    {
        var end = start.OffsetBy(headingTrue, length);
        var half = width / 2;
        var left = GeoMath.Normalize360(headingTrue - 90);
        var right = GeoMath.Normalize360(headingTrue + 90);
        return new LatLonQuadrilateral(end.OffsetBy(left, half), end.OffsetBy(right, half),
                                       start.OffsetBy(right, half), start.OffsetBy(left, half));
    }

    /// <summary>North-up rectangle centred on <paramref name="center"/>: width east-west, length north-south.</summary>
    public static LatLonQuadrilateral FromCenterMetres(LatLonPoint center, Length width, Length length)
    {
        var n = center.OffsetBy(0, length / 2);
        var s = center.OffsetBy(180, length / 2);
        return new LatLonQuadrilateral(n.OffsetBy(270, width / 2), n.OffsetBy(90, width / 2),
                                       s.OffsetBy(90, width / 2), s.OffsetBy(270, width / 2));
    }

    /// <summary>Closed NTS polygon (X = longitude, Y = latitude).</summary>
    public Polygon ToPolygon()
    {
        Coordinate C(LatLonPoint p) => new(p.Longitude, p.Latitude);
        return NTSGeoService.Factory.CreatePolygon([C(SW), C(SE), C(NE), C(NW), C(SW)]);
    }
}
