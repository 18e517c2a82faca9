/*
 * Builds the Web Mercator map and controls which of its tile layers show. The static constructor
 * fills TileSources before any member runs. ConfigureMap adds every tile source's layer and a
 * scale bar. MapLayerUpdateLightDarkMode and EnableLayer then switch those same layer objects on
 * or off, by theme or by name. The player, remote and scenery layer holders are static properties
 * that start null until something assigns them.
 */
using Acars.Map.TileSource;
using Acars.Models.Client.Enums;
using Mapsui;
using Mapsui.Extensions;
using Mapsui.Logging;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Tiling;
using Mapsui.Widgets;
using Mapsui.Widgets.ScaleBar;
using UnitsNet;

namespace Acars.Map;

public static class MapConfig
{
    public static readonly List<ITileSource> TileSources;

    /// <summary>
    /// The two sources are created once per process, and their layer objects are then reused by
    /// every map.
    /// </summary>
    static MapConfig()
    {
        TileSources = [];
        TileSources.Add(new TelsaTraLightMap());
        TileSources.Add(new TelsaTraDarkMap());
    }

    public static PlayerLayers PlayerLayers { get; set; }

    public static RemoteMapLayers RemoteLayers { get; set; }

    public static SceneryLayers SceneryLayers { get; set; }

    public static Mapsui.Map ConfigureMap()
    {
        var map = new Mapsui.Map
        {
            CRS = "EPSG:3857"
        };
        // The handler is added on each call, so calling ConfigureMap twice sends each Mapsui
        // message to Serilog twice.
        Logger.LogDelegate += (_, message, ex) =>
        {
            Serilog.Log.Verbose("Mapsui message: {message} | Exception: {error}", message, ex?.Message);
        };

        ConfigureTileLayers(map);
        ConfigureWidgets(map);

        return map;
    }

    /// <summary>
    /// Update so that Mapsui is capable of handling light and dark theme changes.
    /// </summary>
    public static void MapLayerUpdateLightDarkMode(Mapsui.Map map, UserTheme theme)
    {
        // Matching is by theme alone, so any number of sources can be on at once, including none.
        foreach (var mapSource in TileSources)
        {
            mapSource.Layer.Enabled = mapSource.ThemeType == theme;
        }
    }

    public static void EnableLayer(Mapsui.Map map, MapTileType tileType)
    {
        foreach (var mapLayer in map.Layers)
        {
            // Non-tile layers are skipped by reference, so overlays keep their own Enabled state.
            if (!TileSources.Any(s => ReferenceEquals(s.Layer, mapLayer)))
                continue;
            // Every other tile layer is disabled.
            mapLayer.Enabled = mapLayer.Name == tileType.ToStringFast();
        }
    }

    public static int DistanceToResolution(
        Navigator navigator,
        UnitsNet.Length length)
    {
        return navigator.Resolutions.Count - 2;
    }

    public static void ConfigureTileLayers(Mapsui.Map map)
    {
        foreach (var tileSource in TileSources)
        {
            // Inserting at index 0 puts tile layers under every existing layer. The Contains check
            // stops a second ConfigureTileLayers call from adding duplicates.
            if (map.Layers.Contains(tileSource.Layer) == false)
                map.Layers.Add(tileSource.Layer, 0);
        }
    }

    public static void ConfigureWidgets(Mapsui.Map map)
    {
        map.Widgets.Add(new ScaleBarWidget(map)
        {
            TextAlignment = Alignment.Center,
            HorizontalAlignment = Mapsui.Widgets.HorizontalAlignment.Left,
            VerticalAlignment = Mapsui.Widgets.VerticalAlignment.Bottom,
            TextColor = Color.Black,
            Halo = Color.White,
            Font = new Font { Size = 12 },
            ScaleBarMode = ScaleBarMode.Both,
            Height = 19,
            MaxWidth = 200,
            TickLength = 5,
            ShowEnvelop = false,
            UnitConverter = NauticalUnitConverter.Instance,
        });
    }
}
