/*
 * Wraps a List<T> so each read and write holds one private lock; enumeration copies the items
 * under that lock and iterates the copy, so later changes never disturb a running foreach.
 */
using System.Collections;

namespace BRILEVIO.Utilities.ThreadSafeList;

/// <summary>List guarded by a lock; enumeration works on a snapshot.</summary>
public class ThreadSafeList<T> : IEnumerable<T>
{
    private readonly List<T> _items = [];
    private readonly object _lock = new();

    public int Count { get { lock (_lock) return _items.Count; } }

    public T this[int index] { get { lock (_lock) return _items[index]; } }

    public void Add(T item) { lock (_lock) _items.Add(item); }

    public void Clear() { lock (_lock) _items.Clear(); }

    public List<T> ToList() { lock (_lock) return [.. _items]; }

    public IEnumerator<T> GetEnumerator() => ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
