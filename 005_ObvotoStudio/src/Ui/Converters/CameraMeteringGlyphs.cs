namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a camera metering mode label to its Fluent glyph.
/// </summary>
internal static class CameraMeteringGlyphs
{
    /// <summary>
    /// Fluent glyph for a known metering mode label, or the default glyph for an
    /// unrecognized one. Never empty.
    /// </summary>
    public static string ForLabel(string? label)
        => TryGetGlyph(label, out var glyph) ? glyph : "\uEFBD";

    /// <summary>Attempts to resolve a Fluent glyph for a known metering mode label.</summary>
    public static bool TryGetGlyph(string? label, out string glyph)
    {
        // A null label and an unknown label both fall through to the empty result; lookups ignore
        // case, so "SPOT" matches "spot".
        if (label is not null && LabelToGlyph.TryGetValue(label, out var found))
        {
            glyph = found;
            return true;
        }

        // The out value is empty on failure, never null, so callers may use it without a null
        // check.
        glyph = string.Empty;
        return false;
    }

    /// <summary>
    /// Both "center_weighted" and "center" map to the same glyph, so either label shows the same
    /// icon.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> LabelToGlyph =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["average"] = "\uEE64",
            ["center_weighted"] = "\uEE63",
            ["center"] = "\uEE63",
            ["spot"] = "\uEE66",
        };
}
