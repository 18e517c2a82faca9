/*
 * Resolves airports, the runways under a position and the gate at a position by asking the
 * simulator runtime, and keeps each airport lookup result in memory for the life of the instance.
 * GetAirport and FindClosestAirport share one semaphore, so their calls into the runtime run one
 * at a time, while a cache hit in GetAirport skips it. GetCurrentRunway and GetCurrentGate use the
 * given airport, looked up again by its SimIcao, or the closest airport when none is given, then
 * match the position against runway bounds or gate radii.
 */
using System.Collections.Concurrent;
using Acars.Models.Keys;
using Acars.Models.Responses;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimObjects;
using Acars.SimClient.Interfaces;
using NetTopologySuite.Geometries;
using Serilog;
using BRILEVIO.Scenery.Sources;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Database.Repositories;

public class AirportSimClientRepository : Interfaces.IAirportRepository
{
    private readonly ISimRuntime _simRuntime;
    /// <summary>
    /// Holds both found airports and not-found markers per ICAO code, so a code the runtime does
    /// not know is not queried again.
    /// </summary>
    private readonly ConcurrentDictionary<IcaoCode, AirportOrNotFound> _cachedAirports = new();
    /// <summary>
    /// One permit, shared by GetAirport and FindClosestAirport, so only one runtime query is in
    /// flight at a time.
    /// </summary>
    private readonly SemaphoreSlim _getAirportLock = new(1, 1);

    public AirportSimClientRepository(ISimRuntime simRuntime)
    {
        ArgumentNullException.ThrowIfNull(simRuntime);
        _simRuntime = simRuntime;
    }

    public SimType SimType { get; set; }

    public void SetAirports(ICollection<Airport> airports) {}

    public void SetExcludedAirports(IList<string> excludedAirports) {}

    public Task ScanAndSave(ISceneryReader reader)
    {
        return Task.CompletedTask;
    }

    public Task Load(SimType type)
    {
        return Task.CompletedTask;
    }

    public Task Clear()
    {
        return Task.CompletedTask;
    }

    public async Task<Airport> GetAirport(IcaoCode icao, bool useCache = true,
        CancellationToken cancellationToken = default)
    {
        // Checked before taking the lock, so a cached code returns at once without waiting behind
        // a query in progress.
        if (_cachedAirports.TryGetValue(icao, out var cached))
        {
            return cached switch
            {
                AirportOrNotFound.Found found => found.airport,
                AirportOrNotFound.NotFound => null,
                _ => throw new InvalidOperationException(
                    $"Unexpected airport cache entry type: {cached.GetType()}")
            };
        }

        await _getAirportLock.WaitAsync(cancellationToken);
        try
        {
            var result = await _simRuntime.GetAirportAsync(icao, cancellationToken);
            // TryAdd keeps the first entry stored for a code, so a later result for the same code
            // does not replace it.
            if (result is not null)
                _cachedAirports.TryAdd(icao, result);
            else
                _cachedAirports.TryAdd(icao, new AirportOrNotFound.NotFound());
            return result;
        }
        finally
        {
            _getAirportLock.Release();
        }
    }

    /// <summary>
    /// Errors other than cancellation are logged and become a null result, so callers see a failed
    /// lookup the same way as no airport found.
    /// </summary>
    public async Task<Airport> FindClosestAirport(LatLonPoint location, CancellationToken cancellationToken = default)
    {
        await _getAirportLock.WaitAsync(cancellationToken);
        try
        {
            return await _simRuntime.FindClosestAirportAsync(location, cancellationToken);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            Log.Error(e, "Error returning");
        }
        finally
        {
            _getAirportLock.Release();
        }

        return null;
    }

    public async Task<Runway[]> GetCurrentRunway(LatLonPoint location, Airport airport,
        CancellationToken cancellationToken = default)
    {
        Airport targetAirport;
        
        if (airport is null)
        {
            targetAirport = await FindClosestAirport(location, cancellationToken);
            // When no airport is found or the lookup failed, an empty array is returned rather
            // than null.
            if (targetAirport is null)
                return [];
        }
        else
        {
            // The runway lookup keys on SimIcao, as the gate lookup does, so both resolve the same
            // cache entry for an airport.
            targetAirport = await GetAirport(IcaoCode.From(airport.SimIcao), true, cancellationToken);
        }
        
        if (targetAirport is null)
            return [];
        
        var matches = new List<Runway>();
        // Only runways whose bounds contain the position count; a runway with no bounds never
        // matches.
        foreach (var rwy in targetAirport.Runways)
        {
            if(rwy.Bounds is not null && rwy.Bounds.Contains(location.ToPoint()))
                matches.Add(rwy);
        }

        // Sorted by distance from each runway's start location, so where bounds overlap, a runway
        // whose start is 300 m away comes before one whose start is 1200 m away.
        return matches.OrderBy(rwy => rwy.StartLocation.DistanceFrom(location).Meters).ToArray();
    }

    public async Task<Gate> GetCurrentGate(LatLonPoint location, Airport airport,
        CancellationToken cancellationToken = default)
    {
        Airport targetAirport;
        if (airport is null)
        {
            targetAirport = await FindClosestAirport(location, cancellationToken);
            if (targetAirport is null)
                return null;
        }
        else
        {
            targetAirport = await GetAirport(IcaoCode.From(airport.SimIcao), true, cancellationToken);
        }
        
        if (targetAirport is null)
            return null;
        
        foreach (var gate in targetAirport.Gates)
        {
            // Writes the distance onto each gate object of the airport, which may be the cached
            // instance, so every call overwrites the values left by the previous call.
            gate.Distance = location.DistanceFrom(gate.Location);
        }

        // Picks the nearest gate whose distance is under its own radius: a gate 10 m away with a
        // 15 m radius beats one 20 m away with a 30 m radius, and a gate 40 m away with a 30 m
        // radius is never chosen.
        return targetAirport.Gates.Where(x => x.Distance < x.Radius)
            .OrderBy(g => g.Distance.Meters)
            .FirstOrDefault();
    }

    public void Add(Airport apt)
    {
    }

    public bool IsAirportExcluded(string icao)
    {
        return false;
    }

    public Task Save()
    {
        return Task.CompletedTask;
    }
}
