/*
 * Code-behind for a wizard page based on WizardPageBase; its constructor only loads the page's
 * XAML-defined content.
 */
namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

internal sealed partial class WizardPagePositionNotch : WizardPageBase
{
    public WizardPagePositionNotch()
    {
        this.InitializeComponent();
    }
}
