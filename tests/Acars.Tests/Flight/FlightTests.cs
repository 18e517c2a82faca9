using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using Acars.StateMachine;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using StandIns;

namespace Acars.Tests.Flights;

/// <summary>
/// Flights through the client's session manager, state machine, background workers, database and export queue, on a
/// short flight profile (Frankfurt gate to Egelsbach) played by the X-Plane plugin stand-in, to the website stand-in.
/// </summary>
[Collection(FlightCollection.Name)]
public class FlightTests(FlightStandIns standIns)
{
    private const string Engines = "sim/flightmodel/engine/ENGN_N2_", FuelFlow = "sim/cockpit2/engine/indicators/fuel_flow_kg_sec";
    private const string Beacon = "sim/cockpit/electrical/beacon_lights_on", Brake = "sim/cockpit2/controls/parking_brake_ratio";
    private const string OnGround = "sim/flightmodel/failures/onground_any", Speed = "sim/flightmodel/position/groundspeed";
    private const string Lat = "sim/flightmodel/position/latitude", Lon = "sim/flightmodel/position/longitude";
    private const string Elevation = "sim/flightmodel/position/elevation", Agl = "sim/flightmodel/position/y_agl";

    private static readonly object[] Running = [Engines, new[] { 61.0, 60.5 }, FuelFlow, new[] { 0.12, 0.12 }];

    /// <summary>From the gate (brake set, engines off), engines on with the beacon off, pushback, taxi, takeoff from
    /// 07C, a short hop at about 500 ft above the ground, landing on Egelsbach 09, taxi in, on block.</summary>
    private static readonly (double At, object[] Values)[] ShortFlight =
    [
        (4, Running),
        (7, [Beacon, 1, Brake, 0.0, Speed, 1.5]),
        (9, [Speed, 8.0]),
        (11, [Lat, 50.0325, Lon, 8.5343, Speed, 75.0, "sim/flightmodel/position/indicated_airspeed", 146.0]),
        (13, [OnGround, 0, Elevation, 250.0, Agl, 160.0, Lat, 50.01, Lon, 8.58, Speed, 85.0, "sim/flightmodel/position/vh_ind_fpm", 1500.0]),
        (16, [Lat, 49.975, Lon, 8.62, "sim/flightmodel/position/vh_ind_fpm", -500.0, "sim/cockpit2/controls/flap_ratio", 0.25]),
        (19, [OnGround, 1, Elevation, 117.0, Agl, 0.0, Lat, 49.9606, Lon, 8.6400, Speed, 31.0, "sim/flightmodel/position/vh_ind_fpm", -180.0]),
        (22, [Lat, 49.9626, Lon, 8.6436, Speed, 5.0]),
        (25, [Speed, 0.0, Brake, 1.0, Engines, new[] { 0.0, 0.0 }, FuelFlow, new[] { 0.0, 0.0 }]),
    ];

    private static readonly PirepState[] Phases =
    [
        PirepState.Initialized, PirepState.Boarding, PirepState.Pushback, PirepState.TaxiOut, PirepState.Takeoff,
        PirepState.InitialClimb, PirepState.Enroute, PirepState.Approach, PirepState.Final, PirepState.Landed,
        PirepState.TaxiIn, PirepState.OnBlock
    ];

    [Fact]
    public async Task Short_flight_from_the_form_runs_its_phases_reports_positions_logs_and_a_rule_violation_and_is_filed()
    {
        using var host = await standIns.StartClientAsync("flight");
        using var plugin = StartPlugin(host, ShortFlight);
        var sessions = host.Services.GetRequiredService<ISessionManager>();
        var pirep = await FormPirep(host);

        await sessions.StartPirep(pirep);
        await Until(() => pirep.State == PirepState.OnBlock, 90);
        var session = host.Services.GetRequiredService<IAppManager>().Session!;
        session.StateMachine!.Fire(Triggers.StartArrived); // the End Flight button
        var ui = (FlightStandIns.UiStandIn)host.Services.GetRequiredService<IUIStateService>();
        await Until(() => ui.CurrentActionButton == ActionButton.File, 30);
        await sessions.FileReport(session);

        var id = pirep.RemoteId.Value;
        Assert.Empty(ui.Errors);
        Assert.Equal(PirepStatus.Pending, (await host.Services.GetRequiredService<IPirepService>().GetPirepFromApi(pirep.RemoteId))!.PirepStatus);
        // the callback script logged each phase to the website, in order
        var logs = Received(id, "acars/logs").SelectMany(b => b!["logs"]!.AsArray()).Select(l => l!.ToJsonString()).ToList();
        var phases = logs.Select(l => Regex.Match(l, @"Phase (\w+)")).Where(m => m.Success)
            .Select(m => int.TryParse(m.Groups[1].Value, out var n) ? (PirepState)n : Enum.Parse<PirepState>(m.Groups[1].Value));
        Assert.Equal(Phases, phases.Take(Phases.Length));
        // the rule violation reached the PIREP and its log
        Assert.Equal("beacon", Assert.Single(pirep.RuleViolations).Name);
        Assert.Contains(logs, l => l.Contains("Beacon off with engines running"));
        // positions from the gate, the air and Egelsbach
        var positions = Received(id, "acars/positions").SelectMany(b => b!["positions"]!.AsArray()).ToList();
        Assert.Contains(positions, p => (double)p!["lat"]! < 49.97);
        Assert.Contains(positions, p => (double)p!["altitude_agl"]! > 500);
        Assert.Single(Received(id, "file"));
    }

    [Fact]
    public async Task Cancelled_flight_is_cancelled_at_the_website_and_removed_locally_and_the_next_flight_starts_and_reports()
    {
        using var host = await standIns.StartClientAsync("cancel");
        using var plugin = StartPlugin(host, []);
        var sessions = host.Services.GetRequiredService<ISessionManager>();
        var pireps = host.Services.GetRequiredService<IPirepService>();
        var first = await FormPirep(host);
        await sessions.StartPirep(first);
        await Until(() => first.State == PirepState.Boarding, 30);

        await sessions.CancelSession(host.Services.GetRequiredService<IAppManager>().Session!);

        Assert.Equal(PirepStatus.Cancelled, (await pireps.GetPirepFromApi(first.RemoteId))!.PirepStatus);
        Assert.Null(await pireps.LoadLastPirep());
        var cancelledPositions = Received(first.RemoteId.Value, "acars/positions").Count();
        var second = await FormPirep(host);
        await sessions.StartPirep(second);
        await Until(() => second.State == PirepState.Boarding, 30);
        Assert.NotEqual(first.RemoteId, second.RemoteId);
        await Until(() => Received(second.RemoteId.Value, "acars/positions").Any(), 30);
        // the cancelled flight's state machine no longer takes telemetry
        Assert.Equal(cancelledPositions, Received(first.RemoteId.Value, "acars/positions").Count());
        await sessions.CancelSession(host.Services.GetRequiredService<IAppManager>().Session!);
    }

    [Fact]
    public async Task Flight_resumes_after_a_restart_in_its_phase_with_its_website_PIREP()
    {
        Pirep pirep;
        int prefiles;
        using (var host = await standIns.StartClientAsync("resume"))
        {
            using var plugin = StartPlugin(host, ShortFlight[..3]);
            pirep = await FormPirep(host);
            await host.Services.GetRequiredService<ISessionManager>().StartPirep(pirep);
            await Until(() => pirep.State == PirepState.TaxiOut, 30);
            await Task.Delay(500); // the update worker writes the phase to the database
            prefiles = standIns.Received.Count(r => r.Path == "/api/pireps/prefile");
            plugin.Stop();
            await host.StopAsync();
        }

        using var restarted = await standIns.StartClientAsync("resume");
        var resumed = (await restarted.Services.GetRequiredService<IPirepService>().LoadLastPirep())!;
        Assert.Equal((pirep.RemoteId, PirepState.TaxiOut), (resumed.RemoteId, resumed.State));
        using var plugin2 = StartPlugin(restarted,
            [(0, [.. Running, Beacon, 1, Brake, 0.0, Speed, 8.0]), (3, ShortFlight[3].Values), (5, ShortFlight[4].Values)], start: 9);
        await restarted.Services.GetRequiredService<ISessionManager>().ResumePirep(resumed);
        await Until(() => resumed.State == PirepState.InitialClimb, 30);

        Assert.Equal(prefiles, standIns.Received.Count(r => r.Path == "/api/pireps/prefile"));
        // the resumed flight's positions reach the same website PIREP (the export worker sends every 10 s)
        await Until(() => Received(pirep.RemoteId.Value, "acars/positions").SelectMany(b => b!["positions"]!.AsArray())
            .Any(p => (double)p!["altitude_agl"]! > 500), 30);
        await restarted.Services.GetRequiredService<ISessionManager>().CancelSession(restarted.Services.GetRequiredService<IAppManager>().Session!);
    }

    /// <summary>The PIREP the ACARS form hands to the session manager (AcarsFormViewModel.PopulateToPirep, with the
    /// generic flight plan of CreateFlightPlanFromICAO).</summary>
    private static async Task<Pirep> FormPirep(IHost host)
    {
        var airports = host.Services.GetRequiredService<IAirportService>();
        Airport? dep = null, arr = null;
        (await airports.GetAirportFromApi(IcaoCode.From("EDDF"))).Switch(a => dep = a, e => throw new Exception(e.Message));
        (await airports.GetAirportFromApi(IcaoCode.From("EDFE"))).Switch(a => arr = a, e => throw new Exception(e.Message));
        return new Pirep
        {
            Airline = new Airline { RemoteId = 1, IATA = "SV", ICAO = "SVA", Name = "Stand-in Air" },
            Aircraft = new Aircraft { RemoteId = 7, Icao = "B738", Name = "Boeing 737-800", Ident = "D-ASVA" },
            DepartureIcao = "EDDF", DepartureAirport = dep, ArrivalIcao = "EDFE", ArrivalAirport = arr,
            FlightNumber = 100, FlightType = "J", RouteCode = "", RouteLeg = "",
            FlightPlan = new FlightPlan(dep!, arr!),
        };
    }

    /// <summary>The plugin stand-in playing the gate frame of the stand-in's own profile, then the given frames; the
    /// client's X-Plane connection address set to it. start shifts the sim clock (seconds already flown).</summary>
    private XPlanePluginStandIn StartPlugin(IHost host, (double At, object[] Values)[] frames, int start = 0)
    {
        var data = Path.Combine(AppContext.BaseDirectory, "StandInServers", "data", "xplane");
        var gate = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "profile.json")))!["frames"]![0]!.DeepClone();
        var list = new JsonArray(gate);
        foreach (var (at, values) in frames)
        {
            var frame = new JsonObject
            {
                ["sim/time/zulu_time_sec"] = 28800 + start + at, ["sim/time/local_time_sec"] = 36000 + start + at
            };
            for (var i = 0; i < values.Length; i += 2)
                frame[(string)values[i]] = JsonSerializer.SerializeToNode(values[i + 1]);
            list.Add(new JsonObject { ["at"] = at, ["values"] = frame });
        }
        var path = standIns.Root / $"profile-{Guid.NewGuid():N}.json";
        File.WriteAllText(path, new JsonObject { ["version"] = "2.0.0", ["frames"] = list }.ToJsonString());
        var plugin = new XPlanePluginStandIn(0, path, Path.Combine(data, "airports.json"));
        plugin.Start();
        host.Services.GetRequiredService<IAppConfig>().Settings.XPlaneConnectionAddress = $"127.0.0.1:{plugin.Port}";
        return plugin;
    }

    private IEnumerable<JsonNode?> Received(string remoteId, string endpoint) =>
        standIns.Received.Where(r => r.Path == $"/api/pireps/{remoteId}/{endpoint}".TrimEnd('/')).Select(r => r.Body);

    private static async Task Until(Func<bool> condition, int seconds)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            await Task.Delay(20);
        }
    }
}
