/*
 * Defines the request message a plugin receives as a FlatBuffers table holding a request id, a
 * request type and an optional union payload. That payload is either a dataref request or an
 * airport request. Instances come from the default or copy constructor, or from parsing bytes with
 * one of the static serializers. The serializers differ only in how eagerly they read fields from
 * the buffer.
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
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.AcarsPluginRequest")]
    public class AcarsPluginRequest : IFlatBufferSerializable<AcarsPluginRequest>, IFlatBufferSerializable
    {
        /// <summary>
        /// With no payload set, Data stays null and Type stays Unknown until the caller assigns
        /// them.
        /// </summary>
        public AcarsPluginRequest()
        {
            this.RequestId = null;
            this.Type = RequestType.Unknown;
            this.Data = default;
        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is materialized from a buffer; it sets nothing, so the defaults of
        /// the public constructor are not applied on that path.
        /// </summary>
        protected AcarsPluginRequest(FlatBufferDeserializationContext context)
        {
        }

        /// <summary>
        /// Copies all three fields through the shared clone helper; a null source throws
        /// NullReferenceException at the first member access.
        /// </summary>
        [SetsRequiredMembers]
        public AcarsPluginRequest(AcarsPluginRequest source)
        {
            RequestId = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.RequestId);
            Type = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Type);
            Data = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Data);
        }

        /// <summary>
        /// Empty, so nothing extra runs after an instance has been read from a buffer.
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
        /// Gets or sets the 'Data' field.
        /// </summary>
        [FlatBufferItem(2)]
        public virtual RequestData? Data { get; set; }

        /// <summary>
        /// Gets a serializer for this type.
        /// </summary>
        public static ISerializer<AcarsPluginRequest> Serializer { get; } = new global::FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);

        /// <summary>
        /// The non-generic interface view returns the same serializer object as the generic one.
        /// </summary>
        FlatSharp.ISerializer IFlatBufferSerializable.Serializer => ((IFlatBufferSerializable<AcarsPluginRequest>)this).Serializer;

        FlatSharp.ISerializer<AcarsPluginRequest> IFlatBufferSerializable<AcarsPluginRequest>.Serializer => Serializer;

        /// <summary>
        /// One serializer per deserialization mode. Lazy reads each field from the buffer on every
        /// access, Greedy reads all fields up front, GreedyMutable does the same but leaves them
        /// settable, and Progressive reads a field on first access and caches it. The public
        /// Serializer above uses Lazy.
        /// </summary>
        static ISerializer<AcarsPluginRequest> IFlatBufferSerializable<AcarsPluginRequest>.LazySerializer { get; } = new global::FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);
        static ISerializer<AcarsPluginRequest> IFlatBufferSerializable<AcarsPluginRequest>.GreedySerializer { get; } = new global::FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0.Serializer().AsISerializer(FlatBufferDeserializationOption.Greedy);
        static ISerializer<AcarsPluginRequest> IFlatBufferSerializable<AcarsPluginRequest>.GreedyMutableSerializer { get; } = new global::FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0.Serializer().AsISerializer(FlatBufferDeserializationOption.GreedyMutable);
        static ISerializer<AcarsPluginRequest> IFlatBufferSerializable<AcarsPluginRequest>.ProgressiveSerializer { get; } = new global::FlatSharp.Compiler.Generated.N1B38037886CE0423F29F87CFBD89CEB3BB05F2007F3D4C1482EA2B078A18B2C0.Serializer().AsISerializer(FlatBufferDeserializationOption.Progressive);
    }
}
