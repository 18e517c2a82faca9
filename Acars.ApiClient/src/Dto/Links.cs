using System.Text.Json.Serialization;

namespace Acars.ApiClient.Dto;

/// <summary>
/// The "links" block of a paged list response.
/// </summary>
public record Links
{
    [JsonPropertyName("first")]
    public string? First { get; set; }

    [JsonPropertyName("last")]
    public string? Last { get; set; }

    [JsonPropertyName("prev")]
    public string? Prev { get; set; }

    [JsonPropertyName("next")]
    public string? Next { get; set; }
}
