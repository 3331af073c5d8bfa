using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// A customized page for the hardware controls of the Wave 3 family.
/// Shows description blocks (multifunctional dial, output volume, mute on top),
/// the control videos and the device image.
/// </summary>
public sealed partial class WizardPageHardwareControlsWave3 : WizardPageBase
{
    /// <summary>
    /// The Viewbox is passed as a delegate, so it is looked up only when the behavior needs it.
    /// </summary>
    private readonly HighlightTogglePivotBehavior _highlightBehavior;

    /// <summary>
    /// Initializes a new instance of <see cref="WizardPageHardwareControlsWave3"/>.
    /// </summary>
    public WizardPageHardwareControlsWave3()
    {
        InitializeComponent();

        // Configure the MediaPlayerElement instances of this page.
        MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);

        // Create the reusable highlight/pivot behavior for this page.
        _highlightBehavior = new HighlightTogglePivotBehavior(
            this,
            () => ImageViewbox);
    }

    protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Attach runs on every navigation to the page and is paired with Detach on leaving, so
        // handlers are not stacked across visits.
        _highlightBehavior.Attach();
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        // Detach before the base call so the highlight behavior is released while the page is
        // still in its navigated state, mirroring Attach, which runs after the base call.
        _highlightBehavior.Detach();

        base.OnNavigatedFrom(e);
    }
}
