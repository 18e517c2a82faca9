/*
 * Writes and reads lists of Kvp in a flat binary buffer. Helpers.GetMaxSize gives an upper bound
 * on the bytes a list needs. Serialize writes a count followed by one 4-byte slot per item, and
 * hands each slot to the item-level Helpers in the sibling namespace. The four Parse_ methods
 * follow the offset stored at a field to the vector and wrap it in one of four list classes. Lazy
 * re-reads an item on every access, Progressive reads each item once and caches it in rows of 32,
 * and Greedy and GreedyMutable read every item up front into a List; only GreedyMutable accepts
 * changes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using FlatSharp;
using FlatSharp.Internal;
namespace FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31
{
    /// <summary>
    /// Static entry points for Kvp vectors: size estimation, writing, and the four parse modes,
    /// each parse mode backed by one of the nested list classes below.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Returns a byte bound rather than an exact size: a fixed base of 14 (4 + 10) plus the
        /// item-level bound of every element. An empty list returns 14; two items whose bounds are
        /// 20 and 30 give 14 + 20 + 30 = 64. Serialize relies on this bound only through whatever
        /// buffer its caller allocates from it.
        /// </summary>
        internal static int GetMaxSize(global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> value)
        {
            // Captured once and used only by the general IList branch; the array and List branches
            // read their own Length or Count instead.
            int length = value.Count;
            int result = 4 + 10;
            global::Acars.Models.SimClient.Messages.Kvp item;
            // Type tests pick a loop that indexes the concrete array or List directly instead of
            // going through the interface indexer; all three loops add the same amounts, so the
            // result does not depend on which branch runs.
            if (value is global::Acars.Models.SimClient.Messages.Kvp[] array)
            {
                for (int i = 0; i < array.Length; ++i)
                {
                    item = array[i];
                    // Each item goes through EnsureNonNull before its bound is taken, so a null
                    // element is handled here rather than inside the item-level size helper.
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    // The element's bound comes from the item-level Helpers, so any change to how
                    // a Kvp is laid out changes this total without edits here.
                    result += global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.GetMaxSize(item);
                }
            }
            else if (value is global::System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Kvp> list)
            {
                // Reads list.Count on each pass instead of the captured length, matching the array
                // branch's use of array.Length.
                for (int i = 0; i < list.Count; ++i)
                {
                    item = list[i];
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    result += global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.GetMaxSize(item);
                }
            }
            else
            {
                // Fallback for any other IList implementation, bounded by the Count read at entry.
                for (int i = 0; i < length; ++i)
                {
                    item = value[i];
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    result += global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.GetMaxSize(item);
                }
            }
            // The sum is plain int arithmetic with no overflow check, so it holds only for lists
            // whose bounds fit in an int.
            return result;
        }
        /// <summary>
        /// Lays out the vector in the order readers expect: reserve space, point the field at
        /// offset to it, write the element count, then fill one 4-byte slot per item in list order.
        /// The slot offsets passed to the item-level Serialize are what the Parse_ methods and the
        /// vector classes later read back at offset + 4 + index * 4.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, global::System.Span<byte> span, global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> value, int offset, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
        {
            int length = value.Count;
            // Asks the context for a vector with 4-byte items and length entries; the returned
            // position is where the count goes, and the item slots follow it.
            int vectorOffset = context.AllocateVector(4, length, 4);
            // Stores at the field position a relative offset to the new vector, which each Parse_
            // method resolves by adding ReadUOffset(offset) back to offset.
            spanWriter.WriteUOffset(span, offset, vectorOffset);
            // The count is written first and occupies the 4 bytes at vectorOffset; readers take
            // Count from here.
            spanWriter.WriteInt(span, length, vectorOffset);
            // Moves past the count so vectorOffset names slot 0. With the vector at 100 and 3
            // items, the count sits at 100 and the slots at 104, 108 and 112.
            vectorOffset += 4;
            global::Acars.Models.SimClient.Messages.Kvp item;
            // Same three-way type test as GetMaxSize; each branch writes the same slots in the
            // same order.
            if (value is global::Acars.Models.SimClient.Messages.Kvp[] array)
            {
                for (int index = 0; index < array.Length; ++index)
                {
                    item = array[index];
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    // The item-level Serialize gets the slot position, not a payload position, and
                    // decides itself what goes into the 4 bytes there.
                    global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Serialize(spanWriter, span, item, vectorOffset, context);
                    // Each slot is exactly 4 bytes, matching the index << 2 stride used by the
                    // readers.
                    vectorOffset += 4;
                }
            }
            else if (value is global::System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Kvp> list)
            {
                for (int index = 0; index < list.Count; ++index)
                {
                    item = list[index];
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Serialize(spanWriter, span, item, vectorOffset, context);
                    vectorOffset += 4;
                }
            }
            else
            {
                for (int index = 0; index < length; ++index)
                {
                    item = value[index];
                    FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Serialize(spanWriter, span, item, vectorOffset, context);
                    vectorOffset += 4;
                }
            }
        }
        /// <summary>
        /// All four Parse_ methods resolve the field the same way: the vector starts at offset plus
        /// the unsigned offset stored at offset. With offset 20 holding 12, the vector starts at
        /// 32. They differ only in which list class wraps it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // Lazy wrapping: nothing beyond the count is read until an item is requested.
            return new global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)] internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // Progressive wrapping: items are read on first request and then reused.
            return new global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)] internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // Greedy wrapping: every item is read while the list is constructed, so read errors
            // surface here rather than on access.
            return new global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)] internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Kvp> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
        {
            // GreedyMutable wrapping: every item is read up front into an editable List.
            return new global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth, fieldContext);
        }
    // Lazy Vector Parser.
    [DebuggerDisplay("Lazy [ Kvp ], Count = {Count}")] internal sealed class GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Lazy<TInputBuffer> : IList<global::Acars.Models.SimClient.Messages.Kvp>, IReadOnlyList<global::Acars.Models.SimClient.Messages.Kvp>, global::FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
    {
        /// <summary>
        /// Start of the first item slot, which is 4 bytes past the count. Every item position is
        /// derived from it, so it must stay in step with the layout Serialize writes.
        /// </summary>
        private readonly int offset;
        /// <summary>
        /// Read once in the constructor and never changed, so Count stays fixed for the life of the
        /// list.
        /// </summary>
        private readonly int count;
        private readonly TInputBuffer buffer;
        private readonly FlatSharp.Internal.TableFieldContext fieldContext;
        /// <summary>
        /// Passed unchanged to every item parse so nesting depth is counted from this vector's
        /// level.
        /// </summary>
        private readonly short remainingDepth;
        public GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Lazy(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
        {
            // The count is read as unsigned and cast to int; Count and every index check use this
            // value.
            this.count = (int)memory.ReadUInt(offset);
            // Skips the 4-byte count so the slot at index i is this.offset + i * 4.
            this.offset = offset + 4;
            this.buffer = memory;
            this.fieldContext = fieldContext;
            this.remainingDepth = remainingDepth;
        }
        /// <summary>
        /// Gets/Sets the value at the given index.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.Kvp this[int index]
        {
            // No caching: every read parses the item again, so two reads of the same index return
            // separate objects.
            get => this.SafeParseItem(index);
            set
            {
                // The index is checked before UnsafeWriteThrough, so an out-of-range set is
                // reported by CheckIndex instead of by the write path.
                FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                this.UnsafeWriteThrough(index, value);
            }
        }
        /// <summary>
        /// Gets the count of items in the vector.
        /// </summary>
        public int Count => this.count;
        /// <summary>
        /// Gets the deserialization option used when creating this vector.
        /// </summary>
        public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Lazy;
        /// <summary>
        /// The only checked read path; the indexer and ItemAt both go through it, while
        /// UnsafeParseItem skips the check.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer> SafeParseItem(int index)
        {
            FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
            return this.UnsafeParseItem(index);
        }
        /// <summary>
        /// Callers must have validated index against count, because the offset is computed without
        /// a bounds check.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Lazy<TInputBuffer> UnsafeParseItem(int index)
        {
            // index << 2 is index * 4, the slot width. With this.offset at 36, index 3 reads the
            // slot at 48.
            int childOffset = this.offset + (index << 2);
            // The slot position, not the item's own data position, is handed to the item-level
            // Parse_Lazy, which takes it from there.
            return global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Parse_Lazy(this.buffer, childOffset, this.remainingDepth);
        }
        /// <summary>
        /// The Lazy list has no backing storage to update, so any write is routed to
        /// FSThrow.NotMutable_DeserializedVector.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        /// <summary>
        /// Contains, IndexOf, CopyTo and enumeration are delegated to VectorsCommon with this list,
        /// so each of them goes through the checked indexer and parses items as it visits them.
        /// </summary>
        public bool Contains(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.Contains(this, item);
        }
        public int IndexOf(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
        }
        public void CopyTo(global::Acars.Models.SimClient.Messages.Kvp[] array, int arrayIndex)
        {
            FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
        }
        /// <summary>
        /// Enumeration also goes through VectorsCommon, so enumerating the list twice parses every
        /// item twice.
        /// </summary>
        public System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Kvp> GetEnumerator()
        {
            return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Reports read-only, consistent with every mutating member below.
        /// </summary>
        public bool IsReadOnly => true;
        #region Unsupported Interface Methods
        /// <summary>
        /// The members in this region exist only to satisfy IList and all route to
        /// FSThrow.NotMutable_DeserializedVector.
        /// </summary>
        public void Add(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Clear()
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Insert(int index, global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void RemoveAt(int index)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        /// <summary>
        /// Declared as bool to meet ICollection.Remove, so it returns whatever
        /// FSThrow.NotMutable_DeserializedVector returns.
        /// </summary>
        public bool Remove(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        #endregion
        #region IFlatBufferDeserializedVector
        /// <summary>
        /// The IFlatBufferDeserializedVector members expose the raw buffer and slot geometry so
        /// library code can work with slots directly instead of parsed items.
        /// </summary>
        IInputBuffer FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;
        /// <summary>
        /// Matches the 4-byte stride used by UnsafeParseItem and Serialize.
        /// </summary>
        int FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;
        /// <summary>
        /// Start of slot 0, not the position of the count.
        /// </summary>
        int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;
        /// <summary>
        /// Boxes the parsed item and goes through SafeParseItem, so it parses fresh and checks the
        /// index like the indexer does.
        /// </summary>
        object FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index) => this.SafeParseItem(index);
        /// <summary>
        /// Returns a slot position rather than an item; the index is validated first, so a bad
        /// index never yields an offset.
        /// </summary>
        int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
        {
            FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
            // Same formula as UnsafeParseItem: OffsetBase + index * 4.
            return this.offset + (index << 2);
        }
        #endregion
    }
    // Progressive Vector Parser.
    [DebuggerDisplay("Progressive [ Kvp ], Count = {Count}")] internal sealed class GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Progressive<TInputBuffer> : IList<global::Acars.Models.SimClient.Messages.Kvp>, IReadOnlyList<global::Acars.Models.SimClient.Messages.Kvp>, global::FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : IInputBuffer
    {
        /// <summary>
        /// Number of cached items per row; rows are allocated only when an index inside them is
        /// first read.
        /// </summary>
        private const uint ChunkSize = 32;
        private readonly int offset;
        private readonly int count;
        private readonly TInputBuffer buffer;
        private readonly FlatSharp.Internal.TableFieldContext fieldContext;
        private readonly short remainingDepth;
        /// <summary>
        /// Jagged cache: items[row][col] holds the parsed item for index row * 32 + col, or null if
        /// it has not been read yet.
        /// </summary>
        private readonly global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[][] items;
        /// <summary>
        /// Reads only the count and sizes the outer row array; no item or row is parsed or
        /// allocated here.
        /// </summary>
        public GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Progressive(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
        {
            // The count is read as unsigned and cast to int, and it is kept both in the field and
            // in a local for sizing rows.
            int itemCount = this.count = (int)memory.ReadUInt(offset);
            this.offset = offset + 4;
            this.buffer = memory;
            this.fieldContext = fieldContext;
            this.remainingDepth = remainingDepth;
            // Always rounds up by one whole row. A count of 70 gives 70 / 32 + 1 = 3 rows (indices
            // 0–31, 32–63, 64–69); a count of 64 also gives 3, leaving the last row unused; a
            // count of 0 gives 1.
            int rowCount = (int)(itemCount / ChunkSize) + 1;
            // Only the outer array is allocated; each inner row stays null until GetOrCreateRow
            // needs it.
            this.items = new global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[rowCount][];
        }
        /// <summary>
        /// Gets/Sets the value at the given index.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.Kvp this[int index]
        {
            // Reads go through the cache; writes go through the checked path that routes to
            // FSThrow.NotMutable_DeserializedVector.
            get => this.ProgressiveGet(index);
            set => this.ProgressiveSet(index, value);
        }
        /// <summary>
        /// Gets the count of items in the vector.
        /// </summary>
        public int Count => this.count;
        /// <summary>
        /// Gets the deserialization option used when creating this vector.
        /// </summary>
        public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Progressive;
        /// <summary>
        /// Splits a flat index into a cache row and column. Index 70 gives row 70 / 32 = 2 and
        /// column 70 % 32 = 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
        {
            rowIndex = index / ChunkSize;
            colIndex = index % ChunkSize;
        }
        /// <summary>
        /// Fast path returns an existing row; the rare first access to a row falls into CreateRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[] GetOrCreateRow(global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[][] items, uint rowIndex)
        {
            var row = items[rowIndex];
            // A null row means no index in that range has been read yet.
            return row ?? CreateRow(items, rowIndex);
        }
        /// <summary>
        /// Kept out of line with NoInlining so the allocation path does not bloat the inlined
        /// GetOrCreateRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[] CreateRow(global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[][] items, uint rowIndex)
        {
            // The row is stored into the outer array before it is returned, so later reads of any
            // index in this range reuse it.
            var row = items[rowIndex] = new global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer>[ChunkSize];
            return row;
        }
        /// <summary>
        /// Checks the index, locates its row and column, and parses the item only if that cache
        /// cell is still null. From then on the same object is returned for that index.
        /// </summary>
        private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer> ProgressiveGet(int index)
        {
            // The bounds check must come before the address math, because the outer array has room
            // for indices only up to count rounded up to the row size.
            FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
            GetAddress((uint)index, out var rowIndex, out var colIndex);
            var items = this.items;
            var row = this.GetOrCreateRow(items, rowIndex);
            var result = row[colIndex];
            // A null cell means this index has not been parsed yet; cells are never cleared, so
            // each index is parsed at most once while the parse returns non-null.
            if (result is null)
            {
                result = this.UnsafeParseItem(index);
                // Caches the parsed object so later reads, enumeration and ItemAt all see the same
                // instance.
                row[colIndex] = result!;
            }
            return result!;
        }
        /// <summary>
        /// The setter funnels through here into the inlined checked write.
        /// </summary>
        private void ProgressiveSet(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            this.InlineProgressiveSet(index, value);
        }
        /// <summary>
        /// The index is checked first, so an out-of-range set fails in CheckIndex before the write
        /// path is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private void InlineProgressiveSet(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
            this.UnsafeWriteThrough(index, value);
        }
        /// <summary>
        /// Unchecked slot math: slot i is at this.offset + i * 4, and callers must have validated
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer> UnsafeParseItem(int index)
        {
            int childOffset = this.offset + (index << 2);
            return this.UnsafeParseFromOffset(childOffset);
        }
        /// <summary>
        /// The item-level Parse_Progressive receives the slot position and the depth budget carried
        /// by this vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Progressive<TInputBuffer> UnsafeParseFromOffset(int offset)
        {
            return global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Parse_Progressive(this.buffer, offset, this.remainingDepth);
        }
        /// <summary>
        /// Writes are routed to FSThrow.NotMutable_DeserializedVector; the cache is never updated
        /// by a set.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        /// <summary>
        /// Searching, copying and enumeration go through VectorsCommon and the cached indexer, so
        /// they fill the cache for every item they visit.
        /// </summary>
        public bool Contains(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.Contains(this, item);
        }
        public int IndexOf(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
        }
        public void CopyTo(global::Acars.Models.SimClient.Messages.Kvp[] array, int arrayIndex)
        {
            FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
        }
        public System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Kvp> GetEnumerator()
        {
            return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Read-only, matching the members below, which all route to
        /// FSThrow.NotMutable_DeserializedVector.
        /// </summary>
        public bool IsReadOnly => true;
        #region Unsupported Interface Methods
        /// <summary>
        /// Unsupported IList members: the item count is fixed by the buffer.
        /// </summary>
        public void Add(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Clear()
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Insert(int index, global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void RemoveAt(int index)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public bool Remove(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        #endregion
        #region IFlatBufferDeserializedVector
        IInputBuffer FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;
        int FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;
        int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;
        /// <summary>
        /// Goes through ProgressiveGet, so library access by index also fills and reuses the cache.
        /// </summary>
        object FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index) => this.ProgressiveGet(index);
        /// <summary>
        /// Computes the slot position directly from the buffer layout, without consulting the
        /// cache, after checking the index.
        /// </summary>
        int FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
        {
            FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
            return this.offset + (index << 2);
        }
        #endregion
    }
    // Greedy Vector Parser.
    [DebuggerDisplay("Greedy [ Kvp ], Count = {Count}")] internal sealed class GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Greedy<TInputBuffer> : IList<global::Acars.Models.SimClient.Messages.Kvp>, IReadOnlyList<global::Acars.Models.SimClient.Messages.Kvp> where TInputBuffer : IInputBuffer
    {
        /// <summary>
        /// Holds every parsed item; it is filled once in the constructor and never changed
        /// afterwards.
        /// </summary>
        private readonly List<global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>> list;
        /// <summary>
        /// Parses every slot in order while constructing the list, so cost and any parse failure
        /// come up front and later reads only index the List.
        /// </summary>
        public GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_Greedy(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
        {
            // The count is read as unsigned and cast to int; it sets both the List capacity and
            // the loop bound.
            int count = (int)buffer.ReadUInt(offset);
            offset += 4;
            // Pre-sized to the count so filling it needs no reallocation.
            List<global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer>> list = new(count);
            this.list = list;
            for (int i = 0; i < count; ++i)
            {
                // Each slot position is passed to the item-level Parse_Greedy; offset starts at
                // slot 0 and advances 4 per item.
                var item = global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Parse_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
                list.Add(item);
                // Moves to the next 4-byte slot. With the count at 40, items are read from 44, 48,
                // 52 and so on.
                offset += 4;
            }
        }
        /// <summary>
        /// Gets/Sets the value at the given index.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.Kvp this[int index]
        {
            // Reads come straight from the filled List; writes route to
            // FSThrow.NotMutable_DeserializedVector.
            get => this.GetItem(index);
            set => this.SetItem(index, value);
        }
        /// <summary>
        /// Gets the count of items in the vector.
        /// </summary>
        public int Count => this.list.Count;
        /// <summary>
        /// Gets the deserialization option used when creating this vector.
        /// </summary>
        public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Greedy;
        /// <summary>
        /// Has no CheckIndex of its own; an invalid index is handled by List's own indexer check.
        /// </summary>
        private global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.tableReader_78f32beac40e400ca11f883ab087890e_Greedy<TInputBuffer> GetItem(int index)
        {
            return this.list[index];
        }
        /// <summary>
        /// The List is never exposed for writing, so every set routes to
        /// FSThrow.NotMutable_DeserializedVector.
        /// </summary>
        private void SetItem(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        /// <summary>
        /// These members operate through this list's indexer via VectorsCommon; items are already
        /// parsed, so no buffer reads happen here.
        /// </summary>
        public bool Contains(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.Contains(this, item);
        }
        public int IndexOf(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
        }
        public void CopyTo(global::Acars.Models.SimClient.Messages.Kvp[] array, int arrayIndex)
        {
            FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
        }
        public System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Kvp> GetEnumerator()
        {
            return FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// Reported read-only; the members below all route to
        /// FSThrow.NotMutable_DeserializedVector.
        /// </summary>
        public bool IsReadOnly => true;
        #region Unsupported Interface Methods
        /// <summary>
        /// Unsupported IList members for the Greedy list.
        /// </summary>
        public void Add(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Clear()
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void Insert(int index, global::Acars.Models.SimClient.Messages.Kvp item)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public void RemoveAt(int index)
        {
            FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        public bool Remove(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
        }
        #endregion
    }
    // Greedy Mutable Vector Parser.
    [DebuggerDisplay("GreedyMutable [ Kvp ], Count = {Count}")] internal sealed class GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_GreedyMutable<TInputBuffer> : IList<global::Acars.Models.SimClient.Messages.Kvp>, IReadOnlyList<global::Acars.Models.SimClient.Messages.Kvp> where TInputBuffer : IInputBuffer
    {
        /// <summary>
        /// Stored from the constructor but not read by any member of this class.
        /// </summary>
        private readonly FlatSharp.Internal.TableFieldContext fieldContext;
        /// <summary>
        /// Ordinary List backing store; once filled, every change affects only this List and never
        /// the input buffer.
        /// </summary>
        private readonly List<global::Acars.Models.SimClient.Messages.Kvp> list;
        /// <summary>
        /// Parses every slot up front like Greedy, but keeps the results as Kvp in an editable
        /// List.
        /// </summary>
        public GeneratedVector_8cd074e9a2943e755f62d53bddfa6338_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext fieldContext)
        {
            int count = (int)buffer.ReadUInt(offset);
            offset += 4;
            this.fieldContext = fieldContext;
            // Created without a capacity hint, unlike Greedy, so it grows while the items are
            // added.
            List<global::Acars.Models.SimClient.Messages.Kvp> list = new();
            this.list = list;
            // Reads exactly count slots; later Add or Remove calls change Count but not the
            // buffer's stored count.
            for (int i = 0; i < count; ++i)
            {
                // Each 4-byte slot position goes to the item-level Parse_GreedyMutable, and the
                // result is stored as a Kvp.
                var item = global::FlatSharp.Compiler.Generated.N6A63D2930A8C58F636E4B70B976D424882740BCA28A3791D3087592B227F37E5.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
                list.Add(item);
                offset += 4;
            }
        }
        /// <summary>
        /// Gets/Sets the value at the given index.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.Kvp this[int index]
        {
            // Both accessors inline straight to the List indexer, so bounds checks are List's own.
            [MethodImpl(MethodImplOptions.AggressiveInlining)] get => this.GetItem(index);
            [MethodImpl(MethodImplOptions.AggressiveInlining)] set => this.SetItem(index, value);
        }
        /// <summary>
        /// Gets the count of items in the vector.
        /// </summary>
        public int Count => this.list.Count;
        /// <summary>
        /// Gets a value indicating whether this collection is read only.
        /// </summary>
        public bool IsReadOnly => false;
        /// <summary>
        /// Gets the deserialization option used when creating this vector.
        /// </summary>
        public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.GreedyMutable;
        /// <summary>
        /// Direct List read; an invalid index is reported by List.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private global::Acars.Models.SimClient.Messages.Kvp GetItem(int index)
        {
            return this.list[index];
        }
        /// <summary>
        /// Replaces the List entry only; the buffer that was parsed is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] private void SetItem(int index, global::Acars.Models.SimClient.Messages.Kvp value)
        {
            this.list[index] = value;
        }
        /// <summary>
        /// Add, Clear, Insert, RemoveAt and Remove forward to the List and follow its rules for
        /// indices and missing items.
        /// </summary>
        public void Add(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            this.list.Add(item);
        }
        public void Clear()
        {
            this.list.Clear();
        }
        public void Insert(int index, global::Acars.Models.SimClient.Messages.Kvp item)
        {
            this.list.Insert(index, item);
        }
        public void RemoveAt(int index)
        {
            this.list.RemoveAt(index);
        }
        /// <summary>
        /// Passes through List.Remove, which returns false when the item is not found.
        /// </summary>
        public bool Remove(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return this.list.Remove(item);
        }
        /// <summary>
        /// Unlike mutation, lookup goes through VectorsCommon with this list rather than calling
        /// List.Contains or List.IndexOf directly.
        /// </summary>
        public bool Contains(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.Contains(this, item);
        }
        public int IndexOf(global::Acars.Models.SimClient.Messages.Kvp item)
        {
            return FlatSharp.Internal.VectorsCommon.IndexOf(this, item);
        }
        public void CopyTo(global::Acars.Models.SimClient.Messages.Kvp[] array, int arrayIndex)
        {
            FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
        }
        /// <summary>
        /// Enumerates through VectorsCommon over this list, so it reflects any edits made since
        /// parsing.
        /// </summary>
        public System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Kvp> GetEnumerator()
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
