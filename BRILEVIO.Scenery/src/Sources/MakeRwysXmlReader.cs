using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Macross.Json.Extensions;
using Nuke.Common.IO;
using BRILEVIO.Scenery.Errors;

namespace BRILEVIO.Scenery.Sources;

/// <inheritdoc />
public class MakeRwysXmlReader : ISceneryReader
{
	/// <summary>
	///     RootDirectory containing runway and gates csv files
	/// </summary>
	public required AbsolutePath RootDirectory { get; init; }

	/// <summary>
	///     SimType of scenery read
	/// </summary>
	public required SimType SimType { get; init; }

	/// <inheritdoc />
	protected override IEnumerable<Airport> ReadScenery()
	{
		// Follow the runways.xml content as a base, add/replace data with fs_runways.csv and fs_gates.csv
		var runwaysXmlPath   = RootDirectory / "Runways.xml";
		// Only the presence of these files is checked.
		var fsRunwaysCsvPath = RootDirectory / "R5.csv"; // fs_runways.csv
		var fsGatesCsvPath   = RootDirectory / "G5.csv"; // fs_gates.csv

		if (!File.Exists(runwaysXmlPath))
		{
			throw new SceneryFileMissingException($"{runwaysXmlPath} missing, re-run MakeRwys");
		}

		if (!File.Exists(fsRunwaysCsvPath))
		{
			throw new SceneryFileMissingException($"{fsRunwaysCsvPath} missing, re-run MakeRwys");
		}

		if (!File.Exists(fsGatesCsvPath))
		{
			throw new SceneryFileMissingException($"{fsGatesCsvPath} missing, re-run MakeRwys");
		}

		// After validating the files, this yields no airports.
		yield break;
	}
}
