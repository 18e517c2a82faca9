/*
 * Reads and writes FlatBuffer vectors whose items are DataRef tables. On the write side,
 * GetMaxSize bounds the bytes a list needs, and Serialize writes three things: a uoffset at the
 * field position, a 4-byte count, and one 4-byte slot per item that the item-level Helpers of the
 * other namespace fills in. On the read side, the four Parse_ methods follow the field's uoffset
 * to the vector and wrap it in an IList view. Lazy parses an item on every access, Progressive
 * parses each item once and caches it in 32-wide rows, Greedy parses all items up front, and
 * GreedyMutable parses all items up front into an editable list.
 */
#pragma warning disable
namespace FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using FlatSharp;
    using FlatSharp.Internal;

    
/// <summary>
/// Static holder for the size bound, the serializer, the four read-side list classes and their
/// Parse_ entry points; the nested classes are reached through this class name.
/// </summary>
internal static class Helpers
{
/// <summary>
/// Returns an upper bound on the bytes needed, not an exact size: a fixed 14 (4 + 10) plus each
/// item's own bound from the item-level GetMaxSize. For example, three items with bounds 20, 20 and
/// 30 give 14 + 70 = 84, and an empty list gives 14.
/// </summary>
internal static System.Int32 GetMaxSize(IList<global::Acars.Models.SimClient.Messages.DataRef> value)
{
    // Read once on entry and used only by the general IList branch; the array and List branches
    // loop over their own length.
    var count = value.Count;
    var maxSize = 4 + 10;


    // Look for arrays.
    if (value is global::Acars.Models.SimClient.Messages.DataRef[] itemArray)
    {
        // Array branch indexes the array directly; the sum matches what the general loop would
        // give for the same items.
        for (int i = 0; i < itemArray.Length; ++i)
        {
            var item = itemArray[i];
            // Each item passes through EnsureNonNull before its bound is added to the total.
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            // Adds the bound of this item's table as computed by the item-level Helpers in the
            // other namespace.
            maxSize += global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.GetMaxSize(item);
        }

        // Returns early so the general loop below does not count these items a second time.
        return maxSize;
    }

    // Look for lists.
    if (value is List<global::Acars.Models.SimClient.Messages.DataRef> itemList)
    {
        // List branch uses List's own Count and indexer rather than the IList interface.
        for (int i = 0; i < itemList.Count; ++i)
        {
            var item = itemList[i];
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            maxSize += global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.GetMaxSize(item);
        }

        return maxSize;
    }

    // Other ilists.
    {
        // Any other IList is read through the interface indexer, using the count taken on entry.
        for (int i = 0; i < count; ++i)
        {
            global::Acars.Models.SimClient.Messages.DataRef item = value[i];
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            maxSize += global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.GetMaxSize(item);
        }
    }

    
    // Reached only after the general branch; both fast paths have already returned.
    return maxSize;
}

/// <summary>
/// Writes one vector field. The slot at offset gets a uoffset to freshly allocated space, the count
/// is written first in that space, and each item then gets a 4-byte slot in order. Example: if the
/// allocation returns 200 and there are three items, the count goes at 200 and the item slots at
/// 204, 208 and 212.
/// </summary>
internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, IList<global::Acars.Models.SimClient.Messages.DataRef> value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
{
    // Captured once; it is both the number written as the count and the number of slots requested
    // from the context.
    var count = value.Count;

    // Asks the shared context for room for count 4-byte items; the position returned is where the
    // vector begins and where the count is written.
    var writeOffset = context.AllocateVector(4, count, 4);
    // Points the field slot at the vector start; Parse_ methods later find the vector by adding
    // this stored uoffset to the field position.
    spanWriter.WriteUOffset(span, offset, writeOffset);

    // Count prefix comes before the items, which is where the read-side constructors look for it.
    spanWriter.WriteInt(span, count, writeOffset);
    // Steps past the count so the first item slot is 4 bytes after the vector start.
    writeOffset += 4;


    // The three branches write the same bytes and differ only in how they reach the items.
    if (value is global::Acars.Models.SimClient.Messages.DataRef[] itemArray)
    {
        for (int i = 0; i < itemArray.Length; ++i)
        {
            var item = itemArray[i];
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            // Hands the current slot position and the shared context to the item-level Serialize,
            // which writes this item at that slot.
            global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Serialize(spanWriter, span, item, writeOffset, context);
            // Advances one 4-byte slot, the same stride the readers use as offset + index * 4.
            writeOffset += 4;
        }
    }
    else if (value is List<global::Acars.Models.SimClient.Messages.DataRef> itemList)
    {
        for (int i = 0; i < itemList.Count; ++i)
        {
            var item = itemList[i];
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            // List branch; same per-item steps as the array branch.
            global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Serialize(spanWriter, span, item, writeOffset, context);
            writeOffset += 4;
        }
    }
    else
    {
        // General IList branch, bounded by the count taken on entry.
        for (int i = 0; i < count; ++i)
        {
            global::Acars.Models.SimClient.Messages.DataRef item = value[i];
            global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);

            global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Serialize(spanWriter, span, item, writeOffset, context);
            writeOffset += 4;
        }
    }
}

/// <summary>
/// Vector Source - Direct;
/// List Type - Lazy;
/// Item Type - FlatBufferTable;
/// Field Context - 919e5ade08b3f4b25d7c217e5419a567.
/// </summary>
[DebuggerDisplay("Lazy [ DataRef ], Count = {Count}")]
internal sealed class GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Lazy<
        TInputBuffer> : 
        IList<global::Acars.Models.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.Models.SimClient.Messages.DataRef>, IFlatBufferDeserializedVector 
    where TInputBuffer : IInputBuffer
{
    /// <summary>
    /// Position of the first item slot, 4 bytes past the count.
    /// </summary>
    private readonly int offset;
    /// <summary>
    /// Item count read from the buffer once at construction; every index check uses it.
    /// </summary>
    private readonly int count;
    private readonly TInputBuffer buffer;
    private readonly TableFieldContext fieldContext;
    /// <summary>
    /// Passed to every item parse.
    /// </summary>
    private readonly short remainingDepth;

    public GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Lazy(
        TInputBuffer memory,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
    {
        // The constructor receives the vector start, where the count is stored as an unsigned
        // 32-bit value.
        this.count = (int)memory.ReadUInt(offset);
        // With a vector at 100, the count is read at 100 and the items start at 104.
        this.offset = offset + 4;
        this.buffer = memory;
        this.fieldContext = fieldContext;
        this.remainingDepth = remainingDepth;
    }

    /// <summary>
    /// Getter parses the item anew on every call; setter checks the index and then ends in
    /// UnsafeWriteThrough.
    /// </summary>
    public global::Acars.Models.SimClient.Messages.DataRef this[int index]
    {
        get
        {
            return this.SafeParseItem(index);
        }

        set
        {
            // The index is checked first, so a bad index is reported as such before the write is
            // refused.
            Internal.VectorUtilities.CheckIndex(index, this.count);
            this.UnsafeWriteThrough(index, value);
        }
    }

    public int Count => this.count;

    public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Lazy;

    /// <summary>
    /// Bounds-checks the index against count before the unchecked parse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Lazy<TInputBuffer> SafeParseItem(int index)
    {
        Internal.VectorUtilities.CheckIndex(index, this.count);
        return this.UnsafeParseItem(index);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Lazy<TInputBuffer> UnsafeParseItem(int index)
    {
        // Item i sits at offset + 4 * i; with offset 104, index 3 reads the slot at 116.
        var finalOffset = this.offset + (index * 4);

        // Nothing is stored in this class, so every read of an index parses its table from the
        // buffer again.
        return global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Parse_Lazy<TInputBuffer>(
            this.buffer,
            finalOffset,
            this.remainingDepth);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        // Writes are refused; this view only reads from the buffer.
        FSThrow.NotMutable_DeserializedVector();
    }

    /// <summary>
    /// Contains, IndexOf, CopyTo and enumeration are delegated to VectorsCommon with this list.
    /// </summary>
    public bool Contains(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.Contains(this, item);

    public int IndexOf(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.IndexOf(this, item);

    public void CopyTo(global::Acars.Models.SimClient.Messages.DataRef[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);

    public IEnumerator<global::Acars.Models.SimClient.Messages.DataRef> GetEnumerator() => VectorsCommon.GetEnumerator(this);

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    /// <summary>
    /// Reports read-only, consistent with every mutator below routing to FSThrow.
    /// </summary>
    public bool IsReadOnly => true;

    /// <summary>
    /// Add, Clear, Insert, RemoveAt and Remove all go to FSThrow.NotMutable_DeserializedVector.
    /// </summary>
    public void Add(global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void Clear() => FSThrow.NotMutable_DeserializedVector();

    public void Insert(int index, global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();

    /// <summary>
    /// The return value is there because C# needs a return on every path of a bool method; the call
    /// before it is not known to the language to never return.
    /// </summary>
    public bool Remove(global::Acars.Models.SimClient.Messages.DataRef item) { FSThrow.NotMutable_DeserializedVector(); return default; }

    /// <summary>
    /// Exposes the buffer and slot layout through IFlatBufferDeserializedVector: 4-byte items
    /// starting at offset.
    /// </summary>
    IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;

    int IFlatBufferDeserializedVector.ItemSize => 4;

    int IFlatBufferDeserializedVector.OffsetBase => this.offset;

    /// <summary>
    /// Goes through SafeParseItem, so the index is bounds-checked and a fresh parse is returned.
    /// </summary>
    object IFlatBufferDeserializedVector.ItemAt(int index) => this.SafeParseItem(index);

    /// <summary>
    /// Gives the buffer position of an item's slot, using the same offset + 4 * index formula after
    /// an index check.
    /// </summary>
    int IFlatBufferDeserializedVector.OffsetOf(int index)
    {
        Internal.VectorUtilities.CheckIndex(index, this.Count);
        return this.offset + (index * 4);
    }
}
/// <summary>
/// Vector Source - OffsetAndCount;
/// List Type - Progressive;
/// Item Type - FlatBufferTable;
/// Field Context - 919e5ade08b3f4b25d7c217e5419a567.
/// </summary>
[DebuggerDisplay("Progressive [ DataRef ], Count = {Count}")]
internal sealed class GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Progressive<
        TInputBuffer> : 
        IList<global::Acars.Models.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.Models.SimClient.Messages.DataRef>, IFlatBufferDeserializedVector 
    where TInputBuffer : IInputBuffer
{
    /// <summary>
    /// Width of each cache row; the constructor's literal 32 must stay equal to this value.
    /// </summary>
    private const uint ChunkSize = 32;
    
    private readonly int offset;
    private readonly int count;
    private readonly TInputBuffer buffer;
    private readonly TableFieldContext fieldContext;
    private readonly short remainingDepth;

    /// <summary>
    /// Jagged cache of parsed items, with one row per 32 indices; a row stays null until one of its
    /// indices is first read.
    /// </summary>
    private readonly global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[][] items;

    public GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Progressive(
        TInputBuffer memory,
        int offset,
        short remainingDepth,
        TableFieldContext fieldContext)
    {
        // Count read once at the vector start; the cache size is derived from it.
        var tmp = (int)memory.ReadUInt(offset);
        this.count = tmp;
        
        this.offset = offset + 4;
        this.buffer = memory;
        this.fieldContext = fieldContext;
        this.remainingDepth = remainingDepth;

        // One row per 32 items plus one: a count of 70 gives 3 rows for indices 0 to 69, a count
        // of 64 also gives 3 with the last never touched, and a count of 0 gives 1.
        uint rows = (uint)(tmp / 32) + 1;
        // Only the outer array is allocated here; GetOrCreateRow adds the inner rows on demand.
        this.items = new global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[rows][];
    }

    public global::Acars.Models.SimClient.Messages.DataRef this[int index]
    {
        get
        {
            return this.ProgressiveGet(index);
        }

        set
        {
            this.ProgressiveSet(index, value);
        }
    }

    public int Count => this.count;

    public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Progressive;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
    {
        // Splits the index into row and column; index 65 maps to row 2, column 1.
        rowIndex = index / ChunkSize;
        colIndex = index % ChunkSize;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[] GetOrCreateRow(
        global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[][] items,
        uint rowIndex)
    {
        // Returns the existing row or creates it on first use.
        return items[rowIndex] ?? CreateRow(items, rowIndex);
    }

    /// <summary>
    /// Allocates a 32-slot row and stores it in items so later lookups find it; kept out of line
    /// with NoInlining since it runs at most once per row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[] CreateRow(
        global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[][] items,
        uint rowIndex)
    {
        var newRow = new global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer>[ChunkSize];
        items[rowIndex] = newRow;

        return newRow;
    }

    /// <summary>
    /// Checks the index, finds its cache cell, parses on the first read and stores the result, so
    /// later reads of the same index return the same object.
    /// </summary>
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer> ProgressiveGet(int index)
    {
        Internal.VectorUtilities.CheckIndex(index, count);

        GetAddress((uint)index, out uint rowIndex, out uint colIndex);

        var row = this.items;
        var deserializedRow = GetOrCreateRow(row, rowIndex);

        var item = deserializedRow[colIndex];
        // An empty cell means this index has not been read yet.
        if (item is null)
        {
            item = this.UnsafeParseItem(index);
            deserializedRow[colIndex] = item;
        }

        return item;
    }

    /// <summary>
    /// Setter path: index check first, then the refusing write-through.
    /// </summary>
    private void ProgressiveSet(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        this.InlineProgressiveSet(index, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void InlineProgressiveSet(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        Internal.VectorUtilities.CheckIndex(index, this.count);
        this.UnsafeWriteThrough(index, value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer> UnsafeParseItem(int index)
    {
        // Same slot formula as the Lazy view: offset + 4 * index.
        var finalOffset = this.offset + (index * 4);
        return this.UnsafeParseFromOffset(finalOffset);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer> UnsafeParseFromOffset(int offset)
    {
        // Delegates to the item-level Parse_Progressive with this vector's buffer and depth.
        return global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Parse_Progressive<TInputBuffer>(
            this.buffer,
            offset,
            this.remainingDepth);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        // Writes are refused; the cache and buffer are left unchanged.
        FSThrow.NotMutable_DeserializedVector();
    }

    public bool Contains(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.Contains(this, item);

    public int IndexOf(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.IndexOf(this, item);

    public void CopyTo(global::Acars.Models.SimClient.Messages.DataRef[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);

    public IEnumerator<global::Acars.Models.SimClient.Messages.DataRef> GetEnumerator() => VectorsCommon.GetEnumerator(this);

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    /// <summary>
    /// Read-only; all mutators below go to FSThrow.
    /// </summary>
    public bool IsReadOnly => true;

    public void Add(global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void Clear() => FSThrow.NotMutable_DeserializedVector();

    public void Insert(int index, global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();

    public bool Remove(global::Acars.Models.SimClient.Messages.DataRef item) { FSThrow.NotMutable_DeserializedVector(); return default; }

    IInputBuffer IFlatBufferDeserializedVector.InputBuffer => this.buffer;

    int IFlatBufferDeserializedVector.ItemSize => 4;

    int IFlatBufferDeserializedVector.OffsetBase => this.offset;

    /// <summary>
    /// Uses ProgressiveGet, so a read through this interface also fills the cache.
    /// </summary>
    object IFlatBufferDeserializedVector.ItemAt(int index) => this.ProgressiveGet(index);

    /// <summary>
    /// Slot position for an index after the bounds check, independent of the cache.
    /// </summary>
    int IFlatBufferDeserializedVector.OffsetOf(int index)
    {
        Internal.VectorUtilities.CheckIndex(index, this.Count);
        return this.offset + (index * 4);
    }
}


/// <summary>
/// Vector Source - Direct;
/// List Type - Greedy;
/// Item Type - FlatBufferTable;
/// Field Context - 919e5ade08b3f4b25d7c217e5419a567.
/// </summary>
[DebuggerDisplay("Greedy [ DataRef ], Count = {Count}")]
internal sealed class GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Greedy<
        TInputBuffer> : 
        IList<global::Acars.Models.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.Models.SimClient.Messages.DataRef> 
    where TInputBuffer : IInputBuffer
{
    /// <summary>
    /// Holds every item, parsed once in the constructor.
    /// </summary>
    private readonly List<global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer>> list;

    /// <summary>
    /// Unlike the Parse_ entry points, this constructor receives the vector start, where the count
    /// is stored, and parses every item before returning.
    /// </summary>
    public GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Greedy(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
    {
        var count = (int)buffer.ReadUInt(offset);
        // Moves from the count to the first item slot.
        offset += 4;

        // Pre-sized to count so the adds below need no regrowth.
        var internalList = new List<global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer>>(count);
        this.list = internalList;

        for (int i = 0; i < count; ++i)
        {
            // Items are parsed in slot order, each with the item-level Parse_Greedy at the current
            // slot, and offset then advances 4 bytes.
            global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer> writeThroughObj = global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Parse_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
            internalList.Add(writeThroughObj);
            offset += 4;
        }
    }

    public global::Acars.Models.SimClient.Messages.DataRef this[int index]
    {
        get
        {
            return this.GetItem(index);
        }

        set
        {
            this.SetItem(index, value);
        }
    }

    /// <summary>
    /// Count comes from the list, which holds exactly the parsed items.
    /// </summary>
    public int Count => this.list.Count;

    public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Greedy;

    private global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer> GetItem(int index)
    {
        // Out-of-range indices are caught by List's own bounds check rather than
        // VectorUtilities.CheckIndex.
        return this.list[index];
    }

    private void SetItem(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        // Writes are refused for this view.
        FSThrow.NotMutable_DeserializedVector();
    }

    public bool Contains(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.Contains(this, item);

    public int IndexOf(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.IndexOf(this, item);

    public void CopyTo(global::Acars.Models.SimClient.Messages.DataRef[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);

    public IEnumerator<global::Acars.Models.SimClient.Messages.DataRef> GetEnumerator() => VectorsCommon.GetEnumerator(this);

    IEnumerator IEnumerable.GetEnumerator()
    {
        return this.GetEnumerator();
    }

    /// <summary>
    /// Read-only; all mutators below go to FSThrow.
    /// </summary>
    public bool IsReadOnly => true;

    public void Add(global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void Clear() => FSThrow.NotMutable_DeserializedVector();

    public void Insert(int index, global::Acars.Models.SimClient.Messages.DataRef item) => FSThrow.NotMutable_DeserializedVector();

    public void RemoveAt(int index) => FSThrow.NotMutable_DeserializedVector();

    public bool Remove(global::Acars.Models.SimClient.Messages.DataRef item) { FSThrow.NotMutable_DeserializedVector(); return default; }
}


/// <summary>
/// Vector Source - Direct;
/// List Type - GreedyMutable;
/// Item Type - FlatBufferTable;
/// Field Context - 919e5ade08b3f4b25d7c217e5419a567.
/// </summary>
[DebuggerDisplay("GreedyMutable [ DataRef ], Count = {Count}")]
internal sealed class GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_GreedyMutable<
        TInputBuffer> : 
        IList<global::Acars.Models.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.Models.SimClient.Messages.DataRef> 
    where TInputBuffer : IInputBuffer
{
    private readonly TableFieldContext fieldContext;

    /// <summary>
    /// Typed as DataRef rather than the reader type, so any DataRef can be stored or inserted after
    /// parsing.
    /// </summary>
    private readonly List<global::Acars.Models.SimClient.Messages.DataRef> list;

    /// <summary>
    /// Parses every item at construction like the Greedy view, but keeps no reference to the buffer
    /// afterwards.
    /// </summary>
    public GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
    {
        var count = (int)buffer.ReadUInt(offset);
        offset += 4;

        this.fieldContext = fieldContext;
        // Not pre-sized; it grows as the items are added.
        var internalList = new List<global::Acars.Models.SimClient.Messages.DataRef>();
        this.list = internalList;

        for (int i = 0; i < count; ++i)
        {
            // Each slot is parsed with the item-level Parse_GreedyMutable and added in slot order.
            global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.tableReader_2393b95420d34041b8a700e50355af01_GreedyMutable<TInputBuffer> readerObj = global::FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
            internalList.Add(readerObj);
            offset += 4;
        }
    }

    public global::Acars.Models.SimClient.Messages.DataRef this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
        {
            return this.GetItem(index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            this.SetItem(index, value);
        }
    }

    public int Count => this.list.Count;

    /// <summary>
    /// Editable, unlike the other three views.
    /// </summary>
    public bool IsReadOnly => false;

    public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.GreedyMutable;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private global::Acars.Models.SimClient.Messages.DataRef GetItem(int index)
    {
        return this.list[index];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void SetItem(int index, global::Acars.Models.SimClient.Messages.DataRef value)
    {
        // Replaces the list entry only; the buffer this was parsed from is not touched.
        this.list[index] = value;
    }

    /// <summary>
    /// Mutators forward to the inner List, so edits live only in memory and change Count
    /// accordingly.
    /// </summary>
    public void Add(global::Acars.Models.SimClient.Messages.DataRef item) => list.Add(item);

    public void Clear() => list.Clear();

    public void Insert(int index, global::Acars.Models.SimClient.Messages.DataRef item) => list.Insert(index, item);

    public void RemoveAt(int index) => list.RemoveAt(index);

    public bool Remove(global::Acars.Models.SimClient.Messages.DataRef item) => list.Remove(item);

    /// <summary>
    /// Searches and copying go through VectorsCommon, so they see the list's current contents after
    /// any edits.
    /// </summary>
    public bool Contains(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.Contains(this, item);

    public int IndexOf(global::Acars.Models.SimClient.Messages.DataRef item) => VectorsCommon.IndexOf(this, item);

    public void CopyTo(global::Acars.Models.SimClient.Messages.DataRef[] array, int arrayIndex) => VectorsCommon.CopyTo(this, array, arrayIndex);

    public IEnumerator<global::Acars.Models.SimClient.Messages.DataRef> GetEnumerator() => VectorsCommon.GetEnumerator(this);

    IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
}


    /// <summary>
    /// offset is the position of the field, which holds a uoffset relative to itself. Example: a
    /// field at 40 holding 24 puts the vector at 64, where the count is read and the items start at
    /// 68.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<global::Acars.Models.SimClient.Messages.DataRef> Parse_Lazy<TInputBuffer>(
            TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
    {
        return new global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Lazy<TInputBuffer>(
            buffer, 
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }

    /// <summary>
    /// Same lookup as Parse_Lazy, but the result caches each item after its first read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<global::Acars.Models.SimClient.Messages.DataRef> Parse_Progressive<TInputBuffer>(
            TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
    {
        return new global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Progressive<TInputBuffer>(
            buffer, 
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }

    /// <summary>
    /// Same lookup, but all items are parsed before the list is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<global::Acars.Models.SimClient.Messages.DataRef> Parse_Greedy<TInputBuffer>(
        TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
    {
        return new global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_Greedy<TInputBuffer>(
            buffer, 
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }

    /// <summary>
    /// Same lookup, but returns an editable list whose changes stay in memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static IList<global::Acars.Models.SimClient.Messages.DataRef> Parse_GreedyMutable<TInputBuffer>(
        TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
    {
        return new global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.GeneratedVector_919e5ade08b3f4b25d7c217e5419a567_GreedyMutable<TInputBuffer>(
            buffer, 
            offset + buffer.ReadUOffset(offset),
            remainingDepth,
            fieldContext);
    }
}

}
#pragma warning restore
