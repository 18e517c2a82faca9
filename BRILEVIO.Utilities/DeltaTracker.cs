using System.Collections.Concurrent;

namespace BRILEVIO.Utilities;

/// <summary>
/// Tracks the last accepted value per key. Update returns true when a new value is accepted: at once when no
/// debounce is given, otherwise once the new value has held for the debounce window. A key never seen before
/// starts from 0, so a first non-zero value is a change (seeded at once when no debounce is given).
/// </summary>
public class DeltaTracker
{
    private sealed class Entry
    {
        public double Value;
        public double? Pending;
        public DateTimeOffset PendingSince;
    }

    private readonly ConcurrentDictionary<string, Entry> _values = new();
    private readonly ConcurrentDictionary<string, bool> _completed = new();

    public bool Update(string key, double value, TimeSpan? debounce = null)
    {
        var entry = _values.GetOrAdd(key, _ => new Entry());

        lock (entry)
        {
            if (entry.Value.Equals(value))
            {
                entry.Pending = null;
                return false;
            }

            if (debounce is null || debounce.Value <= TimeSpan.Zero)
            {
                entry.Value = value;
                entry.Pending = null;
                return true;
            }

            var now = DateTimeOffset.UtcNow;
            if (entry.Pending is null || !entry.Pending.Value.Equals(value))
            {
                entry.Pending = value;
                entry.PendingSince = now;
                return false;
            }

            if (now - entry.PendingSince < debounce.Value) return false;

            entry.Value = value;
            entry.Pending = null;
            return true;
        }
    }

    public bool IsCompleted(string key) => _completed.ContainsKey(key);

    public void AddCompleted(string key) => _completed[key] = true;
}
