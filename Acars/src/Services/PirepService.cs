using System.Net;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Errors;
using Acars.ApiClient.Extensions;
using Acars.Configuration;
using Acars.Configuration.Interfaces;
using Acars.Database.Interfaces;
using Acars.Errors;
using Acars.Managers.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Keys;
using Acars.Models.Remote.Enums;
using Acars.Models.SimClient;
using Acars.Services.Interfaces;
using Acars.SimClient.Events;
using MessagePipe;
using Nuke.Common.IO;
using NuGet.Versioning;
using Refit;
using Serilog;
using Acars.Models.Remote;

namespace Acars.Services;

public class PirepService : IPirepService, IDisposable
{
    /// <summary>
    /// Static, so it is shared by every PirepService instance in the process; it is used only by
    /// SendFlightPlanToApi. This lets a flight-plan upload run alongside calls guarded by
    /// ApiCallLock.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new(1, 1);
    /// <summary>
    /// Static single-slot gate that serializes remote calls from Prefile, SendUpdatesToApi, File
    /// and SendApiUpdateAsync across all instances. SemaphoreSlim is not reentrant, so the private
    /// Send* helpers never wait on it, because their callers already hold it. Calling a public
    /// SendApi* method while holding it would block forever.
    /// </summary>
    private static readonly SemaphoreSlim ApiCallLock = new(1, 1);
    private readonly IAirportService _airportService;
    private readonly IApiExportQueueRepository _apiExportQueueRepository;
    private readonly IAppConfig _appConfig;
    private readonly IAppManager _appManager;
    private readonly IGarmevexClient _garmevexClient;
    private readonly IPirepRepository _pirepRepository;
    private readonly CompositeDisposable _disposableBag = new();
    /// <summary>
    /// Holds the property-diff baseline that GetChanged compares against. It is shared by
    /// SendPirepPropertyUpdates and BuildPirepPropertyUpdate and cleared by OnSessionStateChanged.
    /// </summary>
    private readonly PirepUpdate _pirepUpdate = new();

    public PirepService(
        IAppConfig appConfig,
        IAppManager appManager,
        IGarmevexClient garmevexClient,
        IPirepRepository pirepRepository,
        IAirportService airportService,
        IApiExportQueueRepository apiExportQueueRepository,
        IAsyncSubscriber<SessionStateChangedEvent> sessionStateSubscriber
    )
    {
        _appConfig = appConfig;
        _appManager = appManager;
        _garmevexClient = garmevexClient;
        _pirepRepository = pirepRepository;
        _airportService = airportService;
        _apiExportQueueRepository = apiExportQueueRepository;

        // The subscription goes into the disposable bag, so Dispose stops session events from
        // reaching this instance.
        sessionStateSubscriber
            .Subscribe(OnSessionStateChanged)
            .DisposeWith(_disposableBag);
    }

    public void Dispose()
    {
        _disposableBag.Dispose();
    }

    private ValueTask OnSessionStateChanged(SessionStateChangedEvent args, CancellationToken ct)
    {
        // Only these three states reset the baseline. The next property diff then starts over
        // rather than comparing against values recorded before the change; other states leave it
        // untouched.
        if (args.State is SessionStateChange.Idle or SessionStateChange.FlightEnded or SessionStateChange.ResumedChecking)
        {
            _pirepUpdate.Reset();
            Log.Debug("PirepService: Reset property-diff baseline on session {State}", args.State);
        }

        // The handler does all its work synchronously, so it returns an already-completed
        // ValueTask.
        return default;
    }

    /// <summary>
    ///     Load the last pirep
    /// </summary>
    /// <returns></returns>
    public async Task<Pirep?> LoadLastPirep()
    {
        // With no database file on disk there is nothing to restore, so the repository is never
        // queried.
        if (!_appConfig.Profile.DatabasePath.FileExists())
            return null;

        var result = await _pirepRepository.GetLatestPirep(_appConfig.Profile);
        if (result is null)
            return null;

        // Repopulate the transient airport references so the
        // UI can render departure / arrival names on session restore.
        result.DepartureAirport = await _airportService.GetAirportFromCache(IcaoCode.From(result.DepartureIcao));
        result.ArrivalAirport = await _airportService.GetAirportFromCache(IcaoCode.From(result.ArrivalIcao));

        if (result.FlightPlan is not null)
        {
            // The flight plan is given the same airport instances as the PIREP, so both show the
            // same departure and arrival.
            result.FlightPlan.ArrivalAirport = result.ArrivalAirport;
            result.FlightPlan.DepartureAirport = result.DepartureAirport;
        }

        return result;
    }

    /// <summary>
    ///     Cancel the pirep
    /// </summary>
    /// <param name="pirep"></param>
    public async Task Cancel(Pirep pirep)
    {
        // Remote delete
        try
        {
            // A remote failure is only logged. The local delete below still runs, so a PIREP the
            // server rejects or has lost can still be cleared locally.
            await _garmevexClient.CancelPirep(pirep.RemoteId);
        }
        catch (Exception e)
        {
            Log.Error(e, "Remote deletion error: {error}", e.Message);
        }

        // Local delete
        await Delete(pirep);
    }

    /// <summary>
    ///     Delete the pirep from the local db
    /// </summary>
    /// <param name="pirep"></param>
    public async Task Delete(Pirep pirep)
    {
        Log.Information("Removing PIREP from local db, id={Id}, remoteId={RemoteId}", pirep.Id, pirep.RemoteId);
        await _pirepRepository.Delete(pirep);
        // Clears the whole export queue, not only this PIREP's entries. Then the saved session
        // file is deleted so the PIREP is not restored on the next start.
        await _apiExportQueueRepository.DeleteAllAsync();

        (Files.DataDirectory / "session.json").DeleteFile();
    }

    /// <summary>
    ///     Start a pirep. Prefile it, send to api
    /// </summary>
    /// <param name="pirep"></param>
    public async Task StartPirep(Pirep pirep)
    {
        // The creation time is set before Prefile builds its DTO from the PIREP.
        pirep.CreatedOn = DateTime.UtcNow;

        // Prefile and return the pirep
        await Prefile(pirep);
        // Runs after Prefile so it can use the RemoteId stored there. Prefile's boolean result is
        // not checked here; a failure that throws stops the sequence before this line.
        await SendFlightPlanToApi(pirep);
    }

    /// <summary>
    ///     Prefile a pirep
    /// </summary>
    /// <param name="pirep"></param>
    /// <returns></returns>
    public async Task<bool> Prefile(Pirep pirep)
    {
        // If a non-empty RemoteId is already set, the PIREP counts as prefiled and no API call is
        // made. This makes repeated calls harmless.
        if (pirep.RemoteId.IsInitialized() && !string.IsNullOrEmpty(pirep.RemoteId.Value))
            return true;

        // The lock is taken before the try, so the finally only releases a slot this call actually
        // acquired.
        await ApiCallLock.WaitAsync();

        IApiResponse<DataContainer<RemotePirep>>? result;

        try
        {
            var dto = PirepDto.Create(pirep);
            _airportService.MapSimIcaoToCurrentIcao(dto);

            result = await _garmevexClient.Prefile(dto);

            if (!result.IsSuccessStatusCode)
            {
                // API Error
                var error = result.Error.GetApiError();
                Log.Error((Exception)result.Error, "Error prefiling: {error}", error.Message);

                throw new PrefileError(error.Message);
            }
        }
        catch (Exception exception)
        {
            // Every exception in the try, including the PrefileError thrown just above and
            // failures while building the DTO, ends up as a new PrefileError carrying only the
            // message.
            throw new PrefileError(exception.Message);
        }
        finally
        {
            ApiCallLock.Release();
        }

        // A success status with no data in the body returns false instead of throwing. This check
        // runs after the lock has been released.
        var remotePirep = result.Content?.Data;
        if (remotePirep is null)
        {
            Log.Error("Error prefiling");
            return false;
        }

        // The new RemoteId is saved through the repository, so a later LoadLastPirep sees the
        // PIREP as already prefiled.
        await _pirepRepository.UpdateProperties(pirep, p => p.RemoteId = remotePirep.RemoteId);

        _appManager.AddDisplayLog(LogType.Info, "PIREP Prefiled: " + pirep.RemoteId);
        return true;
    }

    /// <summary>
    ///     Add a new log entry to the pirep
    /// </summary>
    /// <param name="pirep"></param>
    /// <param name="acarsData"></param>
    /// <param name="log"></param>
    public async Task AddLog(
        Pirep pirep,
        AcarsDataRequest acarsData,
        LogItem log
    )
    {
        // Empty log text is dropped before anything is displayed or stored.
        if (string.IsNullOrEmpty(log.Log)) return;

        // The display log is added before the duplicate check below, so a repeated call still
        // shows the entry in the UI even when nothing new is stored.
        var logItem = await _appManager.AddDisplayLog(log);

        await _pirepRepository.UpdateProperties(pirep, p =>
        {
            // Exists already, skip
            var dataPoint = AcarsTelemetryPoint.Create(pirep, AcarsLogType.DisplayLog, acarsData, log.Log);
            dataPoint.ShouldExport = true;

            // Points are de-duplicated by ExportId. On a repeat, neither the telemetry point nor
            // the display log is stored again, and the log counter does not advance.
            if (p.Acars.Exists(pt => pt.ExportId == dataPoint.ExportId))
                return;

            p.Acars.Add(dataPoint);

            // The index comes from the PIREP's counter and is assigned only once a new entry is
            // certain, so stored display logs get consecutive indexes.
            logItem.Index = p.IncrementLogCounter();
            p.DisplayLogs.Add(logItem);
        });
    }

    public async Task AddDetailedLog(Pirep pirep, AcarsDataRequest acarsData, LogType logType, string message)
    {
        if (string.IsNullOrEmpty(message)) return;

        await AddLog(pirep, acarsData, LogItem.Create(logType, message, acarsData, true));
    }

    /// <summary>
    ///     Add a new field to the pirep
    /// </summary>
    /// <param name="pirep"></param>
    /// <param name="field"></param>
    public async Task AddPirepField(Pirep pirep, PirepField field)
    {
        await _pirepRepository.UpdateProperties(pirep, p => p.PirepFields.Add(field));
    }

    /// <summary>
    ///     Update all changes to the backend
    /// </summary>
    /// <param name="pirep"></param>
    /// <returns></returns>
    public async Task<bool> SendUpdatesToApi(Pirep pirep)
    {
        // The lock is held through all three stages. The stages run in order: properties and
        // fields, then positions, then logs. The first failure returns false and skips the rest.
        // Records sent in an earlier stage stay marked exported.
        await ApiCallLock.WaitAsync();
        try
        {
            // Send updates of each part individually
            try
            {
                // Properties and fields share one handler, so a failed property update also skips
                // the field update.
                await SendPirepPropertyUpdates(pirep);
                await SendFieldUpdates(pirep);
            }
            catch (ApiException e)
            {
                var error = e.GetApiError();
                Log.Error("Error sending pirep updates: {code} - {error}", error.StatusCode, error.Message);

                await _appManager.AddDisplayLog(LogType.Error, "Update Error: " + error.Message);
                return false;
            }
            catch (Exception e)
            {
                await _appManager.AddDisplayLog(LogType.Error, "There was an error updating this PIREP: " + e.Message);
                return false;
            }

            // Positions
            try
            {
                await SendPositionUpdates(pirep);
            }
            catch (ApiException e)
            {
                var error = e.GetApiError();
                Log.Error("Error sending positions: {code} - {error}", error.StatusCode, error.Message);

                await _appManager.AddDisplayLog(LogType.Error, "Update Error: " + error.Message);
                return false;
            }
            catch (Exception e)
            {
                await _appManager.AddDisplayLog(LogType.Error,
                    "Position Updates: There was an error updating this PIREP: " + e.Message);
                return false;
            }

            try
            {
                await SendLogUpdates(pirep);
            }
            catch (ApiException e)
            {
                var error = e.GetApiError();
                Log.Error("Error sending logs: {code} - {error}", error.StatusCode, error.Message);

                await _appManager.AddDisplayLog(LogType.Error, "Update Error: " + error.Message);
                return false;
            }
            catch (Exception e)
            {
                await _appManager.AddDisplayLog(LogType.Error, "There was an error updating this PIREP: " + e.Message);
                return false;
            }

            return true;
        }
        finally
        {
            ApiCallLock.Release();
        }
    }

    public Task<ExportResult> SendApiPropertyUpdate(
        PirepDto dto,
        PirepId remoteId
    )
    {
        // ICAO mapping happens before SendApiUpdateAsync waits on ApiCallLock. None of the
        // SendApi* methods mark records exported; that is up to the caller that built the DTO.
        _airportService.MapSimIcaoToCurrentIcao(dto);
        return SendApiUpdateAsync(dto, remoteId,
            (id, d) => _garmevexClient.UpdatePirep(id, d), "property update");
    }

    public Task<ExportResult> SendApiFieldUpdate(
        PirepFieldsDto dto,
        PirepId remoteId
    ) =>
        SendApiUpdateAsync(dto, remoteId,
            async (id, d) => await _garmevexClient.UpdateFields(id, d), "field update");

    public Task<ExportResult> SendApiPositionUpdate(
        AcarsPositionsDto dto,
        PirepId remoteId
    ) =>
        SendApiUpdateAsync(dto, remoteId,
            (id, d) => _garmevexClient.UpdatePositions(id, d), "position update");

    public Task<ExportResult> SendApiLogUpdate(
        AcarsLogDto dto,
        PirepId remoteId
    ) =>
        SendApiUpdateAsync(dto, remoteId,
            (id, d) => _garmevexClient.UpdateLogs(id, d), "log update");

    public async Task<bool> File(Pirep pirep)
    {
        // GetPirepFromApi returns null for any failed request, not just 404. A network or server
        // error therefore also produces the "missing remotely" error.
        var remotePirep = await GetPirepFromApi(pirep.RemoteId);
        // Pirep is missing from remote
        if (remotePirep is null)
        {
            throw new ValidationError("This PIREP is missing remotely, contact your admin!",
                "Filing Error");
        }

        // A remote status other than InProgress or Draft means the server already treats the PIREP
        // as done. The local state is set to Filed before throwing, so the client stops trying to
        // file it.
        if (remotePirep.PirepStatus is not PirepStatus.InProgress and not PirepStatus.Draft)
        {
            await _pirepRepository.UpdateProperties(pirep, p => p.State = PirepState.Filed);
            throw new ValidationError("This PIREP has already been filed", "Filing Error");
        }

        // Make sure all of the positions are sent before filing it
        await ApiCallLock.WaitAsync();

        try
        {
            // Fields, positions and logs are flushed under the lock before filing. Properties are
            // not diffed here because the full PirepDto built below goes with the file request.
            await SendFieldUpdates(pirep);
            await SendPositionUpdates(pirep);
            await SendLogUpdates(pirep);

            var dto = PirepDto.Create(pirep);
            _airportService.MapSimIcaoToCurrentIcao(dto);

            var response = await _garmevexClient.FilePirep(pirep.RemoteId, dto);

            if (!response.IsSuccessStatusCode)
            {
                var error = response.Error.GetApiError();
                await _appManager.AddDisplayLog(LogType.Error, "Error filing PIREP! - " + error.Message);
                // The thrown ApiException is caught by the handler just below, so the user sees
                // two error lines and File returns false instead of throwing.
                throw response.Error;
            }
        }
        catch (ApiException e)
        {
            var error = e.GetApiError();
            await _appManager.AddDisplayLog(LogType.Error, "Update Error: " + error.Message);
            return false;
        }
        catch (Exception e)
        {
            await _appManager.AddDisplayLog(LogType.Error, "Error filing PIREP, " + e.Message);
            return false;
        }
        finally
        {
            ApiCallLock.Release();
        }

        // Update the state locally
        await _pirepRepository.UpdateProperties(pirep, p => p.State = PirepState.Filed);
        return true;
    }

    public async Task SendFlightPlanToApi(Pirep pirep)
    {
        // No plan, skip
        if (pirep.FlightPlan is null) return;
        // Only send if it's not manual (loaded from file)
        if (!pirep.FlightPlan.LoadedFromFile || pirep.FlightPlan.Points.Count == 0) return;

        await Semaphore.WaitAsync();

        try
        {
            var dto = new FlightPlanDto { Points = pirep.FlightPlan.Points };
            var response = await _garmevexClient.UpdateFlightPlan(pirep.RemoteId, dto);
            // An unsuccessful response propagates as an exception to the caller, for example
            // StartPirep, after the finally releases the semaphore.
            if (!response.IsSuccessful)
                throw response.Error;
        }
        finally
        {
            Semaphore.Release();
        }
    }

    public async Task<RemotePirep?> GetPirepFromApi(PirepId pirepId)
    {
        var result = await _garmevexClient.GetPirep(pirepId);
        if (result.IsSuccessStatusCode)
            return result.Content?.Data;

        // A 404 returns null quietly. Other failures are logged and also return null, so callers
        // cannot tell them apart.
        if (result.StatusCode == HttpStatusCode.NotFound)
            return null;

        Log.Error(result.Error, "Error retrieving PIREP {id}", pirepId);
        return null;
    }

    /// <summary>
    ///     Build the DTO for just the pirep's property changes, returning <c>null</c>
    ///     when there are no changes to export.
    /// </summary>
    public PirepDto? BuildPirepPropertyUpdate(Pirep pirep)
    {
        // Uses the same baseline as SendPirepPropertyUpdates, so both paths see the same diff
        // state.
        var dto = _pirepUpdate.GetChanged(pirep);
        if (dto is null) return null;
        _airportService.MapSimIcaoToCurrentIcao(dto);
        return dto;
    }

    public PirepFieldsDto? BuildFieldUpdates(Pirep pirep)
    {
        // Only entries not yet exported are collected from both the field and PirepField lists.
        var fields = pirep.Fields
            .Where(f => !f.Exported)
            .ToList();
        var pirepFields = pirep.PirepFields
            .Where(f => !f.Exported)
            .ToList();

        if (fields.Count == 0 && pirepFields.Count == 0) return null;

        var dto = new PirepFieldsDto(fields, pirepFields);
        // The DTO can still report zero entries after construction. That case also returns null,
        // so callers only ever receive non-empty updates.
        return dto.Count == 0 ? null : dto;
    }

    public AcarsPositionsDto? BuildPositionUpdates(Pirep pirep)
    {
        // Excludes records with ExportPending set, so records already handed to this path are not
        // built twice. Nothing is marked here; the caller must update the flags after sending.
        var records = pirep.Acars.Snapshot()
            .Where(a => a is { ShouldExport: true, Exported: false, ExportPending: false, LogType: AcarsLogType.Telemetry })
            .ToArray();
        if (records.Length == 0) return null;

        var dto = new AcarsPositionsDto(pirep, records);
        return dto.Positions.Length == 0 ? null : dto;
    }

    public AcarsLogDto? BuildLogUpdates(Pirep pirep)
    {
        var records = pirep.Acars.Snapshot()
            .Where(a => a is { Exported: false, ExportPending: false, LogType: AcarsLogType.DisplayLog or AcarsLogType.Event })
            .ToArray();
        if (records.Length == 0) return null;

        var dto = new AcarsLogDto(pirep, records);
        return dto.Logs.Length == 0 ? null : dto;
    }

    /// <summary>
    /// Turns every outcome into an ExportResult instead of throwing. A failed response or
    /// ApiException is classified from its error. InvalidOperationException becomes a permanent
    /// failure with code 0. Any other exception becomes a transient failure with code 0.
    /// </summary>
    private async Task<ExportResult> SendApiUpdateAsync<TDto>(
        TDto dto,
        PirepId remoteId,
        Func<PirepId, TDto, Task<IApiResponse>> apiCall,
        string operationName
    )
    {
        await ApiCallLock.WaitAsync();

        try
        {
            var response = await apiCall(remoteId, dto);

            if (!response.IsSuccessful)
            {
                var error = response.Error.GetApiError();
                Log.Error("Error sending {Operation}: {Code} - {Message}", operationName, error.StatusCode, error.Message);
                return ClassifyError(error);
            }

            return new ExportResult.Success();
        }
        catch (ApiException e)
        {
            var error = e.GetApiError();
            Log.Error("Error sending {Operation}: {Code} - {Message}", operationName, error.StatusCode, error.Message);
            return ClassifyError(error);
        }
        catch (InvalidOperationException e)
        {
            // Not retryable, mark as a permanent failure
            Log.Error(e, "Error sending {Operation} for {RemoteId} — not retryable", operationName, remoteId);
            return new ExportResult.PermanentFailure(e.Message, 0);
        }
        catch (Exception e)
        {
            Log.Error(e, "Error sending {Operation} for {RemoteId}", operationName, remoteId);
            return new ExportResult.TransientFailure(e.Message, 0);
        }
        finally
        {
            ApiCallLock.Release();
        }
    }

    private static ExportResult ClassifyError(Acars.ApiClient.Dto.ErrorResponse apiError)
    {
        // A version or key error, or status 401, 404 or 422, is permanent because retrying cannot
        // help. Anything else, such as 500 or 503, is transient. For example, a 422 gives
        // PermanentFailure(message, 422) and a 503 gives TransientFailure(message, 503).
        if (apiError.Error is VersionTooOldException or InvalidApiKey
            || apiError.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.NotFound or HttpStatusCode.UnprocessableEntity)
        {
            return new ExportResult.PermanentFailure(apiError.Message, (int)apiError.StatusCode);
        }

        return new ExportResult.TransientFailure(apiError.Message, (int)apiError.StatusCode);
    }

    private async Task SendPirepPropertyUpdates(Pirep pirep)
    {
        var update = _pirepUpdate.GetChanged(pirep);
        if (update is null) return;
        _airportService.MapSimIcaoToCurrentIcao(update);

        var response = await _garmevexClient.UpdatePirep(pirep.RemoteId, update);
        // Throws the API error so SendUpdatesToApi can report it and stop.
        if (!response.IsSuccessful) throw response.Error;
    }

    /// <summary>
    ///     Send the field updates
    /// </summary>
    /// <param name="pirep"></param>
    private async Task SendFieldUpdates(Pirep pirep)
    {
        var dto = new PirepFieldsDto(pirep);

        // No updates, skip
        if (dto.Count == 0) return;

        var response = await _garmevexClient.UpdateFields(pirep.RemoteId, dto);

        if (!response.IsSuccessful)
        {
            Log.Warning("Error updating the PIREP fields: {error}", response.Error.Message);
            throw response.Error;
        }
    }

    /// <summary>
    ///     Send the position updates
    /// </summary>
    /// <param name="pirep"></param>
    private async Task SendPositionUpdates(Pirep pirep)
    {
        // Unlike BuildPositionUpdates, this does not exclude ExportPending records. Records
        // pending on the queue path can be sent here too, and MarkExported then clears their
        // pending flag.
        var records = pirep.Acars.Snapshot()
            .Where(a => a is { ShouldExport: true, Exported: false, LogType: AcarsLogType.Telemetry })
            .ToArray();
        if (records.Length == 0) return;

        var dto = new AcarsPositionsDto(pirep, records);
        if (dto.Positions.Length == 0) return;

        var response = await _garmevexClient.UpdatePositions(pirep.RemoteId, dto);
        if (!response.IsSuccessStatusCode) throw response.Error;

        // Records are marked only after a successful response, so a failed batch is picked up
        // again on the next call. All filtered records are marked, even any the DTO left out of
        // its positions.
        MarkExported(records);
    }

    private async Task SendLogUpdates(Pirep pirep)
    {
        var records = pirep.Acars.Snapshot()
            .Where(a => a is { Exported: false, LogType: AcarsLogType.DisplayLog or AcarsLogType.Event })
            .ToArray();
        if (records.Length == 0) return;

        var dto = new AcarsLogDto(pirep, records);
        if (dto.Logs.Length == 0) return;

        Log.Verbose("Found {count} logs to export, sending now", dto.Logs.Length);

        var response = await _garmevexClient.UpdateLogs(pirep.RemoteId, dto);
        if (!response.IsSuccessStatusCode) throw response.Error;

        // Marked after success, as with positions, so a failed log batch is retried on the next
        // call.
        MarkExported(records);
    }

    private static void MarkExported(IReadOnlyList<AcarsTelemetryPoint> records)
    {
        // One timestamp is taken for the whole batch, so every record sent together shares the
        // same ExportedAt.
        var now = DateTimeOffset.UtcNow;
        foreach (var record in records)
        {
            record.Exported = true;
            record.ExportedAt = now;
            record.ExportPending = false;
        }
    }
}
