namespace Acars.Configuration.App;

/// <summary>
/// Logging settings.
/// </summary>
public sealed class LogConfig
{
    /// <summary>
    /// Default of .75 is fractional, unlike SentryConfig.Default's 1.
    /// </summary>
    public double TraceSampleRate { get; set; } = .75;
}
