// Stand-in for Mapsui (Mapsui.Animations.Easing): the easing names; the stand-in map moves at once.
namespace Mapsui.Animations;

public class Easing
{
	public static Easing Linear { get; } = new();
	public static Easing CubicOut { get; } = new();
}
