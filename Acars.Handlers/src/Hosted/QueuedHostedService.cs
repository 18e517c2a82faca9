/*
 * Runs queued work items one at a time on the host's background loop, awaiting each item before it
 * reads the next.
 */
using System;
using Acars.Handlers.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Acars.Handlers.Hosted; 
public class QueuedHostedService(
    IBackgroundTaskQueue taskQueue,
    ILogger<QueuedHostedService> logger,
    IServiceScopeFactory serviceScopeFactory) : 
    BackgroundService {
    public IBackgroundTaskQueue TaskQueue { get; } = taskQueue;
    private readonly ILogger<QueuedHostedService> _logger = logger;
    private readonly IServiceScopeFactory _serviceScopeFactory = serviceScopeFactory;

    protected async override Task ExecuteAsync(CancellationToken stoppingToken) {
        while(stoppingToken.IsCancellationRequested is false) {
            Func<CancellationToken, ValueTask>? workItem;
            try {
                workItem = await TaskQueue.DequeueAsync(stoppingToken);
                // DequeueAsync returns null only when cancellation was already requested, so this
                // check also keeps a null item from being invoked.
                if (stoppingToken.IsCancellationRequested) break;                
                await workItem(stoppingToken);
            } catch (OperationCanceledException) {
                break;
            } catch (Exception ex) {
                _logger.LogError(ex, $"Error occurred executing Work item.");
            }
        }
    }

    async public override Task StopAsync(CancellationToken stoppingToken) {
        _logger.LogInformation($"Queued Hosted Service is stopping.");
        await base.StopAsync(stoppingToken);
    }
}
