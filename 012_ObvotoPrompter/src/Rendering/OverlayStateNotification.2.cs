/*
 * Carries a snapshot of the prompter overlay's visibility, position, theme, voice-sync and timer
 * state as an immutable record whose properties serialize under camelCase JSON names.
 */
using System.Text.Json.Serialization;
using Obvoto.Studio.Common;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Each property below redeclares its positional parameter so the JsonPropertyName attribute can
/// sit on it; the initializer copies the constructor argument in, and init lets a with-expression
/// replace single values.
/// </summary>
public record OverlayStateNotification(
	bool Visible,
	PrompterOverlayPosition Position,
	string Theme,
	bool VoiceSyncActive,
	bool VoiceSyncError,
	bool VoiceSyncElementVisible,
	bool TimerElementVisible,
	bool ProgressElementVisible,
	bool TimerRunning,
	double TimerElapsedMs,
	bool OutlineVisible
)
{
	[JsonPropertyName("visible")]
	public bool Visible { get; init; } = Visible;

	[JsonPropertyName("position")]
	public PrompterOverlayPosition Position { get; init; } = Position;

	[JsonPropertyName("theme")]
	public string Theme { get; init; } = Theme;

	[JsonPropertyName("voiceSyncActive")]
	public bool VoiceSyncActive { get; init; } = VoiceSyncActive;

	[JsonPropertyName("voiceSyncError")]
	public bool VoiceSyncError { get; init; } = VoiceSyncError;

	[JsonPropertyName("voiceSyncElementVisible")]
	public bool VoiceSyncElementVisible { get; init; } = VoiceSyncElementVisible;

	[JsonPropertyName("timerElementVisible")]
	public bool TimerElementVisible { get; init; } = TimerElementVisible;

	[JsonPropertyName("progressElementVisible")]
	public bool ProgressElementVisible { get; init; } = ProgressElementVisible;

	[JsonPropertyName("timerRunning")]
	public bool TimerRunning { get; init; } = TimerRunning;

	/// <summary>
	/// A double, so fractional milliseconds pass into the JSON as they are.
	/// </summary>
	[JsonPropertyName("timerElapsedMs")]
	public double TimerElapsedMs { get; init; } = TimerElapsedMs;

	[JsonPropertyName("outlineVisible")]
	public bool OutlineVisible { get; init; } = OutlineVisible;
}
