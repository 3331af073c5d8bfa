using System.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Exposes the app's global camera-mode devices as first-class WebSocket
/// surfaces.
/// </summary>
/// <remarks>
/// Camera devices use the app's shared camera-mode controller instead of
/// the device's own session controller. This keeps direct device control in
/// sync with the camera UI and preserves current app-owned camera settings.
/// </remarks>
internal sealed class CameraDeviceProvider : VideoDeviceWebSocketProvider<CameraDevice>
{
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly ISettingsService _settings;
    private readonly IAppCapabilityMonitor _permissions;
    private readonly ILogger<CameraDeviceProvider> _log;

    /// <inheritdoc/>
    public override string DeviceClass => "camera";

    /// <summary>
    /// Initialize runs last so that the fields CreateDevice passes to each CameraDevice are already
    /// assigned when the base class builds devices.
    /// </summary>
    public CameraDeviceProvider(
        MainViewModel mainViewModel,
        IDeviceSessionRegistry deviceSessionRegistry,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ISettingsService settings,
        IAppCapabilityMonitor permissions,
        ILogger<CameraDeviceProvider> log
    ) : base(mainViewModel, deviceSessionRegistry)
    {
        _dispatcher = dispatcher;
        _localization = localization;
        _settings = settings;
        _permissions = permissions;
        _log = log;
        Initialize();
    }

    /// <inheritdoc/>
    protected override bool IsSupported(VideoDeviceViewModel videoDevice) => videoDevice.Model.IsCameraDevice;

    /// <inheritdoc/>
    protected override CameraDevice CreateDevice(VideoDeviceViewModel videoDevice) =>
        new(videoDevice, DeviceClass, MainViewModel, DeviceSessionRegistry, _dispatcher, _localization, _settings, _permissions, _log);

    /// <inheritdoc/>
    protected override void OnDeviceSessionRegistryChanged(PropertyChangedEventArgs e)
    {
        // Other registry property changes cannot alter which controller a camera uses, so they are
        // ignored.
        if (e.PropertyName is not nameof(DeviceSessionRegistry.Sessions) and not nameof(DeviceSessionRegistry.ActiveController))
            return;

        foreach (CameraDevice device in GetAllDevices())
        {
            // A session may become available after websocket registration.
            // Keep capability state and settings properties in sync for
            // websocket requests and change notifications.
            device.RefreshController();
            // Settings are refreshed after the controller so they read from the newly resolved
            // session.
            device.RefreshSettings();
        }
    }
}
