using Microsoft.Win32;
using Nuke.Common.IO;
using NuGet.Versioning;
using Serilog;
using Velopack;
using Velopack.Locators;
using Velopack.Logging;
using Velopack.NuGet;
using Files = Acars.Configuration.Files;

namespace Acars.Domain.Updater;

/// <summary>
/// Implementation of the Velopack Windows locator, based on the one found here
/// https://github.com/velopack/velopack/blob/develop/src/Velopack.Core/Locators/WindowsLocator.cs
/// 
/// For some reason, Velopack can only detect the installation directory
/// when the %LOCALAPPDATA% is root/Local or root/Programs/App or whatever is set by installer.
/// 
/// It does appear to support this in the installer, but not here
///
/// Installing to Microsoft Store up to 3 nested directories deep,
/// Velopack will surely break as well, as the compile-time way of detecting the root directory
/// in the publish.yml build file (Velopack).  We should be able to support updates
/// either way at this point
/// </summary>

public class CustomVelopackLocator : WindowsVelopackLocator
{
    public CustomVelopackLocator(string currentProcessPath, uint currentProcessId, IVelopackLogger logger)
        : base(new DefaultProcessImpl(logger), logger)
    {
        // Checked after the base constructor has already run, so the base locator is built even
        // when this throws.
        if (!VelopackRuntimeInfo.IsWindows) {
            throw new NotSupportedException("Cannot instantiate WindowsLocator on a non-Windows system.");
        }

        var appRootDir = Files.InstalledDirectory;
        var nuspecFilePath = Files.VelopackManifestFile;
        // The parent-folder layout is tried first; the nested layout below is only examined when
        // no update.exe sits beside the version folder.
        var rootUpdateFile = appRootDir.Parent / "update.exe";

        
        // Checking whether the individual Programs/AppName/Version/update.exe exists, or the Programs/AppName/update.exe
        if (File.Exists(rootUpdateFile))
        {
            logger.LogInformation("Update.exe found in parent directory");
            // We're indeed the top level, but the nuspec file exists, also indicating
            // we have the full application deployed, including the Launcher.
            if (PackageManifest.TryParseFromFile(nuspecFilePath, out var manifest))
            {
                logger.LogInformation($"Located valid manifest file at {nuspecFilePath}");
                // RootAppDir is the folder holding update.exe, one level above the install folder,
                // while content stays in the install folder itself.
                RootAppDir = rootUpdateFile.Parent; // This should be the Programs/AppName
                UpdateExePath = rootUpdateFile;
                AppContentDir = appRootDir; // And this should be the Programs/AppName/Version
                Channel = manifest.Channel;
            }
            else
            {
                // We're indeed at the root, but no nuspec file. This could mean no updates, or maybe not
                // super important. Regardless, we pass in the correct values for this file structure.
                RootAppDir = rootUpdateFile.Parent;
                UpdateExePath = rootUpdateFile;
                AppContentDir = appRootDir;
            }
            // Returning here keeps the nested-layout checks below from overwriting the values set
            // above.
            return;
        }

        // Super deeply nested directory
        var deepestAppDir = Files.InstalledDirectory;
        var currentAppRootDir = deepestAppDir;
        // In this layout the manifest is read from sq.version inside the install folder, not from
        // Files.VelopackManifestFile.
        var nuspecFile = deepestAppDir / "sq.version";

        // PUT ALL UPDATE.EXE AND VERSION EXE LOCATIONS HERE
        var updateFileSubDirDeep = deepestAppDir / "update.exe";
        
        // Validate that the deeply nested versions of the files exist
        if(File.Exists(updateFileSubDirDeep) && PackageManifest.TryParseFromFile(nuspecFile, out var deepManifest))
        {
            // This should be what you would expect out of a valid installation
            // The reason running in a directory that requires more privileges is not recommended.
            // There are many what-ifs that are not accounted for.
            logger.LogInformation("Running in deeply nested directory. This is not an advised use-case.");
            logger.LogInformation("Located valid manifest file at: " + nuspecFile);
            // The fallback only applies when GetDirectoryName returns null; normally this is the
            // install folder itself, so root and content folders are the same.
            RootAppDir = Path.GetDirectoryName(updateFileSubDirDeep) ?? currentAppRootDir;
            UpdateExePath = updateFileSubDirDeep;
            AppContentDir = deepestAppDir;
            Channel = deepManifest.Channel;
        }
    }

    /// <summary>
    /// Defaults to an empty string, so PackagesDir is built from an empty root when neither layout
    /// matched.
    /// </summary>
    public override string RootAppDir { get; } = "";

    public override string AppId => "vmsacars";

    public override Velopack.SemanticVersion CurrentlyInstalledVersion => Velopack.SemanticVersion.Parse(AppVersions.Version!.ToString());

    public override string UpdateExePath { get; }

    public override string AppContentDir { get; }
    /// <summary>
    /// Evaluated on every read and creates the packages folder if it is missing, so merely reading
    /// the property can touch the disk.
    /// </summary>
    public override string PackagesDir => Velopack.Locators.VelopackLocator.CreateSubDirIfDoesNotExist(RootAppDir, "packages");

    public override string Channel { get; }
}
