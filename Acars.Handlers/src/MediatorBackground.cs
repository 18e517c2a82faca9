/*
 * Sends mediator requests through the shared background queue, so each handler runs later on the
 * queue's worker inside its own DI scope.
 */
using Acars.Handlers.Interfaces;
using Mediator;
using Microsoft.Extensions.DependencyInjection;

namespace Acars.Handlers;
public class MediatorBackground(
    IBackgroundTaskQueue backgroundTaskQueue,
    IServiceScopeFactory serviceScopeFactory) : IMediatorBackground {
    private IBackgroundTaskQueue _backgroundTaskQueue = backgroundTaskQueue;
    private IServiceScopeFactory _serviceScopeFactory = serviceScopeFactory;    

    public async Task Send(IRequest request, CancellationToken cancellationToken = default)
    {
        // Returns once the item is queued, waiting only while the bounded queue is full; handler
        // errors surface in the worker's log, not here.
        await _backgroundTaskQueue.QueueWork(async _ =>
        {
            using var scope = _serviceScopeFactory.CreateScope();
            await scope.ServiceProvider.GetRequiredService<IMediator>().Send(request, cancellationToken);
        });
    }

    public async Task<TResponse> Send<TResponse>(IRequest<TResponse> request, CancellationToken cancellationToken = default)
    {
        // The completion source carries the handler's result or exception back to the caller, who
        // waits until the worker has run the request.
        var task = new TaskCompletionSource<TResponse>();
        await _backgroundTaskQueue.QueueWork(async _ =>
        {
            using var scope = _serviceScopeFactory.CreateScope();
            try {
                var result = await scope.ServiceProvider.GetRequiredService<IMediator>().Send(request, cancellationToken);
                task.SetResult(result);
            } catch (Exception ex) {
                task.TrySetException(ex);
            }
        });

        return await task.Task;
    }    
}    
