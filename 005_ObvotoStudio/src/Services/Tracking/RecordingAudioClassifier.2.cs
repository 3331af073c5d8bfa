using Obvoto.EGAVDeviceSupport;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.ViewModels.AudioDevice;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Classifies which audio routing path produced a recorded asset.
/// </summary>
internal static class RecordingAudioClassifier
{
    /// <summary>
    /// Classifies an audio device's routing as <see cref="AudioSource.AudioInput"/>,
    /// <see cref="AudioSource.Integrated"/>, <see cref="AudioSource.Mix"/>, or
    /// <see cref="AudioSource.Unknown"/>.
    /// </summary>
    /// <param name="audioDevice">
    /// The source audio device, or <see langword="null"/> when unavailable.
    /// </param>
    /// <param name="videoDeviceParentMatchId">
    /// The parent match id of the associated video device.
    /// </param>
    public static AudioSource GetAudioSource(
        AudioDeviceViewModel? audioDevice,
        string? videoDeviceParentMatchId)
    {
        // A missing device is reported as unknown rather than guessed, so callers may pass null
        // without a check.
        if (audioDevice == null)
        {
            // No audio device
            return AudioSource.Unknown;
        }

        // The null-or-empty guard keeps two devices that both lack a parent match id from being
        // taken as one device; the comparison ignores case.
        if (!string.IsNullOrEmpty(videoDeviceParentMatchId) &&
            string.Equals(audioDevice.Model.Info.ParentMatchId, videoDeviceParentMatchId, StringComparison.OrdinalIgnoreCase))
        {
            // Same parent as the associated video device → the device's own onboard microphone.
            return AudioSource.AudioInput;
        }

        // Order matters: the parent match wins before the mix check, so an onboard microphone is
        // never reported as a mix even when the mix test would also hold.
        if (!AudioSourceResolver.IsWaveLinkMix(audioDevice))
        {
            // Neither the video device's parent nor a WaveLink mix → integrated audio source.
            return AudioSource.Integrated;
        }

        // WaveLink Mix is selected.
        return AudioSource.Mix;
    }

    /// <summary>
    /// Returns the selected audio input of the device when the audio comes from the
    /// device's own input and the device supports selecting it; otherwise unknown.
    /// </summary>
    public static AudioInput GetDeviceAudioInput(
        AudioSource audioSource,
        bool isAudioInputSelectionSupported,
        EGAVDS_AUDIO_INPUT audioInputSelection) =>
        // Where the device supports audio input selection and that selection is active:
        // resolve the audio input selection for the device.
        audioSource == AudioSource.AudioInput && isAudioInputSelectionSupported
            ? EventTrackerService.GetAudioInput(audioInputSelection)
            : AudioInput.Unknown;
}
