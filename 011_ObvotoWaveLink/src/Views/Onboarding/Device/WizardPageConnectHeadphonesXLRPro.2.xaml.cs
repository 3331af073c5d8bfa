/*
 * Gives the wizard page a parameterless constructor that calls InitializeComponent, so its
 * markup-defined content is loaded on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.Onboarding.Device;

using Microsoft.UI.Xaml.Controls;

internal partial class WizardPageConnectHeadphonesXLRPro : global::Microsoft.UI.Xaml.Controls.Page
{
    public WizardPageConnectHeadphonesXLRPro()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
