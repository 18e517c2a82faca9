/*
 * Contract between the data producers and the background consumers. Two channels carry pirep
 * update items and script-callback items. They share a cancellation token and the current session.
 */
using Acars.Background.WorkItems;
using Acars.Models.Client;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient;
using System.Threading.Channels;

namespace Acars.Background;

public interface IBackgroundQueue
{
    ChannelReader<PirepUpdateWorkItem> PirepUpdateReader { get; }
    ChannelReader<IBackgroundWorkItem> JintCallbackReader { get; }
    CancellationToken CancelToken { get; }
    Session? CurrentSession { get; }

    void SetSession(Session session);
    Task WaitUntilIdleAsync(TimeSpan timeout, CancellationToken ct = default);
    /// <summary>
    /// PirepUpdateWorker holds the returned handle in a using block around each item it reads, so
    /// disposing it marks that item as finished.
    /// </summary>
    IDisposable TrackInFlight();

    ValueTask UpdatePirepProperties(Pirep pirep, Action<Pirep> action, bool isCritical = false, bool applyToLive = true);
    ValueTask EnqueueTimedCallback(AcarsDataRequest data, AcarsDataRequest prevData);
    ValueTask EnqueuePhaseChangeCallback(PirepState newState, PirepState oldState, AcarsDataRequest data);
    ValueTask EnqueueRulesEvaluation(AcarsDataRequest data, AcarsDataRequest prevData);
}
