/*
 * Deletes leftover files: a fixed list of archives and YAML configs under the root directory, then
 * the .xml files in the config directory.
 */
using Acars.Configuration;
using Serilog;

namespace Acars;

public class Migrate
{
    public static void Run()
    {
        DeleteFiles();
    }

    protected static void DeleteFiles()
    {
        var filesToDelete = new[]
        {
            "publish.zip", "config.yaml", "config.local.yaml", "config/config.yaml", "config/config.local.yaml", "config/config.remote.yaml"
        };
        foreach (var file in filesToDelete)
        {
            var fullPath = Files.RootDirectory / file;
            // Missing entries are skipped, so repeated runs delete only what still exists.
            if (!File.Exists(fullPath)) continue;

            Log.Information("Migration: Deleting " + file);
            File.Delete(fullPath);
        }

        var configDirFiles = Files.GetFilesInDirectory(Files.ConfigDirectory);
        foreach (var file in configDirFiles)
        {
            // The extension check is an exact, case-sensitive match on ".xml".
            if (file.Extension == ".xml") File.Delete(file.FullName);
        }
    }
}
