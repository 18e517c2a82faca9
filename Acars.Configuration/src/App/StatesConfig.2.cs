namespace Acars.Configuration.App;

/// <summary>
/// Kernel and simulation runtime settings.
/// </summary>
public sealed class StatesConfig
{
    /// <summary>
    /// Default minimum pause time is 5; distances below default to 2 and 10.
    /// </summary>
    public int MinimumPauseTime { get; set; } = 5;
    public double AirportEnrouteDistance { get; set; } = 2;
    public double TOCDistance { get; set; } = 10;
    public double TODDistance { get; set; } = 10;
}
