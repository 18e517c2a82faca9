/*
 * Writes and reads one 32-bit integer at a caller-given offset, passing each call straight through
 * to the span writer or input buffer.
 */
namespace FlatSharp.Compiler.Generated.N1E4AF840DA947508D3AF090D2CC25201F558B3154B0351D91A6670A9ABEA40CB
{
    using System;

    internal static class Helpers
    {
        /// <summary>
        /// The bound is the same for every int, so the value argument is not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(int value)
        {
            return 7;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, System.Span<byte> span, int value, int offset)
            where TSpanWriter : ISpanWriter
        {
            spanWriter.WriteInt(span, value, offset);
        }

        /// <summary>
        /// remainingDepth is not read here, because an int holds no nested items whose depth would
        /// need limiting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal static int Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return buffer.ReadInt(offset);
        }
    }
}
