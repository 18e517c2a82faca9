// Stand-in for Mapsui (Mapsui.Widgets, Mapsui.Widgets.ScaleBar): widget settings only; nothing is drawn.
using Mapsui.Styles;

namespace Mapsui.Widgets
{
	public enum Alignment { Left, Center, Right, Top, Bottom }
	public enum HorizontalAlignment { Left, Center, Right, Stretch, Absolute }
	public enum VerticalAlignment { Top, Center, Bottom, Stretch, Absolute }

	public interface IWidget
	{
		HorizontalAlignment HorizontalAlignment { get; set; }
		VerticalAlignment VerticalAlignment { get; set; }
		bool Enabled { get; set; }
	}

	public abstract class Widget : IWidget
	{
		public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Right;
		public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Bottom;
		public bool Enabled { get; set; } = true;
		public double Width { get; set; }
		public double Height { get; set; }
	}
}

namespace Mapsui.Widgets.ScaleBar
{
	public enum ScaleBarMode { Single, Both }

	public interface IUnitConverter;

	public class NauticalUnitConverter : IUnitConverter
	{
		public static NauticalUnitConverter Instance { get; } = new();
	}

	public class ScaleBarWidget : Widget
	{
		public ScaleBarWidget(Map map) => Map = map;

		public Map Map { get; }
		public Alignment TextAlignment { get; set; } = Alignment.Left;
		public Color TextColor { get; set; } = Color.Black;
		public Color Halo { get; set; } = Color.White;
		public Font Font { get; set; } = new();
		public ScaleBarMode ScaleBarMode { get; set; } = ScaleBarMode.Single;
		public double MaxWidth { get; set; } = 100;
		public double TickLength { get; set; } = 3;
		public bool ShowEnvelop { get; set; }
		public IUnitConverter? UnitConverter { get; set; }
	}
}
