// Hand-written IList<string> vector helper (the FlatSharp compiler output for it is missing): a uint count, then one
// uoffset per string.
namespace FlatSharp.Compiler.Generated.NA877967FDEF65B5ED29FA12AD5046634A6B8239F428E5D77BF513D4524DB0B62
{
    using System;
    using System.Collections.Generic;
    using FlatSharp.Internal;
    using StringHelpers = FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E.Helpers;

    /// <summary>
    /// Reads and writes a vector of strings, passing each element to the string helper, which
    /// writes that element's uoffset and bytes.
    /// </summary>
    internal static class Helpers
    {
        internal static int GetMaxSize(IList<string> value)
        {
            // Worst case in bytes: 4 for the uoffset in the field slot, 3 for aligning the vector
            // to 4, 4 for the count and 4 per element slot. With two strings that is 4 + 3 + 4 + 8
            // = 19, before each string's own maximum is added.
            int size = 4 + 3 + 4 + (4 * value.Count);
            foreach (var item in value)
            {
                // Each element is checked for null here, during sizing, before Serialize writes
                // anything.
                SerializationHelpers.EnsureNonNull(item);
                size += StringHelpers.GetMaxSize(item);
            }

            return size;
        }

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, IList<string> value, int offset, SerializationContext context, TableFieldContext? fieldContext = null)
            where TSpanWriter : ISpanWriter
        {
            int count = value.Count;
            // Reserves room for the count plus count slots of 4 bytes each, aligned to 4. The
            // returned vectorOffset is where the count is written.
            int vectorOffset = context.AllocateVector(4, count, 4);
            spanWriter.WriteUOffset(span, offset, vectorOffset);
            spanWriter.WriteInt(span, count, vectorOffset);
            for (int i = 0; i < count; i++)
            {
                // Element i's slot is at vectorOffset + 4 + 4i, so with a count of 3 the slots are
                // at +4, +8 and +12. The string helper writes a uoffset there that points to the
                // string it allocates.
                StringHelpers.Serialize(spanWriter, span, value[i], vectorOffset + 4 + (4 * i), context);
            }
        }

        /// <summary>
        /// Lazy, Progressive and Greedy all read the whole list at once. They differ from
        /// GreedyMutable only in returning a read-only wrapper, and none of them uses the field
        /// context.
        /// </summary>
        internal static IList<string> Parse_Lazy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, remainingDepth).AsReadOnly();

        internal static IList<string> Parse_Progressive<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, remainingDepth).AsReadOnly();

        internal static IList<string> Parse_Greedy<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, remainingDepth).AsReadOnly();

        /// <summary>
        /// Returns the List itself, so the caller can add, remove or replace strings.
        /// </summary>
        internal static IList<string> Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth, TableFieldContext fieldContext) where TInputBuffer : IInputBuffer
            => Read(buffer, offset, remainingDepth);

        private static List<string> Read<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            // The field slot holds a uoffset relative to itself, so the vector starts at the
            // slot's position plus the value read there.
            int vectorOffset = offset + buffer.ReadUOffset(offset);
            int count = (int)buffer.ReadUInt(vectorOffset);
            var list = new List<string>(count);
            for (int i = 0; i < count; i++)
            {
                list.Add(StringHelpers.Parse(buffer, vectorOffset + 4 + (4 * i), remainingDepth));
            }

            return list;
        }
    }
}
