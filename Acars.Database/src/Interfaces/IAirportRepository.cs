/*
 * Declares the airport store for a simulator type: it is filled from a scenery reader or a given
 * collection, can exclude airports, and is queried by ICAO code, by nearest position, or for the
 * runway or gate at a location.
 */
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using Acars.Models.SimClient.Enums;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Database.Interfaces;

public interface IAirportRepository
{
    SimType SimType { get; set; }
    void SetAirports(ICollection<Airport> airports);
    void SetExcludedAirports(IList<string> excludedAirports);

    Task ScanAndSave(ISceneryReader reader);
    Task Load(SimType type);

    Task Clear();

    Task<Airport?> GetAirport(IcaoCode icao, bool useCache = true, CancellationToken cancellationToken = default);
    Task<Airport?> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken = default);
    /// <summary>
    /// The result is a nullable array, so one location may yield several runways or none.
    /// </summary>
    Task<Runway[]?> GetCurrentRunway(LatLonPoint location, Airport airport, CancellationToken cancellationToken = default);
    Task<Gate?> GetCurrentGate(LatLonPoint location, Airport airport, CancellationToken cancellationToken = default);
}
