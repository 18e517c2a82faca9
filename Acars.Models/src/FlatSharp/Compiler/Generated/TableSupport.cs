// Layout support for the table, vector and scalar helpers written by hand beside the generated ones (the FlatSharp
// compiler that would have generated them is not served). Tables are written front to back as FlatSharp does:
// the table with its inline scalars and offset slots, its vtable, then the strings, vectors and sub-tables.
namespace FlatSharp.Compiler.Generated
{
    using System;
    using FlatSharp.Internal;

    internal static class TableSupport
    {
        internal delegate void FieldWriter<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, int offset, SerializationContext context)
            where TSpanWriter : ISpanWriter;

        /// <summary>One vtable slot: an inline scalar of Size bytes, or a 4-byte offset to data written after the table.</summary>
        internal readonly record struct Field<TSpanWriter>(int Size, bool IsOffset, FieldWriter<TSpanWriter>? Write)
            where TSpanWriter : ISpanWriter
        {
            public bool Present => Write is not null;
        }

        internal static Field<TSpanWriter> Scalar<TSpanWriter>(int size, FieldWriter<TSpanWriter> write) where TSpanWriter : ISpanWriter
            => new(size, false, write);

        /// <summary>An offset slot, left out of the table when value is null.</summary>
        internal static Field<TSpanWriter> Offset<TSpanWriter>(object? value, FieldWriter<TSpanWriter> write) where TSpanWriter : ISpanWriter
            => value is null ? default : new(4, true, write);

        /// <summary>Worst case for a table of fieldCount slots and inlineBytes of scalars: uoffset, padding, soffset, fields, vtable.</summary>
        internal static int GetMaxSize(int fieldCount, int inlineBytes) => 4 + 7 + 4 + inlineBytes + (7 * fieldCount) + 4 + (2 * fieldCount) + 1;

        internal static void WriteTable<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, int offset, SerializationContext context, params ReadOnlySpan<Field<TSpanWriter>> fields)
            where TSpanWriter : ISpanWriter
        {
            int alignment = 4, reserved = 4;
            foreach (var field in fields)
            {
                if (field.Present)
                {
                    alignment = Math.Max(alignment, field.Size);
                    reserved += (2 * field.Size) - 1;
                }
            }

            int tableStart = context.AllocateSpace(reserved, alignment);
            spanWriter.WriteUOffset(span, offset, tableStart);

            Span<byte> vtable = stackalloc byte[4 + (2 * fields.Length)];
            Span<int> positions = stackalloc int[fields.Length];
            int position = tableStart + 4, vtableSize = 4;
            for (int i = 0; i < fields.Length; i++)
            {
                if (!fields[i].Present)
                {
                    continue;
                }

                position += SerializationHelpers.GetAlignmentError(position, fields[i].Size);
                positions[i] = position;
                spanWriter.WriteUShort(vtable, (ushort)(position - tableStart), 4 + (2 * i));
                vtableSize = 4 + (2 * (i + 1));
                if (!fields[i].IsOffset)
                {
                    fields[i].Write!(spanWriter, span, position, context);
                }

                position += fields[i].Size;
            }

            // Gives back the reserved bytes the table did not use, before the vtable is placed.
            context.Offset = position;
            spanWriter.WriteUShort(vtable, (ushort)vtableSize, 0);
            spanWriter.WriteUShort(vtable, (ushort)(position - tableStart), 2);
            int vtablePosition = context.FinishVTable(span, vtable.Slice(0, vtableSize));
            spanWriter.WriteInt(span, tableStart - vtablePosition, tableStart);

            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i].Present && fields[i].IsOffset)
                {
                    fields[i].Write!(spanWriter, span, positions[i], context);
                }
            }
        }

        /// <summary>Absolute position of field index of the table at tableStart, or 0 when the field is absent.</summary>
        internal static int FieldAt<TInputBuffer>(TInputBuffer buffer, int tableStart, in VTableGeneric vtable, int index) where TInputBuffer : IInputBuffer
        {
            int relative = vtable.OffsetOf(buffer, index);
            return relative == 0 ? 0 : tableStart + relative;
        }

        internal static readonly FlatBufferDeserializationContext Lazy = new(FlatBufferDeserializationOption.Lazy);
        internal static readonly FlatBufferDeserializationContext Progressive = new(FlatBufferDeserializationOption.Progressive);
        internal static readonly FlatBufferDeserializationContext Greedy = new(FlatBufferDeserializationOption.Greedy);
        internal static readonly FlatBufferDeserializationContext GreedyMutable = new(FlatBufferDeserializationOption.GreedyMutable);
    }
}

namespace FlatSharp.Compiler.Generated.N6FB82FB6266164E089FD4BF0A3F9045BC92F23FB635EBED90936BDC9A59363A8
{
    /// <summary>Target of the InteropHelpers aliases in two generated files; nothing is called through it.</summary>
    internal static class Helpers
    {
    }
}
