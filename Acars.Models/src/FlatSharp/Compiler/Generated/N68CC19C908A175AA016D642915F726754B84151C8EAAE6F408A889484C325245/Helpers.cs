// Hand-written RequestData? union helper (the FlatSharp compiler output for it is missing), in the form of the generated
// ResponseData one: the discriminator byte at Position, the member table's uoffset at Offset.
namespace FlatSharp.Compiler.Generated.N68CC19C908A175AA016D642915F726754B84151C8EAAE6F408A889484C325245
{
    using System;
    using FlatSharp.Internal;
    using DatarefRequestHelpers = FlatSharp.Compiler.Generated.N1062BBF7DCC185F48D067738D770C540F519797FCC1DF9F881975FA51D30A099.Helpers;
    using AirportRequestHelpers = FlatSharp.Compiler.Generated.N64489083626842468A59A1924814B5B2AB702147C27234E7528C8EB6D60C5AD8.Helpers;
    using RequestData = global::Acars.Models.SimClient.Messages.RequestData;

    /// <summary>
    /// Sizes, writes and reads the RequestData union by switching on its discriminator. 1 selects
    /// DatarefRequest (Item1) and 2 selects AirportRequest (Item2). Every other value, 0 included,
    /// throws through FSThrow in each method here rather than producing an empty union.
    /// </summary>
    internal static class Helpers
    {
        internal static int GetMaxSize(RequestData? value)
        {
            // value must hold a union. The ! only quiets the compiler, and Nullable.Value throws
            // InvalidOperationException when value is empty.
            var union = value!.Value;
            // The leading 1 is the discriminator byte; the rest depends on the member. For
            // example, an AirportRequest with a null Id adds only its fixed table bound.
            return union.Discriminator switch
            {
                1 => 1 + 6 + DatarefRequestHelpers.GetMaxSize(union.Item1),
                2 => 1 + 6 + AirportRequestHelpers.GetMaxSize(union.Item2),
                _ => FSThrow.InvalidOperation_InvalidUnionDiscriminator<int>(union.Discriminator),
            };
        }

        internal static void Serialize<TSpanWriter>(TSpanWriter spanWriter, Span<byte> span, RequestData? value, ref (int Position, int Offset) offset, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            var union = value!.Value;
            // The byte and the member are written to two separate places: the byte at Position,
            // and the member table's uoffset into the slot at Offset. The tuple is passed by ref,
            // but neither part is changed here.
            spanWriter.WriteByte(span, union.Discriminator, offset.Position);
            switch (union.Discriminator)
            {
                case 1:
                    DatarefRequestHelpers.Serialize(spanWriter, span, union.Item1, offset.Offset, context);
                    return;
                case 2:
                    AirportRequestHelpers.Serialize(spanWriter, span, union.Item2, offset.Offset, context);
                    return;
                default:
                    FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(union.Discriminator);
                    return;
            }
        }

        /// <summary>
        /// Reads the discriminator at Position and hands Offset, the member's uoffset slot, to that
        /// member's parser. The RequestData constructor overload chosen by the member type sets
        /// which case the union holds. An unknown byte throws instead of returning null.
        /// </summary>
        internal static RequestData? Parse_Lazy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadByte(offset.Position) switch
            {
                1 => new RequestData(DatarefRequestHelpers.Parse_Lazy(buffer, offset.Offset, remainingDepth)),
                2 => new RequestData(AirportRequestHelpers.Parse_Lazy(buffer, offset.Offset, remainingDepth)),
                var discriminator => FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(discriminator),
            };

        /// <summary>
        /// Same dispatch as Parse_Lazy, building Progressive readers for either member.
        /// </summary>
        internal static RequestData? Parse_Progressive<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadByte(offset.Position) switch
            {
                1 => new RequestData(DatarefRequestHelpers.Parse_Progressive(buffer, offset.Offset, remainingDepth)),
                2 => new RequestData(AirportRequestHelpers.Parse_Progressive(buffer, offset.Offset, remainingDepth)),
                var discriminator => FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(discriminator),
            };

        /// <summary>
        /// Same dispatch as Parse_Lazy, building Greedy readers for either member.
        /// </summary>
        internal static RequestData? Parse_Greedy<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadByte(offset.Position) switch
            {
                1 => new RequestData(DatarefRequestHelpers.Parse_Greedy(buffer, offset.Offset, remainingDepth)),
                2 => new RequestData(AirportRequestHelpers.Parse_Greedy(buffer, offset.Offset, remainingDepth)),
                var discriminator => FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(discriminator),
            };

        /// <summary>
        /// Same dispatch as Parse_Lazy, building GreedyMutable readers for either member.
        /// </summary>
        internal static RequestData? Parse_GreedyMutable<TInputBuffer>(TInputBuffer buffer, ref (int Position, int Offset) offset, short remainingDepth) where TInputBuffer : IInputBuffer
            => buffer.ReadByte(offset.Position) switch
            {
                1 => new RequestData(DatarefRequestHelpers.Parse_GreedyMutable(buffer, offset.Offset, remainingDepth)),
                2 => new RequestData(AirportRequestHelpers.Parse_GreedyMutable(buffer, offset.Offset, remainingDepth)),
                var discriminator => FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(discriminator),
            };
    }
}
