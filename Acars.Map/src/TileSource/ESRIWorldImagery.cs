/*
 * Supplies a lazily built Mapsui tile layer that fetches ESRI World Imagery tiles over HTTP in
 * global spherical Mercator, sending a fixed browser User-Agent with each request. The layer and
 * source are both named with the enum's display string "ESRI World Imagery".
 */
using Acars.Models.Client.Enums;
using BruTile;
using BruTile.Cache;
using BruTile.Predefined;
using BruTile.Web;
using Mapsui.Tiling.Fetcher;
using Mapsui.Tiling.Layers;
using Mapsui.Tiling.Rendering;

namespace Acars.Map.TileSource;

public class ESRIWorldImagery : ITileSource
{
    protected static readonly IPersistentCache<byte[]>? DefaultCache;
    
    private static readonly Attribution OpenStreetMapAttribution =
        new("Esri, Maxar, Earthstar Geographics, and the GIS User Community",
            "https://www.arcgis.com/home/group.html?id=30de8da907d240a0bccd5ad3ff25ef4a#overview");
    
    /// <summary>
    /// Reported as a light theme.
    /// </summary>
    public UserTheme ThemeType => UserTheme.Light;
    
    private TileLayer? layer;
    
    /// <summary>
    /// Built on first access and then reused, so every caller shares one TileLayer.
    /// </summary>
    public TileLayer Layer
    {
        get
        {
            if (layer != null) return layer;

            layer = CreateTileLayer();
            
            return layer;
        }
    }

    private static TileLayer CreateTileLayer(string? userAgent = null)
    {
        // Layer always calls this without an argument, so this default User-Agent is the one sent.
        userAgent ??= "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:127.0) Gecko/20100101 Firefox/127.0";
        return new TileLayer(CreateTileSource(userAgent!))
        {
            Name = MapTileType.ESRIWorldImagery.ToStringFast()
        };
    }

    private static HttpTileSource CreateTileSource(string userAgent)
    {
        // The template puts row before column: {z}/{y}/{x}.
        return new HttpTileSource(new GlobalSphericalMercator(),
            // https://server.arcgisonline.com/ArcGIS/rest/services/World_Imagery/MapServer
            "https://server.arcgisonline.com/ArcGIS/rest/services/World_Imagery/MapServer/tile/{z}/{y}/{x}",
            persistentCache: DefaultCache,
            name: MapTileType.ESRIWorldImagery.ToStringFast(),
            attribution: OpenStreetMapAttribution,
            configureHttpRequestMessage: r => { r.Headers.TryAddWithoutValidation("User-Agent", userAgent);});
    }
}
