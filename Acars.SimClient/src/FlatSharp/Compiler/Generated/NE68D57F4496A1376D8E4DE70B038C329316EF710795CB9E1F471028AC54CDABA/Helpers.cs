/*
 * Serializes a list of 32-bit integers into a FlatBuffers vector and builds four list views that
 * read such a vector back. Serialize gets space for the vector from the serialization context and
 * writes a reference to it at the field's slot. It then writes the count, followed by one 4-byte
 * item per element through the int helper in the other Helpers class. Each Parse_ method follows
 * the relative offset at the slot to the vector start and wraps it in one class: Lazy reads the
 * buffer on every access, Progressive caches rows of 32 items on first touch, Greedy copies all
 * items into a read-only list, and GreedyMutable copies them into a list the caller may change.
 * The lazy and progressive views keep the input buffer and read from it later, so they depend on
 * it for as long as they are used.
 */
namespace FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA
{
    using System;

    /// <summary>
    /// Holds the vector helpers. Per-item work goes to the int Helpers in the other generated
    /// namespace, which is called by its full global name because both classes are named Helpers.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Upper bound in bytes for the whole vector: a fixed 10 plus 4 per item, so 3 items give
        /// 10 + 12 = 22. The multiply is checked, so a count of 536,870,912 or more throws
        /// OverflowException instead of wrapping.
        /// </summary>
        internal static int GetMaxSize(System.Collections.Generic.IList<int> value)
        {
            return 10 + checked(4 * value.Count);
        }

        /// <summary>
        /// value.Count is read first and sets both the space asked for and the count written in the
        /// header. A null list throws at that first read.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, System.Span<byte> span, System.Collections.Generic.IList<int> value, int offset, FlatSharp.Internal.SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            var fsListCount = value.Count;
            // The vector's space comes from the context, not from offset; offset is only the slot
            // that will point at it. fsDataStart is where the 4-byte count goes, and the items
            // follow it.
            var fsDataStart = context.AllocateVector(4, fsListCount, 4);
            // The slot at offset gets a reference to the vector start. The Parse_ methods below
            // find the vector again by adding the value stored there to the slot's own position.
            FlatSharp.Internal.SpanWriterExtensions.WriteUOffset<TSpanWriter>(spanWriter, span, offset, fsDataStart);

            // Write the vector header: the size of the vector
            spanWriter.WriteInt(span, fsListCount, fsDataStart);
            // Items start right after the count. For 3 items with the vector at 100, the count
            // sits at 100 and the items at 104, 108 and 112.
            fsDataStart += 4;

            // Arrays and List<int> get their own loops so each element is read through the
            // concrete type instead of the IList interface. For the same contents, all three loops
            // write the same bytes.
            if (value is int[] directArray)
            {
                for (int i = 0; i < directArray.Length; i++)
                {
                    var item = directArray[i];
                    // Each item is written at the current position, and then the position moves on
                    // by the 4-byte item width.
                    global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, fsDataStart);
                    fsDataStart += 4;
                }
                return;
            }

            if (value is System.Collections.Generic.List<int> listValue)
            {
                for (int i = 0; i < listValue.Count; i++)
                {
                    var item = listValue[i];
                    global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, fsDataStart);
                    fsDataStart += 4;
                }
                return;
            }

            // Fallback for any other IList<int>: items are fetched by index through the interface,
            // from 0 to Count - 1.
            for (int i = 0; i < fsListCount; i++)
            {
                var item = value[i];
                global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, fsDataStart);
                fsDataStart += 4;
            }
        }

        /// <summary>
        /// Each Parse_ method reads the relative offset stored at offset and adds it to offset to
        /// get the vector start. It hands that start to its vector class, which reads the count
        /// there. The four methods differ only in the class they create.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static System.Collections.Generic.IList<int> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            return new GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Lazy<TInputBuffer>(buffer, offset + FlatSharp.Internal.InputBufferExtensions.ReadUOffset(buffer, offset), remainingDepth, fieldContext);
        }

        /// <summary>
        /// Same start as Parse_Lazy, but the Progressive view keeps items in rows of 32 once they
        /// have been read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static System.Collections.Generic.IList<int> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            return new GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Progressive<TInputBuffer>(buffer, offset + FlatSharp.Internal.InputBufferExtensions.ReadUOffset(buffer, offset), remainingDepth, fieldContext);
        }

        /// <summary>
        /// Parses every item now, so later reads never go back to the buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static System.Collections.Generic.IList<int> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            return new GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Greedy<TInputBuffer>(buffer, offset + FlatSharp.Internal.InputBufferExtensions.ReadUOffset(buffer, offset), remainingDepth, fieldContext);
        }

        /// <summary>
        /// Like Parse_Greedy, but the returned list accepts Add, Insert, Remove and item writes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static System.Collections.Generic.IList<int> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            return new GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_GreedyMutable<TInputBuffer>(buffer, offset + FlatSharp.Internal.InputBufferExtensions.ReadUOffset(buffer, offset), remainingDepth, fieldContext);
        }

        /// <summary>
        /// Read-only view that keeps only the buffer, the start of the items and the count. It
        /// parses an item from the buffer on every read, so reading one index twice parses it
        /// twice. Every mutating member throws, and IsReadOnly is true.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Lazy [ Int32 ], Count = {Count}")]
        internal sealed class GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Lazy<TInputBuffer> : System.Collections.Generic.IList<int>, System.Collections.Generic.ICollection<int>, System.Collections.Generic.IEnumerable<int>, System.Collections.IEnumerable, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.IReadOnlyCollection<int>, FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
        {
            private readonly int offset;

            private readonly int count;

            private readonly TInputBuffer buffer;

            private readonly FlatSharp.Internal.TableFieldContext fieldContext;

            private readonly short remainingDepth;

            public GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Lazy(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
            {
                // The first 4 bytes at the vector start hold the item count, read as unsigned and
                // cast to int.
                this.count = (int)memory.ReadUInt(offset);
                // The stored offset points past the count, so item i sits at offset + 4 * i.
                this.offset = offset + 4;
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
            }

            public int this[int index]
            {
                get
                {
                    return SafeParseItem(index);
                }

                // The index is checked first, so a bad index raises the range error. A valid index
                // reaches UnsafeWriteThrough, which throws the not-mutable error.
                set
                {
                    FlatSharp.Internal.VectorUtilities.CheckIndex(index, count);
                    UnsafeWriteThrough(index, value);
                }
            }

            public int Count => this.count;

            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Lazy;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int SafeParseItem(int index)
            {
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, count);
                return UnsafeParseItem(index);
            }

            /// <summary>
            /// No range check here; callers check first. index &lt;&lt; 2 is index * 4, the item
            /// width, so index 3 reads at offset + 12.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int UnsafeParseItem(int index)
            {
                var finalOffset = this.offset + (index << 2);
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, finalOffset, remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, int value)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// Contains, IndexOf, CopyTo and enumeration are handed to the shared VectorsCommon
            /// helpers, which are given this view.
            /// </summary>
            public bool Contains(int item)
            {
                return FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            public int IndexOf(int item)
            {
                return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
            }

            public void CopyTo(int[] array, int arrayIndex)
            {
                FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            public System.Collections.Generic.IEnumerator<int> GetEnumerator()
            {
                return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public bool IsReadOnly => true;

            /// <summary>
            /// Add, Clear, Insert, RemoveAt and Remove all throw. Remove uses the generic overload
            /// so the call can stand as its bool return.
            /// </summary>
            public void Add(int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(int item)
            {
                return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector<bool>();
            }

            /// <summary>
            /// These explicit members give the buffer, the 4-byte item width and the item start to
            /// code that works with IFlatBufferDeserializedVector.
            /// </summary>
            IInputBuffer FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;

            int FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;

            int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;

            /// <summary>
            /// Uses the same checked parse as the indexer, then boxes the int into an object.
            /// </summary>
            object FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index)
            {
                return SafeParseItem(index);
            }

            /// <summary>
            /// Returns an item's buffer position after the same range check the indexer uses; for
            /// index 2 that is offset + 8.
            /// </summary>
            int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
                return this.offset + (index << 2);
            }
        }

        /// <summary>
        /// Read-only view that parses lazily but keeps what it parses. The first read anywhere in a
        /// block of 32 items parses the whole block into a cached row. Later reads in that block
        /// come from the row without touching the buffer. Rows are created on demand and are never
        /// dropped.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Progressive [ Int32 ], Count = {Count}")]
        internal sealed class GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Progressive<TInputBuffer> : System.Collections.Generic.IList<int>, System.Collections.Generic.ICollection<int>, System.Collections.Generic.IEnumerable<int>, System.Collections.IEnumerable, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.IReadOnlyCollection<int>, FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Rows hold 32 items. The shift by 5 in CreateRow and the divide and remainder in
            /// GetAddress both depend on this value.
            /// </summary>
            private const uint ChunkSize = 32;

            private readonly int offset;

            private readonly int count;

            private readonly TInputBuffer buffer;

            private readonly FlatSharp.Internal.TableFieldContext fieldContext;

            private readonly short remainingDepth;

            /// <summary>
            /// Jagged cache with one slot per 32-item block; a null slot means that block has not
            /// been parsed yet.
            /// </summary>
            private readonly int[][] items;

            public GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Progressive(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
            {
                int local = (int)memory.ReadUInt(offset);
                this.count = local;
                this.offset = offset + 4;
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
                // One row per 32-item block, plus one. For example, count 70 gives 70 / 32 + 1 = 3
                // rows covering items 0 to 95, count 64 also gives 3 rows, and count 0 gives 1
                // row.
                long rows = (local / ChunkSize) + 1;
                this.items = new int[rows][];
            }

            public int this[int index]
            {
                get
                {
                    return ProgressiveGet(index);
                }

                set
                {
                    ProgressiveSet(index, value);
                }
            }

            public int Count => this.count;

            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Progressive;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
            {
                // Splits an index into block and position, so index 37 gives row 1, column 5.
                // Callers run CheckIndex before the cast to uint, so no negative index reaches
                // here.
                rowIndex = index / ChunkSize;
                colIndex = index % ChunkSize;
            }

            /// <summary>
            /// Returns the cached row, or parses it on first use. The slow path sits in a separate
            /// method marked NoInlining, so this check stays small.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int[] GetOrCreateRow(int[][] items, uint rowIndex)
            {
                return items[rowIndex] ?? CreateRow(items, rowIndex);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private int[] CreateRow(int[][] items, uint rowIndex)
            {
                var ret = new int[ChunkSize];

                // First item index of the row, rowIndex * 32; row 2 starts at item 64.
                int indexBase = (int)(rowIndex << 5);
                int items_in_row = 32;

                // The last row may be short. With count 70, row 2 has 70 - 64 = 6 items, so only 6
                // are parsed and the rest of the 32-slot array stays 0. Full rows parse all 32
                // items.
                int remaining = this.count - indexBase;
                if (remaining < (int)ChunkSize)
                {
                    items_in_row = remaining;
                }

                // Byte position of the row's first item: for row 2 that is offset + 64 * 4 =
                // offset + 256.
                var offset = this.offset + (indexBase << 2);
                for (int i = 0; i < items_in_row; ++i)
                {
                    ret[i] = this.UnsafeParseFromOffset(offset);
                    offset += 4;
                }

                // The row is stored only once filled, so a parse that throws leaves no row behind and
                // another thread never sees a part-filled one. No lock is taken, so two threads may
                // both build the same row; both parse the same bytes.
                items[rowIndex] = ret;
                return ret;
            }

            /// <summary>
            /// The range check against count comes first, so a row is only built for an index that
            /// exists.
            /// </summary>
            private int ProgressiveGet(int index)
            {
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);

                GetAddress((uint)index, out var rowIndex, out var colIndex);
                var items = this.items;

                return GetOrCreateRow(items, rowIndex)[(int)colIndex];
            }

            private void ProgressiveSet(int index, int value)
            {
                InlineProgressiveSet(index, value);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private void InlineProgressiveSet(int index, int value)
            {
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);

                GetAddress((uint)index, out var rowIndex, out var colIndex);
                var items = this.items;

                GetOrCreateRow(items, rowIndex)[(int)colIndex] = value;
                this.UnsafeWriteThrough(index, value);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int UnsafeParseItem(int index)
            {
                int finalOffset = this.offset + (index << 2);
                return UnsafeParseFromOffset(finalOffset);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int UnsafeParseFromOffset(int offset)
            {
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, int value)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Contains(int item)
            {
                return FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            public int IndexOf(int item)
            {
                return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
            }

            public void CopyTo(int[] array, int arrayIndex)
            {
                FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            public System.Collections.Generic.IEnumerator<int> GetEnumerator()
            {
                return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public bool IsReadOnly => true;

            public void Add(int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(int item)
            {
                return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector<bool>();
            }

            IInputBuffer FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;

            int FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;

            int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;

            /// <summary>
            /// Goes through the row cache, so calls made through the interface also fill rows.
            /// </summary>
            object FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index)
            {
                return ProgressiveGet(index);
            }

            int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
                return this.offset + (index << 2);
            }
        }

        /// <summary>
        /// Read-only list that copies every item out of the buffer in the constructor and keeps no
        /// reference to the buffer afterwards. Writes and all mutating members throw.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Greedy [ Int32 ], Count = {Count}")]
        internal sealed class GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Greedy<TInputBuffer> : System.Collections.Generic.IList<int>, System.Collections.Generic.ICollection<int>, System.Collections.Generic.IEnumerable<int>, System.Collections.IEnumerable, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.IReadOnlyCollection<int> where TInputBuffer : IInputBuffer
        {
            private readonly System.Collections.Generic.List<int> list;

            /// <summary>
            /// The count is read from the first 4 bytes at offset, and the items follow 4 bytes
            /// apart.
            /// </summary>
            public GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_Greedy(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
            {
                var count = (int)buffer.ReadUInt(offset);
                offset += 4;

                // The List is created with room for count items, so adding them does not make it
                // grow.
                var list = new System.Collections.Generic.List<int>(count);
                this.list = list;

                for (int i = 0; i < count; ++i)
                {
                    int item = global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add(item);
                    offset += 4;
                }
            }

            public int this[int index]
            {
                get
                {
                    return GetItem(index);
                }

                set
                {
                    SetItem(index, value);
                }
            }

            public int Count => this.list.Count;

            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Greedy;

            /// <summary>
            /// An out-of-range index throws from List&lt;int&gt; itself, not from
            /// VectorUtilities.CheckIndex.
            /// </summary>
            private int GetItem(int index)
            {
                return list[index];
            }

            /// <summary>
            /// The index is not checked here; every write throws the not-mutable error.
            /// </summary>
            private void SetItem(int index, int value)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Contains(int item)
            {
                return FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            public int IndexOf(int item)
            {
                return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
            }

            public void CopyTo(int[] array, int arrayIndex)
            {
                FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            public System.Collections.Generic.IEnumerator<int> GetEnumerator()
            {
                return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public bool IsReadOnly => true;

            public void Add(int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, int item)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(int item)
            {
                return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector<bool>();
            }
        }

        /// <summary>
        /// Copies every item into a List&lt;int&gt; at construction, as the Greedy view does, but
        /// passes every edit through to that list. Changes stay in memory only; nothing here writes
        /// back to the input buffer.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("GreedyMutable [ Int32 ], Count = {Count}")]
        internal sealed class GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_GreedyMutable<TInputBuffer> : System.Collections.Generic.IList<int>, System.Collections.Generic.ICollection<int>, System.Collections.Generic.IEnumerable<int>, System.Collections.IEnumerable, System.Collections.Generic.IReadOnlyList<int>, System.Collections.Generic.IReadOnlyCollection<int> where TInputBuffer : IInputBuffer
        {
            private readonly FlatSharp.Internal.TableFieldContext fieldContext;
            private readonly System.Collections.Generic.List<int> list;

            public GeneratedVector_3f5b4c1a073761b239928eec75d4faf7_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
            {
                var count = (int)buffer.ReadUInt(offset);
                offset += 4;

                this.fieldContext = fieldContext;
                // The list starts with default capacity and grows as the items are added.
                var list = new System.Collections.Generic.List<int>();
                this.list = list;

                for (int i = 0; i < count; ++i)
                {
                    int item = global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add(item);
                    offset += 4;
                }
            }

            public int this[int index]
            {
                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
                get
                {
                    return GetItem(index);
                }

                [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
                set
                {
                    SetItem(index, value);
                }
            }

            public int Count => this.list.Count;

            /// <summary>
            /// IsReadOnly is false, unlike the other three views, to match the working Add, Insert,
            /// Remove and setter.
            /// </summary>
            public bool IsReadOnly => false;

            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.GreedyMutable;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private int GetItem(int index)
            {
                return list[index];
            }

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            private void SetItem(int index, int value)
            {
                list[index] = value;
            }

            /// <summary>
            /// Each edit goes straight to the list, so Count and reads show it right away. Index
            /// rules and exceptions are those of List&lt;int&gt;.
            /// </summary>
            public void Add(int item)
            {
                list.Add(item);
            }

            public void Clear()
            {
                list.Clear();
            }

            public void Insert(int index, int item)
            {
                list.Insert(index, item);
            }

            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            public bool Remove(int item)
            {
                return list.Remove(item);
            }

            /// <summary>
            /// Contains, IndexOf, CopyTo and enumeration use the shared VectorsCommon helpers on
            /// this view, so they see the edited list.
            /// </summary>
            public bool Contains(int item)
            {
                return FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            public int IndexOf(int item)
            {
                return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
            }

            public void CopyTo(int[] array, int arrayIndex)
            {
                FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            public System.Collections.Generic.IEnumerator<int> GetEnumerator()
            {
                return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}
