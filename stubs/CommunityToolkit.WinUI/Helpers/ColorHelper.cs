// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): parses a colour from
// "#RGB", "#ARGB", "#RRGGBB", "#AARRGGBB" or a named colour.
using System.Globalization;
using Microsoft.UI;
using Windows.UI;

namespace CommunityToolkit.WinUI.Helpers;

public static class ColorHelper
{
    /// <summary>
    /// The toolkit helper also reads scRGB strings beginning with "sc#"; here such a string falls
    /// through to the named-colour lookup and throws FormatException.
    /// </summary>
    public static Color ToColor(this string colorString)
    {
        ArgumentException.ThrowIfNullOrEmpty(colorString);
        if (colorString[0] == '#')
        {
            var hex = colorString[1..];
            if (hex.Length is 3 or 4)
            {
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            }
            if (hex.Length == 6)
            {
                hex = "FF" + hex;
            }
            if (hex.Length == 8 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
            {
                return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
            throw new FormatException($"The {colorString} string passed in the colorString argument is not a recognized Color format.");
        }

        var property = typeof(Colors).GetProperty(colorString, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
        return property?.GetValue(null) is Color named
            ? named
            : throw new FormatException($"The {colorString} string passed in the colorString argument is not a recognized Color format.");
    }
}
