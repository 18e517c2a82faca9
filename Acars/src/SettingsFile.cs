/*
 * Defines the JSON shape of the user settings, with each key fixed by JsonPropertyName so renaming
 * a C# property does not change the stored file. FromSettings copies a Settings object into this
 * shape before it is serialised. ToSettings copies a deserialised instance back into a Settings
 * object. On the way out the release channel is turned into a plain string, and the theme is
 * handled by its own converter.
 */
using System.Text.Json.Serialization;
using Acars.Configuration;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient.Enums;

namespace Acars;

internal sealed class SettingsFile
{
    [JsonPropertyName("AlwaysOnTop")] public bool AlwaysOnTop { get; set; }
    [JsonPropertyName("AudioNotifications")] public bool AudioNotifications { get; set; }
    [JsonPropertyName("CheckSceneryUpdate")] public bool CheckSceneryUpdate { get; set; }
    /// <summary>
    /// Starts as an empty string, so a key missing from the JSON gives "" rather than null; the
    /// other string fields with the same initializer follow this rule.
    /// </summary>
    [JsonPropertyName("CurrentCulture")] public string CurrentCulture { get; set; } = "";
    /// <summary>
    /// Defaults to true, so a file written without this key still turns the status update on when
    /// it is read.
    /// </summary>
    [JsonPropertyName("DiscordStatusUpdate")] public bool DiscordStatusUpdate { get; set; } = true;
    [JsonPropertyName("Fs9Path")] public string Fs9Path { get; set; } = "";
    [JsonPropertyName("FsxPath")] public string FsxPath { get; set; } = "";
    [JsonPropertyName("Prepar3dPath")] public string Prepar3dPath { get; set; } = "";
    [JsonPropertyName("Profile")] public string Profile { get; set; } = "";
    [JsonPropertyName("SimBriefUsername")] public string SimBriefUsername { get; set; } = "";
    [JsonPropertyName("UpdateCheckBeta")] public bool UpdateCheckBeta { get; set; }
    [JsonPropertyName("UpdateRingKey")] public string UpdateRingKey { get; set; } = "";
    /// <summary>
    /// Read and written through UserThemeJsonConverter instead of the default enum handling.
    /// </summary>
    [JsonPropertyName("UserTheme")] [JsonConverter(typeof(UserThemeJsonConverter))] public UserTheme UserTheme { get; set; }
    [JsonPropertyName("XPlaneConnectionAddress")] public string XPlaneConnectionAddress { get; set; } = "";
    [JsonPropertyName("XPlanePath")] public string XPlanePath { get; set; } = "";
    [JsonPropertyName("AudioDevice")] public string AudioDevice { get; set; } = "";
    [JsonPropertyName("LastSynced")] public Dictionary<SimType, DateTimeOffset> LastSynced { get; set; } = new();
    /// <summary>
    /// Has no initializer, so it stays null when the key is absent from the JSON.
    /// </summary>
    [JsonPropertyName("ReleaseChannel")] public string ReleaseChannel { get; set; }


    public static SettingsFile FromSettings(Settings settings)
    {
        // Only two strings ever reach the file for the release channel: Beta is written as "Beta",
        // and every other channel value is written as "Stable".
        return new SettingsFile
        {
            AlwaysOnTop = settings.AlwaysOnTop,
            AudioNotifications = settings.AudioNotifications,
            CheckSceneryUpdate = settings.CheckSceneryUpdate,
            CurrentCulture = settings.CurrentCulture,
            DiscordStatusUpdate = settings.DiscordStatusUpdate,
            Fs9Path = settings.Fs9Path,
            FsxPath = settings.FsxPath,
            Prepar3dPath = settings.Prepar3dPath,
            Profile = settings.Profile,
            SimBriefUsername = settings.SimBriefUsername,
            UpdateCheckBeta = settings.UpdateCheckBeta,
            UpdateRingKey = settings.UpdateRingKey,
            UserTheme = settings.UserTheme,
            XPlaneConnectionAddress = settings.XPlaneConnectionAddress,
            XPlanePath = settings.XPlanePath,
            AudioDevice = settings.AudioDevice,
            LastSynced = settings.LastSynced,
            ReleaseChannel = settings.ReleaseChannel is Acars.Configuration.Release.ReleaseChannel.Beta ? "Beta" : "Stable"
        };
    }

    public Settings ToSettings()
    {
        // Builds a new Settings from the deserialised values, copying the same fields one by one
        // as FromSettings does.
        return new Settings
        {
            AlwaysOnTop = AlwaysOnTop,
            AudioNotifications = AudioNotifications,
            CheckSceneryUpdate = CheckSceneryUpdate,
            CurrentCulture = CurrentCulture,
            DiscordStatusUpdate = DiscordStatusUpdate,
            Fs9Path = Fs9Path,
            FsxPath = FsxPath,
            Prepar3dPath = Prepar3dPath,
            Profile = Profile,
            SimBriefUsername = SimBriefUsername,
            UpdateCheckBeta = UpdateCheckBeta,
            UpdateRingKey = UpdateRingKey,
            UserTheme = UserTheme,
            XPlaneConnectionAddress = XPlaneConnectionAddress,
            XPlanePath = XPlanePath,
            AudioDevice = AudioDevice,
            LastSynced = LastSynced
        };
    }
}
