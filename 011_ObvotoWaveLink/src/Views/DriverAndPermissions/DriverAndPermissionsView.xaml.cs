/*
 * Keeps four enabled flags of a DriverAndPermissionsViewModel shown as named visual states of the
 * page. The view model arrives as the navigation parameter, and all four states are applied once.
 * The view then listens to the view model's PropertyChanged and reapplies only the state whose
 * property changed. Subscription is tried both on navigation and on Loaded, and removed on
 * Unloaded and on navigating away. A flag stops the handler from being attached twice.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.WaveLink.ViewModels.DriverAndPermissions;
using Obvoto.WaveLink.Views.TopBar;
using System.ComponentModel;

namespace Obvoto.WaveLink.Views.DriverAndPermissions;

/// <summary>
///     View representing the Driver And Permissions Page displayed at StartUp
/// </summary>
internal sealed partial class DriverAndPermissionsView : PageWithTopBar
{
    #region Variables

    /// <summary>
    /// True only while the handler is attached to ViewModel. Subscribe and Unsubscribe are each
    /// reached from two lifecycle events, so this flag keeps the handler from being added twice or
    /// removed when it is not attached.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;

    private DriverAndPermissionsViewModel ViewModel { get; set; }

    #endregion

    #region Initialization

    /// <summary>
    ///     The default constructor
    /// </summary>
    public DriverAndPermissionsView()
        : base()
    {
        this.InitializeComponent();
        // TopBarInternal exists only after InitializeComponent has built the XAML tree, so the
        // base class's TopBar is assigned after that call.
        this.TopBar = this.TopBarInternal;
    }

    #endregion

    #region Overrides

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        this.ViewModel = e.Parameter as DriverAndPermissionsViewModel;
        // States are applied before subscribing, so the page shows the current flags even if none
        // of them changes later.
        this.UpdateIsEnabledStates();
        this.SubscribeToViewModelEvents();
        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Unsubscribing comes before ViewModel is cleared, because the handler is removed through
        // ViewModel.
        this.UnsubscribeFromViewModelEvents();
        this.ViewModel = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        this.SubscribeToViewModelEvents();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        this.UnsubscribeFromViewModelEvents();
    }

    #endregion

    #region Private

    private void SubscribeToViewModelEvents()
    {
        // Returns early when no view model is set, such as after OnNavigatedFrom has cleared it.
        if (this._isSubscribedToViewModelEvents || this.ViewModel == null)
        {
            return;
        }

        this._isSubscribedToViewModelEvents = true;
        this.ViewModel.PropertyChanged += this.IsEnabledChangedEventHandler;
    }

    private void UnsubscribeFromViewModelEvents()
    {
        if (!this._isSubscribedToViewModelEvents)
        {
            return;
        }

        this.ViewModel.PropertyChanged -= this.IsEnabledChangedEventHandler;
        this._isSubscribedToViewModelEvents = false;
    }

    private void UpdateIsEnabledStates()
    {
        this.UpdateIsInstallDriverEnabled();
        this.UpdateIsGlobalMicAccessEnabled();
        this.UpdateIsWaveLinkMicAccessEnabled();
        this.UpdateIsLocationAccessEnabled();
    }

    private void UpdateIsInstallDriverEnabled()
    {
        if (this.ViewModel.IsInstallDriverEnabled)
        {
            // The false argument switches states without playing transitions.
            VisualStateManager.GoToState(this, "InstallDriverEnabled", false);
        }
        else
        {
            VisualStateManager.GoToState(this, "InstallDriverDisabled", false);
        }
    }

    private void UpdateIsGlobalMicAccessEnabled()
    {
        if (this.ViewModel.IsRequestGlobalMicAccessEnabled)
        {
            VisualStateManager.GoToState(this, "GlobalMicAccessEnabled", false);
        }
        else
        {
            VisualStateManager.GoToState(this, "GlobalMicAccessDisabled", false);
        }
    }

    private void UpdateIsWaveLinkMicAccessEnabled()
    {
        if (this.ViewModel.IsRequestWaveLinkMicAccessEnabled)
        {
            VisualStateManager.GoToState(this, "WaveLinkMicAccessEnabled", false);
        }
        else
        {
            VisualStateManager.GoToState(this, "WaveLinkMicAccessDisabled", false);
        }
    }

    private void UpdateIsLocationAccessEnabled()
    {
        if (this.ViewModel.IsRequestLocationAccessEnabled)
        {
            VisualStateManager.GoToState(this, "LocationAccessEnabled", false);
        }
        else
        {
            VisualStateManager.GoToState(this, "LocationAccessDisabled", false);
        }
    }

    private void IsEnabledChangedEventHandler(object sender, PropertyChangedEventArgs e)
    {
        // Names are compared as exact strings. Any other property, or a null name, leaves every
        // state unchanged.
        if (e.PropertyName == "IsInstallDriverEnabled")
        {
            this.UpdateIsInstallDriverEnabled();
        }
        else if (e.PropertyName == "IsRequestGlobalMicAccessEnabled")
        {
            this.UpdateIsGlobalMicAccessEnabled();
        }
        else if (e.PropertyName == "IsRequestWaveLinkMicAccessEnabled")
        {
            this.UpdateIsWaveLinkMicAccessEnabled();
        }
        else if (e.PropertyName == "IsRequestLocationAccessEnabled")
        {
            this.UpdateIsLocationAccessEnabled();
        }
    }

    #endregion
}
