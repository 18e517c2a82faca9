/*
 * Supplies the light-theme tile layer from the TelsaTra tile server through ITileSource. Layer
 * builds the Mapsui tile layer lazily on first access and then keeps returning it. The layer is
 * created with Enabled set to false, so it stays hidden until something switches it on.
 */
using Acars.Models.Client.Enums;
using BruTile;
using BruTile.Cache;
using BruTile.Predefined;
using BruTile.Web;
using Mapsui.Tiling.Layers;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;

namespace Acars.Map.TileSource;

public class TelsaTraLightMap : ITileSource
{
    private static readonly Attribution ProtomapsAttribution = new("© OpenStreetMap contributors, © Protomaps", "https://protomaps.com");

    private static IPersistentCache<byte[]>? DefaultCache;

    /// <summary>
    /// The property's backing field is null until the first read; ??= then creates the layer, and
    /// later reads reuse it.
    /// </summary>
    [field: AllowNull, MaybeNull]
    public TileLayer Layer => field ??= CreateTileLayer();

    public UserTheme ThemeType => UserTheme.Light;

    /// <summary>
    /// When no user agent is passed, the fixed browser string is used instead; the extra-tile
    /// counts limit cached tiles.
    /// </summary>
    private static TileLayer CreateTileLayer(string? userAgent = null) => new(CreateTileSource(userAgent ?? "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:127.0) Gecko/20100101 Firefox/127.0"), minExtraTiles: 200, maxExtraTiles: 300)
    {
        Name = MapTileType.TelsaTraLight.ToStringFast(),
        Enabled = false
    };

    private static HttpTileSource CreateTileSource(string userAgent)
    {
        // The user agent header is attached to each request without format checks.
        Action<HttpRequestMessage> requestModifier = r =>
        {
            r.Headers.TryAddWithoutValidation("User-Agent", userAgent);
        };

        // The URL takes 256-pixel PNG tiles from the light style in spherical Mercator; server
        // nodes and API key stay unset.
        return new(new GlobalSphericalMercator(),
            "https://tiles.telsatra.net/styles/light/256/{z}/{x}/{y}.png",
            null,
            null,
            MapTileType.TelsaTraLight.ToStringFast(),
            DefaultCache,
            ProtomapsAttribution,
            requestModifier);
    }
}
