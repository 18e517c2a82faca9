using System;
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
    [global::System.Diagnostics.DebuggerTypeProxy("Acars.SimClient.Messages.DataRef")]
    public class DataRef
    {
        static DataRef()
        {
        }
    
        /// <summary>
        /// Creates a new instance of the <see cref="DataRef"/> class.
        /// </summary>
        public DataRef()
        {
            // Name starts null; the remaining fields start at their type defaults, so a new
            // DataRef has Type NONE and Size 0.
            Name = null;
            
            Type = default;
            
            Size = default;
            
            ValFloat = default;
            
            // ValFloatArray and ValIntArray start null, not empty, so readers must check for null
            // before enumerating.
            ValFloatArray = default;
            
            ValInt = default;
            
            ValIntArray = default;
            
            ValDouble = default;
            
            ValString = default;
        }
    
        /// <summary>
        /// Called by deserializer after creating object.
        /// </summary>
        /// <param name="context"></param>
        protected DataRef(FlatBufferDeserializationContext context)
        {
        }
        
        /// <summary>
        /// Initializes this instance from another.
        /// </summary>
        /// <param name="source"></param>
        [SetsRequiredMembers]
        public DataRef(DataRef source)
        {
            // The copy constructor clones every field, so the lists in the copy can be changed
            // without touching the source.
            Name = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.Name);
            Type = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.Type);
            Size = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.Size);
            ValFloat = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValFloat);
            ValFloatArray = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValFloatArray);
            ValInt = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValInt);
            ValIntArray = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValIntArray);
            ValDouble = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValDouble);
            ValString = global::FlatSharp.Compiler.Generated.CloneHelpers_26775d112ef8499a8adb95f2bda4a697.Clone(source.ValString);
        }

        /// <summary>
        /// Called by the deserializer once all setters have been called. 
        /// </summary>
        /// <param name="context"></param>
        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context)
        {
        }

    
        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual string Name { get; set; }
        
        /// <summary>
        /// Gets or sets Type.
        /// </summary>
        [FlatBufferItem(1)]
        public virtual Acars.SimClient.Messages.ValueType Type { get; set; }
        
        /// <summary>
        /// Gets or sets Size.
        /// </summary>
        [FlatBufferItem(2)]
        public virtual uint Size { get; set; }
        
        /// <summary>
        /// Gets or sets ValFloat.
        /// </summary>
        [FlatBufferItem(3)]
        public virtual float ValFloat { get; set; }
        
        /// <summary>
        /// Gets or sets ValFloatArray.
        /// </summary>
        [FlatBufferItem(4)]
        public virtual IList<float> ValFloatArray { get; set; }
        
        /// <summary>
        /// Gets or sets ValInt.
        /// </summary>
        [FlatBufferItem(5)]
        public virtual int ValInt { get; set; }
        
        /// <summary>
        /// Gets or sets ValIntArray.
        /// </summary>
        [FlatBufferItem(6)]
        public virtual IList<int> ValIntArray { get; set; }
        
        /// <summary>
        /// Gets or sets ValDouble.
        /// </summary>
        [FlatBufferItem(7)]
        public virtual double ValDouble { get; set; }
        
        /// <summary>
        /// Gets or sets ValString.
        /// </summary>
        [FlatBufferItem(8)]
        public virtual string ValString { get; set; }
    }
}
