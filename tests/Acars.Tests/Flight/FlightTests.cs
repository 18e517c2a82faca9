using System.Text.Json.Nodes;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using Acars.Startup;
using Acars.Tests.Core;
using Microsoft.Extensions.DependencyInjection;
using StandIns;

namespace Acars.Tests.Flights;

/// <summary>
/// A flight through the client's session manager, state machine, background workers, database and export queue, on a
/// flight profile played by the X-Plane plugin stand-in, closed mid-flight and resumed after the client restarts.
/// </summary>
[Collection(CoreCollection.Name)]
public class FlightTests(CoreStandIns standIns) : IDisposable
{
    private XPlanePluginStandIn? _xplane;

    private T Get<T>() where T : notnull => standIns.Services.GetRequiredService<T>();

    public void Dispose() => _xplane?.Dispose();

    [Fact]
    public async Task A_flight_closed_while_taxiing_resumes_after_a_restart_in_its_phase_with_its_website_PIREP()
    {
        await StartClientAsync();
        StartXPlane(0, (3, new JsonObject { [Brake] = 0.0, [Speed] = 1.5 }), (5, new JsonObject { [Speed] = 8.0 }));
        var pirep = await FormPirep();
        await Get<ISessionManager>().StartPirep(pirep);
        await WaitFor(() => pirep.State == PirepState.TaxiOut, 30);
        await Task.Delay(500); // the update worker writes the phase to the database
        _xplane!.Stop();

        await standIns.RestartClientAsync();
        await StartClientAsync();
        var resumed = (await Get<IPirepService>().LoadLastPirep())!;
        Assert.Equal((pirep.RemoteId, PirepState.TaxiOut), (resumed.RemoteId, resumed.State));
        Assert.Equal(PirepStatus.InProgress, (await Get<IPirepService>().GetPirepFromApi(resumed.RemoteId))!.PirepStatus);
        // taxiing on, then the takeoff roll and the climb out
        StartXPlane(8, (0, new JsonObject { [Brake] = 0.0, [Speed] = 8.0 }),
            (3, new JsonObject { [Speed] = 75.0, ["sim/flightmodel/position/indicated_airspeed"] = 146.0 }),
            (5, new JsonObject
            {
                ["sim/flightmodel/failures/onground_any"] = 0, ["sim/flightmodel/position/elevation"] = 300.0,
                ["sim/flightmodel/position/y_agl"] = 190.0, ["sim/flightmodel/position/vh_ind_fpm"] = 1500.0,
            }));
        await Get<ISessionManager>().ResumePirep(resumed);

        await WaitFor(() => resumed.State == PirepState.InitialClimb, 30);
        // the climb-out positions reach the same website PIREP (the export worker sends every 10 s)
        await WaitFor(() => resumed.Acars.Snapshot().Any(p => p is { Exported: true, LogType: AcarsLogType.Telemetry }
                                                             && !p.AcarsData.OnGround), 30);
        await Get<ISessionManager>().CancelSession(Get<IAppManager>().Session!);
    }

    private const string Brake = "sim/cockpit2/controls/parking_brake_ratio", Speed = "sim/flightmodel/position/groundspeed";

    /// <summary>App start: settings loaded, then the startup pipeline with the profile (it stops at the licence step,
    /// after what a flight reads: scripts, database, airline config).</summary>
    private async Task StartClientAsync()
    {
        await Get<IAppConfig>().Init();
        await Get<IStartupPipeline>().RunAsync(standIns.NewProfile());
    }

    /// <summary>The PIREP the ACARS form hands to the session manager (AcarsFormViewModel.PopulateToPirep, with the
    /// generic flight plan of CreateFlightPlanFromICAO).</summary>
    private async Task<Pirep> FormPirep()
    {
        var airports = Get<IAirportService>();
        Airport? dep = null, arr = null;
        (await airports.GetAirportFromApi(IcaoCode.From("EDDF"))).Switch(a => dep = a, e => throw new Exception(e.Message));
        (await airports.GetAirportFromApi(IcaoCode.From("EDDM"))).Switch(a => arr = a, e => throw new Exception(e.Message));
        return new Pirep
        {
            Airline = new Airline { RemoteId = 1, IATA = "SV", ICAO = "SVA", Name = "Stand-in Air" },
            Aircraft = new Aircraft { RemoteId = 7, Icao = "B738", Name = "Boeing 737-800" },
            DepartureIcao = "EDDF", DepartureAirport = dep, ArrivalIcao = "EDDM", ArrivalAirport = arr,
            FlightNumber = 100, FlightType = "J", RouteCode = "", RouteLeg = "",
            FlightPlan = new FlightPlan(dep!, arr!),
        };
    }

    /// <summary>The plugin stand-in playing the gate frame of its own profile (sim clock moved on by simSeconds), then
    /// the given changes; the client's X-Plane connection address set to it.</summary>
    private void StartXPlane(int simSeconds, params (int At, JsonObject Values)[] frames)
    {
        var data = Path.Combine(AppContext.BaseDirectory, "StandInServers", "data", "xplane");
        var gate = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "profile.json")))!["frames"]![0]!.DeepClone();
        gate["values"]!["sim/time/zulu_time_sec"] = 28800 + simSeconds;
        var list = new JsonArray(gate);
        foreach (var (at, values) in frames)
            list.Add(new JsonObject { ["at"] = at, ["values"] = values });
        var path = standIns.Root / $"resume-{Guid.NewGuid():N}.json";
        File.WriteAllText(path, new JsonObject { ["version"] = "2.0.0", ["frames"] = list }.ToJsonString());
        _xplane?.Dispose();
        _xplane = new XPlanePluginStandIn(0, path, Path.Combine(data, "airports.json"));
        _xplane.Start();
        Get<IAppConfig>().Settings.XPlaneConnectionAddress = $"127.0.0.1:{_xplane.Port}";
    }

    private static async Task WaitFor(Func<bool> condition, int seconds)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < until, "timed out");
            await Task.Delay(50);
        }
    }
}
