using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Firmware;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

/// <summary>
/// A device that came up in its bootloader (DFU) only: it has no working audio model, so its page
/// offers just the firmware update that brings it back.
/// </summary>
public sealed partial class BrickedObvotoDeviceViewModel : DeviceViewModel
{
    private readonly IObvotoDeviceFirmwareUpdateOperationFactory _obvotoDeviceFirmwareUpdateOperationFactory;
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly ITaskWrapper _taskWrapper;

    public BrickedObvotoDeviceViewModel(string obvotoDeviceID, WaveDeviceType waveDeviceType,
        IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory,
        IApplicationConfiguration applicationConfiguration,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ITaskWrapper taskWrapper,
        ILocalizationManager localizationManager,
        NotificationCenterViewModel notificationCenterViewModel,
        DriverUpdateViewModel driverUpdateViewModel)
        : base(dispatcherQueueWrapper, taskWrapper, localizationManager, notificationCenterViewModel, driverUpdateViewModel)
    {
        ID = obvotoDeviceID;
        WaveDeviceType = waveDeviceType;
        _obvotoDeviceFirmwareUpdateOperationFactory = obvotoDeviceFirmwareUpdateOperationFactory;
        _applicationConfiguration = applicationConfiguration;
        _taskWrapper = taskWrapper;
        _name = waveDeviceType.ToString();

        // Queued like a working device's firmware check, so the constructor returns first.
        _ = _dispatcher.EnqueueAsync(InitializeFirmwareUpdateAsync);
    }

    public string ID { get; }

    public WaveDeviceType WaveDeviceType { get; }

    /// <summary>
    /// Raised when the firmware update dialog of this device has closed; the navigation removes
    /// the entry once the device has left DFU.
    /// </summary>
    public event EventHandler? FirmwareUpdateFinished;

    public void NotifyFirmwareUpdateFinished() => FirmwareUpdateFinished?.Invoke(this, EventArgs.Empty);

    private Task InitializeFirmwareUpdateAsync() =>
        FirmwareUpdateHelper.InitializeFirmwareUpdateAsync(ID, Name, FirmwareUpdates, _obvotoDeviceFirmwareUpdateOperationFactory, _applicationConfiguration, _taskWrapper);
}
