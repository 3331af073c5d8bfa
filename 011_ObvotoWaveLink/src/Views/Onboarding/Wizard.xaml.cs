/*
 * Runs an onboarding wizard page that takes a WizardViewModel as its navigation parameter and
 * shows wizard pages inside WizardFrame. All navigation goes through the shared helper. View-model
 * events switch the frame and bottom bar between visible and collapsed. Event subscription can
 * start from both OnNavigatedTo and OnLoaded, and a flag keeps the handlers from being attached
 * twice. Leaving the page detaches the handlers, runs the abort command, disposes the view model
 * and clears it. Changes in the pips pager move to the page type at the view model's current
 * index, sliding in the direction of the change.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.Views.Onboarding.Pages;

namespace Obvoto.WaveLink.Views.Onboarding;

public sealed partial class Wizard : Page
{
    private readonly ILogger<Wizard> _log;
    private readonly NavigateToPageSafeHelper _navigateToPageSafeHelper;

    #region variables

    private WizardViewModel ViewModel { get; set; }

    /// <summary>
    /// Indexes WizardPages directly, so it throws on an out-of-range index; the pager handler
    /// checks bounds before reading it.
    /// </summary>
    private Type CurrentWizardPageType
    {
        get
        {
            return ViewModel.WizardDeviceInfo.WizardPages[ViewModel.CurrentPageIndex];
        }
    }

    /// <summary>
    /// Starts at -1 so the first pager selection always counts as forward. For example, index 0
    /// &gt;= -1 slides from the right; moving later from 2 to 1 gives 1 &gt;= 2 false and slides
    /// from the left.
    /// </summary>
    private int lastSelectedPageIndex = -1;
    /// <summary>
    /// Returns 1 when ViewModel is null as well as in any mode other than auto-gain-only.
    /// </summary>
    private int WizardFrameRowSpan => ViewModel?.OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly ? 2 : 1;
    private double BottomBarHeight => ViewModel?.OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly ? double.NaN : 48; // set height to Auto to fill all space to the bottom

    #endregion

    public Wizard()
    {
        InitializeComponent();
        this._log = App.Current.Services.GetRequiredService<ILogger<Wizard>>();
        _navigateToPageSafeHelper = new NavigateToPageSafeHelper(WizardFrame);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        if (e.Parameter is WizardViewModel vm)
        {
            this.ViewModel = vm;
            // If OnLoaded ran first, its call did nothing because ViewModel was still null, so
            // subscription happens here once the parameter is known.
            SubscribeToViewModelEvents();
            // Auto-gain-only mode opens directly on the auto-gain page and skips the welcome page.
            Type targetPageType = ViewModel.OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly ? typeof(WizardPageAutoGain) : typeof(WizardPageWelcome);
            if (ViewModel.OnboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly)
            {
                // In this mode the bottom bar is shown at once, and the pager is hidden.
                gridBottomBar.Visibility = Visibility.Visible;
                PipsPagerWizardPages.Visibility = Visibility.Collapsed;
            }
            _navigateToPageSafeHelper.NavigateToPageSafe(targetPageType, ViewModel);
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        SubscribeToViewModelEvents();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Handlers are detached before the abort command runs, so any close or skip event raised
        // during the abort no longer reaches this page.
        UnsubscribeFromViewModelEvents();
        _log.LogDebug("Wizard.OnNavigatedFrom: calling HandleWizardAborted for device '{Name}'", ViewModel?.ObvotoDeviceViewModel?.Name);
        ViewModel?.HandleWizardAbortedCommand.Execute(null);
        ViewModel?.Dispose();
        ViewModel = null;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromViewModelEvents();
    }

    private void UnsubscribeFromViewModelEvents()
    {
        // The flag makes repeated calls from OnUnloaded and OnNavigatedFrom harmless.
        if (!_isSubscribedToViewModelEvents)
            return;

        // With no view model there is nothing to detach from, so only the flag is reset. This
        // happens when OnUnloaded follows OnNavigatedFrom clearing ViewModel.
        if (ViewModel is null)
        {
            _isSubscribedToViewModelEvents = false;
            return;
        }

        ViewModel.WizardSkipped -= ViewModel_WizardSkipped;
        // The view model's own handler is attached to both the skip and close events, and each
        // attachment is removed in pairs here.
        ViewModel.WizardSkipped -= ViewModel.WizardClosedOrSkippedHandler;

        ViewModel.WizardStarted -= ViewModel_WizardStarted;
        ViewModel.WizardCompleted -= ViewModel_WizardCompleted;

        ViewModel.WizardClosed -= ViewModel_WizardClosed;
        ViewModel.WizardClosed -= ViewModel.WizardClosedOrSkippedHandler;

        _isSubscribedToViewModelEvents = false;
    }

    private bool _isSubscribedToViewModelEvents;

    private void SubscribeToViewModelEvents()
    {
        if (_isSubscribedToViewModelEvents || ViewModel is null)
            return;

        // Set before attaching, so the unsubscribe path knows the handlers are on the view model.
        _isSubscribedToViewModelEvents = true;

        ViewModel.WizardSkipped += ViewModel_WizardSkipped;
        ViewModel.WizardSkipped += ViewModel.WizardClosedOrSkippedHandler;

        ViewModel.WizardStarted += ViewModel_WizardStarted;
        ViewModel.WizardCompleted += ViewModel_WizardCompleted;

        ViewModel.WizardClosed += ViewModel_WizardClosed;
        ViewModel.WizardClosed += ViewModel.WizardClosedOrSkippedHandler;
    }

    private void ViewModel_WizardSkipped(object? sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
    }

    private void ViewModel_WizardStarted(object? sender, EventArgs e)
    {
        gridBottomBar.Visibility = Visibility.Visible;
    }

    private void ViewModel_WizardCompleted(object? sender, EventArgs e)
    {
        gridBottomBar.Visibility = Visibility.Collapsed;
        // Completion hides the bottom bar and slides the finish page in from the right.
        _navigateToPageSafeHelper.NavigateToPageSafe(typeof(WizardPageFinish), ViewModel, new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight });
    }

    private void ViewModel_WizardClosed(object? sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
        gridBottomBar.Visibility = Visibility.Collapsed;
    }

    private void PipsPagerWizardPages_SelectedIndexChanged(PipsPager sender, PipsPagerSelectedIndexChangedEventArgs args)
    {
        if (ViewModel is null)
            return;
        if (ViewModel.WizardDeviceInfo == null)
            return;

        // Determine the direction of the change, either forward or backward
        if (ViewModel.CurrentPageIndex >= 0 && ViewModel.CurrentPageIndex < ViewModel.WizardDeviceInfo.WizardPages.Count)
        {
            var forward = ViewModel.CurrentPageIndex >= lastSelectedPageIndex;
            lastSelectedPageIndex = ViewModel.CurrentPageIndex;
            _navigateToPageSafeHelper.NavigateToPageSafe(CurrentWizardPageType, ViewModel,
                                            new SlideNavigationTransitionInfo { Effect = forward ? SlideNavigationTransitionEffect.FromRight : SlideNavigationTransitionEffect.FromLeft });

            ViewModel.ShowHideMicMutedNotification();
        }
    }
}
