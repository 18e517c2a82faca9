using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

/// <summary>
/// Represents a simple key-value pair used for serialization via FlatBuffers.
/// </summary>
[FlatBufferTable]
public partial class Kvp
{
    /// <summary>
    /// Gets or sets the key portion of the key-value pair.
    /// </summary>
    [FlatBufferItem(0)]
    public virtual string Key { get; set; } = null!;

    /// <summary>
    /// Gets or sets the value portion of the key-value pair.
    /// </summary>
    [FlatBufferItem(1)]
    public virtual string Value { get; set; } = null!;
}
