using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Defines the complete state that drives the on-air overlay chrome inside the prompter's rich
/// text view — the vertical mounting position plus what's currently visible.
/// </summary>
public record PrompterOverlayState(
	[property: JsonPropertyName("visible")] bool Visible,
	[property: JsonPropertyName("position")] PrompterOverlayPosition Position,
	[property: JsonPropertyName("theme")] string Theme,
	[property: JsonPropertyName("voiceSyncActive")] bool VoiceSyncActive,
	[property: JsonPropertyName("voiceSyncError")] bool VoiceSyncError,
	[property: JsonPropertyName("voiceSyncElementVisible")] bool VoiceSyncElementVisible,
	[property: JsonPropertyName("timerElementVisible")] bool TimerElementVisible,
	[property: JsonPropertyName("progressElementVisible")] bool ProgressElementVisible,
	[property: JsonPropertyName("timerRunning")] bool TimerRunning,
	[property: JsonPropertyName("timerElapsedMs")] double TimerElapsedMs,
	[property: JsonPropertyName("outlineVisible")] bool OutlineVisible);
