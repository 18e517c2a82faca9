/*
 * Works out, once per process, where the program reads its install files and where it writes its
 * data, and offers helpers for copying, listing and checking files. The static constructor calls
 * ConfigureDataPaths. That method sets the install-relative paths and decides from a ".portable"
 * marker and the install location whether the install is portable. It then lets SetAllPaths place
 * config, logs, profiles and data, and finally creates the data directories. The path properties
 * are shared static state that other code reads after that first access. The copy, listing,
 * exclusion and writability helpers take their paths as arguments and don't touch that state.
 */
using Nuke.Common.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Enumeration;
using System.Linq;
using Serilog;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Configuration;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public static class Files
{
    public const string PackId = "vmsacars";
    
    public static readonly AbsolutePath MyDocumentsPath = AbsolutePath.Create(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
    public static readonly AbsolutePath LocalAppData = AbsolutePath.Create(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
    public static readonly AbsolutePath RemoteAppData = AbsolutePath.Create(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

    /// <summary>
    /// These are declared with null! but are filled in by ConfigureDataPaths from the static
    /// constructor before any member can be read. Values assigned to them later are overwritten if
    /// ConfigureDataPaths runs again.
    /// </summary>
    public static AbsolutePath RootDirectory { get; set; } = null!;
    public static AbsolutePath AppContentDirectory { get; set; } = null!;
    public static AbsolutePath InstalledDirectory { get; set; } = null!;
    public static AbsolutePath ExePath { get; set; } = null!;

    public static AbsolutePath BlobCacheDirectory { get; set; } = null!;
    public static AbsolutePath CacheDirectory { get; set; } = null!;

    public static AbsolutePath ConfigDirectory { get; set; } = null!;
    public static AbsolutePath ConfigFilePath { get; set; } = null!; // config.json
    public static AbsolutePath DefaultScriptsDirectory { get; set; } = null!; // config\default
    public static AbsolutePath ConfigRemoteFilePath { get; set; } = null!;
    public static AbsolutePath ProfilesDirectory { get; set; } = null!;

    public static AbsolutePath SettingsFilePath { get; set; } = null!; // settings.json
    public static AbsolutePath SceneryDbDirectory { get; set; } = null!;
    public static AbsolutePath RulesDirectory { get; set; } = null!;

    // For airline profiles, default
    public static AbsolutePath DataDirectory { get; set; } = null!;

    // Roaming app data
    public static AbsolutePath StateDirectory { get; set; } = null!;

    public static AbsolutePath LogsDirectory { get; set; } = null!;
    public static AbsolutePath LibDirectory { get; set; } = null!;
    public static AbsolutePath RootManifestPath { get; set; } = null!; // package.json

    public static AbsolutePath UpdateJsonPath { get; set; } = null!;
    public static AbsolutePath UserPrefsFile { get; set; } = null!;
    public static AbsolutePath XPlanePluginDirectory { get; set; } = null!; // X-Plane\AcarsConnect

    public static AbsolutePath VelopackManifestFile { get; set; } = null!; // sq.version
    
    static Files()
    {
        ConfigureDataPaths();
    }
    
    public static bool IsPortableInstall { get; set; } = false;
    public static bool IsPortableWithVelopack { get; set; } = false;
    
    /// <summary>
    /// Public so the layout can be recomputed; each call re-reads the install location and marker
    /// files and overwrites the path properties.
    /// </summary>
    public static void ConfigureDataPaths()
    {
        RootDirectory = (AbsolutePath)Path.GetFullPath(AppContext.BaseDirectory);
        InstalledDirectory = RootDirectory;
        Log.Information("Installed path: {path}", InstalledDirectory);
        ExePath = InstalledDirectory / "acars.exe";
        LibDirectory = InstalledDirectory / "lib";
        VelopackManifestFile = RootDirectory / "sq.version";
        ConfigFilePath = InstalledDirectory / "config.json";
        
        // Data writing directories
        StateDirectory = RemoteAppData / PackId;
        CacheDirectory = LocalAppData / PackId / "cache";
        BlobCacheDirectory = RemoteAppData / PackId / "BlobCache";
        
        // Is this a portable install or not?
        IsPortableInstall = InstalledDirectory.ContainsFile(".portable", SearchOption.TopDirectoryOnly) || InstalledDirectory.Parent.ContainsFile(".portable", SearchOption.TopDirectoryOnly) || !InstalledDirectory.ToString().Contains(LocalAppData);
        // True only when a marker file exists, which also makes IsPortableInstall true;
        // SetAllPaths then moves user content up to the install folder's parent.
        IsPortableWithVelopack = InstalledDirectory.ContainsFile(".portable", SearchOption.TopDirectoryOnly) || InstalledDirectory.Parent.ContainsFile(".portable", SearchOption.TopDirectoryOnly);
        
        SetAllPaths();
        
        // Finally, ensure directories
        StateDirectory.EnsureExistingDirectory();
        BlobCacheDirectory.EnsureExistingDirectory();
        CacheDirectory.EnsureExistingDirectory();
        ConfigDirectory.EnsureExistingDirectory();
        DataDirectory.EnsureExistingDirectory();
        ProfilesDirectory.EnsureExistingDirectory();
        SceneryDbDirectory.EnsureExistingDirectory();
    }
    
    /// <summary>
    /// Walks the list in order and returns the first directory lacking write permission, as a path
    /// string, or an empty string when every one passes. ConfigDirectory and StateDirectory are not
    /// checked.
    /// </summary>
    public static string CheckDirectoryPermissions()
    {
        var directories = new List<AbsolutePath>()
        {
            BlobCacheDirectory,
            CacheDirectory,
            DataDirectory,
            LogsDirectory,
            SceneryDbDirectory,
            ProfilesDirectory,
            SceneryDbDirectory
        };
        
        foreach (var dir in directories)
        {
            if (!dir.HasWritePermission())
                return dir;
        }
        return "";
    }

    /// <summary>
    /// Chooses between two layouts. In the portable layout, scripts and rules stay in the install
    /// folder's config\default, while settings, profiles, logs and data go under
    /// AppContentDirectory. In the installed layout, scripts stay in the install folder, remote
    /// config and update.json go to local app data, and settings, profiles, logs and scenery go to
    /// Documents\vmsacars.
    /// </summary>
    private static void SetAllPaths()
    {
        if (IsPortableInstall)
        {
            // For example, with the app in C:\Root\app and a marker in either C:\Root\app or
            // C:\Root, logs end up in C:\Root\logs.
            if (IsPortableWithVelopack)
            {
                AppContentDirectory = InstalledDirectory.Parent; // C:\Root
            }
            else
            {
                AppContentDirectory = InstalledDirectory;
            }

            ConfigDirectory = InstalledDirectory / "config";
            XPlanePluginDirectory = InstalledDirectory / "X-Plane" / "AcarsConnect";
            DefaultScriptsDirectory = ConfigDirectory / "default";
            RulesDirectory = DefaultScriptsDirectory / "rules";
            RootManifestPath = DefaultScriptsDirectory / "package.json";
            ConfigRemoteFilePath = DefaultScriptsDirectory / "config.remote.json";
            SettingsFilePath = AppContentDirectory / "config" / "settings.json";
            ProfilesDirectory = AppContentDirectory / "config" / "profiles";
            LogsDirectory = AppContentDirectory / "logs";
            DataDirectory = AppContentDirectory / "data";
            SceneryDbDirectory = DataDirectory / "scenery";
            UpdateJsonPath = DataDirectory / "update.json";
            return;
        }
        
        ConfigDirectory = InstalledDirectory / "config";
        DefaultScriptsDirectory = ConfigDirectory / "default";
        RulesDirectory = DefaultScriptsDirectory / "rules";
        RootManifestPath = DefaultScriptsDirectory / "package.json";
        XPlanePluginDirectory = InstalledDirectory / "X-Plane" / "AcarsConnect";
        
        // Here DataDirectory (local app data) and AppContentDirectory (Documents) differ, so
        // SceneryDbDirectory and AirlineBasePath, which build on AppContentDirectory, do not sit
        // under DataDirectory.
        DataDirectory = LocalAppData / PackId / "data";
        ConfigRemoteFilePath = DataDirectory / "config.remote.json";
        UpdateJsonPath = DataDirectory / "update.json";
        
        AppContentDirectory = MyDocumentsPath / PackId; //User/Documents/vmsacars
        LogsDirectory = AppContentDirectory / "logs";
        ProfilesDirectory = AppContentDirectory / "profiles";
        SceneryDbDirectory = AppContentDirectory / "data" / "scenery";
        SettingsFilePath = AppContentDirectory / "settings.json";
    }
    
    /// <summary>
    /// Builds AppContentDirectory\data\&lt;domainRoot&gt; and adds filename only when it is
    /// non-empty. For example, domainRoot "demo" with filename "logo.png" gives
    /// ...\data\demo\logo.png, and with no filename gives ...\data\demo.
    /// </summary>
    public static AbsolutePath AirlineBasePath(string domainRoot, string? filename = null)
    {
        var basePath = (AppContentDirectory / "data" / domainRoot);
        return string.IsNullOrEmpty(filename) ? basePath : basePath / filename;
    }

    public static AbsolutePath AssetsFilePath(string domainRoot, string filename = "")
    {
        var basePath = AirlineBasePath(domainRoot) / "assets";
        return string.IsNullOrEmpty(filename) ? basePath : basePath / filename;
    }

    public static AbsolutePath GetSceneryDatabaseFilePath(Models.SimClient.Enums.SimType type)
    {
        // Each listed simulator gets its own database file name; any other value, such as None,
        // falls back to unknown.db in the same directory.
        var dbName = type switch
        {
            Models.SimClient.Enums.SimType.FlightSimulator2020 => "p3d.db",
            Models.SimClient.Enums.SimType.Fsx => "fsx.db",
            Models.SimClient.Enums.SimType.Fs9 => "fs9.db",
            Models.SimClient.Enums.SimType.Xplane => "xp.db",
            _ => "unknown.db"
        };
        return SceneryDbDirectory / dbName;
    }

    /// <summary>
    /// Copies every file in sourceDir into destinationDir, overwriting existing files. With
    /// recursive set it repeats this for each subdirectory at every depth. A missing source throws
    /// DirectoryNotFoundException; a missing destination is created.
    /// </summary>
    public static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
    {
        var dir = new DirectoryInfo(sourceDir);

        if (!dir.Exists)
            throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);

        // The subdirectory list is taken before the destination is created, so a destination
        // created inside the source at this level is not copied into itself.
        var dirs = dir.GetDirectories();

        // If the destination directory doesn't exist, create it
        Directory.CreateDirectory(destinationDir);

        // Get the files in the directory and copy them to the new location.
        foreach (var file in dir.GetFiles())
        {
            string targetFilePath = Path.Combine(destinationDir, file.Name);
            file.CopyTo(targetFilePath, true);
        }

        // If recursive is set, copy child dirs and their files
        if (!recursive) return;
        
        foreach (var subDir in dirs)
        {
            string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
            CopyDirectory(subDir.FullName, newDestinationDir, true);
        }
    }
    
    /// <summary>
    /// Copies top-level files only. Existing destination files are skipped unless forceOverwrite is
    /// set, in which case they are deleted first because File.Copy without overwrite fails on an
    /// existing file. Only UnauthorizedAccessException is logged and skipped per file; other
    /// errors, such as a missing source or destination folder, propagate.
    /// </summary>
    public static void CopyFilesFromDirectoryToAnother(string sourceDir, string destDir, bool forceOverwrite = false)
    {
        var dir = new DirectoryInfo(sourceDir);
        foreach (var file in dir.GetFiles())
        {
            var destFile = Path.Combine(destDir, file.Name);
            if (File.Exists(destFile))
            {
                if (!forceOverwrite)
                    continue;
                
                File.Delete(destFile);
            }
            
            try
            {
                File.Copy(file.FullName, destFile);
            }
            catch (UnauthorizedAccessException ex)
            {
                Log.Error("Error copying to dest: {message}", ex.Message);
            }
        }
    }
    
    /// <summary>
    /// This is an iterator method, so the existence check and the directory read run on first
    /// enumeration, not at the call. Any DirectoryNotFoundException therefore surfaces in the
    /// caller's foreach.
    /// </summary>
    public static IEnumerable<FileInfo> GetFilesInDirectory(string sourceDir)
    {
        var dir = new DirectoryInfo(sourceDir);
        if (!dir.Exists)
            throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);
        
        foreach (var file in dir.GetFiles())
            yield return file;
    }
    
    public static IEnumerable<DirectoryInfo> GetAllDirectoriesInPath(string sourceDir)
    {
        var dir = new DirectoryInfo(sourceDir);
        if (!dir.Exists)
            throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);
        
        foreach (var directory in dir.GetDirectories())
            yield return directory;
    }

    /// <summary>
    /// Prefixes each entry with "*" and matches the whole string case-insensitively, so entries act
    /// as suffixes. For example, ".bak" matches "rules.BAK" but not "rules.bak.old". An empty list
    /// returns false, and an empty entry becomes "*" and matches everything.
    /// </summary>
    public static bool IsExcluded(string str, IList<string> excludeList)
    {
        return excludeList.Any(exclude => FileSystemName.MatchesSimpleExpression($"*{exclude}".AsSpan(), str, ignoreCase: true));
    }

    /// <summary>
    /// Creates the directory if needed, then creates a randomly named file that is deleted when the
    /// stream is disposed. It returns nothing and signals a non-writable directory only through the
    /// exception thrown by File.Create.
    /// </summary>
    public static void IsDirectoryWritable(AbsolutePath dirPath)
    {
        if(!dirPath.DirectoryExists())
            dirPath.EnsureExistingDirectory();
        
        using var fs = File.Create(
            Path.Combine(dirPath, Path.GetRandomFileName()),
            1,
            FileOptions.DeleteOnClose);
    }
}
