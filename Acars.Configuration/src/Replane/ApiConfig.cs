/*
 * Holds the API base URL, read from JSON key "url", with a preset Default.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class ApiConfig
{
    public static ApiConfig Default { get; } = new()
    {
        Url = "https://api.example"
    };

    [JsonPropertyName("url")]
    public string Url { get; set; } = "";
}
