/*
 * Shows the marketplace sign-in state as a navigation category by reading each displayed value
 * live from a shared MarketplaceViewModel and the localization manager instead of caching it. The
 * constructor subscribes one handler to the view model's PropertyChanged. That handler maps each
 * source property to the entry properties derived from it and raises change notifications for
 * those, so bindings refresh. Dispose removes the handler, and until it is called the view model
 * keeps a reference to this entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Navigation entry for the Marketplace login/account item in the top navigation bar.
/// </summary>
internal sealed class MarketplaceLoginNavigationEntry : ObservableObject, INavigationCategory<StudioNavigationCategory>, IDisposable
{
    private readonly MarketplaceViewModel _marketplaceViewModel;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Kept in a field so Dispose can unsubscribe the same delegate instance; a new lambda would
    /// not match, and the subscription would remain.
    /// </summary>
    private readonly System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;

    public MarketplaceLoginNavigationEntry(
        StudioNavigationCategory category,
        MarketplaceViewModel marketplaceViewModel,
        ILocalizationManager localizationManager)
    {
        Category = category;
        _marketplaceViewModel = marketplaceViewModel;
        _localizationManager = localizationManager;
        Context = new MarketplaceLoginNavigationContext();

        // Each case must name every entry property computed from the changed source. Title reads
        // IsSignInInProgress, IsLoggedIn and UserName, so all three cases raise it.
        _propertyChangedHandler = (_, e) =>
        {
            switch (e.PropertyName)
            {
                case nameof(MarketplaceViewModel.IsLoggedIn):
                    OnPropertyChanged(nameof(Title));
                    OnPropertyChanged(nameof(SignedInVisibility));
                    OnPropertyChanged(nameof(SignedOutVisibility));
                    break;
                case nameof(MarketplaceViewModel.UserName):
                    OnPropertyChanged(nameof(Title));
                    break;
                case nameof(MarketplaceViewModel.UserInitials):
                    OnPropertyChanged(nameof(UserInitials));
                    break;
                case nameof(MarketplaceViewModel.IsSignInInProgress):
                    OnPropertyChanged(nameof(Title));
                    OnPropertyChanged(nameof(IsSigningIn));
                    break;
                case nameof(MarketplaceViewModel.UserAvatarImage):
                    OnPropertyChanged(nameof(UserAvatarImage));
                    break;
                // No entry property here reads the default avatar color, so this change raises
                // nothing.
                case nameof(MarketplaceViewModel.DefaultAvatarColor):
                    break;
            }
        };

        _marketplaceViewModel.PropertyChanged += _propertyChangedHandler;
    }

    public void Dispose()
    {
        _marketplaceViewModel.PropertyChanged -= _propertyChangedHandler;
    }

    public Guid Guid { get; } = Guid.NewGuid();
    /// <summary>
    /// A sign-in in progress takes precedence. Otherwise the user name appears only when logged in
    /// and not blank; for example, logged in with UserName "  " shows the localized account text.
    /// </summary>
    public string Title => _marketplaceViewModel.IsSignInInProgress
        ? _localizationManager.Get("NavigationBar_MarketplaceSigningIn")
        : _marketplaceViewModel.IsLoggedIn && !string.IsNullOrWhiteSpace(_marketplaceViewModel.UserName)
            ? _marketplaceViewModel.UserName
            : _localizationManager.Get("NavigationBar_MarketplaceAccount");
    public bool IsSigningIn => _marketplaceViewModel.IsSignInInProgress;
    public INavigationContext? Context { get; }
    public IList<INavigationEntry> Children { get; } = new ObservableCollection<INavigationEntry>();
    public StudioNavigationCategory Category { get; }
    /// <summary>
    /// Never assigned, so it keeps the enum's default value.
    /// </summary>
    public NavigationViewItemType Type { get; }
    public bool IsEnabled { get; set; } = true;

    public MarketplaceViewModel MarketplaceViewModel => _marketplaceViewModel;

    public string UserInitials => _marketplaceViewModel.UserInitials;

    public BitmapImage? UserAvatarImage => _marketplaceViewModel.UserAvatarImage;

    public Visibility SignedInVisibility =>
        _marketplaceViewModel.IsLoggedIn ? Visibility.Visible : Visibility.Collapsed;

    public Visibility SignedOutVisibility =>
        _marketplaceViewModel.IsLoggedIn ? Visibility.Collapsed : Visibility.Visible;
}
