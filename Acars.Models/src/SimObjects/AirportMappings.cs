using Acars.Models.Keys;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Nuke.Common.IO;
using Serilog;
using BRILEVIO.Utilities.Extensions;
using BRILEVIO.Utilities.Json;

namespace Acars.Models.SimObjects;

internal record AirportMappingSpec
{
    //This is required to be public for deserialization
    public Dictionary<string, string> Mappings { get; set; } = new(new CaseInsensitiveValueComparer());
}

/// <summary>
/// Stores the mappings for airport ICAO's when the simulator name differs to the true airport name, e.g. USAV1 Add-on's in 2024.10.
/// Used for improving the airport lookup when multiple ICAO's are returned by the simulator for the player's current location.
///
/// This can be pushed as an update and doesn't required user code changes, so it can be updated on an as-needed basis.
/// </summary>
public class AirportMappings
{
    private AirportMappingSpec Mappings = new();

    public void LoadFromFile(AbsolutePath mappingFilePath)
    {
        if (!mappingFilePath.FileExists())
        {
            // A missing file keeps the mappings already loaded; nothing is thrown.
            Log.Error("Airport mapping file does not exist: {file}", mappingFilePath);
            return;
        }

        try
        {
            // A null result from the file resets to an empty mapping; on an exception the earlier
            // mappings stay in place.
            Mappings = NsJson.ReadFile<AirportMappingSpec>(mappingFilePath) ?? new();
        }
        catch (Exception e)
        {
            Log.Error(e, "Error reading airport mapping file");
        }
    }

    /// <summary>
    /// Sim ICAO to true ICAO lookup.
    /// </summary>
    /// <param name="icao"></param>
    /// <returns></returns>
    public string MapSimIcaoToCurrentIcao(string icao) => Mappings.Mappings.GetValueOrDefault(icao, icao)!;

    /// <summary>
    /// Gets the collection of "Simulator" ICAO's for a given acars airport ICAO.
    /// </summary>
    /// <param name="icao"></param>
    /// <returns></returns>
    public List<string> MapCurrentIcaoToSimIcao(IcaoCode icao)
    {
        var results = new List<string>();

        foreach (var (key, value) in Mappings.Mappings)
        {
            // Values are compared with plain equality, not the key comparer, so case must match
            // exactly. Several simulator codes may map to one real ICAO.
            if (value == icao)
            {
                results.Add(key);
            }
        }

        return results;
    }
}
