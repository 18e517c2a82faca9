using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using Acars.Models.SimClient;
using Serilog;
using Acars.Models.Client.Enums;
using Acars.Models.Client.Extensions;
using TypescriptGenerator.Runtime.Attributes;

namespace Acars.Models.Client;

#pragma warning disable IDE1006, IDE1005, CA1416

/// <summary>
/// Tracks active and paused flight time as one immutable Totals snapshot swapped atomically, so
/// readers never see a half-updated pair of counters.
/// </summary>
public sealed class FlightClock
{
    // ReSharper disable once InconsistentNaming
    private Totals? _totals;
    
    /// <summary>
    /// The clock counts as running once Seed or Observe has published a snapshot, even if no
    /// interval is open yet.
    /// </summary>
    public bool IsRunning => Volatile.Read(in _totals) is not null;

    /// <summary>
    ///     Fold the given telemetry history into the clock on resume. This method replays StateChanged() events in chronological order from the
    ///     database to mirror the original transitions and restore totals
    /// </summary>
    /// <param name="points"></param>
    public void Seed(IEnumerable<AcarsTelemetryPoint> points)
    {
        // Replay starts from Empty, so any earlier totals are discarded rather than added to.
        var totals = Totals.Empty;
        // Points are sorted by timestamp first; replaying out of order would close intervals with
        // negative spans.
        foreach (var point in points.OrderBy(p => p.CreatedAt))
            totals = totals.Advance(point.State, point.CreatedAt);

        Volatile.Write(ref _totals, totals);
    }

    /// <summary>
    ///     Folds a state transition into the clock. Call from ClientSidePirepService.UpdateState
    /// </summary>
    /// <param name="state"></param>
    /// <param name="now"></param>
    public void Observe(PirepState state, DateTimeOffset now)
    {
        var current = Volatile.Read(ref _totals);
        var next = (current ?? Totals.Empty).Advance(state, now);

        // Advance returns the same instance when no interval opened or closed, so repeated
        // identical states skip the write.
        if (!ReferenceEquals(next, current))
            Volatile.Write(ref _totals, next);
    }

    #region IsRunning

    public TimeSpan GetElapsedTime(DateTimeOffset? endTime = null)
    {
        var t = Volatile.Read(ref _totals) ?? Totals.Empty;
        // With no open active interval the stored total is final; otherwise the open span up to
        // endTime is added.
        if (t.ActiveSince is not { } start) return t.Active;

        // Example: 40 min accumulated, active since 10:00, endTime 10:15 gives 55 min. Defaults to
        // the current UTC time.
        return t.Active + ((endTime ?? DateTimeOffset.UtcNow) - start);
    }

    public TimeSpan GetPausedTime(DateTimeOffset? endTime = null)
    {
        var t = Volatile.Read(ref _totals) ?? Totals.Empty;
        if (t.PausedSince is not { } start) return t.Paused;

        return t.Paused + ((endTime ?? DateTimeOffset.UtcNow) - start);
    }

    #endregion

    /// <summary>
    ///     Immutable accumulator. Advance() returns a NEW instance when something
    ///     changed, same reference when nothing did. 
    /// </summary>
    private sealed record Totals(
        TimeSpan Active, 
        DateTimeOffset? ActiveSince, 
        TimeSpan Paused, 
        DateTimeOffset? PausedSince
    )
    {
        public static readonly Totals Empty = new(TimeSpan.Zero, null, TimeSpan.Zero, null);
        
        /// <summary>
        ///     Apply a state transition at this instant. Returns `this` unchanged
        ///     if neither clock flipped state — so the caller can detect "no publish needed"
        ///     by ReferenceEquals.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="at"></param>
        /// <returns></returns>
        public Totals Advance(PirepState state, DateTimeOffset at)
        {
            // A state can count as active and paused at once if IsActive includes Paused; each
            // clock is stepped independently.
            var (active, activeSince) = Step(Active, ActiveSince, state.IsActive(), at);
            var (paused, pausedSince) = Step(Paused, PausedSince, state == PirepState.Paused, at);
            
            // Bail out when nothing changed so the caller can skip computation
            // by ReferenceEquals.
            if (activeSince == ActiveSince && pausedSince == PausedSince) return this;

            return new Totals(active, activeSince, paused, pausedSince);
        }

        private static (TimeSpan Total, DateTimeOffset? Since) Step(
            TimeSpan total, 
            DateTimeOffset? since, 
            bool inInterval, 
            DateTimeOffset at)
        {
            // Re-entering the same interval keeps the original start, so repeated observations do
            // not reset the running span.
            if (inInterval)
                return (total, since ?? at); // opening: keep existing start or open now

            if (since is not { } s)
                return (total, null); // closing while already closed: nothing to add

            // Example: open since 10:00, closed at 10:20, adds 20 min to the total and clears the
            // start.
            return (total + (at - s), null); // closing an open interval: accumulate, close it
        }
    }
}

#pragma warning restore IDE1006, IDE1005
