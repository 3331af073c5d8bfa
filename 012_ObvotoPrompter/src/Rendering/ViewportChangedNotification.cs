/*
 * Carries the CSS viewport width and height as integers, named cssViewportWidth and
 * cssViewportHeight in JSON.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record ViewportChangedNotification(
    int CssViewportWidth,
    int CssViewportHeight)
{
    [JsonPropertyName("cssViewportWidth")]
    public int CssViewportWidth { get; init; } = CssViewportWidth;

    [JsonPropertyName("cssViewportHeight")]
    public int CssViewportHeight { get; init; } = CssViewportHeight;
}
