// Stand-in for Mapsui.Tiling (Mapsui.Tiling.Layers.TileLayer, fetch/render strategies):
// holds the tile source; renders: plain (no tiles are drawn).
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
			TileSource = tileSource;
			MinTiles = minTiles;
			MaxTiles = maxTiles;
			MinExtraTiles = minExtraTiles;
			MaxExtraTiles = maxExtraTiles;
			Name = tileSource.Name;
		}

		public ITileSource TileSource { get; }
		public int MinTiles { get; }
		public int MaxTiles { get; }
		public int MinExtraTiles { get; }
		public int MaxExtraTiles { get; }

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
