/*
 * Shared base for map layer sets, holding the map and navigator it acts on. It builds aircraft
 * icon styles from embedded SVG resources, picking a white variant when the static UserTheme is
 * Light. It also computes padded bounding boxes for point sets and zooms the navigator to fit
 * them.
 */
using Acars.Map.Renderer;
using Acars.Map.Resources;
using Acars.Models.Client.Enums;
using Mapsui;
using Mapsui.Animations;
using Mapsui.Extensions;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Tiling.Layers;
using Serilog;
using System.Collections.Concurrent;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Map;

public class MapLayersBase
{
    /// <summary> Cache of image ids/indexes to avoid adding each image to the provider more than once. </summary>
    private static readonly ConcurrentDictionary<string, int> ImageCache = new();

    public MapLayersBase(Mapsui.Map map, Mapsui.Navigator navigator)
    {
        Map = map;
        Navigator = navigator;
    }

    public static UserTheme UserTheme { get; set; }

    protected static ImageStyle? _aircraftIcon { get; set; }

    protected Mapsui.Map Map { get; set; }

    protected Mapsui.Navigator Navigator { get; set; }

    protected static string GetResourcePath(string imagePath)
    {
        return $"embedded://Acars.Map.Resources.Images.{imagePath}";
    }

    public static ImageStyle GetAircraftIcon(double heading = 0)
    {
        string icon = "ic_fluent_airplane_24_filled.svg";
        // The rotation subtracts 90 degrees, so a heading of 90 gives a rotation of 0 and a
        // heading of 0 gives -90.
        if (UserTheme == UserTheme.Light)
            icon = "ic_fluent_airplane_24_filled-white.svg";
        // Create image style
        ImageStyle style = new ImageStyle
        {
            Image = GetResourcePath(icon),
            SymbolScale = 1.2,
            SymbolRotation = heading - 90
        };

        return style;
    }

    protected static ImageStyle GetAircraftIconForFeature(IFeature feature)
    {
        // One static style is created on the first call and returned on every later call. Its icon
        // file depends on UserTheme only at that first call.
        if (_aircraftIcon == null)
        {
            string icon = "ic_fluent_airplane_24_filled.svg";
            if (UserTheme == UserTheme.Light)
                icon = "ic_fluent_airplane_24_filled-white.svg";
            // Create image style
            ImageStyle style = new ImageStyle
            {
                Image = GetResourcePath(icon),
                SymbolScale = 1.2,
            };
            _aircraftIcon = style;
        }

        // This overwrites the rotation on the shared instance, so every caller holding it sees the
        // latest feature's heading. The "heading" attribute must be present and castable to int.
        _aircraftIcon.SymbolRotation = (int)feature["heading"] - 90;

        return _aircraftIcon;
    }

    protected static MRect? GetBoundingBox(List<LatLonPoint> markers)
    {
        // Lon/lat points are first projected to spherical Mercator. The extent is then scaled by
        // 2.5, so a box 100 units wide becomes 250 wide. An empty input stays null.
        return markers.Select(x => SphericalMercator.FromLonLat(x.Longitude, x.Latitude).ToMPoint()).ToFeatures().GetExtent()?.Multiply(2.5);
    }

    protected static MRect? GetBoundingBox(List<IFeature> markers)
    {
        return markers.GetExtent()?.Multiply(2.5);
    }

    protected static MRect? GetBoundingBox(List<MPoint> markers)
    {
        return markers.ToFeatures().GetExtent()?.Multiply(2.5);
    }

    public void ZoomToMarkers(List<IFeature> markers)
    {
        // With a single point the extent would have no area, so fewer than two markers leaves the
        // view unchanged.
        if (markers.Count < 2)
            return;
        MRect? boundingBox = GetBoundingBox(markers);
        if (boundingBox == null)
            return;
        Navigator.ZoomToBox(boundingBox, MBoxFit.Fit, -1, Easing.Linear);
    }
}
