using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Payload for the <c>stateChanged</c> notification message. Fires when playback state or
/// scroll direction transitions. Continuous-progress updates are not included — those ride
/// the heartbeat <c>scrollState</c> notification.
/// </summary>
/// <param name="Playing">True while the script is auto-scrolling.</param>
/// <param name="PixelsPerSecond">Auto-scroll speed.</param>
/// <param name="Direction">Scrolling direction.</param>
/// <param name="ScrollPhase">Loop-cycle phase (one-way / start / wait-at-top / wait-at-end).</param>
public record StateChangedNotification(
    [property: JsonPropertyName("playing")] bool Playing,
    [property: JsonPropertyName("pixelsPerSecond")] int PixelsPerSecond,
    [property: JsonPropertyName("direction")] PrompterScriptDirection Direction,
    [property: JsonPropertyName("scrollPhase")] PrompterScrollPhase ScrollPhase);
