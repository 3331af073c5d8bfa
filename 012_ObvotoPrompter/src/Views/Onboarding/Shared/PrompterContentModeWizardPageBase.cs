/*
 * Wizard pages for the display, chat and script content modes take their shared view model from
 * the navigation parameter, so derived pages can use it.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.ViewModels.Onboarding.Shared;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

/// <summary>
/// Base class for Prompter wizard content mode pages (display/chat/script).
/// </summary>
internal abstract class PrompterContentModeWizardPageBase : WizardContentPageBase
{
    protected IContentModeWizardViewModel? ViewModel { get; set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of any other type leaves ViewModel as it was, possibly null, so derived
        // pages must check it.
        if (e.Parameter is IContentModeWizardViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        base.OnNavigatedTo(e);
    }
}
