// Stand-in for Mapsui.Wpf (Mapsui.UI.Wpf.MapControl): holds the map and keeps its navigator sized to the
// control; nothing is drawn (plain).
using System.Windows;
using System.Windows.Controls;

namespace Mapsui.UI.Wpf;

public class MapControl : Grid, IMapControl
{
    public MapControl()
    {
        SizeChanged += (_, e) => Map?.Navigator.SetSize(e.NewSize.Width, e.NewSize.Height);
    }

    public Map? Map { get; set; }

    public void Dispose() => Map?.Dispose();
}
