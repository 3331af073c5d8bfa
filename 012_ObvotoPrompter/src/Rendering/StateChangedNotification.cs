/*
 * Snapshot of playback state, covering whether it is playing, speed as a percentage and in pixels
 * per second, direction and scroll phase, all under camelCase JSON names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Properties shadow the positional parameters so each gets a camelCase JSON name, and init setters
/// keep with-expressions working.
/// </summary>
public record StateChangedNotification(
    bool Playing,
    int SpeedPercent,
    double PixelsPerSecond,
    PrompterScriptDirection Direction,
    PrompterScrollPhase ScrollPhase)
{
    [JsonPropertyName("playing")]
    public bool Playing { get; init; } = Playing;

    [JsonPropertyName("speedPercent")]
    public int SpeedPercent { get; init; } = SpeedPercent;

    [JsonPropertyName("pixelsPerSecond")]
    public double PixelsPerSecond { get; init; } = PixelsPerSecond;

    [JsonPropertyName("direction")]
    public PrompterScriptDirection Direction { get; init; } = Direction;

    [JsonPropertyName("scrollPhase")]
    public PrompterScrollPhase ScrollPhase { get; init; } = ScrollPhase;
}
