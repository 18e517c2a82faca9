// Stand-in for Mapsui (Mapsui.IFeature, BaseFeature, PointFeature, FetchInfo, MBoxFit).
using Mapsui.Styles;

namespace Mapsui;

public delegate void CoordinateSetter(double x, double y);

public interface IFeature
{
	ICollection<IStyle> Styles { get; set; }
	object? this[string key] { get; set; }
	IEnumerable<string> Fields { get; }
	MRect? Extent { get; }
	/// <summary> Visits every coordinate; the setter writes a new value in place. </summary>
	void CoordinateVisitor(Action<double, double, CoordinateSetter> visit);
}

public abstract class BaseFeature : IFeature
{
	private readonly Dictionary<string, object?> _fields = [];

	protected BaseFeature() { }

	protected BaseFeature(BaseFeature feature)
	{
		Styles = feature.Styles.ToList();
		foreach (var field in feature._fields)
			_fields[field.Key] = field.Value;
	}

	public ICollection<IStyle> Styles { get; set; } = new List<IStyle>();

	public object? this[string key]
	{
		get => _fields.GetValueOrDefault(key);
		set => _fields[key] = value;
	}

	public IEnumerable<string> Fields => _fields.Keys;

	public abstract MRect? Extent { get; }

	public abstract void CoordinateVisitor(Action<double, double, CoordinateSetter> visit);
}

public class PointFeature : BaseFeature
{
	public PointFeature(MPoint point) => Point = point;

	public PointFeature(double x, double y) : this(new MPoint(x, y)) { }

	public PointFeature(PointFeature feature) : base(feature) => Point = feature.Point.Copy();

	public MPoint Point { get; }

	public override MRect? Extent => Point.MRect;

	public override void CoordinateVisitor(Action<double, double, CoordinateSetter> visit)
	{
		visit(Point.X, Point.Y, (x, y) =>
		{
			Point.X = x;
			Point.Y = y;
		});
	}
}

public class FetchInfo
{
	/// <summary>
	/// Only the extent is kept; the resolution and crs arguments are dropped, while Mapsui's
	/// FetchInfo also exposes them as Resolution and CRS.
	/// </summary>
	public FetchInfo(MRect extent, double resolution, string? crs = null)
	{
		Extent = extent;
	}

	public MRect Extent { get; }
}

public enum MBoxFit
{
	Fit,
	Fill,
	FitWidth,
	FitHeight
}
