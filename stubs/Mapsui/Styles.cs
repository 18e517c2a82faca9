// Stand-in for Mapsui (Mapsui.Styles): style values only; nothing is drawn.
namespace Mapsui.Styles
{
	public interface IStyle
	{
		bool Enabled { get; set; }
	}

	public class Style : IStyle
	{
		public bool Enabled { get; set; } = true;
	}

	public readonly record struct Color(int R, int G, int B, int A = 255)
	{
		public static Color Black => new(0, 0, 0);
		public static Color White => new(255, 255, 255);
		public static Color Yellow => new(255, 255, 0);
		public static Color Transparent => new(255, 255, 255, 0);
	}

	public enum PenStyle { Solid, Dash, Dot, DashDot, DashDotDot, UserDefined }
	public enum PenStrokeCap { Butt, Round, Square }
	public enum StrokeJoin { Miter, Round, Bevel }

	public class Pen
	{
		public Pen() { }

		public Pen(Color color, double width = 1)
		{
			Color = color;
			Width = width;
		}

		public Color Color { get; set; }
		public double Width { get; set; } = 1;
		public PenStyle PenStyle { get; set; } = PenStyle.Solid;
		public PenStrokeCap PenStrokeCap { get; set; } = PenStrokeCap.Butt;
		public StrokeJoin StrokeJoin { get; set; } = StrokeJoin.Miter;
		public float StrokeMiterLimit { get; set; } = 10f;
	}

	public class Brush
	{
		public Brush() { }

		public Brush(Color color) => Color = color;

		public Color? Color { get; set; }
	}

	public class Font
	{
		public string? FontFamily { get; set; }
		public double Size { get; set; } = 10;
		public bool Bold { get; set; }
	}

	public class Offset
	{
		public Offset() { }

		public Offset(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }
		public double Y { get; set; }
	}

	public class VectorStyle : Style
	{
		public Pen? Line { get; set; }
		public Pen? Outline { get; set; }
		public Brush? Fill { get; set; }
	}

	public class ImageStyle : Style
	{
		/// <summary> Image source, e.g. "embedded://Assembly.Path.file.svg". </summary>
		public string? Image { get; set; }
		public double SymbolScale { get; set; } = 1;
		public double SymbolRotation { get; set; }
		public Offset Offset { get; set; } = new();
	}

	public class LabelStyle : Style
	{
		public enum HorizontalAlignmentEnum { Left, Center, Right }
		public enum VerticalAlignmentEnum { Top, Center, Bottom }

		public LabelStyle() { }

		public LabelStyle(LabelStyle labelStyle)
		{
			Enabled = labelStyle.Enabled;
			Text = labelStyle.Text;
			Font = new Font { FontFamily = labelStyle.Font.FontFamily, Size = labelStyle.Font.Size, Bold = labelStyle.Font.Bold };
			Offset = new Offset(labelStyle.Offset.X, labelStyle.Offset.Y);
			HorizontalAlignment = labelStyle.HorizontalAlignment;
			VerticalAlignment = labelStyle.VerticalAlignment;
			BackColor = labelStyle.BackColor;
			ForeColor = labelStyle.ForeColor;
			Halo = labelStyle.Halo;
			BorderColor = labelStyle.BorderColor;
			CornerRounding = labelStyle.CornerRounding;
		}

		public string? Text { get; set; }
		public Font Font { get; set; } = new();
		public Offset Offset { get; set; } = new();
		public HorizontalAlignmentEnum HorizontalAlignment { get; set; } = HorizontalAlignmentEnum.Center;
		public VerticalAlignmentEnum VerticalAlignment { get; set; } = VerticalAlignmentEnum.Center;
		public Brush? BackColor { get; set; }
		public Color ForeColor { get; set; } = Color.Black;
		public Pen? Halo { get; set; }
		public Color BorderColor { get; set; } = Color.Transparent;
		public double CornerRounding { get; set; }
	}

	public class StyleCollection : Style
	{
		public System.Collections.ObjectModel.Collection<IStyle> Styles { get; set; } = [];
	}
}

namespace Mapsui.Styles.Thematics
{
	/// <summary> A style picked per feature by the given method (nothing is drawn, so it is never asked). </summary>
	public class ThemeStyle(Func<IFeature, IStyle?> method) : Style;
}
