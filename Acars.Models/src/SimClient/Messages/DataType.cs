/*
 * FlatBuffers enum, serialized as a signed byte, tagging a value's primitive type.
 */
using FlatSharp.Attributes;

namespace Acars.Models.SimClient.Messages;

[FlatBufferEnum(typeof(sbyte))]
public enum DataType : sbyte
{
    None = 0,
    Byte = 1,
    Int = 2,
    Float = 3,
    Double = 4,
    String = 5
}
