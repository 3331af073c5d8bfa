using System.Text.RegularExpressions;
using Obvoto.Studio.Common.ViewModels.AudioDevice;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// The outcome of a change of the selected audio source for the microphone auto-mute: whether
/// to set the preview mute, to what, and the state to keep for the next change.
/// </summary>
internal readonly record struct MicAutoMuteTransition(
    bool ShouldApply,
    bool DesiredMuted,
    bool? PreMicBaselineMuted,
    bool WasMicSelected);

/// <summary>
/// Classifies audio sources for the source picker, the recording tracking and the microphone
/// auto-mute: a Wave Link mix is an endpoint of Wave Link's virtual mixes (named after Wave
/// Link), a microphone is any other audio device that is not the video device's own audio.
/// </summary>
internal static partial class AudioSourceResolver
{
    [GeneratedRegex(@"Wave\s*Link", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)]
    private static partial Regex WaveLinkName();

    public static string GetPickerDisplayName(AudioSourceOption option) => option.DisplayName;

    public static bool IsWaveLinkMix(AudioSourceOption option) =>
        option.AudioDevice is { } audioDevice && IsWaveLinkMix(audioDevice);

    public static bool IsWaveLinkMix(AudioDeviceViewModel audioDevice) =>
        !string.IsNullOrEmpty(audioDevice.Name) && WaveLinkName().IsMatch(audioDevice.Name);

    /// <summary>
    /// A device option that is neither a Wave Link mix nor the audio of the video device (same
    /// parent match id, compared case-insensitively).
    /// </summary>
    public static bool IsMicrophone(AudioSourceOption option, string? videoDeviceParentMatchId) =>
        option.Kind == AudioSourceKind.Device
        && option.AudioDevice is { } audioDevice
        && !IsWaveLinkMix(audioDevice)
        && !(!string.IsNullOrEmpty(videoDeviceParentMatchId)
             && string.Equals(audioDevice.Model.Info.ParentMatchId, videoDeviceParentMatchId, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Entering a microphone remembers the current mute as the baseline and applies the mute
    /// stored for the microphone; leaving it restores the baseline; staying on either side
    /// changes nothing.
    /// </summary>
    public static MicAutoMuteTransition ResolveMicAutoMuteTransition(
        bool wasMicSelected,
        bool isMicSelected,
        bool isMuted,
        bool storedMicMuted,
        bool? preMicBaselineMuted)
    {
        if (!wasMicSelected && isMicSelected)
            return new(ShouldApply: true, DesiredMuted: storedMicMuted, PreMicBaselineMuted: isMuted, WasMicSelected: true);

        if (wasMicSelected && !isMicSelected)
            return new(ShouldApply: preMicBaselineMuted is not null, DesiredMuted: preMicBaselineMuted ?? isMuted, PreMicBaselineMuted: null, WasMicSelected: false);

        return new(ShouldApply: false, DesiredMuted: isMuted, PreMicBaselineMuted: preMicBaselineMuted, WasMicSelected: isMicSelected);
    }
}
