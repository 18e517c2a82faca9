using System.Collections.Concurrent;
using System.Text.Json.Nodes;
using Acars.ApiClient;
using Acars.ApiClient.Clients.Handlers;
using Acars.Background;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Database;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Handlers;
using Acars.Licensing.Keygen;
using Acars.Licensing.Keygen.Interfaces;
using Acars.Managers;
using Acars.Managers.Interfaces;
using Acars.Models.Enums;
using Acars.Models.Events;
using Acars.Services;
using Acars.Services.Interfaces;
using Acars.Models.SimClient.Enums;
using Acars.SimClient.Events;
using Acars.SimClient.Factories;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Windows;
using Acars.Startup;
using Acars.Startup.Steps;
using BRILEVIO.Utilities;
using MessagePipe;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Nuke.Common.IO;
using StandIns;

namespace Acars.Tests.Flights;

/// <summary>
/// The stand-in servers on free loopback ports (with a copy of their data: fast position reports, Egelsbach in the
/// airport API, a scripts package of one rule and one callback on the CDN), the client's data folders under a
/// temporary root, and a recorder of what the airline website stand-in receives. <see cref="StartClientAsync" />
/// starts the client: the core's services joined as 011's Program.CreateHost joins them, readied by the startup
/// steps a flight reads from (Replane, scripts, profile and database, airline config).
/// </summary>
public sealed class FlightStandIns : IAsyncLifetime
{
    public const string ApiKey = "standin-api-key";

    public AbsolutePath Root { get; } = (AbsolutePath)Directory.CreateTempSubdirectory("acars-flight-").FullName;
    private AbsolutePath DataDir => Root / "standin-data";
    public WebApplication Servers { get; private set; } = null!;

    /// <summary>Every request body the website stand-in received, by path ("/api/pireps/{id}/acars/logs", ...).</summary>
    public ConcurrentQueue<(string Path, JsonNode? Body)> Received { get; } = new();

    public string Url(string standIn) => Servers.Configuration.Url(standIn);

    public async Task InitializeAsync()
    {
        CopyDirectory((AbsolutePath)AppContext.BaseDirectory / "StandInServers" / "data", DataDir);
        var airline = JsonNode.Parse(File.ReadAllText(DataDir / "airline.json"))!;
        foreach (var report in new[] { "position_report_ground", "position_report_under_transition", "position_report_above_transition" })
            airline["config"]![report] = 1;
        File.WriteAllText(DataDir / "airline.json", airline.ToJsonString());
        var airports = JsonNode.Parse(File.ReadAllText(DataDir / "airports.json"))!.AsArray();
        airports.Add(JsonNode.Parse("""{"icao": "EDFE", "iata": "", "name": "Egelsbach", "elevation": 384.0, "lat": 49.9608, "lon": 8.6436}"""));
        File.WriteAllText(DataDir / "airports.json", airports.ToJsonString());
        WriteScripts(DataDir / "cdn" / "scripts" / "stable");

        Servers = StandInServers.Build(["--FreePorts=true"], DataDir);
        Servers.Use(async (ctx, next) =>
        {
            if (ctx.Request.Path.StartsWithSegments("/api/pireps") && ctx.Request.Method != "GET")
            {
                ctx.Request.EnableBuffering();
                var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                ctx.Request.Body.Position = 0;
                Received.Enqueue((ctx.Request.Path, body.Length > 0 ? JsonNode.Parse(body) : null));
            }
            await next(ctx);
        });
        await Servers.StartAsync();
    }

    public async Task DisposeAsync()
    {
        await Servers.StopAsync();
        await Servers.DisposeAsync();
    }

    /// <summary>The scripts package the CDN hands out: one rule (beacon off with engines running), one callback
    /// (each phase written to the PIREP log), and the aircraft config map of the B738 (beacon, flaps).</summary>
    private static void WriteScripts(AbsolutePath dir)
    {
        (dir / "rules").CreateDirectory();
        (dir / "scripts").CreateDirectory();
        (dir / "aircraft").CreateDirectory();
        (dir / "sounds").CreateDirectory();
        File.WriteAllText(dir / "package.json",
            """{"name":"default","config":{"aircraft":{"path":"aircraft"},"rules":{"path":"rules"},"scripts":{"path":"scripts"},"sounds":{"path":"sounds"}}}""");
        File.WriteAllText(dir / "rules" / "beacon.js",
            """
            export default class Beacon {
              meta = { id: 'beacon', name: 'Beacon', enabled: true, message: 'Beacon off with engines running', points: -5,
                       repeatable: false, cooldown: 60, max_count: 1, states: [] };
              violated(pirep, data, previousData) { return data.anyEnginesRunning && !data.beaconLights; }
              completed(points, count, pirep, data) { }
            }
            """);
        File.WriteAllText(dir / "scripts" / "phases.js",
            """
            export default class Phases {
              meta = { id: 'phases', name: 'Phases' };
              setup() { }
              run(pirep, data, previousData) { }
              phaseChange(pirep, data, newState, oldState) { Acars.AddPirepLog('Phase ' + newState); }
            }
            """);
        File.WriteAllText(dir / "aircraft" / "b738.js",
            $$"""
            export default class {
              meta = { id: 'b738', sim: {{(int)AircraftConfigSimType.XPlane}}, priority: 5,
                       features: { 0: { 'sim/cockpit/electrical/beacon_lights_on': 0 }, 7: { 'sim/cockpit2/controls/flap_ratio': 0 } } };
              match(title, icao, config) { return icao === 'b738'; }
              beaconLights(on) { return on; }
              flaps(ratio) { return ratio; }
            }
            """);
    }

    private static void UseDataFolders(AbsolutePath root)
    {
        Files.AppContentDirectory = root;
        Files.ConfigDirectory = root / "config";
        Files.DefaultScriptsDirectory = Files.ConfigDirectory / "default";
        Files.RulesDirectory = Files.DefaultScriptsDirectory / "rules";
        Files.RootManifestPath = Files.DefaultScriptsDirectory / "package.json";
        Files.SettingsFilePath = root / "settings.json";
        Files.ProfilesDirectory = root / "profiles";
        Files.LogsDirectory = root / "logs";
        Files.DataDirectory = root / "data";
        Files.CacheDirectory = root / "cache";
        Files.SceneryDbDirectory = Files.DataDirectory / "scenery";
        foreach (var dir in new[] { Files.ConfigDirectory, Files.ProfilesDirectory, Files.LogsDirectory, Files.DataDirectory, Files.CacheDirectory, Files.SceneryDbDirectory })
            dir.CreateDirectory();
    }

    /// <summary>
    /// Starts the client as the program does (App: IAppConfig.Init; the startup steps up to the airline config, the
    /// ones a flight reads from; the licence step after them refuses, and nothing on the flight path reads the licence).
    /// Each client name has its own data folders (settings, database, scripts), kept across restarts.
    /// </summary>
    public async Task<IHost> StartClientAsync(string client)
    {
        UseDataFolders(Root / client);
        var host = CreateHost();
        GlobalMessagePipe.SetProvider(host.Services);
        await host.StartAsync();
        var appConfig = host.Services.GetRequiredService<IAppConfig>();
        await appConfig.Init();
        appConfig.Profile = new Profile
        {
            Url = Url("AirlineApi"), ApiKey = ApiKey, Domain = "127.0.0.1",
            SimType = Acars.Models.SimClient.Enums.SimType.Xplane,
        };
        IStartupStep[] steps =
        [
            host.Services.GetRequiredService<ReplaneConnectStep>(), host.Services.GetRequiredService<RemoteConfigStep>(),
            host.Services.GetRequiredService<ProfileValidationStep>(), host.Services.GetRequiredService<LoadAirlineConfigStep>()
        ];
        foreach (var step in steps)
            Assert.IsType<OperationResult<StartupError>.Success>(await step.ExecuteAsync());
        return host;
    }

    /// <summary>The core's part of 011 Program.CreateHost/ConfigureContainers; the UI and audio services are stand-ins.</summary>
    private IHost CreateHost() => new HostBuilder()
        .ConfigureAppConfiguration(cfg => cfg.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["SimBriefUrl"] = Url("SimBrief"),
            ["Replane:BaseUrl"] = Url("Replane"),
        }))
        .ConfigureServices((ctx, svc) =>
        {
            GarmevexRequestHandler.AppVersion = AppVersions.Version!.ToFullString();
            svc.Configure<Acars.Configuration.App.Config>(ctx.Configuration.GetSection(nameof(Acars.Configuration.App.Config)));
            svc.AddMessagePipe(options =>
            {
                options.DefaultAsyncPublishStrategy = AsyncPublishStrategy.Sequential;
                options.InstanceLifetime = InstanceLifetime.Singleton;
            });
            svc.AddApiClients(ctx);
            svc.AddMediators();
            svc.AddAcarsDatabases();
            svc.AddBackgroundQueueServices();

            svc.AddSingleton<IConfigService, ConfigService>();
            svc.AddSingleton<IAppConfig, AppConfig>();
            svc.AddSingleton<IKeygenClientFactory, KeygenClientFactory>();
            svc.AddSingleton<IReplaneContext, ReplaneContextProvider>();
            svc.AddSingleton(r => new Replane.ReplaneClient(new Replane.ReplaneClientOptions
            {
                BaseUrl = ctx.Configuration["Replane:BaseUrl"] ?? "https://config.remote.example",
                SdkKey = ReplaneKeys.SdkKey,
                Context = r.GetRequiredService<IReplaneContext>().BuildBootstrapContext()
            }));
            svc.AddSingleton<Replane.IReplaneClient>(r => r.GetRequiredService<Replane.ReplaneClient>());
            svc.AddSingleton<ReplaneConnectStep>();
            svc.AddSingleton<RemoteConfigStep>();
            svc.AddSingleton<ProfileValidationStep>();
            svc.AddSingleton<LoadAirlineConfigStep>();

            svc.AddSingleton<ISimRuntimeFactory>(r => new SimRuntimeFactory(
                r.GetRequiredService<IAppConfig>(),
                r.GetRequiredService<IAsyncPublisher<TelemetryStartupEvent>>(),
                r.GetRequiredService<IAsyncPublisher<TelemetryEvent>>(),
                new SimClientFactory().Create));
            svc.AddSingleton<IAirportService, AirportService>();
            svc.AddSingleton<IRulesService, RulesService>();
            svc.AddSingleton<IFlightService, FlightService>();
            svc.AddSingleton<IPirepService, PirepService>();
            svc.AddSingleton<ISimBriefService, SimBriefService>();
            svc.AddSingleton<ISessionManager, SessionManager>();
            svc.AddSingleton<IAppManager, AppManager>();
            svc.AddSingleton<IUIStateService, UiStandIn>();
            svc.AddSingleton<IAudioService, AudioStandIn>();
        })
        .Build();

    private static void CopyDirectory(AbsolutePath from, AbsolutePath to)
    {
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var target = to / Path.GetRelativePath(from, file);
            target.Parent.CreateDirectory();
            File.Copy(file, target, true);
        }
    }

    /// <summary>Stand-in for 011's UIStateService (WPF): keeps the tab, button and the error popups shown.</summary>
    public class UiStandIn : IUIStateService
    {
        public ConcurrentQueue<string> Errors { get; } = new();
        public int ActionButtonIcon { get; set; }
        public string ActionButtonText { get; set; } = "";
        public bool CancelButtonVisible { get; set; }
        public ActionButton CurrentActionButton { get; set; }
        public SelectedTab CurrentTab { get; set; }
        public bool BottomBarVisible { get; set; }
        public bool ProgressBarVisible { get; set; }
        public string ProgressBarText { get; set; } = "";
        public void CloseAllOverlays() { }
        public void ShowProgressBox(string message) => (ProgressBarVisible, ProgressBarText) = (true, message);
        public void CloseProgressBox() => ProgressBarVisible = false;
        public Task ShowErrorMessage(string message) { Errors.Enqueue(message); return Task.CompletedTask; }
        public void ShowSnackbarError(string title, string error, string details = "") => Errors.Enqueue($"{title}: {error}");
        public void ShowSnackbarWarning(string title, string message) { }
        public void ShowSnackbarSuccess(string title, string message) { }
        public void OpenDataWindow() { }
        public void CloseDataWindow() { }
        public void NavigateToTab(SelectedTab tab) => CurrentTab = tab;
        public void SetActionButton(ActionButton action) => CurrentActionButton = action;
        public void SetCurrentCulture(string culture) { }
    }

    /// <summary>Stand-in for 011's AudioService_NAudio (a sound device): plays nothing.</summary>
    public class AudioStandIn : IAudioService
    {
        public void PlayAppNotification(NotificationAudioFiles notificationType) { }
        public void PlayFile(AbsolutePath path) { }
        public void InitOutputDevice(string deviceDescription) { }
    }
}

[CollectionDefinition(Name, DisableParallelization = true)]
public class FlightCollection : ICollectionFixture<FlightStandIns>
{
    public const string Name = "Flight stand-ins";
}
