/*
 * Shows a multi-page onboarding tutorial one page at a time in an inner frame, using a Tutorial
 * view model received as the navigation parameter. The page remembers the last shown index so that
 * each pager selection change can slide the new content in from the right or left. Helper methods
 * work out which navigation buttons are visible from the current page number.
 */
using Obvoto.WaveLink.ViewModels.Onboarding;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Onboarding.MixingTable;

public sealed partial class OnboardingPage : Page
{
    private Tutorial? TutorialViewModel { get; set; }
    /// <summary>
    /// -1 means no page has been shown yet; the value is set on arrival and reset on leaving.
    /// </summary>
    private int _lastSelectedPageIndex = -1;
    public OnboardingPage() { InitializeComponent(); }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        if (e.Parameter is Tutorial tutorialViewModel)
        {
            this.TutorialViewModel = tutorialViewModel;
            this._lastSelectedPageIndex = tutorialViewModel.PageIndex;
            // Indexes Pages directly with the view model's PageIndex, so that index must already
            // be valid on arrival.
            this.OnboardingFrame?.Navigate(typeof(OnboardingContentPage), tutorialViewModel.Pages[this._lastSelectedPageIndex]);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        this.TutorialViewModel = null;
        this._lastSelectedPageIndex = -1;
    }

    private Visibility ShowBackButton(int currentPage)
    {
        return currentPage <= 0 ? Visibility.Collapsed : Visibility.Visible;
    }

    private Visibility ShowCancelButton(int currentPage)
    {
        // Cancel appears exactly where Back is hidden, which is on page 0 or any lower value.
        return this.ShowBackButton(currentPage) == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
    }

    private Visibility ShowContinueButton(int currentPage)
    {
        if (this.TutorialViewModel == null) { return Visibility.Collapsed; }

        // With 3 pages, pages 0 and 1 show Continue; on page 2 the check 3 < 3 fails.
        return (currentPage + 1) < this.TutorialViewModel!.Pages.Count ? Visibility.Visible : Visibility.Collapsed;
    }

    private Visibility ShowFinishButton(int currentPage)
    {
        // Finish also shows when there is no view model, because Continue is then collapsed.
        return this.ShowContinueButton(currentPage) == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
    }

    private void PipsPager_SelectedIndexChanged(PipsPager sender, PipsPagerSelectedIndexChangedEventArgs args)
    {
        if (this.TutorialViewModel == null) { return; }

        // Uses the view model's PageIndex rather than the event args, and ignores any index
        // outside the page list.
        if (this.TutorialViewModel!.PageIndex >= 0 && this.TutorialViewModel.PageIndex < this.TutorialViewModel.Pages.Count)
        {
            // determine whether we move forwards or backwards
            var isForward = this.TutorialViewModel.PageIndex >= this._lastSelectedPageIndex;

            // update last saved index
            this._lastSelectedPageIndex = this.TutorialViewModel.PageIndex;

            // navigate to new page with appropriate animation
            this.OnboardingFrame.Navigate(typeof(OnboardingContentPage), this.TutorialViewModel.Pages[this._lastSelectedPageIndex],
                                          new Microsoft.UI.Xaml.Media.Animation.SlideNavigationTransitionInfo
                                              { Effect = isForward ? Microsoft.UI.Xaml.Media.Animation.SlideNavigationTransitionEffect.FromRight : Microsoft.UI.Xaml.Media.Animation.SlideNavigationTransitionEffect.FromLeft});
        }
    }
}
