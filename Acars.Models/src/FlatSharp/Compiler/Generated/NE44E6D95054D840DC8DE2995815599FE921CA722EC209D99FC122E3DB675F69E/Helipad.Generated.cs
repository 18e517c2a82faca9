/*
 * Writes and reads the Helipad table in FlatBuffers binary form through FlatSharp's runtime
 * helpers. GetMaxSize gives an upper bound for sizing the output. Serialize lays out the eight
 * fields in a table with a vtable, stores each field only when it differs from its default, and
 * writes the Designator text last. Four nested reader classes subclass Helipad over an input
 * buffer: Lazy re-reads a field on every get, Progressive reads once and caches behind a bit mask,
 * and Greedy and GreedyMutable copy all fields in the constructor. Every Parse_ method follows the
 * uoffset at the given position to the table, and readers and writer agree that a zero vtable slot
 * means the field's default.
 */
namespace FlatSharp.Compiler.Generated.NE44E6D95054D840DC8DE2995815599FE921CA722EC209D99FC122E3DB675F69E
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using global::FlatSharp;
    using global::FlatSharp.Internal;
    /// <summary>
    /// Static entry points for the Helipad table. Each Parse_ method pairs with one reader class
    /// below, and the metadata class at the end supplies the field context that Serialize hands to
    /// the string writer.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Returns a fixed bound of 108, plus the string helper's bound for the Designator text
        /// only when Designator is non-null. A Helipad with a null Designator gives exactly 108
        /// whatever its numeric values, since those never change the result.
        /// </summary>
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.Helipad value)
        {
            int size = 108;
            // The pattern null-checks Designator and captures it in one step, so the getter runs
            // once. A null string adds nothing here, matching Serialize, which writes no string
            // for it.
            if (value.@Designator is { } ___Designator)
            {
                size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(___Designator);
            }

            return size;
        }

        /// <summary>
        /// Writes value as a table whose position is recorded by a uoffset at offset, taking space
        /// from context. Fields go in by size: doubles first, then the ints and floats, then the
        /// 4-byte slot for the string's offset. Each vtable slot gets the field's distance from
        /// tableStart, or zero when the field equals its default. Once the inline area is trimmed
        /// to what was used, the vtable is finished and the table's first four bytes point at it.
        /// Only then is the Designator text written.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, Acars.Models.SimClient.Messages.Helipad value, int offset, global::FlatSharp.Internal.SerializationContext context)  where TSpanWriter : ISpanWriter
        {
            // Upper bound on the inline area, reserved before the real size is known; the unused
            // part is handed back to context once all fields are placed.
            const ushort parentTableInlineSize = (ushort)84;

            // Allocate parent table, write the back-offset.
            int tableStart = context.AllocateSpace(parentTableInlineSize, 4);
            // Stores at offset the relative distance to tableStart; each Parse_ method below
            // undoes this by adding ReadUOffset(offset) to offset.
            spanWriter.WriteUOffset(span, offset, tableStart);

            // The first four bytes are reserved for the signed offset to the vtable, which can
            // only be filled in after FinishVTable returns its position.
            int nextInlineWriteOffset = tableStart + 4;  // Account for vtable offset
            // Grows to cover the highest slot actually written: a field with index i needs 4 + 2 ×
            // (i + 1) bytes of vtable, so a table with only Latitude (index 1) ends at 8.
            int vtableLength = 4;  // Vtable header: vtable length and inline size
            Span<byte> vtable = stackalloc byte[20];  // Header plus 8 field offsets.

            // Write inline values and invoke children serialization.
            string designator;
            float latitude;
            float longitude;
            double heading;
            double length;
            double width;
            int surface;
            int shoulder;
            int nextPtr;
            // Each property is read once into a local, so when value is itself one of the
            // buffer-backed readers below, each field is decoded only once during this write.
            designator = value.Designator;
            latitude = value.Latitude;
            longitude = value.Longitude;
            heading = value.Heading;
            length = value.Length;
            width = value.Width;
            surface = value.Surface;
            shoulder = value.Shoulder;
            // Reset before every field so that, when the field is skipped, nextPtr - tableStart is
            // zero, the vtable's marker for an absent field.
            nextPtr = tableStart;
            // For a double, != default is false for both 0.0 and -0.0, so a negative-zero Width is
            // left out and reads back as 0.0; NaN compares unequal to zero and is written.
            if (width != default)
            {
                // Pads to an 8-byte boundary. With tableStart at 104 the first free byte is 108,
                // the padding is 4, and Width lands at 112; with tableStart at 100 it lands at 104
                // with no padding.
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 8);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(double);
                // The double writer stores Width's eight bytes at nextPtr, inside the space just
                // counted into nextInlineWriteOffset.
                global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, width, nextPtr);
                // Width uses slot 5 at vtable byte 14, so the vtable must reach 16 bytes; Math.Max
                // keeps any larger length already required.
                vtableLength = Math.Max(vtableLength, 16);
            }
            // Slot byte position is 4 + 2 × field index: Designator 4, Latitude 6, Longitude 8,
            // Heading 10, Length 12, Width 14, Surface 16, Shoulder 18. The value written is zero
            // when the field was skipped.
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 14);

            // Length follows Width directly; since Width left the position 8-aligned, no padding
            // is added when both are present.
            nextPtr = tableStart;
            if (length != default)
            {
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 8);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(double);
                global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, length, nextPtr);
                // Length is slot 4 at vtable byte 12, so at least 14 bytes of vtable are needed.
                vtableLength = Math.Max(vtableLength, 14);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 12);

            nextPtr = tableStart;
            // Heading is the last 8-byte field; after it the write position is a multiple of 8
            // whenever any double was written.
            if (heading != default)
            {
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 8);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(double);
                global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Serialize<TSpanWriter>(spanWriter, span, heading, nextPtr);
                vtableLength = Math.Max(vtableLength, 12);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 10);

            // The 4-byte fields are written in the order Shoulder, Surface, Longitude, Latitude,
            // which differs from their slot order; only the vtable entries tie each slot to its
            // bytes.
            nextPtr = tableStart;
            if (shoulder != default)
            {
                // Given tableStart on a 4-byte boundary, the position here is always 4-aligned
                // (tableStart + 4, plus whole doubles), so this adds no padding in practice.
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 4);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(int);
                global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, shoulder, nextPtr);
                // Shoulder is slot 7 at vtable byte 18, the highest slot, so the length goes
                // straight to the full 20 bytes rather than through Math.Max.
                vtableLength = 20;
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 18);

            nextPtr = tableStart;
            if (surface != default)
            {
                // Surface, like Shoulder, is an int written through the same int helper.
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 4);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(int);
                global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Serialize<TSpanWriter>(spanWriter, span, surface, nextPtr);
                // Surface is slot 6 at byte 16 and needs 18 bytes; if Shoulder was present the
                // length is already 20 and stays there.
                vtableLength = Math.Max(vtableLength, 18);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 16);

            nextPtr = tableStart;
            if (longitude != default)
            {
                // Longitude and Latitude are floats, each taking four inline bytes.
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 4);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(float);
                global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Serialize<TSpanWriter>(spanWriter, span, longitude, nextPtr);
                // Longitude is slot 2 at byte 8 and needs 10 bytes of vtable.
                vtableLength = Math.Max(vtableLength, 10);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 8);

            nextPtr = tableStart;
            if (latitude != default)
            {
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 4);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += sizeof(float);
                global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Serialize<TSpanWriter>(spanWriter, span, latitude, nextPtr);
                // Latitude is slot 1 at byte 6. If it is the only field set, the vtable ends at 8
                // bytes: the header, a zero Designator slot and the Latitude slot.
                vtableLength = Math.Max(vtableLength, 8);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 6);

            nextPtr = tableStart;
            // For the string this is a null test on the reference.
            if (designator != default)
            {
                // Only the 4-byte uoffset slot is reserved here; the text itself is written after
                // the vtable, and the string helper is given this slot's position.
                nextInlineWriteOffset += global::FlatSharp.Internal.SerializationHelpers.GetAlignmentError(nextInlineWriteOffset, 4);
                nextPtr = nextInlineWriteOffset;
                nextInlineWriteOffset += 4;
                // Designator is slot 0 at byte 4, so any present Designator forces at least a
                // 6-byte vtable.
                vtableLength = Math.Max(vtableLength, 6);
            }
            spanWriter.WriteUShort(vtable, (ushort)(nextPtr - tableStart), 4);
            // Example: with all eight fields set and tableStart at 100, the doubles fill 104 to
            // 128, the ints and floats 128 to 144, the string slot 144 to 148, giving 48. With
            // tableStart at 104 the padding of 4 gives 52.
            int currentInlineSize = nextInlineWriteOffset - tableStart;
            // Hands back 84 - currentInlineSize bytes, for instance 36 when all eight fields fit
            // in 48, or 80 when every field was default and only the vtable offset was used. This
            // comes before FinishVTable and the string write, so those allocations start after the
            // trimmed table.
            context.Offset -= parentTableInlineSize - (ushort)currentInlineSize;

            // Write vtable
            spanWriter.WriteUShort(vtable, (ushort)vtableLength, 0);
            spanWriter.WriteUShort(vtable, (ushort)currentInlineSize, 2);
            // Only the first vtableLength bytes are passed on, so slots past the highest present
            // field are dropped; readers treat a slot beyond the vtable's length as absent, the
            // same as a zero slot.
            int vtableOffset = context.FinishVTable(span, vtable.Slice(0, vtableLength));
            // Fills the table's first four bytes with tableStart - vtableOffset, the signed
            // distance a reader subtracts from the table position to find the vtable.
            spanWriter.WriteInt(span, tableStart - vtableOffset, tableStart);

            // Designator is handled last, so nextPtr still holds its slot and this test is true
            // exactly when Designator was non-null. Moving another field block after the
            // Designator block would break this reuse.
            if (nextPtr != tableStart)
            {
                // The string helper gets the slot to point from, the depth-free write context and
                // the Designator field metadata; its bytes land after the trimmed table and
                // vtable.
                global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, designator, nextPtr, context, tableMetadata_326a72ed055f41fb9f30e22d64fab92f.@Designator);
            }
        }

        /// <summary>
        /// Resolves the uoffset stored at offset into the table's absolute position and wraps it in
        /// a lazy reader without reading any field. For example, if the uoffset at position 8 holds
        /// 20, the table starts at 28.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_91b81885e8184bf48ca3628047bc0186_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new tableReader_91b81885e8184bf48ca3628047bc0186_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Helipad view that keeps only the buffer, the table position, the depth budget and the
        /// decoded vtable. Every get re-reads the field from the buffer, so repeated gets repeat
        /// the parse, and the Designator getter runs the string parse each time it is called.
        /// </summary>
        [DebuggerDisplay("Lazy Helipad")]
        internal sealed class tableReader_91b81885e8184bf48ca3628047bc0186_Lazy<TInputBuffer> : Acars.Models.SimClient.Messages.Helipad, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// One context per closed generic type, passed to the base constructor and reported
            /// through the interface.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Lazy);

            /// <summary>
            /// Every getter reads from this buffer, so its contents must stay unchanged for as long
            /// as this object is used.
            /// </summary>
            private TInputBuffer __buffer;
            private int __offset;
            /// <summary>
            /// Passed unchanged to the child parsers on each read.
            /// </summary>
            private short __remainingDepth;
            private VTable8 __vtable;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_91b81885e8184bf48ca3628047bc0186_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                // The vtable is decoded once here, so each getter costs only a slot lookup plus
                // the value read.
                VTable8.Create(buffer, offset, out this.__vtable);
                // Runs after the buffer, offset and vtable are stored, so any property it reads
                // can already be resolved.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            /// <summary>
            /// Reports the Helipad type itself rather than this reader subclass.
            /// </summary>
            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.Helipad);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;
            /// <summary>
            /// True because this object still refers to the whole input buffer; the greedy readers
            /// below return false and expose no buffer.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            public override string @Designator
            {
                get
                {
                    // No caching: each call goes back to the buffer through the slot lookup.
                    return ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    // Values come straight from the buffer, so every setter in this class throws.
                    FSThrow.NotMutable();
                }
            }

            public override float @Latitude
            {
                get
                {
                    return ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override float @Longitude
            {
                get
                {
                    return ReadIndex2Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Heading
            {
                get
                {
                    return ReadIndex3Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Length
            {
                get
                {
                    return ReadIndex4Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Width
            {
                get
                {
                    return ReadIndex5Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Surface
            {
                get
                {
                    return ReadIndex6Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Shoulder
            {
                get
                {
                    return ReadIndex7Value(__buffer, __offset, __vtable, __remainingDepth);
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            /// <summary>
            /// Looks up slot 0; zero means the writer left Designator out and null is returned.
            /// Otherwise the uoffset at offset + vOffset is handed to the string parser with the
            /// unchanged depth budget.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Latitude: slot 1, read as a float from the table's inline bytes; an absent slot
            /// gives 0.0f, the same value the writer skips.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 1);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Longitude: slot 2, read as a float the same way as Latitude.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex2Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Heading: slot 3, read as a double; an absent slot gives 0.0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex3Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Length: slot 4, read as a double from the table's inline bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex4Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Width: slot 5, read as a double; a -0.0 stored by the writer never appears here,
            /// because it was skipped as default.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex5Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Surface: slot 6, read as an int; an absent slot gives 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex6Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Shoulder: slot 7, the last slot; a vtable shorter than 20 bytes leaves it absent and
            /// gives 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex7Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }        }

        /// <summary>
        /// Same uoffset resolution as Parse_Lazy, wrapping the table in a caching reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Reads each field from the buffer at most once and keeps the result, so later gets return
        /// the cached value without touching the buffer.
        /// </summary>
        [DebuggerDisplay("Progressive Helipad")]
        internal sealed class tableReader_91b81885e8184bf48ca3628047bc0186_Progressive<TInputBuffer> : Acars.Models.SimClient.Messages.Helipad, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Progressive);

            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private VTable8 __vtable;
            /// <summary>
            /// One bit per field, bit value 1 &lt;&lt; index: after Latitude and Heading are read
            /// it is 2 | 8 = 10. The eight fields use every bit of this byte.
            /// </summary>
            private byte __mask0;
            /// <summary>
            /// Cached values, valid only where the matching bit in __mask0 is set.
            /// </summary>
            private string __index0Value;
            private float __index1Value;
            private float __index2Value;
            private double __index3Value;
            private double __index4Value;
            private double __index5Value;
            private int __index6Value;
            private int __index7Value;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_91b81885e8184bf48ca3628047bc0186_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                VTable8.Create(buffer, offset, out this.__vtable);
                // Fields start unloaded with a zero mask; nothing is read until a getter runs.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.Helipad);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;
            /// <summary>
            /// True as in the lazy reader, since the buffer is still held.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;
            public override string @Designator
            {
                get
                {
                    // The bit is set even when the slot is absent and null is cached, so a missing
                    // Designator is not looked up again.
                    if ((__mask0 & 1) == 0)
                    {
                        var value = ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index0Value = value;
                        // Marks the field loaded only after its value is stored, so the bit never
                        // claims a value that is not yet in the cache.
                        SerializationHelpers.CombineMask(ref __mask0, 1);
                    }

                    return this.__index0Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override float @Latitude
            {
                get
                {
                    // Bit 2 tracks Latitude; a cached 0.0f is returned without a second lookup.
                    if ((__mask0 & 2) == 0)
                    {
                        float value = ReadIndex1Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index1Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 2);
                    }

                    return this.__index1Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override float @Longitude
            {
                get
                {
                    if ((__mask0 & 4) == 0)
                    {
                        float value = ReadIndex2Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index2Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 4);
                    }

                    return this.__index2Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Heading
            {
                get
                {
                    // Bit 8 tracks Heading.
                    if ((__mask0 & 8) == 0)
                    {
                        double value = ReadIndex3Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index3Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 8);
                    }

                    return this.__index3Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Length
            {
                get
                {
                    if ((__mask0 & 16) == 0)
                    {
                        double value = ReadIndex4Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index4Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 16);
                    }

                    return this.__index4Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Width
            {
                get
                {
                    // Bit 32 tracks Width.
                    if ((__mask0 & 32) == 0)
                    {
                        double value = ReadIndex5Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index5Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 32);
                    }

                    return this.__index5Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Surface
            {
                get
                {
                    if ((__mask0 & 64) == 0)
                    {
                        int value = ReadIndex6Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index6Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 64);
                    }

                    return this.__index6Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Shoulder
            {
                get
                {
                    // Bit 128, the byte's top bit, tracks Shoulder.
                    if ((__mask0 & 128) == 0)
                    {
                        int value = ReadIndex7Value(__buffer, __offset, __vtable, __remainingDepth);
                        this.__index7Value = value;
                        SerializationHelpers.CombineMask(ref __mask0, 128);
                    }

                    return this.__index7Value;
                }

                set
                {
                    // Values come from the buffer, so setters throw here as well.
                    FSThrow.NotMutable();
                }
            }

            /// <summary>
            /// Same slot lookup as in the lazy reader; here it runs only on the first Designator
            /// get.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Runs at most once per object, from the Latitude getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 1);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex2Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Runs at most once per object, from the Heading getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex3Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex4Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex5Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Runs at most once per object, from the Surface getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex6Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex7Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }        }

        /// <summary>
        /// Same uoffset resolution, building a reader that copies every field at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Copies every field out of the buffer in the constructor and keeps no reference to it
        /// afterwards, which is why InputBuffer is null and memory-copy serialization is reported
        /// false.
        /// </summary>
        [DebuggerDisplay("Greedy Helipad")]
        internal sealed class tableReader_91b81885e8184bf48ca3628047bc0186_Greedy<TInputBuffer> : Acars.Models.SimClient.Messages.Helipad, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Greedy);


            /// <summary>
            /// Filled once in the constructor and only ever read afterwards.
            /// </summary>
            private string __index0Value;
            private float __index1Value;
            private float __index2Value;
            private double __index3Value;
            private double __index4Value;
            private double __index5Value;
            private int __index6Value;
            private int __index7Value;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_91b81885e8184bf48ca3628047bc0186_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // The vtable is a local here: it is only needed while the constructor reads the
                // fields and is not kept.
                FlatSharp.Internal.VTable8.Create(buffer, offset, out var vtable);
                // Reads in field-index order; each absent field simply becomes its default value.
                __index0Value = ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                __index1Value = ReadIndex1Value(buffer, offset, vtable, remainingDepth);
                __index2Value = ReadIndex2Value(buffer, offset, vtable, remainingDepth);
                __index3Value = ReadIndex3Value(buffer, offset, vtable, remainingDepth);
                __index4Value = ReadIndex4Value(buffer, offset, vtable, remainingDepth);
                __index5Value = ReadIndex5Value(buffer, offset, vtable, remainingDepth);
                __index6Value = ReadIndex6Value(buffer, offset, vtable, remainingDepth);
                __index7Value = ReadIndex7Value(buffer, offset, vtable, remainingDepth);
                // Runs after all eight fields are stored, so anything it reads sees the parsed
                // values.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.Helipad);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// No buffer is held, so none is exposed.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override string @Designator
            {
                get
                {
                    // Plain field returns; the buffer may be reused or changed once construction
                    // is done.
                    return __index0Value;
                }

                set
                {
                    // This reader stays read-only even though its values are already copied.
                    FSThrow.NotMutable();
                }
            }

            public override float @Latitude
            {
                get
                {
                    return __index1Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override float @Longitude
            {
                get
                {
                    return __index2Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Heading
            {
                get
                {
                    return __index3Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Length
            {
                get
                {
                    return __index4Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override double @Width
            {
                get
                {
                    return __index5Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Surface
            {
                get
                {
                    return __index6Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            public override int @Shoulder
            {
                get
                {
                    return __index7Value;
                }

                set
                {
                    FSThrow.NotMutable();
                }
            }

            /// <summary>
            /// Called only from the constructor, once per field.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Called once from the constructor to fill the cached Latitude.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 1);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex2Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Called once from the constructor to fill the cached Heading.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex3Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex4Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex5Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Called once from the constructor to fill the cached Surface.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex6Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex7Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }        }

        /// <summary>
        /// Same uoffset resolution, building a copying reader whose properties can be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_91b81885e8184bf48ca3628047bc0186_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return new tableReader_91b81885e8184bf48ca3628047bc0186_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);
        }

        /// <summary>
        /// Copies every field in the constructor like the greedy reader, but its setters overwrite
        /// the stored values instead of throwing.
        /// </summary>
        [DebuggerDisplay("GreedyMutable Helipad")]
        internal sealed class tableReader_91b81885e8184bf48ca3628047bc0186_GreedyMutable<TInputBuffer> : Acars.Models.SimClient.Messages.Helipad, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.GreedyMutable);


            private string __index0Value;
            private float __index1Value;
            private float __index2Value;
            private double __index3Value;
            private double __index4Value;
            private double __index5Value;
            private int __index6Value;
            private int __index7Value;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_91b81885e8184bf48ca3628047bc0186_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(__CtorContext)
            {
                // As in the greedy reader, the vtable is only used during construction and then
                // dropped.
                FlatSharp.Internal.VTable8.Create(buffer, offset, out var vtable);
                __index0Value = ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                __index1Value = ReadIndex1Value(buffer, offset, vtable, remainingDepth);
                __index2Value = ReadIndex2Value(buffer, offset, vtable, remainingDepth);
                __index3Value = ReadIndex3Value(buffer, offset, vtable, remainingDepth);
                __index4Value = ReadIndex4Value(buffer, offset, vtable, remainingDepth);
                __index5Value = ReadIndex5Value(buffer, offset, vtable, remainingDepth);
                __index6Value = ReadIndex6Value(buffer, offset, vtable, remainingDepth);
                __index7Value = ReadIndex7Value(buffer, offset, vtable, remainingDepth);
                // Runs after all eight fields are loaded and before any caller can set a property.
                this.OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.Helipad);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// No buffer is held, so none is exposed and memory-copy serialization is off.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override string @Designator
            {
                get
                {
                    return __index0Value;
                }

                set
                {
                    // Assigns the stored value only; the input buffer is untouched, and a later
                    // Serialize picks up the new value through the property.
                    __index0Value= value;
                }
            }

            public override float @Latitude
            {
                get
                {
                    return __index1Value;
                }

                set
                {
                    __index1Value= value;
                }
            }

            public override float @Longitude
            {
                get
                {
                    return __index2Value;
                }

                set
                {
                    __index2Value= value;
                }
            }

            public override double @Heading
            {
                get
                {
                    return __index3Value;
                }

                set
                {
                    // Setting Heading to 0.0 or -0.0 means a later Serialize leaves it out of the
                    // vtable.
                    __index3Value= value;
                }
            }

            public override double @Length
            {
                get
                {
                    return __index4Value;
                }

                set
                {
                    __index4Value= value;
                }
            }

            public override double @Width
            {
                get
                {
                    return __index5Value;
                }

                set
                {
                    __index5Value= value;
                }
            }

            public override int @Surface
            {
                get
                {
                    return __index6Value;
                }

                set
                {
                    // Setting Surface to 0 means a later Serialize writes a zero slot for it.
                    __index6Value= value;
                }
            }

            public override int @Shoulder
            {
                get
                {
                    return __index7Value;
                }

                set
                {
                    __index7Value= value;
                }
            }

            /// <summary>
            /// Supplies the initial Designator value; sets made later never call it again.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 0);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Supplies the initial Latitude; a later set replaces it without rereading.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex1Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 1);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static float ReadIndex2Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 2);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex3Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 3);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex4Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 4);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static double ReadIndex5Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 5);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Supplies the initial Surface from slot 6.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex6Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 6);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }

            /// <summary>
            /// Supplies the initial Shoulder from slot 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static int ReadIndex7Value(TInputBuffer buffer, int offset, VTable8 vtable, short remainingDepth) 
            {
                int vOffset = vtable.OffsetOf<TInputBuffer>(buffer, 7);
                if (vOffset == 0)
                {
                    return default;
                }
                int ptr = offset + vOffset;
                return global::FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB.Helpers.Parse<TInputBuffer>(buffer, ptr, remainingDepth);
            }        }
          /// <summary>
          /// One TableFieldContext per field, each named by the field's full path with both flags
          /// false; Serialize passes the Designator entry to the string writer.
          /// </summary>
          private static class tableMetadata_326a72ed055f41fb9f30e22d64fab92f
        {
            /// <summary>
            /// The entry handed to the string writer when Designator is written.
            /// </summary>
            public static readonly TableFieldContext @Designator = new (
                "Acars.Models.SimClient.Messages.Helipad.Designator",
                false,
                false
            );
            public static readonly TableFieldContext @Latitude = new (
                "Acars.Models.SimClient.Messages.Helipad.Latitude",
                false,
                false
            );
            public static readonly TableFieldContext @Longitude = new (
                "Acars.Models.SimClient.Messages.Helipad.Longitude",
                false,
                false
            );
            public static readonly TableFieldContext @Heading = new (
                "Acars.Models.SimClient.Messages.Helipad.Heading",
                false,
                false
            );
            public static readonly TableFieldContext @Length = new (
                "Acars.Models.SimClient.Messages.Helipad.Length",
                false,
                false
            );
            public static readonly TableFieldContext @Width = new (
                "Acars.Models.SimClient.Messages.Helipad.Width",
                false,
                false
            );
            public static readonly TableFieldContext @Surface = new (
                "Acars.Models.SimClient.Messages.Helipad.Surface",
                false,
                false
            );
            public static readonly TableFieldContext @Shoulder = new (
                "Acars.Models.SimClient.Messages.Helipad.Shoulder",
                false,
                false
            );
        }
    }
}
