// Stand-in for Mapsui.Tiling (Mapsui.Tiling.Layers.TileLayer, fetch/render strategies):
// takes its name from the tile source; renders: plain (no tiles are drawn).
using BruTile;
using Mapsui.Layers;
using Mapsui.Tiling.Fetcher;
using Mapsui.Tiling.Rendering;

namespace Mapsui.Tiling.Fetcher
{
	public interface IDataFetchStrategy
	{
	}
}

namespace Mapsui.Tiling.Rendering
{
	public interface IRenderFetchStrategy
	{
	}
}

namespace Mapsui.Tiling.Layers
{
	public class TileLayer : BaseLayer, Mapsui.Fetcher.IAsyncDataFetcher
	{
		public TileLayer(ITileSource tileSource, int minTiles = 200, int maxTiles = 300,
			IDataFetchStrategy? dataFetchStrategy = null, IRenderFetchStrategy? renderFetchStrategy = null,
			int minExtraTiles = -1, int maxExtraTiles = -1)
		{
			Name = tileSource.Name;
		}

		public override IEnumerable<IFeature> GetFeatures(MRect box, double resolution) => [];

		public void AbortFetch() { }

		public void ClearCache() { }
	}
}

namespace Mapsui.Tiling
{
	// The package's namespace holds more (not called here); callers import it.
	internal static class NamespaceMarker
	{
	}
}
