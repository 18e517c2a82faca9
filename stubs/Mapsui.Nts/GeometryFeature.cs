// Stand-in for Mapsui.Nts (Mapsui.Nts.GeometryFeature, Mapsui.Nts.Extensions): a feature holding an NTS geometry.
using NetTopologySuite.Geometries;

namespace Mapsui.Nts
{
	public class GeometryFeature : BaseFeature
	{
		public GeometryFeature() { }

		public GeometryFeature(Geometry? geometry) => Geometry = geometry;

		public GeometryFeature(GeometryFeature feature) : base(feature) => Geometry = feature.Geometry?.Copy();

		public Geometry? Geometry { get; set; }

		public override MRect? Extent => Geometry == null || Geometry.IsEmpty
			? null
			: new MRect(Geometry.EnvelopeInternal.MinX, Geometry.EnvelopeInternal.MinY, Geometry.EnvelopeInternal.MaxX, Geometry.EnvelopeInternal.MaxY);

		public override void CoordinateVisitor(Action<double, double, CoordinateSetter> visit)
		{
			if (Geometry == null)
				return;
			foreach (var coordinate in Geometry.Coordinates)
				visit(coordinate.X, coordinate.Y, (x, y) =>
				{
					coordinate.X = x;
					coordinate.Y = y;
				});
			Geometry.GeometryChanged();
		}
	}
}

namespace Mapsui.Nts.Extensions
{
	public static class CoordinateExtensions
	{
		public static MPoint ToMPoint(this Coordinate coordinate) => new(coordinate.X, coordinate.Y);

		public static Point ToPoint(this MPoint point) => new(point.X, point.Y);
	}
}
