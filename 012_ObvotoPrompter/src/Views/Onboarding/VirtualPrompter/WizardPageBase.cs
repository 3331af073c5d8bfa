/*
 * Gives each virtual prompter wizard page the shared view model passed as the navigation parameter
 * when the page is shown.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

internal abstract class WizardPageBase : WizardContentPageBase
{
    protected WizardViewModel ViewModel { get; set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A null or non-WizardViewModel parameter leaves ViewModel at its previous value, which
        // may be null.
        if (e.Parameter is WizardViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        base.OnNavigatedTo(e);
    }
}
