/*
 * Reads and writes FlatBuffers vectors of double, and single uint scalars, through a span writer
 * and an input buffer. Serialize writes a length-prefixed vector: a relative offset goes into the
 * caller's slot, then the item count, then each 8-byte item. The four Parse_ methods follow that
 * relative offset and wrap the vector in one of four IList<double> views that differ in when items
 * are read. Lazy reads the buffer on every access, Progressive caches 32-item rows on first touch,
 * and Greedy and GreedyMutable copy every item into a List<double> up front. Only GreedyMutable
 * accepts changes; the other three views throw on mutation.
 */
namespace FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC
{
    using System;
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Attributes;
    using global::System.Text;
    using global::FlatSharp.Internal;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics;
    /// <summary>
    /// Entry points for a double vector: a size bound for buffer planning, one writer, and four
    /// parsers, one per deserialization mode.
    /// </summary>
    internal static class Helpers
    {
    /// <summary>
    /// Gives an upper bound that grows by 8 bytes per item on top of a fixed 14. For example, three
    /// items give 14 + 24 = 38 bytes.
    /// </summary>
    internal static int GetMaxSize(IList<double> value)
    {
        return 14 + 8 * value.Count;
    }
    /// <summary>
    /// Writes the vector into space reserved through the context, then links it from the field slot
    /// at offset. Items are passed one at a time to the double Serialize helper in the
    /// N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19 namespace.
    /// </summary>
    internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, IList<double> value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
    {
    int itemCount = value.Count;
    // Reserves room for itemCount items of 8 bytes each. The returned position is where the count
    // prefix goes, and the items follow it.
    var vectorOffset = context.AllocateVector(8, itemCount, 8);
    // Stores at the caller's slot a relative offset to the vector start, so readers can find it by
    // adding the stored value to the slot position.
    spanWriter.WriteUOffset(span, offset, vectorOffset);
    spanWriter.WriteInt(span, itemCount, vectorOffset);
    // Moves past the 4-byte count so the first item lands right after it. For example, a vector
    // starting at 200 gets its count at 200 and its items at 204, 212, 220 and so on.
    vectorOffset += 4;
    // The double[] and List<double> branches index the concrete type directly. Every branch makes
    // the same calls in the same order, so the bytes written do not depend on which branch runs.
    if (value is double[] typedArray)
    {
    for (int i = 0; i < typedArray.Length; i++)
    {
    var item = typedArray[i];
    FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset);

    vectorOffset += 8;
    }
    }
    else if (value is List<double> list)
    {
    for (int i = 0; i < list.Count; i++)
    {
    var item = list[i];
    FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset);

    vectorOffset += 8;
    }
    }
    else
    {
    // Fallback for any other IList<double>; it loops over the count read at entry rather than
    // re-reading value.Count.
    for (int i = 0; i < itemCount; i++)
    {
    var item = value[i];
    FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset);

    vectorOffset += 8;
    }
    }
    }
    /// <summary>
    /// Parse_Lazy and the three parsers below share one shape. The slot at offset holds a relative
    /// offset, and adding it gives the vector start. For example, a slot at 100 holding 20 puts the
    /// count at 120 and the first item at 124.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<double> Parse_Lazy<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
        where TInputBuffer : IInputBuffer
    {
        return new GeneratedVector_0c648317356522358bacc4755d3982c1_Lazy<TInputBuffer>(
            buffer,
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<double> Parse_Progressive<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
        where TInputBuffer : IInputBuffer
    {
        return new GeneratedVector_0c648317356522358bacc4755d3982c1_Progressive<TInputBuffer>(
            buffer,
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<double> Parse_Greedy<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
        where TInputBuffer : IInputBuffer
    {
        return new GeneratedVector_0c648317356522358bacc4755d3982c1_Greedy<TInputBuffer>(
            buffer,
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<double> Parse_GreedyMutable<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
        where TInputBuffer : IInputBuffer
    {
        return new GeneratedVector_0c648317356522358bacc4755d3982c1_GreedyMutable<TInputBuffer>(
            buffer,
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }
    /// <summary>
    /// View that keeps only the buffer and positions, so every item read goes back to the buffer.
    /// Nothing is cached, and no write is ever accepted.
    /// </summary>
    [DebuggerDisplay("Lazy [ Double ], Count = {Count}")]
    internal sealed class GeneratedVector_0c648317356522358bacc4755d3982c1_Lazy<TInputBuffer> : 
        IList<double>,
        IReadOnlyList<double>,
        IFlatBufferDeserializedVector
        where TInputBuffer : IInputBuffer
    {
        private readonly int offset;
        private readonly int count;
        private readonly TInputBuffer buffer;
        private readonly TableFieldContext fieldContext;
        private readonly short remainingDepth;
        /// <summary>
        /// Reads the count prefix and records where items begin, 4 bytes further on. The items
        /// themselves are not touched here.
        /// </summary>
        public GeneratedVector_0c648317356522358bacc4755d3982c1_Lazy(
            TInputBuffer memory,
            int offset,
            short remainingDepth,
            TableFieldContext fieldContext)
        {
            this.count = (int)memory.ReadUInt(offset);
            this.offset = offset + 4;
            this.buffer = memory;
            this.fieldContext = fieldContext;
            this.remainingDepth = remainingDepth;
        }
        public double this[int index]
        {
            get => this.SafeParseItem(index);
            // The index is checked before the write attempt, so an out-of-range index fails with
            // an index error, while any in-range index reaches the not-mutable throw.
            set
            {
                VectorUtilities.CheckIndex(index, this.count);
                this.UnsafeWriteThrough(index, value);
            }
        }
        public int Count => this.count;
        public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Lazy;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double SafeParseItem(int index)
        {
            VectorUtilities.CheckIndex(index, this.count);
            return this.UnsafeParseItem(index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double UnsafeParseItem(int index)
        {
            // The shift by 3 multiplies by the 8-byte item size. Index 5 reads from this.offset +
            // 40.
            var offset = this.offset + (index << 3);
            return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(this.buffer, offset, this.remainingDepth);
        }
        /// <summary>
        /// Always throws, so the indexer setter can never change the buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void UnsafeWriteThrough(int index, double value)
        {
            FSThrow.NotMutable_DeserializedVector();
        }
        public bool Contains(double item) => VectorsCommon.Contains(this, item);
        public int IndexOf(double item) => VectorsCommon.IndexOf(this, item);
        public void CopyTo(double[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
        /// <summary>
        /// Yields items one-at-a-time via an IEnumerator.
        /// </summary>
        public IEnumerator<double> GetEnumerator() => VectorsCommon.GetEnumerator(this);
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
        public bool IsReadOnly => true;
        public void Add(double item) => FSThrow.NotMutable_DeserializedVector();
        public void Clear() => FSThrow.NotMutable_DeserializedVector();
        public void Insert(int index, double item) => FSThrow.NotMutable_DeserializedVector();
        public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
        public bool Remove(double item) => FSThrow.NotMutable_DeserializedVector();
        /// <summary>
        /// These explicit members expose the raw layout. OffsetBase points past the count prefix,
        /// so OffsetOf(i) is the absolute position of item i.
        /// </summary>
        IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;
        int IFlatBufferDeserializedVector.ItemSize => 8;
        int IFlatBufferDeserializedVector.OffsetBase => this.offset;
        object IFlatBufferDeserializedVector.ItemAt(int index) => this.SafeParseItem(index);
        int IFlatBufferDeserializedVector.OffsetOf(int index)
        {
            VectorUtilities.CheckIndex(index, this.Count);
            return this.offset + (index * 8);
        }
    }
    /// <summary>
    /// View that parses items in rows of 32 on first access and then serves later reads from the
    /// cached row. The items array holds one slot per row, and each slot stays null until that row
    /// is needed.
    /// </summary>
    [DebuggerDisplay("Progressive [ Double ], Count = {Count}")]
    internal sealed class GeneratedVector_0c648317356522358bacc4755d3982c1_Progressive<TInputBuffer> : 
        IList<double>,
        IReadOnlyList<double>,
        IFlatBufferDeserializedVector
        where TInputBuffer : IInputBuffer
    {
        private const uint ChunkSize = 32;
        private readonly int offset;
        private readonly int count;
        private readonly TInputBuffer buffer;
        private readonly TableFieldContext fieldContext;
        private readonly short remainingDepth;
        private readonly double[][] items;
        public GeneratedVector_0c648317356522358bacc4755d3982c1_Progressive(
            TInputBuffer memory,
            int offset,
            short remainingDepth,
            TableFieldContext fieldContext)
        {
            var count = (int)memory.ReadUInt(offset);
            this.count = count;
            this.offset = offset + 4;
            this.buffer = memory;
            this.fieldContext = fieldContext;
            this.remainingDepth = remainingDepth;
            // Gives count / 32 + 1 row slots. For example, a count of 75 gives 3 rows covering
            // indexes 0 to 95, and a count of 0 still gives one slot.
            var rows = (int)(count / ChunkSize) + 1;
            this.items = new double[rows][];
        }
        public double this[int index]
        {
            get => this.ProgressiveGet(index);
            set => this.ProgressiveSet(index, value);
        }
        public int Count => this.count;
        public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Progressive;
        /// <summary>
        /// Splits an index into row and column. Index 70 becomes row 2, column 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
        {
            rowIndex = index / ChunkSize;
            colIndex = index % ChunkSize;
        }
        /// <summary>
        /// Fast path returns the cached row. The parse happens in CreateRow only when the slot is
        /// still null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double[] GetOrCreateRow(double[][] items, uint rowIndex)
        {
            return items[rowIndex] ?? this.CreateRow(items, rowIndex);
        }
        /// <summary>
        /// The row is stored in items before it is filled. With count 75 and row 2, startIndex is
        /// 64 and remainingItems is 11, so only 11 values are parsed, starting at this.offset +
        /// 512. The unused tail stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] CreateRow(double[][] items, uint rowIndex)
        {
            // Create the row.
            var newRow = new double[ChunkSize];
            items[rowIndex] = newRow;
            // Update the row with values.
            var startIndex = (int)rowIndex * 32;
            int numItems = (int)ChunkSize;
            var remainingItems = this.count - startIndex;
            if (remainingItems < ChunkSize)
            {
                // Partial last row.
                numItems = remainingItems;
            }
            var offset = this.offset + (startIndex * 8);
            for (int i = 0; i < numItems; i++)
            {
                newRow[i] = this.UnsafeParseFromOffset(offset);
                offset += 8;
            }
            return newRow;
        }
        /// <summary>
        /// Checks the index against the stored count first, so the row lookup never sees an index
        /// past the vector's end.
        /// </summary>
        private double ProgressiveGet(int index)
        {
            VectorUtilities.CheckIndex(index, this.count);
            GetAddress(
                (uint)index, 
                out uint rowIndex, 
                out uint colIndex);
            var items = this.items;
            var row = this.GetOrCreateRow(items, rowIndex);
            return row[colIndex];
        }
        private void ProgressiveSet(int index, double value)
        {
            this.InlineProgressiveSet(index, value);
        }
        /// <summary>
        /// Updates the cached row before calling UnsafeWriteThrough, which always throws. The
        /// caller therefore gets the not-mutable exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void InlineProgressiveSet(int index, double value)
        {
            VectorUtilities.CheckIndex(index, this.count);
            GetAddress(
                (uint)index,
                out uint rowIndex,
                out uint colIndex);
            var items = this.items;
            var row = this.GetOrCreateRow(items, rowIndex);
            row[colIndex] = value;
            this.UnsafeWriteThrough(index, value);
        }
        /// <summary>
        /// Single-item read at index * 8, which bypasses the row cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double UnsafeParseItem(int index)
        {
            var offset = this.offset + (index << 3);
            return this.UnsafeParseFromOffset(offset);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double UnsafeParseFromOffset(int offset)
        {
            return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(this.buffer, offset, this.remainingDepth);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void UnsafeWriteThrough(int index, double value)
        {
            FSThrow.NotMutable_DeserializedVector();
        }
        public bool Contains(double item) => VectorsCommon.Contains(this, item);
        public int IndexOf(double item) => VectorsCommon.IndexOf(this, item);
        public void CopyTo(double[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
        /// <summary>
        /// Yields items one-at-a-time via an IEnumerator.
        /// </summary>
        public IEnumerator<double> GetEnumerator() => VectorsCommon.GetEnumerator(this);
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
        public bool IsReadOnly => true;
        public void Add(double item) => FSThrow.NotMutable_DeserializedVector();
        public void Clear() => FSThrow.NotMutable_DeserializedVector();
        public void Insert(int index, double item) => FSThrow.NotMutable_DeserializedVector();
        public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
        public bool Remove(double item) => FSThrow.NotMutable_DeserializedVector();
        IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;
        int IFlatBufferDeserializedVector.ItemSize => 8;
        int IFlatBufferDeserializedVector.OffsetBase => this.offset;
        /// <summary>
        /// Goes through the row cache, so boxed reads through the interface fill rows just as
        /// indexer reads do.
        /// </summary>
        object IFlatBufferDeserializedVector.ItemAt(int index) => this.ProgressiveGet(index);
        int IFlatBufferDeserializedVector.OffsetOf(int index)
        {
            VectorUtilities.CheckIndex(index, this.Count);
            return this.offset + (index * 8);
        }
    }
    /// <summary>
    /// View that copies every item into a List&lt;double&gt; in the constructor. After that, the
    /// buffer is no longer read, and it is not kept.
    /// </summary>
    [DebuggerDisplay("Greedy [ Double ], Count = {Count}")]
    internal sealed class GeneratedVector_0c648317356522358bacc4755d3982c1_Greedy<TInputBuffer> : 
        IList<double>,
        IReadOnlyList<double>
        where TInputBuffer : IInputBuffer
    {
        private readonly List<double> list;
        public GeneratedVector_0c648317356522358bacc4755d3982c1_Greedy(
            TInputBuffer buffer,
            int offset,
            short remainingDepth,
            TableFieldContext fieldContext)
        {
            // Reads the count, then walks forward 8 bytes per item. The list is sized to the count
            // up front.
            var count = (int)buffer.ReadUInt(offset);
            offset += 4;
            var list = new List<double>(count);
            this.list = list;
            for (int i = 0; i < count; i++)
            {
                var value = FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
                list.Add(value);
                offset += 8;
            }
        }
        public double this[int index]
        {
            get => this.GetItem(index);
            set => this.SetItem(index, value);
        }
        public int Count => this.list.Count;
        public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Greedy;
        /// <summary>
        /// Relies on List&lt;double&gt;'s own index check, so out-of-range indexes throw from the
        /// list.
        /// </summary>
        private double GetItem(int index)
        {
            return this.list[index];
        }
        /// <summary>
        /// Always throws; this view is read-only even though it holds its own copy of the data.
        /// </summary>
        private void SetItem(int index, double value)
        {
            FSThrow.NotMutable_DeserializedVector();
        }
        public bool Contains(double item) => VectorsCommon.Contains(this, item);
        public int IndexOf(double item) => VectorsCommon.IndexOf(this, item);
        public void CopyTo(double[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
        /// <summary>
        /// Yields items one-at-a-time via an IEnumerator.
        /// </summary>
        public IEnumerator<double> GetEnumerator() => VectorsCommon.GetEnumerator(this);
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
        public bool IsReadOnly => true;
        public void Add(double item) => FSThrow.NotMutable_DeserializedVector();
        public void Clear() => FSThrow.NotMutable_DeserializedVector();
        public void Insert(int index, double item) => FSThrow.NotMutable_DeserializedVector();
        public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
        public bool Remove(double item) => FSThrow.NotMutable_DeserializedVector();
    }
    /// <summary>
    /// Copy-on-read view like Greedy, but it forwards every IList mutation to the inner list.
    /// Changes affect only that list and never the input buffer, which is not stored.
    /// </summary>
    [DebuggerDisplay("GreedyMutable [ Double ], Count = {Count}")]
    internal sealed class GeneratedVector_0c648317356522358bacc4755d3982c1_GreedyMutable<TInputBuffer> : 
        IList<double>,
        IReadOnlyList<double>
        where TInputBuffer : IInputBuffer
    {
        private readonly TableFieldContext fieldContext;
        private readonly List<double> list;
        public GeneratedVector_0c648317356522358bacc4755d3982c1_GreedyMutable(
            TInputBuffer buffer,
            int offset,
            short remainingDepth,
            TableFieldContext fieldContext)
        {
            // Same parse loop as Greedy. Here the list starts with default capacity, so it can
            // grow freely through Add and Insert later.
            var count = (int)buffer.ReadUInt(offset);
            offset += 4;
            this.fieldContext = fieldContext;
            var list = new List<double>(); 
            this.list = list;
            for (int i = 0; i < count; i++)
            {
                var value = FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
                list.Add(value);
                offset += 8;
            }
        }
        public double this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => this.GetItem(index);
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set => this.SetItem(index, value);
        }
        /// <summary>
        /// Follows the live list, so Add, Insert, Remove and Clear change the count reported here.
        /// </summary>
        public int Count => this.list.Count;
        public bool IsReadOnly => false;
        public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.GreedyMutable;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private double GetItem(int index)
        {
            return this.list[index];
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SetItem(int index, double value)
        {
            this.list[index] = value;
        }
        public void Add(double item) => this.list.Add(item);
        public void Clear() => this.list.Clear();
        public void Insert(int index, double item) => this.list.Insert(index, item);
        public void RemoveAt(int index) => this.list.RemoveAt(index);
        public bool Remove(double item) => this.list.Remove(item);
        /// <summary>
        /// These go through this view's indexer and count, so they see any edits made through the
        /// mutation methods.
        /// </summary>
        public bool Contains(double item) => VectorsCommon.Contains(this, item);
        public int IndexOf(double item) => VectorsCommon.IndexOf(this, item);
        public void CopyTo(double[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
        /// <summary>
        /// Yields items one-at-a-time via an IEnumerator.
        /// </summary>
        public IEnumerator<double> GetEnumerator() => VectorsCommon.GetEnumerator(this);
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
    }
    }
}
namespace FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291
{
    using System;
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Attributes;
    using global::System.Text;
    using global::FlatSharp.Internal;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics;
    /// <summary>
    /// Scalar uint helpers: a constant size bound, a single 4-byte write, and a single 4-byte read
    /// at an absolute offset.
    /// </summary>
    internal static class Helpers
    {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static int GetMaxSize(uint value)
    {
        // Returns the same bound of 7 for every value, because the size of a uint does not depend
        // on its value.
        return 7;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, uint value, int offset) where TSpanWriter : ISpanWriter
    {
        spanWriter.WriteUInt(span, value, offset);
    }
    /// <summary>
    /// Reads at offset directly, with no relative-offset hop. remainingDepth is accepted but not
    /// used, since a scalar has no nested content.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static uint Parse<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth)
        where TInputBuffer : IInputBuffer
    {
        return buffer.ReadUInt(offset);
    }
    }
}
