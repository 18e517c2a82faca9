// Hand-written Airport table helper (the FlatSharp compiler output for it is missing), in the layout of the generated ones.
namespace FlatSharp.Compiler.Generated.NBF8C9DFFB38E6C166B85F16868109D546F985CA788857E11BFA2EB6D1F101493
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Sizes, writes and reads Airport tables. These have nine fields: Elevation, Identifier, Name,
    /// Latitude, Longitude and four reference fields, Gates, Runways, Helipads and Metadata, each
    /// with its own helper.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// The result is an upper bound built from the table's fixed part plus the worst case of
        /// every reference field that is set.
        /// </summary>
        internal static int GetMaxSize(global::Acars.Models.SimClient.Messages.Airport value)
        {
            // Nine fields whose inline slots add up to 40 bytes: 8 for the Elevation double, 4
            // each for the Latitude and Longitude floats, and 4 for each of the six uoffsets (8 +
            // 8 + 24 = 40).
            int size = TableSupport.GetMaxSize(9, 40);
            // Each reference field adds its own maximum only when it is not null, since a null
            // field has no out-of-line data.
            if (value.Identifier is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Identifier);
            if (value.Name is not null) size += global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.GetMaxSize(value.Name);
            // Gates, Runways, Helipads and Metadata are sized by their own helpers, which are the
            // same ones Serialize and Load use for those fields.
            if (value.Gates is not null) size += global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.GetMaxSize(value.Gates);
            if (value.Runways is not null) size += global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.GetMaxSize(value.Runways);
            if (value.Helipads is not null) size += global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.GetMaxSize(value.Helipads);
            if (value.Metadata is not null) size += global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.GetMaxSize(value.Metadata);
            return size;
        }

        /// <summary>
        /// Writes value as a table at offset. Scalars are written inline, and each reference field
        /// is written by its helper through the slot that Offset reserves.
        /// </summary>
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.Models.SimClient.Messages.Airport value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // The reference properties are read once into locals, so the null check in Offset and
            // the write inside its lambda see the same value.
            var identifier = value.Identifier;
            var name = value.Name;
            var gates = value.Gates;
            var runways = value.Runways;
            var helipads = value.Helipads;
            var metadata = value.Metadata;
            // The argument order sets the indexes: 0 Elevation, 1 Identifier, 2 Name, 3 Latitude,
            // 4 Longitude, 5 Gates, 6 Runways, 7 Helipads, 8 Metadata. If this order changes and
            // Load does not, readers put values into the wrong properties.
            TableSupport.WriteTable(spanWriter, span, offset, context,
                TableSupport.Scalar<TSpanWriter>(8, (w, s, o, c) => w.WriteDouble(s, value.Elevation, o)),
                TableSupport.Offset<TSpanWriter>(identifier, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, identifier!, o, c)),
                TableSupport.Offset<TSpanWriter>(name, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Serialize(w, s, name!, o, c)),
                TableSupport.Scalar<TSpanWriter>(4, (w, s, o, c) => w.WriteFloat(s, value.Latitude, o)),
                TableSupport.Scalar<TSpanWriter>(4, (w, s, o, c) => w.WriteFloat(s, value.Longitude, o)),
                TableSupport.Offset<TSpanWriter>(gates, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.Serialize(w, s, gates!, o, c)),
                TableSupport.Offset<TSpanWriter>(runways, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.Serialize(w, s, runways!, o, c)),
                TableSupport.Offset<TSpanWriter>(helipads, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.Serialize(w, s, helipads!, o, c)),
                TableSupport.Offset<TSpanWriter>(metadata, (w, s, o, c) => global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.Serialize(w, s, metadata!, o, c)));
        }

        /// <summary>
        /// The slot at offset holds a uoffset to the table, so the reader is built at offset plus
        /// that value.
        /// </summary>
        internal static tableReader_c21e7ccccd3242d0888a905380493b07_Lazy<TInputBuffer> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Same as Parse_Lazy except for the reader type, which carries the Progressive option into
        /// Load.
        /// </summary>
        internal static tableReader_c21e7ccccd3242d0888a905380493b07_Progressive<TInputBuffer> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// The Greedy reader also loads every field in its constructor.
        /// </summary>
        internal static tableReader_c21e7ccccd3242d0888a905380493b07_Greedy<TInputBuffer> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Builds the GreedyMutable reader, whose reference fields come from the mutable parse of
        /// each helper.
        /// </summary>
        internal static tableReader_c21e7ccccd3242d0888a905380493b07_GreedyMutable<TInputBuffer> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => new(buffer, offset + buffer.ReadUOffset(offset), remainingDepth);

        /// <summary>
        /// Copies every field present in the table into target. Fields the vtable lacks are skipped
        /// and keep their defaults.
        /// </summary>
        private static void Load<TInputBuffer>(global::Acars.Models.SimClient.Messages.Airport target, TInputBuffer buffer, int offset, short remainingDepth, FlatBufferDeserializationOption option)
            where TInputBuffer : IInputBuffer
        {
            // The vtable is read once and reused by all nine FieldAt lookups below.
            VTableGeneric.Create(buffer, offset, out var vtable);
            int at;
            // Index 0 is Elevation because it is the first argument of WriteTable in Serialize,
            // not because of where it sits in the class.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 0)) != 0)
                target.Elevation = buffer.ReadDouble(at);
            // Identifier and Name use the string helper, which follows the uoffset in the slot to
            // the string.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 1)) != 0)
                target.Identifier = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 2)) != 0)
                target.Name = global::FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers.Parse(buffer, at, remainingDepth);
            // Latitude and Longitude are 4-byte floats, read with ReadFloat to match the
            // WriteFloat calls in Serialize.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 3)) != 0)
                target.Latitude = buffer.ReadFloat(at);
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 4)) != 0)
                target.Longitude = buffer.ReadFloat(at);
            // The reader's option decides how Gates is parsed. Any value other than Lazy,
            // Progressive or Greedy falls through to the GreedyMutable parse.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 5)) != 0)
                target.Gates = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Gates),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Gates),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Gates),
                    _ => global::FlatSharp.Compiler.Generated.N8C7EA59EF0D261316B4728BC2A360E82BBE055F69599EDBBBD59C71012DD5A9D.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Gates),
                };
            // Runways at index 6 uses the same dispatch with its own helper and field context.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 6)) != 0)
                target.Runways = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Runways),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Runways),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Runways),
                    _ => global::FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Runways),
                };
            // Helipads at index 7 follows the same pattern. Its helper and context must stay
            // paired with those used in GetMaxSize and Serialize.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 7)) != 0)
                target.Helipads = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Helipads),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Helipads),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Helipads),
                    _ => global::FlatSharp.Compiler.Generated.N911F2A873089FDDD0ACE7314CFFC43BEC4294022805A88BC331501AD22A0B5CC.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Helipads),
                };
            // Metadata at index 8 is the last field. Its Fields entry is passed to whichever parse
            // the option selects.
            if ((at = TableSupport.FieldAt(buffer, offset, vtable, 8)) != 0)
                target.Metadata = option switch
                {
                    FlatBufferDeserializationOption.Lazy => global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.Parse_Lazy(buffer, at, remainingDepth, Fields.Metadata),
                    FlatBufferDeserializationOption.Progressive => global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.Parse_Progressive(buffer, at, remainingDepth, Fields.Metadata),
                    FlatBufferDeserializationOption.Greedy => global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.Parse_Greedy(buffer, at, remainingDepth, Fields.Metadata),
                    _ => global::FlatSharp.Compiler.Generated.N522CF41A06B8ADFBBE2A436021108D2A6FB09D915EA36AC9C18664ED9D24BE31.Helpers.Parse_GreedyMutable(buffer, at, remainingDepth, Fields.Metadata),
                };
        }

        /// <summary>
        /// Lazy reader: a sealed Airport subclass that loads every present field in its
        /// constructor, then runs the deserialization hook.
        /// </summary>
        internal sealed class tableReader_c21e7ccccd3242d0888a905380493b07_Lazy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Airport where TInputBuffer : IInputBuffer
        {
            /// <summary>
            /// The base constructor receives the Lazy mode before Load runs, so the object is in
            /// that mode while its properties are being set.
            /// </summary>
            public tableReader_c21e7ccccd3242d0888a905380493b07_Lazy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Lazy)
            {
                // Load must come before OnFlatSharpDeserialized so the hook sees filled
                // properties.
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Lazy);
                this.OnFlatSharpDeserialized(TableSupport.Lazy);
            }
        }

        /// <summary>
        /// Progressive reader, built the same way as the Lazy one but with the Progressive mode and
        /// option.
        /// </summary>
        internal sealed class tableReader_c21e7ccccd3242d0888a905380493b07_Progressive<TInputBuffer> : global::Acars.Models.SimClient.Messages.Airport where TInputBuffer : IInputBuffer
        {
            public tableReader_c21e7ccccd3242d0888a905380493b07_Progressive(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Progressive)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Progressive);
                this.OnFlatSharpDeserialized(TableSupport.Progressive);
            }
        }

        /// <summary>
        /// Greedy reader. The option passed to Load selects the Greedy parse for the four reference
        /// fields.
        /// </summary>
        internal sealed class tableReader_c21e7ccccd3242d0888a905380493b07_Greedy<TInputBuffer> : global::Acars.Models.SimClient.Messages.Airport where TInputBuffer : IInputBuffer
        {
            public tableReader_c21e7ccccd3242d0888a905380493b07_Greedy(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.Greedy)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.Greedy);
                this.OnFlatSharpDeserialized(TableSupport.Greedy);
            }
        }

        /// <summary>
        /// GreedyMutable reader. Its reference fields come from the default branch of each switch
        /// in Load.
        /// </summary>
        internal sealed class tableReader_c21e7ccccd3242d0888a905380493b07_GreedyMutable<TInputBuffer> : global::Acars.Models.SimClient.Messages.Airport where TInputBuffer : IInputBuffer
        {
            public tableReader_c21e7ccccd3242d0888a905380493b07_GreedyMutable(TInputBuffer buffer, int offset, short remainingDepth) : base(TableSupport.GreedyMutable)
            {
                Load(this, buffer, offset, remainingDepth, FlatBufferDeserializationOption.GreedyMutable);
                this.OnFlatSharpDeserialized(TableSupport.GreedyMutable);
            }
        }

        /// <summary>
        /// One context per reference field, each handed to that field's parser in Load. They are
        /// created once and shared by every reader.
        /// </summary>
        private static class Fields
        {
            /// <summary>
            /// Each context carries the field's full name and two flags set to false.
            /// </summary>
            public static readonly TableFieldContext Gates = new("Acars.Models.SimClient.Messages.Airport.Gates", false, false);
            public static readonly TableFieldContext Runways = new("Acars.Models.SimClient.Messages.Airport.Runways", false, false);
            public static readonly TableFieldContext Helipads = new("Acars.Models.SimClient.Messages.Airport.Helipads", false, false);
            public static readonly TableFieldContext Metadata = new("Acars.Models.SimClient.Messages.Airport.Metadata", false, false);
        }
    }
}
