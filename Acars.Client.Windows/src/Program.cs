/*
 * Starts the Windows desktop client. It builds a generic host backed by a DryIoc container, logs
 * facts about the install and environment, and lets Velopack handle its install and update hooks.
 * It then sets process-wide JSON and MessagePipe defaults and runs the WPF App until it closes.
 * CreateHost layers configuration from JSON files and environment variables, registers services,
 * view models and views with fixed lifetimes, and sends Serilog output to a daily file and the
 * console. The order in Main matters: the host must exist before host.Services is handed to
 * GlobalMessagePipe and before the App is built from it.
 */
using System.Globalization;
using System.Runtime;
using System.Text;
using Acars.ApiClient;
using Acars.ApiClient.Clients.Handlers;
using Acars.Background;
using Acars.Configuration;
using Acars.Configuration.App;
using Acars.Configuration.Release;
using Acars.Configuration.Interfaces;
using Acars.Database;
using Acars.Domain.Scripting;
using Acars.Domain.Scripting.Interfaces;
using Acars.Handlers;
using Acars.Interfaces;
using Acars.Licensing.Keygen;
using Acars.Licensing.Keygen.Interfaces;
using Acars.Managers;
using Acars.Managers.Interfaces;
using Acars.Models;
using Acars.Models.Client.Mappers;
using Acars.Models.Events;
using Acars.Realtime;
using Acars.Realtime.Interfaces;
using Acars.Services;
using Acars.Services.Interfaces;
using Acars.SimClient.Events;
using Acars.SimClient.Factories;
using Acars.SimClient.Interfaces;
using Acars.SimClient.Windows;
using Acars.StateMachine;
using Acars.Startup;
using Acars.Startup.Steps;
using Acars.Client.Windows.Managers;
using Acars.Client.Windows.Services;
using Acars.Client.Windows.ViewComponents.Snackbar;
using Acars.Client.Windows.ViewModels;
using Acars.Client.Windows.ViewModels.Controls;
using Acars.Client.Windows.Views;
using Acars.Client.Windows.Views.Controls;

using Newtonsoft.Json;

using Serilog;
using Serilog.Events;
using Serilog.Exceptions;
using Serilog.Exceptions.Core;
using Serilog.Exceptions.Refit.Destructurers;
using Serilog.Settings.Configuration;

using MessagePipe;

using CommunityToolkit.Mvvm.ComponentModel;

using ReactiveUI.Builder;

using Velopack;
using Velopack.Locators;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Localization;

using Wpf.Ui;
using Wpf.Ui.DependencyInjection;

using DryIoc.Microsoft.DependencyInjection;

using NuGet.Versioning;

using Nuke.Common.IO;

using ReactiveUI;

using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Cache;

using UnitsNet.Serialization.JsonNet;

namespace Acars.Client.Windows;

internal class Program
{
    /// <summary>
    /// WPF needs the UI thread to be in a single-threaded apartment, so the entry point is marked
    /// STA before any window is created.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        // The host is built here but never started, and its container supplies every service the
        // App resolves later.
        IHost host = CreateHost();

        Log.Information("===================================================");
        Log.Information("Version: {version}", AppVersions.Version);
        Log.Information("Release Channel: {channel}", AppVersions.Channel.ToStringFast());
        Log.Information("Windows Version: {version}", WindowsVersion.GetVersion());
        // Logs "portable" when IsPortableInstall is true and "installed" otherwise.
        Log.Information("Installation Type: {isPortable}", Files.IsPortableInstall ? "portable" : "installed");
        Log.Information("Installation Directory: {path}", Files.RootDirectory);
        Log.Information("Profiles Directory: {path}", Files.ProfilesDirectory);
        Log.Information("Data Directory: {path}", Files.DataDirectory);
        Log.Information("User Directory: {path}", Files.AppContentDirectory);
        Log.Information("Settings Path: {path}", Files.SettingsFilePath);

        // Run processes the arguments Velopack passes during an install or update. When the
        // process was started for one of those hooks, the matching callback runs. Both callbacks
        // delete the blob cache, so a fresh install or an update starts without stale cached
        // blobs.
        VelopackApp.Build()
            .OnAfterInstallFastCallback(v =>
            {
                Log.Information("Installed version: {v}", v.Release);
                _removeBlobCache();
            })
            .OnAfterUpdateFastCallback(_ => _removeBlobCache())
            .Run();

        // Lets code outside dependency injection get publishers and subscribers. It needs
        // host.Services, so it can only run after CreateHost.
        GlobalMessagePipe.SetProvider(host.Services);
        // Any JsonConvert call made without explicit settings uses this factory. Date values are
        // handled in local time, and UnitsNet quantities go through their converter.
        JsonConvert.DefaultSettings = () => new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Local,
            Converters = [new UnitsNetIQuantityJsonConverter()]
        };

        // Blocks until the WPF application exits.
        RunApp(host);

        // Errors are logged and swallowed so a locked or unreadable cache folder cannot abort the
        // install or update hook. A missing folder is skipped by the existence check.
        static void _removeBlobCache()
        {
            try
            {
                if (Files.BlobCacheDirectory.DirectoryExists())
                {
                    Files.BlobCacheDirectory.DeleteDirectory();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error removing blob cache");
            }
        }
    }

    /// <summary>
    /// The App is handed the host so it can resolve its windows from the container.
    /// InitializeComponent loads the App's XAML resources, and Run then enters the dispatcher loop
    /// and returns only at shutdown.
    /// </summary>
    private static void RunApp(IHost host)
    {
        var app = new App(host);

        try
        {
            app.InitializeComponent();
            app.Run();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Fatal Error");
            // A bare throw rethrows with the original stack trace after the fatal error is logged.
            throw;
        }
        finally
        {
            // Runs on both normal exit and crash. Disposing the app comes before CloseAndFlush so
            // any log calls made during disposal are still written.
            app.Dispose();
            // Both sinks are wrapped in WriteTo.Async, so entries can still be queued at shutdown,
            // and this drains them before the process ends.
            Log.CloseAndFlush();
        }
    }

    private static IHost CreateHost()
    {
        return new HostBuilder()
            .UseContentRoot(Files.RootDirectory)
            .ConfigureLogging(logging =>
            {
                // Routes Microsoft.Extensions.Logging output, such as the host's own messages,
                // into Serilog.
                logging.AddSerilog();
            })
            .ConfigureAppConfiguration(cfg =>
            {
                // Later sources override earlier ones for the same key. The order is: the two
                // files under the content root, then the two in the app content directory, then
                // environment variables, which win over everything. Every file is optional, so
                // missing files are not an error. For example, a key set in the root
                // appsettings.json and again in the user's appsettings.local.json takes the user's
                // value.
                cfg.AddJsonFile("appsettings.json", optional: true)
                    .AddJsonFile("appsettings.local.json", optional: true)
                    .AddJsonFile(Files.AppContentDirectory / "appsettings.json", optional: true)
                    .AddJsonFile(Files.AppContentDirectory / "appsettings.local.json", optional: true)
                    .AddEnvironmentVariables();
            })
            // https://github.com/dadhi/DryIoc/tree/master/src/DryIoc.Microsoft.DependencyInjection#features
            .UseServiceProviderFactory(
                new DryIocServiceProviderFactory(
                    new DryIoc.Container(DryIoc.Rules.MicrosoftDependencyInjectionRules)
                )
            )
            .ConfigureContainer<DryIoc.Container>(ConfigureContainers)
            .ConfigureServices((ctx, svc) =>
            {
                // A static value, set before any request handler can be resolved, so outgoing
                // requests can carry the full version string, including any prerelease and
                // metadata parts.
                GarmevexRequestHandler.AppVersion = AppVersions.Version.ToFullString();

                // Binds the configuration section named "Config" to the options type, so later
                // layers in the chain above override its values key by key.
                svc.Configure<Acars.Configuration.App.Config>(ctx.Configuration.GetSection(nameof(Acars.Configuration.App.Config)));

                svc.AddNavigationViewPageProvider();
                svc.AddSingleton<INavigationService, NavigationService>();

                // WithViewsFromAssembly registers the IViewFor views found in this assembly, so
                // ReactiveUI can pair each view model with its view.
                ReactiveUIBuilder builder = RxAppBuilder.CreateReactiveUIBuilder();
                builder
                    .WithCoreServices()
                    .WithWpf()
                    // https://reactiveui.net/docs/guidelines/framework/wiring-your-views
                    .WithViewsFromAssembly(typeof(Program).Assembly)
                    .BuildApp();

                // With Sequential, an async publish awaits each handler in turn instead of running
                // them at once. Singleton lifetime makes every resolve of a publisher or
                // subscriber for a message type share one instance.
                svc.AddMessagePipe(options =>
                {
                    options.DefaultAsyncPublishStrategy = AsyncPublishStrategy.Sequential;
                    options.InstanceLifetime = InstanceLifetime.Singleton;
                });

                svc.AddApiClients(ctx);
                svc.AddMediators();
                svc.AddAcarsDatabases();
                svc.AddBackgroundQueueServices();
            })
            .UseSerilog((ctx, _, loggerConfig) =>
            {
                // Base settings, such as minimum levels, come from configuration. Exception
                // details are added as structured properties, with a destructurer for Refit API
                // exceptions. Level:u1 prints a single upper-case letter, for example "I" for
                // Information. The file rolls daily and is pruned by both retainedFileCountLimit
                // (10 files) and retainedFileTimeLimit (7 days).
                loggerConfig.ReadFrom.Configuration(ctx.Configuration)
                    .Enrich.WithExceptionDetails(new DestructuringOptionsBuilder()
                        .WithDefaultDestructurers()
                        .WithDestructurers([new ApiExceptionDestructurer(true, true)]))
                    .WriteTo.Async(c => c.File(
                        Files.LogsDirectory / "log.txt",
                        restrictedToMinimumLevel: LogEventLevel.Verbose,
                        outputTemplate: "{Level:u1}:{UtcTimestamp:MMdd HH:mm:ss} {Message:lj}{NewLine}{Exception}",
                        rollingInterval: RollingInterval.Day,
                        retainedFileCountLimit: 10,
                        encoding: Encoding.UTF8,
                        retainedFileTimeLimit: TimeSpan.FromDays(7)))
                    .WriteTo.Async(c => c.Console(
                        LogEventLevel.Verbose,
                        "{Level:u1}:{Timestamp:HH:mm:ss} {Message:lj}{NewLine}{Exception}",
                        CultureInfo.InvariantCulture));
            })
            .Build();

        // A singleton is created once per container and shared. A transient is created fresh on
        // each resolve, so a transient window or view model is a new instance every time it is
        // opened.
        void ConfigureContainers(HostBuilderContext ctx, DryIoc.Container container)
        {
            container.Register<ILocalizer, Localizer>(DryIoc.Reuse.Singleton);
            container.Register<IStringLocalizer, Localizer>(DryIoc.Reuse.Singleton);
            container.Register<ISnackbarService, SnackbarService>(DryIoc.Reuse.Singleton);
            container.Register<IRealtimeClient, RealtimeClient>(DryIoc.Reuse.Singleton);
            container.Register<ICacheProvider, JsonCacheProvider>(DryIoc.Reuse.Singleton);
            container.Register<IContentDialogService, ContentDialogService>(DryIoc.Reuse.Singleton);
            container.Register<IThemeService, ThemeService>(DryIoc.Reuse.Singleton);
            container.Register<INavigationService, NavigationService>(DryIoc.Reuse.Singleton);
            container.Register<IConfigService, ConfigService>(DryIoc.Reuse.Singleton);
            container.Register<IAppConfig, AppConfig>(DryIoc.Reuse.Singleton);
            container.Register<IKeygenClientFactory, KeygenClientFactory>(DryIoc.Reuse.Singleton);
            container.Register<Profile>(DryIoc.Reuse.Singleton);
            container.Register<IReplaneContext, ReplaneContextProvider>(DryIoc.Reuse.Singleton);

            // Register Replane client instance
            container.RegisterDelegate(
                r => new Replane.ReplaneClient(new Replane.ReplaneClientOptions
                {
                    BaseUrl = ctx.Configuration["Replane:BaseUrl"] ?? "https://config.remote.example",
                    SdkKey = ReplaneKeys.SdkKey,
                    Context = r.Resolve<IReplaneContext>().BuildBootstrapContext()
                }),
                DryIoc.Reuse.Singleton);
            // Maps the interface onto the concrete singleton above, so resolving IReplaneClient
            // returns that same instance rather than a second client. BaseUrl uses the
            // configuration value when it is present and falls back to the built-in default
            // otherwise.
            container.RegisterMapping<Replane.IReplaneClient, Replane.ReplaneClient>();

            // Register steps as singletons
            container.Register<IStartupPipeline, StartupPipeline>(DryIoc.Reuse.Singleton);
            // Each step is a singleton, so resolving a step directly and reading the step list
            // below give the same instance.
            container.Register<ReplaneConnectStep>(DryIoc.Reuse.Singleton);
            container.Register<RemoteConfigStep>(DryIoc.Reuse.Singleton);
            container.Register<ProfileValidationStep>(DryIoc.Reuse.Singleton);
            container.Register<LoadAirlineConfigStep>(DryIoc.Reuse.Singleton);
            container.Register<LoadLicenseStep>(DryIoc.Reuse.Singleton);
            container.Register<LoadAllAirlineDataStep>(DryIoc.Reuse.Singleton);
            container.Register<LoadLogosStep>(DryIoc.Reuse.Singleton);
            container.Register<GenerateRulesManifestStep>(DryIoc.Reuse.Singleton);

            // The explicit array sets the order in which the enumerable yields the steps, from the
            // Replane connection first to rules manifest generation last. Adding a step means
            // registering it above and placing it in this array.
            container.RegisterDelegate<IEnumerable<IStartupStep>>(r => new IStartupStep[]
            {
                r.Resolve<ReplaneConnectStep>(),
                r.Resolve<RemoteConfigStep>(),
                r.Resolve<ProfileValidationStep>(),
                r.Resolve<LoadAirlineConfigStep>(),
                r.Resolve<LoadLicenseStep>(),
                r.Resolve<LoadAllAirlineDataStep>(),
                r.Resolve<LoadLogosStep>(),
                r.Resolve<GenerateRulesManifestStep>()
            }, DryIoc.Reuse.Singleton);

            // Registered as a delegate because the factory takes the Create method of a new
            // SimClientFactory as an argument. The container cannot supply that argument by
            // itself.
            container.RegisterDelegate<ISimRuntimeFactory>(r => new SimRuntimeFactory(
                r.Resolve<IAppConfig>(),
                r.Resolve<IAsyncPublisher<TelemetryStartupEvent>>(),
                r.Resolve<IAsyncPublisher<TelemetryEvent>>(),
                new SimClientFactory().Create), DryIoc.Reuse.Singleton);

            container.Register<IAirportService, AirportService>(DryIoc.Reuse.Singleton);
            container.Register<IRulesService, RulesService>(DryIoc.Reuse.Singleton);
            container.Register<IFlightService, FlightService>(DryIoc.Reuse.Singleton);
            container.Register<IPirepService, PirepService>(DryIoc.Reuse.Singleton);
            container.Register<ISimBriefService, SimBriefService>(DryIoc.Reuse.Singleton);
            container.Register<ISessionManager, SessionManager>(DryIoc.Reuse.Singleton);
            container.Register<IAppManager, AppManager>(DryIoc.Reuse.Singleton);
            container.Register<IUIStateService, UIStateService>(DryIoc.Reuse.Singleton);
            container.Register<IRealtimeManager, Managers.RealtimeManager>(DryIoc.Reuse.Singleton);
            // The singleton view models keep their state across navigation. The transient ones
            // start fresh each time they are resolved.
            container.Register<MainWindowViewModel>(DryIoc.Reuse.Transient);
            container.Register<SplashWindowViewModel>(DryIoc.Reuse.Transient);
            container.Register<DashboardViewModel>(DryIoc.Reuse.Transient);
            container.Register<AcarsFormViewModel>(DryIoc.Reuse.Singleton);
            container.Register<FlightSearchViewModel>(DryIoc.Reuse.Transient);
            container.Register<LiveFlightViewModel>(DryIoc.Reuse.Singleton);
            container.Register<SettingsViewModel>(DryIoc.Reuse.Singleton);
            container.Register<SummaryViewModel>(DryIoc.Reuse.Singleton);
            container.Register<BriefingViewModel>(DryIoc.Reuse.Singleton);
            container.Register<MessagesViewModel>(DryIoc.Reuse.Singleton);
            container.Register<DataWindowViewModel>(DryIoc.Reuse.Transient);

            container.Register<AcarsForm>(DryIoc.Reuse.Singleton);
            container.Register<Briefing>(DryIoc.Reuse.Singleton);
            container.Register<Dashboard>(DryIoc.Reuse.Transient);
            container.Register<FlightSearch>(DryIoc.Reuse.Transient);
            container.Register<LiveFlight>(DryIoc.Reuse.Singleton);
            container.Register<LiveMap>(DryIoc.Reuse.Singleton);
            container.Register<Messages>(DryIoc.Reuse.Singleton);
            container.Register<Views.Controls.Settings>(DryIoc.Reuse.Singleton);
            container.Register<Summary>(DryIoc.Reuse.Singleton);
            container.Register<DataWindow>(DryIoc.Reuse.Transient);

            container.Register<SplashWindow>(DryIoc.Reuse.Transient);
            container.Register<MainWindow>(DryIoc.Reuse.Transient);

            container.Register<AcarsMapper>(DryIoc.Reuse.Transient);
            container.Register<FlightMapper>(DryIoc.Reuse.Transient);
            container.Register<PirepMapper>(DryIoc.Reuse.Transient);

            container.Register<LiveMapViewModel>(DryIoc.Reuse.Transient);

            // Transient, so each consumer that resolves IStateMachine gets its own state machine.
            container.Register<IStateMachine, StateMachine.StateMachine>(DryIoc.Reuse.Transient);

            container.Register<IAudioService, AudioService_NAudio>(DryIoc.Reuse.Singleton);

            // Initializers are attached before the container is published, so every instance
            // resolved through it gets them.
            ConfigureAttributeTracking(container);

            // Exposes this container statically for code that is not created through dependency
            // injection.
            ContainerLocator.Container = container;
        }

        // Initializers run right after the container creates an instance that matches the type.
        // Activating a ReactiveUI view model runs its WhenActivated setup. Setting IsActive on an
        // ObservableRecipient registers its messenger handlers. The two windows and the live map
        // view model are handed to the window-state tracker each time one is created.
        void ConfigureAttributeTracking(DryIoc.IRegistrator container)
        {
            container.RegisterInitializer<IActivatableViewModel>((viewModel, _) =>
            {
                viewModel.Activator.Activate();
            });

            container.RegisterInitializer<ObservableRecipient>((observable, _) =>
            {
                observable.IsActive = true;
            });

            container.RegisterInitializer<MainWindow>((model, _) => WindowStatePersistence.Tracker.Track(model));
            container.RegisterInitializer<DataWindow>((model, _) => WindowStatePersistence.Tracker.Track(model));
            container.RegisterInitializer<LiveMapViewModel>((model, _) => WindowStatePersistence.Tracker.Track(model));
        }
    }
}
