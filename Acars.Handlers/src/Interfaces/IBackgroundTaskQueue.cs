/*
 * Contract for a queue of cancellable async work items, exposing a signal event plus single-item
 * and streaming dequeue for a consuming loop.
 */
using System.Threading.Channels;

namespace Acars.Handlers.Interfaces;

public interface IBackgroundTaskQueue
{
    ManualResetEventSlim TaskSignal { get; }

    ValueTask QueueWork(Func<CancellationToken, ValueTask> workItem);

    ValueTask<Func<CancellationToken, ValueTask>> DequeueAsync(CancellationToken cancellationToken);
    
    IAsyncEnumerable<Func<CancellationToken, ValueTask>> DequeueAsyncEnumerator(CancellationToken cancellationToken);
}
