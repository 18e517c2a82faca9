/*
 * Wraps a list of Airport tables as a top-level FlatBuffers message with its own serializers. It
 * is one of the payloads ResponseData can carry inside an AcarsPluginResponse. The copy
 * constructor clones the list through the shared clone helper, and the static serializers choose
 * how eagerly the buffer is read.
 */
using FlatSharp;
using FlatSharp.Attributes;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using AirportsResponse_airports = System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Airport>;

namespace Acars.Models.SimClient.Messages
{
    [FlatBufferTable(BuildSerializer = true)]
    [FlatBufferMetadata(FlatBufferMetadataKind.FbsAttribute, "fs_serializer", "0")]
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.AirportsResponse")]
    public class AirportsResponse : IFlatBufferSerializable<AirportsResponse>, IFlatBufferSerializable
    {
        /// <summary>
        /// Airports starts null, not empty, so callers must assign a list before adding entries.
        /// </summary>
        public AirportsResponse()
        {
            this.Airports = null;
        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is read from a buffer; it assigns nothing, so Airports is not set
        /// to null on that path.
        /// </summary>
        protected AirportsResponse(FlatBufferDeserializationContext context)
        {
        }

        /// <summary>
        /// Clones the Airports list through the shared helper; a null source throws
        /// NullReferenceException when its Airports is read.
        /// </summary>
        [SetsRequiredMembers]
        public AirportsResponse(AirportsResponse source)
        {
            Airports = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Airports);
        }

        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }

        /// <summary>
        /// Gets or sets the 'Airports' field.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual IList<Airport> Airports { get; set; }

        /// <summary>
        /// Gets a serializer for this type.
        /// </summary>
        public static ISerializer<AirportsResponse> Serializer { get; } = new global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);

        /// <summary>
        /// The non-generic view forwards to the generic interface member, which returns the static
        /// Serializer.
        /// </summary>
        FlatSharp.ISerializer IFlatBufferSerializable.Serializer => ((IFlatBufferSerializable<AirportsResponse>)this).Serializer;

        FlatSharp.ISerializer<AirportsResponse> IFlatBufferSerializable<AirportsResponse>.Serializer => Serializer;

        /// <summary>
        /// This and the public Serializer both use the Lazy option, so instances they parse read
        /// each field from the buffer on access.
        /// </summary>
        static ISerializer<AirportsResponse> IFlatBufferSerializable<AirportsResponse>.LazySerializer { get; } = new global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);
        static ISerializer<AirportsResponse> IFlatBufferSerializable<AirportsResponse>.GreedySerializer { get; } = new global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Serializer().AsISerializer(FlatBufferDeserializationOption.Lazy);
        /// <summary>
        /// GreedyMutable reads the whole table up front and leaves the result settable;
        /// Progressive, on the next line, reads each field on first access and keeps it.
        /// </summary>
        static ISerializer<AirportsResponse> IFlatBufferSerializable<AirportsResponse>.GreedyMutableSerializer { get; } = new global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Serializer().AsISerializer(FlatBufferDeserializationOption.GreedyMutable);
        static ISerializer<AirportsResponse> IFlatBufferSerializable<AirportsResponse>.ProgressiveSerializer { get; } = new global::FlatSharp.Compiler.Generated.NC119AB50AF1566ECFEDE31367ADFFA75CD66E8C96D2C2CDFD609F55D06B02F28.Serializer().AsISerializer(FlatBufferDeserializationOption.Progressive);
    }
}
