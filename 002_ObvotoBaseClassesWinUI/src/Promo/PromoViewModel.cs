// Stand-in for the promotional campaign feed (an advertising service that is not rebuilt here): the sidebar
// banner shows only the local file that the promotional content settings point to, and nothing without one.
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Promo.Json;

namespace Obvoto.BaseClasses.WinUI.Promo;

/// <summary>The promotion shown in the sidebar banner, which the user can dismiss for the session.</summary>
public sealed partial class PromoViewModel : ObservableObject, IDisposable
{
    private readonly ISettingsService _settings;
    private bool _isDismissed;

    public PromoViewModel(ISettingsService settings)
    {
        _settings = settings;
        _settings.Changed += OnSettingChanged;
        Refresh();
    }

    [ObservableProperty]
    public partial PromoThemedAsset? CurrentSidebarPromo { get; private set; }

    [ObservableProperty]
    public partial Uri? CurrentSidebarDestinationURL { get; private set; }

    [RelayCommand]
    private Task DismissSidebarPromoAsync()
    {
        _isDismissed = true;
        Refresh();
        return Task.CompletedTask;
    }

    public void Dispose() => _settings.Changed -= OnSettingChanged;

    private void OnSettingChanged(ISettingsService sender, (string Category, string Id) key)
    {
        if (PromoNotificationSettings.SidebarContentOverridePath.Equals(key))
        {
            _isDismissed = false;
            Refresh();
        }
    }

    private void Refresh()
    {
        var path = _settings.Get(PromoNotificationSettings.SidebarContentOverridePath);
        var uri = !_isDismissed && !string.IsNullOrWhiteSpace(path) && File.Exists(path) ? new Uri(path) : null;
        CurrentSidebarPromo = uri is null ? null : new PromoThemedAsset(uri, uri);
        CurrentSidebarDestinationURL = null;
    }
}
