/*
 * Holds the script download settings; Default is enabled with a stable zip URL, while a new
 * instance is disabled.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class ScriptsConfig
{
    public static ScriptsConfig Default { get; } = new()
    {
        Enabled = true,
        Scripts = "https://acars.cdn.example/scripts/stable.zip"
    };

    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("scripts")]
    public string Scripts { get; set; } = "";
}
