using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Message sent from overlay to main app on load with current state.
/// Contains display and voice sync settings.
/// </summary>
public record OverlayStateNotification(
    [property: JsonPropertyName("visible")]
    bool Visible,
    [property: JsonPropertyName("position")]
    PrompterOverlayPosition Position,
    [property: JsonPropertyName("theme")]
    string Theme,
    [property: JsonPropertyName("voiceSyncActive")]
    bool VoiceSyncActive,
    [property: JsonPropertyName("voiceSyncError")]
    bool VoiceSyncError,
    [property: JsonPropertyName("voiceSyncElementVisible")]
    bool VoiceSyncElementVisible,
    [property: JsonPropertyName("timerElementVisible")]
    bool TimerElementVisible,
    [property: JsonPropertyName("progressElementVisible")]
    bool ProgressElementVisible,
    [property: JsonPropertyName("timerRunning")]
    bool TimerRunning,
    [property: JsonPropertyName("timerElapsedMs")]
    double TimerElapsedMs,
    [property: JsonPropertyName("outlineVisible")]
    bool OutlineVisible);
