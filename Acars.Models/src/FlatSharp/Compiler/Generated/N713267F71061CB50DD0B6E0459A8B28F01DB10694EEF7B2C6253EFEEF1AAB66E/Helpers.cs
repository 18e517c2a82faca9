// Hand-written string helper (the FlatSharp compiler output for it is missing): a uoffset in the field slot pointing to a
// uint byte length, the UTF-8 bytes and a 0 terminator.
namespace FlatSharp.Compiler.Generated.N713267F71061CB50DD0B6E0459A8B28F01DB10694EEF7B2C6253EFEEF1AAB66E
{
    using System;
    using FlatSharp.Internal;

    internal static class Helpers
    {
        internal static int GetMaxSize(string value) => SerializationHelpers.GetMaxSize(value);

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, string value, int offset, SerializationContext context, TableFieldContext fieldContext)
            where TSpanWriter : ISpanWriter
            => spanWriter.WriteString(span, value, offset, context);

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, string value, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
            => spanWriter.WriteString(span, value, offset, context);

        internal static string Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadString(offset);
    }
}
