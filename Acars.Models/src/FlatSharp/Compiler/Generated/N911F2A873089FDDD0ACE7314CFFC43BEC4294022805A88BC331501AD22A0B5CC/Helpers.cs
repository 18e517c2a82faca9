/*
 * Writes and reads a FlatBuffers vector of Helipad tables, laid out as a 4-byte element count
 * followed by one 4-byte slot per element. GetMaxSize gives a byte bound for the whole vector, and
 * Serialize then reserves the vector through the SerializationContext and hands each element's
 * slot to the per-item Helipad helpers. Each Parse_ entry point follows the offset stored at a
 * field slot to the vector's start and wraps it in a list suited to one deserialization option.
 * Lazy parses an element on every read, Progressive parses once and caches in 32-slot rows, Greedy
 * parses everything up front into a read-only list, and GreedyMutable parses up front into a list
 * that can be edited; the first three throw on any write.
 */
namespace FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC
{
    using Acars.Models.SimClient.Messages;
    using FlatSharp;
    using FlatSharp.Internal;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Helpers for serializing / parsing type: vector-helipad.
    /// Vector of: Helipad
    /// </summary>
    internal static class Helpers
    {
        #region GetMaxSize
        /// <summary>
        /// Gets the max size.
        /// </summary>
        internal static int GetMaxSize(IList<Acars.Models.SimClient.Messages.Helipad> value)
        {
            // The count is taken once and used only by the general IList branch; the array and
            // List branches loop on their own Length and Count.
            int inputLength = value.Count;
            // A fixed 14 bytes is added once, whatever the element count, so an empty list yields
            // 14 and three elements yield 14 plus the three per-element bounds.
            int accum = 14;
            // Arrays and List<T> are tested first so their indexers are called directly. All three
            // branches compute the same sum, so a new branch must keep the same per-element steps.
            if (value is Acars.Models.SimClient.Messages.Helipad[] items)
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    var item = items[i];
                    // Each element goes through EnsureNonNull before its size is counted, the same
                    // check Serialize makes on every element.
                    SerializationHelpers.EnsureNonNull(item);
                    // The per-element bound comes from the Helipad table helpers. For example,
                    // elements bounded at 40, 52 and 40 bytes give 14 + 132 = 146.
                    accum += FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.GetMaxSize(item);
                }
            }
            else if (value is List<Acars.Models.SimClient.Messages.Helipad> itemList)
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    var item = itemList[i];
                    SerializationHelpers.EnsureNonNull(item);
                    accum += FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.GetMaxSize(item);
                }
            }
            else
            {
                // Any other IList is read through its indexer for positions 0 to inputLength - 1.
                for (int i = 0; i < inputLength; ++i)
                {
                    var item = value[i];
                    SerializationHelpers.EnsureNonNull(item);
                    accum += FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.GetMaxSize(item);
                }
            }

            // The result is an upper bound that callers use to size the output span before
            // Serialize runs.
            return accum;
        }
        #endregion

        #region Serialize
        /// <summary>
        /// Serializes the item.
        /// </summary>
        internal static void Serialize<TSpanWriter>(
             TSpanWriter spanWriter,
             Span<byte> span,
             IList<Acars.Models.SimClient.Messages.Helipad> value,
             int offset,
             SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // This count is the one written as the length prefix, and the general branch loops on
            // it.
            int count = value.Count;

            // Space is reserved for count 4-byte slots with 4-byte alignment. The returned
            // position is the start of the vector, where the length prefix goes, despite the
            // variable's name.
            int currentVTableOffset = context.AllocateVector(4, count, 4 /* alignment */);
            // The field slot at offset is made to point at the newly reserved vector, so a reader
            // starting from that slot reaches the length prefix.
            spanWriter.WriteUOffset(span, offset, currentVTableOffset);

            // Write length.
            spanWriter.WriteInt(span, count, currentVTableOffset);
            // The cursor steps past the length prefix. If the vector starts at 100, the count sits
            // at 100 and the element slots at 104, 108, 112 and so on.
            currentVTableOffset += 4;

            // The three loops differ only in how they index the input. Each one advances the
            // cursor by exactly one 4-byte slot per element, so slot i is at start + 4 + 4 * i.
            if (value is Acars.Models.SimClient.Messages.Helipad[] array)
            {
                for (int i = 0; i < array.Length; ++i, currentVTableOffset += 4)
                {
                    Acars.Models.SimClient.Messages.Helipad item = array[i];
                    SerializationHelpers.EnsureNonNull(item);
                    // The Helipad helper receives the slot position, as this method received its
                    // own offset, and fills that slot for the element.
                    FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Serialize(spanWriter, span, item, currentVTableOffset, context);
                }
            }
            else if (value is List<Acars.Models.SimClient.Messages.Helipad> list)
            {
                for (int i = 0; i < list.Count; ++i, currentVTableOffset += 4)
                {
                    Acars.Models.SimClient.Messages.Helipad item = list[i];
                    SerializationHelpers.EnsureNonNull(item);
                    FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Serialize(spanWriter, span, item, currentVTableOffset, context);
                }
            }
            else
            {
                // The general branch loops on the count captured before allocation, so the number
                // of slots written matches the length prefix.
                for (int i = 0; i < count; ++i, currentVTableOffset += 4)
                {
                    Acars.Models.SimClient.Messages.Helipad item = value[i];
                    SerializationHelpers.EnsureNonNull(item);
                    FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Serialize(spanWriter, span, item, currentVTableOffset, context);
                }
            }
        }
        #endregion

        #region Parses
        #region Lazy
        /// <summary>
        /// Parses the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static IList<Acars.Models.SimClient.Messages.Helipad> Parse_Lazy<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // The offset is a field slot, and the value stored there is relative to that slot. A
            // slot at 20 holding 40 gives a vector start of 60, where the length prefix is read.
            return new GeneratedVector_47a413913929a8f453c6c45509824cb5_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        #region Lazy Vector
        /// <summary>
        /// Keeps only the buffer, the element count and the first slot position. Each indexer read
        /// calls the Helipad lazy parser again, and nothing is cached between reads.
        /// </summary>
        [DebuggerDisplay("Lazy [ Helipad ], Count = {Count}")]
        internal sealed class GeneratedVector_47a413913929a8f453c6c45509824cb5_Lazy<TInputBuffer> : IList<Acars.Models.SimClient.Messages.Helipad>, IReadOnlyList<Acars.Models.SimClient.Messages.Helipad>, IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// This is the position of the first element slot, already past the 4-byte length
            /// prefix.
            /// </summary>
            private readonly int offset;
            private readonly int count;
            private readonly TInputBuffer buffer;
            private readonly TableFieldContext fieldContext;
            /// <summary>
            /// This depth is passed unchanged to every element parse.
            /// </summary>
            private readonly short remainingDepth;

            public GeneratedVector_47a413913929a8f453c6c45509824cb5_Lazy(TInputBuffer memory, int offset, short remainingDepth, TableFieldContext fieldContext)
            {
                // The length prefix is read once at construction, and Count returns it without
                // reading the buffer again.
                this.count = (int)memory.ReadUInt(offset);
                // From here on, offsets are relative to the first slot, not to the length prefix.
                this.offset = offset + 4; // 4 bytes for length
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
            }

            /// <summary>
            /// Accesses the item at the provided index with bounds checking.
            /// </summary>
            public Acars.Models.SimClient.Messages.Helipad this[int index]
            {
                // Reads are bounds-checked against the stored count before any slot is read.
                get => this.SafeParseItem(index);
                set
                {
                    // The index is checked before the write is attempted, so an out-of-range index
                    // fails on the range check and an in-range one fails as not mutable.
                    VectorUtilities.CheckIndex(index, count);
                    this.UnsafeWriteThrough(index, value);
                }
            }

            /// <summary>
            /// Gets the count of items in this list
            /// </summary>
            public int Count => this.count;

            /// <summary>
            /// Gets the deserialization option used to read the vector.
            /// </summary>
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Lazy;

            #region Parsers

            /// <summary>
            /// SafeParseItem is the checked path used by the indexer and by ItemAt.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Lazy<TInputBuffer> SafeParseItem(int index)
            {
                // After this check, UnsafeParseItem can assume 0 <= index < count.
                VectorUtilities.CheckIndex(index, count);

                return this.UnsafeParseItem(index);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Lazy<TInputBuffer> UnsafeParseItem(int index)
            {
                // Each slot is 4 bytes, so the slot lies at offset + index * 4. With the first
                // slot at 64, index 3 is read at 76, and the Helipad parser follows the offset
                // stored there.
                int pos = this.offset + (index << 2);
                return FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Parse_Lazy<TInputBuffer>(this.buffer, pos, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, Acars.Models.SimClient.Messages.Helipad value)
            {
                // Lazy vectors cannot be written, so every write path ends here with a not-mutable
                // throw.
                FSThrow.NotMutable_DeserializedVector();
            }

            #endregion

            #region IList methods
            /// <summary>
            /// Contains, IndexOf, CopyTo and enumeration go through VectorsCommon over this list,
            /// so each element they visit is parsed again.
            /// </summary>
            public bool Contains(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.Contains(this, item);
            public int IndexOf(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.IndexOf(this, item);
            public void CopyTo(Acars.Models.SimClient.Messages.Helipad[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
            public IEnumerator<Acars.Models.SimClient.Messages.Helipad> GetEnumerator() => VectorsCommon.GetEnumerator(this);
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
            /// <summary>
            /// IsReadOnly is true, and every method that would change the length throws.
            /// </summary>
            public bool IsReadOnly => true;
            public void Add(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void Clear() => FSThrow.NotMutable_DeserializedVector();
            public void Insert(int index, Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
            public bool Remove(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            #endregion

            #region IFlatBufferDeserializedVector
            /// <summary>
            /// These members expose the raw layout: the buffer, a 4-byte item size and the first
            /// slot position.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;
            int IFlatBufferDeserializedVector.ItemSize => 4;
            int IFlatBufferDeserializedVector.OffsetBase => this.offset;
            /// <summary>
            /// ItemAt goes through the same bounds-checked parse as the indexer.
            /// </summary>
            object IFlatBufferDeserializedVector.ItemAt(int index) => this.SafeParseItem(index);
            int IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                // OffsetOf checks the index but parses nothing. It returns the slot position, for
                // example first slot 64 and index 2 give 72.
                VectorUtilities.CheckIndex(index, this.Count);
                return this.offset + (index << 2);
            }
            #endregion
        }
        #endregion
        #endregion

        #region Progressive
        /// <summary>
        /// Parses the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static IList<Acars.Models.SimClient.Messages.Helipad> Parse_Progressive<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // This resolves the vector start from the field slot in the same way as Parse_Lazy.
            return new GeneratedVector_47a413913929a8f453c6c45509824cb5_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        #region Progressive Vector
        /// <summary>
        /// Parses an element on its first read and stores the result, so later reads of that index
        /// return the same object. Storage is a jagged array of 32-entry rows that are created only
        /// when an index in that row is first read.
        /// </summary>
        [DebuggerDisplay("Progressive [ Helipad ], Count = {Count}")]
        internal sealed class GeneratedVector_47a413913929a8f453c6c45509824cb5_Progressive<TInputBuffer> : IList<Acars.Models.SimClient.Messages.Helipad>, IReadOnlyList<Acars.Models.SimClient.Messages.Helipad>, IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Rows hold 32 entries, and CreateRow's array length must stay equal to this value.
            /// </summary>
            private const uint ChunkSize = 32;
            private readonly int offset;
            private readonly int count;
            private readonly TInputBuffer buffer;
            private readonly TableFieldContext fieldContext;
            private readonly short remainingDepth;
            /// <summary>
            /// A null row means no index in that row has been read yet, and a null entry means that
            /// element has not been parsed yet.
            /// </summary>
            private readonly FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[][] items;

            public GeneratedVector_47a413913929a8f453c6c45509824cb5_Progressive(TInputBuffer memory, int offset, short remainingDepth, TableFieldContext fieldContext)
            {
                int count = (int)memory.ReadUInt(offset);
                this.count = count;
                this.offset = offset + 4; // 4 bytes for length
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
                // One row more than count / 32 is allocated. Count 31 gives 1 row, count 64 gives
                // 3 rows (the last is never used), and count 0 still gives 1.
                int rowCount = (int)((count / ChunkSize) + 1);
                this.items = new FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[rowCount][];
            }

            /// <summary>
            /// Accesses the item at the provided index with bounds checking.
            /// </summary>
            public Acars.Models.SimClient.Messages.Helipad this[int index]
            {
                get => this.ProgressiveGet(index);
                set => this.ProgressiveSet(index, value);
            }

            /// <summary>
            /// Gets the count of items in this list
            /// </summary>
            public int Count => this.count;

            /// <summary>
            /// Gets the deserialization option used to read the vector.
            /// </summary>
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Progressive;

            #region Parsers
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
            {
                // Index 70 maps to row 2, column 6.
                rowIndex = index / ChunkSize;
                colIndex = index % ChunkSize;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[] GetOrCreateRow(
                FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[][] items,
                uint rowIndex)
            {
                // The common case returns an existing row, and only the first read in a row takes
                // the CreateRow path.
                return items[rowIndex] ?? CreateRow(items, rowIndex);
            }

            /// <summary>
            /// NoInlining keeps the allocation path out of the inlined GetOrCreateRow.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[] CreateRow(
                FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[][] items,
                uint rowIndex)
            {
                // The row length is fixed at 32 to match ChunkSize, so every column from
                // GetAddress fits.
                var newRow = new FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>[32];
                // The new row is stored in the shared array, so later reads in the same row reuse
                // it.
                items[rowIndex] = newRow;
                return newRow;
            }

            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer> ProgressiveGet(int index)
            {
                // The index is checked while still an int, so a negative index is rejected before
                // the cast to uint below.
                VectorUtilities.CheckIndex(index, count);

                GetAddress((uint)index, out uint rowIndex, out uint colIndex);

                var items = this.items;
                var row = this.GetOrCreateRow(items, rowIndex);
                var item = row[colIndex];
                // A null entry means the element has not been parsed yet. It is parsed once from
                // its slot and cached, so a second read of the index returns the stored object.
                if (item is null)
                {
                    item = this.UnsafeParseItem(index);
                    row[colIndex] = item;
                }

                return item;
            }

            private void ProgressiveSet(int index, Acars.Models.SimClient.Messages.Helipad value)
            {
                // The set path is split so the indexer's setter stays small while
                // InlineProgressiveSet holds the checks.
                this.InlineProgressiveSet(index, value);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void InlineProgressiveSet(int index, Acars.Models.SimClient.Messages.Helipad value)
            {
                // As in the Lazy vector, the range check runs first and then the write is
                // rejected.
                VectorUtilities.CheckIndex(index, count);

                this.UnsafeWriteThrough(index, value);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer> UnsafeParseItem(int index)
            {
                // Slot i lies at offset + 4 * i, the same layout Serialize produced.
                int pos = this.offset + (index << 2);
                return this.UnsafeParseFromOffset(pos);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer> UnsafeParseFromOffset(int offset)
            {
                // The Helipad progressive parser is given the slot position and the remaining
                // depth.
                return FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Parse_Progressive<TInputBuffer>(this.buffer, offset, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, Acars.Models.SimClient.Messages.Helipad value)
            {
                // Cached items are not replaced, because every write path throws here.
                FSThrow.NotMutable_DeserializedVector();
            }

            #endregion

            #region IList methods
            /// <summary>
            /// These members go through VectorsCommon and the indexer, so they fill the cache for
            /// every element they visit.
            /// </summary>
            public bool Contains(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.Contains(this, item);
            public int IndexOf(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.IndexOf(this, item);
            public void CopyTo(Acars.Models.SimClient.Messages.Helipad[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
            public IEnumerator<Acars.Models.SimClient.Messages.Helipad> GetEnumerator() => VectorsCommon.GetEnumerator(this);
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
            public bool IsReadOnly => true;
            public void Add(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void Clear() => FSThrow.NotMutable_DeserializedVector();
            public void Insert(int index, Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
            public bool Remove(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            #endregion

            #region IFlatBufferDeserializedVector
            IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;
            int IFlatBufferDeserializedVector.ItemSize => 4;
            int IFlatBufferDeserializedVector.OffsetBase => this.offset;
            /// <summary>
            /// Unlike the Lazy vector, ItemAt here stores the parsed item, so it shares objects
            /// with the indexer.
            /// </summary>
            object IFlatBufferDeserializedVector.ItemAt(int index) => this.ProgressiveGet(index);
            int IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                // OffsetOf checks the index and computes the slot position without parsing or
                // touching the cache.
                VectorUtilities.CheckIndex(index, this.Count);
                return this.offset + (index << 2);
            }
            #endregion
        }
        #endregion
        #endregion

        #region Greedy
        /// <summary>
        /// Parses the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static IList<Acars.Models.SimClient.Messages.Helipad> Parse_Greedy<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // This resolves the vector start from the field slot in the same way as the other
            // entry points.
            return new GeneratedVector_47a413913929a8f453c6c45509824cb5_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        #region Greedy Vector
        /// <summary>
        /// Parses every element during construction and holds them in a List, so later reads do not
        /// touch the buffer. This class does not implement IFlatBufferDeserializedVector, unlike
        /// the Lazy and Progressive vectors.
        /// </summary>
        [DebuggerDisplay("Greedy [ Helipad ], Count = {Count}")]
        internal sealed class GeneratedVector_47a413913929a8f453c6c45509824cb5_Greedy<TInputBuffer> : IList<Acars.Models.SimClient.Messages.Helipad>, IReadOnlyList<Acars.Models.SimClient.Messages.Helipad> where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// The list is filled only in the constructor, and nothing afterwards adds, removes or
            /// replaces its entries.
            /// </summary>
            private readonly List<FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer>> list;

            public GeneratedVector_47a413913929a8f453c6c45509824cb5_Greedy(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
            {
                // The length prefix sets both the list's capacity and the number of slots read.
                var count = (int)buffer.ReadUInt(offset);
                offset += 4; // 4 bytes for length

                var list = new List<FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer>>(count);
                this.list = list;
                // The elements are parsed in order from consecutive 4-byte slots. Any failure in
                // one element surfaces while this list is being built, not on a later read.
                for (int i = 0; i < count; ++i)
                {
                    var item = FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Parse_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add(item);
                    offset += 4;
                }
            }


            /// <summary>
            /// Accesses the item at the provided index with bounds checking.
            /// </summary>
            public Acars.Models.SimClient.Messages.Helipad this[int index]
            {
                get => this.GetItem(index);
                set => this.SetItem(index, value);
            }

            /// <summary>
            /// Gets the count of items in this list
            /// </summary>
            public int Count => this.list.Count;

            /// <summary>
            /// Gets the deserialization option used to read the vector.
            /// </summary>
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Greedy;

            /// <summary>
            /// Reads use List's own bounds check, so an out-of-range index fails with List's
            /// exception rather than VectorUtilities.
            /// </summary>
            private FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer> GetItem(int index)
            => this.list[index];

            /// <summary>
            /// Any write through the indexer throws.
            /// </summary>
            private void SetItem(int index, Acars.Models.SimClient.Messages.Helipad value)
            => FSThrow.NotMutable_DeserializedVector();

            #region IList methods
            /// <summary>
            /// These read members go through VectorsCommon, while every mutating member throws.
            /// </summary>
            public bool Contains(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.Contains(this, item);
            public int IndexOf(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.IndexOf(this, item);
            public void CopyTo(Acars.Models.SimClient.Messages.Helipad[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
            public IEnumerator<Acars.Models.SimClient.Messages.Helipad> GetEnumerator() => VectorsCommon.GetEnumerator(this);
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
            public bool IsReadOnly => true;
            public void Add(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void Clear() => FSThrow.NotMutable_DeserializedVector();
            public void Insert(int index, Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();
            public bool Remove(Acars.Models.SimClient.Messages.Helipad item) => FSThrow.NotMutable_DeserializedVector();
            #endregion
        }
        #endregion
        #endregion

        #region GreedyMutable
        /// <summary>
        /// Parses the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static IList<Acars.Models.SimClient.Messages.Helipad> Parse_GreedyMutable<TInputBuffer>(
        TInputBuffer buffer,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // This resolves the vector start from the field slot in the same way as the other
            // entry points.
            return new GeneratedVector_47a413913929a8f453c6c45509824cb5_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        #region GreedyMutable Vector
        /// <summary>
        /// Parses every element up front like the Greedy vector but keeps them as Helipad values in
        /// an editable List. After construction the buffer is no longer read, and edits change only
        /// this list.
        /// </summary>
        [DebuggerDisplay("GreedyMutable [ Helipad ], Count = {Count}")]
        internal sealed class GeneratedVector_47a413913929a8f453c6c45509824cb5_GreedyMutable<TInputBuffer> : IList<Acars.Models.SimClient.Messages.Helipad>, IReadOnlyList<Acars.Models.SimClient.Messages.Helipad> where TInputBuffer : IInputBuffer
        {
            private readonly TableFieldContext fieldContext;
            /// <summary>
            /// This list is the only storage, so Count and every read reflect all edits made after
            /// parsing.
            /// </summary>
            private readonly List<Acars.Models.SimClient.Messages.Helipad> list;

            public GeneratedVector_47a413913929a8f453c6c45509824cb5_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
            {
                // The length prefix is read from the vector start and then skipped, so the first
                // slot is at offset + 4.
                var count = (int)buffer.ReadUInt(offset);
                offset += 04; // 4 bytes for length

                this.fieldContext = fieldContext;
                // This list starts without a preset capacity and grows as elements are added.
                var list = new List<Acars.Models.SimClient.Messages.Helipad>();
                this.list = list;
                for (int i = 0; i < count; ++i)
                {
                    // Each element comes from the Helipad mutable parser, reading slots 4 bytes
                    // apart in order.
                    var item = FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add(item);
                    offset += 4;
                }
            }

            /// <summary>
            /// Accesses the item at the provided index with bounds checking.
            /// </summary>
            public Acars.Models.SimClient.Messages.Helipad this[int index]
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.GetItem(index);
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                set => this.SetItem(index, value);
            }

            /// <summary>
            /// Gets the count of items in this list
            /// </summary>
            public int Count => this.list.Count;

            /// <summary>
            /// Gets whether or not the vector is mutable.
            /// </summary>
            public bool IsReadOnly => false;

            /// <summary>
            /// Gets the deserialization option used to read the vector.
            /// </summary>
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.GreedyMutable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private Acars.Models.SimClient.Messages.Helipad GetItem(int index)
            => this.list[index];

            /// <summary>
            /// Replacing an element goes straight into the list with no null check. A null stored
            /// here is only met by EnsureNonNull once GetMaxSize or Serialize walk the list.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void SetItem(int index, Acars.Models.SimClient.Messages.Helipad value)
            => this.list[index] = value;

            #region IList methods
            /// <summary>
            /// These mutating members pass straight through to the List and follow its rules on
            /// indexes and range errors.
            /// </summary>
            public void Add(Acars.Models.SimClient.Messages.Helipad item) => this.list.Add(item);
            public void Clear() => this.list.Clear();
            public void Insert(int index, Acars.Models.SimClient.Messages.Helipad item) => this.list.Insert(index, item);
            public void RemoveAt(int index) => this.list.RemoveAt(index);
            public bool Remove(Acars.Models.SimClient.Messages.Helipad item) => this.list.Remove(item);
            /// <summary>
            /// Contains, IndexOf, CopyTo and enumeration go through VectorsCommon over this list's
            /// current contents.
            /// </summary>
            public bool Contains(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.Contains(this, item);
            public int IndexOf(Acars.Models.SimClient.Messages.Helipad item) => VectorsCommon.IndexOf(this, item);
            public void CopyTo(Acars.Models.SimClient.Messages.Helipad[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);
            public IEnumerator<Acars.Models.SimClient.Messages.Helipad> GetEnumerator() => VectorsCommon.GetEnumerator(this);
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
            #endregion
        }
        #endregion
        #endregion
        #endregion
    }
}
