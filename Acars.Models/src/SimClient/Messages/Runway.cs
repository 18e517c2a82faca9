/*
 * FlatBuffers table for one runway, using double precision for every numeric field, including
 * position, unlike Gate and Helipad, which store latitude and longitude as float. Surface is an
 * integer, Name defaults to null, and the numeric members default to zero.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferTable]
public partial class Runway
{
    [FlatBufferItem(0)]
    public virtual double Width { get; set; } = 0d;

    [FlatBufferItem(1)]
    public virtual int Surface { get; set; } = 0;

    [FlatBufferItem(2)]
    public virtual string Name { get; set; } = null!;

    [FlatBufferItem(3)]
    public virtual double Latitude { get; set; } = 0d;

    [FlatBufferItem(4)]
    public virtual double Longitude { get; set; } = 0d;

    [FlatBufferItem(5)]
    public virtual double Length { get; set; } = 0d;

    [FlatBufferItem(6)]
    public virtual double Heading { get; set; } = 0d;

    [FlatBufferItem(7)]
    public virtual double Threshold { get; set; } = 0d;

    [FlatBufferItem(8)]
    public virtual double Overrun { get; set; } = 0d;
}
