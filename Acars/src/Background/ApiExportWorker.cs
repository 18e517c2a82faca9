/*
 * Hosted loop that flushes the export queue for the current session's pirep every ten seconds.
 * ExecuteAsync waits PollInterval, then calls ProcessIfSessionActiveAsync, which asks
 * IExportQueueProcessor to flush only when the pirep has a non-empty remote id; one more flush
 * attempt follows the loop. StopAsync logs the pending row count before the base class cancels
 * stoppingToken.
 */
namespace Acars.Background;

public class ApiExportWorker : BackgroundService
{
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);

    private readonly IBackgroundQueue _backgroundTasks;
    private readonly IApiExportQueueRepository _exportQueueRepository;
    private readonly IExportQueueProcessor _processor;

    public ApiExportWorker(
        IExportQueueProcessor processor,
        IApiExportQueueRepository exportQueueRepository,
        IBackgroundQueue backgroundTasks
    )
    {
        _processor = processor;
        _exportQueueRepository = exportQueueRepository;
        _backgroundTasks = backgroundTasks;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        Log.Information("ApiExportWorker: Starting DB-backed export worker (poll interval: {Interval}s)", PollInterval.TotalSeconds);

        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                // The delay comes first, so the first flush happens one interval after start, not
                // at once.
                await Task.Delay(PollInterval, stoppingToken);
                await ProcessIfSessionActiveAsync(stoppingToken);
            }
            catch (OperationCanceledException)
            {
                // Cancellation of stoppingToken, from the delay or the flush, is the normal way
                // out of the loop.
                break;
            }
            catch (Exception ex)
            {
                // Don't let the polling loop die on unhandled exceptions —
                // e.g. a transient DB error while reading the queue — because
                // the worker has no other way to self-restart and the next
                // app restart is what would otherwise recover it.
                Log.Error(ex, "ApiExportWorker: Unexpected error in poll loop — will retry next cycle");
            }
        }

        // Flush remaining queue on shutdown
        await ProcessIfSessionActiveAsync(stoppingToken);
        Log.Information("ApiExportWorker: Stopped");
    }

    public override async Task StopAsync(CancellationToken cancellationToken)
    {
        try
        {
            // The count is taken before base.StopAsync cancels stoppingToken, so it can include
            // rows that the final flush in ExecuteAsync then sends.
            var remaining = await _exportQueueRepository.GetPendingCountAsync();
            if (remaining > 0)
            {
                Log.Information("ApiExportWorker: {Remaining} export rows remain in queue — will be processed on next app start", remaining);
            }
        }
        catch
        {
            // Ignore errors during shutdown diagnostics
        }

        await base.StopAsync(cancellationToken);
    }

    private async Task ProcessIfSessionActiveAsync(CancellationToken ct)
    {
        var session = _backgroundTasks.CurrentSession;
        var remoteId = session?.Pirep.RemoteId;

        // A missing session, pirep remote id or an empty id means there is no server pirep yet,
        // and the rows stay queued.
        if (string.IsNullOrEmpty(remoteId?.Value))
            return;

        // session is non-null here because the non-empty remote id was read through it.
        await _processor.FlushAsync(session!.Pirep.RemoteId, ct);
    }
}
