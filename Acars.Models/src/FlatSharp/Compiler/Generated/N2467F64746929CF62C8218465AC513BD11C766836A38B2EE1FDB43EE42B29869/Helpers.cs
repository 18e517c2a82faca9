// Hand-written IList<Runway> vector helper (the FlatSharp compiler output for it is missing): a uint count, then one
// uoffset per Runway table.
namespace FlatSharp.Compiler.Generated.N2467F64746929CF62C8218465AC513BD11C766836A38B2EE1FDB43EE42B29869
{
    using System;
    using System.Collections.Generic;
    using FlatSharp.Internal;
    using RunwayHelpers = FlatSharp.Compiler.Generated.N0E4A08284F11EAB3AA0352A3BDF46DFDFEF47D00946A4336BC77B4ACE5E7181A.Helpers;

    /// <summary>
    /// Reads and writes Runway vectors by delegating each element to the Runway table helper. The
    /// count and the slot positions computed here must agree between Serialize and Read.
    /// </summary>
    internal static class Helpers
    {
        /// <summary>
        /// Adds the fixed part, one 4-byte slot per element and each table's bound. For two runways
        /// the fixed part is 4 + 3 + 4 + 8 = 19 bytes, and the first 4 matches the count that
        /// Serialize writes.
        /// </summary>
        internal static int GetMaxSize(IList<global::Acars.Models.SimClient.Messages.Runway> value)
        {
            int size = 4 + 3 + 4 + (4 * value.Count);
            foreach (var item in value)
            {
                // A null element fails here, during sizing, before any bytes are written.
                SerializationHelpers.EnsureNonNull(item);
                size += RunwayHelpers.GetMaxSize(item);
            }

            return size;
        }

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, IList<global::Acars.Models.SimClient.Messages.Runway> value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            int count = value.Count;
            // Example: with vectorOffset 40 and three runways, the count goes at 40 and the slots
            // at 44, 48 and 52. Each Runway Serialize places its table elsewhere and writes the
            // uoffset into its slot.
            int vectorOffset = context.AllocateVector(4, count, 4);
            spanWriter.WriteUOffset(span, offset, vectorOffset);
            spanWriter.WriteInt(span, count, vectorOffset);
            for (int i = 0; i < count; i++)
            {
                RunwayHelpers.Serialize(spanWriter, span, value[i], vectorOffset + 4 + (4 * i), context);
            }
        }

        /// <summary>
        /// Lazy, Progressive and Greedy wrap the list as read-only. Only GreedyMutable returns the
        /// List itself, so only that mode lets callers add or remove runways.
        /// </summary>
        internal static IList<global::Acars.Models.SimClient.Messages.Runway> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, item => RunwayHelpers.Parse_Lazy(buffer, item, remainingDepth)).AsReadOnly();

        internal static IList<global::Acars.Models.SimClient.Messages.Runway> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, item => RunwayHelpers.Parse_Progressive(buffer, item, remainingDepth)).AsReadOnly();

        internal static IList<global::Acars.Models.SimClient.Messages.Runway> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, item => RunwayHelpers.Parse_Greedy(buffer, item, remainingDepth)).AsReadOnly();

        internal static IList<global::Acars.Models.SimClient.Messages.Runway> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, item => RunwayHelpers.Parse_GreedyMutable(buffer, item, remainingDepth));

        /// <summary>
        /// Follows the uoffset at offset to the vector, reads the count as a uint and calls parseAt
        /// with each slot position. A count of 0 gives an empty list. parseAt gets the slot rather
        /// than the table, because the Runway parsers add the stored uoffset themselves.
        /// </summary>
        private static List<global::Acars.Models.SimClient.Messages.Runway> Read<TInputBuffer>(TInputBuffer buffer, int offset, Func<int, global::Acars.Models.SimClient.Messages.Runway> parseAt)
            where TInputBuffer : IInputBuffer
        {
            int vectorOffset = offset + buffer.ReadUOffset(offset);
            int count = (int)buffer.ReadUInt(vectorOffset);
            var list = new List<global::Acars.Models.SimClient.Messages.Runway>(count);
            for (int i = 0; i < count; i++)
            {
                list.Add(parseAt(vectorOffset + 4 + (4 * i)));
            }

            return list;
        }
    }
}
