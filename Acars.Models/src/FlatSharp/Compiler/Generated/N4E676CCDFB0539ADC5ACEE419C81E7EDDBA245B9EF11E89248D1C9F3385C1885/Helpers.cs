/*
 * Turns a Gate record into a FlatBuffers table and reads it back in four ways. GetMaxSize gives a
 * size figure from a fixed base plus the string helper's figure for each non-null string.
 * Serialize places the numeric fields and string slots in reserved space, builds and trims the
 * vtable, writes the back-pointer, and only then writes the strings, because those allocate more
 * space from the shared context. Each Parse_ method follows the offset stored at its position to
 * the table and wraps it in one of four Gate subclasses. The four subclasses read fields through
 * the same vtable lookup; they differ in when the reads happen (on every get, on first get, or in
 * the constructor) and in whether setters store anything.
 */
using System;
using System.Buffers;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using FlatSharp;
using FlatSharp.Internal;

namespace FlatSharp.Compiler.Generated.N4E676CCDFB0539ADC5ACEE419C81E7EDDBA245B9EF11E89248D1C9F3385C1885
{
    /// <summary>
    /// Static entry points for one Gate table layout; every method here uses the same field indexes
    /// 0 to 8, in the order Latitude, Longitude, Heading, Name, Type, Jets, IcaoWidthCode,
    /// OperationType, AirlineCode, and the same vtable slot at 4 + 2 × index.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Sums a fixed base with the string helper's size figure for each string that is set; the
        /// value passed in is only read, never changed.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.Gate value)
        {
            // The base does not depend on the value, so a Gate with all six strings null returns
            // 101; Latitude, Longitude and Heading are never read here and add nothing beyond it.
            int maxSize = 101;
            // Each string is read into a local once and added only when non-null; an empty string
            // is non-null and still adds the helper's figure for it.
            var ___Name = value.Name;
            if (___Name is not null)
            {
                // Example: with only Name and AirlineCode set, the result is 101 plus the helper's
                // figure for Name plus its figure for AirlineCode.
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___Name);
            }

            var ___Type = value.Type;
            if (___Type is not null)
            {
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___Type);
            }

            var ___Jets = value.Jets;
            if (___Jets is not null)
            {
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___Jets);
            }

            var ___IcaoWidthCode = value.IcaoWidthCode;
            if (___IcaoWidthCode is not null)
            {
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___IcaoWidthCode);
            }

            var ___OperationType = value.OperationType;
            if (___OperationType is not null)
            {
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___OperationType);
            }

            var ___AirlineCode = value.AirlineCode;
            if (___AirlineCode is not null)
            {
                maxSize += FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___AirlineCode);
            }

            // The order of the additions does not matter; each string contributes independently of
            // the others.
            return maxSize;
        }

        /// <summary>
        /// Writes the table that the uoffset slot at offset will point to. Inline fields are laid
        /// out first, the vtable is finished and linked, and strings are written last through their
        /// helper, which takes the context and allocates from it.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.Gate value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // Reserves 75 bytes at 4-byte alignment for the inline part of the table; the unused
            // tail is handed back once the real size is known.
            int tableStart = context.AllocateSpace(75, 4);
            // Writes into the caller's slot at offset the distance to tableStart. FlatBuffers
            // uoffsets are relative to the slot's own position, and the Parse_ methods undo this
            // by adding the stored value back to offset.
            spanWriter.WriteUOffset(span, offset, tableStart);
            // The first 4 table bytes are kept for the signed offset to the vtable, which is
            // written only after the vtable is finished, so fields start after them.
            var objOffset = tableStart + 4;
            // Length in bytes of the vtable that will be kept. It starts at 4 for the two header
            // shorts and grows to 2 × index + 6 for the highest field actually written, so absent
            // fields at the end are cut off.
            int minTableReaderSize = 4;
            // Scratch vtable: two header shorts plus one short per field, 4 + 9 × 2 = 22 bytes.
            // Every slot and both header shorts are written below (absent fields get 0), so no
            // leftover stack content reaches the output.
            Span<byte> vtableSpan = stackalloc byte[22];
            // Each property is read once into a local, so its getter runs a single time and the
            // layout pass and the later string writes use the same value.
            var ___Latitude = value.Latitude;
            var ___Longitude = value.Longitude;
            var ___Heading = value.Heading;
            var ___Name = value.Name;
            var ___Type = value.Type;
            var ___Jets = value.Jets;
            var ___IcaoWidthCode = value.IcaoWidthCode;
            var ___OperationType = value.OperationType;
            var ___AirlineCode = value.AirlineCode;
            // A field offset left at tableStart means the field was not written. Its vtable entry
            // then becomes fieldOffset − tableStart = 0, which is exactly what the ReadIndex
            // methods treat as absent.
            int fieldOffset = tableStart;
            // Heading, the only 8-byte field, is placed first. Any alignment padding therefore
            // comes before the 4-byte fields, and those stay 4-aligned with no further gaps. A
            // value of 0 is skipped; negative zero compares equal to 0 and is skipped too.
            if (___Heading != 0)
            {
                // Pads objOffset to a multiple of 8. Because tableStart is 4-aligned, this adds 0
                // or 4 bytes. Example: tableStart 100 makes objOffset 104, already a multiple of
                // 8, so Heading occupies 104–111.
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 8);
                fieldOffset = objOffset;
                objOffset += 8;
                // The double goes straight into the reserved table bytes. Strings, by contrast,
                // only get their 4-byte slot during this pass.
                FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize(spanWriter, span, ___Heading, fieldOffset);
                // Heading is index 2, so its vtable slot ends at byte 4 + 2 × 2 + 2 = 10.
                if (10 > minTableReaderSize)
                {
                    minTableReaderSize = 10;
                }
            }
            else
            {
            }
            // Byte 8 of the vtable is Heading's slot. It holds Heading's distance from tableStart,
            // or 0 when Heading was skipped.
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset - tableStart), 8);
            // String fields follow from the highest index down. A non-null string, even an empty
            // one, reserves a 4-byte slot that its helper fills later.
            int fieldOffset_AirlineCode = tableStart;
            // For strings, != default means non-null.
            if (___AirlineCode != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_AirlineCode = objOffset;
                objOffset += 4;
                // AirlineCode is index 8, the last slot, ending at 4 + 8 × 2 + 2 = 22. Only
                // Heading can have raised the length before this point, to 10, so 22 is assigned
                // directly instead of compared.
                minTableReaderSize = 22;
            }
            else
            {
            }
            // Byte 20 is AirlineCode's slot: 4 + 2 × 8.
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_AirlineCode - tableStart), 20);
            int fieldOffset_OperationType = tableStart;
            // OperationType, index 7, takes the next 4-aligned slot; no padding is needed since
            // every earlier step ended on a multiple of 4.
            if (___OperationType != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_OperationType = objOffset;
                objOffset += 4;
                // Its slot ends at byte 20. The comparison keeps the larger value if AirlineCode
                // already set 22.
                if (20 > minTableReaderSize)
                {
                    minTableReaderSize = 20;
                }
            }
            else
            {
            }
            // Byte 18 is OperationType's slot: 4 + 2 × 7.
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_OperationType - tableStart), 18);
            int fieldOffset_IcaoWidthCode = tableStart;
            // IcaoWidthCode, index 6, follows the same pattern; its slot ends at 18.
            if (___IcaoWidthCode != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_IcaoWidthCode = objOffset;
                objOffset += 4;
                if (18 > minTableReaderSize)
                {
                    minTableReaderSize = 18;
                }
            }
            else
            {
            }
            // Byte 16 is IcaoWidthCode's slot: 4 + 2 × 6.
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_IcaoWidthCode - tableStart), 16);
            int fieldOffset_Jets = tableStart;
            // Jets, index 5; its slot ends at 16 and sits at byte 14.
            if (___Jets != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_Jets = objOffset;
                objOffset += 4;
                if (16 > minTableReaderSize)
                {
                    minTableReaderSize = 16;
                }
            }
            else
            {
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_Jets - tableStart), 14);
            int fieldOffset_Type = tableStart;
            // Type, index 4; its slot ends at 14 and sits at byte 12.
            if (___Type != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_Type = objOffset;
                objOffset += 4;
                if (14 > minTableReaderSize)
                {
                    minTableReaderSize = 14;
                }
            }
            else
            {
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_Type - tableStart), 12);
            int fieldOffset_Name = tableStart;
            // Name, index 3; its slot ends at 12 and sits at byte 10.
            if (___Name != default)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_Name = objOffset;
                objOffset += 4;
                if (12 > minTableReaderSize)
                {
                    minTableReaderSize = 12;
                }
            }
            else
            {
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_Name - tableStart), 10);
            int fieldOffset_Longitude = tableStart;
            // Longitude and Latitude are 4-byte floats. Like Heading, they are skipped when equal
            // to 0, negative zero included.
            if (___Longitude != 0)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_Longitude = objOffset;
                objOffset += 4;
                // Written immediately into the reserved table, as with Heading.
                FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Serialize(spanWriter, span, ___Longitude, fieldOffset_Longitude);
                if (8 > minTableReaderSize)
                {
                    minTableReaderSize = 8;
                }
            }
            else
            {
            }
            // Byte 6 is Longitude's slot (index 1); Latitude's, index 0, is byte 4.
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_Longitude - tableStart), 6);
            int fieldOffset_Latitude = tableStart;
            // Latitude comes last among the inline fields but has the lowest index, so it can
            // raise the vtable length only to 6.
            if (___Latitude != 0)
            {
                objOffset += SerializationHelpers.GetAlignmentError(objOffset, 4);
                fieldOffset_Latitude = objOffset;
                objOffset += 4;
                FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Serialize(spanWriter, span, ___Latitude, fieldOffset_Latitude);
                if (6 > minTableReaderSize)
                {
                    minTableReaderSize = 6;
                }
            }
            else
            {
            }
            spanWriter.WriteUShort(vtableSpan, (ushort)(fieldOffset_Latitude - tableStart), 4);
            // Real inline size. Example: only Latitude set gives 4 + 4 = 8. All nine set with
            // Heading already 8-aligned gives 4 + 8 + 8 × 4 = 44, or 48 with 4 bytes of padding.
            var objSize = objOffset - tableStart;
            // Returns the unused part of the 75 reserved bytes: 67, 31 or 27 in those examples.
            // Nothing between the reservation and here was given the context, so its offset still
            // sits at the end of this reservation and can be moved back.
            context.Offset -= 75 - objSize;
            // Vtable header: bytes 0–1 hold the vtable's own length, bytes 2–3 the table's inline
            // size. Readers treat slots beyond that length as absent.
            spanWriter.WriteUShort(vtableSpan, (ushort)minTableReaderSize, 0);
            spanWriter.WriteUShort(vtableSpan, (ushort)objSize, 2);
            // Only the first minTableReaderSize bytes go out. With only Latitude set, that is 6
            // bytes: the header plus slot 0. FinishVTable returns the vtable's position in span.
            var vtableOffset = context.FinishVTable(span, vtableSpan.Slice(0, minTableReaderSize));
            // Fills the 4 bytes kept at the table start with tableStart minus the vtable position.
            // Readers subtract this signed value from the table start to find the vtable, so it
            // can be negative when the vtable comes after the table.
            spanWriter.WriteInt(span, tableStart - vtableOffset, tableStart);
            // Strings are written only now, after the table and vtable are complete, because their
            // helper takes the context and allocates from it; the table's size has already been
            // settled. Each call gets its reserved slot and that field's metadata entry.
            if (fieldOffset_AirlineCode != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___AirlineCode, fieldOffset_AirlineCode, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.AirlineCode);
            }

            if (fieldOffset_OperationType != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___OperationType, fieldOffset_OperationType, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.OperationType);
            }

            if (fieldOffset_IcaoWidthCode != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___IcaoWidthCode, fieldOffset_IcaoWidthCode, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.IcaoWidthCode);
            }

            if (fieldOffset_Jets != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___Jets, fieldOffset_Jets, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.Jets);
            }

            if (fieldOffset_Type != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___Type, fieldOffset_Type, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.Type);
            }

            if (fieldOffset_Name != tableStart)
            {
                FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(spanWriter, span, ___Name, fieldOffset_Name, context, tableMetadata_5cb49ed43e884195ad8c3fe3754e534a.Name);
            }

        }

        /// <summary>
        /// Adds the uoffset stored at offset to offset to reach the table start, then wraps the
        /// buffer in the reader that re-reads a field on every get. remainingDepth is passed
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Same table-start calculation, but returns the reader that parses each field on its first
        /// get and caches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Same table-start calculation, but returns the reader that parses every field in its
        /// constructor and rejects sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Same table-start calculation, but returns the reader that parses every field in its
        /// constructor and lets setters replace the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// A Gate whose values stay in the buffer. The constructor only locates the vtable, and
        /// each getter runs its ReadIndex method again on every call, so repeated gets repeat the
        /// parse and reflect the buffer's bytes at the time of the call. Setters call
        /// FSThrow.NotMutable instead of storing.
        /// </summary>
        [DebuggerDisplay("Lazy Gate")]
        internal sealed class TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Gate, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// One context per reader class, shared by all its instances. It is handed to the base
            /// constructor, passed to OnFlatSharpDeserialized, and returned as this object's
            /// DeserializationContext.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Lazy);

            /// <summary>
            /// Kept for the getters: every field read needs this buffer and the table start.
            /// </summary>
            private TInputBuffer __buffer;

            private int __offset;

            /// <summary>
            /// Passed unchanged to every field parse.
            /// </summary>
            private short __remainingDepth;

            /// <summary>
            /// Located once in the constructor and reused by every getter, so the vtable position
            /// is not recomputed per read.
            /// </summary>
            private FlatSharp.Internal.VTableGeneric __vtable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                // The vtable is set up before OnFlatSharpDeserialized runs, so every field can be
                // read by the time that call happens.
                FlatSharp.Internal.VTableGeneric.Create(buffer, offset, out __vtable);
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Gate);

            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            /// <summary>
            /// This reader retains its buffer, so the buffer is reported here and
            /// CanSerializeWithMemoryCopy is true. The two greedy readers keep no buffer and report
            /// null and false.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;

            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            public override float Latitude
            {
                // Goes back to the buffer on each call; this class caches nothing.
                get => ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                // Gate's setters are overridden so that no value can be stored in this reader.
                set => FSThrow.NotMutable();
            }

            public override float Longitude
            {
                get => ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override double Heading
            {
                get => ReadIndex2Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string Name
            {
                get => ReadIndex3Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string Type
            {
                get => ReadIndex4Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string Jets
            {
                get => ReadIndex5Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string IcaoWidthCode
            {
                get => ReadIndex6Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string OperationType
            {
                get => ReadIndex7Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override string AirlineCode
            {
                get => ReadIndex8Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);

                set => FSThrow.NotMutable();
            }
            /// <summary>
            /// Pattern shared by all nine readers in every class. The vtable gives the field's
            /// offset from the table start; 0 means Serialize left the field out, so the type's
            /// default comes back (0 for numbers, null for strings). Otherwise the field sits at
            /// the table start plus that offset.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // Index 0 matches Latitude's slot at vtable byte 4 in Serialize.
                var fieldOffset = vtable.OffsetOf(buffer, 0);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                // Example: a table at 200 whose vtable entry for index 0 is 8 puts the float at
                // 208.
                var fieldOffsetAbs = offset + fieldOffset;
                // The float helper parses the 4 bytes that Serialize wrote with its counterpart.
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 1);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // Index 2 is Heading; it is parsed by the same helper family that wrote the
                // double.
                var fieldOffset = vtable.OffsetOf(buffer, 2);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            /// <summary>
            /// Name, index 3; returns null when the slot is 0. A present string's entry points at
            /// its 4-byte slot inside the table, and the string helper reads from there.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex3Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 3);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex4Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // Type, index 4, with the same absent-to-null rule.
                var fieldOffset = vtable.OffsetOf(buffer, 4);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex5Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // Jets, index 5.
                var fieldOffset = vtable.OffsetOf(buffer, 5);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex6Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // IcaoWidthCode, index 6.
                var fieldOffset = vtable.OffsetOf(buffer, 6);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex7Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // OperationType, index 7.
                var fieldOffset = vtable.OffsetOf(buffer, 7);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // AirlineCode, index 8, the last slot. If the stored vtable was cut off before it,
                // the vtable is expected to report 0 here as well.
                var fieldOffset = vtable.OffsetOf(buffer, 8);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

        }

        /// <summary>
        /// Reads each field from the buffer on its first get and keeps the result, so later gets
        /// return the cached value without touching the buffer. A separate bit records whether each
        /// field is cached, so a field that read as 0 or null is not read again.
        /// </summary>
        [DebuggerDisplay("Progressive Gate")]
        internal sealed class TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.Gate, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Context shared by every Progressive reader instance.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Progressive);

            private TInputBuffer __buffer;

            private int __offset;

            private short __remainingDepth;

            /// <summary>
            /// Set once in the constructor; each first-time field read goes through it.
            /// </summary>
            private FlatSharp.Internal.VTableGeneric __vtable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                FlatSharp.Internal.VTableGeneric.Create(buffer, offset, out __vtable);
                // Runs after the vtable is located. No field has been read or cached yet at this
                // point.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Gate);

            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            /// <summary>
            /// Buffer kept and reported, since uncached fields still have to be read from it.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;

            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            /// <summary>
            /// Bits 0 to 7 mark which of fields 0 to 7 are cached. A byte has only eight bits, so
            /// AirlineCode's bit lives in __mask1.
            /// </summary>
            byte __mask0;

            /// <summary>
            /// Cached values; each one is meaningful only once its mask bit is set.
            /// </summary>
            float __index0Value;

            float __index1Value;

            double __index2Value;

            string __index3Value;

            string __index4Value;

            string __index5Value;

            string __index6Value;

            string __index7Value;

            public override float Latitude
            {
                get
                {
                    // A clear bit 0 means Latitude has not been read yet. Example: after reading
                    // Latitude and Name, __mask0 is 1 + 8 = 9.
                    if ((__mask0 & (1 << 0)) == 0)
                    {
                        // The value is stored first and its bit set afterwards, so a get that sees
                        // the bit finds the value already filled.
                        __index0Value = ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 0);
                    }

                    return __index0Value;
                }

                set => FSThrow.NotMutable();
            }

            public override float Longitude
            {
                get
                {
                    // Bit 1 is Longitude's; the same read-then-mark pattern repeats for each field
                    // up to bit 7.
                    if ((__mask0 & (1 << 1)) == 0)
                    {
                        __index1Value = ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 1);
                    }

                    return __index1Value;
                }

                set => FSThrow.NotMutable();
            }

            public override double Heading
            {
                get
                {
                    // Bit 2 is Heading's.
                    if ((__mask0 & (1 << 2)) == 0)
                    {
                        __index2Value = ReadIndex2Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 2);
                    }

                    return __index2Value;
                }

                set => FSThrow.NotMutable();
            }

            public override string Name
            {
                get
                {
                    // Bit 3 is Name's. A null result is cached like any other value.
                    if ((__mask0 & (1 << 3)) == 0)
                    {
                        __index3Value = ReadIndex3Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 3);
                    }

                    return __index3Value;
                }

                set => FSThrow.NotMutable();
            }

            public override string Type
            {
                get
                {
                    if ((__mask0 & (1 << 4)) == 0)
                    {
                        __index4Value = ReadIndex4Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 4);
                    }

                    return __index4Value;
                }

                set => FSThrow.NotMutable();
            }

            public override string Jets
            {
                get
                {
                    if ((__mask0 & (1 << 5)) == 0)
                    {
                        __index5Value = ReadIndex5Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 5);
                    }

                    return __index5Value;
                }

                set => FSThrow.NotMutable();
            }

            public override string IcaoWidthCode
            {
                get
                {
                    if ((__mask0 & (1 << 6)) == 0)
                    {
                        __index6Value = ReadIndex6Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 6);
                    }

                    return __index6Value;
                }

                set => FSThrow.NotMutable();
            }

            public override string OperationType
            {
                get
                {
                    // Bit 7, the last bit in __mask0, belongs to OperationType.
                    if ((__mask0 & (1 << 7)) == 0)
                    {
                        __index7Value = ReadIndex7Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1 << 7);
                    }

                    return __index7Value;
                }

                set => FSThrow.NotMutable();
            }

            /// <summary>
            /// Second mask, needed only for the ninth field.
            /// </summary>
            byte __mask1;

            /// <summary>
            /// AirlineCode's cached value, guarded by bit 0 of __mask1.
            /// </summary>
            string __index8Value;

            public override string AirlineCode
            {
                get
                {
                    // Bit 0 of __mask1 corresponds to field index 8.
                    if ((__mask1 & (1 << 0)) == 0)
                    {
                        __index8Value = ReadIndex8Value(this.__buffer, this.__offset, this.__vtable, this.__remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask1, 1 << 0);
                    }

                    return __index8Value;
                }

                set => FSThrow.NotMutable();
            }
            /// <summary>
            /// Same vtable lookup as in the Lazy reader. Here it runs on a field's first get, and
            /// its result is then cached.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 0);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 1);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 2);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            /// <summary>
            /// Name's reader; a null returned for an absent field is cached and not looked up
            /// again.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex3Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 3);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex4Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 4);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex5Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 5);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex6Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 6);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex7Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 7);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                // Index 8, read through the same vtable located in the constructor.
                var fieldOffset = vtable.OffsetOf(buffer, 8);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

        }

        /// <summary>
        /// Parses all nine fields in its constructor into readonly fields and has no field that
        /// refers to the buffer. Every get returns the stored value, and every set calls
        /// FSThrow.NotMutable.
        /// </summary>
        [DebuggerDisplay("Greedy Gate")]
        internal sealed class TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Gate, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Context shared by every Greedy reader instance.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.Greedy);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is a local here, because no getter reads from the buffer after
                // construction.
                VTableGeneric.Create(buffer, offset, out var __vtable);
                // Fields are read in index order from 0 to 8. Absent ones receive 0 or null from
                // the ReadIndex methods.
                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                this.__index1Value = ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
                this.__index2Value = ReadIndex2Value(buffer, offset, __vtable, remainingDepth);
                this.__index3Value = ReadIndex3Value(buffer, offset, __vtable, remainingDepth);
                this.__index4Value = ReadIndex4Value(buffer, offset, __vtable, remainingDepth);
                this.__index5Value = ReadIndex5Value(buffer, offset, __vtable, remainingDepth);
                this.__index6Value = ReadIndex6Value(buffer, offset, __vtable, remainingDepth);
                this.__index7Value = ReadIndex7Value(buffer, offset, __vtable, remainingDepth);
                this.__index8Value = ReadIndex8Value(buffer, offset, __vtable, remainingDepth);
                // Runs after all nine fields are filled, so the hook can see every value.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Gate);

            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            /// <summary>
            /// No buffer is retained, so null is reported, and CanSerializeWithMemoryCopy is false
            /// to match.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;

            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            /// <summary>
            /// Readonly fields: assigned only in the constructor.
            /// </summary>
            private readonly float __index0Value;

            private readonly float __index1Value;

            private readonly double __index2Value;

            private readonly string __index3Value;

            private readonly string __index4Value;

            private readonly string __index5Value;

            private readonly string __index6Value;

            private readonly string __index7Value;

            /// <summary>
            /// Getters return what the constructor read; the buffer is not consulted again.
            /// </summary>
            public override float Latitude
            {
                get => this.__index0Value;
                // Every setter in this class calls FSThrow.NotMutable.
                set => FSThrow.NotMutable();
            }

            public override float Longitude
            {
                get => this.__index1Value;
                set => FSThrow.NotMutable();
            }

            public override double Heading
            {
                get => this.__index2Value;
                set => FSThrow.NotMutable();
            }

            public override string Name
            {
                get => this.__index3Value;
                set => FSThrow.NotMutable();
            }

            public override string Type
            {
                get => this.__index4Value;
                set => FSThrow.NotMutable();
            }

            public override string Jets
            {
                get => this.__index5Value;
                set => FSThrow.NotMutable();
            }

            public override string IcaoWidthCode
            {
                get => this.__index6Value;
                set => FSThrow.NotMutable();
            }

            public override string OperationType
            {
                get => this.__index7Value;
                set => FSThrow.NotMutable();
            }

            /// <summary>
            /// Declared apart from the other stored values, but filled by the constructor in the
            /// same way.
            /// </summary>
            private readonly string __index8Value;

            public override string AirlineCode
            {
                get => this.__index8Value;

                set => FSThrow.NotMutable();
            }
            /// <summary>
            /// Same lookup as in the other readers. In this class it runs only from the
            /// constructor, once per field.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 0);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 1);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 2);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            /// <summary>
            /// Name's reader: an absent Name becomes a stored null.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex3Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 3);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex4Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 4);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex5Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 5);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex6Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 6);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex7Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 7);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 8);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

        }

        /// <summary>
        /// Reads eagerly like the Greedy reader, but the fields are writable and the setters store
        /// into them. Changes stay in this object and never reach the buffer, which is not kept.
        /// </summary>
        [DebuggerDisplay("GreedyMutable Gate")]
        internal sealed class TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.Gate, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// Context shared by every GreedyMutable reader instance.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(FlatBufferDeserializationOption.GreedyMutable);

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public TableReader_d6a00dfd3da44d5c9e21d6d192ad544e_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is needed only while the constructor reads the fields.
                VTableGeneric.Create(buffer, offset, out var __vtable);
                // Initial values come from the buffer; after construction, only the setters change
                // them.
                this.__index0Value = ReadIndex0Value(buffer, offset, __vtable, remainingDepth);
                this.__index1Value = ReadIndex1Value(buffer, offset, __vtable, remainingDepth);
                this.__index2Value = ReadIndex2Value(buffer, offset, __vtable, remainingDepth);
                this.__index3Value = ReadIndex3Value(buffer, offset, __vtable, remainingDepth);
                this.__index4Value = ReadIndex4Value(buffer, offset, __vtable, remainingDepth);
                this.__index5Value = ReadIndex5Value(buffer, offset, __vtable, remainingDepth);
                this.__index6Value = ReadIndex6Value(buffer, offset, __vtable, remainingDepth);
                this.__index7Value = ReadIndex7Value(buffer, offset, __vtable, remainingDepth);
                this.__index8Value = ReadIndex8Value(buffer, offset, __vtable, remainingDepth);
                // Called once all fields hold their parsed values, before any setter can run.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.Gate);

            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;

            /// <summary>
            /// Values can differ from the source bytes after a set, and no buffer is held, so null
            /// and false are reported.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;

            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            /// <summary>
            /// Plain fields, unlike the Greedy reader's readonly ones, so the setters can assign
            /// them.
            /// </summary>
            private float __index0Value;

            private float __index1Value;

            private double __index2Value;

            private string __index3Value;

            private string __index4Value;

            private string __index5Value;

            private string __index6Value;

            private string __index7Value;

            public override float Latitude
            {
                get => this.__index0Value;
                // Stores the new value directly. Setting 0 here makes Serialize skip Latitude when
                // this object is written, as with any other Gate.
                set => this.__index0Value = value;
            }

            public override float Longitude
            {
                get => this.__index1Value;
                set => this.__index1Value = value;
            }

            public override double Heading
            {
                get => this.__index2Value;
                set => this.__index2Value = value;
            }

            public override string Name
            {
                get => this.__index3Value;
                // Setting null makes Serialize skip Name; an empty string is still written.
                set => this.__index3Value = value;
            }

            public override string Type
            {
                get => this.__index4Value;
                set => this.__index4Value = value;
            }

            public override string Jets
            {
                get => this.__index5Value;
                set => this.__index5Value = value;
            }

            public override string IcaoWidthCode
            {
                get => this.__index6Value;
                set => this.__index6Value = value;
            }

            public override string OperationType
            {
                get => this.__index7Value;
                set => this.__index7Value = value;
            }

            /// <summary>
            /// AirlineCode's store, declared apart but assigned in the constructor and the setter
            /// like the others.
            /// </summary>
            private string __index8Value;

            public override string AirlineCode
            {
                get => this.__index8Value;

                set => this.__index8Value = value;
            }
            /// <summary>
            /// Same lookup again, run once per field from the constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 0);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 1);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 2);
                if (fieldOffset == 0) 
                {
                    return 0;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            /// <summary>
            /// Name's reader: null when the vtable entry is 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex3Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 3);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex4Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 4);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex5Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 5);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex6Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 6);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex7Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 7);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

            /// <summary>
            /// AirlineCode, index 8; the last read the constructor performs.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex8Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTableGeneric vtable, short remainingDepth) 
            {
                var fieldOffset = vtable.OffsetOf(buffer, 8);
                if (fieldOffset == 0) 
                {
                    return default;
                }

                var fieldOffsetAbs = offset + fieldOffset;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, fieldOffsetAbs, remainingDepth);
            }

        }

        /// <summary>
        /// Holds one TableFieldContext per Gate field, built with the field's full name and two
        /// false flags. Serialize passes the matching entry to the string helper for each string it
        /// writes.
        /// </summary>
        private static class tableMetadata_5cb49ed43e884195ad8c3fe3754e534a
        {
            /// <summary>
            /// Static readonly, so each entry is created once and shared by every Serialize call.
            /// </summary>
            public static readonly TableFieldContext Latitude = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Latitude", false, false);

            public static readonly TableFieldContext Longitude = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Longitude", false, false);

            public static readonly TableFieldContext Heading = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Heading", false, false);

            /// <summary>
            /// Passed with the Name string when Serialize writes it; Type, Jets, IcaoWidthCode,
            /// OperationType and AirlineCode are paired with their entries the same way.
            /// </summary>
            public static readonly TableFieldContext Name = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Name", false, false);

            public static readonly TableFieldContext Type = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Type", false, false);

            public static readonly TableFieldContext Jets = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.Jets", false, false);

            public static readonly TableFieldContext IcaoWidthCode = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.IcaoWidthCode", false, false);

            public static readonly TableFieldContext OperationType = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.OperationType", false, false);

            public static readonly TableFieldContext AirlineCode = new TableFieldContext("Acars.Models.SimClient.Messages.Gate.AirlineCode", false, false);

        }
    }
}
