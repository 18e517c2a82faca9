/*
 * Runs queued work items on one dedicated background thread rather than on the host's async loop.
 * ExecuteAsync starts the thread and returns at once. The thread waits on the queue's TaskSignal,
 * which QueueWork sets, then drains the queue through DequeueAsyncEnumerator and runs each item in
 * turn. StopAsync sets the signal, then lets the base class cancel the stopping token, which ends
 * both the wait and the enumeration.
 */
using System;
using System.Diagnostics;
using Acars.Handlers.Interfaces;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Acars.Handlers.Hosted; 
public class QueueThreadedService : BackgroundService {
    private readonly ILogger<QueueThreadedService> _logger;
    private Thread? _workerThread;

    public IBackgroundTaskQueue TaskQueue { get; }

    public QueueThreadedService(
        ILogger<QueueThreadedService> logger,
        IBackgroundTaskQueue taskQueue) {        
        _logger = logger;
        TaskQueue = taskQueue;
    }

    protected override Task ExecuteAsync(CancellationToken stoppingToken) {
        _logger.LogInformation($"Queued Background Service is starting.");
        // IsBackground lets the process exit even while this thread is still blocked.
        _workerThread = new Thread(() => { Worker(stoppingToken); }) { IsBackground = true };
        _workerThread.Start();
        return Task.CompletedTask;
    }

    private async void Worker(object? obj) {
        var stoppingToken = (CancellationToken)obj!;
        while (stoppingToken.IsCancellationRequested is false) {
            try {
                // Blocks the thread until work is queued; cancellation throws here and ends the
                // loop.
                TaskQueue.TaskSignal.Wait(stoppingToken);                
            } catch (OperationCanceledException) {
                break;
            }            
            Serilog.Log.Debug("Running on thread {id}", Environment.CurrentManagedThreadId);
            try {
                await using var enumerator = TaskQueue.DequeueAsyncEnumerator(stoppingToken).GetAsyncEnumerator();
                while (await enumerator.MoveNextAsync()) {
                    var task = enumerator.Current;
                    try {
                        // A failing item is logged and skipped, so one error does not stop the
                        // worker.
                        await task(stoppingToken);
                    } catch (Exception ex) {
                        _logger.LogError(ex, $"Error occurred executing task.");
                    }
                }
            } catch (OperationCanceledException) {
                break;
            }
        }
    }

    async public override Task StopAsync(CancellationToken stoppingToken) {
        _logger.LogInformation($"Queued Background Service is stopping.");
        TaskQueue.TaskSignal.Set();
        await base.StopAsync(stoppingToken);
    }

}
