/*
 * Holds the update settings from JSON keys enabled and origin_url; Default is enabled with a fixed
 * origin, while a new instance is disabled.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class UpdatesConfig
{
    public static UpdatesConfig Default { get; } = new()
    {
        Enabled = true,
        OriginUrl = "https://acars.cdn.example"
    };

    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("origin_url")]
    public string OriginUrl { get; set; } = "";
}
