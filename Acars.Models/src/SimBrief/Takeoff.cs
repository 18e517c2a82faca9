/*
 * Maps the takeoff section of a SimBrief plan to its conditions and an array of runways, and
 * leaves each one out of the written JSON when it is null.
 */
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class Takeoff
{
    [System.Text.Json.Serialization.JsonPropertyName("conditions")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Conditions Conditions { get; set; }

    [System.Text.Json.Serialization.JsonPropertyName("runway")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public TakeoffRunway[] Runway { get; set; }
}
