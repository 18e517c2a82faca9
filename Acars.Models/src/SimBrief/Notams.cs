/*
 * Maps a NOTAM block holding an array of records and their count.
 */
using System.Text.Json.Serialization;

namespace Acars.Models.SimBrief;

public class Notams
{
    [JsonPropertyName("notamdrec")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public Notamdrec[] Notamdrec { get; set; }

    /// <summary>
    /// The nullable count goes through ParseStringConverter instead of default number handling.
    /// </summary>
    [JsonPropertyName("rec-count")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    [JsonConverter(typeof(ParseStringConverter))]
    public long? RecCount { get; set; }
}
