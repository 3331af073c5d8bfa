/*
 * Code-behind for the onboarding wizard's final page: it loads its markup and exposes a title made
 * from a localized format string and the device name.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Services.Onboarding;
using Obvoto.WaveLink.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardPageFinish : WizardPageBase
{
    public string Title
    {
        // When ViewModel is null, the argument is null and string.Format fills the placeholder
        // with an empty string.
        get => string.Format(LocalizedString.Get("OnboardingWizard_Finish_Title"), ViewModel?.WizardDeviceInfo.DeviceName);
    }

    public WizardPageFinish()
    {
        InitializeComponent();
    }
}
