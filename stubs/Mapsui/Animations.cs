// Stand-in for Mapsui (Mapsui.Animations.Easing).
namespace Mapsui.Animations;

public class Easing
{
	public Easing(Func<double, double> ease) => Ease = ease;

	public Func<double, double> Ease { get; }

	public static Easing Linear { get; } = new(t => t);
	public static Easing QuadraticOut { get; } = new(t => t * (2 - t));
	public static Easing CubicOut { get; } = new(t => Math.Pow(t - 1, 3) + 1);
}
