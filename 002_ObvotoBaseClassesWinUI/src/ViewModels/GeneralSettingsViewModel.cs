/*
 * Backs the general settings page: theme, UI language, keeping the app minimized, and auto-start
 * at login. The constructor reads current values straight into backing fields, so the change
 * handlers do not write anything back during setup. After that, each change is persisted. Theme
 * and keep-minimized go to the settings service. Language sets an override and flags a restart.
 * Auto-start calls the startup task helper asynchronously and then re-reads the real task state.
 */
using System;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Services;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Windows.ApplicationModel;
using Windows.UI.Popups;
using WinRT.Interop;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

public partial class GeneralSettingsViewModel : ObservableObject
{
    protected readonly ISettingsService _settings;
    protected readonly ILocalizationManager _localization;
    private readonly Setting<bool> _keepAppMinimizedSetting;
    private readonly ILauncherWrapper _launcher;

    public GeneralSettingsViewModel(ISettingsService settings, ILocalizationManager localization,
        StartupTaskHelper startupTaskHelper, IApplicationConfiguration applicationConfiguration, ILauncherWrapper launcher)
    {
        StartupTaskHelper = startupTaskHelper;
        _launcher = launcher;
        _localization = localization;
        _settings = settings;

        // Takes a copy of the shared setting with its own default, which is false when there is no
        // tray icon configuration.
        _keepAppMinimizedSetting = CommonSettings.KeepAppMinimized with
        {
            DefaultValue = applicationConfiguration.TrayIconConfiguration?.KeepAppMinimizedByDefault ?? false
        };

        ThemePreferences = EnumViewModel<ThemePreference>.CreateCollection();
        // The stored value is cast to the enum wrapper and written to the field, so the theme is
        // not saved again.
        _selectedThemePreference = (EnumViewModel<ThemePreference>)_settings.Get(CommonUiSettings.Theme);

        ObservableCollection<CultureInfo> languages = [];
        foreach (CultureInfo lang in _localization.Languages)
        {
            languages.Add(lang);
        }

        Languages = languages;

        CultureInfo currentLanguage = _localization.LanguageCulture;
        // Example: the current culture is de-AT and the list is [en-US, de-DE]. The full match
        // fails and the partial match picks de-DE. If English is also missing, the result is null.
        _selectedLanguage = Languages.FirstOrDefault(lang => lang.Name == currentLanguage.Name) // Full match
                            ?? Languages.FirstOrDefault(lang => lang.TwoLetterISOLanguageName == currentLanguage.TwoLetterISOLanguageName) // Partial match (country may differ, e.g. es-419)
                            ?? Languages.FirstOrDefault(lang => lang.TwoLetterISOLanguageName == "en"); // Fallback on English

        // This assigns the field, not the property, so OnKeepAppMinimizedChanged is not triggered
        // at startup.
        _keepAppMinimized = _settings.Get(_keepAppMinimizedSetting);

        UpdateAutoStartTaskState();
    }

    public ObservableCollection<EnumViewModel<ThemePreference>> ThemePreferences { get; }
    
    public ObservableCollection<CultureInfo> Languages { get; }

    [ObservableProperty] protected bool _canChangeAutoStartAtLogin = true;
    [ObservableProperty] protected bool _autoStartAtLoginEnabled = true;
    [ObservableProperty] protected bool _keepAppMinimizedEnabled = true;
    [ObservableProperty] protected bool _windowsSettingsEnabled = true;
    
    private bool _autoStartAtLogin;

    public bool AutoStartAtLogin
    {
        get => _autoStartAtLogin;
        set
        {
            // SetProperty returns false for an unchanged value, so nothing repeats. The task is
            // fire-and-forget, so its result and any exception are not observed here.
            if (SetProperty(ref _autoStartAtLogin, value))
            {
                _ = SetAutoStart(value);
            }
        }
    }

    public StartupTaskHelper StartupTaskHelper { get; }

    /// <summary>
    /// Updates the toggle from the state actually reached, which may undo the user's click. The
    /// lock on a failed enable must come after UpdateAutoStartTaskState, because its default branch
    /// would set CanChangeAutoStartAtLogin back to true.
    /// </summary>
    private async Task<bool> SetAutoStart(bool value)
    {
        bool success = await StartupTaskHelper.SetStartupTaskEnabledAsync(value);
        UpdateAutoStartTaskState();

        if (value && !success)
        {
            CanChangeAutoStartAtLogin = false;
        }

        return success;
    }

    public void UpdateAutoStartTaskState()
    {
        StartupTaskState state = this.StartupTaskHelper.GetStartupTaskState();

        bool autoStartState;
        // Enabled means on and changeable. DisabledByUser means off and locked. Any other state
        // means off and changeable.
        switch (state)
        {
            case StartupTaskState.Enabled:
                autoStartState = true;
                CanChangeAutoStartAtLogin = true;
                break;

            case StartupTaskState.DisabledByUser:
                autoStartState = false;
                CanChangeAutoStartAtLogin = false;
                break;

            default:
                autoStartState = false;
                CanChangeAutoStartAtLogin = true;
                break;
        }

        // The field is written directly so the setter does not call SetAutoStart again. Raising
        // the notification by hand keeps bindings in sync.
        if (this._autoStartAtLogin != autoStartState)
        {
            this._autoStartAtLogin = autoStartState;
            this.OnPropertyChanged(nameof(AutoStartAtLogin));             //It's necessary to reflect an external change.
        }
    }

    [ObservableProperty] protected EnumViewModel<ThemePreference> _selectedThemePreference;

    partial void OnSelectedThemePreferenceChanged(EnumViewModel<ThemePreference> value) =>
        _settings.Set(CommonUiSettings.Theme, value.Value);

    [ObservableProperty] protected CultureInfo _selectedLanguage;

    partial void OnSelectedLanguageChanged(CultureInfo value)
    {
        // Stores the full culture name, for example de-DE. IsRestartRequested is never cleared in
        // this class.
        _localization.LanguageCodeOverride = value.Name;
        IsRestartRequested = true;
    }

    /// <summary>
    /// Opens the Windows startup apps settings page through the launcher.
    /// </summary>
    [RelayCommand]
    private async Task OpenStartupAppsSettingsAsync() =>
        await this._launcher.LaunchInBrowserAsync(new Uri("ms-settings:startupapps"));

    [ObservableProperty] protected bool _keepAppMinimized;

    partial void OnKeepAppMinimizedChanged(bool value) => _settings.Set(_keepAppMinimizedSetting, value);

    [ObservableProperty] private bool _isRestartRequested;

    /// <summary>
    /// Restarts the app through the Windows App SDK with no arguments.
    /// </summary>
    [RelayCommand]
    private void RequestRestart() => Microsoft.Windows.AppLifecycle.AppInstance.Restart(string.Empty);
}
