/*
 * Welcome page of the wizard, bound to the WizardViewModel received as its navigation parameter
 * and released on leaving.
 */
namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

internal sealed partial class WizardPageWelcome : Page
{
    internal WizardViewModel? ViewModel { get; private set; }

    public WizardPageWelcome()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Any other parameter, including null, leaves ViewModel unchanged.
        if (e.Parameter is WizardViewModel viewModel)
        {
            this.ViewModel = viewModel;
            // Compiled bindings are refreshed explicitly so they pick up the newly assigned view
            // model.
            this.Bindings.Update();
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Clearing the reference lets the page drop the view model once navigated away.
        this.ViewModel = null;
    }
}
