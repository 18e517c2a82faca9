/*
 * FlatBuffers table for one named data reference with a DataType tag and a size; its value may sit
 * in ValNumber, the nullable ValNumberArray or the nullable ValString, so readers must handle
 * unset nulls.
 */
using Acars.Models.SimClient.Enums;
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class DataRef
{
    [FlatBufferItem(0)]
    public virtual string Name { get; set; } = null!;

    [FlatBufferItem(1)]
    public virtual DataType Type { get; set; } = DataType.Unknown;

    [FlatBufferItem(2)]
    public virtual uint Size { get; set; } = 0;

    [FlatBufferItem(3)]
    public virtual double ValNumber { get; set; } = 0;

    [FlatBufferItem(4)]
    public virtual IList<double>? ValNumberArray { get; set; } = null;

    [FlatBufferItem(5)]
    public virtual string? ValString { get; set; } = null;
}
