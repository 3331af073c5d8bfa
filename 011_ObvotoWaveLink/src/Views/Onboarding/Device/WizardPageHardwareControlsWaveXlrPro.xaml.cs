/*
 * A device onboarding wizard page that builds a highlight behavior around its image border,
 * attaching it when the page is navigated to and detaching it when navigation leaves.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public sealed partial class WizardPageHardwareControlsWaveXlrPro : WizardPageBase
{
    private readonly HighlightTogglePivotBehavior _highlightBehavior;

    public WizardPageHardwareControlsWaveXlrPro()
    {
        InitializeComponent();

        // The border is handed over as a delegate, so it is read each time the behavior invokes it
        // rather than captured here.
        _highlightBehavior = new HighlightTogglePivotBehavior(this, () => ImageBorder);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        _highlightBehavior.Attach();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // This mirrors the order in OnNavigatedTo: detach runs before the base handler, just as
        // attach runs after it.
        _highlightBehavior.Detach();

        base.OnNavigatedFrom(e);
    }
}
