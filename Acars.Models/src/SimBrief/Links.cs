/*
 * Maps a JSON links object with a single "skyvector" URI, which is left out on output when null.
 */
using System;
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class Links
{
    [JsonPropertyName("skyvector")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Uri Skyvector { get; set; }
}
