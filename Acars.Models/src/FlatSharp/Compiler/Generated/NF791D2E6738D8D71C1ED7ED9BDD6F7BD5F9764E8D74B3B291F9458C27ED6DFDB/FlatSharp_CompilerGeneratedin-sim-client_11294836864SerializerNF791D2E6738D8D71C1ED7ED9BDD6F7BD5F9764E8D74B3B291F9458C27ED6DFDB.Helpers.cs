/*
 * Writes and reads a single signed byte in a FlatSharp buffer. The maximum size is one byte,
 * writing goes through the span writer at the given offset, and reading takes the byte at an
 * offset in the input buffer.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using FlatSharp;

namespace FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB
{
    internal static class Helpers
    {
        /// <summary>
        /// An sbyte always fills exactly one byte, so the size is the constant 1 whatever the value
        /// is.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(sbyte value) => 1;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, sbyte value, int offset) where TSpanWriter : ISpanWriter
        {
            spanWriter.WriteSByte(span, value, offset);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static sbyte Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            return buffer.ReadSByte(offset);
        }
    }
}
