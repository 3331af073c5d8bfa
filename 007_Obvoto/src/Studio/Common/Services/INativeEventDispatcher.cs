using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// Interface for platform-specific native event dispatching.
/// Implementations handle the mechanism to schedule events on the appropriate thread/context.
/// </summary>
public interface INativeEventDispatcher
{
    /// <summary>
    /// Dispatches a prompter event to handlers.
    /// Implementation should handle thread switching as needed (e.g., DispatcherQueue for WinUI).
    /// </summary>
    public void DispatchPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data);

    /// <summary>
    /// Dispatches a camera event to handlers.
    /// Implementation should handle thread switching as needed (e.g., DispatcherQueue for WinUI).
    /// </summary>
    public void DispatchCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data);

    /// <summary>
    /// Dispatches a camera property changed event to handlers.
    /// Implementation should handle thread switching as needed (e.g., DispatcherQueue for WinUI).
    /// </summary>
    public void DispatchCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId);

    /// <summary>
    /// Dispatches a capture device event to handlers.
    /// Implementation should handle thread switching as needed (e.g., DispatcherQueue for WinUI).
    /// </summary>
    public void DispatchCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data);
}
