/*
 * Chooses the unit system. The converter and EnumMember values write it to JSON as the text
 * Imperial or Metric, not 1 or 2.
 */
namespace Acars.Models.Enums;

using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

[JsonConverter(typeof(JsonStringEnumMemberConverter))]
public enum DisplayUnit
{
    [EnumMember(Value="Imperial"), Description("Imperial")]
    Imperial = 1,
    [EnumMember(Value="Metric"), Description("Metric")]
    Metric = 2
}
