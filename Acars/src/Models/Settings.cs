/*
 * Stores user preferences as observable fields, from which the toolkit generates change-notifying
 * public properties. The class also tracks a last-sync time per simulator and turns the selected
 * simulator into its configured base folder. ReleaseChannel is derived from UpdateCheckBeta rather
 * than stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Acars.Configuration;
using Acars.Models.Client.Enums;
using Acars.Models.Enums;
using Acars.Models.SimClient.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using Nuke.Common.IO;
using BRILEVIO.Scenery;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;

namespace Acars.Models;

public partial class Settings : Model
{
    /// <summary>
    /// Computed on each read, so toggling UpdateCheckBeta switches the channel between Beta and
    /// Stable.
    /// </summary>
    public Configuration.Release.ReleaseChannel ReleaseChannel =>
        UpdateCheckBeta ? Configuration.Release.ReleaseChannel.Beta : Configuration.Release.ReleaseChannel.Stable;

    [ObservableProperty]
    private bool _alwaysOnTop;
    [ObservableProperty]
    private bool _audioNotifications;
    [ObservableProperty]
    private bool _checkSceneryUpdate;
    [ObservableProperty]
    private bool _discordStatusUpdate = true;
    [ObservableProperty]
    private DisplayUnit _displayUnit = DisplayUnit.Imperial;
    [ObservableProperty]
    private string _fs9Path = "";
    [ObservableProperty]
    private string _fsxPath = "";
    [ObservableProperty]
    private BRILEVIO.Scenery.Scenery.MsFsScanMode _msFsScanMode;
    [ObservableProperty]
    private string _prepar3dPath = "";
    [ObservableProperty]
    private string _profile = "";
    [ObservableProperty]
    private string _simBriefUsername = "";
    [ObservableProperty]
    private bool _updateCheckBeta;
    [ObservableProperty]
    private UserTheme _userTheme;
    [ObservableProperty]
    private string _xPlaneConnectionAddress = "";
    [ObservableProperty]
    private string _xPlanePath = "";

    /// <summary>
    /// Holds one timestamp per simulator type; setting an existing key replaces its time.
    /// </summary>
    public Dictionary<SimType, DateTimeOffset> LastSynced { get; set; } = new();

    public AbsolutePath GetSimBasePath(SimType simType)
    {
        // Both MSFS 2024 variants resolve to the fixed string "local" instead of a user-entered
        // folder. None and any unlisted value throw before the path check.
        var path = simType switch {
            SimType.Prepar3dV3 => Prepar3dPath,
            SimType.Fsx => FsxPath,
            SimType.Fs9 => Fs9Path,
            SimType.XPlane => XPlanePath,
            SimType.Mfs2024 => "local",
            SimType.Mfs2024Demo => "local",
            SimType.None => throw new System.ArgumentException("No simulator selected"),
            _ => throw new System.ArgumentException("Unknown simulator")
        };

        // For example, selecting Fsx while FsxPath is still "" throws an exception naming the
        // simulator, instead of returning an empty path.
        if (string.IsNullOrEmpty(path))
        {
            throw new System.ArgumentException(
                $"Path to {simType.ToStringFast()} is invalid",
                nameof(simType));
        }
        
        return path.ToFilePath();
    }
}
