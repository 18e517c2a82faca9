/*
 * Supplies a light-themed raster base map. The first read of Layer builds a tile layer over an
 * HTTP source that fetches Carto Voyager PNG tiles in spherical Mercator. The layer is kept in a
 * field and returned on every later read. It starts disabled, so it draws only once something
 * enables it.
 */
using System.Diagnostics.CodeAnalysis;
using Acars.Map.Helpers;
using Acars.Models.Client.Enums;
using BruTile;
using BruTile.Cache;
using BruTile.Predefined;
using BruTile.Web;
using Mapsui.Tiling;
using Mapsui.Tiling.Layers;

namespace Acars.Map.TileSource;

public class CartoStreetMap : ITileSource
{
    private static IPersistentCache<byte[]>? DefaultCache;
    public UserTheme ThemeType => UserTheme.Light;

    [AllowNull]
    [MaybeNull]
    private TileLayer layer;

    public TileLayer Layer
    {
        get
        {
            // Null is passed, so CreateTileLayer falls back to its fixed browser-style user agent.
            return this.layer ??= CreateTileLayer(null);
        }
    }

    private static readonly Attribution OpenStreetMapAttribution = new("© OpenStreetMap contributors, © CARTO", "https://carto.com/basemaps/");

    private static TileLayer CreateTileLayer(string? userAgent = null)
    {
        userAgent ??= $"Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:127.0) Gecko/20100101 Firefox/127.0";
        return new TileLayer(CreateTileSource(userAgent))
        {
            Name = MapTileType.CartoStreetMap.ToStringFast(),
            Enabled = false
        };
    }

    private static HttpTileSource CreateTileSource(string userAgent)
    {
        // TryAddWithoutValidation sets the User-Agent header on each tile request without parsing
        // the value.
        return new HttpTileSource(new GlobalSphericalMercator(),
            "https://c.basemaps.cartocdn.com/rastertiles/voyager/{z}/{x}/{y}.png",
            name: MapTileType.CartoStreetMap.ToStringFast(), persistentCache: DefaultCache, attribution: OpenStreetMapAttribution, configureHttpRequestMessage: r => r.Headers.TryAddWithoutValidation("User-Agent", userAgent));
    }
}
