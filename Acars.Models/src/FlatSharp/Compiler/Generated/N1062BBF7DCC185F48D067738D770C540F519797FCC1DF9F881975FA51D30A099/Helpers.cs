// Hand-written DatarefRequest table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.N1062BBF7DCC185F48D067738D770C540F519797FCC1DF9F881975FA51D30A099
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads the DatarefRequest table, which has two offset fields: Group (a
    /// string) and Datarefs (a vector). Serialize passes them in slot order 0 and 1, and Load reads
    /// them back by those indices. Unlike the Runway table, the chosen deserialization mode matters
    /// here, because Load picks the vector parser that matches it.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Starts from the fixed part and adds the string and vector bounds only for members that
        /// are not null, so a request with both null costs just the fixed part.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.DatarefRequest value)
        {
            // 2 is the field count and 8 is the inline width: two 4-byte uoffsets.
            int size = TableSupport.GetMaxSize(2, 8);
            if (value.Group is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Group);
            if (value.Datarefs is not null) size += global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.GetMaxSize(value.Datarefs);
            return size;
        }

        /// <summary>
        /// offset names the slot for this table's uoffset. Both members are copied to locals, so
        /// each lambda serializes the same reference that TableSupport.Offset was given.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.DatarefRequest value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            var group = value.Group;
            var datarefs = value.Datarefs;
            // Group takes slot index 0 and Datarefs slot 1. Changing the order here without
            // changing Load to match breaks reading of existing buffers.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Offset<TSpanWriter>(group, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, group!, o, c)),
                TableSupport.Offset<TSpanWriter>(datarefs, (w, s, o, c) => global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Serialize(w, s, datarefs!, o, c)));
        }

        /// <summary>
        /// Each entry point resolves the table as the slot position plus the uoffset stored there,
        /// then builds the reader subclass for its mode.
        /// </summary>
        internal static tableReader_087462ea49fe7e044383940cb044a3d2_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_087462ea49fe7e044383940cb044a3d2_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_087462ea49fe7e044383940cb044a3d2_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_087462ea49fe7e044383940cb044a3d2_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Fills target from the table. A field whose FieldAt result is 0 is absent and keeps the
        /// base constructor's value. option is what the four reader classes pass in, and it only
        /// steers the Datarefs parse.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.DatarefRequest target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Group = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            // Lazy, Progressive and Greedy each map to their own vector parser. Any other value
            // falls to the mutable parser, and from the readers here that value can only be
            // GreedyMutable. Every call gets the same Fields.Datarefs context.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 1)) != 0)
                target.Datarefs = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Datarefs),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Datarefs),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Datarefs),
                    _ => global::FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Datarefs),
                };
        }

        /// <summary>
        /// Lazy reader: the base gets the Lazy marker, Load runs with the Lazy option so Datarefs
        /// uses the lazy vector parser, and then the deserialized hook runs on the filled object.
        /// </summary>
        internal sealed class tableReader_087462ea49fe7e044383940cb044a3d2_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DatarefRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_087462ea49fe7e044383940cb044a3d2_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        /// <summary>
        /// Same sequence with the Progressive marker, so Datarefs comes from the progressive vector
        /// parser.
        /// </summary>
        internal sealed class tableReader_087462ea49fe7e044383940cb044a3d2_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.DatarefRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_087462ea49fe7e044383940cb044a3d2_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        /// <summary>
        /// Same sequence with the Greedy marker, so Datarefs comes from the greedy vector parser.
        /// </summary>
        internal sealed class tableReader_087462ea49fe7e044383940cb044a3d2_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DatarefRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_087462ea49fe7e044383940cb044a3d2_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        /// <summary>
        /// Same sequence with the GreedyMutable marker; this is the one option that reaches the
        /// default branch of Load's switch.
        /// </summary>
        internal sealed class tableReader_087462ea49fe7e044383940cb044a3d2_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.DatarefRequest where TInputBuffer : IInputBuffer
        {
            public tableReader_087462ea49fe7e044383940cb044a3d2_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }

        /// <summary>
        /// Holds the single TableFieldContext shared by every Datarefs vector parse. Its string is
        /// the full field path, and the instance is built once when the class is first used.
        /// </summary>
        private static class Fields
        {
            public static readonly TableFieldContext Datarefs = new("Acars.Models.SimClient.Messages.DatarefRequest.Datarefs", false, false);
        }
    }
}
