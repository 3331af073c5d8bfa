/*
 * Hosts a capture device view that receives its view model and settings command as a navigation
 * parameter and wires them into compiled bindings and the data context. Navigation must supply a
 * CaptureDeviceNavigationParameter, or the page keeps no view model or command. The background
 * brushes are recomputed from the full-screen state and the effective theme, both on navigation
 * and on every theme change. Enter presses and the settings button both pass the routing element's
 * tag to the same command.
 */
namespace Obvoto.Studio.Views.Navigation;

using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Runtime.InteropServices;
using Windows.UI;
using Common = Obvoto.Studio;

internal sealed partial class CaptureDevicePage : Page
{
    public CaptureDevicePage()
    {
        this.InitializeComponent();
        // The theme can change while the page is shown, so the brushes are recomputed each time
        // rather than set once at construction.
        this.ActualThemeChanged += (_, _) =>
            this.UpdateBackgroundColor();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Any other parameter, including null, leaves the page unbound, and later handlers then
        // find a null command and do nothing.
        if (e.Parameter is not CaptureDeviceNavigationParameter parameter)
        {
            return;
        }

        this.ViewModel = parameter.ViewModel;
        this.OpenSettingsCommand = parameter.OpenSettingsCommand;
        // The properties are assigned first so that the compiled bindings read the new values when
        // they initialize.
        this.Bindings.Initialize();
        var log = Ioc.Default.GetRequiredService<ILogger<CommonStateService>>();
        log.LogInformation
        (
            $"{nameof(CaptureDevicePage)} with device {this.ViewModel.Device?.Name ?? "(null)"} (deviceId: {this.ViewModel.Device?.DeviceId.TemporaryId.Value.ToString() ?? "(null)"}, capturing: {this.ViewModel.Device?.IsCapturing.ToString() ?? "(null)"}, isVisible: {this.ViewModel.Device?.IsVisible.ToString() ?? "(null)"}, enabled: {this.ViewModel.Device?.DeviceConfiguration.Enabled.ToString() ?? "(null)"}, unpluggedWhileActive: {this.ViewModel.Device?.UnpluggedWhileActive.ToString() ?? "(null)"})"
        );
        this.DataContext = this.ViewModel;
        this.UpdateBackgroundColor();
        base.OnNavigatedTo(e);
    }


    private void UpdateBackgroundColor()
    {
        Ioc.Default.GetRequiredService<IFullScreenService>().IsInFullScreenMode(out var state);
        // The normal screen state uses the overlay color, and any other full-screen state uses the
        // media-active color.
        var backgroundColor = state == FullScreenState.Normal
            ? Common.Color.BackgroundOverlay
            : Common.Color.BackgroundMediaActive;
        var darkBackground = Obvoto.Studio.Extensions.UIElementExtensions.IsEffectiveDarkTheme(this);
        // In the dark theme the transition color equals the background; in the light theme its
        // luminance is changed by the factor 0.91.
        var transitionColor =
                darkBackground ?
                backgroundColor :
                Obvoto.Studio.Extensions.UwpUIElementExtensions.ChangeUwpColorLuminance(backgroundColor, 0.91);
        this.BackgroundColorBrush.Color = Color.FromArgb(backgroundColor.A, backgroundColor.R, backgroundColor.G, backgroundColor.B);
        this.TransitionColor.Color = Color.FromArgb(transitionColor.A, transitionColor.R, transitionColor.G, transitionColor.B);
    }

    private IAsyncRelayCommand<string>? OpenSettingsCommand { get; set; }

    private void OnCameraSettingsClicked(object sender, RoutedEventArgs e) => this.OpenInputVolumeSettings();

    private void OnGridKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // Keys that are already handled, or are not Enter, pass through untouched.
        if (e.Handled || e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }

        var tag = this.KeyRoutingUiElement.Tag as string;
        // A missing or empty tag is sent as null, and the key is marked handled only when
        // TryExecute returns true.
        if (this.OpenSettingsCommand?.TryExecute(string.IsNullOrEmpty(tag) ? null : tag) == true)
        {
            e.Handled = true;
        }
    }

    private void OpenInputVolumeSettings()
    {
        var tag = this.KeyRoutingUiElement.Tag as string;
        // The button path ignores TryExecute's result because no routed key event needs marking
        // here.
        this.OpenSettingsCommand?.TryExecute(string.IsNullOrEmpty(tag) ? null : tag);
    }
}
