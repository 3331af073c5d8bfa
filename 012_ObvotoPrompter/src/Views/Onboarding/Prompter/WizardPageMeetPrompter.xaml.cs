using Obvoto.Prompter.Views.Onboarding.Shared;
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Onboarding.Prompter;

/// <summary>
/// The Meet Prompter page in the onboarding wizard.
/// </summary>
internal sealed partial class WizardPageMeetPrompter : PrompterContentModeWizardPageBase {
    public WizardPageMeetPrompter() {
        this.InitializeComponent();
    }

    /// <summary>
    /// Once the page is loaded, selects the script content mode on the prompter.
    /// </summary>
    private void ScrollView_Loaded(object sender, RoutedEventArgs e) {
        // The view model may not be set yet when the scroll view loads; without it there is no
        // prompter to switch, so the page shows without changing mode.
        if (this.ViewModel is null) {
            return;
        }

        // Runs on every load, so returning to this page reselects script mode even after another
        // mode was picked.
        this.ViewModel.Prompter.IsScriptContentModeSelected = true;
    }
}
