/*
 * Builds a Mapsui tile layer over FlightAware's raster tile service. CreateTileLayer wraps the
 * HTTP source from CreateTileSource, falls back to a fixed browser user agent when none is given,
 * and names the layer after the FlightAware enum value.
 */
using BruTile;
using BruTile.Cache;
using BruTile.Predefined;
using BruTile.Web;
using Mapsui.Tiling.Layers;
using Serilog;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;

namespace Acars.Map.TileSource;

[SuppressMessage("Minor Code Smell", "S1075:URIs should not be hardcoded", Justification = "<Pending>")]
public static class FlightAwareMap
{
    private static readonly Attribution OpenStreetMapAttribution = new("© OpenStreetMap contributors, © FlightAware", "https://carto.com/basemaps/");

    private static IPersistentCache<byte[]>? DefaultCache;

    /// <summary>
    /// minExtraTiles and maxExtraTiles bound how many tiles beyond the visible ones the layer keeps
    /// in memory.
    /// </summary>
    public static TileLayer CreateTileLayer(string? userAgent = null) => new(CreateTileSource(userAgent ?? "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:127.0) Gecko/20100101 Firefox/127.0"), minExtraTiles: 200, maxExtraTiles: 300)
    {
        Name = MapTileType.FlightAware.ToStringFast(),
    };

    private static HttpTileSource CreateTileSource(string userAgent)
    {
        // TryAddWithoutValidation adds the user agent to each outgoing tile request without
        // checking the header's format.
        Action<HttpRequestMessage> requestModifier = r =>
        {
            r.Headers.TryAddWithoutValidation("User-Agent", userAgent);
        };

        // Tiles use the global spherical Mercator schema, with {z}/{x}/{y} filled per tile; the
        // two nulls leave server nodes and API key unset.
        return new(new GlobalSphericalMercator(),
            "https://tiles.flightaware.com/images/tilecache/classic/mobile.2.0.2/{z}/{x}/{y}.png",
            null,
            null,
            MapTileType.FlightAware.ToStringFast(),
            DefaultCache,
            OpenStreetMapAttribution,
            requestModifier);
    }
}
