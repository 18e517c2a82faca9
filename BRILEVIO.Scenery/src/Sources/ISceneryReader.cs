using Acars.Models.SimObjects;

namespace BRILEVIO.Scenery.Sources;

/// <summary>
/// Base of every scenery source: a reader yields the airports it finds, and GetAllAirports hands them on,
/// optionally with the spatial bounds the airport lookups query.
/// </summary>
public abstract class ISceneryReader
{
    /// <summary>
    /// Reads the scenery. With <paramref name="createBounds"/> each runway, gate, helipad and the airport get
    /// their bounds built from their locations.
    /// </summary>
    public IEnumerable<Airport> GetAllAirports(bool createBounds)
    {
        foreach (var airport in ReadScenery())
        {
            if (createBounds)
            {
                airport.Runways.ForEach(r => r.CreateBounds());
                airport.Gates.ForEach(g => g.CreateBounds());
                airport.Helipads.ForEach(h => h.CreateBounds());
                airport.CreateBounds();
            }

            yield return airport;
        }
    }

    /// <summary>
    /// Reads the airports of this source.
    /// </summary>
    protected abstract IEnumerable<Airport> ReadScenery();
}
