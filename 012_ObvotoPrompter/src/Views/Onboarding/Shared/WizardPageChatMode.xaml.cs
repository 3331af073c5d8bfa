/*
 * Chat-mode wizard page; once its grid loads, it marks chat content mode as selected on the
 * prompter, unless navigation supplied no view model.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class WizardPageChatMode : PrompterContentModeWizardPageBase
{
    public WizardPageChatMode()
    {
        InitializeComponent();
    }

    private void Grid_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel is null)
        {
            return;
        }

        ViewModel.Prompter.IsChatContentModeSelected = true;
    }
}
