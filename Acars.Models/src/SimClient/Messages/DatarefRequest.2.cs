/*
 * FlatBuffers table naming a group and listing data reference names; both members default to null.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class DatarefRequest
{
    [FlatBufferItem(0)]
    public virtual string Group { get; set; } = null!;

    [FlatBufferItem(1)]
    public virtual IList<string> Datarefs { get; set; } = null!;
}
