/*
 * Writes and reads DataRef as a FlatBuffers table with nine fields, and provides four reader
 * classes that differ only in when field values are taken from the input buffer. GetMaxSize adds a
 * fixed base to the bounds of the string and vector fields. Serialize reserves the table's inline
 * bytes, writes scalars at once, and records each present field's position in a vtable built on
 * the stack. It then gives back the unused reserved bytes, finishes the vtable, and only after
 * that writes strings and vectors into their own space. The Parse_* methods follow the uoffset
 * that Serialize wrote and construct a Lazy, Progressive, Greedy or GreedyMutable reader, each of
 * which decodes field N through vtable slot N and treats a zero offset as an absent field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using FlatSharp;

using FlatSharp.Internal;
using FlatSharp.Attributes;
namespace FlatSharp.Compiler.Generated.NBE51EC4D0316F9EE74B179E17663A6F9141A2F292CF938B3564A65DDA080D28B
{
    /// <summary>
    /// Holds the size bound, the writer and four parse entry points for DataRef. Each of the four
    /// nested reader classes subclasses DataRef and carries its own copy of the nine
    /// ReadIndexNValue methods; the copies differ only in which vector parse mode they call.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Adds to a fixed base only for the reference fields that are not null. Scalar fields
        /// never change the result, so their room has to fit inside the base.
        /// </summary>
        internal static int GetMaxSize(global::Acars.SimClient.Messages.DataRef value)
        {
            // Fixed starting amount, independent of the value: a DataRef whose Name, ValString,
            // ValFloatArray and ValIntArray are all null yields exactly 95.
            int ___accumulated = 95;
            {
                // A null reference field adds nothing, which matches Serialize reserving no slot
                // and writing nothing for a null field.
                var inner = value.Name;
                if (inner is not null)
                {
                    ___accumulated += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(inner);
                }
            }
            {
                // The two vector fields use two different vector helpers, one for float elements
                // and one for int elements, each returning its own bound.
                var inner = value.ValFloatArray;
                if (inner is not null)
                {
                    ___accumulated += global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.GetMaxSize(inner);
                }
            }
            {
                var inner = value.ValIntArray;
                if (inner is not null)
                {
                    ___accumulated += global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.GetMaxSize(inner);
                }
            }
            {
                // ValString goes through the same string helper as Name, so both string fields are
                // bounded by the same rule.
                var inner = value.ValString;
                if (inner is not null)
                {
                    ___accumulated += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(inner);
                }
            }
            // Example: with only Name set, the result is 95 plus the string helper's bound for
            // that name.
            return ___accumulated;
        }

        /// <summary>
        /// Writes value as a table and stores a uoffset to it at offset in span. The steps must run
        /// in this order: inline slots and scalars first, then the unused part of the reservation
        /// is released, then the vtable is finished, and last the out-of-line strings and vectors
        /// are written, because those allocate further space from context.
        /// </summary>
        internal static void Serialize<TSpanWriter>(
            TSpanWriter spanWriter,
            global::System.Span<byte> span,
            global::Acars.SimClient.Messages.DataRef value,
            int offset,
            FlatSharp.Internal.SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // Reserves 69 bytes at 4-byte alignment for the table's inline part. tableEnd is the
            // first byte of this reservation and is the table's start, whose first 4 bytes receive
            // the vtable reference near the end of this method.
            var tableEnd = context.AllocateSpace(69, 4);
            // Points the caller's slot at the table. Each Parse_* method reverses this step by
            // adding ReadUOffset(offset) to offset.
            spanWriter.WriteUOffset(span, offset, tableEnd);
            // Field data begins after the 4-byte vtable reference. objectEnd is the running end of
            // the inline data and grows as each present field is placed.
            var objectEnd = tableEnd + 4;
            // Running vtable length in bytes. The two ushort header entries use bytes 0 to 3, so 4
            // is the length when no field is present.
            int maxIndex = 4;
            // One 2-byte slot per field after the 4-byte header: 4 + 9 * 2 = 22. Field index i
            // uses bytes 4+2i and 5+2i, so a present field i needs a vtable of at least 6+2i
            // bytes. Each branch below compares maxIndex with that value.
            Span<byte> vtableSpan = stackalloc byte[22];
            // Each property is read once into a local, so the null or default test in the inline
            // pass and the write in the deferred pass act on the same value for a field.
            var ___Name = value.Name;
            var ___Type = value.Type;
            var ___Size = value.Size;
            var ___ValFloat = value.ValFloat;
            var ___ValFloatArray = value.ValFloatArray;
            var ___ValInt = value.ValInt;
            var ___ValIntArray = value.ValIntArray;
            var ___ValDouble = value.ValDouble;
            var ___ValString = value.ValString;

            // Fields are placed by falling alignment: the 8-byte ValDouble first, then the seven
            // 4-byte slots, then the 1-byte Type. Padding can therefore occur only before
            // ValDouble. Each offset local starts at tableEnd, so an absent field's slot is
            // tableEnd - tableEnd = 0.
            var valDoubleOffset = tableEnd;
            // A scalar equal to its default is not stored. The readers' zero-offset branch returns
            // that same default, so 0.0 round-trips without taking space.
            if (___ValDouble != default)
            {
                // Pads objectEnd up to a multiple of 8. Example: if tableEnd is 100, objectEnd is
                // 104, which is already aligned, so there is no padding. If tableEnd is 96,
                // objectEnd is 100, and 4 padding bytes move ValDouble to 104.
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 8);
                valDoubleOffset = objectEnd;
                objectEnd += 8;
                // Scalars are written directly into the reserved bytes and the scalar helpers
                // receive no context, so nothing is allocated before the unused tail is released
                // below.
                global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValDouble, valDoubleOffset);
                // ValDouble is index 7, with its slot at bytes 18 and 19, so the vtable must reach
                // 20.
                if (20 > maxIndex)
                {
                    maxIndex = 20;
                }
            }
            // Every slot is written whether its field is present or not. Together with the two
            // header writes, this sets all 22 stack bytes before the span is sliced.
            spanWriter.WriteUShort(vtableSpan, (ushort)(valDoubleOffset - tableEnd), 18);

            var valStringOffset = tableEnd;
            // A reference field takes only a 4-byte uoffset slot inline. The string is written
            // into that slot after the vtable is finished.
            if (___ValString is not null)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                valStringOffset = objectEnd;
                objectEnd += 4;
                // ValString has the highest index, 8, so a present ValString always needs the full
                // 22-byte vtable and no comparison is made.
                maxIndex = 22;
            }
            // Slot at byte 20 = 4 + 2 * 8.
            spanWriter.WriteUShort(vtableSpan, (ushort)(valStringOffset - tableEnd), 20);

            var valIntArrayOffset = tableEnd;
            // The vector is not written here, only its 4-byte slot. Its contents go out in the
            // deferred pass.
            if (___ValIntArray is not null)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                valIntArrayOffset = objectEnd;
                objectEnd += 4;
                // Index 6 has its slot at byte 16, so the vtable must reach 18.
                if (18 > maxIndex)
                {
                    maxIndex = 18;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(valIntArrayOffset - tableEnd), 16);

            var valIntOffset = tableEnd;
            // An int of 0 is left out, like every default scalar.
            if (___ValInt != default)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                valIntOffset = objectEnd;
                objectEnd += 4;
                global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValInt, valIntOffset);
                // Index 5 has its slot at byte 14, so the vtable must reach 16.
                if (16 > maxIndex)
                {
                    maxIndex = 16;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(valIntOffset - tableEnd), 14);

            var valFloatArrayOffset = tableEnd;
            if (___ValFloatArray is not null)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                valFloatArrayOffset = objectEnd;
                objectEnd += 4;
                // Index 4 has its slot at byte 12, so the vtable must reach 14.
                if (14 > maxIndex)
                {
                    maxIndex = 14;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(valFloatArrayOffset - tableEnd), 12);

            var valFloatOffset = tableEnd;
            if (___ValFloat != default)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                valFloatOffset = objectEnd;
                objectEnd += 4;
                global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValFloat, valFloatOffset);
                // Index 3 has its slot at byte 10, so the vtable must reach 12.
                if (12 > maxIndex)
                {
                    maxIndex = 12;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(valFloatOffset - tableEnd), 10);

            var sizeOffset = tableEnd;
            // A Size of 0 is stored as absent and reads back as 0.
            if (___Size != default)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                sizeOffset = objectEnd;
                objectEnd += 4;
                global::FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___Size, sizeOffset);
                // Index 2 has its slot at byte 8, so the vtable must reach 10.
                if (10 > maxIndex)
                {
                    maxIndex = 10;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(sizeOffset - tableEnd), 8);

            var nameOffset = tableEnd;
            if (___Name is not null)
            {
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 4);
                nameOffset = objectEnd;
                objectEnd += 4;
                // Name is index 0, so on its own it needs only a 6-byte vtable: the header plus
                // one slot.
                if (6 > maxIndex)
                {
                    maxIndex = 6;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(nameOffset - tableEnd), 4);

            var typeOffset = tableEnd;
            // A Type equal to default(ValueType) is not stored. The readers return ValueType.NONE
            // for an absent Type.
            if (___Type != default)
            {
                // Alignment 1 never adds padding. Because Type is placed last, the table's inline
                // data may end on an odd byte.
                objectEnd += SerializationHelpers.GetAlignmentError(objectEnd, 1);
                typeOffset = objectEnd;
                objectEnd += 1;
                global::FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___Type, typeOffset);
                // Index 1 has its slot at byte 6, so the vtable must reach 8.
                if (8 > maxIndex)
                {
                    maxIndex = 8;
                }
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(typeOffset - tableEnd), 6);

            // Inline size of the table, measured from its first byte to the end of the last placed
            // field. Example with tableEnd 96 and only ValInt=5 and a non-default Type: ValInt
            // lands at 100, Type at 104, objectEnd is 105, so this is 9.
            var vtableEnd = objectEnd - tableEnd;
            // Releases the part of the 69-byte reservation that went unused, 60 bytes in that
            // example. This is valid only because nothing was allocated from context after the
            // reservation, which holds since the scalar writes above do not take it.
            context.Offset -= 69 - vtableEnd;
            // Header entry 0 is the vtable's byte length, cut off after the last present field. In
            // the same example it is 16, with Type's slot holding 8 and ValInt's slot holding 4,
            // and the ValDouble and ValString slots left out.
            spanWriter.WriteUShort(vtableSpan, (ushort)maxIndex, 0);
            // Header entry 1, at byte 2, is the inline table size from above.
            spanWriter.WriteUShort(vtableSpan, (ushort)vtableEnd, sizeof(ushort));
            // Only the first maxIndex bytes are passed on. The context returns the offset where
            // the vtable now sits in span.
            var vtableOffset = context.FinishVTable(span, vtableSpan.Slice(0, maxIndex));
            // Stores the signed distance from the vtable to the table in the table's first 4
            // bytes, so the vtable is found at tableEnd minus this value.
            spanWriter.WriteInt(span, tableEnd - vtableOffset, tableEnd);
            {
                // The deferred pass starts here. Each helper fills the uoffset slot reserved above
                // and allocates its data from context, so it has to follow the release and the
                // vtable. The string helper also receives the field's TableFieldContext; the two
                // vector serializers do not.
                if (___ValString is not null)
                {
                    global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValString, valStringOffset, context, tableMetadata_423f78f30c814afe912261b6603ec414.ValString);
                }
            }

            {
                if (___ValIntArray is not null)
                {
                    // valIntArrayOffset is the slot chosen in the inline pass. This call only
                    // fills it and does not move any table byte.
                    global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValIntArray, valIntArrayOffset, context);
                }
            }

            {
                if (___ValFloatArray is not null)
                {
                    global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___ValFloatArray, valFloatArrayOffset, context);
                }
            }

            {
                if (___Name is not null)
                {
                    // Name is written last although its slot comes early in the table. The inline
                    // slots are already fixed, so the order of these deferred writes has no effect
                    // on the table layout.
                    global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, ___Name, nameOffset, context, tableMetadata_423f78f30c814afe912261b6603ec414.Name);
                }
            }

        }

        /// <summary>
        /// Resolves the uoffset stored at offset to the table's first byte and wraps it in the lazy
        /// reader. remainingDepth is passed on unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            // offset now points at the table start, which the reader's constructor passes to
            // VTableGeneric.Create.
            offset += buffer.ReadUOffset(offset);
            return new tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>(buffer, offset, remainingDepth);
        }

        /// <summary>
        /// Same resolution as Parse_Lazy, but returns the reader that caches each field after its
        /// first read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            offset += buffer.ReadUOffset(offset);
            return new tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>(buffer, offset, remainingDepth);
        }

        /// <summary>
        /// Returns the reader that decodes all nine fields in its constructor, so any decoding
        /// exception is raised from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            offset += buffer.ReadUOffset(offset);
            return new tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>(buffer, offset, remainingDepth);
        }

        /// <summary>
        /// Decodes eagerly like Parse_Greedy, but the object it returns accepts property sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            offset += buffer.ReadUOffset(offset);
            return new tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>(buffer, offset, remainingDepth);
        }

        /// <summary>
        /// Holds only the buffer, the table offset, the depth and the vtable. Every property get
        /// decodes the field from the buffer again, so repeated reads repeat the parsing and
        /// reflect the buffer's current bytes. Every setter throws through FSThrow.NotMutable.
        /// </summary>
        [DebuggerDisplay("Lazy DataRef")]
        internal sealed class tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer> : global::Acars.SimClient.Messages.DataRef, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Every getter reads from this buffer, and it is also exposed as
            /// IFlatBufferDeserializedObject.InputBuffer.
            /// </summary>
            private TInputBuffer __buffer;
            /// <summary>
            /// Table start, which each ReadIndexNValue adds its field's vtable offset to.
            /// </summary>
            private int __offset;
            /// <summary>
            /// Passed unchanged to every nested Parse call.
            /// </summary>
            private short __remainingDepth;
            /// <summary>
            /// Parsed once in the constructor and reused by each field read.
            /// </summary>
            private VTableGeneric __vtable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_de9e234872d840eaadb38503558c985a_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                __buffer = buffer;
                __offset = offset;
                __remainingDepth = remainingDepth;
                VTableGeneric.Create(buffer, offset, out __vtable);
                OnFlatSharpDeserialized(__CtorContext);
            }
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRef);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
            /// <summary>
            /// Reported true here and by the Progressive reader, which both keep the buffer. The
            /// Greedy and GreedyMutable readers report false.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            /// <summary>
            /// One context per closed generic type, because this is a static field of a generic
            /// class. It is passed to the DataRef base constructor and to OnFlatSharpDeserialized.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Lazy);

            /// <summary>
            /// Each getter forwards the instance state to a static ReadIndexNValue method, where N
            /// is the field's vtable index, from 0 for Name to 8 for ValString. These are the same
            /// indices Serialize used for the slots.
            /// </summary>
            public override string Name { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override global::Acars.SimClient.Messages.ValueType Type { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override uint Size { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex2Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override float ValFloat { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex3Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override IList<float> ValFloatArray { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex4Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override int ValInt { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex5Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override IList<int> ValIntArray { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex6Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override double ValDouble { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex7Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }
            public override string? ValString { get { return tableReader_de9e234872d840eaadb38503558c985a_Lazy<TInputBuffer>.ReadIndex8Value(__buffer, __offset, __vtable, __remainingDepth); } set { FSThrow.NotMutable(); } }

            /// <summary>
            /// Returns null when Name is absent. Otherwise it parses the string found at the table
            /// start plus the field's offset.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                // OffsetOf gives the field's distance from the table start. Serialize writes 0 for
                // every absent field, so 0 selects the default branch.
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    // Moves offset from the table start to the field's inline slot, which the
                    // string parser reads from.
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            /// <summary>
            /// Type is the only field whose absent value is written out explicitly, as
            /// ValueType.NONE.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.SimClient.Messages.ValueType ReadIndex1Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 1);
                if (vOffset == 0)
                {
                    return global::Acars.SimClient.Messages.ValueType.NONE;
                }
                else
                {
                    offset += vOffset;
                    // Type takes one byte in the table, which the ValueType helper parses at that
                    // position.
                    return global::FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static uint ReadIndex2Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex3Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            /// <summary>
            /// Returns null when the float vector is absent. When present, the vector is parsed in
            /// Lazy mode like this table and receives the field's metadata.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<float> ReadIndex4Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // offset points at the uoffset slot that Serialize filled in its deferred
                    // pass, not at the vector itself.
                    return global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.Parse_Lazy(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValFloatArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex5Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            /// <summary>
            /// The int vector is handled like the float vector but by its own helper, again in Lazy
            /// mode.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<int> ReadIndex6Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.Parse_Lazy(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValIntArray);
                }

            }

            /// <summary>
            /// ValDouble sits at an 8-aligned offset, so the double helper reads its 8 bytes from
            /// there.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex7Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            /// <summary>
            /// The same string path as Name, read through slot index 8.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 8);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }
        }

        /// <summary>
        /// Reads each field at most once. The first get decodes the field and sets a bit in a mask;
        /// later gets return the stored copy. A field that is never accessed is never decoded.
        /// </summary>
        [DebuggerDisplay("Progressive DataRef")]
        internal sealed class tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer> : global::Acars.SimClient.Messages.DataRef, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private VTableGeneric __vtable;
            /// <summary>
            /// Bit value 1 &lt;&lt; i marks field index i as read, with values 1, 2, 4 through 128
            /// for Name through ValDouble. Nine fields need nine bits, so ValString uses a second
            /// byte.
            /// </summary>
            private byte __mask0;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_de9e234872d840eaadb38503558c985a_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                __buffer = buffer;
                __offset = offset;
                __remainingDepth = remainingDepth;
                VTableGeneric.Create(buffer, offset, out __vtable);
                // Like the lazy reader, the constructor parses only the vtable.
                OnFlatSharpDeserialized(__CtorContext);
            }
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRef);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
            /// <summary>
            /// The buffer is still kept, since fields not yet read are taken from it later.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Progressive);

            /// <summary>
            /// The cache for Name is meaningful only once bit 1 of __mask0 is set. Null is a valid
            /// decoded value, so null cannot stand for "not yet read".
            /// </summary>
            private string __index0Value;
            public override string Name
            {
                get
                {
                    // The mask decides, rather than a null or zero test, so a field that is absent
                    // from the buffer is also looked up only once.
                    if ((__mask0 & 1) == 0)
                    {
                        __index0Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Set after the assignment. If ReadIndex0Value throws, the bit stays clear
                        // and the next get tries again.
                        SerializationHelpers.CombineMask(ref __mask0, 1);
                    }
                    return __index0Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private global::Acars.SimClient.Messages.ValueType __index1Value;
            public override global::Acars.SimClient.Messages.ValueType Type
            {
                get
                {
                    if ((__mask0 & 2) == 0)
                    {
                        __index1Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Bit 2 marks Type as read, including the case where it read back as
                        // ValueType.NONE.
                        SerializationHelpers.CombineMask(ref __mask0, 2);
                    }
                    return __index1Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private uint __index2Value;
            public override uint Size
            {
                get
                {
                    if ((__mask0 & 4) == 0)
                    {
                        __index2Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex2Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Bit 4 is Size. A cached 0 and an unread Size differ only in this bit.
                        SerializationHelpers.CombineMask(ref __mask0, 4);
                    }
                    return __index2Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private float __index3Value;
            public override float ValFloat
            {
                get
                {
                    if ((__mask0 & 8) == 0)
                    {
                        __index3Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex3Value(__buffer, __offset, __vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 8);
                    }
                    return __index3Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private global::System.Collections.Generic.IList<float> __index4Value;
            public override IList<float> ValFloatArray
            {
                get
                {
                    if ((__mask0 & 16) == 0)
                    {
                        __index4Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex4Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Bit 16 is ValFloatArray. The cached list is the Progressive vector
                        // object, so later element reads go through it.
                        SerializationHelpers.CombineMask(ref __mask0, 16);
                    }
                    return __index4Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private int __index5Value;
            public override int ValInt
            {
                get
                {
                    if ((__mask0 & 32) == 0)
                    {
                        __index5Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex5Value(__buffer, __offset, __vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 32);
                    }
                    return __index5Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private global::System.Collections.Generic.IList<int> __index6Value;
            public override IList<int> ValIntArray
            {
                get
                {
                    if ((__mask0 & 64) == 0)
                    {
                        __index6Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex6Value(__buffer, __offset, __vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 64);
                    }
                    return __index6Value;
                }
                set { FSThrow.NotMutable(); }
            }
            private double __index7Value;
            public override double ValDouble
            {
                get
                {
                    if ((__mask0 & 128) == 0)
                    {
                        __index7Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex7Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Bit 128 is ValDouble, the last bit of __mask0.
                        SerializationHelpers.CombineMask(ref __mask0, 128);
                    }
                    return __index7Value;
                }
                set { FSThrow.NotMutable(); }
            }
            /// <summary>
            /// Second mask byte, used only by ValString, because the eight bits of __mask0 are
            /// taken by indices 0 to 7.
            /// </summary>
            private byte __mask1;
            private string __index8Value;
            public override string? ValString
            {
                get
                {
                    if ((__mask1 & 1) == 0)
                    {
                        __index8Value = tableReader_de9e234872d840eaadb38503558c985a_Progressive<TInputBuffer>.ReadIndex8Value(__buffer, __offset, __vtable, __remainingDepth);
                        // Bit 1 of __mask1, not of __mask0, marks ValString.
                        SerializationHelpers.CombineMask(ref __mask1, 1);
                    }
                    return __index8Value;
                }
                set { FSThrow.NotMutable(); }
            }

            /// <summary>
            /// The decoding matches the lazy reader's Name read. The difference is that the getter
            /// above stores the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.SimClient.Messages.ValueType ReadIndex1Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 1);
                if (vOffset == 0)
                {
                    return global::Acars.SimClient.Messages.ValueType.NONE;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static uint ReadIndex2Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex3Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<float> ReadIndex4Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The float vector is parsed in Progressive mode, so it matches this table's
                    // mode.
                    return global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.Parse_Progressive(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValFloatArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex5Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<int> ReadIndex6Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The int vector also uses Progressive mode.
                    return global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.Parse_Progressive(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValIntArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex7Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 8);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }
        }

        /// <summary>
        /// Decodes all nine fields in the constructor and keeps no reference to the buffer.
        /// Properties return readonly fields, and setters throw.
        /// </summary>
        [DebuggerDisplay("Greedy DataRef")]
        internal sealed class tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer> : global::Acars.SimClient.Messages.DataRef, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_de9e234872d840eaadb38503558c985a_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is only a local here and is dropped when the constructor returns,
                // because every field has already been read from it.
                VTableGeneric __vtable;
                VTableGeneric.Create(buffer, offset, out __vtable);
                // Fields are read in index order. An exception from any read prevents the object
                // from being constructed.
                __index0Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                __index1Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
                __index2Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex2Value(buffer, offset, __vtable, remainingDepth);
                __index3Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex3Value(buffer, offset, __vtable, remainingDepth);
                __index4Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex4Value(buffer, offset, __vtable, remainingDepth);
                __index5Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex5Value(buffer, offset, __vtable, remainingDepth);
                __index6Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex6Value(buffer, offset, __vtable, remainingDepth);
                __index7Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex7Value(buffer, offset, __vtable, remainingDepth);
                __index8Value = tableReader_de9e234872d840eaadb38503558c985a_Greedy<TInputBuffer>.ReadIndex8Value(buffer, offset, __vtable, remainingDepth);
                // Called only after all nine fields are assigned, so the hook sees a fully
                // populated object.
                OnFlatSharpDeserialized(__CtorContext);
            }
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRef);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// No buffer is kept, so none is reported, and memory-copy serialization is reported as
            /// unavailable.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null!;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Greedy);

            /// <summary>
            /// Set once in the constructor; the setters throw rather than write.
            /// </summary>
            private readonly string __index0Value;
            public override string Name { get { return __index0Value; } set { FSThrow.NotMutable(); } }
            private readonly global::Acars.SimClient.Messages.ValueType __index1Value;
            public override global::Acars.SimClient.Messages.ValueType Type { get { return __index1Value; } set { FSThrow.NotMutable(); } }
            private readonly uint __index2Value;
            public override uint Size { get { return __index2Value; } set { FSThrow.NotMutable(); } }
            private readonly float __index3Value;
            public override float ValFloat { get { return __index3Value; } set { FSThrow.NotMutable(); } }
            private readonly global::System.Collections.Generic.IList<float> __index4Value;
            public override IList<float> ValFloatArray { get { return __index4Value; } set { FSThrow.NotMutable(); } }
            private readonly int __index5Value;
            public override int ValInt { get { return __index5Value; } set { FSThrow.NotMutable(); } }
            private readonly global::System.Collections.Generic.IList<int> __index6Value;
            public override IList<int> ValIntArray { get { return __index6Value; } set { FSThrow.NotMutable(); } }
            private readonly double __index7Value;
            public override double ValDouble { get { return __index7Value; } set { FSThrow.NotMutable(); } }
            private readonly string __index8Value;
            public override string? ValString { get { return __index8Value; } set { FSThrow.NotMutable(); } }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    // An absent Name is stored as null for the object's whole lifetime.
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.SimClient.Messages.ValueType ReadIndex1Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 1);
                if (vOffset == 0)
                {
                    return global::Acars.SimClient.Messages.ValueType.NONE;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static uint ReadIndex2Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex3Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<float> ReadIndex4Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The float vector helper's Greedy parse is used, which matches this reader's
                    // mode.
                    return global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.Parse_Greedy(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValFloatArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex5Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<int> ReadIndex6Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The int vector also uses Greedy mode.
                    return global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.Parse_Greedy(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValIntArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex7Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 8);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }
        }

        /// <summary>
        /// Builds the object eagerly like the Greedy reader, but its fields are not readonly and
        /// the setters store new values. A deserialized DataRef can therefore be edited, and since
        /// the buffer is not kept, edits never reach it.
        /// </summary>
        [DebuggerDisplay("GreedyMutable DataRef")]
        internal sealed class tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer> : global::Acars.SimClient.Messages.DataRef, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                VTableGeneric __vtable;
                // As in the Greedy reader, the vtable lives only for the duration of the
                // constructor.
                VTableGeneric.Create(buffer, offset, out __vtable);
                __index0Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                __index1Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
                __index2Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex2Value(buffer, offset, __vtable, remainingDepth);
                __index3Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex3Value(buffer, offset, __vtable, remainingDepth);
                __index4Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex4Value(buffer, offset, __vtable, remainingDepth);
                __index5Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex5Value(buffer, offset, __vtable, remainingDepth);
                __index6Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex6Value(buffer, offset, __vtable, remainingDepth);
                __index7Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex7Value(buffer, offset, __vtable, remainingDepth);
                __index8Value = tableReader_de9e234872d840eaadb38503558c985a_GreedyMutable<TInputBuffer>.ReadIndex8Value(buffer, offset, __vtable, remainingDepth);
                // Runs after every field is assigned, before any caller can use a setter.
                OnFlatSharpDeserialized(__CtorContext);
            }
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.SimClient.Messages.DataRef);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// The buffer is not kept, for the same reason as in the Greedy reader.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null!;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.GreedyMutable);

            private string __index0Value;
            /// <summary>
            /// The setter replaces the stored value only. It does no validation and writes nothing
            /// to a buffer.
            /// </summary>
            public override string Name { get { return __index0Value; } set { __index0Value = value; } }
            private global::Acars.SimClient.Messages.ValueType __index1Value;
            public override global::Acars.SimClient.Messages.ValueType Type { get { return __index1Value; } set { __index1Value = value; } }
            private uint __index2Value;
            public override uint Size { get { return __index2Value; } set { __index2Value = value; } }
            private float __index3Value;
            public override float ValFloat { get { return __index3Value; } set { __index3Value = value; } }
            private global::System.Collections.Generic.IList<float> __index4Value;
            /// <summary>
            /// A new list can be assigned here, replacing the one decoded from the buffer.
            /// </summary>
            public override IList<float> ValFloatArray { get { return __index4Value; } set { __index4Value = value; } }
            private int __index5Value;
            public override int ValInt { get { return __index5Value; } set { __index5Value = value; } }
            private global::System.Collections.Generic.IList<int> __index6Value;
            public override IList<int> ValIntArray { get { return __index6Value; } set { __index6Value = value; } }
            private double __index7Value;
            public override double ValDouble { get { return __index7Value; } set { __index7Value = value; } }
            private string __index8Value;
            public override string? ValString { get { return __index8Value; } set { __index8Value = value; } }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.SimClient.Messages.ValueType ReadIndex1Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 1);
                if (vOffset == 0)
                {
                    // An absent Type also reads as ValueType.NONE in this reader, and a setter may
                    // later change it.
                    return global::Acars.SimClient.Messages.ValueType.NONE;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static uint ReadIndex2Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N545AE763FCB09A83BCE26918943ECB13F299E8BBD30EBC1FE03FA871EC94C291.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex3Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<float> ReadIndex4Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The vector helpers' GreedyMutable parse is used, which matches this reader's
                    // mode.
                    return global::FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E.Helpers.Parse_GreedyMutable(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValFloatArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex5Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.Collections.Generic.IList<int> ReadIndex6Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    // The int vector is also parsed in GreedyMutable mode.
                    return global::FlatSharp.Compiler.Generated.NE68D57F4496A1376D8E4DE70B038C329316EF710795CB9E1F471028AC54CDABA.Helpers.Parse_GreedyMutable(buffer, offset, remainingDepth, tableMetadata_423f78f30c814afe912261b6603ec414.ValIntArray);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex7Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, VTableGeneric vtable, short remainingDepth)
            {
                int vOffset = vtable.OffsetOf(buffer, 8);
                if (vOffset == 0)
                {
                    return default;
                }
                else
                {
                    offset += vOffset;
                    return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset, remainingDepth);
                }

            }
        }

        /// <summary>
        /// Per-field TableFieldContext values, created once. Serialize passes Name and ValString to
        /// the string helper, and every reader passes ValFloatArray and ValIntArray to the vector
        /// parse calls. Each entry carries the field's full name and two false flags.
        /// </summary>
        private static class tableMetadata_423f78f30c814afe912261b6603ec414
        {
            public static readonly global::FlatSharp.Internal.TableFieldContext Name = new("Acars.SimClient.Messages.DataRef.Name", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext Type = new("Acars.SimClient.Messages.DataRef.Type", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext Size = new("Acars.SimClient.Messages.DataRef.Size", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValFloat = new("Acars.SimClient.Messages.DataRef.ValFloat", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValFloatArray = new("Acars.SimClient.Messages.DataRef.ValFloatArray", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValInt = new("Acars.SimClient.Messages.DataRef.ValInt", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValIntArray = new("Acars.SimClient.Messages.DataRef.ValIntArray", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValDouble = new("Acars.SimClient.Messages.DataRef.ValDouble", false, false);
            public static readonly global::FlatSharp.Internal.TableFieldContext ValString = new("Acars.SimClient.Messages.DataRef.ValString", false, false);
        }
    }
}
