namespace Acars.Configuration.App;

/// <summary>
/// Database configuration settings.
/// </summary>
public sealed class DatabaseConfig
{
    /// <summary>
    /// Interval between database saves, default 10.
    /// </summary>
    public int SaveToDatabaseInterval { get; set; } = 10;
}
