// Stand-in for Mapsui (Mapsui.Providers: IProvider, MemoryProvider; Mapsui.Fetcher.IAsyncDataFetcher).
using Mapsui.Extensions;

namespace Mapsui.Providers
{
	public interface IProvider
	{
		string? CRS { get; set; }
		MRect? GetExtent();
		Task<IEnumerable<IFeature>> GetFeaturesAsync(FetchInfo fetchInfo);
	}

	public class MemoryProvider : IProvider
	{
		public MemoryProvider() { }

		public MemoryProvider(IEnumerable<IFeature> features) => Features = features.ToList();

		public IReadOnlyList<IFeature> Features { get; protected set; } = [];

		public string? CRS { get; set; }

		public virtual MRect? GetExtent() => Features.GetExtent();

		public virtual Task<IEnumerable<IFeature>> GetFeaturesAsync(FetchInfo fetchInfo) =>
			Task.FromResult<IEnumerable<IFeature>>(Features.Where(f => fetchInfo.Extent.Intersects(f.Extent)).ToList());
	}
}

namespace Mapsui.Fetcher
{
	public interface IAsyncDataFetcher
	{
		void AbortFetch();
		void ClearCache();
	}
}
