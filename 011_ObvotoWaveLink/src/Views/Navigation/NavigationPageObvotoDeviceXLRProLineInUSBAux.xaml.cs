/*
 * A WinUI page for one input of a device that takes its view model from the navigation parameter,
 * titles the gain control with a localized string and passes taps on the device name to that view
 * model. The view model is held only while the page is navigated to.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>
///     Page showing the line-in / USB aux input of a Wave XLR Pro.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Matches the naming of the device")]
internal sealed partial class NavigationPageObvotoDeviceXLRProLineInUSBAux : Page
{
    private string ObvotoDeviceNameWaveXLRPro => "Wave XLR Pro";

    private ObvotoDeviceXLRProSubDeviceViewModel? SubDeviceViewModel { get; set; }

    /// <summary>
    ///     Initializes a new instance of the <see cref="NavigationPageObvotoDeviceXLRProLineInUSBAux" /> class.
    /// </summary>
    public NavigationPageObvotoDeviceXLRProLineInUSBAux()
    {
        this.InitializeComponent();

        this.InputGainControl.Title = LocalizedString.Get("ObvotoDeviceXLRProLineInUsbAuxProperties_InputLevel");

        this.Unloaded += this.OnUnloaded;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Stops the compiled bindings from tracking changes, so the unloaded page no longer reacts
        // to view model updates.
        this.Bindings.StopTracking();
    }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Any other parameter type leaves the property as it was, which is null after a navigation
        // away.
        if (e.Parameter is ObvotoDeviceXLRProSubDeviceViewModel subDeviceViewModel)
        {
            this.SubDeviceViewModel = subDeviceViewModel;
        }

        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);

        // Drops the reference once the page is left, so later taps fall through the null check
        // below.
        this.SubDeviceViewModel = null;
    }

    private void OnObvotoDeviceNameTapped(object sender, TappedRoutedEventArgs e)
    {
        // The tap is ignored when no view model was passed in.
        this.SubDeviceViewModel?.OnParentDeviceClicked();
    }
}
