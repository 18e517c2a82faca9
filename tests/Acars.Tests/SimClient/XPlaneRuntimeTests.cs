/*
 * Runs the X-Plane sim runtime end to end against XPlanePluginStandIn, which plays back a
 * one-frame flight profile and serves airport data on a local port. It also tests how
 * AircraftConfig picks a config map and how the plugin's FlatSharp reply reads a damaged array.
 * WriteProfile and WriteConfigMap write their files into a per-test temp directory that the plugin
 * and AircraftConfig read from. AppConfig gives the runtime an IAppConfig through a DispatchProxy
 * that answers only the settings members. The test without a plugin waits out the connection
 * retries, so it takes about forty seconds.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Channels;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Models.Events;
using Acars.Models.Keys;
using Acars.Models.SimClient.Enums;
using Acars.SimClient;
using Acars.SimClient.AircraftConfig;
using Acars.SimClient.Events;
using Acars.SimClient.Factories;
using Acars.SimClient.Messages;
using Acars.SimClient.Windows;
using BRILEVIO.Utilities.GeoUtils;
using FlatSharp;
using FlatSharp.Internal;
using MessagePipe;
using Microsoft.Extensions.DependencyInjection;
using Nuke.Common.IO;
using StandIns;

namespace Acars.Tests.SimClient;

/// <summary>
/// The sim runtime joined as the desktop program joins it (SimRuntimeFactory with the MessagePipe publishers and
/// SimClientFactory.Create), talking to the X-Plane plugin stand-in that plays back a flight profile.
/// </summary>
public sealed class XPlaneRuntimeTests : IDisposable
{
    /// <summary>
    /// This dataref appears both in the profile frame and as a config map's feature address, which
    /// is how the beacon feature gets a value from the playback.
    /// </summary>
    private const string Beacon = "sim/cockpit/electrical/beacon_lights_on";

    private readonly AbsolutePath _dir = AbsolutePath.Create(Directory.CreateTempSubdirectory("acars-xplane").FullName);

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// Airport data for the plugin ships in the test output folder under
    /// StandInServers/data/xplane.
    /// </summary>
    private static string ServerData(string file) =>
        Path.Combine(AppContext.BaseDirectory, "StandInServers", "data", "xplane", file);

    /// <summary>One frame: a B738 at Frankfurt gate A20, beacon on, 10:00 local on day 164 (09:00 UTC).</summary>
    private void WriteProfile() => File.WriteAllText(_dir / "profile.json", $$"""
        { "version": "2.0.0", "frames": [ { "at": 0, "values": {
            "sim/aircraft/view/acf_ICAO": "B738", "sim/aircraft/view/acf_ui_name": "Boeing 737-800",
            "sim/aircraft/view/acf_relative_path": "Aircraft/B738/b738.acf",
            "sim/aircraft/engine/acf_num_engines": 2, "sim/aircraft/prop/acf_en_type": [5, 5, 0, 0],
            "sim/flightmodel/position/latitude": 50.048, "sim/flightmodel/position/longitude": 8.569,
            "sim/flightmodel/position/psi": 340.0, "sim/flightmodel/position/elevation": 111.0,
            "sim/flightmodel/failures/onground_any": 1, "sim/cockpit2/controls/parking_brake_ratio": 1.0,
            "sim/flightmodel/position/indicated_airspeed": 0, "sim/flightmodel/weight/m_total": 62000,
            "sim/flightmodel/weight/m_fuel_total": 9000, "sim/flightmodel/engine/ENGN_N2_": [61.5, 60.5, 0, 0],
            "sim/cockpit2/engine/indicators/fuel_flow_kg_sec": [0.12, 0.12, 0, 0],
            "sim/cockpit/radios/transponder_code": 2000, "{{Beacon}}": 1, "sim/flightmodel/forces/g_nrml": 1.3,
            "sim/time/local_date_days": 164, "sim/time/local_time_sec": 36000, "sim/time/zulu_time_sec": 32400,
            "sim/cockpit2/gauges/indicators/wind_heading_deg_mag": 250, "sim/cockpit2/gauges/indicators/wind_speed_kts": 12,
            "sim/weather/temperature_ambient_c": 18, "sim/weather/barometer_sealevel_inhg": 30.01,
            "sim/weather/visibility_reported_m": 9999, "sim/weather/rain_percent": 0.5 } } ] }
        """);

    /// <summary>An aircraft config map for X-Plane: the beacon feature read from one dataref.</summary>
    private void WriteConfigMap(string name, int sim, int priority, string icao, string address) =>
        File.WriteAllText(_dir / name, $$"""
            export default class {
                meta = { id: '{{name}}', sim: {{sim}}, priority: {{priority}}, features: { 0: { '{{address}}': 0 } } };
                match(title, icao, config) { return icao === '{{icao}}'; }
                beaconLights(on) { return on; }
            }
            """);

    /// <summary>
    /// Only the connection address and a plugin version of 2.0.0 are set, and that version equals
    /// the version written in the profile.
    /// </summary>
    private static IAppConfig AppConfig(string xplaneAddress)
    {
        // Any IAppConfig member other than Settings and AppSettings throws NotSupportedException,
        // so a test fails loudly if the runtime reads anything else.
        var config = DispatchProxy.Create<IAppConfig, SettingsOnlyAppConfig>();
        config.Settings = new Settings { XPlaneConnectionAddress = xplaneAddress };
        config.AppSettings = new Acars.Configuration.App.Config { Sim = new() { XPlane = new() { PluginVersion = "2.0.0" } } };
        return config;
    }

    /// <summary>
    /// Follows the runtime's call order: connect, wait until ready, read the startup state, start
    /// telemetry with a configured aircraft, then query airports and weather, pause, and stop.
    /// </summary>
    [Fact]
    public async Task XPlane_runtime_reads_start_state_telemetry_airports_and_weather_from_the_plugin_and_pauses_it()
    {
        WriteProfile();
        WriteConfigMap("b738.js", (int)AircraftConfigSimType.XPlane, 5, "b738", Beacon);
        // Port 0 is passed, and the port actually used is read back from plugin.Port after Start.
        using var plugin = new XPlanePluginStandIn(0, _dir / "profile.json", ServerData("airports.json"));
        plugin.Start();
        // MessagePipe is set to publish sequentially and to singleton lifetimes, so events from
        // the publishers handed to the factory reach the subscriber resolved later from the same
        // provider.
        await using var services = new ServiceCollection().AddMessagePipe(o =>
        {
            o.DefaultAsyncPublishStrategy = AsyncPublishStrategy.Sequential;
            o.InstanceLifetime = InstanceLifetime.Singleton;
        }).BuildServiceProvider();
        var factory = new SimRuntimeFactory(AppConfig($"127.0.0.1:{plugin.Port}"),
            services.GetRequiredService<IAsyncPublisher<TelemetryStartupEvent>>(),
            services.GetRequiredService<IAsyncPublisher<TelemetryEvent>>(),
            new SimClientFactory().Create);
        // The unbounded channel buffers events from the subscriber callback, so the test reads
        // them in order at its own pace. TryWrite on an open unbounded channel does not fail.
        var telemetry = Channel.CreateUnbounded<TelemetryEvent>();
        using var subscription = services.GetRequiredService<IAsyncSubscriber<TelemetryEvent>>()
            .Subscribe((e, _) => { telemetry.Writer.TryWrite(e); return default; });
        // One 60-second limit bounds every await in the test, including the pause loop below.
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        var runtime = factory.Create(SimType.Xplane);

        await runtime.ConnectAsync(cts.Token);
        await runtime.WaitForReadyAsync(cts.Token);
        var start = await runtime.GetStartupStateAsync(cts.Token);

        Assert.Equal(("B738", "Boeing 737-800", SimType.Xplane), (start.AircraftIcao, start.Title, start.SimType));
        // Two engines come from acf_num_engines. Jet comes from the engine type array, and
        // on-ground and park brake come from onground_any 1 and parking_brake_ratio 1.0.
        Assert.Equal((2, EngineType.Jet, true, true), (start.EngineCount, start.EngineType, start.OnGround, start.ParkBrake));
        Assert.Equal(50.048, start.Latitude.DecimalDegrees, 3);
        // local day 164 at 10:00 in the zone of 8.57°E gives the date; zulu seconds give the time
        var day = new DateTime(DateTime.UtcNow.Year, 1, 1).AddDays(164);
        // The date is AddDays(164) from 1 January of the current UTC year. The time is
        // zulu_time_sec 32400 / 3600 = 9 hours UTC.
        Assert.Equal(new DateTimeOffset(day.AddHours(9), TimeSpan.Zero), start.DateTime);

        // Configure picks the b738.js map written above, so the beacon feature is evaluated from
        // its dataref during telemetry.
        var config = new AircraftConfig([_dir]);
        config.Configure(AircraftConfigSimType.XPlane, start.Title, start.AircraftIcao, start.ConfigFile);
        await runtime.StartTelemetryDataAsync(config, cts.Token);
        var data = (await telemetry.Reader.ReadAsync(cts.Token)).Data;

        Assert.Equal((50.048, 8.569, 340, true, false), (data.Latitude, data.Longitude, data.Heading, data.OnGround, data.Paused));
        // Zero fuel weight is m_total minus m_fuel_total: 62000 − 9000 = 53000 kg.
        Assert.Equal(53000, data.ZeroFuelWeight.Kilograms, 3);
        // The profile's N2 array has four entries, but only the first two, for the two engines,
        // are expected.
        Assert.Equal(new[] { 61.5f, 60.5f }, data.EngineN2Percent);
        Assert.Equal(2000u, data.TransponderCode);
        Assert.Equal(1.3, data.GForceTouchDown, 3);
        Assert.True(data.Features[AircraftFeature.BeaconLights]);

        // Asked about point (0, 0), the runtime still returns EDDF with 3 runways and 2 gates,
        // taken from the plugin's airport data.
        var closest = await runtime.FindClosestAirportAsync(new LatLonPoint(0, 0), cts.Token);
        Assert.Equal(("EDDF", 3, 2), (closest.ICAO, closest.Runways.Count, closest.Gates.Count));
        var egelsbach = await runtime.GetAirportAsync(IcaoCode.From("EDFE"), cts.Token);
        Assert.Equal(384, egelsbach.Altitude.Feet, 3);
        Assert.Equal("09", egelsbach.Runways[0].RunwayID.ToString());

        var weather = await runtime.GetCurrentWeatherAsync(cts.Token);
        Assert.Equal((250.0, 12.0, 18.0), (weather.WindDirection.Degrees, weather.WindSpeed.Knots, weather.Temperature.DegreesCelsius));
        Assert.Equal(30.01, weather.SeaLevelPressure.InchesOfMercury, 3);

        // After the pause event, the loop reads telemetry until one event reports Paused. The
        // 60-second token ends the wait if none ever does.
        runtime.SendEventToSim(SimEvent.Pause);
        while (!(await telemetry.Reader.ReadAsync(cts.Token)).Data.Paused) { }

        // Stop gets CancellationToken.None, so an expired test token cannot cut the shutdown
        // short.
        await runtime.StopAsync(CancellationToken.None);
    }

    [Fact]
    public async Task XPlane_runtime_with_no_plugin_listening_gives_up_after_five_attempts_with_the_not_connected_error()
    {
        // Binding port 0 and then stopping gives a port that was just free, so no plugin answers
        // there.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        var port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        await using var services = new ServiceCollection().AddMessagePipe(_ => { }).BuildServiceProvider();
        var runtime = new SimRuntimeFactory(AppConfig($"127.0.0.1:{port}"),
            services.GetRequiredService<IAsyncPublisher<TelemetryStartupEvent>>(),
            services.GetRequiredService<IAsyncPublisher<TelemetryEvent>>(),
            new SimClientFactory().Create).Create(SimType.Xplane);
        // ConnectAsync gets no token that could end it early, so the elapsed time shows the pauses
        // the runtime waits between attempts.
        var watch = Stopwatch.StartNew();

        await Assert.ThrowsAsync<SimClientNotConnectedError>(() => runtime.ConnectAsync(CancellationToken.None));
        // four 10 s pauses between the five attempts
        Assert.True(watch.Elapsed > TimeSpan.FromSeconds(39), watch.Elapsed.ToString());
    }

    /// <summary>
    /// Four maps compete for a B738 on X-Plane. a320.js fails the ICAO match, msfs.js is for
    /// another sim despite its priority of 10, and b738.js beats generic.js on priority (5 &gt; 1),
    /// so only Beacon should be in use.
    /// </summary>
    [Fact]
    public void Aircraft_config_takes_the_highest_priority_matching_map_of_the_sim()
    {
        WriteConfigMap("generic.js", (int)AircraftConfigSimType.XPlane, 1, "b738", "generic/beacon");
        WriteConfigMap("b738.js", (int)AircraftConfigSimType.XPlane, 5, "b738", Beacon);
        WriteConfigMap("msfs.js", (int)AircraftConfigSimType.MsFs, 10, "b738", "L:BEACON");
        WriteConfigMap("a320.js", (int)AircraftConfigSimType.XPlane, 10, "a320", "a320/beacon");
        var config = new AircraftConfig([_dir]);

        config.Configure(AircraftConfigSimType.XPlane, "Boeing 737-800", "B738", "b738.acf");
        // The beacon address is given 1.0 before evaluation, and the map's beaconLights returns
        // its input, so the feature is enabled and on.
        config.SetValueForAddress(Beacon, 1.0);
        config.RunAllEvaluations();

        Assert.Equal(new[] { Beacon }, config.GetAllAddresses().Select(a => a.Source));
        Assert.Equal((true, true), config.IsEnabledAndValue(AircraftFeature.BeaconLights));
        // LandingLights is not defined by the chosen map, so it is neither enabled nor on.
        Assert.Equal((false, false), config.IsEnabledAndValue(AircraftFeature.LandingLights));
    }

    [Fact]
    public void Aircraft_config_configured_for_another_aircraft_reports_only_its_addresses()
    {
        WriteConfigMap("b738.js", (int)AircraftConfigSimType.XPlane, 5, "b738", Beacon);
        WriteConfigMap("a320.js", (int)AircraftConfigSimType.XPlane, 5, "a320", "a320/beacon");
        var config = new AircraftConfig([_dir]);

        config.Configure(AircraftConfigSimType.XPlane, "Boeing 737-800", "B738", "b738.acf");
        // Configuring again for an A320 replaces the earlier B738 map, leaving only the a320 map's
        // address.
        config.Configure(AircraftConfigSimType.XPlane, "Airbus A320", "A320", "a320.acf");

        Assert.Equal(new[] { "a320/beacon" }, config.GetAllAddresses().Select(a => a.Source));
        Assert.False(config.IsFeatureOnOff(AircraftFeature.LandingLights));
    }

    [Fact]
    public void Plugin_reply_int_array_read_progressively_past_a_damaged_count_fails_again_instead_of_giving_zero()
    {
        // The generated serializer for DataReply is not exposed by a public type, so it is found
        // by its name in DataReply's assembly and created through reflection.
        var type = typeof(DataReply).Assembly.GetType(
            "FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Serializer")!;
        // In Progressive mode, vector items are read from the buffer lazily on access and then
        // cached.
        var serializer = ((IGeneratedSerializer<DataReply>)Activator.CreateInstance(type)!)
            .AsISerializer(FlatBufferDeserializationOption.Progressive);
        var bytes = serializer.Serialize(new DataReply { Datarefs = [new DataRef { ValIntArray = [111, 222] }] });
        // the count before the two items claims 32, more than the buffer holds
        bytes[bytes.AsSpan().IndexOf(new byte[] { 111, 0, 0, 0, 222, 0, 0, 0 }) - 4] = 32;
        var values = serializer.Parse(bytes).Datarefs[0].ValIntArray;

        // Index 31 is inside the claimed count of 32 but past the buffer. The second read must
        // throw again too, so a failed read is not kept as a zero.
        Assert.ThrowsAny<ArgumentException>(() => values[31]);
        Assert.ThrowsAny<ArgumentException>(() => values[31]);
    }

    /// <summary>IAppConfig holding only the settings and app settings, the members the sim runtime reads.</summary>
    public class SettingsOnlyAppConfig : DispatchProxy
    {
        private Settings? _settings;
        private Acars.Configuration.App.Config? _appSettings;

        /// <summary>
        /// Each property accessor is matched by its method name. A setter stores the argument, and
        /// the value returned by the assignment has no use for a setter call.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
        {
            "get_Settings" => _settings,
            "set_Settings" => _settings = (Settings?)args![0],
            "get_AppSettings" => _appSettings,
            "set_AppSettings" => _appSettings = (Acars.Configuration.App.Config?)args![0],
            _ => throw new NotSupportedException(method.Name)
        };
    }
}
