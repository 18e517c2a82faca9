using System.Windows.Media;

namespace Acars.Client.Windows.Utils;

public static class ColorUtils
{
    public static Color ConvertFromHex(string hex) => Acars.Utils.Color.ConvertFromHex(hex);

    /// <summary> Black on light colours, white on dark ones (perceived luminance). </summary>
    public static Color GetContrastColor(Color color)
    {
        var luminance = (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;
        return luminance > 0.5 ? Colors.Black : Colors.White;
    }

    public static Brush ToBrush(this Color color) => new SolidColorBrush(color);
}
