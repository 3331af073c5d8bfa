/*
 * Mirrors the marketplace view model's sign-in state as a sidebar entry for the account menu. The
 * constructor builds the entry's commands from the view model's async account methods, sets the
 * initial title, and then subscribes to the view model's change events. The handler maps each
 * relevant view model property to a new title or to change notifications for this entry's own
 * properties. Dispose must be called to remove that subscription, because the view model otherwise
 * keeps a reference to this entry through the handler.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.Studio.ViewModels.Marketplace;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed class MarketplaceLoginNavigationEntry : SidebarNavigationEntry, IDisposable
{
    private readonly MarketplaceViewModel _marketplaceViewModel;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Kept in a field so Dispose can unsubscribe the exact delegate instance that was attached.
    /// </summary>
    private readonly PropertyChangedEventHandler _propertyChangedHandler;

    /// <summary>
    /// Lets callers use this constructor without an object initializer; Context and Title are both
    /// assigned below.
    /// </summary>
    [SetsRequiredMembers]
    public MarketplaceLoginNavigationEntry(MarketplaceViewModel marketplaceViewModel, ILocalizationManager localizationManager)
    {
        _marketplaceViewModel = marketplaceViewModel;
        _localizationManager = localizationManager;

        Context = new Contexts.MarketplaceLoginNavigationContext();
        ManageAccountCommand = new AsyncRelayCommand(marketplaceViewModel.ManageAccountAsync);
        SignOutCommand = new AsyncRelayCommand(marketplaceViewModel.SignOutAsync);
        SignInCommand = new AsyncRelayCommand(marketplaceViewModel.SignInAsync);
        CreateAccountCommand = new AsyncRelayCommand(marketplaceViewModel.CreateAccountAsync);
        // The title is computed once here, before the subscription, so it is correct even if no
        // change event ever fires.
        Title = ComputeTitle();

        // The title depends on three inputs, so IsLoggedIn, UserName and IsSignInInProgress each
        // trigger a recomputation. DefaultAvatarColor matches a case but does nothing, the same as
        // any property name that is not listed.
        _propertyChangedHandler = (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(MarketplaceViewModel.IsLoggedIn):
                    Title = ComputeTitle();
                    // The two visibilities both derive from IsLoggedIn, so each login change
                    // raises both.
                    OnPropertyChanged(nameof(SignedInVisibility));
                    OnPropertyChanged(nameof(SignedOutVisibility));
                    break;
                case nameof(MarketplaceViewModel.UserName):
                    Title = ComputeTitle();
                    break;
                case nameof(MarketplaceViewModel.UserInitials):
                    OnPropertyChanged(nameof(UserInitials));
                    break;
                case nameof(MarketplaceViewModel.IsSignInInProgress):
                    Title = ComputeTitle();
                    OnPropertyChanged(nameof(IsSigningIn));
                    break;
                case nameof(MarketplaceViewModel.UserAvatarImage):
                    OnPropertyChanged(nameof(UserAvatarImage));
                    break;
                case nameof(MarketplaceViewModel.DefaultAvatarColor):
                    break;
            }
        };
        // From here the view model holds this entry alive until Dispose runs.
        _marketplaceViewModel.PropertyChanged += _propertyChangedHandler;
    }

    public void Dispose()
    {
        _marketplaceViewModel.PropertyChanged -= _propertyChangedHandler;
    }

    /// <summary>
    /// Sign-in progress wins over login state. For example, if a user is logged in but a sign-in is
    /// running, the signing-in text is shown. If the user is logged in with a UserName of only
    /// spaces, the generic account text is shown instead of the name.
    /// </summary>
    private string ComputeTitle()
    {
        if (_marketplaceViewModel.IsSignInInProgress)
        {
            return _localizationManager.Get("NavigationBar_MarketplaceSigningIn");
        }
        if (_marketplaceViewModel.IsLoggedIn)
        {
            return !string.IsNullOrWhiteSpace(_marketplaceViewModel.UserName) ? _marketplaceViewModel.UserName : _localizationManager.Get("NavigationBar_MarketplaceAccount");
        }
        return _localizationManager.Get("NavigationBar_MarketplaceAccount");
    }

    /// <summary>The account menu's actions and their texts (MainView's account entry template): manage account and sign out while signed in, sign in and create an account while signed out.</summary>
    public IAsyncRelayCommand ManageAccountCommand { get; }
    public IAsyncRelayCommand SignOutCommand { get; }
    public IAsyncRelayCommand SignInCommand { get; }
    public IAsyncRelayCommand CreateAccountCommand { get; }
    /// <summary>
    /// Each text is looked up on every read and not cached, and no change notification is raised
    /// for these texts.
    /// </summary>
    public string ManageAccountText => _localizationManager.Get("NavigationBar_MarketplaceManageAccount");
    public string SignOutText => _localizationManager.Get("NavigationBar_MarketplaceSignOut");
    public string SignInText => _localizationManager.Get("NavigationBar_MarketplaceSignIn");
    public string CreateAccountText => _localizationManager.Get("NavigationBar_MarketplaceCreateAccount");

    /// <summary>
    /// These properties forward to the view model on each read; the subscription handler raises
    /// their change notifications.
    /// </summary>
    public bool IsSigningIn => _marketplaceViewModel.IsSignInInProgress;
    public MarketplaceViewModel MarketplaceViewModel => _marketplaceViewModel;
    public string? UserInitials => _marketplaceViewModel.UserInitials;
    public BitmapImage? UserAvatarImage => _marketplaceViewModel.UserAvatarImage;

    /// <summary>
    /// SignedInVisibility and SignedOutVisibility are always opposite, so exactly one of the two
    /// account menus is visible.
    /// </summary>
    public Visibility SignedInVisibility => _marketplaceViewModel.IsLoggedIn ? Visibility.Visible : Visibility.Collapsed;
    public Visibility SignedOutVisibility => _marketplaceViewModel.IsLoggedIn ? Visibility.Collapsed : Visibility.Visible;
}
