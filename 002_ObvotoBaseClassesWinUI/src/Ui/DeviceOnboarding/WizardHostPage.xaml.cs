/*
 * Hosts an onboarding wizard in an inner frame, driven by the IWizardEngine received as the
 * navigation parameter. The page subscribes to the engine's lifecycle events, and each handler
 * toggles the bottom bar and exit button ("chrome") and navigates the frame to the welcome,
 * current or finish page. The pager's selection change moves between content pages, with the slide
 * direction chosen by comparing the engine's current index with the last one shown. A flag guards
 * subscription so navigation and Loaded/Unloaded can each call subscribe or unsubscribe without
 * attaching handlers twice. On leaving, handlers are detached before the engine is disposed and
 * dropped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

[SuppressMessage("Major Code Smell", "S6669:Merge this component with the component defined at line 95.", Justification = "False Positive. Those are legible labels, not layout components.")]
public sealed partial class WizardHostPage : Page
{
    private IWizardEngine? ViewModel { get; set; }
    private readonly NavigateToPageSafeHelper _navigateToPageSafeHelper;
    /// <summary>
    /// The "get started" label appears only at index 0 when the welcome page is skipped, because
    /// that content page is then the first thing the user sees; every other case gets "continue".
    /// </summary>
    private string GetContinueButtonText(int currentPageIndex, bool skipWelcomePage) =>
        LocalizedString.Get(currentPageIndex == 0 && skipWelcomePage ? "OnboardingWizard_GetStarted" : "OnboardingWizard_Continue");
    private bool IsFirmwareUpdatePage => ViewModel?.CurrentPageType == typeof(WizardFirmwareUpdatePage);
    private bool IsSkipFirmwareUpdateButtonVisible => IsFirmwareUpdatePage && ViewModel?.SkipFirmwareUpdateCommand != null;
    private bool IsUpdateFirmwareButtonVisible => IsFirmwareUpdatePage && ViewModel?.UpdateFirmwareCommand != null;
    /// <summary>
    /// In the reduced flow the pager is collapsed and the frame spans both rows, taking the bottom
    /// bar's space; a NaN height lets the bar size to its content instead of the fixed 48.
    /// </summary>
    private int WizardFrameRowSpan => ViewModel?.IsReducedFlow == true ? 2 : 1;
    private double BottomBarHeight => ViewModel?.IsReducedFlow == true ? double.NaN : 48;
    private Visibility PipsPagerVisibility => ViewModel?.IsReducedFlow == true ? Visibility.Collapsed : Visibility.Visible;
    private bool _isSubscribedToViewModelEvents;
    private bool _isContentPageChromeVisible;
    /// <summary>
    /// Starts at -1 so the first pager selection (index 0 &gt;= -1) counts as forward.
    /// </summary>
    private int _lastSelectedPageIndex = -1;

    public WizardHostPage()
    {
        InitializeComponent();
        // The helper wraps WizardFrame, which exists only after InitializeComponent has run.
        _navigateToPageSafeHelper = new NavigateToPageSafeHelper(WizardFrame);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        // Any parameter that is not an IWizardEngine leaves ViewModel null, and the page then
        // shows nothing.
        if (e.Parameter is IWizardEngine viewModel)
        {
            ViewModel = viewModel;
            SubscribeToViewModelEvents();

            // The reduced flow jumps straight to the engine's current page with chrome shown,
            // bypassing both the welcome page and the start command.
            if (viewModel.IsReducedFlow && viewModel.CurrentPageType is { } reducedPageType)
            {
                SetContentPageChromeVisible(true);
                NavigateAndRefresh(reducedPageType);
            }
            else if (viewModel.SkipWelcomePage)
            {
                // The frame is not navigated here; subscribing first ensures any event the command
                // raises reaches the handlers.
                viewModel.StartWizardCommand.Execute(null);
            }
            else
            {
                NavigateAndRefresh(viewModel.WelcomePageType);
            }
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // "Loaded" can raise multiple times so we can't rely on it after navigation since it won't raise again after unloading.
        SubscribeToViewModelEvents();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);

        // This must run before ViewModel is cleared; with a null ViewModel, unsubscribing only
        // resets the flag and leaves the handlers attached.
        UnsubscribeFromViewModelEvents();
        (ViewModel as IDisposable)?.Dispose();
        ViewModel = null;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // We also always unsubscribe from unloading as a safe guard in case the window was closed without going through OnNavigatedFrom.
        UnsubscribeFromViewModelEvents();
    }

    private void UnsubscribeFromViewModelEvents()
    {
        if (!_isSubscribedToViewModelEvents)
        {
            return;
        }

        // Clearing the flag means a later SubscribeToViewModelEvents will attach to a new engine.
        if (ViewModel == null)
        {
            // Can't unsubscribe without the View Model, but we don't want to keep trying forever.
            _isSubscribedToViewModelEvents = false;
            return;
        }

        ViewModel.WizardSkipped -= ViewModel_WizardSkipped;
        ViewModel.WizardStarted -= ViewModel_WizardStarted;
        ViewModel.WizardCompleted -= ViewModel_WizardCompleted;
        ViewModel.WizardClosed -= ViewModel_WizardClosed;
        ViewModel.WizardReturnedToWelcome -= ViewModel_WizardReturnedToWelcome;
        _isSubscribedToViewModelEvents = false;
    }

    private void SubscribeToViewModelEvents()
    {
        if (_isSubscribedToViewModelEvents || ViewModel == null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = true;
        ViewModel.WizardSkipped += ViewModel_WizardSkipped;
        ViewModel.WizardStarted += ViewModel_WizardStarted;
        ViewModel.WizardCompleted += ViewModel_WizardCompleted;
        ViewModel.WizardClosed += ViewModel_WizardClosed;
        ViewModel.WizardReturnedToWelcome += ViewModel_WizardReturnedToWelcome;
    }

    private void ViewModel_WizardSkipped(object? sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
        SetContentPageChromeVisible(false);
    }

    private void ViewModel_WizardStarted(object? sender, EventArgs e)
    {
        SetContentPageChromeVisible(true);

        if (ViewModel?.CurrentPageType is { } currentPageType)
        {
            // Recording the index lets the next pager change choose its slide direction relative
            // to this page.
            _lastSelectedPageIndex = ViewModel.CurrentPageIndex;
            NavigateAndRefresh(currentPageType, new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight });
        }
    }

    private void ViewModel_WizardCompleted(object? sender, EventArgs e)
    {
        SetContentPageChromeVisible(false);
        NavigateAndRefresh(typeof(WizardFinishPage), new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight });
    }

    private void ViewModel_WizardClosed(object? sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
        SetContentPageChromeVisible(false);
    }

    private void ViewModel_WizardReturnedToWelcome(object? sender, EventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        SetContentPageChromeVisible(false);
        NavigateAndRefresh(ViewModel.WelcomePageType, new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromLeft });
    }

    private void SetContentPageChromeVisible(bool isVisible)
    {
        _isContentPageChromeVisible = isVisible;
        gridBottomBar.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        UpdateExitButtonVisibility();
    }

    /// <summary>
    /// The exit button shows only while chrome is on and the engine allows it, so both places that
    /// change either condition call this.
    /// </summary>
    private void UpdateExitButtonVisibility()
        => ExitButton.Visibility = _isContentPageChromeVisible && ViewModel?.IsExitButtonVisible == true
            ? Visibility.Visible
            : Visibility.Collapsed;

    private void PipsPagerWizardPages_SelectedIndexChanged(Microsoft.UI.Xaml.Controls.PipsPager sender, Microsoft.UI.Xaml.Controls.PipsPagerSelectedIndexChangedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }

        // Navigation happens only when the engine's index is in range 0 to PageCount-1 and it
        // reports a page type.
        if (ViewModel.CurrentPageIndex >= 0 && ViewModel.CurrentPageIndex < ViewModel.PageCount && ViewModel.CurrentPageType != null)
        {
            // An unchanged index counts as forward, so it slides in from the right.
            var isGoingForward = ViewModel.CurrentPageIndex >= _lastSelectedPageIndex;
            _lastSelectedPageIndex = ViewModel.CurrentPageIndex;

            NavigateAndRefresh(ViewModel.CurrentPageType, new SlideNavigationTransitionInfo { Effect = isGoingForward ? SlideNavigationTransitionEffect.FromRight : SlideNavigationTransitionEffect.FromLeft });
        }
    }

    private void NavigateAndRefresh(Type pageType, NavigationTransitionInfo? infoOverride = null)
    {
        // The engine (possibly null) is passed as the navigation parameter to the content page.
        _navigateToPageSafeHelper.NavigateToPageSafe(pageType, ViewModel, infoOverride);

        // None of the computed properties raise change notifications, so compiled bindings are
        // re-evaluated by hand after each navigation.
        Bindings.Update();
        UpdateExitButtonVisibility();
    }

}
