/*
 * Hosted consumer that drains pirep update items from the background queue, applies each one to
 * storage, and then stages export rows for the flight's remote copy. For each item it first resets
 * its version tracker if the queue's session object has changed. It then drops stale non-critical
 * items, applies the mutation through the repository inside a FieldCollection quiet scope, and
 * builds property, field, position and log payloads from the live session pirep. Position and log
 * rows are registered with the ack registry by queue item id. A failure on one item is logged and
 * that item is discarded, so the loop keeps running.
 */
using Acars.Background.Interfaces;
using Acars.Database.Interfaces;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.Database;
using Microsoft.Extensions.Hosting;
using Serilog;
using System.Text.Json;
using Acars.ApiClient.Clients;
using Acars.Services.Interfaces;

namespace Acars.Background;

public class PirepUpdateWorker : BackgroundService
{
    private readonly IBackgroundQueue _backgroundTasks;
    private readonly IExportAckRegistry _ackRegistry;
    private readonly IApiExportQueueRepository _exportQueueRepository;
    private readonly IPirepRepository _pirepRepository;
    private readonly IPirepService _pirepService;

    // ── Session version tracker ──────────────────────────────────────────────
    private long _lastPersistedVersion = 0;
    /// <summary>
    /// Compared by reference, so any new Session instance resets _lastPersistedVersion to 0, even
    /// if its content is identical to the old one.
    /// </summary>
    private Session? _lastSeenSession = null;

    public PirepUpdateWorker(
        IBackgroundQueue backgroundTasks,
        IPirepRepository pirepRepository,
        IApiExportQueueRepository exportQueueRepository,
        IPirepService pirepService,
        IExportAckRegistry ackRegistry)
    {
        _backgroundTasks = backgroundTasks;
        _pirepRepository = pirepRepository;
        _exportQueueRepository = exportQueueRepository;
        _pirepService = pirepService;
        _ackRegistry = ackRegistry;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        Log.Information("PirepUpdateWorker: Starting consumer");

        try
        {
            // ReadAllAsync throws OperationCanceledException when stoppingToken fires, and the
            // outer catch treats that as a normal shutdown.
            await foreach (var workItem in _backgroundTasks.PirepUpdateReader.ReadAllAsync(stoppingToken))
            {
                using (_backgroundTasks.TrackInFlight())
                {
                    try
                    {
                        // ── Reset tracker when a new session starts ───────────────────
                        var session = _backgroundTasks.CurrentSession;
                        // Example: after a session switch, a leftover tracker value of 40 would
                        // make new items with versions up to 40 look stale. Resetting to 0 lets
                        // them through.
                        if (!ReferenceEquals(session, _lastSeenSession))
                        {
                            _lastPersistedVersion = 0;
                            _lastSeenSession      = session;
                        }

                        // ── Volatile property versioning guard ───────────────────────
                        // Skip if this item is older than what we've already persisted.
                        // Critical items always bypass this.
                        if (!workItem.IsCritical && workItem.Version <= _lastPersistedVersion)
                            continue;

                        // Enter the FieldCollection quiet scope while applying the update
                        using (Models.Client.FieldCollection.QuietScope())
                        {
                            // The mutation is applied by the repository to the item's snapshot. If
                            // this call throws, _lastPersistedVersion is not advanced below.
                            await _pirepRepository.UpdateProperties(workItem.Snapshot, workItem.Mutation, stoppingToken);
                        }

                        // Example: items with versions 5, 7 and 6 arrive in that order. Items 5
                        // and 7 are written, and 6 is skipped unless it is critical. A critical
                        // item with version 4 arriving after 7 sets the tracker back to 4, so a
                        // later non-critical item with version 6 passes again.
                        _lastPersistedVersion = workItem.Version;

                        // Export rows are built after every persisted item, from the current
                        // session's pirep rather than from the item's snapshot.
                        await WriteApiExportRowsAsync(stoppingToken);
                    }
                    catch (Exception ex) when (ex is not OperationCanceledException)
                    {
                        // Covers any non-cancellation failure in the steps above. Only this item
                        // is dropped, and the consumer moves on to the next one.
                        Log.Warning(ex,
                            "PirepUpdateWorker: Error processing {WorkItemType} (critical={IsCritical}). Discarding item",
                            workItem.GetType().Name, workItem.IsCritical);
                    }
                }
            }
        }
        catch (OperationCanceledException)
        {
            // Normal shutdown
        }

        Log.Information("PirepUpdateWorker: Consumer stopped");
    }

    private async Task WriteApiExportRowsAsync(CancellationToken stoppingToken)
    {
        var session = _backgroundTasks.CurrentSession;

        // The pattern needs a non-null session whose pirep RemoteId has a Value longer than zero.
        // A null session, or a null or empty Value, skips the export entirely.
        if (session?.Pirep.RemoteId is not { Value.Length: > 0 } remoteId)
        {
            Log.Debug("PirepUpdateWorker: Skipping export — session null or RemoteId empty (sessionSet={SessionSet})",
                session != null);
            return;
        }

        var pirep = session.Pirep;

        try
        {
            // Each builder result is checked for null. Only non-null results become queue rows,
            // enqueued in the order property, field, position, log.
            var propertyDto = _pirepService.BuildPirepPropertyUpdate(pirep);
            var fieldDto    = _pirepService.BuildFieldUpdates(pirep);
            var positionDto = _pirepService.BuildPositionUpdates(pirep);
            var logDto      = _pirepService.BuildLogUpdates(pirep);

            if (propertyDto is not null)
            {
                await _exportQueueRepository.EnqueueAsync(new ApiExportQueueItem
                {
                    OperationType = "PropertyUpdate",
                    Payload       = JsonSerializer.Serialize(propertyDto, IGarmevexClient.JsonSerializerOptions),
                    RemoteId      = remoteId
                }, stoppingToken);
            }

            if (fieldDto is not null)
            {
                await _exportQueueRepository.EnqueueAsync(new ApiExportQueueItem
                {
                    OperationType = "FieldUpdate",
                    Payload       = JsonSerializer.Serialize(fieldDto, IGarmevexClient.JsonSerializerOptions),
                    RemoteId      = remoteId
                }, stoppingToken);

                // Sources are flagged as exported only after their row is enqueued, so if
                // EnqueueAsync throws they stay unflagged.
                foreach (var source in fieldDto.SourceFields)
                    source.Exported = true;
                foreach (var source in fieldDto.SourcePirepFields)
                    source.Exported = true;
            }

            if (positionDto is not null)
            {
                var queueItem = await _exportQueueRepository.EnqueueAsync(new ApiExportQueueItem
                {
                    OperationType = "PositionUpdate",
                    Payload       = JsonSerializer.Serialize(positionDto, IGarmevexClient.JsonSerializerOptions),
                    RemoteId      = remoteId
                }, stoppingToken);

                // The returned queue item's Id keys the registry entry. ToList gives the registry
                // its own list of the telemetry points.
                _ackRegistry.Register(queueItem.Id, positionDto.Acars.ToList());
            }

            if (logDto is not null)
            {
                var queueItem = await _exportQueueRepository.EnqueueAsync(new ApiExportQueueItem
                {
                    OperationType = "LogUpdate",
                    Payload       = JsonSerializer.Serialize(logDto, IGarmevexClient.JsonSerializerOptions),
                    RemoteId      = remoteId
                }, stoppingToken);

                _ackRegistry.Register(queueItem.Id, logDto.Acars.ToList());
            }
        }
        catch (Exception ex)
        {
            // Every exception is caught here, including cancellation, so an export failure never
            // reaches the per-item handler and the persisted version already recorded stands.
            Log.Warning(ex,
                "PirepUpdateWorker: Failed to write export queue rows — will self-correct on next cycle");
        }
    }

    public override async Task StopAsync(CancellationToken cancellationToken)
    {
        // Count is read before base.StopAsync cancels the consumer, so it reports the items still
        // buffered in the channel at shutdown.
        var remaining = _backgroundTasks.PirepUpdateReader.Count;
        if (remaining > 0)
        {
            Log.Warning("PirepUpdateWorker: Stopping with {Remaining} unprocessed items — these DB writes will be lost",
                remaining);
        }

        await base.StopAsync(cancellationToken);
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
