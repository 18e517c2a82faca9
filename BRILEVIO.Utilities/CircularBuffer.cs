using System.Collections;

namespace BRILEVIO.Utilities;

/// <summary>
/// Fixed-capacity buffer. Items pushed to the front are the newest; when full the oldest (back) item is dropped.
/// Index 0 and enumeration start at the newest item. Reading an index that holds nothing gives default.
/// </summary>
public class CircularBuffer<T> : IEnumerable<T>
{
    private readonly T[] _buffer;
    private int _start;
    private int _size;
    private readonly object _lock = new();

    public CircularBuffer(int capacity)
    {
        if (capacity < 1) throw new ArgumentOutOfRangeException(nameof(capacity));
        _buffer = new T[capacity];
    }

    public int Capacity => _buffer.Length;
    public int Size { get { lock (_lock) return _size; } }
    public bool IsEmpty => Size == 0;

    public T this[int index]
    {
        get
        {
            lock (_lock)
            {
                if (index < 0 || index >= _size) return default!;
                return _buffer[(_start + index) % _buffer.Length];
            }
        }
    }

    public void PushFront(T item)
    {
        lock (_lock)
        {
            _start = (_start - 1 + _buffer.Length) % _buffer.Length;
            _buffer[_start] = item;
            if (_size < _buffer.Length) _size++;
        }
    }

    public void Clear()
    {
        lock (_lock)
        {
            Array.Clear(_buffer);
            _start = 0;
            _size = 0;
        }
    }

    public T[] ToArray()
    {
        lock (_lock)
        {
            var arr = new T[_size];
            for (var i = 0; i < _size; i++) arr[i] = _buffer[(_start + i) % _buffer.Length];
            return arr;
        }
    }

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)ToArray()).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
