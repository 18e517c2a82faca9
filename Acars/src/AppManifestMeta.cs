/*
 * Static metadata, read once in the static constructor: the version comes from the executing
 * assembly's informational version attribute, and the release channel from an "sq.version" XML
 * file in the app's base directory. Reading the channel also overwrites ReleaseType, so the
 * "stable" default survives only when that file is absent and the Debug channel is returned.
 */
using System.Reflection;
using System.Xml;
using Acars.Configuration.Release;
using Nuke.Common.IO;
using NuGet.Versioning;
using Serilog;

namespace Acars;

public class AppManifestMeta
{
    public static string ReleaseType { get; set; } = "stable";
    static AppManifestMeta()
    {
        Version = GetVersion();
        Channel = GetChannel();
    }

    public static ReleaseChannel Channel { get; }
    public static SemanticVersion Version { get; }

    private static SemanticVersion GetVersion()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        AssemblyInformationalVersionAttribute? info = assembly
            .GetCustomAttribute<AssemblyInformationalVersionAttribute>();
        if (info is null)
        {
            Log.Fatal("Could not get version information!?");
            // The process ends here, so the parse below never sees a null attribute.
            Environment.Exit(-1);
        }

        return SemanticVersion.Parse(info.InformationalVersion);
    }

    private static ReleaseChannel GetChannel()
    {
        AbsolutePath manifestLoc = AppContext.BaseDirectory;
        if (!(manifestLoc / "sq.version").FileExists())
        {
            Log.Debug("DEBUG AND CONFIG CHANNEL");
            return ReleaseChannel.Debug;
        }

        XmlDocument doc = new();
        doc.Load($"{manifestLoc}/sq.version");
        // The null-conditional chain gives null when any of the package, metadata or channel
        // elements is missing.
        ReleaseChannel channel = !ReleaseChannelExtensions.TryParse(
            doc["package"]?["metadata"]?["channel"]?.InnerText,
            out ReleaseChannel c,
            true,
            true
        )
            ? ReleaseChannel.Unknown
            : c;

        string channelName = channel.ToStringFast();
        // Keeps the text after the last dash, e.g. a name "x-beta" gives "beta"; with no dash
        // LastIndexOf is -1, so the whole name is kept.
        ReleaseType = channelName[(channelName.LastIndexOf('-') + 1)..];

        return channel;
    }
}
