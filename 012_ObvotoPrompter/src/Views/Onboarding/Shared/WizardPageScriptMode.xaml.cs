/*
 * Script-mode wizard page; on grid load it flags script content mode as selected on the prompter,
 * doing nothing while the view model is still null.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class WizardPageScriptMode : PrompterContentModeWizardPageBase
{
    public WizardPageScriptMode()
    {
        InitializeComponent();
    }

    private void Grid_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.Prompter.IsScriptContentModeSelected = true;
    }
}
