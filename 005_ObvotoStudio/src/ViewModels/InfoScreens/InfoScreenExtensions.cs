/*
 * Maps an audio/video status, or the permissions screen's state, to the info screen to display,
 * where a null result means no info screen.
 */
using System;

namespace Obvoto.Studio.ViewModels.InfoScreens;

internal static class InfoScreenExtensions
{
    /// <summary>
    /// Both streaming states return null. Playback and generic errors share one screen. Any status
    /// not listed, including a newly added enum value, throws ArgumentOutOfRangeException.
    /// </summary>
    public static InfoScreen? GetInfoScreen(this AudioVideoStatus status) =>
        status switch
        {
            AudioVideoStatus.Loading => InfoScreen.Loading,
            AudioVideoStatus.StreamingNoInputSignal => InfoScreen.NoInputSignal,
            AudioVideoStatus.InUseByOtherApp => InfoScreen.InUseByOtherApp,
            AudioVideoStatus.StreamingDisabled => InfoScreen.StreamingDisabled,
            AudioVideoStatus.PreviewOnPrompter => InfoScreen.PreviewOnPrompter,
            AudioVideoStatus.UpdatingFirmware => InfoScreen.UpdatingFirmware,

            AudioVideoStatus.PlaybackError or AudioVideoStatus.GenericError => InfoScreen.GenericError,

            AudioVideoStatus.Streaming or AudioVideoStatus.StreamingAndRecording => null,
            _ => throw new ArgumentOutOfRangeException(nameof(status), status, null),
        };

    /// <summary>
    /// A null view model makes the null-conditional yield null, which falls to the default arm;
    /// granted permissions map to Loading and missing ones to NoAudioVideoPermissions.
    /// </summary>
    public static InfoScreen? GetInfoScreen(this NoAudioVideoPermissionsScreenViewModel permissionScreen) =>
        (permissionScreen?.AreAllPermissionsGranted) switch
        {
            true => InfoScreen.Loading, // Transition state
            false => InfoScreen.NoAudioVideoPermissions,

            _ => null
        };
}
