/*
 * Declares a Mapsui layer with the same async-fetch and data-source interfaces as the flight plan
 * layer; GetFeatures returns no features, whatever box or resolution is requested.
 */
using Mapsui;
using Mapsui.Fetcher;
using Mapsui.Layers;
using Mapsui.Providers;

namespace Acars.Map.Layers;
public class FlownRouteLayer : BaseLayer, IAsyncDataFetcher, ILayerDataSource<IProvider>
{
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
