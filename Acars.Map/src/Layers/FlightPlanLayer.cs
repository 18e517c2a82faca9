/*
 * Declares a map layer that plugs into Mapsui's layer, async-fetch and data-source interfaces;
 * GetFeatures yields an empty sequence for any extent and resolution.
 */
using Mapsui;
using Mapsui.Fetcher;
using Mapsui.Layers;
using Mapsui.Providers;

namespace Acars.Map.Layers;
public class FlightPlanLayer : BaseLayer, IAsyncDataFetcher, ILayerDataSource<IProvider>
{
    public List<IFeature> Features { get; set; } = [];
    /// <summary>
    /// The yield break makes this an iterator, so callers get a valid empty enumerable rather than
    /// null.
    /// </summary>
    public override IEnumerable<IFeature> GetFeatures(MRect box, double resolution)
    {
        yield break;
    }
    public void AbortFetch()
    {
    }


    public void ClearCache()
    {
    }


    public void RefreshData(FetchInfo fetchInfo, Action<Func<Task>> enqueueFetch)
    {
    }

    public void RefreshData(FetchInfo fetchInfo)
    {
    }

    public IProvider? DataSource { get; }
}
