// Stand-in for Mapsui (Mapsui.Navigator, Viewport): keeps the view centre and resolution; moves at once.
using Mapsui.Animations;

namespace Mapsui;

public record Viewport(double CenterX, double CenterY, double Resolution, double Rotation, double Width, double Height);

public class Navigator
{
	/// <summary> The web-mercator zoom levels 0..19 (metres per pixel). </summary>
	public IReadOnlyList<double> Resolutions { get; set; } = Enumerable.Range(0, 20).Select(z => 156543.03392804097 / Math.Pow(2, z)).ToList();

	/// <summary>
	/// This stub never reads the lock; in Mapsui it stops the map from being panned.
	/// </summary>
	public bool PanLock { get; set; }

	public Viewport Viewport { get; private set; } = new(0, 0, 156543.03392804097, 0, 0, 0);

	public void SetSize(double width, double height) => Viewport = Viewport with { Width = width, Height = height };

	/// <summary>
	/// Duration and easing are ignored, so the view jumps at once; Mapsui animates the move when
	/// the duration is above zero.
	/// </summary>
	public void CenterOn(MPoint center, long duration = -1, Easing? easing = default) =>
		Viewport = Viewport with { CenterX = center.X, CenterY = center.Y };

	public void CenterOn(double x, double y, long duration = -1, Easing? easing = default) => CenterOn(new MPoint(x, y), duration, easing);

	public void ZoomTo(double resolution, long duration = -1, Easing? easing = default) =>
		Viewport = Viewport with { Resolution = resolution };

	public void ZoomToBox(MRect? box, MBoxFit boxFit = MBoxFit.Fit, long duration = -1, Easing? easing = default)
	{
		if (box == null)
			return;
		var width = Viewport.Width > 0 ? Viewport.Width : 1;
		var height = Viewport.Height > 0 ? Viewport.Height : 1;
		var resolution = boxFit switch
		{
			MBoxFit.FitWidth => box.Width / width,
			MBoxFit.FitHeight => box.Height / height,
			MBoxFit.Fill => Math.Min(box.Width / width, box.Height / height),
			_ => Math.Max(box.Width / width, box.Height / height)
		};
		var centroid = box.Centroid;
		Viewport = Viewport with { CenterX = centroid.X, CenterY = centroid.Y, Resolution = resolution };
	}
}
