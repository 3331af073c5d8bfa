/*
 * Code-behind for the firmware-update onboarding wizard page, which only loads its XAML markup on
 * construction.
 */
using Obvoto.WaveLink.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardPageFirmwareUpdate : WizardPageBase
{
    public WizardPageFirmwareUpdate()
    {
        InitializeComponent();
    }
}
