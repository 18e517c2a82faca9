// Stand-in for BruTile (BruTile, BruTile.Cache, BruTile.Predefined, BruTile.Web): the tile source types the map's
// tile layers are built from; the map renders no tiles, so nothing is fetched.
namespace BruTile
{
	public record Attribution(string? Text = null, string? Url = null);

	public interface ITileSchema;

	public interface ITileSource
	{
		string Name { get; }
	}
}

namespace BruTile.Cache
{
	public interface IPersistentCache<T>;
}

namespace BruTile.Predefined
{
	/// <summary> The web-mercator (EPSG:3857) schema. </summary>
	public class GlobalSphericalMercator : ITileSchema;
}

namespace BruTile.Web
{
	using BruTile.Cache;

	public class HttpTileSource(ITileSchema tileSchema, string urlFormatter, IEnumerable<string>? serverNodes = null,
		string? apiKey = null, string? name = null, IPersistentCache<byte[]>? persistentCache = null,
		Attribution? attribution = null, Action<HttpRequestMessage>? configureHttpRequestMessage = null) : ITileSource
	{
		public string Name { get; } = name ?? string.Empty;
	}
}
