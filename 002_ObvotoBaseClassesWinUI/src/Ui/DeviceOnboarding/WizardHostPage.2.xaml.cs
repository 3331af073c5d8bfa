using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using System;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

/// <summary>
/// Interaction logic for WizardHostPage.xaml
/// </summary>
public sealed partial class WizardHostPage : Page
{
    #region Variables & Properties

    /// <summary>
    /// The wizard engine view model instance.
    /// </summary>
    private IWizardEngine ViewModel { get; set; }

    /// <summary>
    /// Checks the current page type to see if the wizard page is a page
    /// for the firmware update.
    /// </summary>
    private bool IsFirmwareUpdatePage => ViewModel?.CurrentPageType == typeof(WizardFirmwareUpdatePage);

    /// <summary>
    /// Checks if the Skip Firmware Update button should be visible based on
    /// the current page type and if the Skip Firmware Update command is not null.
    /// </summary>
    private bool IsSkipFirmwareUpdateButtonVisible => IsFirmwareUpdatePage && ViewModel?.SkipFirmwareUpdateCommand is not null;

    /// <summary>
    /// Checks if the Update Firmware button should be visible based on
    /// the current page type and if the Update Firmware command is not null.
    /// </summary>
    private bool IsUpdateFirmwareButtonVisible => IsFirmwareUpdatePage && ViewModel?.UpdateFirmwareCommand is not null;

    /// <summary>
    /// Sets the <see cref="WizardFrame"/> row span based on <see cref="IWizardEngine.IsReducedFlow"/> state of the wizard.
    /// </summary>
    private int WizardFrameRowSpan => ViewModel?.IsReducedFlow == true ? 2 : 1;

    /// <summary>
    /// Sets the <see cref="gridBottomBar"/> height based on the <see cref="IWizardEngine.IsReducedFlow"/> state of the wizard.
    /// </summary>
    private double BottomBarHeight => ViewModel?.IsReducedFlow == true ? double.NaN : 48;

    /// <summary>
    /// Sets the <see cref="PipsPagerWizardPages"/> visibility based on the <see cref="IWizardEngine.IsReducedFlow"/> state of the wizard.
    /// </summary>
    private Visibility PipsPagerVisibility => ViewModel?.IsReducedFlow == true ? Visibility.Collapsed : Visibility.Visible;
    #endregion
    private readonly NavigateToPageSafeHelper _navigateToPageSafeHelper;

    /// <summary>
    /// Indicates whether the page is currently subscribed to the view model events.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;

    /// <summary>
    /// Last known index used to pick the transition direction.
    /// </summary>
    private int _lastSelectedPageIndex = -1;


    #region Constructors & Init

    /// <summary>
    /// Constructor
    /// </summary>
    public WizardHostPage()
    {
        InitializeComponent();

        // The helper is tied to WizardFrame, so it has to be created after InitializeComponent has
        // created the frame.
        _navigateToPageSafeHelper =  new NavigateToPageSafeHelper(WizardFrame);
    }

    /// <summary>
    /// This method is called when the page is navigated to.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);

        if (e.Parameter is IWizardEngine viewModel)
        {
            ViewModel = viewModel;

            // Subscribing here, not only in OnLoaded, covers a first navigation where
            // OnNavigatedTo runs before Loaded.
            SubscribeToViewModelEvents();

            // A reduced flow with a saved page type skips both the welcome page and
            // StartWizardCommand and goes straight to the saved page.
            if (viewModel.IsReducedFlow)
            {
                // The host sets up the "resume the wizard flow" scenario by passing in the ViewModel with the current
                // (saved) state of the reduced flow wizard and pickup where the user left off.
                var pageType = viewModel.CurrentPageType;
                if (pageType is not null)
                {
                    // The bottom bar starts Collapsed in XAML; it must be shown here because
                    // WizardStarted is not raised on this path.
                    gridBottomBar.Visibility = Visibility.Visible;
                    NavigateAndRefresh(pageType);
                    return;
                }
            }
            
            // Subscription must happen before this call, because StartWizardCommand is expected to
            // raise WizardStarted, and that handler does the navigation.
            if (viewModel.SkipWelcomePage)
            {
                viewModel.StartWizardCommand.Execute(null);
            }
            else
            {
                // Always display the Welcome page first, when the user has not skipped the initial 'Welcome'-page.
                NavigateAndRefresh(typeof(WizardWelcomePage));
            }
        }
    }

    /// <summary>
    /// Handler for when the Loaded event is raised.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // NOTE: This is a bit hacky, but it ensures that subscription is renewed after navigating back to the page
        //       and there is no way to detect if the page is navigated to, because Framework does not raise/give us any events/info for Page navigation.
        SubscribeToViewModelEvents();
    }

    /// <summary>
    /// Indicates that the event is raised just before the page is navigated from.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Unsubscribe before disposing and clearing ViewModel; once ViewModel is null,
        // UnsubscribeFromViewModelEvents can no longer detach the handlers and only resets the
        // flag.
        UnsubscribeFromViewModelEvents();
        (ViewModel as IDisposable)?.Dispose();
        // After this, every x:Bind path through ViewModel and every handler's null check sees null
        // until the next OnNavigatedTo supplies an engine.
        ViewModel = null;
    }

    /// <summary>
    /// Handler for when the Unloaded event is raised.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // NOTE: This is a bit hacky, but it ensures that unsubscription is renewed in case the page is closed in the middle of the wizard.
        UnsubscribeFromViewModelEvents();
    }

    /// <summary>
    /// Handler to unsubscribe from the ViewModel events.
    /// </summary>
    private void UnsubscribeFromViewModelEvents()
    {
        // The flag keeps Unloaded and OnNavigatedFrom, which can both run, from detaching twice.
        if (_isSubscribedToViewModelEvents == false)
            return;

        // With no view model left there is nothing to detach, so only the flag is cleared, which
        // lets a later subscribe go ahead.
        if (ViewModel is null)
        {
            _isSubscribedToViewModelEvents = false;
            return;
        }

        ViewModel.WizardSkipped -= ViewModel_WizardSkipped;
        ViewModel.WizardStarted -= ViewModel_WizardStarted;
        ViewModel.WizardCompleted -= ViewModel_WizardCompleted;
        ViewModel.WizardClosed -= ViewModel_WizardClosed;
        _isSubscribedToViewModelEvents = false;
    }

    /// <summary>
    /// Handler to subscribe to the ViewModel events.
    /// </summary>
    private void SubscribeToViewModelEvents()
    {
        // OnNavigatedTo and OnLoaded can both call this; the flag keeps handlers from being
        // attached twice and firing twice.
        if (_isSubscribedToViewModelEvents)
            return;

        // Leaves the flag false so a later call made after ViewModel is assigned can still
        // subscribe.
        if (ViewModel is null)
            return;

        _isSubscribedToViewModelEvents = true;
        ViewModel.WizardSkipped += ViewModel_WizardSkipped;
        ViewModel.WizardStarted += ViewModel_WizardStarted;
        ViewModel.WizardCompleted += ViewModel_WizardCompleted;
        ViewModel.WizardClosed += ViewModel_WizardClosed;
    }

    /// <summary>
    /// Hide the <see cref="Frame"/> when the <see cref="IWizardEngine"/> view model is skipped,
    /// otherwise the last wizard page remains visible.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewModel_WizardSkipped(object sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Navigate to the first page when the <see cref="IWizardEngine"/> view model is started.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewModel_WizardStarted(object sender, EventArgs e)
    {
        // Shown before navigating so that the bar is visible when Bindings.Update refreshes it.
        gridBottomBar.Visibility = Visibility.Visible;

        var pageType = ViewModel?.CurrentPageType;
        if (pageType is not null)
        {
            // Seed the index from view model page's state, so the first selection event has a baseline to diff against.
            _lastSelectedPageIndex = ViewModel!.CurrentPageIndex;
            NavigateAndRefresh(pageType, new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight });
        }
    }

    /// <summary>
    /// Navigate to the "Finish" page (<see cref="WizardFinishPage"/>) when the <see cref="IWizardEngine"/> view model is completed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewModel_WizardCompleted(object sender, EventArgs e)
    {
        // The finish page has no bottom bar, so it is collapsed before the last navigation.
        gridBottomBar.Visibility  = Visibility.Collapsed;
        NavigateAndRefresh(typeof(WizardFinishPage), new SlideNavigationTransitionInfo { Effect = SlideNavigationTransitionEffect.FromRight });
    }

    /// <summary>
    /// Hide the <see cref="Frame"/> when the <see cref="IWizardEngine"/> view model is closed,
    /// otherwise the last wizard page remains visible.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ViewModel_WizardClosed(object sender, EventArgs e)
    {
        WizardFrame.Visibility = Visibility.Collapsed;
        // Both are hidden because the wizard ends here without navigating to another page.
        gridBottomBar.Visibility = Visibility.Collapsed;
    }

    #endregion

    #region NavigateToPage

    /// <summary>
    /// Handles wizard engine state changes and navigates to the corresponding page type.
    /// </summary>
    /// <param name="sender">The PipsPager raising the selection change.</param>
    /// <param name="args">The event data containing the newly selected index.</param>
    private void PipsPagerWizardPages_SelectedIndexChanged(PipsPager sender, PipsPagerSelectedIndexChangedEventArgs args)
    {
        // Two-way binding updates can raise this event after OnNavigatedFrom has cleared
        // ViewModel.
        if (ViewModel is null)
            return;

        // NOTE: This is a two-way binding between the ViewModel page index value and the PipsPager index value,
        //       so the ViewModel page index already holds the newly selected index here.
        if (ViewModel.CurrentPageIndex >= 0 &&  ViewModel.CurrentPageIndex < ViewModel.PageCount && ViewModel.CurrentPageType is not null)
        {
            // A new index lower than the last selection is treated as a back navigation
            // and slides the page in from the left.
            bool forwardNavigation = ViewModel.CurrentPageIndex >= _lastSelectedPageIndex;
            // Store the new index only after comparing, so the next selection change diffs against
            // this one. Example: moving from 3 to 1 gives 1 >= 3 false, so the page slides in from
            // the left.
            _lastSelectedPageIndex = ViewModel.CurrentPageIndex;

            // The null-forgiving operator relies on the CurrentPageType null check in the
            // condition above.
            NavigateAndRefresh(ViewModel.CurrentPageType!, new SlideNavigationTransitionInfo { Effect = forwardNavigation ? SlideNavigationTransitionEffect.FromRight : SlideNavigationTransitionEffect.FromLeft });
        }
    }

    /// <summary>
    /// Navigates to the specified page type and then refreshes the XAML bindings of this page.
    /// </summary>
    /// <remarks>
    /// NOTE: Frame navigation does NOT re-evaluate the one-time x:Bind bindings of this page, so they are updated here.
    /// </remarks>
    private void NavigateAndRefresh(Type pageType, NavigationTransitionInfo infoOverride = null)
    {
        // Passes the view model as the navigation parameter, so each wizard page receives the same
        // engine instance the host holds.
        _navigateToPageSafeHelper.NavigateToPageSafe(pageType, ViewModel, infoOverride);
        // Bindings.Update() re-evaluates every x:Bind, including the OneTime ones for row span,
        // bar height, pager visibility and the firmware buttons; without it those stay at the
        // values from the first load, when ViewModel was still null.
        Bindings.Update();
    }
    #endregion
}
