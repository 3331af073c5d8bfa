/*
 * Display-mode wizard page; when its grid loads, it sets display content mode as selected on the
 * prompter, skipping this if navigation passed no view model.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class WizardPageDisplayMode : PrompterContentModeWizardPageBase
{
    public WizardPageDisplayMode()
    {
        InitializeComponent();
    }

    private void Grid_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.Prompter.IsDisplayContentModeSelected = true;
    }
}
