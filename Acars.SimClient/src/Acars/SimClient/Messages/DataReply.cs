using System.Buffers;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using FlatSharp;
using FlatSharp.Attributes;
using FlatSharp.Internal;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;



namespace Acars.SimClient.Messages
{
    /// <summary>
    /// Auto-generated, do not modify.
    /// </summary>
    
    [FlatBufferTable(BuildSerializer = true)]
    [FlatBufferMetadata((FlatBufferMetadataKind)2, "fs_serializer", "0")]
    [global::System.Diagnostics.DebuggerTypeProxy("Acars.SimClient.Messages.DataReply")]
    public class DataReply : IFlatBufferSerializable<DataReply>, IFlatBufferSerializable
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DataReply"/> class.
        /// </summary>
        public DataReply()
        {
            // Datarefs starts null, so a new reply holds no list until one is assigned or
            // deserialized.
            Datarefs = null;
        }
    
        /// <summary>
        /// Called by deserializer after creating object.
        /// </summary>
        /// <param name="context"></param>
        protected DataReply(FlatBufferDeserializationContext context)
        {
        }
        
        /// <summary>
        /// Initializes this instance from another.
        /// </summary>
        /// <param name="source"></param>
        [SetsRequiredMembers]
        public DataReply(DataReply source)
        {
            // Clones the list of DataRef entries, so the copy and the source do not share a list
            // instance.
            Datarefs = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.Datarefs);
        }

        /// <summary>
        /// Called by the deserializer once all setters have been called. 
        /// </summary>
        /// <param name="context"></param>
        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context)
        {
        }

    
        /// <summary>
        /// Gets or sets Datarefs.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual IList<global::Acars.SimClient.Messages.DataRef> Datarefs { get; set; }
        
        /// <summary>
        /// Gets the serializer generated for DataReply.
        /// </summary>
        public static global::FlatSharp.ISerializer<global::Acars.SimClient.Messages.DataReply> Serializer {get; }
        
        /// <summary>
        /// Both interface views return the same static Serializer, so typed and untyped callers
        /// serialize identically.
        /// </summary>
        global::FlatSharp.ISerializer<global::Acars.SimClient.Messages.DataReply> IFlatBufferSerializable<DataReply>.Serializer => Serializer;
        ISerializer IFlatBufferSerializable.Serializer => (ISerializer)((IFlatBufferSerializable<DataReply>)this).Serializer;

        /// <summary>
        /// These static interface members have no initializer in this file, so they keep their
        /// default value unless set elsewhere.
        /// </summary>
        static FlatSharp.ISerializer<DataReply> IFlatBufferSerializable<DataReply>.LazySerializer { get; }
        static FlatSharp.ISerializer<DataReply> IFlatBufferSerializable<DataReply>.GreedySerializer { get; }
        static FlatSharp.ISerializer<DataReply> IFlatBufferSerializable<DataReply>.GreedyMutableSerializer { get; }
        static FlatSharp.ISerializer<DataReply> IFlatBufferSerializable<DataReply>.ProgressiveSerializer { get; }
    }
}
