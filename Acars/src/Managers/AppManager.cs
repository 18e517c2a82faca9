/*
 * Holds app-wide observable state (airlines, flight plan, session, user, sim runtime) and reacts
 * to profile changes. When the view model is activated, it subscribes to the config's Profile.
 * Each non-null profile goes through LoadProfile, MigrateDatabase and LoadSceneryDb in that order.
 * One static semaphore serializes those three loaders across every instance, so their database
 * path swaps never interleave. Display logs go to Serilog and are also published as AddLogEvent
 * messages.
 */
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Database;
using Acars.Database.Context;
using Acars.Database.Interfaces;
using Acars.Handlers;
using Acars.Handlers.Events;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Enums;
using Acars.Models.Remote;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Extensions;
using Acars.Notifications;
using Acars.SimClient.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using MessagePipe;
using Nuke.Common.IO;
using ReactiveUI;
using Serilog;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Managers;

using ReactiveUI.Primitives;

public partial class AppManager : ObservableRecipient, IActivatableViewModel, IAppManager
{
    /// <summary>
    /// Static, so it is shared by all instances; a count of 1 lets one loader run at a time. It is
    /// not reentrant, so a loader that awaited another loader while holding it would deadlock.
    /// </summary>
    private static readonly SemaphoreSlim semaphoreSlim = new(1, 1);
    private readonly IAsyncPublisher<AddLogEvent> _addLogPublisher;
    private readonly IAirportRepository _airportRepository;
    private readonly IAppConfig _appConfig;
    public ViewModelActivator Activator { get; } = new();

    /// <summary>
    /// Explicit interface member that forwards to ObservableRecipient.IsActive, so setting it
    /// through IAppManager runs the toolkit's activation and deactivation logic.
    /// </summary>
    bool IAppManager.IsActive
    {
        get => IsActive;
        set => IsActive = value;
    }

    public AppManager(IAppConfig appConfig,
        IAsyncPublisher<AddLogEvent> addLogPublisher,
        IAirportRepository airportRepository)
    {
        _appConfig         = appConfig;
        _addLogPublisher   = addLogPublisher;
        _airportRepository = airportRepository;

        // Listeners are registered only while the view model is active; the subscription is
        // disposed with the activation's disposable on deactivation.
        this.WhenActivated(RegisterListeners);

        DiscordClient = new Discord();
    }

    /// <summary>
    ///     List of operating airlines
    /// </summary>
    [ObservableProperty]
    public partial AirlineCollection Airlines { get; set; } = [];

    [ObservableProperty]
    public partial FlightPlan? FlightPlan { get; set; }

    [ObservableProperty]
    public partial Flight? LoadFlight { get; set; }

    [ObservableProperty]
    public partial News? News { get; set; }

    [ObservableProperty]
    public partial Session? Session { get; set; }

    [ObservableProperty]
    public partial ISimRuntime? SimRuntime { get; set; }

    [ObservableProperty]
    public partial SelectedTab StartupTab { get; set; }
    /// <summary>
    ///     Authenticated user with profile loaded
    /// </summary>
    [ObservableProperty]
    public partial User? User { get; set; }
    public PackageManifest? RootManifest { get; set; }
    public Discord? DiscordClient { get; set; }

    public async Task LoadProfile(Profile profile)
    {
        Log.Information("Loading profile {profile}, {path}", profile.Name, profile.FilePath);
        // ensures multiple threads don't call this multiple times,
        // safety measure
        await semaphoreSlim.WaitAsync();

        try
        {
            // A read or directory failure is logged and rethrown to the caller, while the finally
            // block still releases the semaphore.
            RootManifest = PackageManifest.ReadPackageFile(Files.RootManifestPath);
            profile.AirlineRootPath.EnsureExistingDirectory();
        }
        catch (Exception e)
        {
            Log.Error("Error loading profile: {error}", e);
            throw;
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }

    public async Task MigrateDatabase(Profile profile)
    {
        await semaphoreSlim.WaitAsync();
        try
        {
            var path = profile.DatabasePath;

            // A repeated emission of a profile whose database is already loaded skips both
            // migrations.
            if (!MainDbContext.DatabasePath.Equals(path))
            {
                // The path is set before migrating; a failed migration is logged and swallowed, and
                // the catch clears the path so the next call for that profile migrates again.
                MainDbContext.DatabasePath = path;
                Log.Debug("Loading logbook: {path}", MainDbContext.DatabasePath);
                // The shared cache database is migrated before the profile's main database, both
                // inside the same lock.
                await Migrator.MigrateCacheDatabase(Files.CacheDirectory / "cache.db");
                await Migrator.MigrateMainDatabase(profile.DatabasePath);
            }
        }
        catch (Exception ex)
        {
            Log.Error("Error migrating databases: {error}", ex);
            MainDbContext.DatabasePath = "";
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }

    public async Task LoadSceneryDb(SimType simType)
    {
        // Returns before taking the lock when there is no sim, or when the sim is SimConnect-based
        // and no scenery database is loaded.
        if (simType == SimType.None)
        {
            return;
        }

        if (simType.IsSimConnect())
        {
            return;
        }

        // ensures multiple threads don't call this multiple times,
        // safety measure
        await semaphoreSlim.WaitAsync();
        try
        {
            var path = Files.GetSceneryDatabaseFilePath(simType);

            // Returning here still releases the semaphore through the finally block.
            if (SceneryDbContext.DatabasePath.Equals(path))
            {
                return;
            }

            // The path is set before migrating; if migration throws, the repository keeps its
            // previous sim type and the catch clears the path so the next call migrates again.
            SceneryDbContext.DatabasePath = path;
            Log.Debug("Loading scenery: {path}", SceneryDbContext.DatabasePath);
            await Migrator.MigrateAirportDatabase(SceneryDbContext.DatabasePath);
            // Runs only after migration succeeds, so the repository never points at a sim type
            // whose database failed to migrate.
            _airportRepository.SimType = simType;
        }
        catch (Exception ex)
        {
            Log.Error("Error loading databases: {error}", ex);
            SceneryDbContext.DatabasePath = "";
        }
        finally
        {
            semaphoreSlim.Release();
        }
    }


    /// <summary>
    /// Returns the created item so the caller can keep a reference to the same entry that
    /// subscribers receive.
    /// </summary>
    public async Task<LogItem> AddDisplayLog(LogType logType, string log)
    {
        Log.Information("{log}", log);
        var logItem = LogItem.Create(logType, log, false);
        await _addLogPublisher.PublishAsync(new AddLogEvent(logItem));

        return logItem;
    }

    /// <summary>
    /// Logs the item's string form and publishes the given instance unchanged.
    /// </summary>
    public async Task<LogItem> AddDisplayLog(LogItem log)
    {
        Log.Information("{log}", log.ToString());
        await _addLogPublisher.PublishAsync(new AddLogEvent(log));

        return log;
    }

    /// <summary>
    /// Delegates to the config's directory manifest; by default existing hashes are replaced.
    /// </summary>
    public void GenerateVerificationHashes(AbsolutePath directory,
        bool replaceExisting = true) =>
        _appConfig.DirectoryManifest.Generate(directory,
            replaceExisting);

    private void RegisterListeners(ReactiveUI.Primitives.Disposables.MultipleDisposable disposable)
    {
        this.WhenAnyValue(x => x._appConfig.Profile)
            .WhereNotNull()
            .ObserveOn(RxSchedulers.MainThreadScheduler)
            .SelectMany(async (Profile p) =>
            {
                // A LoadProfile failure is caught here so the migration and scenery steps still
                // run; those two methods catch their own errors.
                try
                {
                    await LoadProfile(p);
                }
                catch (Exception ex)
                {
                    Log.Error("Error loading profile: {error}", ex);
                }
                await MigrateDatabase(p);
                await LoadSceneryDb(p.SimType);
                return Unit.Default;
            }).Subscribe().DisposeWith(disposable);
    }
}
