/*
 * Offers an observable list of video devices and an awaitable call that yields a controller
 * session for one of them.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.ViewModels;

internal interface IPreviewSourceCatalog
{
    ObservableCollection<VideoDeviceViewModel> VideoDevices { get; }

    /// <summary>
    /// The capture mode is optional and defaults to null, and the returned controller may be null.
    /// </summary>
    Task<AudioVideoControllerViewModel?> EnsureDeviceSessionInitializedAsync(
        VideoDeviceViewModel videoDevice,
        MediaCaptureMode? requestedMediaCaptureMode = null);
}
