using System.ComponentModel;

namespace Acars.Configuration.Release
{
    /// <summary>
    /// Numeric values are stable identifiers and integer text parses straight to them, so
    /// renumbering changes what such input means.
    /// </summary>
    public enum ReleaseChannel
    {
        [Description("win-x64-stable")]
        Stable = 0,
        [Description("win-x64-beta")]
        Beta = 1,
        [Description("win-x64-alpha")]
        Alpha = 2,
        [Description("win-x64-test")]
        Test = 3,
        // Channels the app sets itself (no update feed of their own): 006 AppVersions / AppManifestMeta.
        Debug = 4,
        NotSet = 5,
        Unknown = 6,
        Development = 7,
        Pirep = 8
    }
}
