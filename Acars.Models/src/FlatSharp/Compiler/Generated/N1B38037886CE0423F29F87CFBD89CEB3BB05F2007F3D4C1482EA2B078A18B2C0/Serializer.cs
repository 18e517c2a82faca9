// Hand-written root serializer for AcarsPluginRequest (the FlatSharp compiler output for it is missing), as the generated
// AirportsResponse one: the root uoffset at 0, then the table.
namespace FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Root entry point for AcarsPluginRequest that delegates each member to Helpers. The root slot
    /// sits at position 0, and all four parse modes start from the offset handed in by the
    /// arguments.
    /// </summary>
    internal class Serializer : IGeneratedSerializer<global::Acars.Models.SimClient.Messages.AcarsPluginRequest>
    {
        public void Write<TSpanWriter>(TSpanWriter writer, Span<byte> target, global::Acars.Models.SimClient.Messages.AcarsPluginRequest root, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Starting allocation at 4 reserves bytes 0 to 3 for the root uoffset, which
            // Helpers.Serialize then writes into slot 0. Without it, the table could be placed
            // over that slot.
            context.Offset = 4;
            Helpers.Serialize(writer, target, root, 0, context);
        }

        public int GetMaxSize(global::Acars.Models.SimClient.Messages.AcarsPluginRequest root) => Helpers.GetMaxSize(root);

        /// <summary>
        /// arguments.Offset is the root slot position, and DepthLimit becomes the remaining depth
        /// passed down to nested reads.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.AcarsPluginRequest ParseLazy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Lazy(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginRequest ParseProgressive<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Progressive(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginRequest ParseGreedy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Greedy(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginRequest ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_GreedyMutable(buffer, arguments.Offset, arguments.DepthLimit);
    }
}
