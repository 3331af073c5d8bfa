/*
 * Holds two integers, position and selection, each bound to its own camelCase JSON key.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record SelectionChangedNotification(
    [property: JsonPropertyName("position")] int Position,
    [property: JsonPropertyName("selection")] int Selection);
