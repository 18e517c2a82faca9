/*
 * Looks up airports by ICAO code through two EasyCaching entries: a "full" entry holding a built
 * Airport, written only by SaveAirport, and a "dto" entry holding the raw API response. GetAirport
 * tries the full entry first and otherwise falls back to GetAirportFromApi, which builds a fresh
 * Airport from the DTO but does not store it as a full entry. Every key lowercases the ICAO, so
 * lookups ignore case, and both entries expire after seven days.
 */
using Acars.ApiClient.Dto.TelsaTra;
using Acars.Models.SimObjects;
using Acars.Services.Interfaces;
using EasyCaching.Core;
using Serilog;
using ILogger = Serilog.ILogger;

namespace Acars.Services;

public class AirportServiceEasyCaching : IAirportService
{
    readonly ApiClient.Clients.ITelsaTraClient _vaClient;
    readonly IEasyCachingProvider _provider;

    public AirportServiceEasyCaching(ApiClient.Clients.ITelsaTraClient telsaTraClient, IEasyCachingProvider provider)
    {
        _vaClient = telsaTraClient;
        _provider = provider;
    }

    public async Task<Airport?> GetAirport(string icao)
    {
        Airport? airport = await GetAirportFromCache(icao);
        if (airport is not null)
        {
            return airport;
        }

        Log.Verbose("Not found in cache");
        return await GetAirportFromApi(icao);
    }

    public async Task<Airport?> GetAirportFromApi(string icao)
    {
        icao = icao.ToLowerInvariant();

        string cacheKey = $"airport:{icao}:dto";
        Log.Verbose("Loading airport {icao} from API", icao);

        // With a loader, the provider calls the API only when the DTO key is missing and caches
        // what the loader returns for seven days.
        CacheValue<VCAirportDto?> value = await _provider.GetAsync(
            cacheKey,
            async () =>
            {
                Log.Verbose("Airport {icao} DTO not in cache, querying API", icao);
                var response = await _vaClient.GetAirport(icao);
                if (response.IsSuccessful)
                {
                    return response.Content;
                }

                Log.Error(response.Error, "Error getting airport from telsatra");
                return null;
            },
            TimeSpan.FromDays(7)
        );

        VCAirportDto? result = value.Value;
        // Both a failed API call and a cache miss end here as null, so callers cannot tell them
        // apart.
        if (value.IsNull || result is null)
        {
            return null;
        }

        Airport airport = new Airport
        {
            ICAO = result!.Icao,
            IATA = result.Iata,
            Name = result.Name,
            City = result.City,
            Country = result.Country,
            State = result.Region
        };
        // Coordinates go through SetLocation rather than the initializer.
        airport.SetLocation(result.Latitude, result.Longitude);

        return airport;
    }

    public async Task<Airport?> GetAirportFromCache(string icao)
    {
        icao = icao.ToLowerInvariant();

        // Cache full objects
        string cacheKey = $"airport:{icao}:full";
        Log.Verbose("Loading airport {icao} from cache", icao);
        // Without a loader this is a plain read; a miss yields no value, and the null-conditional
        // also covers a null result.
        var airportFull = await _provider.GetAsync<Airport?>(cacheKey);

        return airportFull?.Value;
    }

    public async Task SaveAirport(Airport airport)
    {
        string icao = airport.ICAO.ToLowerInvariant();
        string cacheKey = $"airport:{icao}:full";

        await _provider.SetAsync(cacheKey, airport, TimeSpan.FromDays(7));
    }

    /// <summary>
    /// Only the full entry is removed; the DTO entry stays, so the next GetAirport rebuilds the
    /// airport from it without calling the API.
    /// </summary>
    public async Task DeleteAirport(string icao)
    {
        icao = icao.ToLowerInvariant();

        // Remove full object
        string cacheKey = $"airport:{icao}:full";
        await _provider.RemoveAsync(cacheKey);
    }
}
