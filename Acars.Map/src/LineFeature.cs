/*
 * Holds a named line drawn on the map. It is one MemoryLayer that wraps a single GeometryFeature
 * and uses the given style, with a vertex list and an extent that both start empty.
 */
using NetTopologySuite.Geometries;
using Mapsui;
using Mapsui.Layers;
using Mapsui.Styles;
using MPoint = Mapsui.MPoint;
using Acars.Map;
using Mapsui.Nts.Extensions;
using Mapsui.Nts;

namespace Acars.Map;

public class LineFeature
{
    public LineFeature(string name, IStyle style)
    {
        Name = name;
        Vertices = [];
        LayerFeature = new();
        // The layer name is fixed here, so every instance gets the same layer name whatever name
        // is passed in.
        Layer = new("playerFlownLineLayer") { Style = style, Features = [LayerFeature] };
        Extent = new([]);
    }

    public string Name { get; }

    public MemoryLayer Layer { get; init; }

    public MRect Extent { get; set; }

    private GeometryFeature LayerFeature { get; set; }

    private List<Coordinate> Vertices { get; set; }
}
