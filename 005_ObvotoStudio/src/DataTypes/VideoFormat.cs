using Obvoto.BaseClasses.Core.Helper;
using System;
using System.Globalization;
using System.Linq;

namespace Obvoto.Studio.DataTypes;
internal readonly record struct VideoFormat(uint Width, uint Height, Fraction Framerate) {
    public Resolution Resolution => Height.ToResolution();
    public Fraction AspectRatio => new(Width, Height);

    public bool IsStandardDefinition => Height < 720;

    /// <summary>
    /// A zero height yields double.MaxValue instead of a division by zero, so such a mode ranks
    /// furthest from 16:9. For example, 1440×1080 gives |1.33 − 1.78| = 0.44, and rounding to two
    /// places lets modes very near 16:9 tie at 0.
    /// </summary>
    public double DistanceFromWidescreen => Height == 0 ? double.MaxValue : Math.Round(Math.Abs(1.0 * Width / Height - 16.0 / 9), 2);

    /// <summary>
    /// Fractional rates are truncated, not rounded, so 30000/1001 (about 29.97) shows as "29". A
    /// zero rate gives empty text, so labels read like "1080p".
    /// </summary>
    public string FramerateText => Framerate.ToDecimal() != decimal.Zero ? Math.Truncate(Framerate.ToDecimal()).ToString(CultureInfo.InvariantCulture) : string.Empty;

    /// <summary>
    /// Returns just the Width×Height portion of the format, e.g. "1920×1080".
    /// </summary>
    public string ToDimensionsText() => $"{Width}×{Height}";

    /// <summary>
    /// A short form description of the video format.
    /// </summary>
    public string ToShortText() => $"{Height}p{FramerateText}";

    /// <summary>
    /// A full form description of the video format.
    /// </summary>
    public string ToFullText() => ToDimensionsText() + "p" + FramerateText;

    /// <summary>
    /// Determines whether this format's resolution and framerate are both equivalent to that of
    /// another.
    /// </summary>
    public bool IsEquivalentTo(VideoFormat other)
        => Width == other.Width && Height == other.Height && Framerate.CompareTo(other.Framerate) == 0;

    /// <summary>
    /// Formats this video format as a setting value <c>"WIDTHxHEIGHT@NUM/DEN"</c>.
    /// </summary>
    public string ToSettingValue()
        => string.Create(CultureInfo.InvariantCulture, $"{Width}x{Height}@{Framerate.Numerator}/{Framerate.Denominator}");

    /// <summary>
    /// Tries to parse a <see cref="VideoFormat"/> from the simulcast setting_value format
    /// <c>"WIDTHxHEIGHT@NUM/DEN"</c>. Returns <see langword="false"/> if the string is malformed.
    /// </summary>
    public static bool TryParse(string value, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out VideoFormat? format)
    {
        format = null;
        if (string.IsNullOrEmpty(value)) return false;

        var parts = value.Split('@');
        if (parts.Length != 2) return false;

        var dimensions = parts[0].Split('x');
        var fps = parts[1].Split('/');
        // NumberStyles.None accepts digits only, so signs, spaces and separators fail. Zeros are
        // rejected, so the frame rate never gets a zero denominator.
        if (dimensions.Length != 2 || fps.Length != 2
            || !uint.TryParse(dimensions[0], NumberStyles.None, CultureInfo.InvariantCulture, out var width)
            || !uint.TryParse(dimensions[1], NumberStyles.None, CultureInfo.InvariantCulture, out var height)
            || !uint.TryParse(fps[0], NumberStyles.None, CultureInfo.InvariantCulture, out var num)
            || !uint.TryParse(fps[1], NumberStyles.None, CultureInfo.InvariantCulture, out var den)
            || width == 0 || height == 0 || num == 0 || den == 0)
            return false;

        format = new VideoFormat(width, height, new Fraction(num, den));
        return true;
    }
}
