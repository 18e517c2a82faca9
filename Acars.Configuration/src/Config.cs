/*
 * Builds configuration from the given JSON files, where files added later override matching keys
 * from earlier ones. It then binds the section named after the App Config type into a new
 * instance. Any load failure is logged and yields null, so callers must check for it.
 */
using Acars.Configuration.App;
using Microsoft.Extensions.Configuration;
using Nuke.Common.IO;
using Serilog;

namespace Acars.Configuration;

public class Config
{
    public static Acars.Configuration.App.Config Configure(AbsolutePath rootPath, IEnumerable<AbsolutePath> configFiles)
    {
        // Relative config file paths resolve against rootPath.
        IConfigurationBuilder builder = new ConfigurationBuilder().SetBasePath(rootPath);
        foreach (var configFile in configFiles)
        {
            builder.AddJsonFile(configFile);
        }

        IConfigurationRoot configurationRoot;
        try
        {
            // Missing or malformed files surface here, not in AddJsonFile.
            configurationRoot = builder.Build();
        }
        catch (IOException e)
        {
            Log.Error("Error loading config: {error}", e.Message);
            return null!;
        }
        catch (UnauthorizedAccessException e)
        {
            Log.Error("Error loading config: {error}", e.Message);
            return null!;
        }
        catch (Exception e)
        {
            Log.Error("Error loading config: {error}", e.Message);
            return null!;
        }

        var config = new Acars.Configuration.App.Config();
        // Only the section keyed "Config" is bound; properties absent from it keep their defaults.
        configurationRoot.Bind(nameof(Acars.Configuration.App.Config), config);
        return config;
    }
}
