/*
 * Supplies a dark-themed raster base map. Reading Layer builds the tile layer once per instance.
 * Its HTTP source fetches Carto dark_all PNG tiles, spreads requests over three server nodes and
 * sends a user agent derived from the running application's name.
 */
using Acars.Map.Helpers;
using Acars.Models.Client.Enums;
using BruTile;
using BruTile.Predefined;
using BruTile.Web;
using Mapsui.Tiling;
using Mapsui.Tiling.Layers;
using System;
using System.IO;

namespace Acars.Map.TileSource;

public class CartoStreetMapDark : ITileSource
{
    private TileLayer layer;
    public UserTheme ThemeType => UserTheme.Dark;
    /// <summary>
    /// Each entry replaces {s} in the URL template, so tiles come from three host names.
    /// </summary>
    private static readonly string[] serverNodes = ["a", "b", "c"];

    public TileLayer Layer
    {
        get
        {
            return this.layer ??= CreateTileLayer(null);
        }
    }

    private static readonly Attribution OpenStreetMapAttribution = new ("Map tiles by Carto, under CC BY 3.0. Data by OpenStreetMap, under ODbL.", "https://carto.com/basemaps/");
    private static TileLayer CreateTileLayer(string? userAgent = null)
    {
        // For an app whose friendly name is Acars.exe, this yields user-agent-of-Acars.
        userAgent ??= "user-agent-of-" + Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
        return new TileLayer(CreateTileSource(userAgent))
        {
            Name = MapTileType.CartoStreetMapDark.ToStringFast(),
        };
    }

    private static HttpTileSource CreateTileSource(string userAgent)
    {
        // Unlike the light source, no persistent cache is passed here.
        return new HttpTileSource(new GlobalSphericalMercator(),
            "https://cartodb-basemaps-{s}.global.ssl.fastly.net/dark_all/{z}/{x}/{y}.png",
            serverNodes: serverNodes,
            name: MapTileType.CartoStreetMapDark.ToStringFast(), attribution: OpenStreetMapAttribution, configureHttpRequestMessage: r => r.Headers.TryAddWithoutValidation("User-Agent", userAgent));
    }

}
