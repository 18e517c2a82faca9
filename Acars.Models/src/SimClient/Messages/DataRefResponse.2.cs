/*
 * FlatBuffers table wrapping a list of DataRef entries returned together.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class DataRefResponse
{
    [FlatBufferItem(0)]
    public virtual IList<DataRef> Datarefs { get; set; }
}
