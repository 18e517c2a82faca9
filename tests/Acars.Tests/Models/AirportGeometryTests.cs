using Acars.Models.SimObjects;
using BRILEVIO.Utilities.GeoUtils;
using UnitsNet;

namespace Acars.Tests.Models;

/// <summary>
/// The runway and gate geometry the state machine reads through Airport.UpdateLocations.
/// </summary>
public class AirportGeometryTests
{
    // Runway 09 (true heading 090 = magnetic 085 + 5 variation), 3000 m x 45 m, starting at Start.
    private static readonly LatLonPoint Start = new(40.0, -75.02);

    private static (Airport Airport, Runway Runway, Gate Gate) Build()
    {
        var airport = new Airport("KXYZ", 40.0, -75.0);
        var runway = new Runway { HeadingMagnetic = 85, MagVar = 5, Length = Length.FromMeters(3000), Width = Length.FromMeters(45) };
        runway.SetLocation(Start);
        runway.CreateBounds();
        var gate = new Gate { Radius = Length.FromMeters(20) };
        gate.SetLocation(Start.OffsetBy(0, Length.FromMeters(300)));
        gate.CreateBounds();
        airport.Runways.Add(runway);
        airport.Gates.Add(gate);
        return (airport, runway, gate);
    }

    [Fact]
    public void Runway_flags_need_the_ground_the_runway_area_and_its_direction()
    {
        var (airport, runway, _) = Build();
        var onCentreLine = Start.OffsetBy(90, Length.FromMeters(1000));

        airport.UpdateLocations(onCentreLine, headingTrue: 92);
        Assert.True(runway.IsPlayerOnRunway);
        Assert.Same(runway, airport.Runways.GetPlayerRunway());

        airport.UpdateLocations(onCentreLine, headingTrue: 180);
        Assert.False(runway.IsPlayerOnRunway);

        airport.UpdateLocations(onCentreLine, headingTrue: 92, isPlayerOnGround: false);
        Assert.False(runway.IsPlayerOnRunway);
        Assert.Null(airport.Runways.GetPlayerRunway());
    }

    [Fact]
    public void Runway_counts_as_approaching_only_within_75_m_of_its_area()
    {
        var (airport, runway, _) = Build();

        airport.UpdateLocations(Start.OffsetBy(90, Length.FromMeters(1000)).OffsetBy(0, Length.FromMeters(200)), headingTrue: 90);
        Assert.Null(airport.Runways.GetPlayerApproachingRunway());

        airport.UpdateLocations(Start.OffsetBy(90, Length.FromMeters(1000)).OffsetBy(0, Length.FromMeters(60)), headingTrue: 180);
        Assert.False(runway.IsPlayerOnRunway);
        Assert.Same(runway, airport.Runways.GetPlayerApproachingRunway());
    }

    [Fact]
    public void Gate_holds_the_player_on_the_ground_within_its_radius()
    {
        var (airport, _, gate) = Build();

        airport.UpdateLocations(gate.Location.OffsetBy(45, Length.FromMeters(10)), headingTrue: 0);
        Assert.True(gate.IsPlayerAtGate);
        Assert.Equal(10, gate.Distance.Meters, 0);

        airport.UpdateLocations(gate.Location.OffsetBy(45, Length.FromMeters(10)), headingTrue: 0, isPlayerOnGround: false);
        Assert.False(gate.IsPlayerAtGate);

        airport.UpdateLocations(gate.Location.OffsetBy(45, Length.FromMeters(40)), headingTrue: 0);
        Assert.False(gate.IsPlayerAtGate);
    }
}
