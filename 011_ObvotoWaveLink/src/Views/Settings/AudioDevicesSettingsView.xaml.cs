/*
 * Settings page that, on each navigation to it, pulls a device list view model and a
 * preferred-device view model from the app's service container, shows the latter in a container
 * control, and refreshes compiled bindings. Leaving the page clears the view model. Static helpers
 * supply row opacity and device glyphs to bindings, and a command closes dialogs before
 * broadcasting a request for the mixing table page.
 */
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.Devices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Settings;

public sealed partial class AudioDevicesSettingsView : Page
{
    /// <summary>
    /// Null until navigation sets it and again after leaving, so bindings must tolerate null.
    /// </summary>
    public Obvoto.WaveLink.ViewModels.Devices.DeviceListViewModel? ViewModel { get; private set; }

    public AudioDevicesSettingsView()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        ViewModel = Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetRequiredService<Obvoto.WaveLink.ViewModels.Devices.DeviceListViewModel>();

        var preferredInputOutputDeviceViewModel = ApplicationBase.Current.Services.GetRequiredService<Obvoto.WaveLink.ViewModels.PreferredInputOutputDeviceViewModel>();
        // A new control is built on every navigation, replacing the container's previous content.
        PreferredDevicesContainer.Content = new PreferredInputOutputDeviceControl(preferredInputOutputDeviceViewModel);

        // Force bindings to update now that ViewModel is set
        Bindings.Update();
        
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel = null;
    }
    
    /// <summary>
    /// Disabled rows render at half opacity: false gives 0.5.
    /// </summary>
    public static double GetRowOpacity(bool isEnabled) => isEnabled ? 1.0 : 0.5;

    /// <summary>
    /// Input device types get the first glyph; every other type gets the second.
    /// </summary>
    public static string GetDeviceIcon(AudioDeviceType deviceType) =>
        deviceType.IsInputDevice() ? "\uEE6C" : "\uEFB4";

    [RelayCommand]
    private void OpenMixes()
    {
        ApplicationBase.Current.Services.GetRequiredService<Obvoto.BaseClasses.WinUI.Ui.IDialogService>().CloseAllDialogs();
        // Sent after dialogs close; any recipient registered for this message type receives it.
        WeakReferenceMessenger.Default.Send(new Obvoto.WaveLink.DataTypes.EventMessage<Obvoto.WaveLink.DataTypes.StaticPages>(this, Obvoto.WaveLink.DataTypes.StaticPages.MixingTable));
    }
}
