/*
 * Exposes the running build's semantic version and release channel, each computed once by static
 * initializers. The version comes from the assembly's informational version attribute. The channel
 * comes from an sq.version XML file beside the executable.
 */
using System.Reflection;
using Acars.Configuration;
using Acars.Configuration.Release;
using Nuke.Common.IO;
using NuGet.Versioning;
using Serilog;

namespace Acars;

public class AppVersions
{
    public static string ReleaseType { get; set; } = "stable";

    public static SemanticVersion? Version { get; } = GetVersion();

    public static ReleaseChannel Channel { get; } = GetChannel();

    private static SemanticVersion GetVersion()
    {
        var assembly = Assembly.GetExecutingAssembly();
        var infoVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
        if (infoVersion is null)
        {
            Log.Fatal("Could not get version information!?");
            // A missing attribute ends the process with exit code -1 before parsing.
            Environment.Exit(-1);
        }

        return SemanticVersion.Parse(infoVersion.InformationalVersion);
    }

    private static ReleaseChannel GetChannel()
    {
        var baseDirectory = AppContext.BaseDirectory;
        // Without sq.version the channel is Debug and ReleaseType keeps "stable".
        if (!((AbsolutePath)baseDirectory / "sq.version").FileExists()) return ReleaseChannel.Debug;

        var document = new System.Xml.XmlDocument();
        document.Load($"{baseDirectory}/sq.version");
        var releaseType = document["package"]?["metadata"]?["channel"]?.InnerText;
        var releaseChannel = ReleaseChannelExtensions.TryParse(releaseType, out var parsed, true, true) ? parsed : ReleaseChannel.NotSet;
        releaseType = releaseChannel.ToStringFast();
        // The text after the last hyphen of the channel name becomes ReleaseType. With no hyphen,
        // LastIndexOf gives -1, so the whole name is used.
        ReleaseType = releaseType.Substring(releaseType.LastIndexOf('-') + 1);

        return releaseChannel;
    }
}
