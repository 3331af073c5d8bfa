/*
 * Code-behind for the preview page, which keeps the onboarding view model received as a navigation
 * parameter only while the page is shown.
 */
namespace Obvoto.Prompter.Views.Devices.Onboarding;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using VM = ViewModels.Devices.Onboarding;
using WinUi = BaseClasses.WinUI.Ui.DeviceOnboarding;

internal sealed partial class VirtualPrompterOnboardingPreviewPage : WinUi.WizardContentPageBase
{
    internal VM.VirtualPrompterOnboardingViewModel? ViewModel { get; private set; }

    public VirtualPrompterOnboardingPreviewPage() => InitializeComponent();

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of another type leaves any earlier ViewModel in place.
        if (e.Parameter is VM.VirtualPrompterOnboardingViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel = null;
    }
}
