/*
 * Carries a single zoom value, mapped to the JSON key "zoom" by System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record ZoomChangedNotification([property: JsonPropertyName("zoom")] double Zoom);
