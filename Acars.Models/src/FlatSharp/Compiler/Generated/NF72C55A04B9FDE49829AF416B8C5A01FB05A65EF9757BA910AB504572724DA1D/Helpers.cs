// Hand-written AcarsPluginResponse table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Writes, sizes and reads the AcarsPluginResponse table with five vtable slots in a fixed
    /// order: 0 RequestId, 1 Type, 2 Version, 3 the Data union's discriminator, 4 the Data union's
    /// value. Serialize and Load must keep these indices in step, because Load finds each field by
    /// the slot number Serialize gave it.
    /// </summary>
    internal static class Helpers
    {
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.AcarsPluginResponse value)
        {
            // Upper bound for the table itself: 5 slots and 14 inline bytes, that is 4-byte offset
            // slots for RequestId, Version and Data plus 1 byte each for Type and the
            // discriminator. Traced through TableSupport.GetMaxSize this is 4+7+4+14+35+4+10+1 =
            // 79 bytes before any child data.
            int size = TableSupport.GetMaxSize(5, 14);
            if (value.RequestId is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.RequestId);
            if (value.Version is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Version);
            // Absent members add nothing, just as Serialize leaves a null RequestId, Version or
            // Data out of the table.
            if (value.Data.HasValue) size += global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.GetMaxSize(value.Data.Value);
            return size;
        }

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.AcarsPluginResponse value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // The lambdas run later inside WriteTable, so they capture these locals. The
            // null-forgiving reads below are reached only for present values, because Offset drops
            // a null member from the table.
            var requestid = value.RequestId;
            var version = value.Version;
            var data = value.Data;
            // The discriminator slot's writer fills this with that slot's position. WriteTable
            // calls scalar writers in its first pass and offset writers only after the vtable is
            // placed, so this is set before the Data writer reads it.
            int discriminatorAt = 0;
            // The slots are listed in vtable order. Type is always written, even at its default
            // value, while a Data without a value drops both slot 3 and slot 4, so the union is
            // either fully present or fully absent.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Offset<TSpanWriter>(requestid, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, requestid!, o, c)),
                TableSupport.Scalar<TSpanWriter>(1, (w, s, o, c) => w.WriteSByte(s, (sbyte)value.Type, o)),
                TableSupport.Offset<TSpanWriter>(version, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, version!, o, c)),
                data.HasValue ? TableSupport.Scalar<TSpanWriter>(1, (w, s, o, c) => discriminatorAt = o) : default,
                TableSupport.Offset<TSpanWriter>(data, (w, s, o, c) =>
                {
                    // The union helper gets both positions so it can fill the discriminator byte
                    // at slot 3 and the offset at slot 4 in one call; the slot-3 writer itself
                    // writes nothing.
                    var position = (discriminatorAt, o);
                    global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.Serialize(w, s, data!.Value, ref position, c);
                }));
        }

        /// <summary>
        /// The four Parse_ methods differ only in the reader class they build. Each adds the
        /// uoffset stored at offset to offset to reach the table start, and the reader's
        /// constructor then loads the table from there.
        /// </summary>
        internal static tableReader_386a0f641b7bf8b1e25a4a082e53713a_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_386a0f641b7bf8b1e25a4a082e53713a_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_386a0f641b7bf8b1e25a4a082e53713a_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_386a0f641b7bf8b1e25a4a082e53713a_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Fills target from the table at offset. FieldAt yields 0 for a slot the vtable leaves
        /// out, and a field that is not there is never assigned, so it keeps the value the reader's
        /// base constructor gave it.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.AcarsPluginResponse target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.RequestId = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 1)) != 0)
                target.Type = (global::Acars.Models.SimClient.Messages.RequestType)buffer.ReadSByte(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 2)) != 0)
                target.Version = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            // The union takes two slots. If both are absent there is no Data at all, and
            // target.Data is left unassigned.
            int discriminatorAt = TableSupport.FieldAt(buffer, offset, vtable, 3);
            int valueAt = TableSupport.FieldAt(buffer, offset, vtable, 4);
            if (discriminatorAt != 0 || valueAt != 0)
            {
                // If only one of the two slots is present, the input is treated as invalid data
                // and handed to FSThrow with the member's name, instead of reading half a union.
                if (discriminatorAt == 0 || valueAt == 0) FSThrow.InvalidData_UnionOnlyPartiallyPresent(@"Acars.Models.SimClient.Messages.AcarsPluginResponse.Data");
                var position = (discriminatorAt, valueAt);
                // The deserialization option picks the matching union parser. Any value other than
                // Lazy, Progressive or Greedy, GreedyMutable included, goes to
                // Parse_GreedyMutable.
                target.Data = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.Parse_Lazy(buffer, ref position, remainingDepth),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.Parse_Progressive(buffer, ref position, remainingDepth),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.Parse_Greedy(buffer, ref position, remainingDepth),
                    _ => global::FlatSharp.Compiler.Generated.N2EED57325C2BD322CF8DFD096E1AA507ADFC313CEA52B14204E00F755133421C.Helpers.Parse_GreedyMutable(buffer, ref position, remainingDepth),
                };
            }
        }

        /// <summary>
        /// Reader for the Lazy option. The base is built with the shared Lazy context, then Load
        /// reads every table field inside this constructor, and only the union's parse depends on
        /// the option. OnFlatSharpDeserialized runs last, once the fields are set. The Progressive,
        /// Greedy and GreedyMutable readers below take the same steps with their own context and
        /// option.
        /// </summary>
        internal sealed class tableReader_386a0f641b7bf8b1e25a4a082e53713a_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_386a0f641b7bf8b1e25a4a082e53713a_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        internal sealed class tableReader_386a0f641b7bf8b1e25a4a082e53713a_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_386a0f641b7bf8b1e25a4a082e53713a_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        internal sealed class tableReader_386a0f641b7bf8b1e25a4a082e53713a_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_386a0f641b7bf8b1e25a4a082e53713a_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        internal sealed class tableReader_386a0f641b7bf8b1e25a4a082e53713a_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.AcarsPluginResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_386a0f641b7bf8b1e25a4a082e53713a_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }
    }
}
