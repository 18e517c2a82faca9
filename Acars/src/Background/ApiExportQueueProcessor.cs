/*
 * Sends a pirep's queued API export rows to the server, one request per operation type. FlushAsync
 * reads the pending rows for a remote pirep id, groups them by OperationType and hands each group
 * to SendCoalescedGroupAsync, which retries once after a transient failure and dispatches to a
 * per-type sender. Property and field updates are deep-merged into one JSON object; position and
 * log updates have their arrays concatenated onto the first parsed payload. Rows of groups that
 * succeed or fail permanently are acknowledged and then deleted in one call; rows of a transiently
 * failing group stay queued.
 */
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;

using System.Text.Json;
using System.Text.Json.Nodes;

namespace Acars.Background;

public class ApiExportQueueProcessor : IExportQueueProcessor
{
    /// <summary>
    /// Pause before the single retry; it uses the flush token, so cancellation during the wait ends
    /// the flush.
    /// </summary>
    private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(2);

    private readonly IExportAckRegistry _ackRegistry;
    private readonly IApiExportQueueRepository _apiExportQueueRepository;
    private readonly IAppManager _appManager;
    private readonly IPirepService _pirepService;

    public ApiExportQueueProcessor(
        IApiExportQueueRepository apiExportQueueRepository,
        IPirepService pirepService,
        IAppManager appManager,
        IExportAckRegistry ackRegistry
    )
    {
        _apiExportQueueRepository = apiExportQueueRepository;
        _pirepService = pirepService;
        _appManager = appManager;
        _ackRegistry = ackRegistry;
    }

    /// <summary>
    /// All rows in a group share one outcome. Example: rows 1 and 2 are PositionUpdate and row 3 is
    /// LogUpdate; if positions succeed and logs fail transiently, only 1 and 2 are acknowledged and
    /// deleted, and row 3 waits for the next call.
    /// </summary>
    public async Task FlushAsync(PirepId remoteId, CancellationToken ct = default)
    {
        List<ApiExportQueueItem> pending;
        try
        {
            pending = await _apiExportQueueRepository.GetPendingAsync(remoteId, ct);
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "ApiExportQueueProcessor: Failed to read export queue");
            return;
        }

        if (pending.Count == 0)
            return;

        // GroupBy keeps groups in the order their first row appears, so operation types are sent
        // in queue order.
        var grouped = pending.GroupBy(x => x.OperationType);
        var successIds = new List<int>();

        foreach (var group in grouped)
        {
            // Stopping between groups leaves the later groups' rows in the queue, while ids
            // already collected are still passed to the delete below.
            if (ct.IsCancellationRequested)
                break;

            var items = group.ToList();
            ExportResult result;
            try
            {
                result = await SendCoalescedGroupAsync(group.Key, items, remoteId, ct);
            }
            catch (OperationCanceledException)
            {
                // The group in flight when cancellation hits is neither acknowledged nor deleted.
                break;
            }

            // Success and permanent failure both acknowledge and collect the ids, so a permanently
            // failing group is dropped rather than resent; only the transient branch keeps its
            // rows.
            result.Match(
                _ => { var ids = items.Select(x => x.Id).ToList(); _ackRegistry.Acknowledge(ids); successIds.AddRange(ids); },
                transient => Log.Warning(
                    "ApiExportQueueProcessor: Transient failure for {OperationType} ({Count} items) after retry: {Message} (status={StatusCode}). Rows left in queue for next cycle",
                    group.Key, items.Count, transient.Message, transient.StatusCode),
                permanent =>
                {
                    Log.Error(
                        "ApiExportQueueProcessor: Permanent failure for {OperationType} ({Count} items): {Message} (status={StatusCode}). Discarding",
                        group.Key, items.Count, permanent.Message, permanent.StatusCode);
                    _appManager.AddDisplayLog(LogType.Error, $"API Export Error: {permanent.Message}");
                    var ids = items.Select(x => x.Id).ToList();
                    _ackRegistry.Acknowledge(ids);
                    successIds.AddRange(ids);
                }
            );
        }

        // The delete runs once after all groups have an outcome; if it throws, the rows stay and a
        // later flush sends them again.
        if (successIds.Count > 0)
        {
            try
            {
                await _apiExportQueueRepository.DeleteAsync(successIds, ct);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "ApiExportQueueProcessor: Failed to delete exported rows — duplicates possible on next cycle");
            }
        }
    }

    /// <summary>
    /// Sends a coalesced group with single-shot retry on transient failure.
    /// Permanent failures are returned as a PermanentFailure result for immediate discard.
    /// </summary>
    private async Task<ExportResult> SendCoalescedGroupAsync(string operationType, List<ApiExportQueueItem> items, PirepId remoteId, CancellationToken ct)
    {
        try
        {
            var result = await SendByOperationTypeAsync(operationType, items, remoteId);

            // Only a transient result is retried, and only once; a second transient result is
            // returned as it is.
            if (result is ExportResult.TransientFailure)
            {
                Log.Debug("ApiExportQueueProcessor: Retrying {OperationType} after transient failure (delay: {Delay}s)",
                    operationType, RetryDelay.TotalSeconds);

                await Task.Delay(RetryDelay, ct);

                result = await SendByOperationTypeAsync(operationType, items, remoteId);
            }

            return result;
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "ApiExportQueueProcessor: Unexpected error sending {OperationType}", operationType);
            // Any exception other than cancellation, from either attempt, becomes a
            // TransientFailure with status 0, so FlushAsync keeps the group's rows.
            return new ExportResult.TransientFailure(ex.Message, 0);
        }
    }

    private Task<ExportResult> SendByOperationTypeAsync(string operationType, List<ApiExportQueueItem> items, PirepId remoteId)
    {
        // Operation types match case-sensitively; an unknown type is a PermanentFailure, so its
        // rows are discarded. The token is not passed on, so a send already started runs to
        // completion.
        return operationType switch
        {
            "PropertyUpdate" => SendPropertyUpdateAsync(items, remoteId),
            "FieldUpdate" => SendFieldUpdateAsync(items, remoteId),
            "PositionUpdate" => SendPositionUpdateAsync(items, remoteId),
            "LogUpdate" => SendLogUpdateAsync(items, remoteId),
            _ => Task.FromResult<ExportResult>(new ExportResult.PermanentFailure($"Unknown operation type: {operationType}", 0))
        };
    }

    private async Task<ExportResult> SendPropertyUpdateAsync(List<ApiExportQueueItem> items, PirepId remoteId)
    {
        var merged = MergeJsonPayloads(items);
        // Null means no payload in the group was a parseable JSON object, so the whole group is
        // discarded.
        if (merged is null)
            return new ExportResult.PermanentFailure("Failed to parse PropertyUpdate payload(s)", 0);

        // An empty merged object, such as every payload being {}, has nothing to send and counts
        // as success, so the rows are deleted.
        if (merged.Count == 0)
            return new ExportResult.Success();

        PirepDto? dto;
        try
        {
            dto = merged.Deserialize<PirepDto>(IGarmevexClient.JsonSerializerOptions);
        }
        catch (JsonException)
        {
            // A merged payload that does not fit the DTO is discarded like one that gives null.
            dto = null;
        }
        if (dto is null)
            return new ExportResult.PermanentFailure("Failed to deserialize merged PropertyUpdate payload", 0);

        return await _pirepService.SendApiPropertyUpdate(dto, remoteId);
    }

    private async Task<ExportResult> SendFieldUpdateAsync(List<ApiExportQueueItem> items, PirepId remoteId)
    {
        var merged = MergeJsonPayloads(items);
        if (merged is null)
            return new ExportResult.PermanentFailure("Failed to parse FieldUpdate payload(s)", 0);

        if (merged.Count == 0)
            return new ExportResult.Success();

        PirepFieldsDto? dto;
        try
        {
            dto = merged.Deserialize<PirepFieldsDto>(IGarmevexClient.JsonSerializerOptions);
        }
        catch (JsonException)
        {
            // A merged payload that does not fit the DTO is discarded like one that gives null.
            dto = null;
        }
        if (dto is null)
            return new ExportResult.PermanentFailure("Failed to deserialize merged FieldUpdate payload", 0);

        return await _pirepService.SendApiFieldUpdate(dto, remoteId);
    }

    /// <summary>
    /// Merges multiple JSON payloads into a single JsonObject by deep-merging.
    /// Skips individual payloads that fail to parse rather than discarding the whole group.
    /// Returns null if all payloads failed to parse.
    /// </summary>
    private static JsonObject? MergeJsonPayloads(List<ApiExportQueueItem> items)
    {
        JsonObject? merged = null;

        foreach (var item in items)
        {
            JsonNode? node;
            try
            {
                node = JsonNode.Parse(item.Payload);
            }
            catch (System.Text.Json.JsonException ex)
            {
                // Skip malformed individual payloads — don't discard valid ones in the same group
                Log.Warning(ex, "ApiExportQueueProcessor: Skipping unparsable export payload (id={Id})", item.Id);
                continue;
            }

            // Valid JSON that is not an object, such as an array, a number or null, is skipped
            // without a log entry.
            if (node is not JsonObject obj)
                continue;

            if (merged is null)
            {
                // The first object becomes the accumulator, and later rows win on conflicting
                // keys.
                merged = obj;
            }
            else
            {
                MergeJsonObjectInto(merged, obj);
            }
        }

        return merged;
    }

    /// <summary>
    /// Source values overwrite target values, except where both sides hold an object under the same
    /// key, in which case those objects merge recursively; arrays and scalars are replaced whole.
    /// Example: target {"a":1,"b":{"x":1}} and source {"a":3,"b":{"y":2}} give
    /// {"a":3,"b":{"x":1,"y":2}}.
    /// </summary>
    private static void MergeJsonObjectInto(JsonObject target, JsonObject source)
    {
        // Keys are copied to an array first because the loop changes source while it runs.
        foreach (var key in source.Select(kv => kv.Key).ToArray())
        {
            var sourceValue = source[key];

            if (sourceValue is JsonObject sourceObj && target[key] is JsonObject targetObj)
            {
                MergeJsonObjectInto(targetObj, sourceObj);
            }
            else
            {
                // Remove from source before adding to target to avoid parent conflict
                source[key] = null;
                target[key] = sourceValue;
            }
        }
    }

    /// <summary>
    /// The first row with a non-null Positions array supplies every other field. Example: rows
    /// holding 3, none and 2 positions send one request with 5 positions built on the first row.
    /// </summary>
    private async Task<ExportResult> SendPositionUpdateAsync(List<ApiExportQueueItem> items, PirepId remoteId)
    {
        var allPositions = new List<AcarsDto>();
        AcarsPositionsDto? template = null;

        foreach (var item in items)
        {
            AcarsPositionsDto? dto;
            try
            {
                dto = JsonSerializer.Deserialize<AcarsPositionsDto>(item.Payload, IGarmevexClient.JsonSerializerOptions);
            }
            catch (System.Text.Json.JsonException ex)
            {
                Log.Warning(ex, "ApiExportQueueProcessor: Skipping unparsable export payload (id={Id})", item.Id);
                continue;
            }
            if (dto?.Positions is not null)
            {
                template ??= dto;
                allPositions.AddRange(dto.Positions);
            }
        }

        // With nothing to send the group counts as success, so unparsable or empty rows are
        // deleted.
        if (template is null || allPositions.Count == 0)
            return new ExportResult.Success();

        template.Positions = allPositions.ToArray();
        return await _pirepService.SendApiPositionUpdate(template, remoteId);
    }

    /// <summary>
    /// Same concatenation as SendPositionUpdateAsync, applied to the Logs array.
    /// </summary>
    private async Task<ExportResult> SendLogUpdateAsync(List<ApiExportQueueItem> items, PirepId remoteId)
    {
        var allLogs = new List<AcarsDto>();
        AcarsLogDto? template = null;

        foreach (var item in items)
        {
            AcarsLogDto? dto;
            try
            {
                dto = JsonSerializer.Deserialize<AcarsLogDto>(item.Payload, IGarmevexClient.JsonSerializerOptions);
            }
            catch (System.Text.Json.JsonException ex)
            {
                Log.Warning(ex, "ApiExportQueueProcessor: Skipping unparsable export payload (id={Id})", item.Id);
                continue;
            }
            if (dto?.Logs is not null)
            {
                template ??= dto;
                allLogs.AddRange(dto.Logs);
            }
        }

        if (template is null || allLogs.Count == 0)
            return new ExportResult.Success();

        template.Logs = allLogs.ToArray();
        return await _pirepService.SendApiLogUpdate(template, remoteId);
    }
}
