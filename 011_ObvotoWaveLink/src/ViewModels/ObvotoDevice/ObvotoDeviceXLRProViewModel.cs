/*
 * Groups the per-channel device view models of one XLR Pro unit into a single device view model.
 * The constructor keeps one source device for each non-None sub-type. It takes the serial number
 * and the properties view model from the first sub-device found, and it reads the onboarded flag
 * from settings unless that device is a presentation fake. Connection changes on the properties
 * view model are relayed as change notifications for the derived visibility and separator
 * properties, and Dispose removes that subscription. Changing IsOnboarded persists the value and
 * pushes it to every sub-device. Firmware update setup is queued on the dispatcher through
 * FirmwareUpdateHelper.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Firmware;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.FirmwareUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.Configuration;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDeviceXLRProViewModel : DeviceViewModel, IDisposable
{
    private readonly ISettingsService _settingsService;
    private readonly IObvotoDeviceFirmwareUpdateOperationFactory _obvotoDeviceFirmwareUpdateOperationFactory;
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly ITaskWrapper _taskWrapper;

    [ObservableProperty]
    private bool _isOnboarded;

    /// <summary>
    /// Set once in the constructor; when true the device counts as onboarded, nothing is written to
    /// settings and firmware initialization is skipped.
    /// </summary>
    private readonly bool _isPresentationFakeDevice;

    public event EventHandler? RequestedStartOnboardingWizard;

    /// <summary>
    /// True only for a mixed state, e.g. headphone 1 connected while line out is not.
    /// </summary>
    public bool ExistConnectedAndNotConnectedHardwareOutputs => ExistConnectedHardwareOutputs && ExistNotConnectedHardwareOutputs;
    public bool ExistConnectedHardwareOutputs => ObvotoDevicePropertiesViewModel is not null && (ObvotoDevicePropertiesViewModel.IsHeadphone1Connected || ObvotoDevicePropertiesViewModel.IsHeadphone2Connected || ObvotoDevicePropertiesViewModel.IsLineOutConnected || ObvotoDevicePropertiesViewModel.IsUSBInConnected);
    /// <summary>
    /// True when at least one of the four outputs is disconnected; with all four connected it is
    /// false.
    /// </summary>
    public bool ExistNotConnectedHardwareOutputs => ObvotoDevicePropertiesViewModel is not null && (!ObvotoDevicePropertiesViewModel.IsHeadphone1Connected || !ObvotoDevicePropertiesViewModel.IsHeadphone2Connected || !ObvotoDevicePropertiesViewModel.IsLineOutConnected || !ObvotoDevicePropertiesViewModel.IsUSBInConnected);
    /// <summary>
    /// Exclusive-or of the two headphone flags: exactly one headphone is connected.
    /// </summary>
    public bool ExistConnectedAndNotConnectedHeadphones => ObvotoDevicePropertiesViewModel is not null && ((ObvotoDevicePropertiesViewModel.IsHeadphone1Connected && !ObvotoDevicePropertiesViewModel.IsHeadphone2Connected) || (!ObvotoDevicePropertiesViewModel.IsHeadphone1Connected && ObvotoDevicePropertiesViewModel.IsHeadphone2Connected));

    public bool ShowSeparatorBeforeHeadphone2 => ObvotoDevicePropertiesViewModel is not null && ObvotoDevicePropertiesViewModel.IsHeadphone2Connected && ObvotoDevicePropertiesViewModel.IsHeadphone1Connected;
    public bool ShowSeparatorBeforeLineOut => ObvotoDevicePropertiesViewModel is not null && ObvotoDevicePropertiesViewModel.IsLineOutConnected && (ObvotoDevicePropertiesViewModel.IsHeadphone1Connected || ObvotoDevicePropertiesViewModel.IsHeadphone2Connected);
    /// <summary>
    /// The properties view model is dereferenced without its own null check because
    /// IsUSBAuxOutputVisible already requires it to be non-null, and &amp;&amp; stops evaluating
    /// before these reads.
    /// </summary>
    public bool ShowSeparatorBeforeUSBAux => IsUSBAuxOutputVisible && (ObvotoDevicePropertiesViewModel.IsHeadphone1Connected || ObvotoDevicePropertiesViewModel.IsHeadphone2Connected || ObvotoDevicePropertiesViewModel.IsLineOutConnected);
    public bool IsUSBAuxOutputVisible => USBAuxDeviceViewModel is not null && ObvotoDevicePropertiesViewModel is not null && ObvotoDevicePropertiesViewModel.IsUSBInConnected;
    /// <summary>
    /// One is subtracted for None, which BuildSubDevices never adds, so this holds only when every
    /// other sub-type found a source device.
    /// </summary>
    public bool AreSubDevicesComplete => SubDevices.Count == Enum.GetValues<XLRProSubType>().Length - 1;

    /// <summary>
    /// The first sub-device in enum build order, or null when none was found; serial number,
    /// fake-device detection, properties and firmware ID all come from it.
    /// </summary>
    public ObvotoDeviceViewModel ObvotoDeviceViewModel => this.SubDevices.FirstOrDefault()?.ObvotoDeviceViewModel;

    /// <summary>
    /// Null when no source device had this sub-type.
    /// </summary>
    public ObvotoDeviceViewModel Mic1DeviceViewModel => this.SubDevices.FirstOrDefault(sd => sd.ObvotoDeviceViewModel.XLRProSubType == XLRProSubType.Mic1)?.ObvotoDeviceViewModel;
    public ObvotoDeviceViewModel Mic2DeviceViewModel => this.SubDevices.FirstOrDefault(sd => sd.ObvotoDeviceViewModel.XLRProSubType == XLRProSubType.Mic2)?.ObvotoDeviceViewModel;
    public ObvotoDeviceViewModel USBAuxDeviceViewModel => this.SubDevices.FirstOrDefault(sd => sd.ObvotoDeviceViewModel.XLRProSubType == XLRProSubType.USBAux)?.ObvotoDeviceViewModel;

    public ObvotoDevicePropertiesViewModel? ObvotoDevicePropertiesViewModel => this.ObvotoDeviceViewModel?.ObvotoDevicePropertiesViewModel;

    /// <summary>
    /// Filled only by BuildSubDevices during construction, in enum order.
    /// </summary>
    public IList<ObvotoDeviceXLRProSubDeviceViewModel> SubDevices { get; } = new List<ObvotoDeviceXLRProSubDeviceViewModel>();

    public ObvotoDevicePageUiStateViewModel ObvotoDevicePageUiStateViewModel { get; } = new();

    public ObvotoDeviceXLRProViewModel(IList<ObvotoDeviceViewModel> sourceObvotoDevices, ISettingsService settingsService, IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory, IApplicationConfiguration applicationConfiguration, IDispatcherQueueWrapper dispatcherQueueWrapper, ITaskWrapper taskWrapper, ILocalizationManager localization,
        NotificationCenterViewModel notificationCenterViewModel,
        DriverUpdateViewModel driverUpdateViewModel) : base(dispatcherQueueWrapper, taskWrapper, localization, notificationCenterViewModel, driverUpdateViewModel)
    {
        this._settingsService = settingsService;
        this._obvotoDeviceFirmwareUpdateOperationFactory = obvotoDeviceFirmwareUpdateOperationFactory;
        this._applicationConfiguration = applicationConfiguration;
        this._taskWrapper = taskWrapper;
        _name = "Wave XLR Pro";
        // Must run before the lines below, which all read the serial number, fake-device type and
        // properties through SubDevices.
        BuildSubDevices(sourceObvotoDevices);
        // Falls back to an empty string when no sub-device was built.
        this._serialNumber = SubDevices.FirstOrDefault()?.ObvotoDeviceViewModel.SerialNumber ?? string.Empty;
        this._isPresentationFakeDevice = this.ObvotoDeviceViewModel?.AudioInputModel is IPresentationFakeDeviceInput;
        // Assigning the backing field bypasses the generated setter, so OnIsOnboardedChanged does
        // not run here and nothing is persisted or pushed to sub-devices during construction.
        this._isOnboarded = this._isPresentationFakeDevice || settingsService.GetIsObvotoDeviceOnboarded(SerialNumber);
        SubscribeToObvotoDevicePropertiesViewModelChanges();

        if (!this._isPresentationFakeDevice)
        {
            // The returned task is discarded, so firmware setup runs later from the dispatcher
            // queue, after the constructor has returned.
            _ = _dispatcher.EnqueueAsync(InitializeFirmwareUpdateAsync);
        }
    }

    [RelayCommand]
    private void RequestStartOnboardingWizard() => RequestedStartOnboardingWizard?.Invoke(this, EventArgs.Empty);

    private async Task InitializeFirmwareUpdateAsync()
    {
        // Read once so that the null check and the ID lookup use the same instance.
        var obvotoDeviceViewModel = ObvotoDeviceViewModel;
        if (obvotoDeviceViewModel is not null)
        {
            await FirmwareUpdateHelper.InitializeFirmwareUpdateAsync(obvotoDeviceViewModel.ID, Name, FirmwareUpdates, _obvotoDeviceFirmwareUpdateOperationFactory, _applicationConfiguration, _taskWrapper);
        }
    }

    private void SubscribeToObvotoDevicePropertiesViewModelChanges()
    {
        // If there is no properties view model at construction time, no handler is attached and
        // the derived properties never raise change notifications.
        if (this.ObvotoDevicePropertiesViewModel is not null)
        {
            this.ObvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDevicePropertiesViewModelPropertyChanged;
        }
    }

    private void OnObvotoDevicePropertiesViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these four connection flags feed the derived properties. The names are compared as
        // literal strings, so renaming those properties would silently stop the relay.
        if (e.PropertyName is "IsHeadphone1Connected" or "IsHeadphone2Connected" or "IsLineOutConnected" or "IsUSBInConnected")
        {
            this.OnPropertyChanged(nameof(ExistConnectedHardwareOutputs));
            this.OnPropertyChanged(nameof(ExistNotConnectedHardwareOutputs));
            this.OnPropertyChanged(nameof(ExistConnectedAndNotConnectedHardwareOutputs));
            this.OnPropertyChanged(nameof(ExistConnectedAndNotConnectedHeadphones));
            this.OnPropertyChanged(nameof(ShowSeparatorBeforeHeadphone2));
            this.OnPropertyChanged(nameof(ShowSeparatorBeforeLineOut));
            this.OnPropertyChanged(nameof(ShowSeparatorBeforeUSBAux));
            this.OnPropertyChanged(nameof(IsUSBAuxOutputVisible));
        }
    }

    private void BuildSubDevices(IList<ObvotoDeviceViewModel> sourceObvotoDevices)
    {
        XLRProSubType[] subTypes = Enum.GetValues<XLRProSubType>();
        for (int i = 0; i < subTypes.Length; i++)
        {
            var subType = subTypes[i];
            if (subType is XLRProSubType.None)
            {
                continue;
            } // NO MAIN DEVICE: skip

            // Only the first source device with a given sub-type is used; sub-types with no match
            // are left out rather than filled with null.
            var obvotoDevice = sourceObvotoDevices.FirstOrDefault(device => device.XLRProSubType == subType);
            if (obvotoDevice is not null)
            {
                var subDevice = new ObvotoDeviceXLRProSubDeviceViewModel(obvotoDevice);
                this.SubDevices.Add(subDevice);
            }
        }
    }

    /// <summary>
    /// Detaches the handler attached in the constructor, looking up the properties view model
    /// through the first sub-device again.
    /// </summary>
    public void Dispose()
    {
        if (this.ObvotoDevicePropertiesViewModel is not null)
        {
            this.ObvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDevicePropertiesViewModelPropertyChanged;
        }
    }

    /// <summary>
    /// Runs after each change through the generated IsOnboarded setter. Fake devices still update
    /// their sub-devices but never write to settings.
    /// </summary>
    partial void OnIsOnboardedChanged(bool value)
    {
        if (!this._isPresentationFakeDevice)
        {
            this._settingsService.SetIsObvotoDeviceOnboarded(SerialNumber, value);
        }

        foreach (var subDevice in SubDevices)
        {
            subDevice.ObvotoDeviceViewModel.IsOnboarded = value;
        }
    }
}

/// <summary>
/// Builds a firmware update operation for one device, initializes the firmware update model with it
/// and then binds the view model to that model.
/// </summary>
internal static class FirmwareUpdateHelper
{
    public static async Task InitializeFirmwareUpdateAsync(string obvotoDeviceID, string obvotoDeviceName, FirmwareUpdateViewModel firmwareUpdateViewModel, IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory, IApplicationConfiguration applicationConfiguration, ITaskWrapper taskWrapper)
    {
        // A missing executable version is passed on as 0.0.0.0.
        var exeVersion = applicationConfiguration.ExeVersion ?? new Version(0, 0, 0, 0);
        var firmwareUpdateOperation = obvotoDeviceFirmwareUpdateOperationFactory.New(obvotoDeviceID, obvotoDeviceName, exeVersion);
        // Resolved from the application's service container on each call.
        var firmwareUpdateModel = App.Current.Services.GetRequiredService<IFirmwareUpdateModel>();
        await taskWrapper.Run(async () => { await firmwareUpdateModel.InitializeAsync(firmwareUpdateOperation); });
        // Reached only after InitializeAsync has completed, so the view model is handed an already
        // initialized model.
        firmwareUpdateViewModel.Initialize(firmwareUpdateModel);
    }
}
