// Stand-in for Mapsui (Mapsui.Map, LayerCollection): holds the layers and widgets; draws nothing.
using Mapsui.Layers;
using Mapsui.Widgets;

namespace Mapsui;

public class Map : IDisposable
{
	public string? CRS { get; set; }

	public LayerCollection Layers { get; } = new();

	public List<IWidget> Widgets { get; } = [];

	public Navigator Navigator { get; } = new();

	/// <summary> Asks for the view to be drawn again (nothing is drawn). </summary>
	public void RefreshGraphics() { }

	public void ClearCache()
	{
		foreach (var layer in Layers.OfType<Fetcher.IAsyncDataFetcher>())
			layer.ClearCache();
	}

	public MRect? Extent => Layers.Select(l => l.Extent).Where(e => e != null).Aggregate((MRect?)null, (a, e) => a == null ? e : a.Join(e));

	public void Dispose()
	{
		foreach (var layer in Layers)
			layer.Dispose();
		Layers.Clear();
	}
}

/// <summary> Layers in draw order; a lower group draws first, within a group in the order added. </summary>
public class LayerCollection : IEnumerable<ILayer>
{
	private readonly List<(ILayer Layer, int Group)> _layers = [];

	public int Count => _layers.Count;

	public void Add(ILayer layer, int group = 0)
	{
		var index = _layers.FindLastIndex(l => l.Group <= group) + 1;
		_layers.Insert(index, (layer, group));
	}

	public bool Contains(ILayer layer) => _layers.Exists(l => l.Layer == layer);

	public bool Remove(ILayer layer) => _layers.RemoveAll(l => l.Layer == layer) > 0;

	public void Clear() => _layers.Clear();

	public IEnumerator<ILayer> GetEnumerator() => _layers.Select(l => l.Layer).GetEnumerator();

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
}
