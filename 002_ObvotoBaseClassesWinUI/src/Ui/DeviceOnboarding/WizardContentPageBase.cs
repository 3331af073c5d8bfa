/*
 * Base for wizard content pages. It takes the wizard engine from the navigation parameter and
 * reports the page type to it, drops the engine after leaving, and cleans up media elements before
 * navigation away completes.
 */
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public class WizardContentPageBase : Page
{
    protected IWizardEngine? ViewModel { get; set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Any other parameter leaves ViewModel unchanged and reports nothing.
        if (e.Parameter is IWizardEngine wizard)
        {
            ViewModel = wizard;
            ViewModel.NotifyPageShown(GetType());
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ViewModel = null;
    }

    protected override void OnNavigatingFrom(NavigatingCancelEventArgs e)
    {
        MediaPlayerHelper.CleanupMediaPlayerElements(this);
        base.OnNavigatingFrom(e);
    }
}
