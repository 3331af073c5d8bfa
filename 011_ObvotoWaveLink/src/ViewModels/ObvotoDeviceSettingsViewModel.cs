/*
 * Exposes the device list of a shared DeviceListViewModel to the device page and tracks which
 * device is selected. The list is read from the list view model on each access rather than held
 * here.
 */
using System.Collections.ObjectModel;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Obvoto.WaveLink.ViewModels.Devices;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels;

/// <summary>
/// Represents the device page view model.
/// </summary>
internal partial class ObvotoDeviceSettingsViewModel : ObservableObject
{
    private readonly DeviceListViewModel _deviceListViewModel;

    [ObservableProperty]
    private ObvotoDeviceViewModel? _selectedDevice;

    public ObvotoDeviceSettingsViewModel(DeviceListViewModel obvotoDeviceListViewModel)
    {
        _deviceListViewModel = obvotoDeviceListViewModel;
        // Assigning the backing field skips change notification during construction; an empty list
        // leaves the selection null.
        _selectedDevice = _deviceListViewModel.ObvotoDevices.FirstOrDefault();
    }

    public ObservableCollection<ObvotoDeviceViewModel> ObvotoDevices => _deviceListViewModel.ObvotoDevices;
}
