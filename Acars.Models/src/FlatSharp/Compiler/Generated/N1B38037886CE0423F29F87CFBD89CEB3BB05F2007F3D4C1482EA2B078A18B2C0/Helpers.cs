/*
 * Writes and reads the AcarsPluginRequest table as a FlatBuffer for FlatSharp. GetMaxSize bounds
 * the bytes a value can need, and Serialize lays out the inline fields, then the vtable, then the
 * string and union payloads, all through one shared SerializationContext. The Parse methods follow
 * the offset at the given position to the table and wrap it in a reader subclass of
 * AcarsPluginRequest: Lazy reads the buffer on every get, Progressive reads each field once and
 * caches it, and Greedy and GreedyMutable copy every field up front. Writer and readers share one
 * slot layout: RequestId in slot 0, Type in slot 1, and Data across slots 2 and 3.
 */
#pragma warning disable CS1591
using Macross.Json.Extensions;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0
{
    using global::FlatSharp;
    using global::FlatSharp.Internal;

    internal static class Helpers
    {
        /// <summary>
        /// Returns an upper bound, not an exact size, so a caller can size a buffer before
        /// Serialize runs; each optional part adds its own bound only when it will actually be
        /// written.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.AcarsPluginRequest value)
        {
            // Fixed base for the table's own inline bytes and vtable, before any out-of-line
            // payload is counted.
            int __fsMaximumSize = 36;
            var field0 = value.RequestId;
            // A null RequestId is omitted by Serialize, so it adds nothing here.
            if (field0 != null)
            {
                __fsMaximumSize += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(field0);
            }

            var field2 = value.Data;
            // An empty Data adds nothing, which matches Serialize leaving both union slots absent.
            if (field2.HasValue)
            {
                __fsMaximumSize += global::FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.GetMaxSize(field2);
            }

            return __fsMaximumSize;
        }

        /// <summary>
        /// Writes at offset a forward offset to a new table, then fills the table's inline fields
        /// and vtable, and only after that serializes the string and union payloads. Fields are
        /// placed widest first (the two 4-byte offsets, then the two 1-byte values) to keep padding
        /// low.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, System.Span<byte> span, global::Acars.Models.SimClient.Messages.AcarsPluginRequest value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Reserves the worst-case inline size, 4-aligned; the unused tail is handed back once
            // the real size is known.
            int __fsTableStart = context.AllocateSpace(20, 4);
            spanWriter.WriteUOffset<TSpanWriter>(span, offset, __fsTableStart);
            // The first 4 bytes of the table hold the signed offset to its vtable, so fields start
            // just after them.
            int __fsRunningOffset = __fsTableStart + sizeof(int);
            // The vtable starts with just its 4-byte header (vtable size and table size) and grows
            // only as far as the highest slot that is present.
            int __fsVTableSize = 4;
            // Scratch vtable: 4 header bytes plus 4 slots of 2 bytes each; only the first
            // __fsVTableSize bytes are kept later.
            System.Span<byte> __fsVTableTemp = stackalloc byte[12];

            var field0 = value.RequestId;
            var field1 = value.Type;
            var field2 = value.Data;

            // Any field left at __fsTableStart gets a vtable entry of 0, which the readers treat
            // as absent.
            var __fsVTableValue0 = __fsTableStart;
            // Slot 3 holds the union's 4-byte offset to its value; because it is the last slot,
            // having it present needs the full 12-byte vtable.
            if (field2.HasValue)
            {
                __fsRunningOffset += SerializationHelpers.GetAlignmentError(__fsRunningOffset, sizeof(uint));
                __fsVTableValue0 = __fsRunningOffset;
                __fsRunningOffset += sizeof(uint);
                __fsVTableSize = 12;
            }

            // Writes slot 3 at byte 10 of the scratch vtable, or 0 when Data is empty.
            spanWriter.WriteUShort(__fsVTableTemp, (ushort)(__fsVTableValue0 - __fsTableStart), 10);
            var __fsVTableValue1 = __fsTableStart;
            // Slot 0 holds the offset to the RequestId string; a null string leaves the slot at 0.
            if (field0 != null)
            {
                __fsRunningOffset += SerializationHelpers.GetAlignmentError(__fsRunningOffset, sizeof(uint));
                __fsVTableValue1 = __fsRunningOffset;
                __fsRunningOffset += sizeof(uint);
                // The guard keeps a larger size already set by the union, which covers slot 0 too.
                if (6 > __fsVTableSize)
                {
                    __fsVTableSize = 6;
                }
            }

            spanWriter.WriteUShort(__fsVTableTemp, (ushort)(__fsVTableValue1 - __fsTableStart), 4);
            var __fsVTableValue2 = __fsTableStart;
            // Slot 2 is the union's 1-byte discriminator, written out of line together with slot 3
            // below; the 12-byte vtable size was already set above.
            if (field2.HasValue)
            {
                __fsRunningOffset += SerializationHelpers.GetAlignmentError(__fsRunningOffset, 1);
                __fsVTableValue2 = __fsRunningOffset;
                __fsRunningOffset += 1;
            }

            spanWriter.WriteUShort(__fsVTableTemp, (ushort)(__fsVTableValue2 - __fsTableStart), 8);
            var __fsVTableValue3 = __fsTableStart;
            // Type is omitted when it is Unknown, and the readers return Unknown for an absent
            // slot 1, so both forms read back the same.
            if (field1 != global::Acars.Models.SimClient.Messages.RequestType.Unknown)
            {
                __fsRunningOffset += SerializationHelpers.GetAlignmentError(__fsRunningOffset, 1);
                __fsVTableValue3 = __fsRunningOffset;
                __fsRunningOffset += 1;
                // Type is a scalar and is written in place right away, unlike the string and
                // union, which need space outside the table.
                global::FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077.Helpers.Serialize(spanWriter, span, field1, __fsVTableValue3);
                if (8 > __fsVTableSize)
                {
                    __fsVTableSize = 8;
                }
            }

            spanWriter.WriteUShort(__fsVTableTemp, (ushort)(__fsVTableValue3 - __fsTableStart), 6);
            // The bytes actually used by the table. Example with every field set: 4 + 4 (union
            // offset) + 4 (string offset) + 1 + 1 = 14, so 6 of the 20 reserved bytes are
            // returned.
            var __fsVTableKey = __fsRunningOffset - __fsTableStart;
            // Giving back the tail only works because nothing has been allocated since
            // AllocateSpace; the string and union payloads are therefore written only after this
            // line.
            context.Offset -= 20 - __fsVTableKey;
            // The header stores the trimmed vtable length, e.g. 6 when only RequestId is set, so
            // absent trailing slots take no space.
            spanWriter.WriteUShort(__fsVTableTemp, (ushort)__fsVTableSize, 0);
            spanWriter.WriteUShort(__fsVTableTemp, (ushort)__fsVTableKey, 2);
            // FinishVTable receives only the used prefix of the scratch vtable and returns the
            // position where it ends up in the span.
            int __fsVTablePos = context.FinishVTable(span, __fsVTableTemp.Slice(0, __fsVTableSize));
            // Fills the table's first 4 bytes with the signed distance from the table start back
            // to its vtable.
            spanWriter.WriteInt(span, __fsTableStart - __fsVTablePos, __fsTableStart);
            // A table position other than the start means the slot was claimed above, so its
            // 4-byte offset slot is now filled with the string's position.
            if (__fsVTableValue1 != __fsTableStart)
            {
                global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize<TSpanWriter>(spanWriter, span, field0, __fsVTableValue1, context, tableMetadata_304352d26cab4342a43ddeaa8d7c42e3.RequestId);
            }

            // Checking the discriminator slot is enough here, since both union slots are claimed
            // together when Data has a value.
            if (__fsVTableValue2 != __fsTableStart)
            {
                // Passes both slot positions, discriminator first, then value offset, in the same
                // order the readers rebuild them.
                var __fsParams = (__fsVTableValue2, __fsVTableValue0);
                global::FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.Serialize<TSpanWriter>(spanWriter, span, field2, ref __fsParams, context);
            }
        }

        /// <summary>
        /// Per-field contexts; the one for RequestId is passed with its string when serializing.
        /// </summary>
        private static class tableMetadata_304352d26cab4342a43ddeaa8d7c42e3
        {
            public static readonly TableFieldContext RequestId = new("Acars.Models.SimClient.Messages.AcarsPluginRequest.RequestId", false, false);
            public static readonly TableFieldContext Type = new("Acars.Models.SimClient.Messages.AcarsPluginRequest.Type", false, false);
            public static readonly TableFieldContext Data = new("Acars.Models.SimClient.Messages.AcarsPluginRequest.Data", false, false);
        }

        /// <summary>
        /// Reads FlatBuffer Acars.Models.SimClient.Messages.AcarsPluginRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // The int at offset is a forward offset, so the table starts at offset plus that
            // value; the other three Parse methods resolve it the same way.
            return new tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Lazy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth: remainingDepth);
        }

        /// <summary>
        /// Reads FlatBuffer Acars.Models.SimClient.Messages.AcarsPluginRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same resolution as Parse_Lazy, wrapped in the caching reader.
            return new tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Progressive<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth: remainingDepth);
        }

        /// <summary>
        /// Reads FlatBuffer Acars.Models.SimClient.Messages.AcarsPluginRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same resolution, but every field is read before this returns.
            return new tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Greedy<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth: remainingDepth);
        }

        /// <summary>
        /// Reads FlatBuffer Acars.Models.SimClient.Messages.AcarsPluginRequest
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static tableReader_51ea00d8a0ec44e2bab1ea115cd45572_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth)
            where TInputBuffer : IInputBuffer
        {
            // Same resolution as Parse_Greedy, returning a reader whose properties can be set.
            return new tableReader_51ea00d8a0ec44e2bab1ea115cd45572_GreedyMutable<TInputBuffer>(buffer, offset + buffer.ReadUOffset(offset), remainingDepth: remainingDepth);
        }

        /// <summary>
        /// Keeps the buffer, table offset and vtable and decodes a field on every get, so repeated
        /// gets repeat the work and return fresh values. It stays tied to the buffer for its whole
        /// lifetime.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Lazy AcarsPluginRequest")]
        internal sealed class tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginRequest, IFlatBufferDeserializedObject
        where TInputBuffer : IInputBuffer
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Lazy(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                // The vtable is located once here, so each get only looks up its slot.
                FlatSharp.Internal.VTable4.Create(buffer, offset, out this.__vtable);
                // Runs after the buffer, offset and vtable are stored, so the hook can already
                // read through the properties.
                OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.AcarsPluginRequest);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;
            /// <summary>
            /// Because this reader still holds the original buffer, it reports that it can be
            /// serialized by copying memory.
            /// </summary>
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            public override string RequestId
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);

                // All setters throw; a Lazy object is read-only.
                set => FSThrow.NotMutable();
            }

            public override global::Acars.Models.SimClient.Messages.RequestType Type
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);

                set => FSThrow.NotMutable();
            }

            public override System.Nullable<Acars.Models.SimClient.Messages.RequestData> Data
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => ReadIndex2Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);

                set => FSThrow.NotMutable();
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                // Slot 0 offset from the vtable; 0 means the string was never written and yields
                // null.
                var offsetInto = vtable.OffsetOf(buffer, 0);
                if (offsetInto == 0) return default;
                // Slot offsets are relative to the table start, so the field's absolute position
                // is their sum.
                var absolutePosition = offset + offsetInto;
                // remainingDepth is passed on unchanged to the string parser.
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.Models.SimClient.Messages.RequestType ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 1);
                // An absent slot 1 gives Unknown, which mirrors the serializer omitting Unknown.
                if (offsetInto == 0) return global::Acars.Models.SimClient.Messages.RequestType.Unknown;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Nullable<Acars.Models.SimClient.Messages.RequestData> ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                // Union Data uses two slots: 2 for the discriminator and 3 for the value offset.
                // darkEarth stays 1 only if both are absent, and isPartial becomes true if either
                // one is.
                int darkEarth = 1;
                bool isPartial = false;
                var crashedPluto = vtable.OffsetOf(buffer, 2);
                bool __fsAbsent = crashedPluto == 0;
                darkEarth &= __fsAbsent ? 1 : 0;
                isPartial |= __fsAbsent;
                var crystalCove = vtable.OffsetOf(buffer, 3);
                bool __fsAbsent_96f8a50356104e7597f60d8005761586 = crystalCove == 0;
                darkEarth &= __fsAbsent_96f8a50356104e7597f60d8005761586 ? 1 : 0;
                isPartial |= __fsAbsent_96f8a50356104e7597f60d8005761586;
                // Both slots absent means no union, so Data is null.
                if (darkEarth != 0) return default;
                // After the check above, isPartial means exactly one slot is present, e.g. a
                // discriminator with no value offset, and the data is rejected.
                if (isPartial) FSThrow.InvalidData_UnionOnlyPartiallyPresent(@"Acars.Models.SimClient.Messages.AcarsPluginRequest.Data");
                (int, int) __fsContext = (crashedPluto + offset, crystalCove + offset);
                // Both positions are made absolute before the union parser reads them, in
                // (discriminator, value) order.
                return FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.Parse_Lazy<TInputBuffer>(buffer, ref __fsContext, remainingDepth: remainingDepth);
            }

            /// <summary>
            /// Shared by every instance; it is passed to the base constructor and reported via
            /// DeserializationContext.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Lazy);
            private TInputBuffer __buffer;
            private int __offset;
            private short __remainingDepth;
            private FlatSharp.Internal.VTable4 __vtable;
        }

        /// <summary>
        /// Reads each field at most once, on its first get, and caches it; bits in __mask0 record
        /// which fields are cached. Like Lazy, it keeps the buffer for later reads.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Progressive AcarsPluginRequest")]
        internal sealed class tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginRequest, IFlatBufferDeserializedObject
        where TInputBuffer : IInputBuffer
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Progressive(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                this.__buffer = buffer;
                this.__offset = offset;
                this.__remainingDepth = remainingDepth;
                VTable4.Create(buffer, offset, out this.__vtable);
                OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.AcarsPluginRequest);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => this.__buffer;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => true;

            public override string RequestId
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    // Bit 0x1 clear means RequestId has not been read yet; after the first read,
                    // later gets return the cached value even if it is null.
                    if ((this.__mask0 & 0x1) == 0)
                    {
                        this.__index0Value = ReadIndex0Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);
                        // The bit is set only after the value is stored, so a parse that throws
                        // leaves it clear and the next get tries again.
                        SerializationHelpers.CombineMask(ref this.__mask0, 0x1);
                    }

                    return this.__index0Value;
                }

                set => FSThrow.NotMutable();
            }

            public override global::Acars.Models.SimClient.Messages.RequestType Type
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    // Bit 0x2 tracks Type the same way.
                    if ((this.__mask0 & 0x2) == 0)
                    {
                        this.__index1Value = ReadIndex1Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref this.__mask0, 0x2);
                    }

                    return this.__index1Value;
                }

                set => FSThrow.NotMutable();
            }

            public override System.Nullable<Acars.Models.SimClient.Messages.RequestData> Data
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    // Bit 0x4 tracks Data; a cached null is a valid, final result.
                    if ((this.__mask0 & 0x4) == 0)
                    {
                        this.__index2Value = ReadIndex2Value(this.__buffer, this.__offset, this.__vtable, __remainingDepth);
                        SerializationHelpers.CombineMask(ref this.__mask0, 0x4);
                    }

                    return this.__index2Value;
                }

                set => FSThrow.NotMutable();
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 0);
                // A zero slot 0 offset means the string is absent, which yields null.
                if (offsetInto == 0) return default;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.Models.SimClient.Messages.RequestType ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 1);
                // Unknown stands for an absent Type, as in the writer.
                if (offsetInto == 0) return global::Acars.Models.SimClient.Messages.RequestType.Unknown;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Nullable<Acars.Models.SimClient.Messages.RequestData> ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                // Same two-slot union check as in the Lazy reader: null if both slots are absent,
                // an exception if only one is present.
                int darkEarth = 1;
                bool isPartial = false;
                var crashedPluto = vtable.OffsetOf(buffer, 2);
                bool __fsAbsent = crashedPluto == 0;
                darkEarth &= __fsAbsent ? 1 : 0;
                isPartial |= __fsAbsent;
                var crystalCove = vtable.OffsetOf(buffer, 3);
                bool __fsAbsent_96f8a50356104e7597f60d8005761586 = crystalCove == 0;
                darkEarth &= __fsAbsent_96f8a50356104e7597f60d8005761586 ? 1 : 0;
                isPartial |= __fsAbsent_96f8a50356104e7597f60d8005761586;
                if (darkEarth != 0) return default;
                if (isPartial) FSThrow.InvalidData_UnionOnlyPartiallyPresent(@"Acars.Models.SimClient.Messages.AcarsPluginRequest.Data");
                (int, int) __fsContext = (crashedPluto + offset, crystalCove + offset);
                // Uses the progressive union parser, so nested values follow this reader's mode.
                return FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.Parse_Progressive<TInputBuffer>(buffer, ref __fsContext, remainingDepth: remainingDepth);
            }

            static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Progressive);
            private TInputBuffer __buffer;
            private int __offset;
            private FlatSharp.Internal.VTable4 __vtable;
            private readonly short __remainingDepth;
            /// <summary>
            /// Cache flags, one bit per field: 0x1 RequestId, 0x2 Type, 0x4 Data.
            /// </summary>
            private byte __mask0;
            private string __index0Value;
            private global::Acars.Models.SimClient.Messages.RequestType __index1Value;
            private System.Nullable<Acars.Models.SimClient.Messages.RequestData> __index2Value;
        }

        /// <summary>
        /// Reads every field in the constructor using a vtable that lives only in a local, and
        /// keeps no reference to the buffer. Any invalid data therefore throws during parsing, not
        /// on a later get.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Greedy AcarsPluginRequest")]
        internal sealed class tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginRequest, IFlatBufferDeserializedObject
        where TInputBuffer : IInputBuffer
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_51ea00d8a0ec44e2bab1ea115cd45572_Greedy(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                // The vtable is not stored as a field, since no read happens after construction.
                FlatSharp.Internal.VTable4.Create(buffer, offset, out var vtable2fb8ba42);
                {
                    this.__index0Value = ReadIndex0Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                {
                    this.__index1Value = ReadIndex1Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                {
                    this.__index2Value = ReadIndex2Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                // Runs only after all three fields have been read.
                OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.AcarsPluginRequest);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            /// <summary>
            /// No buffer is retained, so none is reported, and the object cannot be serialized by
            /// copying memory.
            /// </summary>
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override string RequestId
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index0Value;
                // Values are held in readonly fields and cannot be changed.
                set => FSThrow.NotMutable();
            }

            public override global::Acars.Models.SimClient.Messages.RequestType Type
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index1Value;
                set => FSThrow.NotMutable();
            }

            public override System.Nullable<Acars.Models.SimClient.Messages.RequestData> Data
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index2Value;
                set => FSThrow.NotMutable();
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 0);
                // Absent slot 0 yields null.
                if (offsetInto == 0) return default;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.Models.SimClient.Messages.RequestType ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 1);
                // Absent slot 1 yields Unknown.
                if (offsetInto == 0) return global::Acars.Models.SimClient.Messages.RequestType.Unknown;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Nullable<Acars.Models.SimClient.Messages.RequestData> ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int darkEarth = 1;
                bool isPartial = false;
                var crashedPluto = vtable.OffsetOf(buffer, 2);
                bool __fsAbsent = crashedPluto == 0;
                darkEarth &= __fsAbsent ? 1 : 0;
                isPartial |= __fsAbsent;
                var crystalCove = vtable.OffsetOf(buffer, 3);
                bool __fsAbsent_96f8a50356104e7597f60d8005761586 = crystalCove == 0;
                darkEarth &= __fsAbsent_96f8a50356104e7597f60d8005761586 ? 1 : 0;
                isPartial |= __fsAbsent_96f8a50356104e7597f60d8005761586;
                // Both union slots absent yields null; exactly one present throws on the next
                // line.
                if (darkEarth != 0) return default;
                if (isPartial) FSThrow.InvalidData_UnionOnlyPartiallyPresent(@"Acars.Models.SimClient.Messages.AcarsPluginRequest.Data");
                (int, int) __fsContext = (crashedPluto + offset, crystalCove + offset);
                // Greedy union parsing copies the nested value now as well.
                return FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.Parse_Greedy<TInputBuffer>(buffer, ref __fsContext, remainingDepth: remainingDepth);
            }

            static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.Greedy);
            private readonly string __index0Value;
            private readonly global::Acars.Models.SimClient.Messages.RequestType __index1Value;
            private readonly System.Nullable<Acars.Models.SimClient.Messages.RequestData> __index2Value;
        }

        /// <summary>
        /// Reads every field in the constructor like Greedy, but stores them in writable fields, so
        /// the object can be edited after parsing. It keeps no buffer.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("GreedyMutable AcarsPluginRequest")]
        internal sealed class tableReader_51ea00d8a0ec44e2bab1ea115cd45572_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginRequest, IFlatBufferDeserializedObject
        where TInputBuffer : IInputBuffer
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
            public tableReader_51ea00d8a0ec44e2bab1ea115cd45572_GreedyMutable(
                TInputBuffer buffer,
                int offset,
                short remainingDepth) : base(__CtorContext)
            {
                FlatSharp.Internal.VTable4.Create(buffer, offset, out var vtable2fb8ba42);
                {
                    this.__index0Value = ReadIndex0Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                {
                    this.__index1Value = ReadIndex1Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                {
                    this.__index2Value = ReadIndex2Value(buffer, offset, vtable2fb8ba42, remainingDepth);
                }

                // Called after the three fields are filled.
                OnFlatSharpDeserialized(__CtorContext);
            }

            Type IFlatBufferDeserializedObject.TableOrStructType => typeof(global::Acars.Models.SimClient.Messages.AcarsPluginRequest);
            FlatBufferDeserializationContext IFlatBufferDeserializedObject.DeserializationContext => __CtorContext;
            IInputBuffer IFlatBufferDeserializedObject.InputBuffer => null;
            bool IFlatBufferDeserializedObject.CanSerializeWithMemoryCopy => false;
            public override string RequestId
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index0Value;
                // Writes only change this object; the buffer it was parsed from is left as it was.
                set => this.__index0Value = value;
            }

            public override global::Acars.Models.SimClient.Messages.RequestType Type
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index1Value;
                set => this.__index1Value = value;
            }

            public override System.Nullable<Acars.Models.SimClient.Messages.RequestData> Data
            {
                [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
                get => this.__index2Value;
                // Any Data value can be assigned, including null.
                set => this.__index2Value = value;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static string ReadIndex0Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 0);
                // Absent slot 0 yields null.
                if (offsetInto == 0) return default;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static global::Acars.Models.SimClient.Messages.RequestType ReadIndex1Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                var offsetInto = vtable.OffsetOf(buffer, 1);
                // Absent slot 1 yields Unknown.
                if (offsetInto == 0) return global::Acars.Models.SimClient.Messages.RequestType.Unknown;
                var absolutePosition = offset + offsetInto;
                return FlatSharp.Compiler.Generated.NEB9608999D1C6450AA8495C6B5594128081E999FEB539A77599D793509042077.Helpers.Parse(buffer, absolutePosition, remainingDepth: remainingDepth);
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.AggressiveInlining)]
            private static System.Nullable<Acars.Models.SimClient.Messages.RequestData> ReadIndex2Value(TInputBuffer buffer, int offset, FlatSharp.Internal.VTable4 vtable, short remainingDepth)
            {
                int darkEarth = 1;
                bool isPartial = false;
                var crashedPluto = vtable.OffsetOf(buffer, 2);
                bool __fsAbsent = crashedPluto == 0;
                darkEarth &= __fsAbsent ? 1 : 0;
                isPartial |= __fsAbsent;
                var crystalCove = vtable.OffsetOf(buffer, 3);
                bool __fsAbsent_96f8a50356104e7597f60d8005761586 = crystalCove == 0;
                darkEarth &= __fsAbsent_96f8a50356104e7597f60d8005761586 ? 1 : 0;
                isPartial |= __fsAbsent_96f8a50356104e7597f60d8005761586;
                // Same both-or-neither rule for the two union slots as the other readers.
                if (darkEarth != 0) return default;
                if (isPartial) FSThrow.InvalidData_UnionOnlyPartiallyPresent(@"Acars.Models.SimClient.Messages.AcarsPluginRequest.Data");
                (int, int) __fsContext = (crashedPluto + offset, crystalCove + offset);
                // The nested union value is parsed in mutable form to match this reader.
                return FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245.Helpers.Parse_GreedyMutable<TInputBuffer>(buffer, ref __fsContext, remainingDepth: remainingDepth);
            }

            /// <summary>
            /// Marks objects built by this class as GreedyMutable for their base and for
            /// DeserializationContext.
            /// </summary>
            static readonly FlatBufferDeserializationContext __CtorContext = new(FlatBufferDeserializationOption.GreedyMutable);
            private string __index0Value;
            private global::Acars.Models.SimClient.Messages.RequestType __index1Value;
            private System.Nullable<Acars.Models.SimClient.Messages.RequestData> __index2Value;
        }
    }
}
