// Hand-written IList<float> vector helper (the FlatSharp compiler output for it is missing): a uint count, then the
// floats, 4 bytes each.
namespace FlatSharp.Compiler.Generated.NC73D26B0A22898B482D1D636A3B9DC1BE8503690F02B934A2962E9EBCF6FD04E
{
    using System;
    using System.Collections.Generic;
    using FlatSharp.Internal;

    internal static class Helpers
    {
        /// <summary>
        /// An upper bound on the bytes this vector needs. For example, 3 floats give 4 + 3 + 4 + 12
        /// = 23.
        /// </summary>
        internal static int GetMaxSize(IList<float> value) => 4 + 3 + 4 + (4 * value.Count);

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, IList<float> value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // The count is read once, so the loop below writes exactly the number of elements that
            // was reserved.
            int count = value.Count;
            // The context returns where the vector starts in the span. Everything below is written
            // relative to that position.
            int vectorOffset = context.AllocateVector(4, count, 4);
            // The field at `offset` stores only a reference to the vector, so the vector can sit
            // anywhere in the buffer.
            spanWriter.WriteUOffset(span, offset, vectorOffset);
            // The count goes in the vector's first 4 bytes. `Read` reads these same bits back as a
            // uint.
            spanWriter.WriteInt(span, count, vectorOffset);
            for (int i = 0; i < count; i++)
            {
                // Element i lies after the 4-byte count. For example, i = 2 is written at
                // vectorOffset + 12.
                spanWriter.WriteFloat(span, value[i], vectorOffset + 4 + (4 * i));
            }
        }

        /// <summary>
        /// The lazy, progressive and greedy parsers all copy every float up front and only wrap the
        /// list as read-only.
        /// </summary>
        internal static IList<float> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset).AsReadOnly();

        internal static IList<float> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset).AsReadOnly();

        internal static IList<float> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset).AsReadOnly();

        /// <summary>
        /// This variant hands back the `List&lt;float&gt;` itself, so the caller can add, remove or
        /// change elements.
        /// </summary>
        internal static IList<float> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset);

        private static List<float> Read<TInputBuffer>(TInputBuffer buffer, int offset) where TInputBuffer : IInputBuffer
        {
            // The stored uoffset is relative to where it sits. For example, offset 8 holding 20
            // puts the vector at 28, with its count at 28 and its first float at 32.
            int vectorOffset = offset + buffer.ReadUOffset(offset);
            // The count is stored as a uint and cast to int, which sizes the list and bounds the
            // loop.
            int count = (int)buffer.ReadUInt(vectorOffset);
            var list = new List<float>(count);
            for (int i = 0; i < count; i++)
            {
                list.Add(buffer.ReadFloat(vectorOffset + 4 + (4 * i)));
            }

            return list;
        }
    }
}
