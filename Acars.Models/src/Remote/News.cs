/*
 * A news post from the server that keeps its timestamp as raw text and formats it for display only
 * when read.
 */
using System;
using System.Globalization;
using System.Text.Json.Serialization;
using BRILEVIO.Utilities;

namespace Acars.Models.Remote;

public class News : Model
{
    [JsonPropertyName("id")] public int RemoteId { get; set; }

    /// <summary>
    /// An empty CreatedAt gives "". Otherwise the text is parsed with the invariant culture on
    /// every read, so a malformed timestamp throws at display time rather than during
    /// deserialization.
    /// </summary>
    [JsonIgnore]
    public string CreatedAtString =>
        string.IsNullOrEmpty(CreatedAt) ? "" : DateTimeUtils.GetPrettyDate(DateTimeOffset.Parse(CreatedAt, CultureInfo.InvariantCulture));

    [JsonPropertyName("subject")] public string Subject { get; set; } = "";

    [JsonPropertyName("body")] public string Body { get; set; } = "";

    [JsonPropertyName("created_at")] public string CreatedAt { get; set; } = "";
}
