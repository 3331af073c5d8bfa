/*
 * Picks a back-view device image that matches the hardware color variant, and keeps a highlight
 * behavior bound to the image viewbox attached only while the page is navigated to.
 */
#nullable enable
using System;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public sealed partial class WizardPageHardwareControlsVoxara : WizardPageBase
{
    /// <summary>
    /// White selects the white image; any other variant, or a null ViewModel, yields the black one.
    /// </summary>
    public Uri LightingBackImage => ViewModel?.WizardDeviceInfo.HardwareColorVariant is HardwareColorVariant.White
        ? new Uri("ms-appx:///Assets/ElmetecVoxaraWhiteBackCropped.png")
        : new Uri("ms-appx:///Assets/ElmetecVoxaraBlackBackCropped.png");

    readonly HighlightTogglePivotBehavior _highlightBehavior;

    public WizardPageHardwareControlsVoxara()
    {
        InitializeComponent();
        _highlightBehavior = new(this, () => ImageViewbox);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Paired with Detach when navigating away, so a revisited page attaches it again.
        _highlightBehavior.Attach();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        _highlightBehavior.Detach();
        base.OnNavigatedFrom(e);
    }
}
