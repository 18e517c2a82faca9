using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

/// <summary>
/// Represents a geographic coordinate point with latitude and longitude.
/// </summary>
/// <remarks>
/// This class is marked as a FlatBuffer struct, meaning it is serialized inline within
/// its parent container in the FlatBuffers binary format rather than as a separate table.
/// </remarks>
[FlatBufferStruct]
public partial class LatLonPoint
{
    /// <summary>
    /// Gets or sets the latitude value of the point.
    /// </summary>
    [FlatBufferItem(0)]
    public virtual double Latitude { get; set; }

    /// <summary>
    /// Gets or sets the longitude value of the point.
    /// </summary>
    [FlatBufferItem(1)]
    public virtual double Longitude { get; set; }
}
