/*
 * Writes and reads FlatBuffers vectors of Gate tables, where each vector is a 4-byte element count
 * followed by one 4-byte slot per Gate. GetMaxSize and Serialize walk the caller's list in the
 * same order and hand each Gate to the item-level Helpers class in the N4E676… namespace, which
 * sizes and writes that single table. The four Parse_ methods follow the offset stored at a field
 * position to the vector start and wrap it in one of four IList<Gate> classes. Lazy parses an
 * element on every read, Progressive parses once and caches in 32-item rows, Greedy parses
 * everything up front, and GreedyMutable parses everything into an editable List<Gate>.
 */
using System;
using FlatSharp;
using FlatSharp.Attributes;
using FlatSharp.Internal;
using System.Runtime.CompilerServices;

namespace FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D
{
    #nullable disable
    #pragma warning disable
    /// <summary>
    /// Stateless entry points for one vector type. Callers pick the Parse_ variant that matches the
    /// chosen FlatBufferDeserializationOption, and the returned object reports that option through
    /// its DeserializationOption property.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("codegen", "codegen")]
    internal static class Helpers
    {
        /// <summary>
        /// Returns an upper bound on the bytes the vector can take, not its exact size. It is the
        /// fixed base of 14 plus each Gate's own maximum as reported by the item-level GetMaxSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> value)
        {
            // The count is read once here, and only the general IList branch below uses it as its
            // loop bound.
            var ___value = value.Count;

            // Fixed base, independent of the element count. An empty list therefore estimates 14.
            int ___totalSizeEstimate = 14;
            // All three branches run the same loop and differ only in how the element is fetched.
            // Arrays and List<T> are indexed through their concrete types, and any other IList
            // goes through the interface indexer.
            if (value is global::Acars.Models.SimClient.Messages.Gate[] itemArray)
            {
                for (int i = 0; i < itemArray.Length; ++i)
                {
                    var item = itemArray[i];
                    // Each element is checked with EnsureNonNull before its size is asked for, so
                    // a null Gate stops the estimate at that element.
                    SerializationHelpers.EnsureNonNull(item);
                    // Example: two Gates whose item-level maxima are 30 and 40 give 14 + 30 + 40 =
                    // 84.
                    ___totalSizeEstimate += global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.GetMaxSize(item);
                }
            }
            else if (value is global::System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Gate> itemList)
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    var item = itemList[i];
                    SerializationHelpers.EnsureNonNull(item);
                    ___totalSizeEstimate += global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.GetMaxSize(item);
                }
            }
            else
            {
                // Other IList implementations are walked up to the count read at entry rather than
                // re-reading Count on each pass.
                for (int i = 0; i < ___value; ++i)
                {
                    var item = value[i];
                    SerializationHelpers.EnsureNonNull(item);
                    ___totalSizeEstimate += global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.GetMaxSize(item);
                }
            }

            // Callers size the output span from this figure, so it must never fall below the bytes
            // that Serialize actually writes.
            return ___totalSizeEstimate;
        }

        /// <summary>
        /// Writes the vector into span and stores a relative offset to it at position offset, which
        /// is the field slot in the parent table. Element writing goes in list order, and each
        /// Gate's slot position is passed to the item-level Serialize.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
        {
            var ___value = value.Count;

            // Reserves room for the count plus count slots of 4 bytes each. The returned position
            // is where the 4-byte count goes.
            int ___vectorPos = context.AllocateVector(4, ___value, 4);
            // The parent's field slot at offset gets a uoffset pointing at the vector start.
            // Readers later reverse this in the Parse_ methods.
            spanWriter.WriteUOffset(span, offset, ___vectorPos);
            // The count is written first, so the elements begin 4 bytes later.
            spanWriter.WriteInt(span, ___value, ___vectorPos);
            // Example: if AllocateVector returns 100, the count sits at 100 and three elements use
            // slots 104, 108 and 112.
            ___vectorPos += 4;
            // The branch split mirrors GetMaxSize, so elements are visited in the same order in
            // which they were sized.
            if (value is global::Acars.Models.SimClient.Messages.Gate[] itemArray)
            {
                for (int i = 0; i < itemArray.Length; ++i)
                {
                    var item = itemArray[i];
                    SerializationHelpers.EnsureNonNull(item);
                    
                    // The item-level Serialize writes the Gate table elsewhere in the buffer and
                    // fills the 4-byte slot at ___vectorPos so that it refers to that table.
                    global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Serialize(spanWriter, span, item, ___vectorPos, context);
                    // Slots are fixed at 4 bytes, which matches the ItemSize of 4 and the index <<
                    // 2 used when reading.
                    ___vectorPos += 4;
                }
            }
            else if (value is global::System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Gate> itemList)
            {
                for (int i = 0; i < itemList.Count; ++i)
                {
                    var item = itemList[i];
                    SerializationHelpers.EnsureNonNull(item);
                    
                    global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Serialize(spanWriter, span, item, ___vectorPos, context);
                    ___vectorPos += 4;
                }
            }
            else
            {
                for (int i = 0; i < ___value; ++i)
                {
                    var item = value[i];
                    SerializationHelpers.EnsureNonNull(item);
                    
                    global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Serialize(spanWriter, span, item, ___vectorPos, context);
                    ___vectorPos += 4;
                }
            }
        }

        /// <summary>
        /// Resolves the field's uoffset to the vector's absolute position and returns a view that
        /// parses elements only when they are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext) where TInputBuffer : IInputBuffer
        {
            // The stored uoffset is relative to its own position. Example: offset 20 holding 12
            // gives offsetBase 32, where the count is read, with the first element slot at 36.
            var offsetBase = offset + buffer.ReadUOffset(offset);
            return new GeneratedVector_1b08263a0711362beb68633b3399dba9_Lazy<TInputBuffer>(buffer, offsetBase, remainingDepth, fieldContext);
        }

        /// <summary>
        /// Same offset resolution as Parse_Lazy. The returned view caches each parsed element after
        /// its first read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext) where TInputBuffer : IInputBuffer
        {
            var offsetBase = offset + buffer.ReadUOffset(offset);
            return new GeneratedVector_1b08263a0711362beb68633b3399dba9_Progressive<TInputBuffer>(buffer, offsetBase, remainingDepth, fieldContext);
        }

        /// <summary>
        /// Same offset resolution. The returned view parses every element inside its constructor,
        /// before this method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext) where TInputBuffer : IInputBuffer
        {
            var offsetBase = offset + buffer.ReadUOffset(offset);
            return new GeneratedVector_1b08263a0711362beb68633b3399dba9_Greedy<TInputBuffer>(buffer, offsetBase, remainingDepth, fieldContext);
        }

        /// <summary>
        /// Same offset resolution. The returned list is parsed eagerly and can be modified
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext) where TInputBuffer : IInputBuffer
        {
            var offsetBase = offset + buffer.ReadUOffset(offset);
            return new GeneratedVector_1b08263a0711362beb68633b3399dba9_GreedyMutable<TInputBuffer>(buffer, offsetBase, remainingDepth, fieldContext);
        }
    
        /// <summary>
        /// Read-only view that keeps only the buffer, the count and the first slot position. Every
        /// read builds a new item reader, so reading the same index twice yields two separate
        /// objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Lazy [ Gate ], Count = {Count}")]
        internal sealed class GeneratedVector_1b08263a0711362beb68633b3399dba9_Lazy<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate>, global::System.Collections.Generic.IReadOnlyList<global::Acars.Models.SimClient.Messages.Gate>, global::FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : global::FlatSharp.IInputBuffer
        {
            /// <summary>
            /// Position of element 0, which is the vector start plus 4. It is not the count's
            /// position.
            /// </summary>
            int offset;
            int count;
            TInputBuffer buffer;
            FlatSharp.Internal.TableFieldContext? fieldContext;
            short remainingDepth;
    
            public GeneratedVector_1b08263a0711362beb68633b3399dba9_Lazy(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext)
            {
                // The count is taken from the buffer once, and Count returns this copy from then
                // on.
                this.count = (int)memory.ReadUInt(offset);
                this.offset = offset + 4;
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
            }
    
            /// <summary>
            /// Gets or sets the item at the specified index.
            /// </summary>
            /// <param name="index">The index to get or set.</param>
            /// <returns>The item.</returns>
            public global::Acars.Models.SimClient.Messages.Gate this[int index]
            {
                // Indexed reads are range-checked and then parsed fresh from the buffer each time.
                get { return SafeParseItem(index); }
                set
                {
                    // The index is checked first, so an out-of-range set fails on the range check
                    // before reaching the not-mutable throw.
                    global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                    this.UnsafeWriteThrough(index, value);
                }
            }
    
            /// <summary>
            /// Count.
            /// </summary>
            public int Count => this.count;
    
            /// <summary>
            /// Lets callers see which deserialization mode produced this vector.
            /// </summary>
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Lazy;
    
            /// <summary>
            /// Safe accessor.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy<TInputBuffer> SafeParseItem(int index) 
            {
                // Rejects indexes outside 0..count-1 before any offset arithmetic is done.
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, count);
                return this.UnsafeParseItem(index);
            }
           
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy<TInputBuffer> UnsafeParseItem(int index)
            {
                // Each slot is 4 bytes, so index 3 with offset 36 reads the slot at 36 + 12 = 48.
                // The item-level Parse_Lazy follows that slot to the Gate table.
                int elemOffset = this.offset + ((int)index << 2);
                return global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Parse_Lazy<TInputBuffer>(this.buffer, elemOffset, this.remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.Gate value)
            {
                // Write-through is not supported in this mode. Both the setter and ItemAt-based
                // writers end in this throw.
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// Determines whether this instance contains the specified item.
            /// </summary>
            /// <param name="item">Value to test.</param>
            /// <returns>True if contains, false otherwise.</returns>
            public bool Contains(global::Acars.Models.SimClient.Messages.Gate item)
            {
                // Contains, IndexOf, CopyTo and the enumerator pass this vector itself to
                // VectorsCommon and work through its list interface, so in Lazy mode each element
                // they touch is parsed again.
                return global::FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            /// <summary>
            /// Gets the index of the specified item.
            /// </summary>
            /// <param name="item">The object to locate.</param>
            /// <returns>The index of the object or -1 if not found.</returns>
            public int IndexOf(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf(this, item);  
            }

            /// <summary>
            /// Copies the contents of this instance to an array.
            /// </summary>
            /// <param name="array">An existing, allocated array.</param>
            /// <param name="arrayIndex">The index to start copying at in the destination array.</param>
            public void CopyTo(global::Acars.Models.SimClient.Messages.Gate[] array, int arrayIndex)
            {
                global::FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            /// <summary>
            /// Gets an enumerator.
            /// </summary>
            public global::System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Gate> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Reports read-only to match the mutators below, each of which throws.
            /// </summary>
            public bool IsReadOnly => true;

            /// <summary>
            /// Add, Clear, Insert, RemoveAt and Remove all go to
            /// FSThrow.NotMutable_DeserializedVector. Remove returns that helper's result only to
            /// satisfy its bool signature.
            /// </summary>
            public void Add(global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// These explicit members expose the raw layout (buffer, 4-byte item size and
            /// first-slot offset) to FlatSharp internals without adding to the public surface.
            /// </summary>
            IInputBuffer global::FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;

            /// <summary>
            /// Goes through the same range check as the indexer and returns a freshly parsed item.
            /// </summary>
            object global::FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index) => this.SafeParseItem(index);

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, Count);
                // Returns a slot's absolute buffer position. Example: index 2 with offset 36 gives
                // 44.
                return this.offset + ((int)index << 2);
            }
        }
    
        /// <summary>
        /// Read-only view that parses each element on its first read and keeps it in a jagged array
        /// of 32-slot rows, which are allocated only when an index inside them is first touched.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Progressive [ Gate ], Count = {Count}")]
        internal sealed class GeneratedVector_1b08263a0711362beb68633b3399dba9_Progressive<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate>, global::System.Collections.Generic.IReadOnlyList<global::Acars.Models.SimClient.Messages.Gate>, global::FlatSharp.Internal.IFlatBufferDeserializedVector where TInputBuffer : global::FlatSharp.IInputBuffer
        {
            private int offset;
            private int count;
            private TInputBuffer buffer;
            private FlatSharp.Internal.TableFieldContext? fieldContext;
            private short remainingDepth;

            /// <summary>
            /// Row width. Indexes map to row index / 32 and column index % 32.
            /// </summary>
            private const uint ChunkSize = 32;
            /// <summary>
            /// Outer array sized once in the constructor. Rows start null and are created on demand
            /// by CreateRow.
            /// </summary>
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[][] items;
    
            public GeneratedVector_1b08263a0711362beb68633b3399dba9_Progressive(TInputBuffer memory, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext)
            {
                var count = (int)memory.ReadUInt(offset);
                this.count = count;
                this.offset = offset + 4;
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;
                // Division rounds down, then one row is added. Count 70 gives 3 rows, count 64
                // also gives 3 (the last is never touched), and count 0 gives 1.
                var rows = (int)(count / ChunkSize) + 1;
                this.items = new global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[rows][];
            }
    
            /// <summary>
            /// Gets or sets the item at the specified index.
            /// </summary>
            /// <param name="index">The index to get or set.</param>
            /// <returns>The item.</returns>
            public global::Acars.Models.SimClient.Messages.Gate this[int index]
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
    
            /// <summary>
            /// Count.
            /// </summary>
            public int Count => this.count;
    
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Progressive;
    
            /// <summary>
            /// Example: index 70 maps to row 2, column 6.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
            {
                rowIndex = index / ChunkSize;
                colIndex = index % ChunkSize;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[] GetOrCreateRow(global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[][] items, uint rowIndex) 
            {
                // Returns an existing row, or allocates and stores one when the slot is still
                // null.
                return items[rowIndex] ?? this.CreateRow(items, rowIndex);
            }

            /// <summary>
            /// Runs only once per row. It stores the new row in the shared items array before
            /// returning, so later reads of any index in that row find it there.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[] CreateRow(global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[][] items, uint rowIndex) 
            {
                var row = new global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>[(int)ChunkSize];
                items[rowIndex] = row;
                return row;
            }
    
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer> ProgressiveGet(int index)
            {
                // The range check comes before GetAddress, so a negative index never reaches the
                // unsigned cast with a wrapped value.
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                
                GetAddress((uint)index, out uint rowIndex, out uint colIndex);

                var row = GetOrCreateRow(items, rowIndex);
                var value = row[colIndex];
                // A null cell means not yet parsed. Once it is filled, the same reader instance is
                // returned on every later read of that index.
                if (value == null)
                {
                    value = this.UnsafeParseItem(index);
                    row[colIndex] = value;
                }

                return value;
            }
    
            private void ProgressiveSet(int index, global::Acars.Models.SimClient.Messages.Gate value)
            {
                this.InlineProgressiveSet(index, value);
            }
    
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void InlineProgressiveSet(int index, global::Acars.Models.SimClient.Messages.Gate value)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                // As in the Lazy view, the index is checked and then the write is refused.
                this.UnsafeWriteThrough(index, value);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer> UnsafeParseItem(int index) 
            {
                // Same 4-byte slot arithmetic as the Lazy view. Example: index 5 with offset 36
                // gives 56.
                int elemOffset = this.offset + ((int)index << 2);
                return this.UnsafeParseFromOffset(elemOffset);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer> UnsafeParseFromOffset(int offset)
            {
                // Parses through the item-level Parse_Progressive, so the Gate returned is itself
                // a progressive reader over the same buffer.
                return global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Parse_Progressive<TInputBuffer>(this.buffer, offset, this.remainingDepth);            
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void UnsafeWriteThrough(int index, global::Acars.Models.SimClient.Messages.Gate value)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// Determines whether this instance contains the specified item.
            /// </summary>
            /// <param name="item">Value to test.</param>
            /// <returns>True if contains, false otherwise.</returns>
            public bool Contains(global::Acars.Models.SimClient.Messages.Gate item)
            {
                // VectorsCommon receives this vector, so elements it reads through the indexer are
                // parsed and cached as a side effect.
                return global::FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            /// <summary>
            /// Gets the index of the specified item.
            /// </summary>
            /// <param name="item">The object to locate.</param>
            /// <returns>The index of the object or -1 if not found.</returns>
            public int IndexOf(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf(this, item);  
            }

            /// <summary>
            /// Copies the contents of this instance to an array.
            /// </summary>
            /// <param name="array">An existing, allocated array.</param>
            /// <param name="arrayIndex">The index to start copying at in the destination array.</param>
            public void CopyTo(global::Acars.Models.SimClient.Messages.Gate[] array, int arrayIndex)
            {
                global::FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            /// <summary>
            /// Gets an enumerator.
            /// </summary>
            public global::System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Gate> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Read-only, the same as the Lazy view. Every mutator below throws.
            /// </summary>
            public bool IsReadOnly => true;

            public void Add(global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            IInputBuffer global::FlatSharp.Internal.IFlatBufferDeserializedVector.InputBuffer => this.buffer;

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.ItemSize => 4;

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetBase => this.offset;

            /// <summary>
            /// ItemAt shares ProgressiveGet with the indexer, so it both reads from and fills the
            /// same cache.
            /// </summary>
            object global::FlatSharp.Internal.IFlatBufferDeserializedVector.ItemAt(int index) => this.ProgressiveGet(index);

            int global::FlatSharp.Internal.IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, Count);
                // Slot position is computed directly from offset and never depends on whether the
                // item has been parsed and cached.
                return this.offset + ((int)index << 2);
            }
        }
    
        /// <summary>
        /// Read-only list that parses every element in its constructor. After construction, reads
        /// come from an in-memory List and no longer touch buffer offsets.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Greedy [ Gate ], Count = {Count}")]
        internal sealed class GeneratedVector_1b08263a0711362beb68633b3399dba9_Greedy<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate>, global::System.Collections.Generic.IReadOnlyList<global::Acars.Models.SimClient.Messages.Gate> where TInputBuffer : global::FlatSharp.IInputBuffer
        {
            /// <summary>
            /// Holds the parsed item readers in vector order. Its Count is the vector's Count.
            /// </summary>
            System.Collections.Generic.List<global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer>> list;
    
            public GeneratedVector_1b08263a0711362beb68633b3399dba9_Greedy(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext)
            {
                var count = (int)buffer.ReadUInt(offset);
                offset += 4;
                // Capacity is preset to the count read from the buffer, so the loop fills the list
                // without regrowing it.
                var list = new System.Collections.Generic.List<global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer>>(count);
                this.list = list;
                // Slots are visited in order at offset, offset+4, offset+8 and so on, so list
                // index i matches vector index i.
                for (int i = 0; i < count; ++i)
                {
                    var item = global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Parse_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add(item);
                    offset += 4;
                }
            }
    
            /// <summary>
            /// Gets or sets the item at the specified index.
            /// </summary>
            /// <param name="index">The index to get or set.</param>
            /// <returns>The item.</returns>
            public global::Acars.Models.SimClient.Messages.Gate this[int index]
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
            /// Count.
            /// </summary>
            public int Count => this.list.Count;
    
            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.Greedy;
    
            /// <summary>
            /// Relies on the List indexer for bounds, so a bad index raises List's own out-of-range
            /// exception rather than going through CheckIndex.
            /// </summary>
            private global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer> GetItem(int index) => this.list[index];
    
            /// <summary>
            /// Setting by index is refused in this mode.
            /// </summary>
            private void SetItem(int index, global::Acars.Models.SimClient.Messages.Gate value) => global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();

            /// <summary>
            /// Determines whether this instance contains the specified item.
            /// </summary>
            /// <param name="item">Value to test.</param>
            /// <returns>True if contains, false otherwise.</returns>
            public bool Contains(global::Acars.Models.SimClient.Messages.Gate item)
            {
                // Goes through this vector's indexer, which here reads only the pre-parsed list.
                return global::FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            /// <summary>
            /// Gets the index of the specified item.
            /// </summary>
            /// <param name="item">The object to locate.</param>
            /// <returns>The index of the object or -1 if not found.</returns>
            public int IndexOf(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf(this, item);  
            }

            /// <summary>
            /// Copies the contents of this instance to an array.
            /// </summary>
            /// <param name="array">An existing, allocated array.</param>
            /// <param name="arrayIndex">The index to start copying at in the destination array.</param>
            public void CopyTo(global::Acars.Models.SimClient.Messages.Gate[] array, int arrayIndex)
            {
                global::FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            /// <summary>
            /// Gets an enumerator.
            /// </summary>
            public global::System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Gate> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Read-only like the Lazy and Progressive views. This class does not implement
            /// IFlatBufferDeserializedVector, so it exposes no buffer offsets.
            /// </summary>
            public bool IsReadOnly => true;

            /// <summary>
            /// Add, Clear, Insert, RemoveAt and Remove all throw through FSThrow, the same as the
            /// other read-only views.
            /// </summary>
            public void Add(global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.Models.SimClient.Messages.Gate item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }
        }
    
        /// <summary>
        /// Editable list built eagerly from the buffer. All changes go only to the in-memory List,
        /// and the buffer is never written.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("GreedyMutable [ Gate ], Count = {Count}")]
        internal sealed class GeneratedVector_1b08263a0711362beb68633b3399dba9_GreedyMutable<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.Models.SimClient.Messages.Gate>, global::System.Collections.Generic.IReadOnlyList<global::Acars.Models.SimClient.Messages.Gate> where TInputBuffer : global::FlatSharp.IInputBuffer
        {
            /// <summary>
            /// Kept from the constructor argument. None of the members shown here read it.
            /// </summary>
            FlatSharp.Internal.TableFieldContext? fieldContext;
            /// <summary>
            /// Typed as List&lt;Gate&gt;, unlike Greedy's list of reader types, so it can hold any
            /// Gate the caller adds or sets.
            /// </summary>
            System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Gate> list;
    
            public GeneratedVector_1b08263a0711362beb68633b3399dba9_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth, FlatSharp.Internal.TableFieldContext? fieldContext)
            {
                var count = (int)buffer.ReadUInt(offset);
                offset += 4;
                this.fieldContext = fieldContext;
                // Created without a preset capacity, so for large counts it grows as items are
                // added.
                var list = new System.Collections.Generic.List<global::Acars.Models.SimClient.Messages.Gate>();
                this.list = list;
                for (int i = 0; i < count; ++i)
                {
                    // Each slot at offset + 4*i is parsed with the item-level Parse_GreedyMutable
                    // and cast to Gate, keeping list order equal to vector order.
                    var item = (global::Acars.Models.SimClient.Messages.Gate)global::FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
                    list.Add((global::Acars.Models.SimClient.Messages.Gate)item);
                    offset += 4;
                }
            }
    
            /// <summary>
            /// Gets or sets the item at the specified index.
            /// </summary>
            /// <param name="index">The index to get or set.</param>
            /// <returns>The item.</returns>
            public global::Acars.Models.SimClient.Messages.Gate this[int index]
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    // Reads straight from the list. A bad index raises List's own out-of-range
                    // exception.
                    return this.GetItem(index);
                }

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                set
                {
                    // Replaces the list entry. The buffer is left unchanged.
                    this.SetItem(index, (global::Acars.Models.SimClient.Messages.Gate)value);
                }
            }
    
            /// <summary>
            /// Count.
            /// </summary>
            public int Count => this.list.Count;

            /// <summary>
            /// Reports writable, which is consistent with the mutators below that change the list.
            /// </summary>
            public bool IsReadOnly => false;

            public FlatBufferDeserializationOption DeserializationOption => FlatBufferDeserializationOption.GreedyMutable;
    
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private global::Acars.Models.SimClient.Messages.Gate GetItem(int index) => this.list[index];
    
            /// <summary>
            /// Stores the given Gate at the index. Later reads see this object, not the parsed one.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void SetItem(int index, global::Acars.Models.SimClient.Messages.Gate value) => this.list[index] = (global::Acars.Models.SimClient.Messages.Gate)value;

            /// <summary>
            /// Add, Clear, Insert, RemoveAt and Remove forward to List&lt;Gate&gt;, so Count
            /// changes with them.
            /// </summary>
            public void Add(global::Acars.Models.SimClient.Messages.Gate item)
            {
                this.list.Add((global::Acars.Models.SimClient.Messages.Gate)item);
            }

            public void Clear()
            {
                this.list.Clear();
            }

            public void Insert(int index, global::Acars.Models.SimClient.Messages.Gate item)
            {
                this.list.Insert(index, (global::Acars.Models.SimClient.Messages.Gate)item);
            }

            public void RemoveAt(int index)
            {
                this.list.RemoveAt(index);
            }

            public bool Remove(global::Acars.Models.SimClient.Messages.Gate item)
            {
                // Returns List.Remove's result, which is false when the item is not present.
                return this.list.Remove((global::Acars.Models.SimClient.Messages.Gate)item);
            }

            /// <summary>
            /// Determines whether this instance contains the specified item.
            /// </summary>
            /// <param name="item">Value to test.</param>
            /// <returns>True if contains, false otherwise.</returns>
            public bool Contains(global::Acars.Models.SimClient.Messages.Gate item)
            {
                // VectorsCommon sees this list through its interface, so its results reflect any
                // edits made since parsing.
                return global::FlatSharp.Internal.VectorsCommon.Contains(this, item);
            }

            /// <summary>
            /// Gets the index of the specified item.
            /// </summary>
            /// <param name="item">The object to locate.</param>
            /// <returns>The index of the object or -1 if not found.</returns>
            public int IndexOf(global::Acars.Models.SimClient.Messages.Gate item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf(this, item);  
            }

            /// <summary>
            /// Copies the contents of this instance to an array.
            /// </summary>
            /// <param name="array">An existing, allocated array.</param>
            /// <param name="arrayIndex">The index to start copying at in the destination array.</param>
            public void CopyTo(global::Acars.Models.SimClient.Messages.Gate[] array, int arrayIndex)
            {
                // Copies the current list contents, including edits, starting at arrayIndex.
                global::FlatSharp.Internal.VectorsCommon.CopyTo(this, array, arrayIndex);
            }

            /// <summary>
            /// Gets an enumerator.
            /// </summary>
            public global::System.Collections.Generic.IEnumerator<global::Acars.Models.SimClient.Messages.Gate> GetEnumerator()
            {
                // Enumerates the current list contents through VectorsCommon.
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}
