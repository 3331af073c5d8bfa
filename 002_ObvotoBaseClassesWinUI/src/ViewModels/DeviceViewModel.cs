/*
 * Holds a device's observable display data (image, name, serial number) and groups the device's
 * firmware and driver update view models. Each instance builds its own firmware update view model
 * from the injected services. The driver update view model is passed in, and subclasses can
 * replace it through the protected setter.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.FirmwareUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

public partial class DeviceViewModel : ObservableObject
{
    protected readonly IDispatcherQueueWrapper _dispatcher;
    protected readonly ILocalizationManager _localization;

    [ObservableProperty]
    protected Uri? _image;

    [ObservableProperty]
    protected string _name = string.Empty;

    [ObservableProperty]
    protected string _serialNumber = string.Empty;
    
    public DeviceViewModel(IDispatcherQueueWrapper dispatcher, ITaskWrapper task, ILocalizationManager localization,
        NotificationCenterViewModel notifications, DriverUpdateViewModel driverUpdates)
    {
        _dispatcher = dispatcher;
        _localization = localization;
        // The arguments go in a different order here than in this constructor's parameters: task
        // comes before dispatcher.
        FirmwareUpdates = new FirmwareUpdateViewModel(task, dispatcher, localization, notifications);
        DriverUpdates = driverUpdates;
    }

    public FirmwareUpdateViewModel FirmwareUpdates { get; }

    public DriverUpdateViewModel DriverUpdates { get; protected set; }
}
