using System;
using System.Globalization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Formats an exposure compensation raw value (1/3-stop steps: raw = stops x 3,
    /// or tenths of a stop for the 1/10 unit) as stops, and parses it back.
    /// </summary>
    internal static class ExposureCompensationFormatter
    {
        public static string FormatStops(double value, CAMERA_UI_UNIT unit)
        {
            if (unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV_TENTHS)
            {
                // raw = tenths of a stop; fractional values keep one decimal,
                // whole values drop it.
                double stops = value / 10.0;
                // Raw 15 gives 1.5 stops with one decimal. Raw 20 gives 2 with none.
                int decimals = Math.Truncate(stops) == stops ? 0 : 1;
                return CameraUiValueFormatter.FormatSigned(stops, decimals, "\u00A0EV");
            }

            // Other units round to the nearest whole third with halves away from zero, so 2.5
            // becomes 3 and -2.5 becomes -3.
            return FormatRawThirds((int)Math.Round(value, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Reverses <see cref="FormatStops"/>: accepts "+⅔", "-2", "1.5", with
        /// or without a trailing "EV".
        /// </summary>
        public static bool TryParseStops(string? text, CAMERA_UI_UNIT unit, out double value)
        {
            value = 0.0;
            if (string.IsNullOrWhiteSpace(text))
                return false;

            string s = text.Trim();
            // TrimEnd also removes the non-breaking space that FormatStops puts before "EV", so
            // its output parses back.
            if (s.EndsWith("EV", StringComparison.OrdinalIgnoreCase))
                s = s[..^2].TrimEnd();

            if (!TryParseEv(s, out double stops))
                return false;

            // "1.5" becomes 15 in tenths, or 4.5 rounded to 5 in thirds. "+⅔" becomes 2 in thirds.
            value = unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV_TENTHS
                ? stops * 10.0
                : Math.Round(stops * 3.0, MidpointRounding.AwayFromZero);
            return true;
        }

        private static bool TryParseEv(string text, out double ev)
        {
            // Only a trailing ⅓ or ⅔ glyph takes this path. Plain numbers go to the shared parser.
            double frac = text.EndsWith('⅓') ? 1.0 / 3.0
                : text.EndsWith('⅔') ? 2.0 / 3.0
                : 0.0;

            if (frac == 0.0)
                return CameraUiValueFormatter.TryParseNumber(text, Array.Empty<string>(), out ev);

            ev = 0.0;
            string core = text[..^1];
            // Both the ASCII hyphen and U+2212 minus count as negative. A bare "⅔" leaves core
            // empty, so whole stays 0. NumberStyles.None rejects decimals such as "1.5⅓".
            bool negative = core.StartsWith('-') || core.StartsWith("−", StringComparison.Ordinal);
            core = core.TrimStart('+', '-', '−');
            int whole = 0;
            if (core.Length > 0
                && !int.TryParse(core, NumberStyles.None, CultureInfo.InvariantCulture, out whole))
            {
                return false;
            }

            ev = (negative ? -1 : 1) * (whole + frac);
            return true;
        }

        /// <summary>
        /// Formats a raw 1/3-stop value as a signed whole number of stops
        /// followed by a ⅓ or ⅔ glyph (e.g. 2⅓); zero is "0".
        /// </summary>
        public static string FormatRawThirds(int rawThirds)
        {
            if (rawThirds == 0)
                return "0";

            return CameraUiValueFormatter.FormatSigned(rawThirds, FormatThirdsMagnitude);
        }

        private static string FormatThirdsMagnitude(double absRaw)
        {
            // absRaw 7 gives whole 2 with ⅓, shown as "2⅓". absRaw 2 gives just "⅔", with no
            // leading zero.
            int whole = (int)absRaw / 3;
            int fractionThirds = (int)absRaw % 3;
            string frac = fractionThirds switch
            {
                1 => "⅓",
                2 => "⅔",
                _ => string.Empty
            };

            return whole > 0 ? string.Create(CultureInfo.InvariantCulture, $"{whole}{frac}") : frac;
        }
    }
}
