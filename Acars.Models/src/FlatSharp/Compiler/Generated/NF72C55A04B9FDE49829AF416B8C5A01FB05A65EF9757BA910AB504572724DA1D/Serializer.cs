// Hand-written root serializer for AcarsPluginResponse (the FlatSharp compiler output for it is missing), as the generated
// AirportsResponse one: the root uoffset at 0, then the table.
namespace FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D
{
    using System;
    using FlatSharp.Internal;

    /// <summary>
    /// Root entry point for AcarsPluginResponse: it places the table behind a root uoffset at byte
    /// 0 and passes sizing and each parse mode to the matching Helpers method.
    /// </summary>
    internal class Serializer : IGeneratedSerializer<global::Acars.Models.SimClient.Messages.AcarsPluginResponse>
    {
        public void Write<TSpanWriter>(TSpanWriter writer, Span<byte> target, global::Acars.Models.SimClient.Messages.AcarsPluginResponse root, SerializationContext context)
            where TSpanWriter : ISpanWriter
        {
            // Reserves bytes 0 to 3 for the root uoffset, so the table is allocated from byte 4
            // on. Helpers.Serialize then writes the uoffset pointing to it at position 0.
            context.Offset = 4;
            Helpers.Serialize(writer, target, root, 0, context);
        }

        /// <summary>
        /// Helpers.GetMaxSize already counts these 4 root bytes as the leading uoffset term in
        /// TableSupport.GetMaxSize.
        /// </summary>
        public int GetMaxSize(global::Acars.Models.SimClient.Messages.AcarsPluginResponse root) => Helpers.GetMaxSize(root);

        /// <summary>
        /// arguments.Offset points at the root uoffset, not at the table, since Parse_Lazy adds the
        /// value read there. DepthLimit becomes the reader's remainingDepth.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.AcarsPluginResponse ParseLazy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Lazy(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginResponse ParseProgressive<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Progressive(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginResponse ParseGreedy<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_Greedy(buffer, arguments.Offset, arguments.DepthLimit);

        public global::Acars.Models.SimClient.Messages.AcarsPluginResponse ParseGreedyMutable<TInputBuffer>(TInputBuffer buffer, in GeneratedSerializerParseArguments arguments) where TInputBuffer : IInputBuffer
            => Helpers.Parse_GreedyMutable(buffer, arguments.Offset, arguments.DepthLimit);
    }
}
