// Stand-in for FlatSharp.Runtime (unserved): the internal helpers the generated serializers call (layout, vtables, vectors, errors).
using System.Runtime.CompilerServices;
using System.Text;

namespace FlatSharp.Internal;

public static class FlatBufferConstants
{
    public const int SizeOfUOffsetT = sizeof(uint);
}

/// <summary>Tracks the next free byte while a buffer is written front to back, and shares identical vtables.</summary>
public sealed class SerializationContext
{
    private readonly int _capacity;
    private readonly List<int> _vtables = [];

    public SerializationContext(int capacity = int.MaxValue) => _capacity = capacity;

    public int Offset { get; set; }

    public int AllocateSpace(int bytesNeeded, int alignment)
    {
        int offset = Offset + SerializationHelpers.GetAlignmentError(Offset, alignment);
        Offset = offset + bytesNeeded;
        if (Offset > _capacity)
        {
            throw new BufferTooSmallException();
        }

        return offset;
    }

    /// <summary>Reserves a 4-byte length prefix and the items; the prefix is 4-aligned and the first item itemAlignment-aligned.</summary>
    public int AllocateVector(int itemAlignment, int numberOfItems, int sizePerItem)
    {
        if (numberOfItems < 0)
        {
            throw new IndexOutOfRangeException("Vector length must be non-negative.");
        }

        int lengthIndex = Offset + SerializationHelpers.GetAlignmentError(Offset, 4);
        lengthIndex += SerializationHelpers.GetAlignmentError(lengthIndex + sizeof(uint), Math.Max(itemAlignment, 1));
        Offset = lengthIndex + sizeof(uint) + (numberOfItems * sizePerItem);
        if (Offset > _capacity)
        {
            throw new BufferTooSmallException();
        }

        return lengthIndex;
    }

    /// <summary>Writes the vtable (or finds an identical one already written) and returns its position.</summary>
    public int FinishVTable(Span<byte> buffer, Span<byte> vtable)
    {
        foreach (var existing in _vtables)
        {
            if (buffer.Slice(existing, vtable.Length).SequenceEqual(vtable))
            {
                return existing;
            }
        }

        int offset = AllocateSpace(vtable.Length, sizeof(ushort));
        vtable.CopyTo(buffer.Slice(offset));
        _vtables.Add(offset);
        return offset;
    }
}

public sealed class BufferTooSmallException() : Exception("The target buffer is too small for the object.");

public interface IGeneratedSerializer<T>
{
    void Write<TSpanWriter>(TSpanWriter writer, Span<byte> target, T item, SerializationContext context) where TSpanWriter : ISpanWriter;
    int GetMaxSize(T item);
    T ParseLazy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer;
    T ParseProgressive<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer;
    T ParseGreedy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer;
    T ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer;
}

public readonly struct GeneratedSerializerParseArguments(int offset, short depthLimit)
{
    public int Offset { get; } = offset;
    public short DepthLimit { get; } = depthLimit;
}

public interface IFlatBufferDeserializedVector
{
    IInputBuffer InputBuffer { get; }
    int ItemSize { get; }
    int Count { get; }
    int OffsetBase { get; }
    int OffsetOf(int index);
    object ItemAt(int index);
}

/// <summary>
/// The three arguments are neither stored nor exposed here, while FlatSharp's TableFieldContext
/// keeps them as the FullName, SharedString and WriteThrough properties.
/// </summary>
public sealed class TableFieldContext(string fullName, bool sharedString, bool writeThrough);

/// <summary>Reads a vtable: a ushort byte size, a ushort table size, then one ushort offset per field (0 = absent).</summary>
internal static class VTableReader
{
    public static int Locate<TInputBuffer>(TInputBuffer buffer, int tableOffset, out int fieldCount) where TInputBuffer : IInputBuffer
    {
        int vtableOffset = tableOffset - buffer.ReadInt(tableOffset);
        fieldCount = (buffer.ReadUShort(vtableOffset) - 4) / 2;
        return vtableOffset;
    }

    public static ushort Entry<TInputBuffer>(TInputBuffer buffer, int vtableOffset, int fieldCount, int index) where TInputBuffer : IInputBuffer
        => index >= 0 && index < fieldCount ? buffer.ReadUShort(vtableOffset + 4 + (2 * index)) : (ushort)0;
}

public struct VTable4
{
    private ushort _o0, _o1, _o2, _o3;

    public static void Create<TInputBuffer>(TInputBuffer buffer, int offset, out VTable4 item) where TInputBuffer : IInputBuffer
    {
        int vt = VTableReader.Locate(buffer, offset, out int count);
        item = FromEntries(buffer, vt, count, 0);
    }

    /// <summary>The four vtable entries from index first on.</summary>
    internal static VTable4 FromEntries<TInputBuffer>(TInputBuffer buffer, int vtableOffset, int count, int first) where TInputBuffer : IInputBuffer => new()
    {
        _o0 = VTableReader.Entry(buffer, vtableOffset, count, first),
        _o1 = VTableReader.Entry(buffer, vtableOffset, count, first + 1),
        _o2 = VTableReader.Entry(buffer, vtableOffset, count, first + 2),
        _o3 = VTableReader.Entry(buffer, vtableOffset, count, first + 3),
    };

    public readonly int OffsetOf<TInputBuffer>(TInputBuffer buffer, int index) where TInputBuffer : IInputBuffer => index switch
    {
        0 => _o0,
        1 => _o1,
        2 => _o2,
        3 => _o3,
        _ => 0,
    };
}

public struct VTable8
{
    private VTable4 _low;
    private VTable4 _high;

    public static void Create<TInputBuffer>(TInputBuffer buffer, int offset, out VTable8 item) where TInputBuffer : IInputBuffer
    {
        int vt = VTableReader.Locate(buffer, offset, out int count);
        item = default;
        item._low = VTable4.FromEntries(buffer, vt, count, 0);
        item._high = VTable4.FromEntries(buffer, vt, count, 4);
    }

    public readonly int OffsetOf<TInputBuffer>(TInputBuffer buffer, int index) where TInputBuffer : IInputBuffer => index switch
    {
        >= 0 and < 4 => _low.OffsetOf(buffer, index),
        >= 4 and < 8 => _high.OffsetOf(buffer, index - 4),
        _ => 0,
    };
}

public struct VTableGeneric
{
    private int _vtableOffset;
    private int _fieldCount;

    public static void Create<TInputBuffer>(TInputBuffer buffer, int offset, out VTableGeneric item) where TInputBuffer : IInputBuffer
    {
        item = default;
        item._vtableOffset = VTableReader.Locate(buffer, offset, out item._fieldCount);
    }

    public readonly int OffsetOf<TInputBuffer>(TInputBuffer buffer, int index) where TInputBuffer : IInputBuffer
        => VTableReader.Entry(buffer, _vtableOffset, _fieldCount, index);
}

public static class SerializationHelpers
{
    /// <summary>Bytes to add to offset to reach a multiple of alignment (a power of two).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetAlignmentError(int offset, int alignment) => (~offset + 1) & (alignment - 1);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void CombineMask(ref byte source, byte mask) => source |= mask;

    public static void EnsureNonNull<T>(T? item) where T : class
    {
        if (item is null)
        {
            FSThrow.ArgumentNull(nameof(item));
        }
    }

    /// <summary>Worst case for a string: offset, alignment, length prefix, UTF-8 bytes and the terminator.</summary>
    public static int GetMaxSize(string value) => 4 + 3 + 4 + Encoding.UTF8.GetMaxByteCount(value.Length) + 1;
}

public static class InputBufferExtensions
{
    public static int ReadUOffset<TBuffer>(this TBuffer buffer, int offset) where TBuffer : IInputBuffer
    {
        uint uoffset = buffer.ReadUInt(offset);
        if (uoffset < sizeof(uint) || uoffset > int.MaxValue)
        {
            throw new InvalidDataException($"FlatBuffer was in an invalid format: uoffset {uoffset} at {offset}.");
        }

        return (int)uoffset;
    }

    /// <summary>Reads the string that the uoffset at offset points to: a uint byte length, then UTF-8 bytes.</summary>
    public static string ReadString<TBuffer>(this TBuffer buffer, int offset) where TBuffer : IInputBuffer
    {
        offset += buffer.ReadUOffset(offset);
        return buffer.ReadString(offset + sizeof(uint), (int)buffer.ReadUInt(offset));
    }
}

public static class SpanWriterExtensions
{
    public static void WriteUOffset<TSpanWriter>(this TSpanWriter spanWriter, Span<byte> buffer, int offset, int secondOffset) where TSpanWriter : ISpanWriter
    {
        int uoffset = checked(secondOffset - offset);
        spanWriter.WriteUInt(buffer, (uint)uoffset, offset);
    }

    /// <summary>Writes value as a length-prefixed, null-terminated UTF-8 string and stores its uoffset at offset.</summary>
    public static void WriteString<TSpanWriter>(this TSpanWriter spanWriter, Span<byte> span, string value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
    {
        int byteCount = Encoding.UTF8.GetByteCount(value);
        int stringOffset = context.AllocateVector(1, byteCount + 1, 1);
        spanWriter.WriteUOffset(span, offset, stringOffset);
        Encoding.UTF8.GetBytes(value, span.Slice(stringOffset + sizeof(uint), byteCount));
        spanWriter.WriteInt(span, byteCount, stringOffset);
        span[stringOffset + sizeof(uint) + byteCount] = 0;
    }
}

public static class FSThrow
{
    public static void NotMutable() => throw new NotMutableException();

    public static bool NotMutable_DeserializedVector() => throw new NotMutableException("FlatBufferVector does not support this operation.");

    public static T NotMutable_DeserializedVector<T>() => throw new NotMutableException("FlatBufferVector does not support this operation.");

    public static T InvalidOperation_InvalidUnionDiscriminator<T>(byte discriminator)
        => throw new InvalidOperationException($"Unexpected union discriminator value '{discriminator}' for Union {typeof(T).Name}");

    public static void InvalidOperation_UnionIsNotOfType() => throw new InvalidOperationException("The union is not of the requested type.");

    public static void InvalidOperation_AotHelper() => throw new InvalidOperationException("Ahead-of-time helper methods are not for calling.");

    public static void ArgumentNull(string paramName) => throw new ArgumentNullException(paramName);

    public static void InvalidData_UnionOnlyPartiallyPresent(string name)
        => throw new InvalidDataException($"FlatBuffer union '{name}' was only partially present: its discriminator and value must both be set or both be absent.");
}

public sealed class NotMutableException(string message = "This object is read-only.") : Exception(message);

public static class VectorUtilities
{
    public static void CheckIndex(int index, int count)
    {
        if ((uint)index >= (uint)count)
        {
            throw new IndexOutOfRangeException($"Index {index} is outside of a vector of {count} items.");
        }
    }
}

public static class VectorsCommon
{
    public static bool Contains<T>(IList<T> list, T? item) => IndexOf(list, item) >= 0;

    public static int IndexOf<T>(IList<T> list, T? item)
    {
        var comparer = EqualityComparer<T?>.Default;
        for (int i = 0; i < list.Count; i++)
        {
            if (comparer.Equals(list[i], item))
            {
                return i;
            }
        }

        return -1;
    }

    public static void CopyTo<T>(IList<T> list, T[]? array, int arrayIndex)
    {
        ArgumentNullException.ThrowIfNull(array);
        for (int i = 0; i < list.Count; i++)
        {
            array[arrayIndex + i] = list[i];
        }
    }

    public static IEnumerator<T> GetEnumerator<T>(IList<T> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            yield return list[i];
        }
    }
}

public static class VectorCloneHelpers
{
    public delegate T CloneCallback<T>(T item);

    public static IList<T>? Clone<T>(IList<T>? source) where T : struct => source is null ? null : new List<T>(source);

    public static IList<T>? Clone<T>(IList<T>? source, CloneCallback<T> callback)
    {
        if (source is null)
        {
            return null;
        }

        var clone = new List<T>(source.Count);
        foreach (var item in source)
        {
            clone.Add(callback(item));
        }

        return clone;
    }
}

/// <summary>
/// AssertFlatSharpRuntimeVersionMatches below has an empty body, so no compiler version is ever
/// rejected here, whereas FlatSharp.Runtime throws InvalidOperationException when the version
/// passed differs from its own.
/// </summary>
public static class FlatSharpInternal
{
    /// <summary>The generated files come from two compiler versions (7.8.0 and 7.9.0); both are accepted.</summary>
    public static void AssertFlatSharpRuntimeVersionMatches(string compilerVersion)
    {
    }

    public static void AssertSizeOf<T>(int expectedSize) where T : struct
    {
        int size = Unsafe.SizeOf<T>();
        if (size != expectedSize)
        {
            throw new InvalidOperationException($"Flatsharp expected type '{typeof(T).FullName}' to have size {expectedSize}. Unsafe.SizeOf reports size {size}.");
        }
    }
}
