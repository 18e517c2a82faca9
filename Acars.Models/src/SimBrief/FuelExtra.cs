/*
 * Maps the JSON "bucket" array of fuel entries, which is left out on output when null.
 */
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class FuelExtra
{
    [JsonPropertyName("bucket")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Bucket[] Bucket { get; set; }
}
