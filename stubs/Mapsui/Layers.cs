// Stand-in for Mapsui (Mapsui.Layers: ILayer, BaseLayer, MemoryLayer, WritableLayer, IDynamic, ILayerDataSource).
using Mapsui.Extensions;
using Mapsui.Styles;

namespace Mapsui.Layers;

public interface IDynamic
{
	event EventHandler? DataChanged;
	void DataHasChanged();
}

public interface ILayerDataSource<out T> where T : class
{
	T? DataSource { get; }
}

public interface ILayer : IDisposable
{
	string Name { get; set; }
	bool Enabled { get; set; }
	IStyle? Style { get; set; }
	MRect? Extent { get; }
	IEnumerable<IFeature> GetFeatures(MRect box, double resolution);
}

public abstract class BaseLayer : ILayer, IDynamic
{
	protected BaseLayer() : this(string.Empty) { }

	protected BaseLayer(string name) => Name = name;

	public string Name { get; set; }
	public bool Enabled { get; set; } = true;
	public IStyle? Style { get; set; } = new VectorStyle();
	public virtual MRect? Extent => null;

	public abstract IEnumerable<IFeature> GetFeatures(MRect box, double resolution);

	public event EventHandler? DataChanged;

	public virtual void DataHasChanged() => DataChanged?.Invoke(this, EventArgs.Empty);

	public virtual void Dispose() { }

	public override string ToString() => Name;
}

public class MemoryLayer : BaseLayer
{
	public MemoryLayer() { }

	public MemoryLayer(string name) : base(name) { }

	public IEnumerable<IFeature> Features { get; set; } = [];

	public override MRect? Extent => Features.GetExtent();

	public override IEnumerable<IFeature> GetFeatures(MRect box, double resolution) =>
		Features.Where(f => box.Intersects(f.Extent)).ToList();
}

public class WritableLayer : BaseLayer
{
	private readonly List<IFeature> _features = [];
	private readonly object _lock = new();

	public override MRect? Extent
	{
		get { lock (_lock) return _features.GetExtent(); }
	}

	public IEnumerable<IFeature> GetFeatures()
	{
		lock (_lock) return _features.ToList();
	}

	public override IEnumerable<IFeature> GetFeatures(MRect box, double resolution)
	{
		lock (_lock) return _features.Where(f => box.Intersects(f.Extent)).ToList();
	}

	public void Add(IFeature feature)
	{
		lock (_lock) _features.Add(feature);
	}

	public void AddRange(IEnumerable<IFeature> features)
	{
		lock (_lock) _features.AddRange(features);
	}

	public bool TryRemove(IFeature feature)
	{
		lock (_lock) return _features.Remove(feature);
	}

	public void Clear()
	{
		lock (_lock) _features.Clear();
	}
}
