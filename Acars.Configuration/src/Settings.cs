/*
 * Holds the user's application settings as observable properties and resolves each simulator's
 * install folder. The CommunityToolkit source generator turns each annotated field into a property
 * that raises change notifications. ReleaseChannel is derived from the beta flag. GetSimBasePath
 * picks the stored path for a simulator, rejects an empty one and converts it to an AbsolutePath.
 */
using Acars.Models;
using Acars.Models.Client.Enums;
using Acars.Models.SimClient.Enums;
using Acars.Configuration.Release;
using CommunityToolkit.Mvvm.ComponentModel;
using Nuke.Common.IO;
using BRILEVIO.Utilities.Extensions;
using StringExtensions = BRILEVIO.Utilities.Extensions.StringExtensions;

namespace Acars.Configuration;

public partial class Settings : Model
{
	[ObservableProperty] private bool alwaysOnTop;
	[ObservableProperty] private bool audioNotifications;
	[ObservableProperty] private bool checkSceneryUpdate;
	[ObservableProperty] private string currentCulture = "";
	[ObservableProperty] private bool discordStatusUpdate = true;
	[ObservableProperty] private string fs9Path = "";
	[ObservableProperty] private string fsxPath = "";
	[ObservableProperty] private string prepar3dPath = "";
	[ObservableProperty] private string profile = "";
	[ObservableProperty] private string simBriefUsername = "";
	[ObservableProperty] private bool updateCheckBeta;
	[ObservableProperty] private string updateRingKey = "";
	[ObservableProperty] private UserTheme userTheme;
	[ObservableProperty] private string xPlaneConnectionAddress = "";
	[ObservableProperty] private string xPlanePath = "";
	[ObservableProperty] private string audioDevice = "";

	/// <summary>
	/// Recomputed on every read with no field behind it: UpdateCheckBeta true gives Beta, false
	/// gives Stable.
	/// </summary>
	public ReleaseChannel ReleaseChannel => UpdateCheckBeta ? ReleaseChannel.Beta : ReleaseChannel.Stable;

	/// <summary>
	/// Starts empty and holds one timestamp per simulator, so writing an existing key replaces its
	/// value.
	/// </summary>
	public Dictionary<SimType, DateTimeOffset> LastSynced { get; set; } = [];

	/// <summary>
	/// Resolves the install folder for a simulator. SimType.None and values outside the listed
	/// cases throw before any path check. MSFS 2020 and 2024 always map to the literal "local", so they
	/// never fail the empty check.
	/// </summary>
	public AbsolutePath GetSimBasePath(SimType simType)
	{
		var path = simType switch
		{
			SimType.Prepar3D    => Prepar3dPath,
			SimType.Fsx        => FsxPath,
			SimType.Fs9        => Fs9Path,
			SimType.Xplane     => XPlanePath,
			SimType.FlightSimulator2020 => "local",
			SimType.FlightSimulator2024 => "local",
			SimType.None        => throw new ArgumentException("No simulator selected"),
			_                   => throw new ArgumentException("Unknown simulator"),
		};
		// Only the four configurable paths can fail here, when they still hold their empty
		// defaults. A path made only of spaces is not empty and passes.
		if (string.IsNullOrEmpty(path))
		{
			throw new ArgumentException($"Path to {simType.ToStringFast()} is invalid", nameof(simType));
		}

		return path.ToAbsolutePath();
	}
}
