// Stand-in for Mapsui (Mapsui.Extensions point/feature helpers).
namespace Mapsui.Extensions;

public static class PointExtensions
{
	public static MPoint ToMPoint(this (double x, double y) point) => new(point.x, point.y);
}

public static class FeatureExtensions
{
	public static IEnumerable<PointFeature> ToFeatures(this IEnumerable<MPoint> points) => points.Select(p => new PointFeature(p)).ToList();

	/// <summary> The joined extent of the features, or null when none has one. </summary>
	public static MRect? GetExtent(this IEnumerable<IFeature> features)
	{
		MRect? extent = null;
		foreach (var feature in features)
			extent = extent == null ? feature.Extent?.Copy() : extent.Join(feature.Extent);
		return extent;
	}
}
