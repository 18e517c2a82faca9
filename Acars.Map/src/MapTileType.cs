/*
 * Enumerates the base map tile sets. The values' ToStringFast text serves as tile layer and source
 * names in these files.
 */
using System.ComponentModel;

namespace Acars.Map;

public enum MapTileType
{
    [Description("TelsaTraLight")] TelsaTraLight,

    [Description("OpenStreetMap")] OpenStreetMap,

    [Description("TelsaTraDark")] TelsaTraDark,

    [Description("FlightAware")] FlightAware,
    [Description("ESRI World Imagery")] ESRIWorldImagery,
    [Description("CartoStreetMap")] CartoStreetMap,
    [Description("CartoStreetMapDark")] CartoStreetMapDark,
}
