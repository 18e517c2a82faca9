/*
 * Serializes and deserializes FlatBuffers vectors of DataRef items, handing each element to the
 * Helpers class in the other namespace. GetMaxSize sums a size bound for a list, and Serialize
 * writes a 4-byte count followed by one 4-byte slot per item, letting the element helper fill each
 * slot. Reading starts at one of the four Parse_ methods, which follow the stored relative offset
 * to the vector and wrap it in a list class chosen by deserialization mode. Lazy parses an element
 * again on every read, and Progressive parses it once and caches it in rows of 32. Greedy parses
 * everything up front into a read-only list, and GreedyMutable does the same into a list that can
 * be edited.
 */
namespace FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24 {

    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Internal;
    
    /// <summary>
    /// Stateless entry points for this one vector type; every method takes the buffer, offsets and
    /// context it needs as arguments.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Returns 14 plus the element helper's GetMaxSize for every item, so an empty list yields
        /// 14, and two items the helper rates at 20 each yield 54. Every item is passed to
        /// EnsureNonNull before its size is added.
        /// </summary>
        internal static int GetMaxSize(

            global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> value)
        {
            // count is read once here but only the general IList branch below uses it; the array
            // and List branches enumerate directly.
            int count = value.Count;
            // The sum starts at a fixed 14 before any item is added; changing it changes the bound
            // every caller gets for this vector.
            int maxSize = 14;
            // Arrays and List<T> get their own foreach loops so enumeration goes through the
            // concrete type; any other IList falls through to the indexed loop.
            if (value is global::Acars.SimClient.Messages.DataRef[] array)
            {
                foreach (var item in array)
                {
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    // Adds the element helper's bound for this one item; items are summed
                    // independently, so the total grows linearly with the count.
                    maxSize += FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.GetMaxSize(item);
                }
            }
            else if (value is global::System.Collections.Generic.List<global::Acars.SimClient.Messages.DataRef> list)
            {
                foreach (var item in list)
                {
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    maxSize += FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.GetMaxSize(item);
                }
            }
            else
            {
                // Fallback for any other IList implementation, read by index from 0 up to the
                // count taken at entry.
                for (int i = 0; i < count; ++i)
                {
                    global::Acars.SimClient.Messages.DataRef item = value[i];
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    maxSize += FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.GetMaxSize(item);
                }
            }
            return maxSize;
        }

        /// <summary>
        /// Writes the vector for value and stores at offset a relative pointer to it. The count
        /// goes first, then count 4-byte slots, each passed to the element helper's Serialize at
        /// its own position. For 3 items placed at vectorOffset 200, the count sits at 200 and the
        /// slots at 204, 208 and 212.
        /// </summary>
        internal static void Serialize<TSpanWriter>(
            TSpanWriter spanWriter,
            global::System.Span<byte> span,

            global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> value, int offset, global::FlatSharp.Internal.SerializationContext context)
            where TSpanWriter : global::FlatSharp.ISpanWriter
        {
            int count = value.Count;
            // Reserves space for count items through the context, passing 4 for the other two
            // arguments to match the 4-byte slot per item; the returned position is where the
            // count is written.
            int vectorOffset = context.AllocateVector(4, count, 4);

            // The uoffset at offset must point at the vector's count, so it is written with the
            // value from AllocateVector before vectorOffset moves past the count.
            spanWriter.WriteUOffset(span, offset, vectorOffset);
            spanWriter.WriteInt(span, count, vectorOffset);
            // Moves from the count to the first item slot; each loop iteration below adds 4 after
            // its item, keeping item i at the start plus 4 + 4*i.
            vectorOffset += 4;
            
            if (value is global::Acars.SimClient.Messages.DataRef[] array)
            {
                foreach (var item in array)
                {
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    // Hands the element helper this item's slot position together with the shared
                    // span, writer and context, so all elements write through the same allocator.
                    FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset, context);
                    vectorOffset += 4;
                }

                // Returning here keeps the array path from reaching the List and IList branches
                // below.
                return;
            }
            
            else if (value is global::System.Collections.Generic.List<global::Acars.SimClient.Messages.DataRef> list)
            {
                foreach (var item in list)
                {
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset, context);
                    vectorOffset += 4;
                }

                return;
            }
            else
            {
                // Items are read by index up to the count taken at entry, the same value already
                // written as the vector's count, so items added to the list during the call are
                // not written.
                for (int i = 0; i < count; ++i)
                {
                    global::Acars.SimClient.Messages.DataRef item = value[i];
                    global::FlatSharp.Internal.SerializationHelpers.EnsureNonNull(item);
                    FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Serialize<TSpanWriter>(spanWriter, span, item, vectorOffset, context);
                    vectorOffset += 4;
                }
            }
        }

        /// <summary>
        /// The four Parse_ methods differ only in which list class they build. Each reads the
        /// relative offset stored at offset and adds it to offset, so a stored 24 at offset 40 puts
        /// the vector's count at 64.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Parse_Lazy<TInputBuffer>(
            TInputBuffer buffer,
            int offset,

            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
        {
            // remainingDepth and fieldContext are handed unchanged to the list, which passes
            // remainingDepth on to each element parse.
            return new GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset),

            remainingDepth, fieldContext);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Parse_Progressive<TInputBuffer>(
            TInputBuffer buffer,
            int offset,

            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
        {
            // Same target computation as Parse_Lazy; the returned list keeps each element once it
            // has been read.
            return new GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset),

            remainingDepth, fieldContext);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Parse_Greedy<TInputBuffer>(
            TInputBuffer buffer,
            int offset,

            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
        {
            // Here the list's constructor parses every element before returning, so all element
            // parsing happens inside this call.
            return new GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset),

            remainingDepth, fieldContext);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef> Parse_GreedyMutable<TInputBuffer>(
            TInputBuffer buffer,
            int offset,

            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            where TInputBuffer : IInputBuffer
        {
            // Like Parse_Greedy, but the returned list accepts edits.
            return new GeneratedVector_62e413dfb0266d661dba64af3cf0f105_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset),

            remainingDepth, fieldContext);
        }

        /// <summary>
        /// Read-only view that keeps only the buffer and positions and caches nothing, so each
        /// indexer read calls the element helper's Parse_Lazy for that slot again.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Lazy [ DataRef ], Count = {Count}")]
        internal sealed class GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Lazy<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.SimClient.Messages.DataRef>, IFlatBufferDeserializedVector
            where TInputBuffer : IInputBuffer
        {

            /// <summary>
            /// Position of the first item slot, 4 bytes past the count.
            /// </summary>
            readonly int offset;
            /// <summary>
            /// Item count read once from the buffer in the constructor; every index check in this
            /// class uses this value.
            /// </summary>
            readonly int count;
            readonly TInputBuffer buffer;

            readonly global::FlatSharp.Internal.TableFieldContext fieldContext;

            readonly short remainingDepth;

            public GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Lazy(TInputBuffer memory, int offset,
            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            {
                // The count is read at the vector start, and the slots then begin 4 bytes later.
                this.count = (int)memory.ReadUInt(offset);
                this.offset = offset + 4;
                this.buffer = memory;

                this.fieldContext = fieldContext;

                this.remainingDepth = remainingDepth;
            }

            /// <summary>
            /// The getter checks the index and then parses. The setter checks the index and then
            /// calls UnsafeWriteThrough, which only raises the not-mutable error, so an
            /// out-of-range index is reported before the mutability error.
            /// </summary>
            public global::Acars.SimClient.Messages.DataRef this[int index]
            {
                get => SafeParseItem(index);

                set
                {
                    global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                    UnsafeWriteThrough(index, value);
                }
            }

            public int Count => count;

            public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Lazy;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer> SafeParseItem(int index)
            {
                // CheckIndex against count keeps UnsafeParseItem from reading past the last slot.
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);
                return UnsafeParseItem(index);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer> UnsafeParseItem(int index)
            {
                // The slot address is this.offset + 4 * index; with this.offset at 64, index 3
                // reads the slot at 76.
                int offset = this.offset + index * 4;
                return FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Parse_Lazy(this.buffer, offset, this.remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            void UnsafeWriteThrough(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                // Vectors in this mode cannot be written; every mutating member of the class ends
                // at this same throw helper.
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// Contains, IndexOf, CopyTo and enumeration hand this list to VectorsCommon, so any
            /// element they reach is parsed through this class's members rather than from a
            /// separate copy.
            /// </summary>
            public bool Contains(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.Contains<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public int IndexOf(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public void CopyTo(global::Acars.SimClient.Messages.DataRef[] array, int arrayIndex) => global::FlatSharp.Internal.VectorsCommon.CopyTo<global::Acars.SimClient.Messages.DataRef>(this, array, arrayIndex);

            public IEnumerator<global::Acars.SimClient.Messages.DataRef> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator<global::Acars.SimClient.Messages.DataRef>(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <summary>
            /// Add, Clear, Insert, RemoveAt and Remove below all call the not-mutable throw helper;
            /// Remove returns that helper's result to satisfy its bool signature.
            /// </summary>
            public bool IsReadOnly => true;

            public void Add(global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            /// <summary>
            /// These explicit members expose the raw layout: the buffer, a 4-byte item size and
            /// OffsetBase as the first slot. OffsetOf(i) is OffsetBase + 4 * i after a range check,
            /// so base 64 and index 2 give 72.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedVector.InputBuffer => buffer;

            int IFlatBufferDeserializedVector.ItemSize => 4;

            int IFlatBufferDeserializedVector.OffsetBase => offset;

            /// <summary>
            /// Goes through SafeParseItem, so it parses the element again just like the indexer.
            /// </summary>
            object IFlatBufferDeserializedVector.ItemAt(int index)
            {
                return SafeParseItem(index);
            }

            int IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
                return offset + (index * 4);
            }
        }

        /// <summary>
        /// Read-only view that parses each element on first access and keeps it, storing parsed
        /// items in rows of 32 that are allocated only when an index in that row is first read.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Progressive [ DataRef ], Count = {Count}")]
        internal sealed class GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Progressive<TInputBuffer> : global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.SimClient.Messages.DataRef>, IFlatBufferDeserializedVector
            where TInputBuffer : IInputBuffer
        {

            /// <summary>
            /// Row width; an index maps to row index / 32 and column index % 32.
            /// </summary>
            const uint ChunkSize = (uint)32;

            readonly int offset;
            readonly int count;
            readonly TInputBuffer buffer;

            /// <summary>
            /// Jagged cache: the outer array is sized in the constructor, each inner row stays null
            /// until needed, and each entry stays null until its element is parsed.
            /// </summary>
            readonly FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[][] items;

            readonly global::FlatSharp.Internal.TableFieldContext fieldContext;

            readonly short remainingDepth;

            public GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Progressive(TInputBuffer memory, int offset,
            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            {
                int count = (int)memory.ReadUInt(offset);
                this.count = count;
                this.offset = offset + 4;
                this.buffer = memory;
                this.fieldContext = fieldContext;
                this.remainingDepth = remainingDepth;

                // One row per full group of 32 plus one more, so count 70 gives 3 rows and count
                // 64 also gives 3 with the last never reached; count 0 still gives 1 row.
                int numRows = ((int)(count / ChunkSize)) + 1;
                items = new FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[numRows][];
            }

            public global::Acars.SimClient.Messages.DataRef this[int index]
            {
                get => ProgressiveGet(index);

                // The setter only reaches the not-mutable throw after an index check.
                set => ProgressiveSet(index, value);
            }

            public int Count => count;

            public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Progressive;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            static void GetAddress(uint index, out uint rowIndex, out uint colIndex)
            {
                // Example: index 70 gives row 2, column 6.
                rowIndex = (index / ChunkSize);
                colIndex = (index % ChunkSize);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[] GetOrCreateRow(
                FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[][] items, uint rowIndex)
            {
                // Returns an existing row directly; the allocation sits in CreateRow, which is
                // marked NoInlining, so this method stays small.
                return items[rowIndex] ?? CreateRow(items, rowIndex);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[] CreateRow(FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[][] items, uint rowIndex)
            {
                // Allocates a 32-entry row and stores it in the outer array in the same
                // expression, so later reads of any index in this row reuse it.
                return items[rowIndex] = new FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>[ChunkSize];
            }

            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer> ProgressiveGet(int index)
            {
                // The index check runs before GetAddress, so the uint cast and row lookup only see
                // values from 0 to count - 1.
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);

                GetAddress((uint)index, out uint rowIndex, out uint colIndex);

                var row = GetOrCreateRow(items, rowIndex);

                var parsedValue = row[colIndex];

                // A null entry means the element is not yet parsed; after parsing, the result is
                // stored so later reads of this index return the cached reference without reading
                // the buffer.
                if (parsedValue == null)
                {
                    parsedValue = UnsafeParseItem(index);
                    row[colIndex] = parsedValue;
                }

                return parsedValue;
            }

            void ProgressiveSet(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                InlineProgressiveSet(index, value);
            }

            // Intentionally decorate with AggressiveInlining. We do not want to expose this as seperate method
            // when only one call site exists.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            void InlineProgressiveSet(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.count);

                UnsafeWriteThrough(index, value);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer> UnsafeParseItem(int index)
            {
                // Same slot arithmetic as the Lazy vector; only the element parse mode differs.
                var offset = this.offset + index * 4;
                return UnsafeParseFromOffset(offset);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer> UnsafeParseFromOffset(int offset)
            {
                return FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Parse_Progressive(this.buffer, offset, this.remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            void UnsafeWriteThrough(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Contains(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.Contains<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public int IndexOf(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public void CopyTo(global::Acars.SimClient.Messages.DataRef[] array, int arrayIndex) => global::FlatSharp.Internal.VectorsCommon.CopyTo<global::Acars.SimClient.Messages.DataRef>(this, array, arrayIndex);

            public IEnumerator<global::Acars.SimClient.Messages.DataRef> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator<global::Acars.SimClient.Messages.DataRef>(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public bool IsReadOnly => true;

            public void Add(global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            IInputBuffer IFlatBufferDeserializedVector.InputBuffer => buffer;

            int IFlatBufferDeserializedVector.ItemSize => 4;

            int IFlatBufferDeserializedVector.OffsetBase => offset;

            /// <summary>
            /// Goes through the indexer, so items reached through this interface share the row
            /// cache.
            /// </summary>
            object IFlatBufferDeserializedVector.ItemAt(int index)
            {
                return ((IList<global::Acars.SimClient.Messages.DataRef>)this)[index];
            }

            int IFlatBufferDeserializedVector.OffsetOf(int index)
            {
                global::FlatSharp.Internal.VectorUtilities.CheckIndex(index, this.Count);
                return offset + (index * 4);
            }
        }

        /// <summary>
        /// Parses every element in the constructor into a List of the element helper's Greedy
        /// readers and keeps no buffer or offsets; reads are list lookups and every write throws.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("Greedy [ DataRef ], Count = {Count}")]
        internal sealed class GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Greedy<TInputBuffer> : IList<global::Acars.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.SimClient.Messages.DataRef>
            where TInputBuffer : IInputBuffer
        {

            readonly global::System.Collections.Generic.List<FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>> list;

            public GeneratedVector_62e413dfb0266d661dba64af3cf0f105_Greedy(TInputBuffer buffer, int offset,
            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            {
                // The count is at the vector start; offset then moves to the first slot and
                // advances 4 per item, so element i is parsed from the vector start plus 4 + 4*i.
                int count = (int)buffer.ReadUInt(offset);
                offset += 4;

                // The list is created with capacity count, so adding the parsed items does not
                // reallocate.
                var listTemp = new global::System.Collections.Generic.List<FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>>(count);
                this.list = listTemp;

                for (int i = 0; i < count; ++i)
                {
                    // remainingDepth passes through unchanged to each element; fieldContext is not
                    // passed to the element parse.
                    FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer> newItem = FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Parse_Greedy(
                        buffer,
                        offset,
                        remainingDepth);

                    listTemp.Add(newItem);
                    offset += 4;
                }
            }

            public global::Acars.SimClient.Messages.DataRef this[int index]
            {
                get => GetItem(index);
                set => SetItem(index, value);
            }

            /// <summary>
            /// Count comes from the list, which holds exactly the stored count once the constructor
            /// finishes.
            /// </summary>
            public int Count => list.Count;

            public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.Greedy;

            FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer> GetItem(int index)
            {
                // There is no CheckIndex here; an out-of-range index is rejected by List<T>'s own
                // indexer with ArgumentOutOfRangeException.
                return this.list[index];
            }

            void SetItem(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Contains(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.Contains<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public int IndexOf(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public void CopyTo(global::Acars.SimClient.Messages.DataRef[] array, int arrayIndex) => global::FlatSharp.Internal.VectorsCommon.CopyTo<global::Acars.SimClient.Messages.DataRef>(this, array, arrayIndex);

            public IEnumerator<global::Acars.SimClient.Messages.DataRef> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator<global::Acars.SimClient.Messages.DataRef>(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public bool IsReadOnly => true;

            public void Add(global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Clear()
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void Insert(int index, global::Acars.SimClient.Messages.DataRef item)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public void RemoveAt(int index)
            {
                global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }

            public bool Remove(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.FSThrow.NotMutable_DeserializedVector();
            }
        }

        /// <summary>
        /// Parses all elements up front like the Greedy vector, but stores them as plain DataRef
        /// entries in a List that every IList member edits directly. Changes affect only this list,
        /// not the buffer it was read from.
        /// </summary>
        [global::System.Diagnostics.DebuggerDisplay("GreedyMutable [ DataRef ], Count = {Count}")]
        internal sealed class GeneratedVector_62e413dfb0266d661dba64af3cf0f105_GreedyMutable<TInputBuffer> : IList<global::Acars.SimClient.Messages.DataRef>, IReadOnlyList<global::Acars.SimClient.Messages.DataRef>
            where TInputBuffer : IInputBuffer
        {

            readonly global::FlatSharp.Internal.TableFieldContext fieldContext;

            readonly global::System.Collections.Generic.List<global::Acars.SimClient.Messages.DataRef> list;

            public GeneratedVector_62e413dfb0266d661dba64af3cf0f105_GreedyMutable(TInputBuffer buffer, int offset,
            short remainingDepth,
            global::FlatSharp.Internal.TableFieldContext fieldContext)
            {
                int count = (int)buffer.ReadUInt(offset);
                offset += 4;

                this.fieldContext = fieldContext;

                // Unlike the Greedy vector, the list starts without a preset capacity, so it may
                // reallocate while the items are added.
                var listTemp = new global::System.Collections.Generic.List<global::Acars.SimClient.Messages.DataRef>();
                this.list = listTemp;

                for (int i = 0; i < count; ++i)
                {
                    // Each element is parsed in GreedyMutable mode and stored as a DataRef, so a
                    // later set or Insert can place any DataRef beside it.
                    FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer> newItem = FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B.Helpers.Parse_GreedyMutable(
                        buffer,
                        offset,
                        remainingDepth);

                    listTemp.Add(newItem);
                    offset += 4;
                }
            }

            public global::Acars.SimClient.Messages.DataRef this[int index]
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.GetItem(index);

                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                set => this.SetItem(index, value);
            }

            public int Count => this.list.Count;

            /// <summary>
            /// Reports writable, unlike the other three vectors in this class.
            /// </summary>
            public bool IsReadOnly => false;

            public global::FlatSharp.FlatBufferDeserializationOption DeserializationOption => global::FlatSharp.FlatBufferDeserializationOption.GreedyMutable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            global::Acars.SimClient.Messages.DataRef GetItem(int index)
            {
                return this.list[index];
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            void SetItem(int index, global::Acars.SimClient.Messages.DataRef value)
            {
                // Replaces only the list entry, with List<T>'s own range check; nothing is written
                // back to the input buffer.
                this.list[index] = value;
            }

            public void Add(global::Acars.SimClient.Messages.DataRef item)
            {
                // item is already a DataRef, so the as cast passes it through unchanged, null
                // included.
                this.list.Add(item as global::Acars.SimClient.Messages.DataRef);
            }

            public void Clear()
            {
                this.list.Clear();
            }

            public void Insert(int index, global::Acars.SimClient.Messages.DataRef item)
            {
                this.list.Insert(index, item as global::Acars.SimClient.Messages.DataRef);
            }

            public void RemoveAt(int index)
            {
                this.list.RemoveAt(index);
            }

            public bool Remove(global::Acars.SimClient.Messages.DataRef item)
            {
                return this.list.Remove(item as global::Acars.SimClient.Messages.DataRef);
            }

            /// <summary>
            /// Contains and IndexOf still go through VectorsCommon with this list rather than
            /// calling the List&lt;T&gt; methods.
            /// </summary>
            public bool Contains(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.Contains<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public int IndexOf(global::Acars.SimClient.Messages.DataRef item)
            {
                return global::FlatSharp.Internal.VectorsCommon.IndexOf<global::Acars.SimClient.Messages.DataRef>(this, item);
            }

            public void CopyTo(global::Acars.SimClient.Messages.DataRef[] array, int arrayIndex) => global::FlatSharp.Internal.VectorsCommon.CopyTo<global::Acars.SimClient.Messages.DataRef>(this, array, arrayIndex);

            public IEnumerator<global::Acars.SimClient.Messages.DataRef> GetEnumerator()
            {
                return global::FlatSharp.Internal.VectorsCommon.GetEnumerator<global::Acars.SimClient.Messages.DataRef>(this);
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }

    }

}
