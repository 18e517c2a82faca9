namespace BRILEVIO.Utilities.FixedQueue;

/// <summary>Queue of at most <c>size</c> items: adding to a full queue drops the oldest. Last is the newest.</summary>
public class FixedQueue<T>(int size)
{
    protected LinkedList<T> Queue { get; } = new();

    public int Size { get; } = size;

    public void Add(T item)
    {
        lock (Queue)
        {
            Queue.AddLast(item);
            while (Queue.Count > Size) Queue.RemoveFirst();
        }
    }

    /// <summary>The newest item and the one <paramref name="index"/> places before it (null when there is none).</summary>
    public (T?, T?) GetFromIndex(int index)
    {
        lock (Queue)
        {
            if (Queue.Count == 0) return (default, default);
            var newest = Queue.Last!.Value;
            var node = Queue.Last;
            for (var i = 0; i < index && node != null; i++) node = node.Previous;
            return (newest, node is null ? default : node.Value);
        }
    }
}
