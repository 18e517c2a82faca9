/*
 * Maps JSON image data: a directory URI and a "map" array of Pdf entries, each left out on output
 * when null.
 */
using System;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class Images
{
    [JsonPropertyName("directory")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Uri Directory { get; set; }
    [JsonPropertyName("map")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Pdf[] Map { get; set; }
}
