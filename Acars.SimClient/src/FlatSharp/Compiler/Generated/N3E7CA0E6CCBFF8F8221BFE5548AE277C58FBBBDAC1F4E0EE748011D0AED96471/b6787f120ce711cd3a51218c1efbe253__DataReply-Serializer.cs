/*
 * Writes and reads the DataReply table, whose only field is an optional list of DataRef at vtable
 * index 0. Serializer.Write and GetMaxSize call Helpers.Serialize and Helpers.GetMaxSize, which
 * lay out the table and its vtable and then hand the list to the Helpers class of another
 * namespace. The Serializer's Parse methods follow the root offset and build one of four DataReply
 * subclasses. Lazy reads the field on every get, Progressive reads it once and caches it, and
 * Greedy and GreedyMutable read it in the constructor. Only GreedyMutable lets the field be set.
 * All four readers return null when the field is absent and pass the same field metadata to the
 * list parser.
 */
namespace FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471 {
    using global::System;
    using global::FlatSharp;
    using global::System.Runtime.CompilerServices;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("", "CS1591")]
    internal static class Helpers
    {
        [global::System.CodeDom.Compiler.GeneratedCode("flatbuffers", "7.8.0"), global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal static int GetMaxSize(global::Acars.SimClient.Messages.DataReply value)
        {
            int vtableSize = 11 + 4 + 6;
            global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs = value.Datarefs;
            // Only null skips the list's bound; an empty list still goes through the list helper
            // and adds whatever it reports.
            if (Datarefs != null)
            {
                vtableSize += global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.GetMaxSize(Datarefs);
            }

            return vtableSize;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, global::System.Span<byte> span, global::Acars.SimClient.Messages.DataReply value, int offset, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // Reserves 11 bytes with alignment 4. originalObjectEnd is where the table starts, and
            // its first 4 bytes later hold the distance to the vtable.
            int originalObjectEnd = context.AllocateSpace(11, 4);
            
            // The slot at offset gets a relative offset to the table, which the Parse_* methods
            // add back to find it. When called from Write, this is the root slot at 0.
            spanWriter.WriteUOffset(span, offset, originalObjectEnd);

            // Field slots start after the 4-byte vtable distance; nextObjectIndex tracks the end
            // of the table bytes used so far.
            int nextObjectIndex = originalObjectEnd + 4;
            // A vtable with no field entries is 4 bytes, two ushorts for its own length and the
            // table size; the one field entry adds 2.
            int vtableLength = 4 /* vtable prefix */;
            // Six bytes hold the header plus the single Datarefs entry at byte 4. Only the used
            // prefix is handed to FinishVTable.
            global::System.Span<byte> vtable = stackalloc byte[6];

            global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs = value.Datarefs;
            // DatarefsOffset left equal to originalObjectEnd marks a null list. A present list
            // always lands at least 4 bytes later, and the check before the list write relies on
            // this.
            int DatarefsOffset = originalObjectEnd;
            if (Datarefs != null) 
            {
                // Pads nextObjectIndex to a multiple of 4 so the 4-byte offset slot for the list
                // is aligned.
                nextObjectIndex += FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextObjectIndex, 4);
                DatarefsOffset = nextObjectIndex;
                nextObjectIndex += 4 /* write offset */;
                // Only a present list grows the vtable to include the Datarefs entry; a null list
                // leaves it at 4 bytes with no entry for the field.
                vtableLength = 6;
            }

            // Stores the field's position relative to the table start. For a null list this is 0,
            // the value the readers treat as absent, though the 4-byte slice then leaves it out
            // anyway.
            spanWriter.WriteUShort(vtable, (ushort)(DatarefsOffset - originalObjectEnd), 4);
            int tableSize = (int)(nextObjectIndex - originalObjectEnd);
            // Moves context.Offset back by the reserved bytes the table did not use, so the next
            // allocation starts right after the table. Example: with a list and no padding,
            // nextObjectIndex ends at originalObjectEnd + 8, so tableSize is 8 and 3 bytes are
            // given back. With no list, tableSize is 4 and 7 are given back.
            context.Offset -= 11 - tableSize;

            // The header is filled only once the entries are known: the vtable length goes at byte
            // 0 and the table size at byte 2.
            spanWriter.WriteUShort(vtable, (ushort)vtableLength, 0);
            spanWriter.WriteUShort(vtable, (ushort)tableSize, 2);
            // FinishVTable takes the used slice of the stack vtable and returns the vtable's
            // position in span, which the next step needs.
            int vtableIndex = context.FinishVTable(span, vtable.Slice(0, vtableLength));

            // Per the FlatBuffers layout, a reader finds the vtable by subtracting this signed int
            // from the table position. Example: a table at 40 with its vtable at 52 stores -12,
            // and 40 - (-12) gives 52.
            spanWriter.WriteInt(span, (int)(originalObjectEnd - vtableIndex), offset: originalObjectEnd);

            // The list is written last, after the vtable. DatarefsOffset is passed as the slot
            // that refers to it, just as this method itself receives offset.
            if (DatarefsOffset != originalObjectEnd)
            {
                FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Serialize<TSpanWriter>(spanWriter, span, Datarefs, DatarefsOffset, context);
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => new tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        [System.Diagnostics.DebuggerDisplay("Lazy DataReply")]
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal sealed class tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Lazy<TInputBuffer> : global::Acars.SimClient.Messages.DataReply, IFlatBufferDeserializedObject
            where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Stored so reads can happen after construction; default! only satisfies the nullable
            /// check, since the constructor always assigns it.
            /// </summary>
            private TInputBuffer __buffer = default!;
            private int __offset;
            private short __remainingDepth;
            /// <summary>
            /// Parsed once in the constructor and passed by value to each ReadIndex0Value call, so
            /// gets never locate the vtable again.
            /// </summary>
            private FlatSharp.Internal.VTable4 __vtable;

            #pragma warning disable CS0169 // Unused fields
            #pragma warning disable CS0414 // Assigned but not used
            #pragma warning disable CS0649
            #pragma warning disable IDE0044 // Add readonly modifier
            #pragma warning disable SA1502 // Element should not be on a single line
            #pragma warning disable SA1505 // Opening braces should not be followed by blank line

            /// <summary>
            /// One context per closed generic type, shared by every instance. It is passed both to
            /// the base constructor and to OnFlatSharpDeserialized.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Lazy);

            
            [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);

                // Called last so the hook runs only after buffer, offset, depth and vtable are all
                // set.
                this.OnFlatSharpDeserialized(__CtorContext);
            }
            
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataReply);

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => __buffer;

            /// <summary>
            /// True for the Lazy and Progressive readers, which keep their buffer; the Greedy
            /// readers report false and expose no InputBuffer.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs 
            { 
                get => ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth); 
                // Every reader except GreedyMutable rejects sets through FSThrow.NotMutable.
                set => FlatSharp.Internal.FSThrow.NotMutable();
            }
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vtableOffset;
                int relativeOffset;
                
                // Index 0 is Datarefs, the table's only field. A relative offset of 0 means the
                // writer left it out, and null is returned without calling the list parser.
                relativeOffset = vtable.OffsetOf(buffer, 0);
                if (relativeOffset == 0)
                {
                    
                    return null;
                }

                // The absolute position of the field's 4-byte slot is the table offset plus the
                // relative offset, for example 100 + 4 = 104; the list parser is given this slot
                // position.
                vtableOffset = offset + relativeOffset;
                
                
                // remainingDepth is passed on unchanged, along with the shared Datarefs field
                // context.
                return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Lazy<TInputBuffer>(buffer, vtableOffset, remainingDepth, global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.tableMetadata_eb18bc3a0ad1449189ecb4541641013d.Datarefs);
            }
            
            #pragma warning restore IDE0044 // Add readonly modifier
            #pragma warning restore SA1502 // Element should not be on a single line
            #pragma warning restore CS0414 // Assigned but not used
            #pragma warning restore CS0169 // Unused fields
            #pragma warning restore CS0649
            #pragma warning restore SA1505 // Opening braces should not be followed by blank line
        }
        
        [System.Diagnostics.DebuggerDisplay("Progressive DataReply")]
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal sealed class tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Progressive<TInputBuffer> : global::Acars.SimClient.Messages.DataReply, IFlatBufferDeserializedObject
            where TInputBuffer : IInputBuffer
        {
            private TInputBuffer __buffer = default!;
            private int __offset;
            private short __remainingDepth;
            private FlatSharp.Internal.VTable4 __vtable;

            /// <summary>
            /// Bit 1 records that __index0Value has been filled; no other bit is used by this type.
            /// </summary>
            private byte __mask0;

            private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? __index0Value;

            #pragma warning disable CS0169 // Unused fields
            #pragma warning disable CS0414 // Assigned but not used
            #pragma warning disable CS0649
            #pragma warning disable IDE0044 // Add readonly modifier
            #pragma warning disable SA1502 // Element should not be on a single line
            #pragma warning disable SA1505 // Opening braces should not be followed by blank line

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Progressive);

            [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                FlatSharp.Internal.VTable4.Create(buffer, offset, out __vtable);
                
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataReply);

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => __buffer;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs 
            { 
                get
                {
                    // The mask, not __index0Value, decides whether to read. An absent field that
                    // parsed to null is therefore cached too and not read again.
                    if ((__mask0 & (1)) == 0)
                    {
                        __index0Value = ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        // The bit is set only after __index0Value is assigned, so a read that
                        // throws leaves it clear and the next get tries again.
                        FlatSharp.Internal.SerializationHelpers.CombineMask(ref __mask0, 1);
                    }

                    return __index0Value;
                }
                set => FlatSharp.Internal.FSThrow.NotMutable();
            }
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vtableOffset;
                int relativeOffset;
                
                relativeOffset = vtable.OffsetOf(buffer, 0);
                if (relativeOffset == 0)
                {
                    
                    return null;
                }

                vtableOffset = offset + relativeOffset;
                
                
                return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Progressive<TInputBuffer>(buffer, vtableOffset, remainingDepth, global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.tableMetadata_eb18bc3a0ad1449189ecb4541641013d.Datarefs);
            }
            
            #pragma warning restore IDE0044 // Add readonly modifier
            #pragma warning restore SA1502 // Element should not be on a single line
            #pragma warning restore CS0414 // Assigned but not used
            #pragma warning restore CS0169 // Unused fields
            #pragma warning restore CS0649
            #pragma warning restore SA1505 // Opening braces should not be followed by blank line
        }
        
        [System.Diagnostics.DebuggerDisplay("Greedy DataReply")]
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal sealed class tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Greedy<TInputBuffer> : global::Acars.SimClient.Messages.DataReply, IFlatBufferDeserializedObject
            where TInputBuffer : IInputBuffer
        {

            private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? __index0Value;
            #pragma warning disable CS0169 // Unused fields
            #pragma warning disable CS0414 // Assigned but not used
            #pragma warning disable CS0649
            #pragma warning disable IDE0044 // Add readonly modifier
            #pragma warning disable SA1502 // Element should not be on a single line
            #pragma warning disable SA1505 // Opening braces should not be followed by blank line

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Greedy);
            
            [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is only a local here because it is needed just for the single read
                // below.
                FlatSharp.Internal.VTable4.Create(buffer, offset, out var __vtable);



                // Read before OnFlatSharpDeserialized so the hook sees the parsed list. Any
                // exception from the read comes out of the constructor rather than from a later
                // get.
                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataReply);

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            /// <summary>
            /// No buffer is stored, so none can be exposed; this matches CanSerializeWithMemoryCopy
            /// being false.
            /// </summary>
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => null;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs 
            { 
                // Returns the list read in the constructor without any buffer access.
                get => __index0Value; 
                set => FlatSharp.Internal.FSThrow.NotMutable();
            }
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vtableOffset;
                int relativeOffset;
                
                relativeOffset = vtable.OffsetOf(buffer, 0);
                if (relativeOffset == 0)
                {
                    
                    return null;
                }

                vtableOffset = offset + relativeOffset;
                
                
                return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_Greedy<TInputBuffer>(buffer, vtableOffset, remainingDepth, global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.tableMetadata_eb18bc3a0ad1449189ecb4541641013d.Datarefs);
            }
            #pragma warning restore IDE0044 // Add readonly modifier
            #pragma warning restore SA1502 // Element should not be on a single line
            #pragma warning restore CS0414 // Assigned but not used
            #pragma warning restore CS0169 // Unused fields
            #pragma warning restore CS0649
            #pragma warning restore SA1505 // Opening braces should not be followed by blank line
        }
        
        [System.Diagnostics.DebuggerDisplay("GreedyMutable DataReply")]
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        internal sealed class tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_GreedyMutable<TInputBuffer> : global::Acars.SimClient.Messages.DataReply, IFlatBufferDeserializedObject
            where TInputBuffer : IInputBuffer
        {

            private global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? __index0Value;
            #pragma warning disable CS0169 // Unused fields
            #pragma warning disable CS0414 // Assigned but not used
            #pragma warning disable CS0649
            #pragma warning disable IDE0044 // Add readonly modifier
            #pragma warning disable SA1502 // Element should not be on a single line
            #pragma warning disable SA1505 // Opening braces should not be followed by blank line

            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.GreedyMutable);
            
            [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_844e4f1cb1e843d7a8ee4b66b9b1924f_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                FlatSharp.Internal.VTable4.Create(buffer, offset, out var __vtable);



                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataReply);

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            IInputBuffer? IFlatBufferDeserializedObject.InputBuffer => null;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            [global::System.Runtime.CompilerServices.CompilerGenerated]
            public override global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? Datarefs 
            { 
                get => __index0Value; 
                // Assigns with no check. Null is accepted and makes the field absent for a later
                // Serialize, which skips null lists.
                set => __index0Value = value;
            }
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<global::Acars.SimClient.Messages.DataRef>? ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int vtableOffset;
                int relativeOffset;
                
                relativeOffset = vtable.OffsetOf(buffer, 0);
                if (relativeOffset == 0)
                {
                    
                    return null;
                }

                vtableOffset = offset + relativeOffset;
                
                
                return global::FlatSharp.Compiler.Generated.N0C8E0FC67725C8801A17373C4455E75659EF5ACE8E0100FC29927E85DD430F24.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, vtableOffset, remainingDepth, global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.tableMetadata_eb18bc3a0ad1449189ecb4541641013d.Datarefs);
            }
            #pragma warning restore IDE0044 // Add readonly modifier
            #pragma warning restore SA1502 // Element should not be on a single line
            #pragma warning restore CS0414 // Assigned but not used
            #pragma warning restore CS0169 // Unused fields
            #pragma warning restore CS0649
            #pragma warning restore SA1505 // Opening braces should not be followed by blank line
        }

        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used via generic code gen")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("flatbuffers", "7.8.0")]
        [global::System.Diagnostics.DebuggerStepThrough]
        private static class tableMetadata_eb18bc3a0ad1449189ecb4541641013d
        {
            /// <summary>
            /// Built from the field's full name and two false flags; the one instance is shared by
            /// all four readers.
            /// </summary>
            public static readonly FlatSharp.Internal.TableFieldContext Datarefs = new FlatSharp.Internal.TableFieldContext("Acars.SimClient.Messages.DataReply.Datarefs", false, false);
        }
    }
}
namespace FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471 {
    using global::System;
    using global::FlatSharp;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("", "CS1591")]
    internal class Serializer : global::FlatSharp.Internal.IGeneratedSerializer<global::Acars.SimClient.Messages.DataReply>
    {
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used via generic code gen")]
        [global::System.CodeDom.Compiler.GeneratedCode("flatbuffers", "7.8.0")]
        [global::System.Diagnostics.DebuggerStepThrough]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void __AotHelper() 
        {
            this.Write<ISpanWriter>(default, new byte[10], default, default);
            this.Write<SpanWriter>(default, new byte[10], default, default);




            // The interface type IInputBuffer is used with null, while the four concrete buffer
            // types are used with default values.
            this.ParseLazy<IInputBuffer>(null, default);
            var bufferLazyMemoryInputBuffer = default(MemoryInputBuffer);
            this.ParseLazy<MemoryInputBuffer>(bufferLazyMemoryInputBuffer, default);
            var bufferLazyReadOnlyMemoryInputBuffer = default(ReadOnlyMemoryInputBuffer);
            this.ParseLazy<ReadOnlyMemoryInputBuffer>(bufferLazyReadOnlyMemoryInputBuffer, default);
            var bufferLazyArrayInputBuffer = default(ArrayInputBuffer);
            this.ParseLazy<ArrayInputBuffer>(bufferLazyArrayInputBuffer, default);
            var bufferLazyArraySegmentInputBuffer = default(ArraySegmentInputBuffer);
            this.ParseLazy<ArraySegmentInputBuffer>(bufferLazyArraySegmentInputBuffer, default);


            this.ParseProgressive<IInputBuffer>(null, default);
            var progressiveMemoryInputBuffer = default(MemoryInputBuffer);
            this.ParseProgressive<MemoryInputBuffer>(progressiveMemoryInputBuffer, default);
            var progressiveReadOnlyMemoryInputBuffer = default(ReadOnlyMemoryInputBuffer);
            this.ParseProgressive<ReadOnlyMemoryInputBuffer>(progressiveReadOnlyMemoryInputBuffer, default);
            var progressiveArrayInputBuffer = default(ArrayInputBuffer);
            this.ParseProgressive<ArrayInputBuffer>(progressiveArrayInputBuffer, default);
            var progressiveArraySegmentInputBuffer = default(ArraySegmentInputBuffer);
            this.ParseProgressive<ArraySegmentInputBuffer>(progressiveArraySegmentInputBuffer, default);


            this.ParseGreedy<IInputBuffer>(null, default);
            var bufferMemoryInputBuffer = default(MemoryInputBuffer);
            this.ParseGreedy<MemoryInputBuffer>(bufferMemoryInputBuffer, default);
            var bufferReadOnlyMemoryInputBuffer = default(ReadOnlyMemoryInputBuffer);
            this.ParseGreedy<ReadOnlyMemoryInputBuffer>(bufferReadOnlyMemoryInputBuffer, default);
            var bufferArrayInputBuffer = default(ArrayInputBuffer);
            this.ParseGreedy<ArrayInputBuffer>(bufferArrayInputBuffer, default);
            var bufferArraySegmentInputBuffer = default(ArraySegmentInputBuffer);
            this.ParseGreedy<ArraySegmentInputBuffer>(bufferArraySegmentInputBuffer, default);


            this.ParseGreedyMutable<IInputBuffer>(null, default);
            var bufferMutableMemoryInputBuffer = default(MemoryInputBuffer);
            this.ParseGreedyMutable<MemoryInputBuffer>(bufferMutableMemoryInputBuffer, default);
            var bufferMutableReadOnlyMemoryInputBuffer = default(ReadOnlyMemoryInputBuffer);
            this.ParseGreedyMutable<ReadOnlyMemoryInputBuffer>(bufferMutableReadOnlyMemoryInputBuffer, default);
            var bufferMutableArrayInputBuffer = default(ArrayInputBuffer);
            this.ParseGreedyMutable<ArrayInputBuffer>(bufferMutableArrayInputBuffer, default);
            var bufferMutableArraySegmentInputBuffer = default(ArraySegmentInputBuffer);
            this.ParseGreedyMutable<ArraySegmentInputBuffer>(bufferMutableArraySegmentInputBuffer, default);



            global::FlatSharp.Internal.FSThrow.InvalidOperation_AotHelper();
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public Serializer() {
            // Constructing the serializer checks that the FlatSharp runtime in use matches the
            // version this code expects.
            global::FlatSharp.Internal.FlatSharpInternal.AssertFlatSharpRuntimeVersionMatches("7.8.0");
        }

        /// <summary>
        /// Starting allocation at SizeOfUOffsetT keeps the first 4 bytes free. Helpers.Serialize
        /// with offset 0 then writes the root's distance to the table there, which the Parse_*
        /// methods read back.
        /// </summary>
        public void Write<TSpanWriter>(TSpanWriter writer, Span<byte> target, global::Acars.SimClient.Messages.DataReply root, FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // 0 is offset-to-root.
            context.Offset = global::FlatSharp.Internal.FlatBufferConstants.SizeOfUOffsetT;
            global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.Serialize<TSpanWriter>(writer, target, root, 0, context);
        }

        public int GetMaxSize(global::Acars.SimClient.Messages.DataReply root)
        {
            // The leading 0 adds no room beyond the table's own bound; for example, a reply with a
            // null list gives 21.
            int baseVal = 0 + global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.GetMaxSize(root);
            return baseVal;
        }

        /// <summary>
        /// Each Parse method hands only args.Offset and args.DepthLimit to Helpers. The buffer type
        /// stays generic, so the reader subclass is specialised on it.
        /// </summary>
        public global::Acars.SimClient.Messages.DataReply ParseGreedy<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.Parse_Greedy(buffer, args.Offset, args.DepthLimit);
        public global::Acars.SimClient.Messages.DataReply ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.Parse_GreedyMutable(buffer, args.Offset, args.DepthLimit);
        public global::Acars.SimClient.Messages.DataReply ParseProgressive<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.Parse_Progressive(buffer, args.Offset, args.DepthLimit);
        public global::Acars.SimClient.Messages.DataReply ParseLazy<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) where TInputBuffer : IInputBuffer => global::FlatSharp.Compiler.Generated.N3E7CA0E6CCBFF8F8221BFE5548AE277C58FBBBDAC1F4E0EE748011D0AED96471.Helpers.Parse_Lazy(buffer, args.Offset, args.DepthLimit);
    
        /// <summary>
        /// The explicit interface members forward to the public ones, so calls through
        /// IGeneratedSerializer and direct calls share one path.
        /// </summary>
        global::Acars.SimClient.Messages.DataReply global::FlatSharp.Internal.IGeneratedSerializer<global::Acars.SimClient.Messages.DataReply>.ParseLazy<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) => this.ParseLazy(buffer, in args);
        global::Acars.SimClient.Messages.DataReply global::FlatSharp.Internal.IGeneratedSerializer<global::Acars.SimClient.Messages.DataReply>.ParseProgressive<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) => this.ParseProgressive(buffer, in args);
        global::Acars.SimClient.Messages.DataReply global::FlatSharp.Internal.IGeneratedSerializer<global::Acars.SimClient.Messages.DataReply>.ParseGreedy<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) => this.ParseGreedy(buffer, in args);
        global::Acars.SimClient.Messages.DataReply global::FlatSharp.Internal.IGeneratedSerializer<global::Acars.SimClient.Messages.DataReply>.ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in global::FlatSharp.Internal.GeneratedSerializerParseArguments args) => this.ParseGreedyMutable(buffer, in args);
    }
}
