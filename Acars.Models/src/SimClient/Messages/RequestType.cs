/*
 * Request kinds in sim client FlatBuffer messages, sbyte-backed through FlatSharp; Unknown is 0
 * and the default.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Acars.Models.SimClient.Messages;

[FlatSharp.Attributes.FlatBufferEnum(typeof(sbyte))]
public enum RequestType : sbyte {
    Unknown = 0,
    Version = 1,
    Register = 2,
    Datarefs = 3,
    Pause = 4,
    Closest_Airport = 5,
    Airport_Data = 6
}
