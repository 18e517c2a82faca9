// Stand-in for Mapsui (Mapsui.MRect): an axis-aligned box in map coordinates.
namespace Mapsui;

public class MRect
{
	public MRect(double minX, double minY, double maxX, double maxY)
	{
		Min = new MPoint(Math.Min(minX, maxX), Math.Min(minY, maxY));
		Max = new MPoint(Math.Max(minX, maxX), Math.Max(minY, maxY));
	}

	/// <summary> The box around all given boxes (an empty list gives a zero box at 0,0). </summary>
	public MRect(IEnumerable<MRect> rects)
	{
		MRect? joined = null;
		foreach (var rect in rects)
			joined = joined == null ? rect.Copy() : joined.Join(rect);
		joined ??= new MRect(0, 0, 0, 0);
		Min = joined.Min;
		Max = joined.Max;
	}

	public MPoint Min { get; }
	public MPoint Max { get; }
	public double MinX => Min.X;
	public double MinY => Min.Y;
	public double MaxX => Max.X;
	public double MaxY => Max.Y;
	public double Width => MaxX - MinX;
	public double Height => MaxY - MinY;
	public MPoint Centroid => new(MinX + Width * 0.5, MinY + Height * 0.5);

	public MRect Copy() => new(MinX, MinY, MaxX, MaxY);

	public MRect Join(MRect? rect) => rect == null
		? Copy()
		: new MRect(Math.Min(MinX, rect.MinX), Math.Min(MinY, rect.MinY), Math.Max(MaxX, rect.MaxX), Math.Max(MaxY, rect.MaxY));

	/// <summary> Scales the box about its centre. </summary>
	public MRect Multiply(double factor)
	{
		var centroid = Centroid;
		var halfWidth = Width * factor * 0.5;
		var halfHeight = Height * factor * 0.5;
		return new MRect(centroid.X - halfWidth, centroid.Y - halfHeight, centroid.X + halfWidth, centroid.Y + halfHeight);
	}

	public bool Contains(MPoint p) => p.X >= MinX && p.X <= MaxX && p.Y >= MinY && p.Y <= MaxY;

	public bool Intersects(MRect? box) => box != null && box.MinX <= MaxX && box.MaxX >= MinX && box.MinY <= MaxY && box.MaxY >= MinY;

	public override string ToString() => $"{MinX},{MinY},{MaxX},{MaxY}";
}
