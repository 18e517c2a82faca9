/*
 * Provides the size bound, the write step and the read step for a double. Each passes straight to
 * the span writer or input buffer at the given offset.
 */
namespace FlatSharp.Compiler.Generated.N69778B0A505EF22DDC87C3C5ACB43FEC37AE9060433697AE39F2F466540F7A19 {
    using global::System;
    using global::FlatSharp;
    using global::System.Runtime.CompilerServices;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("", "CS1591")]
    internal static class Helpers
    {
        [global::System.CodeDom.Compiler.GeneratedCode("flatbuffers", "7.8.0"), global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(double value)
        {
            // The bound is a constant and ignores the value, so any caller summing sizes always
            // gets at least the 8 bytes a double takes.
            return 15;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, global::System.Span<byte> span, double value, int offset) where TSpanWriter : ISpanWriter => spanWriter.WriteDouble(span, value, offset);
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGenerated]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static double Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer => buffer.ReadDouble(offset);

    }
}
