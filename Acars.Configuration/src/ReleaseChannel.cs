using System.ComponentModel;

namespace Acars.Configuration;

/// <summary>
/// Represents the release channel used for application updates and downloads.
/// </summary>
/// <remarks>Each value corresponds to a specific channel for distributing application updates, such as stable,
/// beta, alpha, or test releases. The channel determines which version of the application users receive during update
/// checks or manual downloads. Use the appropriate channel to balance stability and access to new features.</remarks>
public enum ReleaseChannel
{
    /// <summary>
    /// The Description text holds the channel identifier; renaming a member leaves it unchanged,
    /// and editing the text changes the channel requested.
    /// </summary>
    [Description("win-x64-stable")]
    Stable,
    [Description("win-x64-beta")]
    Beta,
    [Description("win-x64-alpha")]
    Alpha,
    [Description("win-x64-test")]
    Test
}
