/*
 * Defines the reply message sent back for a plugin request as a FlatBuffers table with four
 * fields. RequestId and Type let the caller pair the reply with its request, and Version is a
 * string. Data is an optional union payload carrying one of four response kinds. Instances come
 * from the default or copy constructor, or from parsing bytes with the static serializers, which
 * differ only in how eagerly fields are read.
 */
using FlatSharp;
using FlatSharp.Attributes;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Models.SimClient.Messages
{
    [FlatBufferTable(BuildSerializer = true)]
    [FlatBufferMetadata(FlatBufferMetadataKind.FbsAttribute, "fs_serializer", "0")]
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.AcarsPluginResponse")]
    public class AcarsPluginResponse : IFlatBufferSerializable<AcarsPluginResponse>, IFlatBufferSerializable
    {
        /// <summary>
        /// Fields start empty: Data holds no payload, RequestId and Version are null, and Type is
        /// Unknown.
        /// </summary>
        public AcarsPluginResponse()
        {
            this.Data = default;
            this.RequestId = null;
            this.Type = RequestType.Unknown;
            this.Version = null;

        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is materialized from a buffer; it assigns nothing, so the defaults
        /// above do not apply on that path.
        /// </summary>
        protected AcarsPluginResponse(FlatBufferDeserializationContext context)
        {
        }

        /// <summary>
        /// Clones all four fields through the shared clone helper, including the union payload; a
        /// null source throws NullReferenceException at the first member access.
        /// </summary>
        [SetsRequiredMembers]
        public AcarsPluginResponse(AcarsPluginResponse source)
        {
            RequestId = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.RequestId);
            Type = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Type);
            Version = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Version);
            Data = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Data);
        }

        /// <summary>
        /// Empty, so reading an instance from a buffer triggers no further processing.
        /// </summary>
        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }

        /// <summary>
        /// Gets or sets the 'RequestId' field.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual string RequestId { get; set; }

        /// <summary>
        /// Gets or sets the 'Type' field.
        /// </summary>
        [FlatBufferItem(1)]
        public virtual RequestType Type { get; set; }

        /// <summary>
        /// Gets or sets the 'Version' field.
        /// </summary>
        [FlatBufferItem(2)]
        public virtual string Version { get; set; }

        /// <summary>
        /// Gets or sets the 'Data' field.
        /// </summary>
        [FlatBufferItem(3)]
        public virtual ResponseData? Data { get; set; }

        /// <summary>
        /// Gets a serializer for this type.
        /// </summary>
        public static ISerializer<AcarsPluginResponse> Serializer { get; } = new global::FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);

        /// <summary>
        /// The non-generic view forwards to the generic interface member, which in turn returns the
        /// static Serializer.
        /// </summary>
        FlatSharp.ISerializer IFlatBufferSerializable.Serializer => ((IFlatBufferSerializable<AcarsPluginResponse>)this).Serializer;

        /// <summary>
        /// Both interface views therefore hand out the Lazy serializer, the same one exposed
        /// publicly above.
        /// </summary>
        FlatSharp.ISerializer<AcarsPluginResponse> IFlatBufferSerializable<AcarsPluginResponse>.Serializer => Serializer;

        /// <summary>
        /// One serializer per deserialization mode. Lazy reads each field from the buffer on every
        /// access, Greedy reads everything up front, GreedyMutable also reads everything but keeps
        /// it settable, and Progressive reads each field once on first access and caches it.
        /// </summary>
        static ISerializer<AcarsPluginResponse> IFlatBufferSerializable<AcarsPluginResponse>.LazySerializer { get; } = new global::FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);
        static ISerializer<AcarsPluginResponse> IFlatBufferSerializable<AcarsPluginResponse>.GreedySerializer { get; } = new global::FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D.Serializer().AsISerializer(FlatBufferDeserializationOption.Greedy);
        static ISerializer<AcarsPluginResponse> IFlatBufferSerializable<AcarsPluginResponse>.GreedyMutableSerializer { get; } = new global::FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D.Serializer().AsISerializer(FlatBufferDeserializationOption.GreedyMutable);
        static ISerializer<AcarsPluginResponse> IFlatBufferSerializable<AcarsPluginResponse>.ProgressiveSerializer { get; } = new global::FlatSharp.Compiler.Generated.NF72C55A04B9FDE49829AF416B8C5A01FB05A65EF9757BA910AB504572724DA1D.Serializer().AsISerializer(FlatBufferDeserializationOption.Progressive);
    }
}
