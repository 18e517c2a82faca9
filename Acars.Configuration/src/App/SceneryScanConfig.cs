using CommunityToolkit.Mvvm.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Acars.Configuration.App;

/// <summary>
/// Configuration for scanning the Simulator Community AddOn folder for scenery files
/// </summary>
public class SceneryScanConfig : ObservableObject {
    /// <summary>
    /// List of airports that should be excluded from the scan
    /// </summary>
    public List<string>? ExcludedAirports { get; set; } = null;

    /// <summary>
    /// Multiplier for the runway width at a given airport
    /// </summary>
    public double RunwayWidthMultiplier { get; set; }

    /// <summary>
    /// Multiplier for the runway max size (length) at a given airport
    /// </summary>
    public double RunwayLengthMultiplier { get; set; }

    /// <summary>
    /// How many closeby airports to maintain knowledge of
    /// </summary>
    public int AirportClosebyCount { get; set; }

    /// <summary>
    /// Distance in nautical miles within which an airport counts as closeby
    /// </summary>
    public int AirportCloseByNM { get; set; }
}
