using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Threading.Channels;
using Acars.Background.WorkItems;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient;
using Acars.SimClient.Events;
using MessagePipe;
using Serilog;
using BRILEVIO.Utilities;

namespace Acars.Background;

/// <summary>
///     Concrete background work queue backed by Channels&lt;T&gt;.
///     Serializes PIREP mutations and Jint script callbacks through separate bounded channels.
/// </summary>
public class BackgroundQueue : IBackgroundQueue, IDisposable
{
    // PIREP writes must not be lost: when the channel is full, writers wait for space.
    private const int PirepUpdateCapacity = 64;
    private const int JintCallbackCapacity = 16;

    private readonly CompositeDisposable _disposableBag = new();
    private readonly Channel<IBackgroundWorkItem> _jintCallbackChannel;
    private readonly Channel<PirepUpdateWorkItem> _pirepUpdateChannel;
    private CancellationTokenSource _cancelCts = new();

    // In-flight item tracking — WaitUntilIdle checks this before declaring the queue
    // drained. Channel.Reader.Count alone is not enough: a worker may have dequeued
    // the last item and still be processing it.
    private int _inFlight;

    // Mutable: replaced via SetSession and cleared when the session is cancelled.
    // volatile ensures cross-thread visibility without a lock.
    private volatile Session _session;

    /// <summary>
    ///     Subscribes to session state transitions so the queue's ambient
    ///     <see cref="CancelToken" /> tracks the current session. On
    ///     <see cref="SessionStateChange.Started" /> a fresh CTS is installed (the previous one
    ///     cannot be recycled — cancelled CTS instances are immutable); on
    ///     <see cref="SessionStateChange.Cancelled" /> or <see cref="SessionStateChange.ManualEnd" />
    ///     the current CTS is cancelled so every enqueueing service observes the
    ///     already-cancelled token instead of mutating the session state.
    /// </summary>
    public BackgroundQueue(IAsyncSubscriber<SessionStateChangedEvent> stateChangeSubscriber)
    {
        _pirepUpdateChannel = CreatePirepUpdateChannel();
        _jintCallbackChannel = CreateBoundedChannel<IBackgroundWorkItem>(JintCallbackCapacity);

        stateChangeSubscriber.Subscribe(OnSessionStateChanged).DisposeWith(_disposableBag);
    }

    /// <inheritdoc />
    public ChannelReader<PirepUpdateWorkItem> PirepUpdateReader => _pirepUpdateChannel.Reader;

    /// <inheritdoc />
    public ChannelReader<IBackgroundWorkItem> JintCallbackReader => _jintCallbackChannel.Reader;

    /// <inheritdoc />
    public CancellationToken CancelToken => _cancelCts.Token;

    /// <inheritdoc />
    public Session CurrentSession => _session;

    /// <inheritdoc />
    public void SetSession(Session session)
    {
        _session = session;
        Log.Debug("BackgroundQueue: Session set");
    }

    /// <inheritdoc />
    public IDisposable TrackInFlight()
    {
        // The caller must dispose the returned handle, or the counter never reaches zero and
        // WaitUntilIdleAsync only ends by timeout.
        Interlocked.Increment(ref _inFlight);
        return new InFlightHandle(this);
    }

    /// <inheritdoc />
    public async Task WaitUntilIdleAsync(TimeSpan timeout, CancellationToken ct = default)
    {
        using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        timeoutCts.CancelAfter(timeout);

        // These counts are a snapshot for logging only; the loop below rereads the channels and
        // the in-flight counter every poll.
        var pirepPending = _pirepUpdateChannel.Reader.Count;
        var jintPending = _jintCallbackChannel.Reader.Count;
        var totalPending = pirepPending + jintPending;

        if (totalPending > 0)
        {
            Log.Information(
                "BackgroundQueue: Waiting for {Total} pending items to drain (pirep={Pirep}, jint={Jint})",
                totalPending, pirepPending, jintPending);
        }

        try
        {
            // Require two consecutive idle polls so an item that slips through the
            // dequeue-then-track race (Channel.Reader.Count==0 but worker not yet inside
            // the inner try) can't pass us by. 100ms in total is small against discard
            // latency but catches the sub-ms TOCTOU.
            var idlePolls = 0;
            while (idlePolls < 2)
            {
                // The delay comes before the first check, so even an already idle queue waits at
                // least 100ms (two 50ms polls) before returning.
                await Task.Delay(50, timeoutCts.Token);
                var idle = _pirepUpdateChannel.Reader.Count == 0
                           && _jintCallbackChannel.Reader.Count == 0
                           && Volatile.Read(ref _inFlight) == 0;
                // Any busy poll resets the count to zero, so two idle results must come back to
                // back; a queue that keeps receiving work only returns through the timeout.
                idlePolls = idle ? idlePolls + 1 : 0;
            }

            if (totalPending > 0)
            {
                Log.Information("BackgroundQueue: All {Total} items processed", totalPending);
            }
        }
        catch (OperationCanceledException)
        {
            var remainingPirep = _pirepUpdateChannel.Reader.Count;
            var remainingJint = _jintCallbackChannel.Reader.Count;
            Log.Warning(
                "BackgroundQueue: WaitUntilIdle timed out after {Timeout}s. {Remaining} items remaining (pirep={Pirep}, jint={Jint})",
                timeout.TotalSeconds, remainingPirep + remainingJint, remainingPirep, remainingJint);
        }
    }

    /// <inheritdoc />
    public async ValueTask UpdatePirepProperties(Pirep pirep, Action<Pirep> action, bool isCritical = false,
        bool applyToLive = true)
    {
        // The clone is taken before the action runs on the live object, so the queued item carries
        // the pre-change state plus the same action to replay; taking it afterwards would apply
        // the action twice to that copy.
        var pirepClone = pirep.DeepClone();
        // With applyToLive false the live object stays untouched and the change only reaches the
        // worker through the queued item.
        if (applyToLive)
        {
            action(pirep);
        }

        var workItem = new PirepUpdateWorkItem(pirepClone, action, isCritical);
        // TryWrite succeeds without allocation while there is room; only a full channel falls
        // through to the waiting path, which can then block the caller until the worker frees a
        // slot or the session token is cancelled.
        if (!_pirepUpdateChannel.Writer.TryWrite(workItem))
        {
            await EnqueueWithFallbackAsync(_pirepUpdateChannel.Writer, workItem, "PirepUpdate");
        }
    }

    /// <inheritdoc />
    public async ValueTask EnqueueTimedCallback(AcarsDataRequest data, AcarsDataRequest prevData)
    {
        var workItem = new TimedCallbackWorkItem(data, prevData);
        await EnqueueToJintChannel(workItem);
    }

    /// <inheritdoc />
    public async ValueTask EnqueuePhaseChangeCallback(PirepState newState, PirepState oldState,
        AcarsDataRequest data)
    {
        var workItem = new PhaseChangeCallbackWorkItem(newState, oldState, data);
        await EnqueueToJintChannel(workItem);
    }

    /// <inheritdoc />
    public async ValueTask EnqueueRulesEvaluation(AcarsDataRequest data, AcarsDataRequest prevData)
    {
        var workItem = new RulesEvaluationWorkItem(data, prevData);
        await EnqueueToJintChannel(workItem);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // The subscription goes first so no state-change callback can swap or cancel the source
        // after it has been disposed.
        _disposableBag.Dispose();
        _cancelCts.Dispose();
    }

    private ValueTask OnSessionStateChanged(SessionStateChangedEvent args, CancellationToken ct)
    {
        switch (args.State)
        {
            case SessionStateChange.Started:
                // Start fresh for each new session; cancelled CTS instances cannot be recycled.
                var previous = _cancelCts;
                _cancelCts = new CancellationTokenSource();
                previous.Dispose();
                Log.Debug("BackgroundQueue: Session started — CTS swapped");
                break;

            case SessionStateChange.Cancelled:
            case SessionStateChange.ManualEnd:
                // Cancel ambient token so all in-flight enqueuers see it and abort.
                _cancelCts.Cancel();

                // Clear the mutable session pointer so late-arriving work items
                // (those enqueued before the CTS was cancelled) are discarded by
                // the consumer loop instead of mutating a dead PIREP.
                _session = null;
                Log.Debug("BackgroundQueue: Session {State} — CTS cancelled, session cleared", args.State);
                break;

            // Completed does not cancel the token either, so critical writes still waiting on a
            // full channel keep waiting until they get space.
            case SessionStateChange.Completed:
                // Intentional: keep _session so the remaining work can still access it.
                Log.Debug("BackgroundQueue: Session completed — keeping session for drain");
                break;
        }

        return ValueTask.CompletedTask;
    }

    /// <summary>
    ///     Enqueues work into the Jint callback channel with priority handling.
    ///     Critical items wait when full; non-critical items are dropped when full.
    /// </summary>
    private async ValueTask EnqueueToJintChannel(IBackgroundWorkItem workItem)
    {
        // Critical items may block the producer; non-critical ones are dropped so script ticks
        // never stall the caller.
        if (workItem.IsCritical)
        {
            if (!_jintCallbackChannel.Writer.TryWrite(workItem))
            {
                await EnqueueWithFallbackAsync(_jintCallbackChannel.Writer, workItem, "JintCallback");
            }
        }
        else
        {
            if (!_jintCallbackChannel.Writer.TryWrite(workItem))
            {
                Log.Debug("BackgroundQueue: Jint callback item dropped (channel full). Type={Type}",
                    workItem.GetType().Name);
            }
        }
    }

    /// <summary>
    ///     Waits until the item can be written to the channel.
    ///     Wraps the async write with error logging for the critical-item fallback path.
    /// </summary>
    private async ValueTask EnqueueWithFallbackAsync<T>(
        ChannelWriter<T> writer,
        T item,
        string channelName)
    {
        try
        {
            // Uses the session token, so a write still waiting when the session is cancelled or
            // ended throws and lands in the catch below; that item is logged and lost, never
            // retried.
            await writer.WriteAsync(item, CancelToken);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "BackgroundQueue: Failed to write critical item to {Channel} channel", channelName);
        }
    }

    private static Channel<PirepUpdateWorkItem> CreatePirepUpdateChannel()
    {
        return Channel.CreateBounded<PirepUpdateWorkItem>(
            new BoundedChannelOptions(PirepUpdateCapacity)
            {
                FullMode = BoundedChannelFullMode.Wait,
                SingleReader = true,
                SingleWriter = false,
            });
    }

    private static Channel<T> CreateBoundedChannel<T>(int capacity)
    {
        return Channel.CreateBounded<T>(
            new BoundedChannelOptions(capacity)
            {
                FullMode = BoundedChannelFullMode.Wait,
                SingleReader = true,
                SingleWriter = false,
            });
    }

    private sealed class InFlightHandle : IDisposable
    {
        private readonly BackgroundQueue _queue;
        private int _disposed;

        public InFlightHandle(BackgroundQueue queue) => _queue = queue;

        public void Dispose()
        {
            // Exchange makes Dispose idempotent: a second Dispose of the same handle cannot
            // decrement the counter again and push it below zero.
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
            {
                Interlocked.Decrement(ref _queue._inFlight);
            }
        }
    }
}
