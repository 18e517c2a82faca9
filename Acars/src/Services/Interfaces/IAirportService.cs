/*
 * Declares airport lookup from an API, a cache or a supplied repository. It also finds the nearest
 * airport and current runways by position, saves and deletes airports, and maps simulator ICAO
 * codes onto current ones using mappings loaded from a file.
 */
using Acars.ApiClient;
using Acars.Database.Interfaces;
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using Airport = Acars.Models.SimObjects.Airport;

namespace Acars.Services.Interfaces;

public interface IAirportService
{
    /// <summary>
    /// The API lookup returns an airport or an API error instead of null.
    /// </summary>
    Task<ResultOrApiError<Airport>> GetAirportFromApi(IcaoCode icao);
    Task<Airport?> GetAirportFromCache(IcaoCode icao);
    Task<Airport?> GetAirportFromRepository(IAirportRepository repo, IcaoCode icao);
    Task<Airport?> FindClosestAirport(IAirportRepository repo, BRILEVIO.Utilities.GeoUtils.LatLonPoint location);
    /// <summary>
    /// Returns an array, so a position may match several runways or none.
    /// </summary>
    Task<Runway[]> GetCurrentRunway(BRILEVIO.Utilities.GeoUtils.LatLonPoint location, Airport airport);
    Task SaveAirport(Airport airport);
    Task DeleteAirport(IcaoCode icao);
    void LoadAirportMappings(Nuke.Common.IO.AbsolutePath path);
    void MapSimIcaoToCurrentIcao(Acars.ApiClient.Dto.PirepDto pirep);
    void MapSimIcaoToCurrentIcao(Airport airport);
}
