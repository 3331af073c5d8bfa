/*
 * Exposes camera video devices to WebSocket clients, wrapping each video device view model whose
 * model is a camera in a CameraDevice. The base provider drives the device lifecycle. This class
 * supplies the device class "camera", the filter that picks camera models and the factory that
 * hands each CameraDevice the shared services. When the session registry reports a change to its
 * sessions or its active controller, every existing camera device re-reads both its controller and
 * its settings.
 */
using System.Text.Json.Nodes;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Services.WebSocket.Devices;

sealed class CameraDeviceProvider : VideoDeviceWebSocketProvider<CameraDevice>
{
    readonly IDispatcherQueueWrapper _dispatcher;
    readonly ILocalizationManager _localization;
    readonly ISettingsService _settings;
    readonly IAppCapabilityMonitor _permissions;
    readonly ILogger<CameraDeviceProvider> _log;
    readonly IPreviewToPrompterService _previewToPrompter;
    public override string DeviceClass => "camera";

    /// <summary>
    /// previewToPrompter defaults to null and is passed through unchanged. Initialize is called
    /// only after every field is assigned, because the CreateDevice override reads those fields.
    /// </summary>
    public CameraDeviceProvider(MainViewModel mainViewModel, IDeviceSessionRegistry deviceSessionRegistry, IDispatcherQueueWrapper dispatcher, ILocalizationManager localization, ISettingsService settings, IAppCapabilityMonitor permissions, ILogger<CameraDeviceProvider> log, IPreviewToPrompterService previewToPrompter = null)
        : base(mainViewModel, deviceSessionRegistry)
    { _dispatcher = dispatcher; _localization = localization; _settings = settings; _permissions = permissions; _log = log; _previewToPrompter = previewToPrompter; Initialize(); }
    protected override bool IsSupported(VideoDeviceViewModel videoDevice) => videoDevice.Model.IsCameraDevice;
    protected override CameraDevice CreateDevice(VideoDeviceViewModel videoDevice) => new CameraDevice(videoDevice, DeviceClass, MainViewModel, DeviceSessionRegistry, _dispatcher, _localization, _settings, _permissions, _log, _previewToPrompter);
    /// <summary>
    /// Any other registry property name returns early, so unrelated registry changes cause no
    /// refresh. Unlike the capture provider, this walks every device and also reloads settings.
    /// </summary>
    protected override void OnDeviceSessionRegistryChanged(System.ComponentModel.PropertyChangedEventArgs e) { if (e.PropertyName is not ("Sessions" or "ActiveController")) return; foreach (var d in GetAllDevices()) { d.RefreshController(); d.RefreshSettings(); } }
}
