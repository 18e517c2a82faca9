/*
 * FlatBuffers table for one helipad: float position, double heading, length and width, and integer
 * Surface and Shoulder values. Designator defaults to null and the numeric members default to
 * zero.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class Helipad
{
    [FlatBufferItem(0)]
    public virtual string Designator { get; set; } = null!;

    [FlatBufferItem(1)]
    public virtual float Latitude { get; set; } = 0;

    [FlatBufferItem(2)]
    public virtual float Longitude { get; set; } = 0;

    [FlatBufferItem(3)]
    public virtual double Heading { get; set; } = 0;

    [FlatBufferItem(4)]
    public virtual double Length { get; set; } = 0;

    [FlatBufferItem(5)]
    public virtual double Width { get; set; } = 0;

    [FlatBufferItem(6)]
    public virtual int Surface { get; set; } = 0;

    [FlatBufferItem(7)]
    public virtual int Shoulder { get; set; } = 0;
}
