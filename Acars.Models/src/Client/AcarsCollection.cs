using Acars.Models.Client.Enums;
using FastCloner.Code;
using UnitsNet;

namespace Acars.Models.Client;

using System.Collections;
using Extensions;
using ZLinq;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

/// <summary>
/// Provides a thread-safe collection of <see cref="AcarsTelemetryPoint"/> objects, supporting enumerator-safe operations
/// and utility methods for analyzing telemetry data. The collection is optimized for concurrent access using an internal
/// <see cref="Lock"/>.
/// </summary>
/// <remarks>
/// Modification operations are performed under the lock, and enumeration operates on a snapshot to ensure thread safety.
/// </remarks>
public class AcarsCollection: List<AcarsTelemetryPoint>
{
    /// <summary>
    /// The lock is excluded from cloning so a cloned collection creates its own lock on first use
    /// instead of sharing this one.
    /// </summary>
    [FastClonerIgnore(true)]
    private Lock? _syncRoot;
    
    /// <summary>
    /// Gets the object used to synchronize access to the internal collection for thread safety.
    /// </summary>
    public Lock SyncRoot => LazyInitializer.EnsureInitialized(ref _syncRoot);

    /// <summary>
    /// Returns a snapshot of the current collection entries.
    /// The returned list is a new instance and modifications to it will not enter back to the original object.
    /// </summary>
    /// <returns>A new <see cref="List{AcarsTelemetryPoint}"/> containing a snapshot of the entries.</returns>
    public List<AcarsTelemetryPoint> Snapshot()
    {
        // Indexing through base reads the list directly; the copy is taken under the lock so a
        // concurrent Add or Remove cannot change Count mid-copy.
        using (SyncRoot.EnterScope())
        {
            var snapshot = new List<AcarsTelemetryPoint>(Count);
            for (var i = 0; i < Count; i++)
            {
                snapshot.Add(base[i]);
            }
            return snapshot;
        }
    }

    /// <summary>
    /// Adds an item to the collection in an enumerator-safe manner.
    /// </summary>
    public new void Add(AcarsTelemetryPoint item)
    {
        using (SyncRoot.EnterScope())
        {
            base.Add(item);
        }
    }

    /// <summary>
    /// Adds multiple items to the collection in an enumerator-safe manner.
    /// </summary>
    public new void AddRange(IEnumerable<AcarsTelemetryPoint> items)
    {
        using (SyncRoot.EnterScope())
        {
            base.AddRange(items);
        }
    }

    /// <summary>
    /// Inserts an item at the specified index in an enumerator-safe manner.
    /// </summary>
    public new void Insert(int index, AcarsTelemetryPoint item)
    {
        using (SyncRoot.EnterScope())
        {
            base.Insert(index, item);
        }
    }

    /// <summary>
    /// Removes the first occurrence of a specific object from the collection in an enumerator-safe manner.
    /// </summary>
    public new bool Remove(AcarsTelemetryPoint item)
    {
        using (SyncRoot.EnterScope())
        {
            return base.Remove(item);
        }
    }

    /// <summary>
    /// Removes the item at the specified index in an enumerator-safe manner.
    /// </summary>
    public new void RemoveAt(int index)
    {
        using (SyncRoot.EnterScope())
        {
            base.RemoveAt(index);
        }
    }

    /// <summary>
    /// Removes all items from the collection in an enumerator-safe manner.
    /// </summary>
    public new void Clear()
    {
        using (SyncRoot.EnterScope())
        {
            base.Clear();
        }
    }

    /// <summary>
    /// Determines whether the collection contains an element that matches the specified predicate in an enumerator-safe manner.
    /// </summary>
    public new bool Exists(Predicate<AcarsTelemetryPoint> match)
    {
        using (SyncRoot.EnterScope())
        {
            return base.Exists(match);
        }
    }

    /// <summary>
    /// Returns an enumerator that iterates through a snapshot of the collection in an enumerator-safe manner.
    /// </summary>
    public new IEnumerator<AcarsTelemetryPoint> GetEnumerator()
    {
        // Enumeration walks a copy, so items added or removed during a foreach neither appear nor
        // throw; the loop sees the list as it was when enumeration began.
        return Snapshot().GetEnumerator();
    }
    
    /// <summary>
    /// Calculates the total great-circle (Haversine) ground distance traveled by summing segment lengths.
    /// </summary>
    /// <remarks>
    /// This method provides a robust planar estimate of the path flown, which is suitable for navigational
    /// displays and low-precision flight planning. It does not account for vertical movement or uses 
    /// ellipsoidal Earth modeling, so it should not be considered as a replacement for rigorous geodesic calculations.
    /// </remarks>
    public Length GetDistance()
    {
        var points = Snapshot();
        if (points.Count == 0)
        {
            return Length.Zero;
        }
        
        // Each point pairs with the next by index: with four points, three segments are summed,
        // 0-1, 1-2 and 2-3. A single point yields zero. Points are summed in stored order, not
        // sorted by time.
        return Length.FromNauticalMiles(
            points
            .AsValueEnumerable()
            .SkipLast(1)
            .Select((a, i) => a.LatLonPoint.DistanceFrom(points[i + 1].LatLonPoint))
            .Sum(l => l.NauticalMiles));
    }

    /// <summary>
    /// Calculates the total active elapsed time for the flight.
    /// This method sums all time intervals where the aircraft was in an active flight state,
    /// excluding intervals when the flight was paused or deferred.
    /// </summary>
    /// <remarks>
    /// This version uses a loop-based approach with explicit active state tracking.
    /// It provides more granular control and may be clearer for complex state transition scenarios.
    /// </remarks>
    public TimeSpan GetElapsedTime(DateTimeOffset? endTime = null)
    {
        var localPoints = Snapshot();
        
        if (localPoints.Count == 0)
        {
            return TimeSpan.Zero;
        }

        // Sorting by CreatedAt makes the interval arithmetic correct even when points were
        // inserted out of order; the sort is stable, so equal timestamps keep their stored order.
        var orderedPoints = localPoints
            .OrderBy(a => a.CreatedAt)
            .ToList();

        var totalActiveTime = TimeSpan.Zero;
        DateTimeOffset? activeStartTime = null;
        // Used only when the last point is still active; without an end time the open interval
        // runs to the current UTC time, so the result grows between calls.
        var lastEventTime = endTime ?? DateTimeOffset.UtcNow;

        foreach (var point in orderedPoints)
        {
            // Consecutive active points keep the first start time, so active, active, paused at 0,
            // 5 and 10 minutes counts 10 minutes, not 5.
            if (point.State.IsActive())
            {
                // Flight becomes active - record start time if not already active
                activeStartTime ??= point.CreatedAt;
            }
            else if (activeStartTime != null)
            {
                // Flight becomes inactive - accumulate active time and reset start
                totalActiveTime += point.CreatedAt - activeStartTime.Value;
                activeStartTime = null;
            }
        }

        // If flight is still active at the end, count remaining time until now
        if (activeStartTime != null)
        {
            // An open active interval is closed at the end time, which is earlier than the start
            // if endTime precedes the last active point, giving a negative span.
            totalActiveTime += lastEventTime - activeStartTime.Value;
        }

        return totalActiveTime;
    }

    /// <summary>
    /// Calculates the total active elapsed time for the flight.
    /// This method sums all time intervals where the aircraft was in an active flight state,
    /// excluding intervals when the flight was paused or deferred.
    /// </summary>
    /// <remarks>
    /// This version skips any points before the first active point and iterates the remainder
    /// with explicit active state tracking.
    /// </remarks>
    public TimeSpan GetElapsedTime2(DateTimeOffset? endTime = null)
    {
        // Unlike GetElapsedTime, points before the first active one are skipped, though the loop
        // result is the same because inactive points with no open start add nothing.
        var orderedPoints = Snapshot().AsValueEnumerable()
            .OrderBy(a => a.CreatedAt)
            .ToList();

        if (orderedPoints.Count == 0)
        {
            return TimeSpan.Zero;
        }

        // Find the first active point to start considering, if none, return zero.
        var firstActive = orderedPoints.AsValueEnumerable().FirstOrDefault(a => a.State.IsActive());
        if (firstActive is null)
        {
            return TimeSpan.Zero;
        }

        var lastPoint = orderedPoints.Last();
        // This uses local time while GetElapsedTime uses UTC; DateTimeOffset subtraction compares
        // instants, so both give the same span.
        var lastEventTime = endTime ?? DateTimeOffset.Now;
        // When the last point is inactive any open interval was already closed in the loop, so
        // this replacement end time is never used.
        if (!lastPoint.State.IsActive())
        {
            lastEventTime = lastPoint.CreatedAt;
        }

        var totalActiveTime = TimeSpan.Zero;
        DateTimeOffset? activeStartTime = null;

        foreach (var point in 
            orderedPoints.AsValueEnumerable()
                .SkipWhile(r => r != firstActive))
        {
            if (point.State.IsActive())
            {
                activeStartTime ??= point.CreatedAt;
            }
            else if (activeStartTime.HasValue)
            {
                totalActiveTime += point.CreatedAt - activeStartTime.Value;
                activeStartTime = null;
            }
        }

        // Account for the potential time from the last active point until the end
        if (activeStartTime.HasValue)
        {
            totalActiveTime += lastEventTime - activeStartTime.Value;
        }
        
        return totalActiveTime;
    }

    /// <summary>
    /// Calculates the total paused elapsed time for the flight.
    /// This method sums all time intervals where the aircraft was in a paused flight state.
    /// </summary>
    public TimeSpan GetPausedTime(DateTimeOffset? endTime = null)
    {
        var orderedPoints = Snapshot().AsValueEnumerable()
            .OrderBy(a => a.CreatedAt)
            .ToList();

        if (orderedPoints.Count == 0)
        {
            return TimeSpan.Zero;
        }
        
        var totalPausedTime = TimeSpan.Zero;
        DateTimeOffset? activeStartTime = null;
        var lastEventTime = endTime ?? DateTimeOffset.UtcNow;

        foreach (var point in orderedPoints)
        {
            // Only Paused counts here; any other state, active or not, ends a paused interval.
            if (point.State == PirepState.Paused)
            {
                // Flight becomes paused - record start time if not already paused
                activeStartTime ??= point.CreatedAt;
            }
            else if (activeStartTime is not null)
            {
                // Flight is no longer paused - accumulate paused time and reset start
                totalPausedTime += point.CreatedAt - activeStartTime.Value;
                activeStartTime = null;
            }
        }

        // If flight is still paused at the end, count remaining time until now
        if (activeStartTime is not null)
        {
            // A flight still paused at its last point accrues paused time up to endTime, or to the
            // current UTC time when none is given.
            totalPausedTime += lastEventTime - activeStartTime.Value;
        }

        return totalPausedTime;
    }
}
