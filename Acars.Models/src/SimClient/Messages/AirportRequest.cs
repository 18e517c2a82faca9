/*
 * Carries the single Id string of an airport request as a FlatBuffers table with no serializer of
 * its own. It travels inside RequestData as the airport case of an AcarsPluginRequest.
 */
using FlatSharp;
using FlatSharp.Attributes;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Models.SimClient.Messages
{
    [FlatBufferTable(BuildSerializer = false)]
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.AirportRequest")]
    public class AirportRequest
    {
#pragma warning disable CS0169
        static AirportRequest()
        {
        }
        public AirportRequest()
        {
            // Id stays null until the caller sets it.
            this.Id = null;
        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is read from a buffer; it leaves Id unassigned.
        /// </summary>
        protected AirportRequest(FlatBufferDeserializationContext context)
        {
        }

        [SetsRequiredMembers]
        public AirportRequest(AirportRequest source)
        {
            Id = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Id);
        }

        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }

        /// <summary>
        /// Gets or sets the 'Id' field.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual string Id { get; set; }
    }
}
