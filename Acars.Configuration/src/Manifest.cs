/*
 * Models a package descriptor (package.json) and loads it. ReadPackageFile deserializes the file
 * into PackageManifest, whose PackageConfig holds one ManifestProperty per section (aircraft,
 * rules, scripts, sounds). It then rewrites each non-empty Path against the manifest's own folder,
 * so the path properties return locations relative to the package rather than to the working
 * directory.
 */
using System;
using System.IO;
using Acars.Models;
using System.Text.Json.Serialization;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Json;

namespace Acars.Configuration;

public class PackageManifest
{
    [JsonPropertyName("name")] public string Name { get; set; } = "default";

    [JsonPropertyName("config")]
    public PackageConfig Config { get; init; } = new();

    /// <summary>
    /// This is not read from JSON; ReadPackageFile sets it to the file it loaded.
    /// </summary>
    [JsonIgnore]
    public AbsolutePath ManifestPath { get; set; }

    /// <summary>
    /// These read Path after ReadPackageFile has resolved it; an empty Path is passed to
    /// PathUtils.Create unchanged.
    /// </summary>
    public AbsolutePath AircraftPath => PathUtils.Create(Config.Aircraft.Path);

    public AbsolutePath RulesPath => PathUtils.Create(Config.Rules.Path);

    public AbsolutePath CallbackScriptsPath => PathUtils.Create(Config.Scripts.Path);
    
    public AbsolutePath SoundsPath => PathUtils.Create(Config.Sounds.Path);
    
    /// <summary>
    ///     Reads the descriptor file (package.json) for packages
    /// </summary>
    /// <param name="manifestFile"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public static PackageManifest ReadPackageFile(AbsolutePath manifestFile)
    {
        PackageManifest? manifest = null;
        // Any failure, such as a missing file, invalid JSON, or a JSON null (which makes the
        // ManifestPath assignment throw), is logged here and then reported as the
        // ArgumentException below.
        try
        {
            using var stream = new FileStream(manifestFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            manifest = System.Text.Json.JsonSerializer.Deserialize<PackageManifest>(stream, NsJson.DefaultReaderOptions);
            manifest.ManifestPath = manifestFile;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error reading manifest file {File}", manifestFile);
        }
        if (manifest == null) throw new ArgumentException("Manifest file doesn't exist");
        
        // Add the relative path to the directories specified above
        if (!string.IsNullOrEmpty(manifest.Config.Aircraft.Path))
        {
            Log.Debug("F: {file}; Adding config map path: {path}", manifestFile, manifest.Config.Aircraft.Path);
            // A missing folder is only logged (a warning here, an error for the other sections);
            // the path is still rewritten and the manifest is still returned. For example,
            // manifest C:\pkg\package.json with aircraft path "maps" becomes C:\pkg\maps.
            var dir = manifestFile.Parent / manifest.Config.Aircraft.Path;
            if (!dir.DirectoryExists())
            {
                Log.Warning("Aircraft config maps directory doesn't exist, path={path}", dir);
            }
            manifest.Config.Aircraft.Path = manifestFile.Parent / manifest.Config.Aircraft.Path;
        }

        if (!string.IsNullOrEmpty(manifest.Config.Rules.Path))
        {
            Log.Debug("F: {file}; Adding rules path: {Path}", manifestFile, manifest.Config.Rules.Path);
            var dir = manifestFile.Parent / manifest.Config.Rules.Path;
            if (!dir.DirectoryExists())
            {
                Log.Error("Rules path doesn't exist, path={path}", dir);
            }
            manifest.Config.Rules.Path = manifestFile.Parent / manifest.Config.Rules.Path;
        }

        if (!string.IsNullOrEmpty(manifest.Config.Scripts.Path))
        {
            Log.Debug("F: {file}; Adding scripts path: {Path}", manifestFile, manifest.Config.Scripts.Path);
            var dir = manifestFile.Parent / manifest.Config.Scripts.Path;
            if (!dir.DirectoryExists())
            {
                Log.Error("Scripts path doesn't exist, path={path}", dir);
            }
            manifest.Config.Scripts.Path = manifestFile.Parent / manifest.Config.Scripts.Path;
        }

        if (!string.IsNullOrEmpty(manifest.Config.Sounds.Path))
        {
            Log.Debug("F: {file}; Adding sounds path: {Path}", manifestFile, manifest.Config.Sounds.Path);
            var dir = manifestFile.Parent / manifest.Config.Sounds.Path;
            if (!dir.DirectoryExists())
            {
                Log.Error("Sounds path doesn't exist, path={path}", dir);
            }
            manifest.Config.Sounds.Path = manifestFile.Parent / manifest.Config.Sounds.Path;
        }

        return manifest;
    }

}
public class PackageConfig
{
    [JsonPropertyName("aircraft")] public ManifestProperty Aircraft { get; set; } = new();
    [JsonPropertyName("rules")] public ManifestProperty Rules { get; set; } = new();
    [JsonPropertyName("scripts")] public ManifestProperty Scripts { get; set; } = new();
    [JsonPropertyName("sounds")] public ManifestProperty Sounds { get; set; } = new();
}

/// <summary>
///     The entries in the PackageConfig, one per section of the package
/// </summary>
public class ManifestProperty
{
    [JsonPropertyName("path")] public string Path { get; set; } = "";

    /// <summary>
    ///     Every path merged from several manifests (Manifest.Configure); Path holds the last one added
    /// </summary>
    [JsonIgnore] public List<string> Paths { get; } = [];

    /// <summary>
    /// Appends without checking for duplicates, so Paths keeps every addition in call order.
    /// </summary>
    public void AddPath(string path)
    {
        Paths.Add(path);
        Path = path;
    }
}
