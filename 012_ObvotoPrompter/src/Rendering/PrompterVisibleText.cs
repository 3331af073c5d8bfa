using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// The currently visible text, wrapped and broken out per-line, with word indices per-line.
/// </summary>
public record PrompterVisibleText(PrompterVisibleLine[] Lines)
{
    /// <summary>
    /// All of the lines of text currently visible in the view.
    /// </summary>
    [JsonPropertyName("lines")]
    public PrompterVisibleLine[] Lines { get; init; } = Lines;
}
