using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// A single sound pad in the soundboard grid.
/// </summary>
public class SoundPadModel
{
    public Guid Id { get; set; }
    public string Label { get; set; } = string.Empty;
    public int PadIndex { get; set; }
    public SoundPadColorId Color { get; set; } = SoundPadColorId.Blue;

    /// <summary>The category this pad is filed under; null leaves it uncategorised.</summary>
    public Guid? CategoryId { get; set; }

    /// <summary>
    /// What the surface shows. Null is treated as the default emoji, so a pad is never blank — and so
    /// soundboards written before pads had artwork load exactly as they always did.
    /// </summary>
    public SoundArtwork? Artwork { get; set; }

    /// <summary>The artwork the surface actually draws, with null standing in for the default.</summary>
    [JsonIgnore] public SoundArtwork EffectiveArtwork => Artwork ?? SoundArtwork.Default;

    /// <summary>
    /// A free-form hex colour (e.g. "#3B82F6") chosen from the pad's swatch row — an alternative
    /// to the named <see cref="Color"/>. When set it is what the tile renders; null falls back to
    /// the named colour.
    /// </summary>
    public string? ColorHex { get; set; }

    public string? FilePath { get; set; }
    public SoundPadPlaybackMode Mode { get; set; }
    public int Volume { get; set; } = 80;
    public HotkeyBinding? Hotkey { get; set; }
    public double FadeInFraction { get; set; } = 0.0;
    public double FadeOutFraction { get; set; } = 0.0;
    /// <summary>
    /// Fraction of the file's full duration where playback begins (0 to 1). Changes as the user
    /// trims the start; this is the source-file position.
    /// </summary>
    public double StartFraction { get; set; } = 0.0;
    /// <summary>
    /// Fraction of the file's full duration at which playback is cut off (0 to 1). Changes as
    /// the user trims the end; unlike the fade fractions this is the source-file position.
    /// </summary>
    public double EndFraction { get; set; } = 1.0;
    /// <summary>
    /// The file's full length in seconds, recorded when the file is assigned — what the
    /// details view's timeline ruler labels itself in. Null until it has been measured once.
    /// </summary>
    public double? DurationSeconds { get; set; }

    /// <summary>
    /// The smallest a pad's trim may be, in seconds. As a fraction of the file's duration it is capped
    /// at the whole file; with no duration measured yet, 1% of the file's length is used instead.
    /// </summary>
    public const double MinimumTrimSeconds = 0.02;

    /// <summary>
    /// E.g. a 1 s file gives 0.02; a file shorter than 0.02 s gives 1.0, the whole file.
    /// </summary>
    public static double MinimumTrimFraction(double? durationSeconds) =>
        durationSeconds is > 0
            ? Math.Min(1.0, MinimumTrimSeconds / durationSeconds.Value)
            : 0.01;

    /// <summary>
    /// The spacing of the timeline's steps, in seconds, for a file of the given length.
    /// </summary>
    public static double TimelineStepSeconds(double durationSeconds) =>
        durationSeconds switch
        {
            <= 2 => 0.05,
            <= 10 => 0.1,
            _ => 0.2,
        };

    /// <summary>
    /// Rounds a fraction of the file's length to the nearest whole timeline step — what a handle
    /// snaps to. The round trip through seconds is what snaps.
    /// </summary>
    public static double SnapToTimelineStep(double fraction, double durationSeconds)
    {
        // With no usable duration the fraction comes back unsnapped instead of dividing by zero.
        if (durationSeconds <= 0)
        {
            return fraction;
        }

        // E.g. 0.333 of a 6 s file is 1.998 s, snapped to the 0.1 s step 2.0 s, returned as
        // 0.3333.
        var seconds = fraction * durationSeconds;
        return SnapToStep(seconds, TimelineStepSeconds(durationSeconds), durationSeconds) / durationSeconds;
    }

    /// <summary>
    /// Rounds <paramref name="seconds"/> to the nearest whole step, but never past
    /// <paramref name="maxSeconds"/> — a handle nearer the end than the nearest step lands exactly on
    /// the end, and never outside the file.
    /// </summary>
    public static double SnapToStep(double seconds, double stepSeconds, double maxSeconds)
    {
        // Math.Round rounds halves to even, so a value exactly between two steps goes to the even
        // multiple.
        var snapped = Math.Round(seconds / stepSeconds) * stepSeconds;
        // When the end is nearer than the nearest step, the end wins: 9.97 s of a 9.98 s file with
        // a 0.2 s step lands on 9.98 s, not 10.0 s.
        if (maxSeconds - seconds < Math.Abs(seconds - snapped))
        {
            snapped = maxSeconds;
        }

        // The clamp keeps negative input at 0 and any step past the end at maxSeconds.
        return Math.Clamp(snapped, 0, maxSeconds);
    }

    /// <summary>
    /// Whether a file has been put on this pad. Derived from the path, never stored.
    /// </summary>
    [JsonIgnore] public bool HasFile => !string.IsNullOrEmpty(FilePath);
}

/// <summary>
/// Only app-shortcut and duplicate warnings block playback; every other kind lets the pad play.
/// </summary>
public static class HotkeyWarningKindExtensions
{
    /// <summary>
    /// Whether a pad with this warning steps aside from playback.
    /// </summary>
    public static bool PreventsPlayback(this HotkeyWarningKind kind) =>
        kind is HotkeyWarningKind.AppShortcut or HotkeyWarningKind.Duplicate;
}
