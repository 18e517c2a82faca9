/*
 * Describes one airport as a nested FlatBuffers table holding elevation, identifier, name and
 * position, plus lists of gates, runways, helipads and key-value metadata. It has no serializer of
 * its own and is written and read as part of an enclosing table, such as the Airports list of
 * AirportsResponse. Elevation is a double, but latitude and longitude are single-precision floats,
 * which hold only about seven significant digits.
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
using Airport_metadata = Acars.Models.SimClient.Messages.Kvp;
using Airport_gates = System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Gate>;
using Airport_runways = System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Runway>;
using Airport_helipads = System.Collections.Generic.IList<Acars.Models.SimClient.Messages.Helipad>;

namespace Acars.Models.SimClient.Messages
{
    /// <summary>
    /// BuildSerializer is false, so this type exposes no static serializer and cannot be parsed on
    /// its own.
    /// </summary>
    [FlatBufferTable(BuildSerializer = false)]
    [DebuggerTypeProxy("Acars.Models.SimClient.Messages.Airport")]
    public class Airport
    {
#pragma warning disable CS0169
        static Airport()
        {
        }
        /// <summary>
        /// Numeric fields start at zero and every string and list starts null, so a caller must
        /// assign Gates, Runways, Helipads and Metadata before adding entries to them.
        /// </summary>
        public Airport()
        {
            this.Elevation = 0d;
            this.Identifier = null;
            this.Name = null;
            this.Latitude = 0f;
            this.Longitude = 0f;
            this.Gates = null;
            this.Runways = null;
            this.Helipads = null;
            this.Metadata = null;
        }
#pragma warning restore CS0169
        /// <summary>
        /// Used when an instance is materialized from a buffer; it assigns nothing, so the defaults
        /// of the public constructor are skipped on that path.
        /// </summary>
        protected Airport(FlatBufferDeserializationContext context)
        {
        }

        /// <summary>
        /// Each of the nine fields, including the four lists, goes through the shared clone helper;
        /// a null source throws NullReferenceException at the first member access.
        /// </summary>
        [SetsRequiredMembers]
        public Airport(Airport source)
        {
            Elevation = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Elevation);
            Identifier = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Identifier);
            Name = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Name);
            Latitude = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Latitude);
            Longitude = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Longitude);
            Gates = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Gates);
            Runways = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Runways);
            Helipads = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Helipads);
            Metadata = global::FlatSharp.Compiler.Generated.CloneHelpers_a5bf920bc22e48debaa34428c1b5c6ce.Clone(source.Metadata);
        }

        /// <summary>
        /// Empty, so nothing runs after an airport has been read from a buffer.
        /// </summary>
        protected void OnFlatSharpDeserialized(FlatBufferDeserializationContext context) { }

        /// <summary>
        /// Gets or sets the 'Elevation' field.
        /// </summary>
        [FlatBufferItem(0)]
        public virtual double Elevation { get; set; }

        /// <summary>
        /// Gets or sets the 'Identifier' field.
        /// </summary>
        [FlatBufferItem(1)]
        public virtual string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the 'Name' field.
        /// </summary>
        [FlatBufferItem(2)]
        public virtual string Name { get; set; }

        /// <summary>
        /// Gets or sets the 'Latitude' field.
        /// </summary>
        [FlatBufferItem(3)]
        public virtual float Latitude { get; set; }

        /// <summary>
        /// Gets or sets the 'Longitude' field.
        /// </summary>
        [FlatBufferItem(4)]
        public virtual float Longitude { get; set; }

        /// <summary>
        /// Gets or sets the 'Gates' field.
        /// </summary>
        [FlatBufferItem(5)]
        public virtual IList<Gate> Gates { get; set; }

        /// <summary>
        /// Gets or sets the 'Runways' field.
        /// </summary>
        [FlatBufferItem(6)]
        public virtual IList<Runway> Runways { get; set; }

        /// <summary>
        /// Gets or sets the 'Helipads' field.
        /// </summary>
        [FlatBufferItem(7)]
        public virtual IList<Helipad> Helipads { get; set; }

        /// <summary>
        /// Gets or sets the 'Metadata' field.
        /// </summary>
        [FlatBufferItem(8)]
        public virtual IList<Kvp> Metadata { get; set; }
    }
}
