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
    
    [FlatBufferTable]
    [global::System.Diagnostics.DebuggerTypeProxy("Acars.SimClient.Messages.DataRequest")]
    public class DataRequest
    {
        static DataRequest()
        {
        }
    
        /// <summary>
        /// Creates a new instance of the <see cref="DataRequest"/> class.
        /// </summary>
        public DataRequest()
        {
            // Group and Datarefs both start null; a request needs a list assigned before any
            // entries can be added.
            Group = null;
            
            Datarefs = null;
        }
    
        /// <summary>
        /// Called by deserializer after creating object.
        /// </summary>
        /// <param name="context"></param>
        protected DataRequest(FlatBufferDeserializationContext context)
        {
        }
        
        /// <summary>
        /// Initializes this instance from another.
        /// </summary>
        /// <param name="source"></param>
        [SetsRequiredMembers]
        public DataRequest(DataRequest source)
        {
            // The copy gets its own Datarefs list, so changes to the clone's list leave the
            // original request as it was.
            Group = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.Group);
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
        /// Gets or sets Group.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual string Group { get; set; }
        
        /// <summary>
        /// Gets or sets Datarefs.
        /// </summary>
        [FlatBufferItem(1)]
        public virtual IList<global::Acars.SimClient.Messages.DataRef> Datarefs { get; set; }
    }
}
