using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Promo;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

/// <summary>
/// Backing view-model for the "Promotional Content" settings page.
/// Exposes the sidebar content override path setting with set, clear,
/// and has-override indicator support.
/// </summary>
public sealed partial class PromoContentSettingsViewModel : ObservableObject
{
    private readonly ISettingsService _settings;

    /// <summary>
    /// Full filesystem path to the override JSON, or empty / null when not set.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasOverride))]
    private string? overridePath;

    /// <summary>
    /// True when an override path is currently configured.
    /// </summary>
    public bool HasOverride => !string.IsNullOrWhiteSpace(OverridePath);

    /// <summary>
    /// Creates the view-model and loads the current persisted 
    /// <paramref name="settings"/> value.
    /// </summary>
    public PromoContentSettingsViewModel(ISettingsService settings)
    {
        _settings = settings;
        // OverridePath is assigned through the generated setter, so HasOverride change
        // notification fires here too.
        OverridePath = _settings.Get<string>(PromoNotificationSettings.SidebarContentOverridePath);
    }

    /// <summary>
    /// Persists the override path and refreshes observed properties.
    /// Passing null or empty string clears the override.
    /// </summary>
    public void SetOverridePath(string? path)
    {
        // Null becomes an empty string so the store never holds null; an empty or whitespace value
        // is what makes HasOverride false.
        string normalized = path ?? string.Empty;
        // Persist before updating the property, so a Set that throws leaves OverridePath showing
        // the stored value.
        _settings.Set(PromoNotificationSettings.SidebarContentOverridePath, normalized);
        OverridePath = normalized;
    }

    /// <summary>
    /// Generates ClearCommand for binding; it has no CanExecute, so it runs even when no override
    /// is set.
    /// </summary>
    [RelayCommand]
    private void Clear()
    {
        // Same empty-string convention as SetOverridePath(null), so both paths clear identically.
        _settings.Set(PromoNotificationSettings.SidebarContentOverridePath, string.Empty);
        OverridePath = string.Empty;
    }
}
