/*
 * Provides a single aircraft marker for a Mapsui map. UpdatePlayerPosition moves the held point,
 * restyles it for the heading and raises DataChanged so listeners refetch. GetFeaturesAsync
 * answers each fetch with one feature built from that point, tagged with an ID and the heading.
 */
using Mapsui;
using Mapsui.Layers;
using Mapsui.Providers;
using BRILEVIO.Utilities.GeoUtils;

namespace Acars.Map.Layers;

public class PlayerLocationLayer : MemoryProvider, IDynamic, IDisposable
{
    private readonly PointFeature _playerPosition;
    private int _heading;

    public PlayerLocationLayer()
    {
        // Until the first update, the marker sits at 0,0 with the icon built without a heading.
        _playerPosition = new(0, 0)
        {
            Styles = [MapLayersBase.GetAircraftIcon()]
        };
    }

    public void UpdatePlayerPosition(LatLonPoint location, int heading)
    {
        MPoint mPoint = location.ToMPoint();
        // Coordinates are written onto the existing point rather than replacing it, so
        // _playerPosition keeps the same feature instance.
        _playerPosition.Point.X = mPoint.X;
        _playerPosition.Point.Y = mPoint.Y;
        _playerPosition.Styles = [MapLayersBase.GetAircraftIcon(heading)];
        _heading = heading;
        DataChanged?.Invoke(this, EventArgs.Empty);
    }

    public override Task<IEnumerable<IFeature>> GetFeaturesAsync(FetchInfo fetchInfo)
    {
        List<PointFeature> features = [];
        features.Add(new(_playerPosition)
        {
            ["ID"] = "playerPosition",
            ["heading"] = _heading,
            Styles = [MapLayersBase.GetAircraftIcon(_heading)]
        });
        return Task.FromResult<IEnumerable<IFeature>>(features);
    }

    public void Dispose()
    {
    }

    public event EventHandler? DataChanged;

    public void DataHasChanged()
    {
    }
}
