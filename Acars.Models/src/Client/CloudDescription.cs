/*
 * Cloud cover amounts, each serialized as its attribute string code, with generated fast enum
 * string helpers.
 */
using System.Runtime.Serialization;
using NetEscapades.EnumGenerators;

namespace Acars.Models.Client;

[EnumExtensions]
public enum CloudDescription
{
    [EnumMember(Value = "")]  Clear,
    [EnumMember(Value = "FEW")] Few,
    [EnumMember(Value = "SCT")] Scattered,
    [EnumMember(Value = "BKN")] Broken,
    [EnumMember(Value = "OVC")] Overcast
}
