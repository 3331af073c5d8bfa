using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Live viewer metrics forwarded to the prompter renderer.
/// </summary>
/// <param name="Live">Indicates whether the stream is currently live.</param>
/// <param name="Platforms">Per-platform viewer counts.</param>
public record PrompterViewerMetrics(
    [property: JsonPropertyName("live")] bool Live,
    [property: JsonPropertyName("platforms")] PrompterPlatformViewerCount[] Platforms);
