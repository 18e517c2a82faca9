using Acars.Map;
using Mapsui;
using Mapsui.Projections;
using NetTopologySuite.Geometries;

namespace Acars.Tests.Map;

public class MapUtilsTests
{
    [Fact]
    public void SplitLineForIdl_splits_a_route_over_the_antimeridian_at_the_shared_latitude()
    {
        // Degrees in, as the flight plan passes them: 170E,10N -> 170W,20N crosses at 180, 15N.
        var line = MapUtils.SplitLineForIdl([new MPoint(160, 5), new MPoint(170, 10), new MPoint(-170, 20), new MPoint(-160, 25)]);

        var parts = Assert.IsType<MultiLineString>(line);
        Assert.Equal(2, parts.NumGeometries);
        var (eastX, crossY) = SphericalMercator.FromLonLat(180, 15);
        var first = (LineString)parts.GetGeometryN(0);
        var second = (LineString)parts.GetGeometryN(1);
        Assert.Equal(eastX, first.EndPoint.X, 3);
        Assert.Equal(crossY, first.EndPoint.Y, 3);
        Assert.Equal(-eastX, second.StartPoint.X, 3);
        Assert.Equal(crossY, second.StartPoint.Y, 3);
    }

    [Fact]
    public void SplitLineForIdl_keeps_one_line_when_nothing_crosses_and_reads_mercator_input()
    {
        var (x1, y1) = SphericalMercator.FromLonLat(-10, 50);
        var (x2, y2) = SphericalMercator.FromLonLat(10, 52);

        var line = Assert.IsType<LineString>(MapUtils.SplitLineForIdl([new MPoint(x1, y1), new MPoint(x2, y2)]));

        Assert.Equal(x1, line.StartPoint.X, 3);
        Assert.Equal(y2, line.EndPoint.Y, 3);
    }

    [Theory]
    [InlineData(170, -175, true)]
    [InlineData(10, -5, false)]
    [InlineData(0, -179, false)]
    [InlineData(540, 10, true)]
    public void StraddlesAntimeridian(double a, double b, bool expected) =>
        Assert.Equal(expected, MapUtils.StraddlesAntimeridian(a, b));

    [Fact]
    public void DouglasPeuckerReduction_drops_points_within_tolerance_and_keeps_the_corner()
    {
        List<Point> route = [new(0, 0), new(1, 0.01), new(2, 0), new(3, 0.02), new(4, 0), new(4, 3)];

        var reduced = MapUtils.DouglasPeuckerReduction(route, 0.1);

        Assert.Equal([new Point(0, 0), new Point(4, 0), new Point(4, 3)], reduced);
    }

    [Fact]
    public void DouglasPeuckerReduction_keeps_the_ends_of_a_track_that_never_moved()
    {
        List<Point> parked = [new(1, 2), new(1, 2), new(1, 2)];

        Assert.Equal([new Point(1, 2), new Point(1, 2)], MapUtils.DouglasPeuckerReduction(parked, 0.1));
    }
}
