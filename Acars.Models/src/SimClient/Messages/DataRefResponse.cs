/*
 * Models a dataref reply as a FlatBuffers table holding an array of DataRef values and an
 * Exception entry. It is the fourth payload kind ResponseData can carry inside an
 * AcarsPluginResponse. Inside this namespace, Exception resolves to the Messages.Exception type
 * rather than System.Exception, because members of the enclosing namespace are found before the
 * using System import.
 */
using FlatSharp;
using FlatSharp.Attributes;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using DataRefResponse_data = Acars.Models.SimClient.DataRef[];
using DataRefResponse_exception = Acars.Models.SimClient.Messages.Exception;

namespace Acars.Models.SimClient.Messages
{
    [FlatBufferTable(BuildSerializer = true)]
    [FlatBufferMetadata(FlatBufferMetadataKind.FbsAttribute, "fs_serializer", "0")]
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.DataRefResponse")]
    public class DataRefResponse : IFlatBufferSerializable<DataRefResponse>, IFlatBufferSerializable
    {
        /// <summary>
        /// Data and Exception both start null.
        /// </summary>
        public DataRefResponse()
        {
            this.Data = null;
            this.Exception = null;
        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is read from a buffer; neither field is assigned here.
        /// </summary>
        protected DataRefResponse(FlatBufferDeserializationContext context)
        {
        }

        /// <summary>
        /// Clones the DataRef array and the Exception entry through the shared helper; a null
        /// source throws NullReferenceException at the first member access.
        /// </summary>
        [SetsRequiredMembers]
        public DataRefResponse(DataRefResponse source)
        {
            Data = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Data);
            Exception = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Exception);
        }

        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }

        /// <summary>
        /// Gets or sets the 'Data' field.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual DataRef[] Data { get; set; }

        /// <summary>
        /// Gets or sets the 'Exception' field.
        /// </summary>
        [FlatBufferItem(1)]
        public virtual Exception Exception { get; set; }

        /// <summary>
        /// Gets a serializer for this type.
        /// </summary>
        public static ISerializer<DataRefResponse> Serializer { get; }

        /// <summary>
        /// The non-generic view forwards to the generic interface member, which returns the static
        /// Serializer property.
        /// </summary>
        FlatSharp.ISerializer IFlatBufferSerializable.Serializer => ((IFlatBufferSerializable<DataRefResponse>)this).Serializer;

        FlatSharp.ISerializer<DataRefResponse> IFlatBufferSerializable<DataRefResponse>.Serializer => Serializer;

        static ISerializer<DataRefResponse> IFlatBufferSerializable<DataRefResponse>.LazySerializer { get; }
        static ISerializer<DataRefResponse> IFlatBufferSerializable<DataRefResponse>.GreedySerializer { get; }
        static ISerializer<DataRefResponse> IFlatBufferSerializable<DataRefResponse>.GreedyMutableSerializer { get; }
        static ISerializer<DataRefResponse> IFlatBufferSerializable<DataRefResponse>.ProgressiveSerializer { get; }
    }
}
