// Stand-in for BruTile (BruTile, BruTile.Cache, BruTile.Predefined, BruTile.Web): tile addressing and an
// HTTP tile source that fills the URL template and fetches the tile, with an optional persistent cache.
namespace BruTile
{
	public record Attribution(string? Text = null, string? Url = null);

	public record TileIndex(int Col, int Row, int Level);

	public class TileInfo
	{
		public TileIndex Index { get; set; } = new(0, 0, 0);
	}

	public interface ITileSchema
	{
		string Name { get; }
		string Srs { get; }
		IDictionary<int, double> Resolutions { get; }
	}

	public interface ITileProvider
	{
		Task<byte[]?> GetTileAsync(TileInfo tileInfo);
	}

	public interface ITileSource : ITileProvider
	{
		ITileSchema Schema { get; }
		string Name { get; }
		Attribution Attribution { get; }
	}
}

namespace BruTile.Cache
{
	public interface ITileCache<T>
	{
		void Add(TileIndex index, T tile);
		void Remove(TileIndex index);
		T? Find(TileIndex index);
	}

	public interface IPersistentCache<T> : ITileCache<T>
	{
	}
}

namespace BruTile.Predefined
{
	/// <summary> The web-mercator (EPSG:3857) schema, 256 px tiles, levels 0..19. </summary>
	public class GlobalSphericalMercator : ITileSchema
	{
		public string Name => "GlobalSphericalMercator";
		public string Srs => "EPSG:3857";
		public IDictionary<int, double> Resolutions { get; } =
			Enumerable.Range(0, 20).ToDictionary(z => z, z => 156543.03392804097 / Math.Pow(2, z));
	}
}

namespace BruTile.Web
{
	using BruTile.Cache;

	public class HttpTileSource : ITileSource
	{
		private static readonly HttpClient HttpClient = new();
		private readonly string _urlFormatter;
		private readonly List<string> _serverNodes;
		private readonly string? _apiKey;
		private readonly IPersistentCache<byte[]>? _persistentCache;
		private readonly Action<HttpRequestMessage>? _configureHttpRequestMessage;
		private int _nodeCounter;

		public HttpTileSource(ITileSchema tileSchema, string urlFormatter, IEnumerable<string>? serverNodes = null,
			string? apiKey = null, string? name = null, IPersistentCache<byte[]>? persistentCache = null,
			Attribution? attribution = null, Action<HttpRequestMessage>? configureHttpRequestMessage = null)
		{
			Schema = tileSchema;
			_urlFormatter = urlFormatter;
			_serverNodes = serverNodes?.ToList() ?? [];
			_apiKey = apiKey;
			Name = name ?? string.Empty;
			_persistentCache = persistentCache;
			Attribution = attribution ?? new Attribution();
			_configureHttpRequestMessage = configureHttpRequestMessage;
		}

		public ITileSchema Schema { get; }
		public string Name { get; }
		public Attribution Attribution { get; }

		public Uri GetUri(TileInfo info)
		{
			var url = _urlFormatter
				.Replace("{x}", info.Index.Col.ToString())
				.Replace("{y}", info.Index.Row.ToString())
				.Replace("{z}", info.Index.Level.ToString())
				.Replace("{k}", _apiKey ?? string.Empty);
			if (_serverNodes.Count > 0)
				url = url.Replace("{s}", _serverNodes[Interlocked.Increment(ref _nodeCounter) % _serverNodes.Count]);
			return new Uri(url);
		}

		public async Task<byte[]?> GetTileAsync(TileInfo tileInfo)
		{
			var cached = _persistentCache?.Find(tileInfo.Index);
			if (cached != null)
				return cached;
			using var request = new HttpRequestMessage(HttpMethod.Get, GetUri(tileInfo));
			_configureHttpRequestMessage?.Invoke(request);
			using var response = await HttpClient.SendAsync(request);
			response.EnsureSuccessStatusCode();
			var bytes = await response.Content.ReadAsByteArrayAsync();
			_persistentCache?.Add(tileInfo.Index, bytes);
			return bytes;
		}
	}
}
