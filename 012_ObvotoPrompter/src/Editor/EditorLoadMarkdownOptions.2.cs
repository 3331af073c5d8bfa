using System.Globalization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Represents optional parameters when loading markdown into the editor.
/// </summary>
/// <param name="Position">The cursor position to restore.</param>
/// <param name="Selection">The selection anchor position to restore.</param>
/// <param name="ScrollTop">The vertical scroll position to restore.</param>
public record EditorLoadMarkdownOptions(
    double? Position = null,
    double? Selection = null,
    double? ScrollTop = null)
{
    /// <summary>
    /// Serializes the options to a JSON string.
    /// </summary>
    /// <returns>A JSON string representation of the options.</returns>
    public override string ToString()
    {
        var parts = new List<string>();

        if (Position.HasValue)
        {
            // Invariant culture keeps the decimal point, so 12.5 is written as 12.5 rather than
            // "12,5" under a comma-decimal locale, which would break the JSON.
            parts.Add($"\"position\":{Position.Value.ToString(CultureInfo.InvariantCulture)}");
        }

        if (Selection.HasValue)
        {
            parts.Add($"\"selection\":{Selection.Value.ToString(CultureInfo.InvariantCulture)}");
        }

        if (ScrollTop.HasValue)
        {
            parts.Add($"\"scrollTop\":{ScrollTop.Value.ToString(CultureInfo.InvariantCulture)}");
        }

        // With all three values null this yields "{}". Keys appear in the fixed order position,
        // selection, scrollTop.
        return "{" + string.Join(",", parts) + "}";
    }
}
