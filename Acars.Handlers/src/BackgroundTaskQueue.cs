using System.Threading.Channels;

namespace Acars.Handlers {
    /// <summary>
    /// Holds queued work as delegates that take a cancellation token. The channel is bounded, so
    /// writers wait instead of growing it without limit.
    /// </summary>
    public class BackgroundTaskQueue : Interfaces.IBackgroundTaskQueue {
        private readonly Channel<Func<CancellationToken, ValueTask>> _queue;

        public BackgroundTaskQueue(int capacity) {
            // Capacity should be set based on the expected application load and
            // number of concurrent threads accessing the queue.            
            // BoundedChannelFullMode.Wait will cause calls to WriteAsync() to return a task,
            // which completes only when space became available. This leads to backpressure,
            // in case too many publishers/calls start accumulating.
            var options = new BoundedChannelOptions(capacity) {
                FullMode = BoundedChannelFullMode.Wait
            };
            _queue = Channel.CreateBounded<Func<CancellationToken, ValueTask>>(options);
            // Starts unset, so a worker waiting on it blocks until the first item is queued.
            TaskSignal = new ManualResetEventSlim(false);
        }

        /// <summary>
        /// Set after every successful write and reset when an enumeration starts, letting a
        /// thread-based worker sleep while the queue is idle.
        /// </summary>
        public ManualResetEventSlim TaskSignal
        {
            get;
        }

        /// <summary>
        /// Queue an item of work
        /// </summary>
        public async ValueTask QueueWork(Func<CancellationToken, ValueTask> workItem) {
            ArgumentNullException.ThrowIfNull(workItem);

            // May wait here while the channel is full; the signal is only raised once the item is
            // actually in the channel.
            await _queue.Writer.WriteAsync(workItem);
            TaskSignal.Set();
        }

        /// <summary>
        /// Dequeue 1 work item
        /// </summary>
        public async ValueTask<Func<CancellationToken, ValueTask>?> DequeueAsync(CancellationToken cancellationToken) {
            // An already-cancelled token yields null rather than throwing, so callers must handle
            // a null item.
            if(cancellationToken.IsCancellationRequested is true) { return null; }
            var dequeued = await _queue.Reader.ReadAsync(cancellationToken);
            return await Task.FromResult(dequeued);
        }

        public async IAsyncEnumerable<Func<CancellationToken, ValueTask>?> DequeueAsyncEnumerator([System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken) {
            if(cancellationToken.IsCancellationRequested is true) { yield break; }
            // Reset comes before reading, so items queued during the enumeration set the signal
            // again for the next wait.
            TaskSignal.Reset();
            Serilog.Log.Verbose("Queued: {count} items", _queue.Reader.Count);
            // Runs until the token is cancelled or the writer completes, which ends with an
            // OperationCanceledException when cancelled.
            await foreach (var task in _queue.Reader.ReadAllAsync(cancellationToken)) {
                yield return task;
            }
        }
    }
}
