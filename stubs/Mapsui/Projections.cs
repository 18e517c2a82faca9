// Stand-in for Mapsui (Mapsui.Projections: SphericalMercator, Projection): WGS84 (EPSG:4326) <-> EPSG:3857.
namespace Mapsui.Projections;

public static class SphericalMercator
{
	private const double Radius = 6378137;
	private const double D2R = Math.PI / 180;
	private const double HalfPi = Math.PI / 2;

	public static (double x, double y) FromLonLat(double lon, double lat)
	{
		var lonRadians = D2R * lon;
		var latRadians = D2R * lat;
		var x = Radius * lonRadians;
		var y = Radius * Math.Log(Math.Tan(Math.PI * 0.25 + latRadians * 0.5));
		return (x, y);
	}

	public static (double lon, double lat) ToLonLat(double x, double y)
	{
		var ts = Math.Exp(-y / Radius);
		var latRadians = HalfPi - 2 * Math.Atan(ts);
		var lonRadians = x / Radius;
		return (lonRadians / D2R, latRadians / D2R);
	}
}

public interface IProjection
{
	(double X, double Y) Project(string fromCRS, string toCRS, double x, double y);
	void Project(string fromCRS, string toCRS, IFeature feature);
	void Project(string fromCRS, string toCRS, IEnumerable<IFeature> features);
}

public class Projection : IProjection
{
	private static Func<double, double, (double, double)> GetTransform(string fromCRS, string toCRS)
	{
		if (string.Equals(fromCRS, toCRS, StringComparison.OrdinalIgnoreCase))
			return (x, y) => (x, y);
		if (IsLonLat(fromCRS) && IsMercator(toCRS))
			return (x, y) => SphericalMercator.FromLonLat(x, y);
		if (IsMercator(fromCRS) && IsLonLat(toCRS))
			return (x, y) => SphericalMercator.ToLonLat(x, y);
		throw new NotSupportedException($"Projection from {fromCRS} to {toCRS} is not supported");
	}

	private static bool IsLonLat(string crs) => crs.Equals("EPSG:4326", StringComparison.OrdinalIgnoreCase);

	private static bool IsMercator(string crs) => crs.Equals("EPSG:3857", StringComparison.OrdinalIgnoreCase);

	public (double X, double Y) Project(string fromCRS, string toCRS, double x, double y) => GetTransform(fromCRS, toCRS)(x, y);

	public void Project(string fromCRS, string toCRS, IFeature feature)
	{
		var transform = GetTransform(fromCRS, toCRS);
		feature.CoordinateVisitor((x, y, setter) =>
		{
			var (px, py) = transform(x, y);
			setter(px, py);
		});
	}

	public void Project(string fromCRS, string toCRS, IEnumerable<IFeature> features)
	{
		foreach (var feature in features)
			Project(fromCRS, toCRS, feature);
	}
}
