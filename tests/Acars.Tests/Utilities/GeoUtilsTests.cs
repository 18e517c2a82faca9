/*
 * Checks LatLonPoint's great-circle distance, bearing and offset against known values. It then
 * builds a runway 3000 m by 45 m, heading 45° true, and checks its bounds and its centreline
 * distance. Offsets from StartLocation along 45° run down the runway, 225° goes behind it, and
 * 135° and 315° go to either side.
 */
using Acars.Models.SimObjects;
using BRILEVIO.Utilities.GeoUtils;
using UnitsNet;

namespace Acars.Tests.Utilities;

public class GeoUtilsTests
{
    [Fact]
    public void Distance_bearing_and_offset_agree_with_spherical_geodesy()
    {
        var origin = new LatLonPoint(0, 0);

        // One degree of arc on the mean-radius sphere is 111.195 km.
        Assert.Equal(111_195, origin.DistanceFrom(new LatLonPoint(0, 1)).Meters, 0);
        Assert.Equal(111_195, origin.DistanceFrom(new LatLonPoint(1, 0)).Meters, 0);
        // Bearings are degrees clockwise from north: east is 90, north 0, west 270.
        Assert.Equal(90, origin.BearingTo(new LatLonPoint(0, 1)), 6);
        Assert.Equal(0, origin.BearingTo(new LatLonPoint(1, 0)), 6);
        Assert.Equal(270, origin.BearingTo(new LatLonPoint(0, -1)), 6);

        // Going out along a bearing and measuring back gives the same distance and bearing.
        var start = new LatLonPoint(51.4775, -0.4614);
        var moved = start.OffsetBy(123, Length.FromNauticalMiles(10));
        Assert.Equal(10, start.DistanceFrom(moved).NauticalMiles, 6);
        Assert.Equal(123, start.BearingTo(moved), 3);
        // 10 NM is 18,520 m, so both offset forms must land on the same point.
        Assert.Equal(moved, start.OffsetByMetres(123, 18_520));
    }

    private static Runway Runway3000()
    {
        // The tests below walk along 45°, which is 44 magnetic plus MagVar 1.
        var runway = new Runway { Length = Length.FromMeters(3000), Width = Length.FromMeters(45), HeadingMagnetic = 44, MagVar = 1 };
        runway.SetLocation(47.0, 8.0);
        return runway;
    }

    [Fact]
    public void Runway_bounds_from_the_quadrilateral_cover_the_runway_from_its_start()
    {
        var runway = Runway3000();
        // The bounds are built before any Contains call.
        runway.CreateBounds();
        var start = runway.StartLocation;

        Assert.True(runway.Bounds.IsValid);
        Assert.True(runway.Bounds.Contains(start.OffsetByMetres(45, 1500).ToPoint()));
        // Half of the 45 m width is 22.5 m, so 20 m to the side near the far end is inside and 40
        // m in a later check is outside. 3050 m is past the 3000 m length, and 50 m behind the
        // start is before it.
        Assert.True(runway.Bounds.Contains(start.OffsetByMetres(45, 2990).OffsetByMetres(135, 20).ToPoint()));
        Assert.False(runway.Bounds.Contains(start.OffsetByMetres(45, 3050).ToPoint()));
        Assert.False(runway.Bounds.Contains(start.OffsetByMetres(45, 1500).OffsetByMetres(315, 40).ToPoint()));
        Assert.False(runway.Bounds.Contains(start.OffsetByMetres(225, 50).ToPoint()));
    }

    [Fact]
    public void Runway_centreline_distance_uses_the_line_intersection()
    {
        var runway = Runway3000();
        var start = runway.StartLocation;

        var besideRunway = start.OffsetByMetres(45, 1000).OffsetByMetres(315, 30);
        // 1000 m down the runway and 30 m to the left gives 30 m from the centreline.
        Assert.Equal(30, runway.GetDistanceFromCenterLineUsingFsLatLon(besideRunway).Meters, 0);

        // Beyond the runway end the lateral line crosses nothing.
        var beyondEnd = start.OffsetByMetres(45, 3500).OffsetByMetres(315, 30);
        // With no crossing, the result is Length.Zero, not an error.
        Assert.Equal(Length.Zero, runway.GetDistanceFromCenterLineUsingFsLatLon(beyondEnd));

        // Parallel segments never cross.
        var end = runway.EndLocation;
        // Moving both ends 50 m the same way keeps the segment parallel, so GetIntersection
        // returns null.
        var parallel = new LatLonLineSegment(start.OffsetByMetres(315, 50), end.OffsetByMetres(315, 50));
        Assert.Null(parallel.GetIntersection(new LatLonLineSegment(start, end)));
    }
}
