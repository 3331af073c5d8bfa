using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// The metrics for the number of viewers on a broadcast.
/// </summary>
public record PrompterViewerMetrics(bool Live, PrompterPlatformViewerCount[] Platforms)
{
    /// <summary>
    /// Indicates if we're live.
    /// </summary>
    [JsonPropertyName("live")]
    public bool Live { get; init; } = Live;

    /// <summary>
    /// Per-platform viewer counts.
    /// </summary>
    [JsonPropertyName("platforms")]
    public PrompterPlatformViewerCount[] Platforms { get; init; } = Platforms;
}
