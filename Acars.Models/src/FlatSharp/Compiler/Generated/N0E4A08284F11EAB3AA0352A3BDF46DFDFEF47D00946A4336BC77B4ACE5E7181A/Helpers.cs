// Hand-written Runway table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.N0E4A08284F11EAB3AA0352A3BDF46DFDFEF47D00946A4336BC77B4ACE5E7181A
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads the Runway table. GetMaxSize and Serialize cover the same nine
    /// fields, and Load reads them back by slot index in the order Serialize passes them, so the
    /// argument order in Serialize and the indices in Load must change together. Each Parse_ entry
    /// point resolves the table from a uoffset slot and builds a Runway subclass whose constructor
    /// runs Load.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Gives an upper bound on the bytes the table can take, computed before anything is
        /// written. Name is the only variable-size field, so a null name adds nothing beyond the
        /// fixed part.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.Runway value)
        {
            // 9 is the number of fields passed to WriteTable and 64 is their summed inline width:
            // seven doubles at 8 bytes (56), the Surface int (4) and the Name uoffset (4).
            int size = TableSupport.GetMaxSize(9, 64);
            if (value.Name is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Name);
            return size;
        }

        /// <summary>
        /// offset is the position of the 4-byte slot that will hold the uoffset to this table, not
        /// the table's own start. The vector and root writers pass the slot they reserved.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.Runway value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Name is read into a local once, so the value handed to TableSupport.Offset and the
            // one the lambda serializes are the same reference.
            var name = value.Name;
            // The argument order fixes each field's slot index: Width 0, Surface 1, Name 2,
            // Latitude 3, Longitude 4, Length 5, Heading 6, Threshold 7, Overrun 8, which is the
            // order Load reads. The first argument of each Scalar is that field's byte width.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Width, o)),
                TableSupport.Scalar<TSpanWriter>(4, (w, s, o, c) => w.WriteInt(s, value.Surface, o)),
                TableSupport.Offset<TSpanWriter>(name, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, name!, o, c)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Latitude, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Longitude, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Length, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Heading, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Threshold, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Overrun, o)));
        }

        /// <summary>
        /// Each Parse_ method receives the slot position and adds the relative uoffset stored there
        /// to find the table: a slot at 12 holding 20 puts the table at 32. The four methods differ
        /// only in which reader subclass they build.
        /// </summary>
        internal static tableReader_33894a4dc73e8e1836cc4da8d6757449_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_33894a4dc73e8e1836cc4da8d6757449_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_33894a4dc73e8e1836cc4da8d6757449_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_33894a4dc73e8e1836cc4da8d6757449_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Reads each field present in the table into target. A FieldAt result of 0 is taken as
        /// field absent, which leaves the property as the base constructor set it. All four reader
        /// classes call this same method, so every scalar and the name are read at construction
        /// whatever the mode.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.Runway target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Width = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 1)) != 0)
                target.Surface = buffer.ReadInt(at);
            // Name is parsed by the string helper at the field position rather than read as a
            // scalar, with the same remaining depth passed on.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 2)) != 0)
                target.Name = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 3)) != 0)
                target.Latitude = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 4)) != 0)
                target.Longitude = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 5)) != 0)
                target.Length = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 6)) != 0)
                target.Heading = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 7)) != 0)
                target.Threshold = buffer.ReadDouble(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 8)) != 0)
                target.Overrun = buffer.ReadDouble(at);
        }

        /// <summary>
        /// Lazy reader: the base constructor gets the Lazy marker, then Load fills the properties,
        /// then OnFlatSharpDeserialized runs, so the hook sees a fully loaded object.
        /// </summary>
        internal sealed class tableReader_33894a4dc73e8e1836cc4da8d6757449_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Runway where TInputBuffer : IInputBuffer
        {
            public tableReader_33894a4dc73e8e1836cc4da8d6757449_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the Progressive marker and option.
        /// </summary>
        internal sealed class tableReader_33894a4dc73e8e1836cc4da8d6757449_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.Runway where TInputBuffer : IInputBuffer
        {
            public tableReader_33894a4dc73e8e1836cc4da8d6757449_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the Greedy marker and option.
        /// </summary>
        internal sealed class tableReader_33894a4dc73e8e1836cc4da8d6757449_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Runway where TInputBuffer : IInputBuffer
        {
            public tableReader_33894a4dc73e8e1836cc4da8d6757449_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        /// <summary>
        /// Same sequence as the Lazy reader, with the GreedyMutable marker and option.
        /// </summary>
        internal sealed class tableReader_33894a4dc73e8e1836cc4da8d6757449_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.Runway where TInputBuffer : IInputBuffer
        {
            public tableReader_33894a4dc73e8e1836cc4da8d6757449_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }
    }
}
