/*
 * Holds the global application flags and their nested database settings, and gathers every
 * settings section into one Config object. Each section starts as a new instance, so a freshly
 * built Config has no null section. The Reinforced.Typings attributes emit TypeScript interfaces
 * for both classes into types/config.d.ts.
 */
using Reinforced.Typings.Attributes;

namespace Acars.Configuration.App;

/// <summary>
/// Global application settings.
/// </summary>
[TsInterface] // <--- REQUIRED: This tells Reinforced to generate an interface for this class
[TsFile("types/config.d.ts")]
public sealed class AppConfig
{
    /// <summary>
    /// TsIgnore keeps OriginUrl out of the generated TypeScript interface.
    /// </summary>
    [TsIgnore]
    public string OriginUrl { get; set; } = "https://acars.cdn.example";
    public bool DownloadConfig { get; set; } = true;
    public bool DownloadAirlineConfig { get; set; } = true;

    public bool CheckForUpdates { get; set; } = true;

    public bool ConfirmExit { get; set; } = true;


    public DatabaseConfig Database { get; set; } = new();
}

[TsInterface]
[TsFile("types/config.d.ts")]
public sealed class Config
{
    public AppConfig App { get; set; } = new();
    public LogConfig Logger { get; set; } = new();
    public RealtimeConfig Realtime { get; set; } = new();
    public RulesConfig Rules { get; set; } = new();
    public SceneryScanConfig Scenery { get; set; } = new();
    public StatesConfig States { get; set; } = new();
    public SimConfig Sim { get; set; } = new();
}
