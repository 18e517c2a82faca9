/*
 * Pairs a map tile layer with the user theme it suits.
 */
using Acars.Models.Client.Enums;

namespace Acars.Map.TileSource;

public interface ITileSource
{
    UserTheme ThemeType { get; }
    Mapsui.Tiling.Layers.TileLayer Layer { get; }
}
