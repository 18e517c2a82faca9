using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

/// <summary>
/// Represents a response containing a collection of closest airport codes.
/// </summary>
/// <remarks>
/// This class supports FlatBuffers serialization.
/// </remarks>
[FlatBufferTable]
public partial class ClosestAirportsResponse
{
    /// <summary>
    /// Gets or sets the collection of airport identifiers.
    /// </summary>
    [FlatBufferItem(0)]
    public virtual IList<string> Airports { get; set; }
}
