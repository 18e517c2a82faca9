/*
 * FlatBuffers table that carries an optional group name and a list of dataref names to request.
 */
using FlatSharp;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public class DatarefRequest
{
  [FlatBufferItem(0)] public virtual string? Group { get; set; }

  [FlatBufferItem(1)] public virtual IList<string> Datarefs { get; set; } = null!;
}
