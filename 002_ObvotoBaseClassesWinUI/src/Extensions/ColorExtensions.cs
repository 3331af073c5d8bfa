using System.Globalization;
using Windows.UI;

namespace Obvoto.BaseClasses.WinUI.Extensions;

/// <summary>
/// Colors as hex strings: "#RRGGBB" (opaque) or "#AARRGGBB".
/// </summary>
public static class ColorExtensions
{
    /// <exception cref="FormatException">The text is no "#RRGGBB" or "#AARRGGBB" color.</exception>
    public static Color FromHexString(this string hexString)
    {
        var hex = hexString.Trim().TrimStart('#');
        if (hex.Length is not (6 or 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
        {
            throw new FormatException($"'{hexString}' is no hex color.");
        }
        if (hex.Length == 6)
        {
            value |= 0xFF000000;
        }
        return Color.FromArgb((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
    }

    /// <summary>"#AARRGGBB".</summary>
    public static string ToHexString(this Color color) => $"#{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";
}
