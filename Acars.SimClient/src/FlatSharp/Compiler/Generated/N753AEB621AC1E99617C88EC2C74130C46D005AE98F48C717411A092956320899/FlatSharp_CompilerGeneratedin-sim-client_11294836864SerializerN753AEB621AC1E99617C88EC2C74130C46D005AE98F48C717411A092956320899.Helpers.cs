/*
 * Serializes and parses ValueType fields by casting them to sbyte and passing them to the one-byte
 * sbyte helpers. As a result, an enum field is stored exactly like a one-byte scalar. Each method
 * forwards its arguments unchanged after the cast.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using FlatSharp;
using FlatSharp.Internal;

namespace FlatSharp.Compiler.Generated.N753AEB621AC1E99617C88EC2C74130C46D005AE98F48C717411A092956320899
{
    internal static class Helpers
    {
        /// <summary>
        /// Always 1, because it forwards to the sbyte size, which does not depend on the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static int GetMaxSize(global::Acars.SimClient.Messages.ValueType value) => FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.GetMaxSize((sbyte)value);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, global::Acars.SimClient.Messages.ValueType value, int offset) where TSpanWriter : ISpanWriter
        {
            // Asserts that ValueType is one byte wide, which is the width the sbyte helper writes.
            FlatSharpInternal.AssertSizeOf<global::Acars.SimClient.Messages.ValueType>(1);
            FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.Serialize<TSpanWriter>(spanWriter, span, (sbyte)value, offset);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static global::Acars.SimClient.Messages.ValueType Parse<TInputBuffer>(TInputBuffer buffer, int offset, short remainingDepth) where TInputBuffer : IInputBuffer
        {
            FlatSharpInternal.AssertSizeOf<global::Acars.SimClient.Messages.ValueType>(1);
            // The byte read back is cast without any range check, so an unlisted code such as 50
            // returns as (ValueType)50 rather than UNKNOWN.
            return (global::Acars.SimClient.Messages.ValueType)FlatSharp.Compiler.Generated.NF791D2E6738D8D71C1ED7ED9BDD6F7BD5F9764E8D74B3B291F9458C27ED6DFDB.Helpers.Parse<TInputBuffer>(buffer, offset, remainingDepth);
        }
    }
}
