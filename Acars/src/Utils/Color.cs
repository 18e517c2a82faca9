/*
 * Parses a hex colour string into a WPF Color, trimming whitespace and adding the "#" the
 * converter expects.
 */
using MColor = System.Windows.Media.Color;

namespace Acars.Utils;

public static class Color
{
    public static MColor ConvertFromHex(string hex)
    {
        hex = hex.Trim();
        if (!hex.StartsWith("#"))
        {
            hex = "#" + hex;
        }

        return (MColor)System.Windows.Media.ColorConverter.ConvertFromString(hex);
    }
}
