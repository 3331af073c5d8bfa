/*
 * Exposes every non-camera video device to WebSocket clients as a CaptureDevice under the device
 * class "capture". Its filter is the negation of the camera provider's, so a video device matches
 * exactly one of the two. When the registry's sessions or active controller change, it refreshes
 * the devices and raises a surfaces change only when RefreshDevices returns true.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.Services.WebSocket.Devices;

sealed class CaptureDeviceProvider : VideoDeviceWebSocketProvider<CaptureDevice>
{
    readonly IDispatcherQueueWrapper _dispatcher;
    readonly ILocalizationManager _localization;
    readonly IAppCapabilityMonitor _permissions;
    readonly IPreviewToPrompterService _previewToPrompter;
    public override string DeviceClass => "capture";

    public CaptureDeviceProvider(MainViewModel mainViewModel, IDeviceSessionRegistry deviceSessionRegistry, IDispatcherQueueWrapper dispatcher, ILocalizationManager localization, IAppCapabilityMonitor permissions, IPreviewToPrompterService previewToPrompter = null)
        : base(mainViewModel, deviceSessionRegistry)
    { _dispatcher = dispatcher; _localization = localization; _permissions = permissions; _previewToPrompter = previewToPrompter; Initialize(); }
    protected override bool IsSupported(VideoDeviceViewModel videoDevice) => !videoDevice.Model.IsCameraDevice;
    /// <summary>
    /// MainViewModel.Recordings is handed over for the device's openStorageLocation action, which
    /// opens the recordings directory.
    /// </summary>
    protected override CaptureDevice CreateDevice(VideoDeviceViewModel videoDevice) => new CaptureDevice(videoDevice, DeviceClass, MainViewModel, _dispatcher, DeviceSessionRegistry, _localization, MainViewModel.Recordings, _permissions, _previewToPrompter);
    /// <summary>
    /// A capture device refreshes only its controller; CaptureDevice has no settings to reload,
    /// unlike CameraDevice.
    /// </summary>
    protected override void RefreshDevice(CaptureDevice device) => device.RefreshController();
    protected override void OnDeviceSessionRegistryChanged(System.ComponentModel.PropertyChangedEventArgs e) { if (e.PropertyName is "Sessions" or "ActiveController") if (RefreshDevices()) RaiseSurfacesChanged(); }
}
