/*
 * FlatBuffers table returning a single version string, null until set.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class VersionResponse
{
    [FlatBufferItem(0)]
    public virtual string Version { get; set; } = null!;
}
