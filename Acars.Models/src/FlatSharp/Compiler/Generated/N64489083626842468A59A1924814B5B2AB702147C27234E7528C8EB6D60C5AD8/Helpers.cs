// Hand-written AirportRequest table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.N64489083626842468A59A1924814B5B2AB702147C27234E7528C8EB6D60C5AD8
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads the AirportRequest table, whose only field is the Id string at slot
    /// index 0. The RequestData union helper calls it for discriminator 2.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// A null Id leaves only the fixed part; otherwise the string's bound is added.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.AirportRequest value)
        {
            // 1 field and 4 inline bytes: the single uoffset to Id.
            int size = TableSupport.GetMaxSize(1, 4);
            if (value.Id is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Id);
            return size;
        }

        /// <summary>
        /// offset is the slot for the uoffset that points at this table. Id is copied to a local,
        /// so the value given to TableSupport.Offset and the one the lambda writes are the same
        /// reference.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.AirportRequest value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            var id = value.Id;
            // Id is the sole argument and so takes slot index 0, the index Load reads.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Offset<TSpanWriter>(id, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, id!, o, c)));
        }

        /// <summary>
        /// Resolves the table as the slot position plus the stored relative uoffset, then builds
        /// the reader for the mode. The four Parse_ methods differ only in the reader type they
        /// build.
        /// </summary>
        internal static tableReader_1d025673526a93e3387a3c112f300a29_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_1d025673526a93e3387a3c112f300a29_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_1d025673526a93e3387a3c112f300a29_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_1d025673526a93e3387a3c112f300a29_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Reads Id when FieldAt reports it present (non-zero); an absent Id keeps the base
        /// constructor's value. The same code runs for all four modes, so the string is parsed
        /// during construction in each of them.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.AirportRequest target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Id = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
        }

        /// <summary>
        /// Lazy reader: the base constructor gets the Lazy marker, Load fills Id, and only then
        /// does OnFlatSharpDeserialized run, so the hook sees the loaded value.
        /// </summary>
        internal sealed class tableReader_1d025673526a93e3387a3c112f300a29_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AirportRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_1d025673526a93e3387a3c112f300a29_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the Progressive marker and option.
        /// </summary>
        internal sealed class tableReader_1d025673526a93e3387a3c112f300a29_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.AirportRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_1d025673526a93e3387a3c112f300a29_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the Greedy marker and option.
        /// </summary>
        internal sealed class tableReader_1d025673526a93e3387a3c112f300a29_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.AirportRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_1d025673526a93e3387a3c112f300a29_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the GreedyMutable marker and option.
        /// </summary>
        internal sealed class tableReader_1d025673526a93e3387a3c112f300a29_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.AirportRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_1d025673526a93e3387a3c112f300a29_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }
    }
}
