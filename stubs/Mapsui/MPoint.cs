// Stand-in for Mapsui (Mapsui.MPoint): a point in map coordinates.
namespace Mapsui;

public class MPoint : IEquatable<MPoint>
{
	public MPoint() { }

	public MPoint(double x, double y)
	{
		X = x;
		Y = y;
	}

	public MPoint(MPoint point) : this(point.X, point.Y) { }

	public double X { get; set; }
	public double Y { get; set; }

	public MPoint Copy() => new(X, Y);

	public double Distance(MPoint point) => Math.Sqrt(Math.Pow(X - point.X, 2) + Math.Pow(Y - point.Y, 2));

	public MRect MRect => new(X, Y, X, Y);


	public bool Equals(MPoint? other) => other is not null && X == other.X && Y == other.Y;

	public override bool Equals(object? obj) => obj is MPoint p && Equals(p);

	public override int GetHashCode() => HashCode.Combine(X, Y);

	public static bool operator ==(MPoint? a, MPoint? b) => a is null ? b is null : a.Equals(b);

	public static bool operator !=(MPoint? a, MPoint? b) => !(a == b);

	public override string ToString() => $"{X},{Y}";
}
