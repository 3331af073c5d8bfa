/*
 * Code-behind for a page bound to a BrickedObvotoDeviceViewModel. Navigation supplies the view
 * model, and the page builds a firmware-update dialog helper from it. A button click shows that
 * dialog and then notifies the view model that the update finished. Leaving the page drops both
 * references.
 */
using System;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.Input;

using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Resources.Converters;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Navigation;

public sealed partial class NavigationPageBrickedObvotoDevice
{
    private ShowFirmwareUpdateDialogHelper? _showFirmwareUpdateDialogHelper;

    private BrickedObvotoDeviceViewModel? BrickedObvotoDeviceViewModel { get; set; }

    public NavigationPageBrickedObvotoDevice()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The page only works with a BrickedObvotoDeviceViewModel parameter; any other or missing
        // parameter throws instead of showing an empty page.
        BrickedObvotoDeviceViewModel = e.Parameter as BrickedObvotoDeviceViewModel ?? throw new ArgumentNullException(nameof(e));
        // A new helper is built on each navigation, so it always wraps the view model currently
        // shown.
        _showFirmwareUpdateDialogHelper = new ShowFirmwareUpdateDialogHelper(BrickedObvotoDeviceViewModel);
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);

        // Once both are cleared, a click after leaving the page stops at the null check in the
        // click handler and does nothing.
        BrickedObvotoDeviceViewModel = null;
        _showFirmwareUpdateDialogHelper = null;
    }

    private async void OnFirmwareUpdateButtonClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_showFirmwareUpdateDialogHelper is null)
        {
            return;
        }

        await _showFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync();
        // This runs only after the dialog task completes; the null-conditional covers navigating
        // away during the await.
        BrickedObvotoDeviceViewModel?.NotifyFirmwareUpdateFinished();
    }


    /// <summary>
    /// The toolkit generates a LaunchHelpUrlCommand from this method for the page to bind to.
    /// </summary>
    [RelayCommand]
    private async Task LaunchHelpUrlAsync()
    {
        var obvotoLinkService = ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>();
        await obvotoLinkService.LaunchAsync("ewl_help_obvoto_wavelink");
    }
}
