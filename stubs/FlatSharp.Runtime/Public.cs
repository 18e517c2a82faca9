// Stand-in for FlatSharp.Runtime (unserved): the public surface (buffers, serializers, unions) with real little-endian FlatBuffers reads and writes.
using System.Buffers.Binary;
using System.Text;
using FlatSharp.Internal;

namespace FlatSharp;

public enum FlatBufferDeserializationOption
{
    Lazy = 0,
    Progressive = 1,
    Greedy = 2,
    GreedyMutable = 3,
}

public readonly struct FlatBufferDeserializationContext(FlatBufferDeserializationOption deserializationOption)
{
    public FlatBufferDeserializationOption DeserializationOption { get; } = deserializationOption;
}

public interface IFlatBufferDeserializedObject
{
    Type TableOrStructType { get; }
    FlatBufferDeserializationContext DeserializationContext { get; }
    IInputBuffer? InputBuffer { get; }
    bool CanSerializeWithMemoryCopy { get; }
}

public interface IFlatBufferSerializable
{
    ISerializer Serializer { get; }
}

public interface IFlatBufferSerializable<T> where T : class
{
    ISerializer<T> Serializer { get; }
    static abstract ISerializer<T> LazySerializer { get; }
    static abstract ISerializer<T> GreedySerializer { get; }
    static abstract ISerializer<T> GreedyMutableSerializer { get; }
    static abstract ISerializer<T> ProgressiveSerializer { get; }
}

public interface IFlatBufferUnion
{
    byte Discriminator { get; }
}

public interface IFlatBufferUnion<T1, T2> : IFlatBufferUnion
{
    T1 Item1 { get; }
    T2 Item2 { get; }
}

public interface IFlatBufferUnion<T1, T2, T3, T4> : IFlatBufferUnion
{
    T1 Item1 { get; }
    T2 Item2 { get; }
    T3 Item3 { get; }
    T4 Item4 { get; }
}

public interface IFlatBufferUnionVisitor<TReturn, T1, T2>
{
    TReturn Visit(T1 item);
    TReturn Visit(T2 item);
}

public interface IFlatBufferUnionVisitor<TReturn, T1, T2, T3, T4>
{
    TReturn Visit(T1 item);
    TReturn Visit(T2 item);
    TReturn Visit(T3 item);
    TReturn Visit(T4 item);
}

/// <summary>Read access to a serialized buffer. All values are little-endian.</summary>
public interface IInputBuffer
{
    /// <summary>
    /// Every read below is a default method over GetReadOnlySpan, and reads such as ReadShort,
    /// ReadLong and ReadULong are absent, while FlatSharp's IInputBuffer declares those and leaves
    /// each read to the buffer type.
    /// </summary>
    int Length { get; }
    ReadOnlySpan<byte> GetReadOnlySpan();

    byte ReadByte(int offset) => GetReadOnlySpan()[offset];
    sbyte ReadSByte(int offset) => (sbyte)GetReadOnlySpan()[offset];
    ushort ReadUShort(int offset) => BinaryPrimitives.ReadUInt16LittleEndian(GetReadOnlySpan().Slice(offset));
    int ReadInt(int offset) => BinaryPrimitives.ReadInt32LittleEndian(GetReadOnlySpan().Slice(offset));
    uint ReadUInt(int offset) => BinaryPrimitives.ReadUInt32LittleEndian(GetReadOnlySpan().Slice(offset));
    float ReadFloat(int offset) => BinaryPrimitives.ReadSingleLittleEndian(GetReadOnlySpan().Slice(offset));
    double ReadDouble(int offset) => BinaryPrimitives.ReadDoubleLittleEndian(GetReadOnlySpan().Slice(offset));
    string ReadString(int offset, int byteLength) => Encoding.UTF8.GetString(GetReadOnlySpan().Slice(offset, byteLength));

    /// <summary>Reads the unsigned offset stored at offset (relative to offset itself).</summary>
    int ReadUOffset(int offset) => InputBufferExtensions.ReadUOffset(this, offset);
}

public struct ArrayInputBuffer(byte[] buffer) : IInputBuffer
{
    public int Length => buffer.Length;
    public ReadOnlySpan<byte> GetReadOnlySpan() => buffer;
}

public struct ArraySegmentInputBuffer(ArraySegment<byte> buffer) : IInputBuffer
{
    public int Length => buffer.Count;
    public ReadOnlySpan<byte> GetReadOnlySpan() => buffer.AsSpan();
}

public struct MemoryInputBuffer(Memory<byte> buffer) : IInputBuffer
{
    public int Length => buffer.Length;
    public ReadOnlySpan<byte> GetReadOnlySpan() => buffer.Span;
}

public struct ReadOnlyMemoryInputBuffer(ReadOnlyMemory<byte> buffer) : IInputBuffer
{
    public int Length => buffer.Length;
    public ReadOnlySpan<byte> GetReadOnlySpan() => buffer.Span;
}

/// <summary>Writes little-endian values into a span.</summary>
public interface ISpanWriter
{
    void WriteByte(Span<byte> span, byte value, int offset);
    void WriteSByte(Span<byte> span, sbyte value, int offset);
    void WriteUShort(Span<byte> span, ushort value, int offset);
    void WriteInt(Span<byte> span, int value, int offset);
    void WriteUInt(Span<byte> span, uint value, int offset);
    void WriteFloat(Span<byte> span, float value, int offset);
    void WriteDouble(Span<byte> span, double value, int offset);

    /// <summary>Writes at offset the distance from offset to secondOffset.</summary>
    void WriteUOffset(Span<byte> span, int offset, int secondOffset) => SpanWriterExtensions.WriteUOffset(this, span, offset, secondOffset);
}

public struct SpanWriter : ISpanWriter
{
    public void WriteByte(Span<byte> span, byte value, int offset) => span[offset] = value;
    public void WriteSByte(Span<byte> span, sbyte value, int offset) => span[offset] = (byte)value;
    public void WriteUShort(Span<byte> span, ushort value, int offset) => BinaryPrimitives.WriteUInt16LittleEndian(span.Slice(offset), value);
    public void WriteInt(Span<byte> span, int value, int offset) => BinaryPrimitives.WriteInt32LittleEndian(span.Slice(offset), value);
    public void WriteUInt(Span<byte> span, uint value, int offset) => BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(offset), value);
    public void WriteFloat(Span<byte> span, float value, int offset) => BinaryPrimitives.WriteSingleLittleEndian(span.Slice(offset), value);
    public void WriteDouble(Span<byte> span, double value, int offset) => BinaryPrimitives.WriteDoubleLittleEndian(span.Slice(offset), value);
}

public interface ISerializer
{
    FlatBufferDeserializationOption DeserializationOption { get; }
    int GetMaxSize(object item);
    int Write<TSpanWriter>(TSpanWriter writer, Span<byte> destination, object item) where TSpanWriter : ISpanWriter;
    object Parse<TInputBuffer>(TInputBuffer buffer, FlatBufferDeserializationOption? option = null) where TInputBuffer : IInputBuffer;
}

public interface ISerializer<T> : ISerializer where T : class
{
    int GetMaxSize(T item);
    int Write<TSpanWriter>(TSpanWriter writer, Span<byte> destination, T item) where TSpanWriter : ISpanWriter;
    new T Parse<TInputBuffer>(TInputBuffer buffer, FlatBufferDeserializationOption? option = null) where TInputBuffer : IInputBuffer;
    ISerializer<T> WithSettings(FlatBufferDeserializationOption option);
}

public static class ISerializerExtensions
{
    public static ISerializer<T> AsISerializer<T>(this IGeneratedSerializer<T> serializer, FlatBufferDeserializationOption option) where T : class
        => new GeneratedSerializerWrapper<T>(serializer, option);

    public static int Write<T>(this ISerializer<T> serializer, byte[] destination, T item) where T : class
        => serializer.Write(default(SpanWriter), destination, item);

    public static int Write<T>(this ISerializer<T> serializer, Span<byte> destination, T item) where T : class
        => serializer.Write(default(SpanWriter), destination, item);

    public static T Parse<T>(this ISerializer<T> serializer, byte[] data, FlatBufferDeserializationOption? option = null) where T : class
        => serializer.Parse(new ArrayInputBuffer(data), option);

    public static T Parse<T>(this ISerializer<T> serializer, ReadOnlyMemory<byte> data, FlatBufferDeserializationOption? option = null) where T : class
        => serializer.Parse(new ReadOnlyMemoryInputBuffer(data), option);

    /// <summary>Serializes item into a new array of exactly the written size.</summary>
    public static byte[] Serialize<T>(this ISerializer<T> serializer, T item) where T : class
    {
        var buffer = new byte[serializer.GetMaxSize(item)];
        return buffer.AsSpan(0, serializer.Write(buffer, item)).ToArray();
    }
}

/// <summary>Wraps a generated serializer: allocates the context, checks sizes and picks the parse mode.</summary>
internal sealed class GeneratedSerializerWrapper<T>(IGeneratedSerializer<T> inner, FlatBufferDeserializationOption option) : ISerializer<T> where T : class
{
    private const short DefaultDepthLimit = 1000;

    public FlatBufferDeserializationOption DeserializationOption => option;

    public int GetMaxSize(T item)
    {
        SerializationHelpers.EnsureNonNull(item);
        // Room for the root offset's alignment and the longest possible padding.
        return inner.GetMaxSize(item) + 8;
    }

    public int Write<TSpanWriter>(TSpanWriter writer, Span<byte> destination, T item) where TSpanWriter : ISpanWriter
    {
        SerializationHelpers.EnsureNonNull(item);
        var context = new SerializationContext(destination.Length);
        inner.Write(writer, destination, item, context);
        return context.Offset;
    }

    public T Parse<TInputBuffer>(TInputBuffer buffer, FlatBufferDeserializationOption? parseOption = null) where TInputBuffer : IInputBuffer
    {
        if (buffer.Length < 8)
        {
            throw new InvalidDataException("Buffer is too small to be valid!");
        }

        var args = new GeneratedSerializerParseArguments(0, DefaultDepthLimit);
        return (parseOption ?? option) switch
        {
            FlatBufferDeserializationOption.Lazy => inner.ParseLazy(buffer, in args),
            FlatBufferDeserializationOption.Progressive => inner.ParseProgressive(buffer, in args),
            FlatBufferDeserializationOption.Greedy => inner.ParseGreedy(buffer, in args),
            _ => inner.ParseGreedyMutable(buffer, in args),
        };
    }

    public ISerializer<T> WithSettings(FlatBufferDeserializationOption newOption) => new GeneratedSerializerWrapper<T>(inner, newOption);

    int ISerializer.GetMaxSize(object item) => GetMaxSize((T)item);
    int ISerializer.Write<TSpanWriter>(TSpanWriter writer, Span<byte> destination, object item) => Write(writer, destination, (T)item);
    object ISerializer.Parse<TInputBuffer>(TInputBuffer buffer, FlatBufferDeserializationOption? parseOption) => Parse(buffer, parseOption);
}
