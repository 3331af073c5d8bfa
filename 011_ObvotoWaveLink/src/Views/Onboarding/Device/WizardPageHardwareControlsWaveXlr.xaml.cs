#pragma warning disable CCV003
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// Wizard page for displaying a hardware controls walkthrough for Wave XLR devices.
/// </summary>
public sealed partial class WizardPageHardwareControlsWaveXlr : WizardPageBase
{
    private readonly HighlightTogglePivotBehavior _highlightBehavior;

    /// <summary>
    /// Initializes a new instance of the <see cref="WizardPageHardwareControlsWaveXlr"/> class.
    /// </summary>
    public WizardPageHardwareControlsWaveXlr()
    {
        InitializeComponent();
        MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);

        // The viewbox is supplied through a delegate, so the behavior resolves it when it needs it
        // rather than holding the instance at construction.
        _highlightBehavior = new HighlightTogglePivotBehavior(
            this,
            () => ImageViewbox);
    }

    /// <inheritdoc/>
    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Attaching on each navigation pairs with the detach in OnNavigatedFrom, so revisiting the
        // page reattaches the behavior.
        _highlightBehavior.Attach();
    }

    /// <inheritdoc/>
    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Detach before calling the base handler so the behavior is removed while the page is
        // still in its navigated-to state, mirroring the attach order in OnNavigatedTo.
        _highlightBehavior.Detach();
        base.OnNavigatedFrom(e);
    }
}
