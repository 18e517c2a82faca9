/*
 * Holds Discord integration settings from snake_case JSON keys; Default is enabled, while a new
 * instance starts disabled.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class DiscordConfig
{
    public static DiscordConfig Default { get; } = new()
    {
        Enabled = true,
        ApplicationId = "YOUR_DISCORD_APPLICATION_ID"
    };

    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("application_id")]
    public string ApplicationId { get; set; } = "";
}
