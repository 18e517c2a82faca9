/*
 * Resolves a Microsoft Flight Simulator 2024 installation eagerly when the object is constructed.
 * It finds the first candidate install folder holding UserCfg.opt, reads the package root from
 * that file, and derives the Community folder from it. The results are kept in instance
 * properties, so each new instance repeats the lookup. ReadScenery returns no airports, and
 * IsExcluded rejects nothing.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Acars.Models.SimClient.Enums;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Scenery.Scenery;

namespace BRILEVIO.Scenery.Sources;

public class MsFs2024SceneryReader : MsFsSceneryReader
{
    protected SimType SimType = SimType.FlightSimulator2020;

    /// <summary>
    /// InstallPaths must be filled before ConfigurePaths runs, because FindUserOptPath iterates it;
    /// this replaces the empty list from the property initializer.
    /// </summary>
    public MsFs2024SceneryReader(SimType simType)
    {
        SimType = simType;
        InstallPaths =
        [
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            "\\Packages\\Microsoft.Limitless_8wekyb3d8bbwe\\LocalCache",
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
            "\\Microsoft Flight Simulator 2024"
        ];
        ConfigurePaths();
    }

    #region Public Properties

    public ConcurrentDictionary<string, Acars.Models.SimObjects.Airport> MsFsAirports { get; set; } = [];
    
    public LocalizedStrings LocalizedStrings { get; set; } = null!;

    public List<string> InstallPaths { get; set; } = [];

    public List<string> ContentBasePaths { get; } = ["Content\\Official\\Microsoft", "Content\\Official\\OneStore"];

    public int MinimumRunwaySize { get; set; } = 3000;

    public AbsolutePath UserCfgPath { get; set; }

    public AbsolutePath PackagesPath { get; set; }

    public List<AbsolutePath> ContentPaths { get; set; }
    
    public AbsolutePath CommunityFolderPath { get; set; }

    public override AbsolutePath LVarModulePath => CommunityFolderPath / "fsuipc-lvar-module";

    #endregion

    [MemberNotNull(nameof(CommunityFolderPath))]
    [MemberNotNull(nameof(PackagesPath))]
    [MemberNotNull(nameof(UserCfgPath))]
    public void ConfigurePaths()
    {
        UserCfgPath = FindUserOptPath();
        Log.Information($"Found UserOpt file in {UserCfgPath}");
        PackagesPath = FindPackagesPath(UserCfgPath);
        CommunityFolderPath = PackagesPath / "Community";
    }

    AbsolutePath FindUserOptPath()
    {
        // Returns the first existing candidate folder that contains UserCfg.opt, checked in list
        // order without duplicates. When none qualifies, it returns an empty path instead of
        // throwing.
        foreach (string s in InstallPaths.Distinct())
        {
            Log.Information("Checking {Path} for MSFS config", s);
            AbsolutePath msFsInstallPath = s;
            if (!msFsInstallPath.DirectoryExists())
            {
                Log.Warning("Directory {Path} doesn't exist, skipping", s);
                continue;
            }

            var userOptPath = msFsInstallPath / "UserCfg.opt";
            if (userOptPath.FileExists())
            {
                return userOptPath;
            }

            Log.Warning("File {Path} doesn't exist, skipping", userOptPath);
        }

        return "";
    }
    
    static string FindPackagesPath(AbsolutePath userOptPath)
    {
        using Stream? stream = File.Open(userOptPath, FileMode.Open, FileAccess.ReadWrite);
        using var sr = new StreamReader(stream);
        if (sr is null) throw new IOException("Could not read UserOpt.cfg");
        string? line;
        // Picks the first InstalledPackagesPath line, ignoring case and excluding
        // InstalledPackagesPathNextBoot, and removes the key and quotes. It returns an empty
        // string when no line matches.
        while ((line = sr.ReadLine()) is not null)
        {
            if (!line.StartsWith("InstalledPackagesPath", StringComparison.InvariantCultureIgnoreCase) ||
                line.StartsWith("InstalledPackagesPathNextBoot", StringComparison.InvariantCultureIgnoreCase))
                continue;
            AbsolutePath path = line.Replace("InstalledPackagesPath ", "").Replace("\"", "");
            Log.Information("Found packages path in: {path}", path.ToString());
            return path;
        }

        return "";
    }
    
    /// <summary>
    /// Always false, so no folder is excluded.
    /// </summary>
    bool IsExcluded(string dirName) => false;

    /// <summary>
    /// Returns an empty collection.
    /// </summary>
    protected override IEnumerable<Acars.Models.SimObjects.Airport> ReadScenery()
    {
        return [];
    }
}
