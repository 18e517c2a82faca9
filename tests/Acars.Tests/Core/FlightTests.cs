/*
 * Drives the client's core end to end through real flights on the CoreStandIns environment, which
 * all tests in the collection share. StartFlightAsync runs the startup pipeline and starts an
 * XPlanePluginStandIn playing a frame profile built by Frames. It then loads the SimBrief plan and
 * starts a PIREP through ISessionManager, returning once the session's state machine exists. Tests
 * follow the flight by polling with WaitFor and check both the local PIREP and its copy on the
 * airline API through IPirepService. The services are singletons shared across tests, so the tests
 * that start a flight cancel or file it at their end, which clears AppManager.Session for the next
 * test.
 */
using System.Text.Json.Nodes;
using Acars.Background.Interfaces;
using Acars.Client.Windows;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Configuration.Interfaces;
using Acars.Database.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Database;
using Acars.Models.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using Acars.Services.Interfaces;
using Acars.Startup;
using Acars.Startup.Steps;
using Acars.SimClient.Events;
using MessagePipe;
using ReactiveUI.Builder;
using Microsoft.Extensions.DependencyInjection;
using StandIns;

namespace Acars.Tests.Core;

/// <summary>
/// The collection shares one CoreStandIns instance, and xUnit runs the tests in a collection one at
/// a time, which these shared singletons and static paths need.
/// </summary>
[Collection(CoreCollection.Name)]
public class FlightTests(CoreStandIns standIns) : IDisposable
{
    /// <summary>
    /// This holds the simulator started by the latest StartFlightAsync call, so Dispose can shut it
    /// down after each test.
    /// </summary>
    private XPlanePluginStandIn? _xplane;

    /// <summary>
    /// Resolves from the fixture's current provider, so it picks up the new services after a
    /// RestartClientAsync.
    /// </summary>
    private T Get<T>() where T : notnull => standIns.Services.GetRequiredService<T>();

    public void Dispose() => _xplane?.Dispose();

    [Fact]
    public async Task A_started_pirep_is_prefiled_takes_the_summary_notes_and_a_cancel_clears_it_everywhere()
    {
        // the summary page, with ReactiveUI set up as Program.cs sets it up, activates before the flight and hands
        // the notes typed during it on
        RxAppBuilder.CreateReactiveUIBuilder().WithCoreServices().BuildApp();
        // The view model is created and activated before the flight starts, so it is already
        // subscribed when the session state changes.
        var summary = new SummaryViewModel(Get<IAppManager>(), new Localizer(), Get<IAsyncSubscriber<SessionStateChangedEvent>>());
        summary.Activator.Activate();
        var session = await StartFlightAsync(Frames((0, new JsonObject())));
        // Boarding is the first state in which a prefiled PIREP exists both locally and on the
        // API.
        await WaitFor(() => session.Pirep.State == PirepState.Boarding, TimeSpan.FromSeconds(30));
        summary.PirepNotes = "Smooth ride";
        await WaitFor(() => session.Pirep.Notes == "Smooth ride", TimeSpan.FromSeconds(5));
        Assert.Equal("Smooth ride", session.Pirep.Notes);
        // The remote id is read before cancelling, so the API can still be asked about this PIREP
        // afterwards.
        var remoteId = session.Pirep.RemoteId;
        Assert.Equal(PirepStatus.InProgress, (await Get<IPirepService>().GetPirepFromApi(remoteId))!.PirepStatus);

        await Get<ISessionManager>().CancelSession(session);

        Assert.Equal(PirepStatus.Cancelled, (await Get<IPirepService>().GetPirepFromApi(remoteId))!.PirepStatus);
        // After a cancel, nothing is left to resume: there is no last PIREP in the database, no
        // state machine and no current session.
        Assert.Null(await Get<IPirepService>().LoadLastPirep());
        Assert.Null(session.StateMachine);
        Assert.Null(Get<IAppManager>().Session);
    }

    [Fact]
    public async Task A_short_flight_goes_through_its_phases_and_is_filed_with_its_rule_violation()
    {
        // The form sets the flight's level to 100 (FL100), which the 'Minimum Level Reached' check
        // at the end depends on.
        var session = await StartFlightAsync(ShortFlight(), p => p.Flight = new Flight { Level = 100 });
        var phases = new List<PirepState>();
        // The handler records each state change once in a row, so a repeated notification for the
        // same state is not recorded twice.
        session.Pirep.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(Pirep.State) && (phases.Count == 0 || phases[^1] != session.Pirep.State))
                phases.Add(session.Pirep.State);
        };

        // The profile's last frame is at 121, so 150 s covers the whole flight plus startup.
        await WaitFor(() => session.Pirep.State == PirepState.OnBlock, TimeSpan.FromSeconds(150));
        // the sim is paused at on-block for longer than the 8 s pause debounce before End Flight: no pause of the flight
        await WaitFor(() => session.Pirep.State != PirepState.OnBlock, TimeSpan.FromSeconds(12));
        Assert.Equal(PirepState.OnBlock, session.Pirep.State);
        // Firing StartArrived is what the End Flight button does, because a paused sim at on-block
        // alone does not move the flight on.
        session.StateMachine!.Fire(Triggers.StartArrived); // the End Flight button
        await WaitFor(() => session.StateMachine is null, TimeSpan.FromSeconds(30));
        Assert.Null(session.StateMachine); // FlightComplete ran to its end (it stops the runtime that delivered Arrived)
        // Filing is done explicitly after the state machine has gone.
        await Get<ISessionManager>().FileReport(session);

        // SkipWhile drops the states before pushback, such as Boarding, which depend on startup
        // timing. Distinct keeps only the first time each state appears.
        Assert.Equal([PirepState.Pushback, PirepState.TaxiOut, PirepState.Takeoff, PirepState.InitialClimb, PirepState.Enroute,
            PirepState.Approach, PirepState.Final, PirepState.Landed, PirepState.TaxiIn, PirepState.OnBlock, PirepState.Arrived, PirepState.Filed],
            phases.SkipWhile(p => p != PirepState.Pushback).Distinct());
        // the overspeed after takeoff is a violation on the PIREP, and its log went to the website with the positions
        Assert.Single(session.Pirep.RuleViolations, v => v.ViolationDetails == "Overspeed");
        // A snapshot is taken so the assertions iterate a fixed copy while the queue may still
        // change.
        var points = session.Pirep.Acars.Snapshot();
        Assert.Contains(points, p => p is { LogType: AcarsLogType.Telemetry, ShouldExport: true });
        Assert.Contains(points, p => p.LogType == AcarsLogType.DisplayLog && p.Log.Contains("Overspeed"));
        // the touch-and-go is a go-around, and the flight's minimum level, FL100, was reached at 11,500 ft
        Assert.Contains(points, p => p.LogType == AcarsLogType.DisplayLog && p.Log.Contains("Go around detected"));
        Assert.Contains(session.Pirep.Fields, f => f.Name == "Go Around Time (Sim)");
        Assert.Contains(session.Pirep.Fields, f => f.Name == "Minimum Level Reached (Sim)");
        // Every point marked for export must have been sent by the time the report is filed, with
        // the point named in the message when it was not.
        Assert.All(points.Where(p => p.ShouldExport), p => Assert.True(p.Exported, $"{p.LogType} {p.Log} not exported"));
        var remote = await Get<IPirepService>().GetPirepFromApi(session.Pirep.RemoteId);
        // A filed report waits on the API as Pending.
        Assert.Equal(PirepStatus.Pending, remote!.PirepStatus);
        Assert.Null(Get<IAppManager>().Session);
    }

    [Fact]
    public async Task Pause_at_top_of_descent_pauses_the_simulator()
    {
        // airborne 12 nm short of EDDM at 9,800 ft, inside the 25 nm to its top of descent
        var session = await StartFlightAsync(Frames((0, new JsonObject()), (3, new JsonObject
        {
            ["sim/flightmodel/failures/onground_any"] = 0, ["sim/flightmodel/position/latitude"] = 48.5,
            ["sim/flightmodel/position/longitude"] = 11.6, ["sim/flightmodel/position/elevation"] = 3000.0,
            ["sim/flightmodel/position/y_agl"] = 2500.0, ["sim/flightmodel/position/groundspeed"] = 120.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 240.0,
        })), p => p.TodPauseOn = true);

        // the sim, paused at the TOD point, reports paused, and the report goes into its pause
        await WaitFor(() => session.Pirep.State == PirepState.Paused, TimeSpan.FromSeconds(30));
        // This assertion is needed because WaitFor returns on timeout without failing.
        Assert.Equal(PirepState.Paused, session.Pirep.State);
        await Get<ISessionManager>().CancelSession(session);
    }

    [Fact]
    public async Task A_damaged_queued_position_update_is_dropped_instead_of_blocking_the_queue()
    {
        // The pipeline is run so the database and export queue are set up, without starting a
        // flight.
        await Get<IStartupPipeline>().RunAsync(standIns.NewProfile());
        var queue = Get<IApiExportQueueRepository>();
        var remoteId = PirepId.From("damaged-row");
        // The payload parses as JSON but has a null positions list, so the row cannot be sent.
        await queue.EnqueueAsync(new ApiExportQueueItem
            { OperationType = ExportOperationType.PositionUpdate, Payload = """{"positions":null}""", RemoteId = remoteId }, CancellationToken.None);

        await Get<IExportQueueProcessor>().FlushAsync(remoteId);

        // The damaged row must be gone after one flush, not left pending to block later rows for
        // the same PIREP.
        Assert.Empty(await queue.GetPendingAsync(remoteId, CancellationToken.None));
    }

    /// <summary>
    /// On the ground at EDDF, engines off and parking brake set; pushback, taxi, takeoff at 260 kt below
    /// 10,000 ft (the overspeed rule), a minute level at 11,500 ft, descent, a touch-and-go, landing, taxi in, engines
    /// off, the sim paused.
    /// </summary>
    private static JsonObject ShortFlight() => Frames(
        (0, new JsonObject()),
        (8, new JsonObject
        {
            ["sim/cockpit2/controls/parking_brake_ratio"] = 0.0, ["sim/flightmodel/position/groundspeed"] = 1.5,
            ["sim/flightmodel/engine/ENGN_N2_"] = Engines(61), ["sim/cockpit2/engine/indicators/fuel_flow_kg_sec"] = Engines(0.12),
            ["sim/cockpit/electrical/beacon_lights_on"] = 1,
        }),
        (12, new JsonObject { ["sim/flightmodel/position/groundspeed"] = 8.0 }),
        (16, new JsonObject
        {
            ["sim/flightmodel/position/groundspeed"] = 50.0, ["sim/flightmodel/position/indicated_airspeed"] = 100.0,
            ["sim/cockpit2/controls/flap_ratio"] = 0.25,
        }),
        (19, new JsonObject
        {
            ["sim/flightmodel/failures/onground_any"] = 0, ["sim/flightmodel/position/elevation"] = 411.0,
            ["sim/flightmodel/position/y_agl"] = 300.0, ["sim/flightmodel/position/indicated_airspeed"] = 260.0,
            ["sim/flightmodel/position/groundspeed"] = 140.0, ["sim/flightmodel/position/vh_ind_fpm"] = 2500.0,
            ["sim/cockpit/switches/gear_handle_status"] = 0, ["sim/cockpit2/controls/flap_ratio"] = 0.0,
        }),
        (26, new JsonObject
        {
            ["sim/flightmodel/position/elevation"] = 3500.0, ["sim/flightmodel/position/y_agl"] = 3390.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 280.0, ["sim/flightmodel/position/vh_ind_fpm"] = 0.0,
        }),
        (95, new JsonObject
        {
            ["sim/flightmodel/position/elevation"] = 2500.0, ["sim/flightmodel/position/y_agl"] = 2390.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 240.0, ["sim/flightmodel/position/vh_ind_fpm"] = -1500.0,
        }),
        (101, new JsonObject
        {
            ["sim/flightmodel/position/elevation"] = 800.0, ["sim/flightmodel/position/y_agl"] = 690.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 150.0, ["sim/cockpit/switches/gear_handle_status"] = 1,
            ["sim/cockpit2/controls/flap_ratio"] = 0.5,
        }),
        (107, new JsonObject
        {
            ["sim/flightmodel/failures/onground_any"] = 1, ["sim/flightmodel/position/elevation"] = 111.0,
            ["sim/flightmodel/position/y_agl"] = 0.0, ["sim/flightmodel/position/groundspeed"] = 60.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 120.0, ["sim/flightmodel/position/vh_ind_fpm"] = -200.0,
        }),
        (109, new JsonObject
        {
            ["sim/flightmodel/failures/onground_any"] = 0, ["sim/flightmodel/position/elevation"] = 300.0,
            ["sim/flightmodel/position/y_agl"] = 189.0, ["sim/flightmodel/position/groundspeed"] = 70.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 140.0, ["sim/flightmodel/position/vh_ind_fpm"] = 1500.0,
        }),
        (111, new JsonObject
        {
            ["sim/flightmodel/failures/onground_any"] = 1, ["sim/flightmodel/position/elevation"] = 111.0,
            ["sim/flightmodel/position/y_agl"] = 0.0, ["sim/flightmodel/position/groundspeed"] = 60.0,
            ["sim/flightmodel/position/indicated_airspeed"] = 120.0, ["sim/flightmodel/position/vh_ind_fpm"] = -200.0,
        }),
        (113, new JsonObject
        {
            ["sim/flightmodel/position/groundspeed"] = 8.0, ["sim/flightmodel/position/indicated_airspeed"] = 15.0,
            ["sim/flightmodel/position/vh_ind_fpm"] = 0.0, ["sim/cockpit2/controls/flap_ratio"] = 0.0,
        }),
        (119, new JsonObject
        {
            ["sim/flightmodel/position/groundspeed"] = 0.0, ["sim/flightmodel/position/indicated_airspeed"] = 0.0,
            ["sim/cockpit2/controls/parking_brake_ratio"] = 1.0, ["sim/flightmodel/engine/ENGN_N2_"] = Engines(0),
            ["sim/cockpit2/engine/indicators/fuel_flow_kg_sec"] = Engines(0),
        }),
        (121, new JsonObject { ["sim/time/paused"] = 1 }));

    /// <summary>
    /// There are eight engine slots, with only the first two set, as for a twin-engine aircraft.
    /// </summary>
    private static JsonArray Engines(double value) => [value, value, 0, 0, 0, 0, 0, 0];

    /// <summary>A flight profile for the X-Plane stand-in: the first frame of its own profile, then the given changes.</summary>
    private static JsonObject Frames(params (int At, JsonObject Values)[] frames)
    {
        var first = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StandInServers", "data", "xplane", "profile.json")))!
            ["frames"]![0]!["values"]!.AsObject();
        // The first given frame is merged into that base, key by key, and cloned, because a
        // JsonNode can only have one parent.
        foreach (var (key, value) in frames[0].Values.ToList())
            first[key] = value?.DeepClone();
        var list = new JsonArray(new JsonObject { ["at"] = 0, ["values"] = first.DeepClone() });
        // The later frames are added as given, with only their changes, at their own at values.
        foreach (var (at, values) in frames.Skip(1))
            list.Add(new JsonObject { ["at"] = at, ["values"] = values.DeepClone() });
        return new JsonObject { ["version"] = "2.0.0", ["frames"] = list };
    }

    /// <summary>
    /// The form's job: the user's latest SimBrief plan (EDDF to EDDM) and a PIREP for the user's airline and aircraft,
    /// started on an X-Plane stand-in playing the profile.
    /// </summary>
    private async Task<Session> StartFlightAsync(JsonObject profile, Action<Pirep>? form = null)
    {
        // Init loads the settings before the pipeline reads them.
        var appConfig = Get<IAppConfig>();
        var appManager = Get<IAppManager>();
        await appConfig.Init();
        await Get<IStartupPipeline>().RunAsync(standIns.NewProfile());
        // LoadAllAirlineDataStep is run once more after the full pipeline, so the user's airline
        // and aircraft below are loaded.
        await Get<LoadAllAirlineDataStep>().ExecuteAsync();

        var profilePath = standIns.Root / $"flight-{Guid.NewGuid():N}.json";
        File.WriteAllText(profilePath, profile.ToJsonString());
        // Port 0 lets the simulator pick a free port; the address is read back from _xplane.Port
        // after Start.
        _xplane = new XPlanePluginStandIn(0, profilePath, standIns.DataDir / "xplane" / "airports.json");
        _xplane.Start();
        // The connection address is set after the simulator is listening and before the PIREP
        // starts, when the runtime connects.
        appConfig.Settings.XPlaneConnectionAddress = $"127.0.0.1:{_xplane.Port}";

        // This loads the OFP that CoreStandIns wrote for the user pilot-eddf.
        var plan = await Get<IFlightService>().LoadFromSimbrief("pilot-eddf");
        var pirep = new Pirep
        {
            Airline = appManager.User!.Airline,
            Aircraft = appManager.User.Aircraft.First(),
            DepartureIcao = "EDDF",
            ArrivalIcao = "EDDM",
            FlightNumber = 100,
            FlightType = "J",
            FlightPlan = plan,
        };
        // The form callback runs last, so a test's changes override the defaults above.
        form?.Invoke(pirep);

        await Get<ISessionManager>().StartPirep(pirep);
        var ui = (RecordingUiState)Get<IUIStateService>();
        // The wait also ends on a UI error, so a failed start shows its error at once instead of
        // waiting for the timeout.
        await WaitFor(() => appManager.Session?.StateMachine is not null || ui.Errors.Count > 0, TimeSpan.FromSeconds(30));
        Assert.Empty(ui.Errors);
        // Session is not null here whenever the wait ended on the state machine, because the state
        // machine was reached through it.
        return appManager.Session!;
    }

    /// <summary>
    /// Polls every 100 ms and returns silently when the timeout passes, so callers assert the
    /// condition afterwards.
    /// </summary>
    private static async Task WaitFor(Func<bool> condition, TimeSpan timeout)
    {
        var until = DateTime.UtcNow + timeout;
        // The condition is checked before the deadline, so a condition already true returns at
        // once even with a zero timeout.
        while (!condition() && DateTime.UtcNow < until)
            await Task.Delay(100);
    }
}
