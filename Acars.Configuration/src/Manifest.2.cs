/*
 * Merges package manifest JSON files into one PackageJson, which is also kept in the static
 * Instance. Configure reads and deserializes each file in turn. It logs and skips any file that
 * cannot be read or parsed. The aircraft, rules, scripts and sounds sections each have a Path.
 * When that Path is non-empty, it is resolved against the manifest's own directory and, if that
 * directory exists, added to the merged section.
 */
using System.Text.Json;
using Acars.Configuration.Release;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities.Json;

namespace Acars.Configuration;

public class Manifest
{
    /// <summary>
    /// Configure stores its merged result here as well as returning it.
    /// </summary>
    public static PackageJson? Instance { get; set; }

    /// <summary>
    /// With no files, or none that parse, the result is a fresh PackageJson named "default" with no
    /// paths added.
    /// </summary>
    public static PackageJson? Configure(IEnumerable<AbsolutePath> manifestFiles)
    {
        var package = new PackageJson();

        foreach (var file in manifestFiles)
        {
            string bindText;
            try
            {
                bindText = File.ReadAllText(file);
            }
            catch (Exception e)
            {
                Log.Error(e, "Error reading manifest file: {path}", file);
                continue;
            }

            PackageJson manifest;
            try
            {
                // A successful parse replaces package.Name right away, even if later sections of
                // this file fail. So with files A then B, the merged Name is B's.
                manifest = JsonSerializer.Deserialize<PackageJson>(bindText, NsJson.DefaultReaderOptions)!;
            }
            catch (Exception e)
            {
                Log.Error(e, "Error reading manifest file {File}", file);
                continue;
            }

            package.Name = manifest.Name;

            if (manifest.Config.Aircraft is { Path: not (null or "") })
            {
                Log.Debug("F: {file}; Adding config map path: {Path}", file, manifest.Config.Aircraft.Path);
                // Path is relative to the manifest's directory: a manifest in /pkg with Path
                // "aircraft" resolves to /pkg/aircraft.
                var fullPath = file.Parent / manifest.Config.Aircraft.Path;
                if (!fullPath.DirectoryExists())
                {
                    Log.Error("Could not find path {path}", fullPath);
                    // continue leaves this whole file, so a missing aircraft directory also drops
                    // this manifest's rules, scripts and sounds paths.
                    continue;
                }

                package.Config.Aircraft ??= new ManifestProperty();
                package.Config.Aircraft.AddPath($"{fullPath}");
            }

            if (manifest.Config.Rules is { Path: not (null or "") })
            {
                Log.Debug("F: {file}; Adding rules path: {Path}", file, manifest.Config.Rules.Path);
                var fullPath = file.Parent / manifest.Config.Rules.Path;
                if (!fullPath.DirectoryExists())
                {
                    Log.Error("Could not find path {path}", fullPath);
                    // Aircraft paths already added for this file stay, but the scripts and sounds
                    // sections of this file are skipped.
                    continue;
                }

                package.Config.Rules ??= new ManifestProperty();
                package.Config.Rules.AddPath($"{fullPath}");
            }

            if (manifest.Config.Scripts is { Path: not (null or "") })
            {
                Log.Debug("F: {file}; Adding scripts path: {Path}", file, manifest.Config.Scripts.Path);
                var fullPath = file.Parent / manifest.Config.Scripts.Path;
                if (!fullPath.DirectoryExists())
                {
                    Log.Error("Could not find path {path}", fullPath);
                    continue;
                }

                package.Config.Scripts ??= new ManifestProperty();
                package.Config.Scripts.AddPath($"{fullPath}");
            }

            if (manifest.Config.Sounds is { Path: not (null or "") })
            {
                Log.Debug("F: {file}; Adding sounds path: {Path}", file, manifest.Config.Sounds.Path);
                var fullPath = file.Parent / manifest.Config.Sounds.Path;
                if (!fullPath.DirectoryExists())
                {
                    Log.Error("Could not find path {path}", fullPath);
                    continue;
                }

                package.Config.Sounds ??= new ManifestProperty();
                package.Config.Sounds.AddPath($"{fullPath}");
            }
        }

        // Instance is assigned only after every file has been processed, so it is never seen
        // half-merged from this method.
        Instance = package;
        return Instance;
    }
}
