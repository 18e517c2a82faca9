// Hand-written DataRefResponse table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.ND7E2E682F9D6B737F0B90CFE4E3FF4146B764D0C3BF48C4E7A440208BD7DD286
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads DataRefResponse tables. They have a single reference field,
    /// Datarefs, which a nested helper handles in every step.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Upper bound for the table plus the Datarefs data when it is set.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.DataRefResponse value)
        {
            // One field whose inline slot is a 4-byte uoffset, so a response with no Datarefs
            // costs only this fixed part.
            int size = TableSupport.GetMaxSize(1, 4);
            // The nested helper's worst case is added only when Datarefs is not null.
            if (value.Datarefs is not null) size += global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.GetMaxSize(value.Datarefs);
            return size;
        }

        /// <summary>
        /// Writes the table at offset. The Datarefs content is written by the nested helper through
        /// the slot that Offset reserves.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.DataRefResponse value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Datarefs is read once into a local, so Offset and its lambda work with the same
            // value. The ! only silences the nullable warning.
            var datarefs = value.Datarefs;
            // Being the only argument, Datarefs gets field index 0, which Load reads back with
            // FieldAt index 0.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Offset<TSpanWriter>(datarefs, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.Serialize(w, s, datarefs!, o, c)));
        }

        /// <summary>
        /// The slot at offset holds a uoffset to the table, so the reader starts at offset plus
        /// that value. The four Parse methods differ only in the reader they build.
        /// </summary>
        internal static tableReader_f5abfeb9684815e9f24b27981d05260d_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_f5abfeb9684815e9f24b27981d05260d_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_f5abfeb9684815e9f24b27981d05260d_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_f5abfeb9684815e9f24b27981d05260d_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Fills target from the table. It is called only from the reader constructors, each
        /// passing its own option.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.DataRefResponse target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            // Reads the vtable that FieldAt consults. A return of 0 means Datarefs is absent, and
            // the property keeps its default.
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            // The option picks the Datarefs parse. Lazy, Progressive and Greedy map to their own
            // parses, and everything else, GreedyMutable included, takes the mutable one.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Datarefs = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Datarefs),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Datarefs),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Datarefs),
                    _ => global::FlatSharp.Compiler.Generated.N20BF3F65B13077EE931878201035080619E6BDD5B2365C531FF8C20FDE672F83.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Datarefs),
                };
        }

        /// <summary>
        /// Lazy reader: a sealed DataRefResponse subclass that loads Datarefs in its constructor
        /// when the field is present.
        /// </summary>
        internal sealed class tableReader_f5abfeb9684815e9f24b27981d05260d_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRefResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_f5abfeb9684815e9f24b27981d05260d_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                // Load runs before OnFlatSharpDeserialized so the hook sees Datarefs already set.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        /// <summary>
        /// Progressive reader, the same as the Lazy one apart from the mode and option.
        /// </summary>
        internal sealed class tableReader_f5abfeb9684815e9f24b27981d05260d_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRefResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_f5abfeb9684815e9f24b27981d05260d_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        /// <summary>
        /// Greedy reader, which passes the Greedy option so Datarefs uses the Greedy parse.
        /// </summary>
        internal sealed class tableReader_f5abfeb9684815e9f24b27981d05260d_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRefResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_f5abfeb9684815e9f24b27981d05260d_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        /// <summary>
        /// GreedyMutable reader, which reaches the default branch of the Datarefs switch.
        /// </summary>
        internal sealed class tableReader_f5abfeb9684815e9f24b27981d05260d_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRefResponse where TInputBuffer : IInputBuffer
        {
            public tableReader_f5abfeb9684815e9f24b27981d05260d_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }

        /// <summary>
        /// Holds the single field context used when parsing Datarefs. It is created once and shared
        /// by all readers.
        /// </summary>
        private static class Fields
        {
            /// <summary>
            /// The context carries the field's full name and two flags set to false.
            /// </summary>
            public static readonly TableFieldContext Datarefs = new("Acars.Models.SimClient.Messages.DataRefResponse.Datarefs", false, false);
        }
    }
}
