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
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Nuke.Common.IO;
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

    public AbsolutePath Root { get; } = (AbsolutePath)Directory.CreateTempSubdirectory("acars-core-").FullName;
    public AbsolutePath DataDir => Root / "standin-data";
    public WebApplication Servers { get; private set; } = null!;
    public ServiceProvider Services { get; private set; } = null!;

    public string Url(string standIn) => Servers.Configuration.Url(standIn);

    public async Task InitializeAsync()
    {
        CopyDirectory((AbsolutePath)AppContext.BaseDirectory / "StandInServers" / "data", DataDir);
        WriteDefaultScripts(DataDir / "cdn" / "scripts" / "stable");

        Servers = StandInServers.Build(["--FreePorts=true"], DataDir);
        // Until Program.cs maps the Keygen stand-in itself, the tests map it.
        if (!((IEndpointRouteBuilder)Servers).DataSources.SelectMany(d => d.Endpoints).OfType<RouteEndpoint>()
                .Any(e => e.RoutePattern.RawText?.Contains("validate-key") == true))
            Servers.MapKeygen();
        await Servers.StartAsync();

        UseDataFolders(Root / "client");
        Services = BuildServices();
    }

    public async Task DisposeAsync()
    {
        await Services.DisposeAsync();
        await Servers.StopAsync();
        await Servers.DisposeAsync();
    }

    public Profile NewProfile(string? url = null) => new()
    {
        Url = url ?? Url("AirlineApi"),
        ApiKey = ApiKey,
        Domain = "127.0.0.1",
        SimType = Acars.Models.SimClient.Enums.SimType.Xplane,
    };

    /// <summary>The default scripts package the CDN hands out: its manifest, one rule, one callback script.</summary>
    private static void WriteDefaultScripts(AbsolutePath dir)
    {
        (dir / "rules").CreateDirectory();
        (dir / "scripts").CreateDirectory();
        (dir / "aircraft").CreateDirectory();
        File.WriteAllText(dir / "package.json",
            """{"name":"default","config":{"aircraft":{"path":"aircraft"},"rules":{"path":"rules"},"scripts":{"path":"scripts"},"sounds":{"path":"sounds"}}}""");
        File.WriteAllText(dir / "rules" / "overspeed.js",
            """
            export default class Overspeed {
              meta = { id: 'overspeed', name: 'Overspeed', enabled: true, message: 'Overspeed', points: -10,
                       repeatable: false, cooldown: 60, max_count: 1, states: [] };
              violated(pirep, data, previousData) { return data.ias > 250 && data.altitude < 10000; }
              completed(points, count, pirep, data) { }
            }
            """);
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

    /// <summary>The core's part of 011 Program.CreateHost/ConfigureContainers, with the Replane base URL at the stand-in.</summary>
    private ServiceProvider BuildServices()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["SimBriefUrl"] = Url("SimBrief"),
        }).Build();
        var svc = new ServiceCollection();
        GarmevexRequestHandler.AppVersion = AppVersions.Version!.ToFullString();
        svc.Configure<Acars.Configuration.App.Config>(configuration.GetSection(nameof(Acars.Configuration.App.Config)));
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
        var provider = svc.BuildServiceProvider();
        GlobalMessagePipe.SetProvider(provider);
        return provider;
    }

    private static void CopyDirectory(AbsolutePath from, AbsolutePath to)
    {
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var target = to / Path.GetRelativePath(from, file);
            target.Parent.CreateDirectory();
            File.Copy(file, target, true);
        }
    }
}
