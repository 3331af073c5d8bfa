using System.Collections.ObjectModel;
using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Provider for the current video input devices and AudioVideoControllers (capture state machines).
/// </summary>
internal interface IPreviewSourceCatalog
{
    /// <summary>
    /// Device list. Not restricted to MF Webcam or Capture Device types, may also include NDI devices.
    /// </summary>
    ObservableCollection<VideoDeviceViewModel> VideoDevices { get; }

    /// <summary>
    /// ViewModel for initial user selection state. Used to navigate between Video Devices.
    /// Opens a preview of the chosen device - could be even any arbitrary device if possible.
    /// Depending on the requested status, may preview or just initialize the device streaming without preview.
    /// </summary>
    /// <param name="videoDevice">
    /// Could be null, in this case the state machine will look for any Obvoto Capture Card or falls back to a Camera.
    /// </param>
    /// <param name="requestedMediaCaptureMode">
    /// Null: If there's anything that requires the full preview, it's going through the full preview - even during app settings - otherwise stays on the video engine.
    /// </param>
    /// <returns>Null when there is no device or no session could be made.</returns>
    Task<AudioVideoControllerViewModel?> EnsureDeviceSessionInitializedAsync(VideoDeviceViewModel? videoDevice, MediaCaptureMode? requestedMediaCaptureMode = null);
}
