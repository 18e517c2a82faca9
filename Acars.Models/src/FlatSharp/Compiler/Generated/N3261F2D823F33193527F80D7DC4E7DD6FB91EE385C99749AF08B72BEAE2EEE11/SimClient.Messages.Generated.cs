/*
 * Converts three schema types between .NET objects and FlatBuffer bytes: a table with one string
 * field (VersionResponse), a union with four members (ResponseData) and a one-byte enum
 * (RequestType). The union helpers write or read a discriminator byte and pass the member to that
 * member type's own helpers. For member 1 those are the VersionResponse helpers in this file; the
 * other members use helpers in other namespaces. Writing has two steps: GetMaxSize adds up a byte
 * bound per type, and Serialize writes into a span, taking space from a SerializationContext.
 * Reading comes in four modes, which differ in when fields are read from the input buffer and
 * whether they can be changed afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using System.Buffers;
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using FlatSharp;
using FlatSharp.Attributes;
using FlatSharp.Internal;
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0649
#pragma warning disable SA1129
#pragma warning disable SA1202
#pragma warning disable SA1203
#pragma warning disable SA1204
#pragma warning disable SA1310
#pragma warning disable SA1312
#pragma warning disable SA1313
namespace FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Internal;
#nullable enable
    internal static class Helpers
    {
        /// <summary>
        /// Bound for one VersionResponse: the constant 21, plus the string helper's bound for
        /// Version when it is non-null. A null Version therefore gives exactly 21.
        /// </summary>
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.VersionResponse value)
        {
            int runningSum = 21;
            string? index0Value = value.Version;
            // A null Version adds nothing here, which matches Serialize: it then writes no string
            // and leaves the field absent.
            if (index0Value != null)
            {
                runningSum += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(index0Value);
            }

            return runningSum;
        }

        /// <summary>
        /// Writes the table into space taken from the context and links it from the slot at offset.
        /// The string body is written last, after both the table and its vtable are complete.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, Acars.Models.SimClient.Messages.VersionResponse value, int offset, SerializationContext context) where TSpanWriter : ISpanWriter
        {
            // Reserves 11 bytes at 4-byte alignment. That is the most this table can use: 4 bytes
            // for the vtable offset, up to 3 bytes of alignment padding and 4 bytes for the string
            // reference. The unused part is given back further down.
            int tableStart = context.AllocateSpace(11, 4);
            // Stores a relative offset rather than tableStart itself; the Parse_* methods below
            // get the table back as offset plus the stored value.
            spanWriter.WriteUOffset(span, offset, tableStart);

            // The first 4 table bytes are kept for the signed vtable offset written near the end,
            // so fields begin after them.
            int currentOffset = tableStart + 4;
            // The vtable starts with two ushorts, its own length and the table length, so it is 4
            // bytes with no fields; the single field slot raises it to 6.
            int vtableLength = 4;
            // Scratch space for the 4-byte header plus one 2-byte slot for field index 0; only the
            // first vtableLength bytes are handed on.
            Span<byte> vtable = stackalloc byte[6];

            string? index0Value = value.Version;
            int index0Offset = tableStart;
            if (index0Value != null)
            {
                // Pads so the 4-byte reference is aligned. If tableStart is 4-aligned, tableStart
                // + 4 already is, and the padding is 0.
                currentOffset += SerializationHelpers.GetAlignmentError(currentOffset, 4);
                index0Offset = currentOffset;
                currentOffset += 4;
                vtableLength = 6;
            }

            // Slot 0 holds the field's distance from the table start. When Version is null,
            // index0Offset still equals tableStart, so 0 is written, and the readers below treat 0
            // as an absent field.
            spanWriter.WriteUShort(vtable, (ushort)(index0Offset - tableStart), 4);

            // Example: with Version set and no padding, currentOffset ends at tableStart + 8, so
            // tableLength is 8; with Version null it is 4.
            int tableLength = currentOffset - tableStart;
            // Gives back the unused tail of the 11-byte reservation: 3 bytes in the first example
            // above, 7 in the second.
            context.Offset -= 11 - tableLength;
            // The header is filled in only now, once the final vtable length and table length are
            // known.
            spanWriter.WriteUShort(vtable, (ushort)vtableLength, 0);
            spanWriter.WriteUShort(vtable, (ushort)tableLength, 2);

            // FinishVTable receives only the used prefix of the scratch vtable and returns the
            // position in span where the vtable ends up.
            int vtablePosition = context.FinishVTable(span, vtable.Slice(0, vtableLength));
            // Stores the signed distance from vtable to table in the table's first 4 bytes. Per
            // the FlatBuffers format, a reader finds the vtable at the table position minus this
            // value.
            spanWriter.WriteInt(span, tableStart - vtablePosition, tableStart);

            // index0Offset differs from tableStart only when Version was non-null, so this one
            // comparison serves as the presence test for the string.
            if (index0Offset != tableStart)
            {
                // The string helper is given index0Offset, the aligned 4-byte slot kept above for
                // the string's reference, along with the Version field metadata.
                global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(
                    spanWriter,
                    span,
                    index0Value!,
                    index0Offset,
                    context,
                    tableMetadata_1894a812a94149b5990245ce740811d5.Version);
            }
        }
        
        #nullable disable
        /// <summary>
        /// Each Parse_* variant takes the position of a stored offset, adds the stored value to
        /// reach the table, and wraps the table in that mode's reader class. Example: a stored
        /// value of 12 at position 100 puts the table at 112.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_725f4f019b6d45c3858d183e582a3e31_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            int field = offset + buffer.ReadUOffset(offset);
            return new tableReader_725f4f019b6d45c3858d183e582a3e31_Lazy<TInputBuffer>(buffer, field, remainingDepth);
        }

        /// <summary>
        /// Same offset resolution as Parse_Lazy; only the reader class differs, and with it the
        /// moment when Version is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_725f4f019b6d45c3858d183e582a3e31_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            int field = offset + buffer.ReadUOffset(offset);
            return new tableReader_725f4f019b6d45c3858d183e582a3e31_Progressive<TInputBuffer>(buffer, field, remainingDepth);
        }

        /// <summary>
        /// Same offset resolution; the Greedy reader copies Version out inside its constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_725f4f019b6d45c3858d183e582a3e31_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            int field = offset + buffer.ReadUOffset(offset);
            return new tableReader_725f4f019b6d45c3858d183e582a3e31_Greedy<TInputBuffer>(buffer, field, remainingDepth);
        }

        /// <summary>
        /// Same offset resolution; the GreedyMutable reader copies Version out and also lets it be
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_725f4f019b6d45c3858d183e582a3e31_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            int field = offset + buffer.ReadUOffset(offset);
            return new tableReader_725f4f019b6d45c3858d183e582a3e31_GreedyMutable<TInputBuffer>(buffer, field, remainingDepth);
        }

        /// <summary>
        /// Reads the given flatbuffer table.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Lazy VersionResponse")]
        internal sealed class tableReader_725f4f019b6d45c3858d183e582a3e31_Lazy<TInputBuffer> : Acars.Models.SimClient.Messages.VersionResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// One context is shared by every Lazy reader. It goes to the base constructor and to
            /// OnFlatSharpDeserialized, and it is reported as this object's deserialization
            /// context.
            /// </summary>
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(
                FlatBufferDeserializationOption.Lazy);

            /// <summary>
            /// Buffer, table position, remaining depth and the parsed vtable are all kept, because
            /// Version is read from the buffer again on every get.
            /// </summary>
            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private global::FlatSharp.Internal.VTable4 __vtable;

            /// <summary>
            /// SetsRequiredMembers tells the compiler that this constructor satisfies any required
            /// members of the base type, since the values come from the buffer.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_725f4f019b6d45c3858d183e582a3e31_Lazy(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                __buffer = buffer;
                __offset = offset;
                __remainingDepth = remainingDepth;
                // Parses the vtable at the table position once, so each later read only looks up
                // slot 0 in it.
                VTable4.Create(buffer, offset, out __vtable);
                // Called last, after the reader's fields are set, so the hook can already read
                // Version through the getter.
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.VersionResponse);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
            /// <summary>
            /// Reported true by the two readers that keep their buffer; the Greedy readers, which
            /// drop it, report false.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            public override global::System.String Version
            {
                // No caching: each get parses the string again from the kept buffer.
                get => ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                // Lazy objects are read-only; any set goes to FSThrow.NotMutable.
                set => FSThrow.NotMutable();
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.String ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                // OffsetOf looks up vtable slot 0. A result of 0 means the field was never
                // written, which gives null; otherwise the string is parsed at the table position
                // plus that offset, and remainingDepth is passed on unchanged.
                return vtable.OffsetOf(buffer, 0) is int fieldOffset && fieldOffset != 0 ? global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset + fieldOffset, remainingDepth) : null;
            }
        }
        /// <summary>
        /// Reads the given flatbuffer table.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Progressive VersionResponse")]
        internal sealed class tableReader_725f4f019b6d45c3858d183e582a3e31_Progressive<TInputBuffer> : Acars.Models.SimClient.Messages.VersionResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(
                FlatBufferDeserializationOption.Progressive);

            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private global::FlatSharp.Internal.VTable4 __vtable;

            /// <summary>
            /// Bit 1 of this mask records whether Version has been read. The bit, not a null check,
            /// marks this, so an absent (null) Version is also looked up only once.
            /// </summary>
            private byte __mask0;
            /// <summary>
            /// Cached Version; it is meaningful only once bit 1 of __mask0 is set.
            /// </summary>
            private global::System.String __index0Value;


            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_725f4f019b6d45c3858d183e582a3e31_Progressive(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                __buffer = buffer;
                __offset = offset;
                __remainingDepth = remainingDepth;
                VTable4.Create(buffer, offset, out __vtable);
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.VersionResponse);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => __buffer;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            public override global::System.String Version
            {
                get
                {
                    if ((__mask0 & 1) == 0)
                    {
                        // The first get reads from the buffer and stores the value before setting
                        // the mask bit; every later get returns the cached value without touching
                        // the buffer.
                        __index0Value = ReadIndex0Value(__buffer, __offset, __vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref __mask0, 1);
                    }
                    return __index0Value;
                }
                // Like the Lazy mode, this mode rejects sets even though it caches.
                set => FSThrow.NotMutable();
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.String ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                // Same slot-0 lookup as the Lazy reader: 0 gives null, anything else is parsed as
                // a string at offset plus the slot value.
                return vtable.OffsetOf(buffer, 0) is int fieldOffset && fieldOffset != 0 ? global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset + fieldOffset, remainingDepth) : null;
            }
        }
        /// <summary>
        /// Reads the given flatbuffer table.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Greedy VersionResponse")]
        internal sealed class tableReader_725f4f019b6d45c3858d183e582a3e31_Greedy<TInputBuffer> : Acars.Models.SimClient.Messages.VersionResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(
                FlatBufferDeserializationOption.Greedy);

            /// <summary>
            /// Holds Version as copied out in the constructor; this class keeps no reference to the
            /// buffer.
            /// </summary>
            private global::System.String __index0Value;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_725f4f019b6d45c3858d183e582a3e31_Greedy(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                // The vtable is needed only inside this constructor, because Version is read right
                // away.
                VTable4.Create(buffer, offset, out var vtable);
                __index0Value = ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                // Runs after __index0Value is set, so the hook sees the parsed value.
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.VersionResponse);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// No buffer is kept, so none is reported, and memory copy is reported as unavailable.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            public override global::System.String Version
            {
                get => __index0Value;
                // Read-only even though the value sits in a plain field.
                set => FSThrow.NotMutable();
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.String ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                // Same slot-0 lookup as the other readers, run once from the constructor.
                return vtable.OffsetOf(buffer, 0) is int fieldOffset && fieldOffset != 0 ? global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset + fieldOffset, remainingDepth) : null;
            }
        }
        /// <summary>
        /// Reads the given flatbuffer table.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("GreedyMutable VersionResponse")]
        internal sealed class tableReader_725f4f019b6d45c3858d183e582a3e31_GreedyMutable<TInputBuffer> : Acars.Models.SimClient.Messages.VersionResponse, IFlatBufferDeserializedObject where TInputBuffer : IInputBuffer
        {
            private static readonly FlatBufferDeserializationContext __CtorContext = new FlatBufferDeserializationContext(
                FlatBufferDeserializationOption.GreedyMutable);

            private global::System.String __index0Value;

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            [SetsRequiredMembers]
            public tableReader_725f4f019b6d45c3858d183e582a3e31_GreedyMutable(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                VTable4.Create(buffer, offset, out var vtable);
                // Version is copied out at construction here too, so later changes to the input
                // buffer do not affect this object.
                __index0Value = ReadIndex0Value(buffer, offset, vtable, remainingDepth);
                OnFlatSharpDeserialized(__CtorContext);
            }

            System.Type IFlatBufferDeserializedObject.TableOrStructType => typeof(Acars.Models.SimClient.Messages.VersionResponse);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;

            public override global::System.String Version
            {
                get => __index0Value;
                // Unlike the Greedy mode, the setter replaces the stored value. Nothing is written
                // back to any buffer, since none is kept.
                set => __index0Value = value;
            }

            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::System.String ReadIndex0Value(TInputBuffer buffer, int offset, VTable4 vtable, short remainingDepth)
            {
                return vtable.OffsetOf(buffer, 0) is int fieldOffset && fieldOffset != 0 ? global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, offset + fieldOffset, remainingDepth) : null;
            }
        }

        /// <summary>
        /// Per-field metadata passed to the string serializer in Serialize above.
        /// </summary>
        private static class tableMetadata_1894a812a94149b5990245ce740811d5 {

            /// <summary>
            /// Built once as a static readonly field and reused for every VersionResponse that is
            /// serialized.
            /// </summary>
            public static readonly FlatSharp.Internal.TableFieldContext Version = new FlatSharp.Internal.TableFieldContext("Acars.Models.SimClient.Messages.VersionResponse.Version", false, false);

        }
#nullable restore
    }
}
namespace FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Internal;
#nullable enable
    /// <summary>
    /// Helpers for the ResponseData union, whose members 1 to 4 are VersionResponse,
    /// ClosestAirportsResponse, AirportsResponse and DataRefResponse. Each member is handed to the
    /// helper namespace of its own type.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Bound for the member selected by the discriminator: the fixed 1 + 6, plus that member's
        /// own bound. Example: a VersionResponse member with a null Version gives 7 + 21 = 28.
        /// </summary>
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.ResponseData value)
        {
            byte discriminator = value.Discriminator;
            switch (discriminator)
            {
                case 1:
                    {
                        return (1 + 6) + global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.GetMaxSize(value.Item1!);
                    }
                case 2:
                    {
                        return (1 + 6) + global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.GetMaxSize(value.Item2!);
                    }
                case 3:
                    {
                        return (1 + 6) + global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.GetMaxSize(value.Item3!);
                    }
                case 4:
                    {
                        return (1 + 6) + global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.GetMaxSize(value.Item4!);
                    }
                // Discriminator 0, or any value above 4, goes to the throw helper; the return 0
                // after it only gives the method a value on every path.
                default:
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return 0;
            }
        }

        /// <summary>
        /// Writes the union as two pieces: the discriminator byte at offset.Position, and the
        /// member at offset.Offset. For member 1, the VersionResponse Serialize above stores a
        /// relative offset to its new table at offset.Offset. The ref tuple is only read here,
        /// never changed.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, Acars.Models.SimClient.Messages.ResponseData value, ref (int Position, int Offset) offset, SerializationContext context) where TSpanWriter : ISpanWriter
        {
            byte discriminator = value.Discriminator;
            // Readers read this same byte at Position to choose the member type, so it must agree
            // with the member written below.
            spanWriter.WriteByte(span, discriminator, offset.Position);

            switch (discriminator)
            {
                case 1:
                    {
                        // Each case passes offset.Offset as the slot for the member's reference
                        // and returns straight after, so exactly one member is written.
                        int oldOffset = offset.Offset;
                        global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.Serialize(
                            spanWriter,
                            span,
                            value.Item1!,
                            oldOffset,
                            context);

                        return;
                    }
                case 2:
                    {
                        int oldOffset = offset.Offset;
                        global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.Serialize(
                            spanWriter,
                            span,
                            value.Item2!,
                            oldOffset,
                            context);

                        return;
                    }
                case 3:
                    {
                        int oldOffset = offset.Offset;
                        global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.Serialize(
                            spanWriter,
                            span,
                            value.Item3!,
                            oldOffset,
                            context);

                        return;
                    }
                case 4:
                    {
                        int oldOffset = offset.Offset;
                        global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.Serialize(
                            spanWriter,
                            span,
                            value.Item4!,
                            oldOffset,
                            context);

                        return;
                    }
                default:
                    // Unknown discriminators, including 0, go to the throw helper, and no member
                    // is written.
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return;
            }
        }

        #nullable disable
        /// <summary>
        /// Reads the discriminator byte at Position, parses the member whose reference sits at
        /// Offset, and wraps it in a new ResponseData. All four Parse_* methods here share this
        /// shape and differ only in which member parse mode they call, so a union parsed Lazy gets
        /// a Lazy member reader.
        /// </summary>
        internal static Acars.Models.SimClient.Messages.ResponseData Parse_Lazy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            byte discriminator = buffer.ReadByte(offset.Position);
            // remainingDepth is handed to the member unchanged; this union layer does not lower
            // it.
            int oldOffset = offset.Offset;

            switch (discriminator)
            {
                case (byte)1:
                    {
                        // The cast gives the argument the static type VersionResponse, which
                        // decides which ResponseData constructor overload is called. The reader
                        // class derives from VersionResponse, so the cast always holds.
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.VersionResponse)global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.Parse_Lazy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)2:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.ClosestAirportsResponse)global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.Parse_Lazy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)3:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.AirportsResponse)global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.Parse_Lazy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)4:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.DataRefResponse)global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.Parse_Lazy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                default:
                    // Discriminators outside 1 to 4 are rejected; the default return after the
                    // throw helper only gives the compiler a value on this path.
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return default;
            }
        }

        /// <summary>
        /// Same as Parse_Lazy, except that members are parsed with their Progressive readers, which
        /// cache each field on first access.
        /// </summary>
        internal static Acars.Models.SimClient.Messages.ResponseData Parse_Progressive<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            byte discriminator = buffer.ReadByte(offset.Position);
            int oldOffset = offset.Offset;

            switch (discriminator)
            {
                case (byte)1:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.VersionResponse)global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.Parse_Progressive(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)2:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.ClosestAirportsResponse)global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.Parse_Progressive(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)3:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.AirportsResponse)global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.Parse_Progressive(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)4:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.DataRefResponse)global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.Parse_Progressive(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                default:
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return default;
            }
        }

        /// <summary>
        /// Same as Parse_Lazy, except that members are parsed with their Greedy readers, which read
        /// fields at construction.
        /// </summary>
        internal static Acars.Models.SimClient.Messages.ResponseData Parse_Greedy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            byte discriminator = buffer.ReadByte(offset.Position);
            int oldOffset = offset.Offset;

            switch (discriminator)
            {
                case (byte)1:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.VersionResponse)global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.Parse_Greedy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)2:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.ClosestAirportsResponse)global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.Parse_Greedy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)3:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.AirportsResponse)global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.Parse_Greedy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)4:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.DataRefResponse)global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.Parse_Greedy(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                default:
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return default;
            }
        }

        /// <summary>
        /// Same as Parse_Lazy, except that members are parsed with their GreedyMutable readers,
        /// whose fields can be set after parsing.
        /// </summary>
        internal static Acars.Models.SimClient.Messages.ResponseData Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            byte discriminator = buffer.ReadByte(offset.Position);
            int oldOffset = offset.Offset;

            switch (discriminator)
            {
                case (byte)1:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.VersionResponse)global::FlatSharp.Compiler.Generated.N3261F2D823F33193527F80D7DC4E7DD6FB91EE385C99749AF08B72BEAE2EEE11.Helpers.Parse_GreedyMutable(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)2:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.ClosestAirportsResponse)global::FlatSharp.Compiler.Generated.N4B38DA168CFEBEFA195F11C92C2C8DE3FB4CB3EB825150DD755219B017E05147.Helpers.Parse_GreedyMutable(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)3:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.AirportsResponse)global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Helpers.Parse_GreedyMutable(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                case (byte)4:
                    {
                        return new Acars.Models.SimClient.Messages.ResponseData((global::Acars.Models.SimClient.Messages.DataRefResponse)global::FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286.Helpers.Parse_GreedyMutable(
                            buffer,
                            oldOffset,
                            remainingDepth));
                    }
                default:
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<Acars.Models.SimClient.Messages.ResponseData>(discriminator);
                    return default;
            }
        }

#nullable restore
    }
}
namespace FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics.CodeAnalysis;
    using global::FlatSharp;
    using global::FlatSharp.Internal;
#nullable enable
    /// <summary>
    /// Helpers for the RequestType enum, which is stored as a single signed byte: the enum is
    /// reinterpreted as sbyte, and the sbyte helpers do the work.
    /// </summary>
    internal static class Helpers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(Acars.Models.SimClient.Messages.RequestType value)
        {
            // The bound is that of the underlying sbyte; the enum adds nothing of its own.
            return FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.GetMaxSize((sbyte)value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, Acars.Models.SimClient.Messages.RequestType value, int offset) where TSpanWriter : ISpanWriter
        {
            // Checks that RequestType is 1 byte wide before the sbyte cast, so the cast cannot cut
            // off higher bytes of a wider enum.
            FlatSharpInternal.AssertSizeOf<Acars.Models.SimClient.Messages.RequestType>(1);
            FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.Serialize((TSpanWriter)spanWriter, span, (sbyte)value, offset);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static Acars.Models.SimClient.Messages.RequestType Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            // Same size check before the parsed sbyte is cast back to the enum.
            FlatSharpInternal.AssertSizeOf<Acars.Models.SimClient.Messages.RequestType>(1);
            // The cast accepts any sbyte, so a byte with no named RequestType member comes back as
            // an unnamed enum value rather than an error.
            return (Acars.Models.SimClient.Messages.RequestType)FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.Parse(buffer, offset, remainingDepth);
        }

#nullable restore
    }
}
