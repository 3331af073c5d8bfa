/*
 * Turns a device id and type into a bricked-device view model, passing along the seven services it
 * received in its primary constructor so callers supply only those two values. Each call builds a
 * new view model, and that view model queues its own firmware update setup on the dispatcher while
 * it is constructed.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Firmware;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

/// <summary>
/// Builds bricked-device view models from the app's services; registered for
/// <see cref="IBrickedObvotoDeviceViewModelFactory"/>.
/// </summary>
internal sealed class BrickedObvotoDeviceViewModelFactory(
    IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory,
    IApplicationConfiguration applicationConfiguration,
    IDispatcherQueueWrapper dispatcherQueueWrapper,
    ITaskWrapper taskWrapper,
    ILocalizationManager localizationManager,
    NotificationCenterViewModel notificationCenterViewModel,
    DriverUpdateViewModel driverUpdateViewModel) : IBrickedObvotoDeviceViewModelFactory
{
    /// <summary>
    /// Every view model this factory creates gets the same service instances; only the id and the
    /// device type differ between them.
    /// </summary>
    public BrickedObvotoDeviceViewModel Create(string obvotoDeviceID, WaveDeviceType waveDeviceType) =>
        new(obvotoDeviceID, waveDeviceType, obvotoDeviceFirmwareUpdateOperationFactory, applicationConfiguration,
            dispatcherQueueWrapper, taskWrapper, localizationManager, notificationCenterViewModel, driverUpdateViewModel);
}
