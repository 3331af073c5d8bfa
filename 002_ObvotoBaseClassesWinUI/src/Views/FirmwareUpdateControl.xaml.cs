using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.ViewModels;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>
/// A device's firmware on its settings page: the installed version, the offered update, and the button that runs
/// it in <see cref="FirmwareUpdate.FirmwareUpdateContentDialog"/>.
/// </summary>
public sealed partial class FirmwareUpdateControl : UserControl
{
    public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register(
        nameof(Device), typeof(DeviceViewModel), typeof(FirmwareUpdateControl), new PropertyMetadata(null));

    public FirmwareUpdateControl()
    {
        InitializeComponent();
    }

    public DeviceViewModel? Device { get => (DeviceViewModel?)GetValue(DeviceProperty); set => SetValue(DeviceProperty, value); }

    private async void OnUpdateButtonClick(object sender, RoutedEventArgs e)
    {
        if (Device is { } device)
        {
            await new ShowFirmwareUpdateDialogHelper(device).ShowFirmwareUpdateDialogAsync();
        }
    }
}
