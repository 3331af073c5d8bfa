using Obvoto.Studio.ViewModels;
using System;
using Obvoto.EGAVDeviceSupport;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.ViewModels.AudioDevice;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Classifies the audio source of a recording source going live and reads its audio input
/// selection, for the recording milestone lifecycle events.
/// </summary>
internal static class RecordingAudioClassifier
{
    /// <summary>
    /// Classifies the audio source used by the recorded source. The video device's own onboard
    /// audio prevails over Wave Link usage.
    /// </summary>
    /// <param name="audioDevice">The audio device the recording source is using.</param>
    /// <param name="videoDeviceParentMatchId">
    /// The parent match identifier of the recorded video device, or <see langword="null"/> when
    /// none is available.
    /// </param>
    public static AudioSource GetAudioSource(AudioDeviceViewModel audioDevice,
        string? videoDeviceParentMatchId)
    {
        // A type pattern never matches null, so a null device also yields no audio source.
        if (audioDevice is not AudioDeviceViewModel)
        {
            return AudioSource.None;
        }

        // The onboard audio check runs before the Wave Link check so it prevails. A null or empty
        // parent id never matches, and ids are compared case-insensitively.
        if (!string.IsNullOrEmpty(videoDeviceParentMatchId) &&
            string.Equals(audioDevice.Model.Info.ParentMatchId, videoDeviceParentMatchId, StringComparison.OrdinalIgnoreCase))
        {
            return AudioSource.Device;
        }

        // Any audio that is neither onboard nor a Wave Link mix counts as a Windows audio input.
        return AudioSourceResolver.IsWaveLinkMix(audioDevice)
            ? AudioSource.WaveLink
            : AudioSource.Microphone;
    }

    /// <summary>
    /// Retrieves the current selection of device audio input, identified by its enumeration
    /// value, to be used for tracking purposes. The selection is only valid for audio coming
    /// from the video device itself.
    /// </summary>
    /// <param name="audioSource">The audio source the recording source is using.</param>
    /// <param name="isAudioInputSelectionSupported">
    /// Whether the device supports selecting its audio input.
    /// </param>
    /// <param name="audioInputSelection">
    /// The selected audio input of the device, as reported by the SDK.
    /// </param>
    public static AudioInput GetDeviceAudioInput(AudioSource audioSource,
        bool isAudioInputSelectionSupported, EGAVDS_AUDIO_INPUT audioInputSelection) =>
        audioSource == AudioSource.Device && isAudioInputSelectionSupported
            ? EventTrackerService.GetAudioInput(audioInputSelection)
            : AudioInput.Invalid;
}
