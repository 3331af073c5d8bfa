/*
 * Validates text typed into color channel and hex fields, and turns finished text into a Color
 * that keeps the alpha the caller supplies. The edit checks accept partial input, so a field can
 * be typed one character at a time. The parse methods then require complete values.
 */
namespace Obvoto.WaveLink.Helpers;

using CommunityToolkit.WinUI.Helpers;
using Windows.UI;

internal static class ColorChannelEditHelper
{
    public static bool IsValidChannelEdit(string str)
    {
        // Empty text passes while editing. Up to three ASCII digits pass even above 255, e.g.
        // "300", which byte.TryParse in TryParseChannelColor then rejects.
        return string.IsNullOrEmpty(str) ||
               str.Length <= 3      &&
               str.All(char.IsAsciiDigit);
    }

    public static bool IsValidHexCodeEdit(string str)
    {
        // A lone "#" passes, because its empty remainder satisfies All.
        return string.IsNullOrEmpty(str) ||
               str.Length <= 7   &&
               str[0] == '#'     &&
               str[1..].All(c => Uri.IsHexDigit(c));
    }

    public static bool IsValidHexCode(string str)
    {
        // Complete only at length 7, i.e. '#' plus six hex digits such as "#1A2B3C".
        return IsValidHexCodeEdit(str) &&
               str.Length == 7;
    }

    public static bool TryParseChannelColor(string redText, string greenText, string blueText, byte alpha, out Color color)
    {
        if (byte.TryParse(redText  , out byte redAmount  ) &&
            byte.TryParse(greenText, out byte greenAmount) &&
            byte.TryParse(blueText , out byte blueAmount ))
        {
            color = Color.FromArgb(alpha, redAmount, greenAmount, blueAmount);
            return true;
        }

        color = default;
        return false;
    }

    public static bool TryParseHexColor(string hexText, byte alpha, out Color color)
    {
        if (IsValidHexCode(hexText))
        {
            Color parsedColor = ColorHelper.ToColor(hexText);
            // Only RGB is taken from the parsed hex; alpha always comes from the parameter.
            color = Color.FromArgb(alpha, parsedColor.R, parsedColor.G, parsedColor.B);
            return true;
        }

        color = default;
        return false;
    }
}
