/*
 * Supplies a base page for device onboarding wizard steps. It takes the wizard view model passed
 * as the navigation parameter when a page is shown, and drops it after the page is left. From that
 * model it derives device-type flags and localized description strings that step pages can use.
 * The Loaded and Unloaded events are routed to empty virtual hooks that subclasses override.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

public class WizardPageBase : WizardContentPageBase
{
    protected WizardPageBase()
    {
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    protected Obvoto.WaveLink.ViewModels.Onboarding.Device.WizardViewModel? ViewModel { get; set; }

    /// <summary>
    /// With no view model set, this falls back to the enum's zero value.
    /// </summary>
    protected Obvoto.WaveLink.AppLogic.Models.WaveDeviceType WaveDeviceType => ViewModel?.WaveDeviceType ?? 0;

    protected bool IsWave3Mk2 => WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.Wave3MK2;

    protected bool IsWaveXlr => WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.WaveXLR;

    protected bool IsWaveXlrMk2 => WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.WaveXLRMk2;

    protected bool IsXlrDockMk2 => WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.WaveXLRMk2Dock;

    protected bool IsWaveXlrPro => WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.WaveXLRPro;

    protected bool IsWaveXlrOrWaveXlrMk2OrXlrDockMk2 => IsWaveXlr || IsWaveXlrMk2 || IsXlrDockMk2;

    /// <summary>
    /// True only for Wave3MK2 and WaveXLRMk2; every other device type, including the fallback,
    /// yields false.
    /// </summary>
    protected bool ShowConnectionStatesOnConnectHeadphonesPage =>
        WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.Wave3MK2 ||
        WaveDeviceType == Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.WaveXLRMk2;

    /// <summary>
    /// With no view model, the device-name argument is null, which string.Format writes as an empty
    /// string.
    /// </summary>
    protected string ExploreDeviceDescription =>
        string.Format(LocalizedString.Get("OnboardingWizard_ExploreDevice_Description"),
            ViewModel?.WizardDeviceInfo.DeviceName);

    protected string ExploreDeviceOutputVolumeDescription =>
        string.Format(LocalizedString.Get("OnboardingWizard_OutputVolume_Description"),
            ViewModel?.WizardDeviceInfo.DeviceName);

    public string MuteMicOnTopDescription =>
        string.Format(LocalizedString.Get("OnboardingWizard_MuteMicTop_Description"),
            ViewModel?.WizardDeviceInfo.DeviceName);

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of any other type leaves the previously held view model unchanged.
        if (e.Parameter is Obvoto.WaveLink.ViewModels.Onboarding.Device.WizardViewModel wizardViewModel)
        {
            ViewModel = wizardViewModel;
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Cleared after base handling, so a left page keeps no wizard state until navigated to
        // again.
        ViewModel = null;
    }

    protected virtual void OnLoaded(object sender, RoutedEventArgs e)
    {
    }

    protected virtual void OnUnloaded(object sender, RoutedEventArgs e)
    {
    }
}
