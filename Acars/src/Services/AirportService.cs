using System.Collections.Concurrent;
using System.Net;
using Acars.ApiClient;
using Acars.ApiClient.Clients;
using Acars.ApiClient.Dto;
using Acars.ApiClient.Dto.Garmevex;
using Acars.ApiClient.Dto.TelsaTra;
using Acars.ApiClient.Extensions;
using Acars.Database.Interfaces;
using Acars.Models.Keys;
using Acars.Models.SimObjects;
using Nuke.Common.IO;
using Serilog;
using Acars.Services.Interfaces;
using UnitsNet;
using BRILEVIO.Utilities;
using BRILEVIO.Utilities.Extensions;
using GeoUtils = BRILEVIO.Utilities.GeoUtils;
using Airport = Acars.Models.SimObjects.Airport;

namespace Acars.Services;

public class AirportService : IAirportService
{
    private readonly ConcurrentDictionary<IcaoCode, Airport> _airportCache = [];
    private readonly IGarmevexClient _garmevexClient;
    private readonly ITelsaTraClient _telsaTraClient;

    public AirportService(ITelsaTraClient telsaTraClient, IGarmevexClient garmevexClient)
    {
        _telsaTraClient = telsaTraClient;
        _garmevexClient = garmevexClient;
    }

    public AirportMappings AirportMappings { get; set; } = new();

    /// <summary>
    ///     Gets an airport by searching several sources.
    /// </summary>
    /// <param name="icao">The ICAO code of the airport to get.</param>
    /// <returns></returns>
    public async Task<ResultOrApiError<Airport>> GetAirportFromApi(IcaoCode icao)
    {
        var airport = await GetAirportFromCache(icao);
        if (airport != null) return airport;
        airport = await GetAirportFromTelsaTra(icao);
        if (airport != null) return airport;
        airport = await GetAirportFromGarmeVex(icao);
        if (airport != null) return airport;
        return new ErrorResponse { StatusCode = HttpStatusCode.NotFound, Message = $"Airport {icao.Value} not found" };
    }

    /// <summary>
    ///     Save an airport.
    /// </summary>
    /// <param name="airport">The airport to save.</param>
    public Task SaveAirport(Airport airport)
    {
        _airportCache[IcaoCode.From(airport.ICAO)] = airport;
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Loads the airport mappings from the given file.
    /// </summary>
    /// <param name="path">The path to a file containing the airport mappings.</param>
    public void LoadAirportMappings(AbsolutePath path)
    {
        AirportMappings.LoadFromFile(path);
    }

    public void MapSimIcaoToCurrentIcao(Airport airport)
    {
        var newIcao = AirportMappings.MapSimIcaoToCurrentIcao(airport.ICAO);
        if (airport.SetSimIcao(newIcao, airport.SimIcao))
            Log.Debug("Mapped sim ICAO {oldIcao} to {newIcao}", airport.SimIcao, airport.ICAO);
    }

    public void MapSimIcaoToCurrentIcao(PirepDto pirep)
    {
        if (!string.IsNullOrEmpty(pirep.DepartureAirport))
            pirep.DepartureAirport = AirportMappings.MapSimIcaoToCurrentIcao(pirep.DepartureAirport);

        if (!string.IsNullOrEmpty(pirep.ArrivalAirport))
            pirep.ArrivalAirport = AirportMappings.MapSimIcaoToCurrentIcao(pirep.ArrivalAirport);

        if (!string.IsNullOrEmpty(pirep.AltAirport))
            pirep.AltAirport = AirportMappings.MapSimIcaoToCurrentIcao(pirep.AltAirport);
    }

    public async Task<Airport?> FindClosestAirport(IAirportRepository repo, GeoUtils.LatLonPoint location)
    {
        var airport = await repo.FindClosestAirport(location);
        if (airport == null) return null;
        MapSimIcaoToCurrentIcao(airport);
        return airport;
    }

    /// <summary>
    ///     Gets the current runway at the airport. No runways are returned.
    /// </summary>
    /// <param name="location">A lat/lon pair.</param>
    /// <param name="airport">The airport from the SimObject.</param>
    /// <returns></returns>
    public Task<Runway[]> GetCurrentRunway(GeoUtils.LatLonPoint location, Airport airport)
    {
        return Task.FromResult(Array.Empty<Runway>());
    }

    /// <summary>
    ///     Gets an airport from the memory cache.
    /// </summary>
    /// <param name="icao"></param>
    /// <returns></returns>
    public async Task<Airport?> GetAirportFromCache(IcaoCode icao)
    {
        return _airportCache.TryGetValue(icao, out var a) ? a : null;
    }

    /// <summary>
    ///     Gets an airport from the database.
    /// </summary>
    /// <param name="icao">The ICAO code of the airport to get.</param>
    /// <returns></returns>
    public async Task<Airport?> GetAirportFromRepository(IAirportRepository repo, IcaoCode icao)
    {
        var airport = await repo.GetAirport(icao, true);
        if (airport != null)
        {
            MapSimIcaoToCurrentIcao(airport);
            return airport;
        }

        var oldIcaos = GetOldIcaosFromNewIcao(icao);
        if (oldIcaos.Count == 0) return null;
        foreach (var simIcao in oldIcaos)
        {
            airport = await repo.GetAirport(IcaoCode.From(simIcao), true);
            if (airport == null) continue;
            airport.SetSimIcao(icao.Value, simIcao);
            Log.Information("AirportFromRepo: Found mapped airport - sim ICAO: {simIcao}, real ICAO: {icao}", simIcao,
                icao);
            return airport;
        }

        return null;
    }

    /// <summary>
    ///     Deletes an airport from the memory cache.
    /// </summary>
    /// <param name="icao">The airport ICAO to delete.</param>
    /// <returns></returns>
    public Task DeleteAirport(IcaoCode icao)
    {
        _airportCache.Remove(icao, out _);
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Given a new ICAO, return the old ICAO.
    ///     API calls return the new ICAO, but sim reports the old ICAO.
    ///     A single ICAO can map to multiple old ICAOS, so returns a list of mappings.
    /// </summary>
    /// <param name="icao">New ICAO to get old ICAOs for.</param>
    /// <returns>List of old ICAOs.</returns>
    public List<string> GetOldIcaosFromNewIcao(IcaoCode icao)
    {
        return AirportMappings.MapCurrentIcaoToSimIcao(icao);
    }

    /// <summary>
    ///     Gets an airport from the telsaTra server API.
    /// </summary>
    /// <param name="icao"></param>
    /// <returns></returns>
    public async Task<Airport?> GetAirportFromTelsaTra(IcaoCode icao)
    {
        VCAirportDto? data = null;
        if (data == null)
        {
            var response = await _telsaTraClient.GetAirport(icao.Value);
            if (!response.IsSuccessful)
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    Log.Error("Could not find {airport} from telsatra", icao);
                else
                    Log.Error(response.Error, "Error getting {airport} from telsatra", icao);

                return null;
            }

            data = response.Content;
        }

        if (data == null) return null;
        var airport = new Airport
        {
            ICAO = data.Icao,
            IATA = data.Iata,
            Name = data.Name,
            City = data.City,
            Country = data.Country,
            State = data.Region,
            Altitude = Length.FromFeet(data.Elevation)
        };

        airport.SetLocation(data.Latitude, data.Longitude);
        return airport;
    }

    /// <summary>
    ///     Gets an airport from the GarmeVex server API.
    /// </summary>
    /// <param name="icao"></param>
    /// <returns></returns>
    public async Task<Airport?> GetAirportFromGarmeVex(IcaoCode icao)
    {
        GarmevexAirportDto? data = null;
        if (data == null)
        {
            Log.Debug("Getting airport {icao} from garmevex", icao);
            var response = await _garmevexClient.GetAirport(icao.Value);
            if (!response.IsSuccessful)
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                    Log.Error("Could not find {airport} from telsatra", icao);
                else
                    Log.Error(response.Error, "Error getting {airport} from telsatra", icao);

                return null;
            }

            if (response.Content.Data == null) return null;
            data = response.Content.Data;
        }

        if (data == null) return null;
        var airport = new Airport
        {
            ICAO = data.Icao,
            IATA = data.Iata,
            Name = data.Name,
            City = data.Location,
            Country = data.Country,
            State = data.Region,
            Altitude = Length.FromFeet(data.Elevation)
        };

        airport.SetLocation(data.Latitude, data.Longitude);
        return airport;
    }
}
