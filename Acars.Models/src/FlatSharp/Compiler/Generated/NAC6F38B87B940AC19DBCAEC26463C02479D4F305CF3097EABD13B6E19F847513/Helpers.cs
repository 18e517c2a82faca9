// Hand-written DataRef table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.NAC6F38B87B940AC19DBCAEC26463C02479D4F305CF3097EABD13B6E19F847513
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads DataRef tables. A field's index comes from its position in the
    /// WriteTable argument list in Serialize, and Load must read each field with that same index.
    /// </summary>
    internal static class Helpers
    {
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.DataRef value)
        {
            // Six fields whose inline slots add up to 25 bytes: 4 for the Name uoffset, 1 for
            // Type, 4 for Size, 8 for ValNumber, and 4 each for the ValNumberArray and ValString
            // uoffsets (4 + 1 + 4 + 8 + 4 + 4 = 25).
            int size = TableSupport.GetMaxSize(6, 25);
            // Out-of-line data is counted only for reference fields that are set, so a DataRef
            // holding only scalars needs just the table part.
            if (value.Name is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Name);
            if (value.ValNumberArray is not null) size += global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.GetMaxSize(value.ValNumberArray);
            if (value.ValString is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.ValString);
            return size;
        }

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.DataRef value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Each reference property is read once into a local, so the value handed to Offset is
            // the same one its lambda later serializes. The ! inside the lambdas only silences the
            // nullable warning.
            var name = value.Name;
            var valnumberarray = value.ValNumberArray;
            var valstring = value.ValString;
            // The argument order fixes the field indexes 0 to 5: Name, Type, Size, ValNumber,
            // ValNumberArray, ValString. The first argument of each Scalar is the byte width of
            // the inline value (1 for the sbyte Type, 4 for the uint, 8 for the double).
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Offset<TSpanWriter>(name, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, name!, o, c)),
                TableSupport.Scalar<TSpanWriter>(1, (w, s, o, c) => w.WriteSByte(s, (sbyte)value.Type, o)),
                TableSupport.Scalar<TSpanWriter>(4, (w, s, o, c) => w.WriteUInt(s, value.Size, o)),
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.ValNumber, o)),
                TableSupport.Offset<TSpanWriter>(valnumberarray, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.Serialize(w, s, valnumberarray!, o, c)),
                TableSupport.Offset<TSpanWriter>(valstring, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, valstring!, o, c)));
        }

        /// <summary>
        /// The slot at offset holds a uoffset to the table, so the reader starts at offset plus
        /// that value. The four Parse methods differ only in which reader type they construct.
        /// </summary>
        internal static tableReader_2393b95420d34041b8a700e50355af01_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        internal static tableReader_2393b95420d34041b8a700e50355af01_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Fills target from the table at offset. It is called only from the reader constructors
        /// below, and each of them passes its own option.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.DataRef target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            // Builds the vtable that FieldAt uses to locate each field. FieldAt returns 0 when a
            // field is absent, and that property then keeps the value the base constructor gave
            // it.
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Name = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            // Type was written as one signed byte, so it is read with ReadSByte and cast back to
            // DataType. Any byte value is accepted, even one with no named DataType member.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 1)) != 0)
                target.Type = (global::Acars.Models.SimClient.Messages.DataType)buffer.ReadSByte(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 2)) != 0)
                target.Size = buffer.ReadUInt(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 3)) != 0)
                target.ValNumber = buffer.ReadDouble(at);
            // The vector parser is chosen by the option the reader passed in. Any option other
            // than Lazy, Progressive or Greedy, including GreedyMutable, goes to the mutable
            // parse.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 4)) != 0)
                target.ValNumberArray = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.ValNumberArray),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.ValNumberArray),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.ValNumberArray),
                    _ => global::FlatSharp.Compiler.Generated.N2ABACACB9D1603C1FCAA00DEBC142C4CA5AB566D335016B75F196C1BD42100CC.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.ValNumberArray),
                };
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 5)) != 0)
                target.ValString = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
        }

        /// <summary>
        /// Each reader is a sealed subclass of DataRef that fills itself in its constructor, so
        /// every field present in the buffer is copied in when the reader is created.
        /// </summary>
        internal sealed class tableReader_2393b95420d34041b8a700e50355af01_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRef where TInputBuffer : IInputBuffer
        {
            public tableReader_2393b95420d34041b8a700e50355af01_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                // Load runs before OnFlatSharpDeserialized, so the hook sees the properties
                // already filled in.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        internal sealed class tableReader_2393b95420d34041b8a700e50355af01_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRef where TInputBuffer : IInputBuffer
        {
            public tableReader_2393b95420d34041b8a700e50355af01_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                // Same order as the Lazy reader: the option given to Load matches the mode given
                // to the base constructor and to the hook.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        internal sealed class tableReader_2393b95420d34041b8a700e50355af01_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRef where TInputBuffer : IInputBuffer
        {
            public tableReader_2393b95420d34041b8a700e50355af01_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                // Reads with the Greedy option, so the ValNumberArray parser is picked by that
                // value.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        internal sealed class tableReader_2393b95420d34041b8a700e50355af01_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.DataRef where TInputBuffer : IInputBuffer
        {
            public tableReader_2393b95420d34041b8a700e50355af01_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                // GreedyMutable reaches the default branch of the ValNumberArray switch in Load.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }

        /// <summary>
        /// Holds the field context handed to the ValNumberArray parser in Load. It is created once
        /// and reused by every reader.
        /// </summary>
        private static class Fields
        {
            /// <summary>
            /// The context carries the field's full name and two flags set to false.
            /// </summary>
            public static readonly TableFieldContext ValNumberArray = new("Acars.Models.SimClient.Messages.DataRef.ValNumberArray", false, false);
        }
    }
}
