// Hand-written float scalar helper (the FlatSharp compiler output for it is missing): 4 bytes stored inline.
namespace FlatSharp.Compiler.Generated.NCFA4E1D328DE890B0729499CC6DFD44622EA2719E2FA0454F61F6686B802FB45
{
    using System;

    internal static class Helpers
    {
        internal static int GetMaxSize(float value) => 7;

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, float value, int offset) where TSpanWriter : ISpanWriter
            => spanWriter.WriteFloat(span, value, offset);

        internal static float Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadFloat(offset);
    }
}
