/*
 * Holds Sentry settings from snake_case JSON keys; Default is enabled with an empty Dsn and sample
 * rate 1, while a new instance is disabled with rate 0.
 */
using System.Text.Json.Serialization;

namespace Acars.Configuration.Replane;

public sealed class SentryConfig
{
    public static SentryConfig Default { get; } = new()
    {
        Enabled = true,
        Dsn = "",
        TraceSampleRate = 1
    };

    [JsonPropertyName("enabled")]
    public bool Enabled { get; set; }

    [JsonPropertyName("dsn")]
    public string Dsn { get; set; } = "";

    [JsonPropertyName("trace_sample_rate")]
    public double TraceSampleRate { get; set; }
}
