/*
 * FlatBuffers table describing one gate: position as float latitude and longitude, a double
 * heading, and six strings. The item indexes fix the binary layout, so renumbering them breaks
 * compatibility with data already serialized; the strings default to null.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class Gate
{
    [FlatBufferItem(0)]
    public virtual float Latitude { get; set; } = 0f;

    [FlatBufferItem(1)]
    public virtual float Longitude { get; set; } = 0f;

    [FlatBufferItem(2)]
    public virtual double Heading { get; set; } = 0f;

    [FlatBufferItem(3)]
    public virtual string Name { get; set; } = null!;

    [FlatBufferItem(4)]
    public virtual string Type { get; set; } = null!;

    [FlatBufferItem(5)]
    public virtual string Jets { get; set; } = null!;

    [FlatBufferItem(6)]
    public virtual string IcaoWidthCode { get; set; } = null!;

    [FlatBufferItem(7)]
    public virtual string OperationType { get; set; } = null!;

    [FlatBufferItem(8)]
    public virtual string AirlineCode { get; set; } = null!;
}
