/*
 * Locates a Microsoft Flight Simulator installation and its package folders. It probes candidate
 * install directories, reads the package root from the user config file, and derives the content,
 * community and scenery folders from that root. Resolution is lazy: reading MsFsContentPath or
 * CommunityFolderPath resolves MsFsContentRoot, which in turn resolves MsFsInstallPath. Each
 * resolved path is cached in a static field, so the first successful lookup is shared by every
 * instance until a setter overwrites it. ReadScenery yields no airports.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Acars.Models.SimClient.Enums;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Scenery.Scenery;

namespace BRILEVIO.Scenery.Sources;

public class MsFs2020SceneryReader : MsFsSceneryReader
{
    /// <summary>
    /// Static caches: an empty string means not yet resolved, and a value found through one
    /// instance is returned to all others.
    /// </summary>
    static string _msfsInstallPath = "";

    static string _msFsContentRoot = "";

    static string _msfsContentPath = "";

    protected SimType SimType = SimType.FlightSimulator2020;

    /// <summary>
    /// Field and property initializers run first, so the passed value replaces the SimType default,
    /// and ConfigurePaths then replaces the empty InstallPaths list.
    /// </summary>
    public MsFs2020SceneryReader(SimType simType)
    {
        SimType = simType;
        ConfigurePaths();
    }

    #region Public Properties

    public ConcurrentDictionary<string, Acars.Models.SimObjects.Airport> MsFsAirports { get; set; } = [];

    /// <summary>
    /// Folder-name suffixes that GetFsOfficialSceneryFolders skips; IsExcluded shows how each entry
    /// is matched.
    /// </summary>
    public string[] ExcludedPaths { get; set; } = [];

    public LocalizedStrings LocalizedStrings { get; set; } = null!;

    public string ConfigFileName { get; set; } = "UserCfg.opt";

    public List<string> InstallPaths { get; set; } = [];

    /// <summary>
    /// Tried in this order under the package root, and the first one that exists becomes the
    /// content path.
    /// </summary>
    public List<string> ContentBasePaths { get; } = ["Content\\Official\\Microsoft", "Content\\Official\\OneStore"];

    public int MinimumRunwaySize { get; set; } = 3000;

    public AbsolutePath MsFsInstallPath
    {
        get
        {
            // Probes InstallPaths in list order with duplicates removed, and accepts the first
            // directory that exists and contains ConfigFileName. When no candidate qualifies it
            // throws FileNotFoundException and caches nothing.
            if (!string.IsNullOrEmpty(_msfsInstallPath)) return _msfsInstallPath;
            foreach (string s in InstallPaths.Distinct())
            {
                Log.Information("Checking {Path} for MSFS config", s);
                AbsolutePath msFsInstallPath = s;
                if (!msFsInstallPath.DirectoryExists())
                {
                    Log.Warning("Directory {Path} doesn't exist, skipping", s);
                    continue;
                }

                var userOptPath = msFsInstallPath / ConfigFileName;
                if (!userOptPath.FileExists())
                {
                    Log.Warning("File {Path} doesn't exist, skipping", userOptPath);
                    continue;
                }

                _msfsInstallPath = s;
                return s;
            }

            throw new FileNotFoundException("MSFS Config path not found");
        }
        set => _msfsInstallPath = value;
    }

    public AbsolutePath MsFsContentRoot
    {
        get
        {
            // Resolving the root first forces MsFsInstallPath, so a missing config folder surfaces
            // here as FileNotFoundException.
            if (!string.IsNullOrEmpty(_msFsContentRoot)) return _msFsContentRoot;
            AbsolutePath userOptPath = MsFsInstallPath / ConfigFileName;
            Log.Information("Found UserOpt file in {path}", userOptPath);
            using Stream? stream = File.Open(userOptPath, FileMode.Open, FileAccess.ReadWrite);
            using var sr = new StreamReader(stream);
            if (sr is null) throw new IOException("Could not read UserOpt.cfg");
            string? line;
            while ((line = sr.ReadLine()) is not null)
            {
                // Takes the first line that starts with InstalledPackagesPath, ignoring case, but
                // skips InstalledPackagesPathNextBoot. It then strips the key and quotes, so the
                // line InstalledPackagesPath "D:\MSFS" yields D:\MSFS.
                if (!line.StartsWith("InstalledPackagesPath", StringComparison.InvariantCultureIgnoreCase) ||
                    line.StartsWith("InstalledPackagesPathNextBoot", StringComparison.InvariantCultureIgnoreCase))
                    continue;
                AbsolutePath path = line.Replace("InstalledPackagesPath ", "").Replace("\"", "");
                Log.Information("Found packages path in: {path}", path.ToString());
                _msFsContentRoot = path;
                return path;
            }

            // Reached when no line matches, and the cache stays empty.
            throw new IOException("Could not find InstalledPackagesPath in UserOpt.cfg");
        }
        set => _msFsContentRoot = value;
    }

    AbsolutePath MsFsContentPath
    {
        get
        {
            // Only a content base path that is found gets cached. The root fallback is not stored,
            // so every access checks the directories again.
            if (!string.IsNullOrEmpty(_msfsContentPath)) return _msfsContentPath;
            AbsolutePath root = MsFsContentRoot;
            foreach (string contentBasePath in ContentBasePaths)
            {
                AbsolutePath path = root / contentBasePath;
                if (!path.DirectoryExists()) continue;
                _msfsContentPath = path;
                return path;
            }

            return root; // Fallback
        }
    }

    AbsolutePath FsBaseFolder => MsFsContentPath / "fs-base";

    AbsolutePath FsGenericAirportsFolder => MsFsContentPath / "fs-base-genericairports";

    public AbsolutePath CommunityFolderPath => MsFsContentRoot / "Community";

    public override AbsolutePath LVarModulePath => CommunityFolderPath / "fsuipc-lvar-module";

    public MsFsScanMode ScanMode { get; set; } = MsFsScanMode.WasmOnly;

    #endregion

    [MemberNotNull(nameof(InstallPaths))]
    protected void ConfigurePaths()
    {
        // The LocalCache location is listed before the roaming AppData one, so it wins when both
        // hold a config file.
        InstallPaths =
        [
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "\\Packages\\Microsoft.FlightSimulator_8wekyb3d8bbwe\\LocalCache",
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Microsoft Flight Simulator"
        ];
    }

    /// <summary>
    /// Swaps in the 2024 candidate folders, but the static caches are not cleared, so a path
    /// already resolved is still returned.
    /// </summary>
    protected void ConfigureMsFs2024Paths()
    {
        InstallPaths =
        [
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "\\Packages\\Microsoft.Limitless_8wekyb3d8bbwe\\LocalCache",
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
            "\\Microsoft Flight Simulator 2024"
        ];
    }

    /// <summary>
    /// Yields the generic airports folder first, then every other subfolder of the content path
    /// that is not excluded and still exists. The generic folder is skipped inside the loop so it
    /// appears only once.
    /// </summary>
    IEnumerable<AbsolutePath> GetFsOfficialSceneryFolders()
    {
        AbsolutePath fsRootFolder = MsFsContentPath;
        yield return fsRootFolder / "fs-base-genericairports";
        foreach (AbsolutePath folder in fsRootFolder.GetDirectories())
        {
            if (folder.Name == "fs-base-genericairports" || IsExcluded(folder.Name)) continue;
            AbsolutePath fullPath = fsRootFolder / folder.Name;
            if (Directory.Exists(fullPath)) yield return fullPath;
        }
    }

    /// <summary>
    /// The pattern is prefixed with *, so an entry matches any directory name ending with it,
    /// ignoring case; for example, liveries matches asobo-liveries. An empty ExcludedPaths excludes
    /// nothing.
    /// </summary>
    bool IsExcluded(string dirName) => ExcludedPaths.Any(exclude =>
        System.IO.Enumeration.FileSystemName.MatchesSimpleExpression($"*{exclude}".AsSpan(), dirName.AsSpan()));

    /// <summary>
    /// Passes the generic airports folder, which resolves the whole path chain, and both stores and
    /// returns the result.
    /// </summary>
    public LocalizedStrings LoadLocalizedStrings()
        => LocalizedStrings = new LocalizedStrings(FsGenericAirportsFolder);

    /// <summary>
    /// Produces an empty sequence.
    /// </summary>
    protected override IEnumerable<Acars.Models.SimObjects.Airport> ReadScenery()
    {
        yield break;
    }
}
