/*
 * Loads the pilot's user record and the full airline list from the remote API during the
 * RemoteData startup phase and stores both on the app manager. ExecuteAsync checks that a profile
 * exists, starts LoadUser and LoadAirlines together, waits for both, and reports the user failure
 * first when both fail. LoadAirlines pulls every page through GetAllAirlinesFromApi and treats an
 * empty result as a failure. The Sentry user is set from the profile only after both loads
 * succeed.
 */
using Acars.ApiClient.Clients;
using Acars.Configuration.Interfaces;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Microsoft.Extensions.Options;
using OneOf;
using BRILEVIO.Utilities;

namespace Acars.Startup.Steps;

[StartupStep("LoadAirlineData", StartupPhase.RemoteData)]
public class LoadAllAirlineDataStep : IStartupStep
{
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IGarmevexClient _garmevexClient;

    public LoadAllAirlineDataStep(
        IGarmevexClient garmevexClient,
        IAppManager appManager,
        IAppConfig appConfig)
    {
        _garmevexClient = garmevexClient;
        _appManager = appManager;
        _appConfig = appConfig;
    }

    /// <summary>
    /// Any exception that escapes the two loads is turned into a ServerError failure instead of
    /// propagating. This includes a thrown airline request and the cancellation thrown below.
    /// </summary>
    public async Task<OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default)
    {
        try
        {
            var profile = _appConfig.Profile;
            if (profile == null)
            {
                return new OperationResult<StartupError>.Fail(new StartupError(
                    StartupErrorKind.ConfigError,
                    StartupPhase.RemoteData,
                    "No profile configured. Cannot load airline data.",
                    RecoveryAction: StartupRecovery.NavigateToSettings));
            }

            // Load user and airlines in parallel
            var loadUserTask = LoadUser(profile);
            // Both tasks start before anything is awaited, so the user request and the airline
            // paging run concurrently. Only LoadAirlines receives the cancellation token.
            var loadAirlinesTask = LoadAirlines(ct);

            // Both tasks are already running at this point. The OperationCanceledException thrown
            // here lands in the catch below and is reported as a ServerError.
            ct.ThrowIfCancellationRequested();
            await Task.WhenAll(loadUserTask, loadAirlinesTask);

            // Both tasks have completed, so awaiting them again only reads their results. The user
            // result is checked first, so when both loads fail only the user error is returned.
            if (await loadUserTask is OperationResult<StartupError>.Fail userFail)
                return userFail;
            if (await loadAirlinesTask is OperationResult<StartupError>.Fail airlinesFail)
                return airlinesFail;

            Log.Verbose("Initial data load completed");
            SentryMetrics.SetUser(profile.Domain, profile.ApiKey);
            return new OperationResult<StartupError>.Success();
        }
        catch (Exception e)
        {
            Log.Error(e, "Error loading airline data");
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "An unexpected error occurred while loading airline data. Please try again.",
                e,
                StartupRecovery.NavigateToSettings));
        }
    }

    /// <summary>
    /// Returns the same message for a thrown exception, a non-success status and a missing payload.
    /// Only the first two attach the underlying error. The span is finished on every exit path. On
    /// success the pilot is written to the display log and stored as the app manager's user.
    /// </summary>
    private async Task<OperationResult<StartupError>> LoadUser(Acars.Configuration.Profile profile)
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Startup, "load-user");

        Refit.IApiResponse<Acars.ApiClient.Dto.DataContainer<Acars.Models.Remote.User>> userResp;
        try
        {
            userResp = await _garmevexClient.GetUser(profile);
        }
        catch (Exception e)
        {
            span?.Finish();
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Couldn't load user, please check URL and API key",
                e,
                StartupRecovery.NavigateToSettings));
        }

        if (!userResp.IsSuccessStatusCode)
        {
            span?.Finish();
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Couldn't load user, please check URL and API key",
                userResp.Error,
                StartupRecovery.NavigateToSettings));
        }

        var user = userResp.Content?.Data;
        if (user is null)
        {
            span?.Finish();
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Couldn't load user, please check URL and API key",
                RecoveryAction: StartupRecovery.NavigateToSettings));
        }

        _appManager.AddDisplayLog(LogType.Info, "Loaded pilot " + user.Name);
        _appManager.User = user;

        span?.Finish();
        return new OperationResult<StartupError>.Success();
    }

    /// <summary>
    /// An empty list covers a failed first request, an empty first page and cancellation before any
    /// page. GetAllAirlinesFromApi stops quietly on all of these instead of throwing, so each of
    /// them becomes a failure here.
    /// </summary>
    private async Task<OperationResult<StartupError>> LoadAirlines(CancellationToken ct = default)
    {
        var span = SentryMetrics.GetSpan(SentryMetrics.Category.Startup, "load-airlines");

        var airlines = await GetAllAirlinesFromApi(ct);
        if (airlines.Count == 0)
        {
            _appManager.AddDisplayLog(LogType.Error, "Couldn't load airlines");
            span?.Finish();
            return new OperationResult<StartupError>.Fail(new StartupError(
                StartupErrorKind.ServerError,
                StartupPhase.RemoteData,
                "Could not load airlines from server",
                RecoveryAction: StartupRecovery.NavigateToSettings));
        }

        _appManager.AddDisplayLog(LogType.Info, $"Loading {airlines.Count} airlines");
        _appManager.Airlines = new AirlineCollection(airlines);

        span?.Finish();
        return new OperationResult<StartupError>.Success();
    }

    /// <summary>
    /// Requests pages of 50 starting at page 1 and appends each page. It stops when a request
    /// fails, a page is null or empty, the metadata reports no next page, or 100 pages (at most
    /// 5000 airlines) have been read. Example with 120 airlines: pages 1 and 2 give 50 each, page 3
    /// gives 20 with HasNextPage false, and 120 items are returned. Items gathered before a later
    /// failure are kept, so a partial list is returned.
    /// </summary>
    private async Task<List<Airline>> GetAllAirlinesFromApi(CancellationToken ct = default)
    {
        var items = new List<Airline>();
        const int maxPages = 100;
        var page = 1;

        while (page <= maxPages)
        {
            // Cancellation returns what has been collected so far instead of throwing.
            if (ct.IsCancellationRequested)
                return items;

            var response = await _garmevexClient.GetAirlines(pagination: new PaginationParams { Page = page, Limit = 50 });
            if (!response.IsSuccessful)
                break;

            var pageItems = response.Content?.Data;
            if (pageItems is null || pageItems.Count == 0)
                break;

            items.AddRange(pageItems);
            // When MetaDto is missing the pattern below does not match. Paging then continues
            // until an empty page or the 100-page cap.
            page++;

            // Stop early if the API signals there are no more pages
            if (response.Content?.MetaDto is { HasNextPage: false })
                break;
        }

        return items;
    }

}
