/*
 * Builds a shared, in-process environment for the core tests, created once through IAsyncLifetime.
 * InitializeAsync copies the StandInServers data from the build output into a temporary root and
 * adds the default scripts package, an extra airport and a SimBrief OFP before the servers start.
 * It then points the static Files paths at a client folder under the same root and builds the
 * service provider. The hosted services are started by hand because there is no generic host to do
 * it. RestartClientAsync and DisposeAsync both go through StopClientAsync, which stops the workers
 * before disposing the provider. BuildServices is the only place services are created, so a
 * restart gets fresh singletons over the same files.
 */
using Acars.ApiClient;
using Acars.ApiClient.Clients.Handlers;
using Acars.Background;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Database;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Licensing.Keygen;
using Acars.Licensing.Keygen.Interfaces;
using Acars.Managers;
using Acars.Managers.Interfaces;
using Acars.Services;
using Acars.Services.Interfaces;
using Acars.Startup;
using Acars.Startup.Steps;
using MessagePipe;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Nuke.Common.IO;
using Acars.Models.Events;
using Acars.SimClient.Events;
using Acars.SimClient.Factories;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Windows;
using StandIns;

namespace Acars.Tests.Core;

/// <summary>
/// The stand-in servers started in-process on free loopback ports (with a copy of their data that the tests can
/// add to), the client's data folders under a temporary root, and the core's services registered as 011's
/// Program.cs registers them.
/// </summary>
public sealed class CoreStandIns : IAsyncLifetime
{
    public const string ApiKey = "standin-api-key";

    /// <summary>
    /// Each fixture instance gets its own temporary root, which holds the server data and the
    /// client folders.
    /// </summary>
    public AbsolutePath Root { get; } = (AbsolutePath)Directory.CreateTempSubdirectory("acars-core-").FullName;
    /// <summary>
    /// The servers read their data from this copy, so the tests can add files without touching the
    /// build output.
    /// </summary>
    public AbsolutePath DataDir => Root / "standin-data";
    /// <summary>
    /// These properties are only set in InitializeAsync; the null! initialisers just satisfy
    /// nullable checks until then.
    /// </summary>
    public WebApplication Servers { get; private set; } = null!;
    public ServiceProvider Services { get; private set; } = null!;

    public string Url(string standIn) => Servers.Configuration.Url(standIn);

    public async Task InitializeAsync()
    {
        // The copy has to happen first, because the next three steps edit or add files inside it.
        CopyDirectory((AbsolutePath)AppContext.BaseDirectory / "StandInServers" / "data", DataDir);
        WriteDefaultScripts(DataDir / "cdn" / "scripts" / "stable");
        AddAirportData(DataDir / "airports.json");
        WriteOfp(DataDir / "simbrief" / "pilot-eddf" / "2026-12-13_ofp-200.json");

        // The servers are built after their data is complete and are passed DataDir, so they serve
        // the edited copy.
        Servers = StandInServers.Build(["--FreePorts=true"], DataDir);
        await Servers.StartAsync();

        // The folders must be set before BuildServices, because the services take their paths from
        // the static Files class.
        UseDataFolders(Root / "client");
        Services = BuildServices();
        // Only IHostedService registrations are started here, in registration order.
        foreach (var worker in Services.GetServices<IHostedService>())
            await worker.StartAsync(CancellationToken.None);
    }

    public async Task DisposeAsync()
    {
        // The client stops first, so its workers are no longer calling the servers when they shut
        // down.
        await StopClientAsync();
        await Servers.StopAsync();
        await Servers.DisposeAsync();
    }

    /// <summary>Closes the client and starts it again on the same data folders (settings, database, scripts).</summary>
    public async Task RestartClientAsync()
    {
        // The new provider reuses the same Files paths and so the same settings, database and
        // scripts on disk.
        await StopClientAsync();
        Services = BuildServices();
        foreach (var worker in Services.GetServices<IHostedService>())
            await worker.StartAsync(CancellationToken.None);
    }

    private async Task StopClientAsync()
    {
        // The workers are stopped before the provider is disposed, because disposing would tear
        // down singletons that running workers still use.
        foreach (var worker in Services.GetServices<IHostedService>())
            await worker.StopAsync(CancellationToken.None);
        await Services.DisposeAsync();
    }

    public Profile NewProfile(string? url = null) => new()
    {
        Url = url ?? Url("AirlineApi"),
        ApiKey = ApiKey,
        Domain = "127.0.0.1",
        SimType = Acars.Models.SimClient.Enums.SimType.Xplane,
    };

    /// <summary>The airport data stand-in also knows the flight's arrival airport (EDDM, which the X-Plane stand-in has).</summary>
    private static void AddAirportData(AbsolutePath file)
    {
        // The file is a JSON array of airports; EDDM is appended and the whole array is written
        // back.
        var airports = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(file))!.AsArray();
        airports.Add(System.Text.Json.Nodes.JsonNode.Parse(
            """{"icao":"EDDM","iata":"MUC","name":"Munich Airport","city":"Munich","country":"DE","region":"DE-BY","tz":"Europe/Berlin","elevation":1487.0,"lat":48.353783,"lon":11.786086}"""));
        File.WriteAllText(file, airports.ToJsonString());
    }

    /// <summary>The latest SimBrief OFP of the user "pilot-eddf": EDDF to EDDM.</summary>
    private static void WriteOfp(AbsolutePath file)
    {
        // The folder is named after the SimBrief user, pilot-eddf, which FlightTests passes to
        // LoadFromSimbrief.
        file.Parent.CreateDirectory();
        // The OFP's origin, destination and navlog give the flight route EDDF to EDDM. Its
        // airline, flight number and passenger figures are the values a PIREP started from this
        // plan would carry.
        File.WriteAllText(file, """
            {
              "fetch": { "userid": "pilot-eddf", "status": "Success" },
              "params": { "request_id": "ofp-200", "user_id": "2", "time_generated": "1796119200", "units": "kgs", "airac": "2512" },
              "general": { "icao_airline": "SVA", "flight_number": "100", "passengers": "150", "route": "DCT", "initial_altitude": "11000" },
              "origin": { "icao_code": "EDDF", "iata_code": "FRA", "name": "Frankfurt Main", "pos_lat": "50.0333", "pos_long": "8.5706", "elevation": "364" },
              "destination": { "icao_code": "EDDM", "iata_code": "MUC", "name": "Munich", "pos_lat": "48.3538", "pos_long": "11.7861", "elevation": "1487" },
              "alternate": { "icao_code": "EDDN", "iata_code": "NUE", "name": "Nuremberg", "pos_lat": "49.4987", "pos_long": "11.0781", "elevation": "1046" },
              "navlog": { "fix": [
                { "ident": "EDDF", "name": "FRANKFURT", "type": "apt", "pos_lat": "50.0333", "pos_long": "8.5706", "altitude_feet": "364" },
                { "ident": "EDDM", "name": "MUNICH", "type": "apt", "pos_lat": "48.3538", "pos_long": "11.7861", "altitude_feet": "1487" }
              ] },
              "fuel": { "plan_ramp": "9000", "extra": "500" },
              "weights": { "cargo": "2000", "pax_count": "150" },
              "text": { "plan_html": "<pre>EDDF DCT EDDM</pre>" }
            }
            """);
    }

    /// <summary>The default scripts package the CDN hands out: its manifest, an aircraft config map, one rule, one callback script.</summary>
    private static void WriteDefaultScripts(AbsolutePath dir)
    {
        (dir / "rules").CreateDirectory();
        (dir / "scripts").CreateDirectory();
        (dir / "aircraft").CreateDirectory();
        // The manifest's config maps each kind of script to a folder relative to the package, here
        // aircraft, rules, scripts and sounds.
        File.WriteAllText(dir / "package.json",
            """{"name":"default","config":{"aircraft":{"path":"aircraft"},"rules":{"path":"rules"},"scripts":{"path":"scripts"},"sounds":{"path":"sounds"}}}""");
        // The aircraft script matches when the ICAO code is exactly 'b738' and shows flaps as a
        // percentage, for example 0.25 as '25%'.
        File.WriteAllText(dir / "aircraft" / "b738.js",
            """
            export default class B738 {
              meta = { id: 'b738', name: 'Boeing 737-800', sim: 1, priority: 1, features: { 7: true } };
              match(title, icao, config) { return icao === 'b738'; }
              flaps(value) { return Math.round(value * 100) + '%'; }
            }
            """);
        // The rule is violated while indicated airspeed is above 250 kt below 10,000 ft. With
        // max_count 1 and repeatable false, a flight records it once, worth -10 points.
        File.WriteAllText(dir / "rules" / "overspeed.js",
            """
            export default class Overspeed {
              meta = { id: 'overspeed', name: 'Overspeed', enabled: true, message: 'Overspeed', points: -10,
                       repeatable: false, cooldown: 60, max_count: 1, states: [] };
              violated(pirep, data, previousData) { return data.indicatedAirspeed.Knots > 250 && data.planeAltitude.Feet < 10000; }
              completed(points, count, pirep, data) { }
            }
            """);
        // The callback script has empty bodies; it only gives the scripting runtime a callback
        // class with the expected methods to load.
        File.WriteAllText(dir / "scripts" / "phases.js",
            """
            export default class Phases {
              meta = { id: 'phases', name: 'Phases' };
              setup() { }
              run(pirep, data, previousData) { }
              phaseChange(pirep, data, newState, oldState) { }
            }
            """);
    }

    private static void UseDataFolders(AbsolutePath root)
    {
        // These are static, so they apply to the whole test process.
        Files.AppContentDirectory = root;
        Files.ConfigDirectory = root / "config";
        // The default scripts package, its rules folder and its manifest all live under
        // ConfigDirectory.
        Files.DefaultScriptsDirectory = Files.ConfigDirectory / "default";
        Files.RulesDirectory = Files.DefaultScriptsDirectory / "rules";
        Files.RootManifestPath = Files.DefaultScriptsDirectory / "package.json";
        Files.SettingsFilePath = root / "settings.json";
        Files.ProfilesDirectory = root / "profiles";
        Files.LogsDirectory = root / "logs";
        Files.DataDirectory = root / "data";
        Files.CacheDirectory = root / "cache";
        Files.SceneryDbDirectory = Files.DataDirectory / "scenery";
        // Only these folders are created here; the folders inside ConfigDirectory are filled by
        // the client itself.
        foreach (var dir in new[] { Files.ConfigDirectory, Files.ProfilesDirectory, Files.LogsDirectory, Files.DataDirectory, Files.CacheDirectory, Files.SceneryDbDirectory })
            dir.CreateDirectory();
    }

    /// <summary>The core's part of 011 Program.CreateHost/ConfigureContainers, with the Replane base URL at the stand-in.</summary>
    private ServiceProvider BuildServices()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["SimBriefUrl"] = Url("SimBrief"),
        }).Build();
        var svc = new ServiceCollection();
        // This static version is set before any client is built, so the requests carry the same
        // version that the update check compares against.
        GarmevexRequestHandler.AppVersion = AppVersions.Version!.ToFullString();
        svc.Configure<Acars.Configuration.App.Config>(configuration.GetSection(nameof(Acars.Configuration.App.Config)));
        // Sequential async publishing delivers events to async subscribers one after another, and
        // singleton lifetime gives every consumer one shared publisher and subscriber per event
        // type.
        svc.AddMessagePipe(options =>
        {
            options.DefaultAsyncPublishStrategy = AsyncPublishStrategy.Sequential;
            options.InstanceLifetime = InstanceLifetime.Singleton;
        });
        svc.AddApiClients(new HostBuilderContext(new Dictionary<object, object>()) { Configuration = configuration });
        svc.AddAcarsDatabases();
        svc.AddBackgroundQueueServices();

        svc.AddSingleton<IConfigService, ConfigService>();
        svc.AddSingleton<IAppConfig, AppConfig>();
        svc.AddSingleton<IKeygenClientFactory, KeygenClientFactory>();
        svc.AddSingleton<IReplaneContext, ReplaneContextProvider>();
        svc.AddSingleton(r => new Replane.ReplaneClient(new Replane.ReplaneClientOptions
        {
            BaseUrl = Url("Replane"),
            SdkKey = ReplaneKeys.SdkKey,
            Context = r.GetRequiredService<IReplaneContext>().BuildBootstrapContext()
        }));
        // The interface forwards to the concrete singleton, so both resolve to one connected
        // client.
        svc.AddSingleton<Replane.IReplaneClient>(r => r.GetRequiredService<Replane.ReplaneClient>());

        svc.AddSingleton<IStartupPipeline, StartupPipeline>();
        svc.AddSingleton<ReplaneConnectStep>();
        svc.AddSingleton<RemoteConfigStep>();
        svc.AddSingleton<ProfileValidationStep>();
        svc.AddSingleton<LoadAirlineConfigStep>();
        svc.AddSingleton<LoadLicenseStep>();
        svc.AddSingleton<LoadAllAirlineDataStep>();
        svc.AddSingleton<LoadLogosStep>();
        svc.AddSingleton<GenerateRulesManifestStep>();
        // The pipeline receives the steps as this array, so its order is the startup order:
        // connect Replane and load remote config before validating the profile and loading airline
        // data, licence, logos and the rules manifest.
        svc.AddSingleton<IEnumerable<IStartupStep>>(r => new IStartupStep[]
        {
            r.GetRequiredService<ReplaneConnectStep>(),
            r.GetRequiredService<RemoteConfigStep>(),
            r.GetRequiredService<ProfileValidationStep>(),
            r.GetRequiredService<LoadAirlineConfigStep>(),
            r.GetRequiredService<LoadLicenseStep>(),
            r.GetRequiredService<LoadAllAirlineDataStep>(),
            r.GetRequiredService<LoadLogosStep>(),
            r.GetRequiredService<GenerateRulesManifestStep>()
        });

        svc.AddSingleton<IAirportService, AirportService>();
        svc.AddSingleton<IRulesService, RulesService>();
        svc.AddSingleton<IFlightService, FlightService>();
        svc.AddSingleton<IPirepService, PirepService>();
        svc.AddSingleton<ISimBriefService, SimBriefService>();
        svc.AddSingleton<IAppManager, AppManager>();
        // The factory gets the X-Plane-capable SimClientFactory.Create delegate and the telemetry
        // publishers, so runtimes it creates publish on this provider's MessagePipe.
        svc.AddSingleton<ISimRuntimeFactory>(r => new SimRuntimeFactory(
            r.GetRequiredService<IAppConfig>(),
            r.GetRequiredService<IAsyncPublisher<TelemetryStartupEvent>>(),
            r.GetRequiredService<IAsyncPublisher<TelemetryEvent>>(),
            new SimClientFactory().Create));
        svc.AddSingleton<ISessionManager, SessionManager>();
        // RecordingUiState collects UI errors (FlightTests checks its Errors), and SilentAudio
        // plays nothing, so no UI or sound device is needed.
        svc.AddSingleton<IUIStateService, RecordingUiState>();
        svc.AddSingleton<IAudioService, SilentAudio>();
        var provider = svc.BuildServiceProvider();
        // Static MessagePipe access has to go to the current provider, so it is set again on every
        // rebuild.
        GlobalMessagePipe.SetProvider(provider);
        return provider;
    }

    private static void CopyDirectory(AbsolutePath from, AbsolutePath to)
    {
        // Only files are enumerated, so empty folders are not copied; each file's parent folder is
        // created first.
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var target = to / Path.GetRelativePath(from, file);
            target.Parent.CreateDirectory();
            // Existing files are overwritten.
            File.Copy(file, target, true);
        }
    }
}
