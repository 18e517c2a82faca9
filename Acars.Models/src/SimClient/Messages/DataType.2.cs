/*
 * Payload data types for sim client messages, sbyte-backed for FlatSharp FlatBuffer serialization;
 * Unknown is 0.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Acars.Models.SimClient.Messages;

[FlatSharp.Attributes.FlatBufferEnum(typeof(sbyte))]
public enum DataType : sbyte {
    Unknown = 0,
    String = 1,
    Double = 2,
    Float = 3,
    FloatArray = 4,
    Int = 5,
    IntArray = 6,
    Byte_Array = 7
}
