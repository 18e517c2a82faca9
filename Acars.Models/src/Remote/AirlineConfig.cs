/*
 * Holds the airline-wide settings the client reads from the server's JSON. Each property maps to a
 * snake_case key, and its initializer is the value used when that key is absent. The version
 * string is normalized and parsed in its setter, so the backing field _versionStr and
 * GarmevexVersion are always written together and agree. The nested field, rule and unit objects
 * start as empty instances, so code reading them needs no null check when the JSON leaves them
 * out.
 */
using System.Text.Json.Serialization;
using Acars.Models.Client;
using NuGet.Versioning;

namespace Acars.Models.Remote;

public class AirlineConfig : Model
{
    [JsonPropertyName("garmevex_version")]
    public string VersionStr
    {
        // Returns the normalized string as stored, not the parsed version's own formatting.
        get => _versionStr;
        set
        {
            // A "-+" marks an empty prerelease label just before build metadata, which semantic
            // version syntax rejects. For example, "1.2.3-+abc" becomes "1.2.3+abc" and then
            // parses cleanly; Replace rewrites every occurrence.
            if (value.Contains("-+"))
            {
                value = value.Replace("-+", "+");
            }

            _versionStr = value;
            // Parsing happens in the setter so GarmevexVersion always tracks the string; a malformed
            // version throws here and fails deserialization of the whole config.
            GarmevexVersion = SemanticVersion.Parse(_versionStr);
        }
    }

    /// <summary>
    /// Stays null until VersionStr is assigned, so a config without "garmevex_version" leaves this
    /// null despite the non-nullable type.
    /// </summary>
    public SemanticVersion GarmevexVersion { get; set; } = null!;

    [JsonPropertyName("app_name")] public string AppName { get; set; } = "";
    [JsonPropertyName("module_version")] public string ModuleVersion { get; set; } = "";
    [JsonPropertyName("acars_user_id")] public string GlobalUserId { get; set; } = "";
    /// <summary>
    /// Shown as the airline name when the server sends none.
    /// </summary>
    [JsonPropertyName("airline_name")] public string AirlineName { get; set; } = "vmsACARS";
    [JsonPropertyName("acars_airline_id")] public string GlobalAirlineId { get; set; } = "";
    [JsonPropertyName("license_key")] public string LicenseKey { get; set; } = "";

    [JsonPropertyName("custom_config_url")]
    public string CustomConfigUrl { get; set; } = "";

    [JsonPropertyName("splash_screen_banner")]
    public string SplashScreenBanner { get; set; } = "";

    [JsonPropertyName("splash_screen_logo")]
    public string SplashScreenLogo { get; set; } = "";

    [JsonPropertyName("dashboard_logo")] public string DashboardLogo { get; set; } = "";
    [JsonPropertyName("dashboard_logo_dark")] public string DashboardLogoDark { get; set; } = "";

    [JsonPropertyName("discord_application_id")]
    public string DiscordApplicationId { get; set; } = "";

    [JsonPropertyName("primary_theme_color")]
    public string PrimaryThemeColor { get; set; } = "#0078D7";

    [JsonPropertyName("use_real_time")] public bool UseRealTime { get; set; }
    [JsonPropertyName("bids_only")] public bool BidsOnly { get; set; }
    [JsonPropertyName("fares_required")] public bool RequireFaresEntry { get; set; }

    [JsonPropertyName("disable_free_flights")]
    public bool DisableFreeFlights { get; set; }

    [JsonPropertyName("free_flights_airline_aircraft_only")]
    public bool FreeFlightsAirlineAircraftOnly { get; set; }

    /// <summary>
    /// These interval defaults apply only when the key is missing; an explicit JSON value,
    /// including 0, replaces them unchanged.
    /// </summary>
    [JsonPropertyName("acars_update_timer")]
    public int AcarsUpdateTimer { get; set; } = 60;

    /// <summary>
    /// One reporting interval for each flight state named by the key: on the ground, below
    /// transition and above transition.
    /// </summary>
    [JsonPropertyName("position_report_ground")]
    public int PositionReportGround { get; set; } = 90;

    [JsonPropertyName("position_report_under_transition")]
    public int PositionReportUnderTransition { get; set; } = 60;

    [JsonPropertyName("position_report_above_transition")]
    public int PositionReportAboveTransition { get; set; } = 120;

    [JsonPropertyName("flight_resume_last_point_distance")]
    public int ResumeFlightLastPointDistance { get; set; } = 15;

    [JsonPropertyName("disable_tod_pause")]
    public bool DisableTodPause { get; set; }

    [JsonPropertyName("check_engine_for_arrived")]
    public bool CheckEngineStopForArrived { get; set; }

    /// <summary>
    /// Starts as an empty collection, so only an explicit JSON null for "fields" would leave it
    /// null.
    /// </summary>
    [JsonPropertyName("fields")] public PirepFieldCollection Fields { get; set; } = new();

    [JsonPropertyName("rules")] public RuleCollection Rules { get; set; } = new();

    [JsonPropertyName("units")] public UnitsDto UnitsDto { get; set; } = new();

    /// <summary>
    /// Starts as "", so VersionStr reads "" before any assignment while GarmevexVersion is still
    /// null.
    /// </summary>
    private string _versionStr = "";
}
