/*
 * Wizard page that takes the virtual prompter onboarding view model from the navigation parameter
 * and keeps it only while the page is shown.
 */
#nullable enable

namespace Obvoto.Prompter.Views.Devices.Onboarding
{
    internal sealed partial class VirtualPrompterOnboardingModeSelectionPage : global::Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardContentPageBase
    {
        internal global::Obvoto.Prompter.ViewModels.Devices.Onboarding.VirtualPrompterOnboardingViewModel? ViewModel { get; private set; }
        public VirtualPrompterOnboardingModeSelectionPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // A parameter of any other type, or null, leaves ViewModel unchanged, which after a
            // prior visit is null.
            if (e.Parameter is global::Obvoto.Prompter.ViewModels.Devices.Onboarding.VirtualPrompterOnboardingViewModel viewModel)
            {
                ViewModel = viewModel;
            }

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Cleared after the base call so the page holds no view model between visits.
            ViewModel = null;
        }
    }
}
