using System;
using System.Globalization;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Converts the prompter's stored scroll speed in pixels per second to the
/// percentage shown to the user.
/// </summary>
internal static class ScrollSpeedConversion
{
    internal const int DefaultPercent = 100;

    internal const int MinPercent = 25;

    internal const int MaxPercent = 250;

    // Rounding step, in percent.
    private const int _percentStep = 5;

    // The former default speed; a stored value equal to it counts as not chosen
    // and maps to the default percentage.
    private const double _formerDefaultPixelsPerSecond = 240d;

    // Widest text column, in pixels.
    private const double _maxContentWidth = 1400d;

    internal static string FormatPercent(double percent)
    {
        // Rounded half away from zero to the whole percent.
        var roundedPercent = (int)Math.Round(percent, MidpointRounding.AwayFromZero);
        var scaleFactor = roundedPercent / 100.0;
        // One decimal for multiples of ten, otherwise two: 100 → "1.0x", 150 → "1.5x", 125 →
        // "1.25x".
        var numberFormat = roundedPercent % 10 == 0 ? "0.0" : "0.00";

        return scaleFactor.ToString(numberFormat, CultureInfo.InvariantCulture) + "x";
    }

    internal static string FormatPixelsPerSecond(double pixelsPerSecond)
    {
        var roundedSpeed = Math.Round(pixelsPerSecond, MidpointRounding.AwayFromZero);
        return roundedSpeed.ToString("0", CultureInfo.InvariantCulture) + " px/s";
    }

    /// <summary>
    /// NaN means no stored speed. Only exactly 240 counts as unchosen; 240.0001 counts as chosen.
    /// </summary>
    internal static bool IsChosen(double pixelsPerSecond) =>
        !double.IsNaN(pixelsPerSecond) && pixelsPerSecond != _formerDefaultPixelsPerSecond;

    /// <param name="pixelsPerSecond">Scroll speed in pixels per second.</param>
    /// <param name="fontSizePt">Font size in points.</param>
    /// <param name="lineSpacingPercent">Line spacing in percent, 100 = single.</param>
    /// <param name="horizontalMarginPercent">Each side's inset as a percentage of
    /// the viewport width.</param>
    /// <param name="viewportWidth">The viewport width in pixels.</param>
    /// <returns>The scroll speed in percent, 25–250, or <see cref="DefaultPercent"/>
    /// when the speed is not chosen.</returns>
    internal static int ConvertPixelsPerSecond(
        double pixelsPerSecond,
        double fontSizePt,
        double lineSpacingPercent,
        double horizontalMarginPercent,
        double viewportWidth)
    {
        if (!IsChosen(pixelsPerSecond))
        {
            return DefaultPercent;
        }

        // Points to pixels at 96 DPI: 36 pt → 48 px.
        var fontSizePx = fontSizePt * 4d / 3d;
        // The margin applies to both sides: a 10% margin on a 1000 px viewport gives 800 px,
        // capped at 1400.
        var contentWidthPx = Math.Min(
            viewportWidth * (1 - 2 * horizontalMarginPercent / 100),
            _maxContentWidth);

        // Speed counted as 100%. For 48 px and 800 px: 48 × (4.8 × 48 / 800 + 0.1) = 18.624 px/s
        // at single spacing.
        var pixelsPerSecondAt100Percent = fontSizePx * (4.8 * fontSizePx / contentWidthPx + 0.1)
            * lineSpacingPercent / 100;

        // Rounded to 5% steps. For 50 px/s: 50 × 60 / 18.624 / 150 × 100 = 107.4, /5 → 21 → 105%.
        var percent = (int)Math.Round(
            pixelsPerSecond * 60 / pixelsPerSecondAt100Percent / 150 * 100 / _percentStep,
            MidpointRounding.AwayFromZero)
            * _percentStep;
        // Clamped after rounding, so extreme inputs stay within 25–250.
        return Math.Clamp(percent, MinPercent, MaxPercent);
    }
}
