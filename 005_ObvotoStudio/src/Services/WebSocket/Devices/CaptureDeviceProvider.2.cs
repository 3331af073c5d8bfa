/*
 * Chooses every video device that is not a camera and wraps it as a CaptureDevice under the
 * "capture" device class. When the session registry's Sessions or ActiveController changes, it
 * asks the base class to refresh its devices and announces a surface change only when that refresh
 * reports one.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using System.ComponentModel;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Exposes app video outputs without camera-specific controls as
/// capture-mode devices.
/// </summary>
/// <remarks>
/// These devices expose display-only input signal properties.
/// </remarks>
internal sealed class CaptureDeviceProvider : VideoDeviceWebSocketProvider<CaptureDevice>
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly IAppCapabilityMonitor _permissions;

    /// <inheritdoc/>
    public override string DeviceClass => "capture";

    public CaptureDeviceProvider(
        MainViewModel mainViewModel,
        IDeviceSessionRegistry deviceSessionRegistry,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        IAppCapabilityMonitor permissions
    ) : base(mainViewModel, deviceSessionRegistry)
    {
        // These fields are assigned before Initialize is called because CreateDevice reads them.
        _dispatcher = dispatcher;
        _localization = localization;
        _permissions = permissions;
        Initialize();
    }

    /// <inheritdoc/>
    protected override bool IsSupported(VideoDeviceViewModel videoDevice) => !videoDevice.Model.IsCameraDevice;

    /// <inheritdoc/>
    protected override CaptureDevice CreateDevice(VideoDeviceViewModel videoDevice) =>
        new(videoDevice, DeviceClass, MainViewModel, _dispatcher, DeviceSessionRegistry, _localization, MainViewModel.Recordings, _permissions);

    /// <inheritdoc/>
    protected override void RefreshDevice(CaptureDevice device) => device.RefreshController();

    /// <inheritdoc/>
    protected override void OnDeviceSessionRegistryChanged(PropertyChangedEventArgs e)
    {
        if (e.PropertyName is not nameof(DeviceSessionRegistry.Sessions) and not nameof(DeviceSessionRegistry.ActiveController))
            return;

        // RaiseSurfacesChanged fires only when RefreshDevices returns true, so clients are not
        // told about a surface change when none was reported.
        if (RefreshDevices())
            RaiseSurfacesChanged();
    }

}
