using Acars.ApiClient.Clients;
using Acars.Map;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Events;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Models.SimObjects;
using Acars.Tests.ApiClient;
using BRILEVIO.Utilities.GeoUtils;
using Mapsui;
using Mapsui.Layers;
using Mapsui.Nts;
using NetTopologySuite.Geometries;
using UnitsNet;

namespace Acars.Tests.Map;

public class MapLayersTests(StandInFixture fx) : IClassFixture<StandInFixture>
{
    private static WritableLayer Layer(Mapsui.Map map, string name) => map.Layers.OfType<WritableLayer>().Single(l => l.Name == name);

    private static TelemetryEvent Position(double lat, double lon) =>
        new() { LogType = AcarsLogType.Telemetry, Data = new AcarsDataRequest { Latitude = lat, Longitude = lon, Heading = 90 } };

    [Fact]
    public void PlayerLayers_draws_the_flown_track_from_telemetry_positions()
    {
        var map = new Mapsui.Map();
        var player = new PlayerLayers(map, map.Navigator);

        player.Telemetry_OnPositionUpdate(Position(51.47, -0.45));
        player.Telemetry_OnPositionUpdate(Position(0, 0)); // no fix: ignored
        player.Telemetry_OnPositionUpdate(Position(51.60, 0.10));
        player.Telemetry_OnPositionUpdate(Position(51.80, 1.00));

        var track = (GeometryFeature)Layer(map, "playerPositionLayer").GetFeatures().Single();
        // The line is rebuilt before the newest fix is added, so it holds the two earlier fixes.
        Assert.Equal(2, track.Geometry!.NumPoints);
        Assert.Equal(new LatLonPoint(51.47, -0.45).ToMPoint().X, track.Geometry.Coordinates[0].X, 3);
        Assert.NotNull(player.FlownRouteBoundingBox);
    }

    [Fact]
    public void PlayerLayers_LoadPirep_clears_the_old_track_keeps_HasPirep_and_puts_labels_on_their_markers()
    {
        var map = new Mapsui.Map();
        var player = new PlayerLayers(map, map.Navigator);
        player.Telemetry_OnPositionUpdate(Position(51.47, -0.45));
        player.Telemetry_OnPositionUpdate(Position(51.60, 0.10));
        player.Telemetry_OnPositionUpdate(Position(51.80, 1.00));

        player.LoadPirep(new Pirep { FlightPlan = new FlightPlan(new Airport("EGLL", 51.47, -0.45), new Airport("EDDF", 50.03, 8.57)) });

        Assert.True(player.HasPirep);
        Assert.Empty(Layer(map, "playerPositionLayer").GetFeatures());
        Assert.Null(player.FlownRouteBoundingBox);
        var markers = Layer(map, "FlightPlanPoints").GetFeatures().Cast<PointFeature>().ToList();
        Assert.Equal(2, markers.Count);
        Assert.All(markers, m => Assert.Equal(m.Point, ((PointFeature)m["MouseOverFeature"]!).Point));
    }

    [Fact]
    public void PlayerLayers_loads_a_flight_plan_across_the_antimeridian_with_airport_and_waypoint_markers()
    {
        var map = new Mapsui.Map();
        var player = new PlayerLayers(map, map.Navigator);
        var plan = new FlightPlan
        {
            DepartureAirport = new Airport("RJAA", 35.76, 140.39),
            ArrivalAirport = new Airport("KSFO", 37.62, -122.38),
            DepartureAirportICAO = "RJAA",
            ArrivalAirportICAO = "KSFO",
            Points = [new RoutePoint(45, 170) { Name = "WPT1" }, new RoutePoint(0, 0) { Name = "NOPOS" }]
        };

        player.LoadFlightPlan(plan);

        var line = (GeometryFeature)Layer(map, "FlightPlanLine").GetFeatures().Single();
        Assert.IsType<MultiLineString>(line.Geometry);
        // Departure, both route points (the 0,0 one is still marked) and arrival.
        Assert.Equal(4, Layer(map, "FlightPlanPoints").GetFeatures().Count());
        Assert.NotNull(player.FlightPlanBoundingBox);
    }

    [Fact]
    public async Task RemoteMapLayers_plots_the_websites_live_flights_that_have_an_aircraft()
    {
        var map = new Mapsui.Map();
        var remote = new RemoteMapLayers(map, map.Navigator);
        // Fetched as the live map fetches them: the website's two other pilots' flights in progress; one with no aircraft is left off.
        var flights = (await fx.Get<IGarmevexClient>().GetRemoteFlights()).Content!.Data!;

        remote.UpdateRemoteFlights([.. flights, new RemotePirep { Position = new RemoteAcars { Latitude = 51, Longitude = 0 } }]);

        Assert.Equal(2, Layer(map, "RemoteFlights").GetFeatures().Count());
        Assert.NotNull(remote.RemoteFlightsBoundingBox);
    }

    [Fact]
    public void SceneryLayers_projects_every_runway_gate_and_outline_of_a_saved_airport_and_leaves_the_airport_in_degrees()
    {
        var map = new Mapsui.Map();
        var scenery = new SceneryLayers(map, map.Navigator);
        var factory = NTSGeoService.Factory;
        var airport = new Airport("EGLL", 51.47, -0.45)
        {
            Bounds = factory.CreatePolygon([new(-0.50, 51.45), new(-0.40, 51.45), new(-0.40, 51.49), new(-0.50, 51.49), new(-0.50, 51.45)])
        };
        var small = new Runway { Width = Length.FromMeters(50), Length = Length.FromMeters(3900), HeadingMagnetic = 270, StartLocation = new LatLonPoint(51.4775, -0.4330) };
        small.Bounds = factory.CreatePolygon([new(-0.43, 51.47), new(-0.42, 51.47), new(-0.42, 51.48), new(-0.43, 51.47)]);
        // A stored runway polygon larger than 1 deg² takes the as-stored branch.
        var large = new Runway { Width = Length.FromMeters(50), Length = Length.FromMeters(3900), StartLocation = new LatLonPoint(51.46, -0.49) };
        large.Bounds = factory.CreatePolygon([new(-2, 50), new(1, 50), new(1, 53), new(-2, 50)]);
        airport.Runways.Add(small);
        airport.Runways.Add(large);
        var gate = new Gate { Name = "G1", Radius = Length.FromMeters(0.0002) };
        gate.SetLocation(51.471, -0.46);
        gate.CreateBounds();
        airport.Gates.Add(gate);

        // Drawn twice, as for a flight whose departure and arrival are one cached airport object.
        scenery.DrawAirportFeatures(airport);
        scenery.DrawAirportFeatures(airport);

        // Projected to spherical mercator, every vertex lies far outside the degree range.
        foreach (var name in new[] { "Runways", "Parking", "Airports" })
        {
            var shapes = Layer(map, name).GetFeatures().OfType<GeometryFeature>().ToList();
            Assert.NotEmpty(shapes);
            Assert.All(shapes.SelectMany(s => s.Geometry!.Coordinates), c => Assert.True(Math.Abs(c.Y) > 1000, $"{name} vertex {c} not projected"));
        }
        // The airport's own shapes stay in degrees, so both drawings of its outline agree.
        var own = airport.Bounds.Coordinates.Concat(gate.Bounds.Coordinates).Concat(large.Bounds.Coordinates);
        Assert.All(own, c => Assert.True(Math.Abs(c.Y) <= 90, $"model vertex {c} was projected"));
        var drawn = Layer(map, "Airports").GetFeatures().Cast<GeometryFeature>().Select(f => f.Geometry!.Coordinates[0].X).ToList();
        Assert.Equal(drawn[0], drawn[1], 3);
    }
}
