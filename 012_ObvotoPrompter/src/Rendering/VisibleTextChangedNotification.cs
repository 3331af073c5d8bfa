/*
 * Wraps the currently visible prompter lines in one array under the JSON key lines.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record VisibleTextChangedNotification(
    PrompterVisibleLine[] Lines)
{
    [JsonPropertyName("lines")]
    public PrompterVisibleLine[] Lines { get; init; } = Lines;
}
