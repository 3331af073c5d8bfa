/*
 * Holds the theme preference, the system theme and the accent colour under one lock, and works out
 * AppTheme from them: a Dark or Light preference wins, and any other preference follows the system
 * theme. Two inputs change that state. A change of the Theme setting goes through the
 * ThemePreference setter, and UISettings colour changes reread the system theme and the accent
 * colour. Events are raised after the lock is released, and only for values that changed. Dispose
 * detaches from both inputs.
 */
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Interop;
using Obvoto.BaseClasses.WinUI.Settings;
using Windows.UI;
using Windows.UI.ViewManagement;

namespace Obvoto.BaseClasses.WinUI.Theme;

/// <summary>
/// Watches the Windows theme and accent colour (UISettings) and applies the app's theme preference, which
/// follows the <see cref="CommonUiSettings.Theme"/> setting.
/// </summary>
public sealed class AppThemeWatcher : IAppThemeWatcher, IDisposable
{
    private readonly Lock _lock = new();
    private readonly UISettings _uiSettings = new();
    private ThemePreference _themePreference;
    private WindowsTheme _systemTheme;
    private Color _accentColor;
    private readonly ISettingsService _settings;

    public AppThemeWatcher(ISettingsService settings)
    {
        _settings = settings;
        // The starting values are read here, so the events report only later changes.
        _themePreference = settings.Get(CommonUiSettings.Theme);
        _systemTheme = SystemThemeReader.ReadSystemTheme();
        _accentColor = _uiSettings.GetColorValue(UIColorType.Accent);
        _uiSettings.ColorValuesChanged += OnColorValuesChanged;
        settings.Changed += OnSettingChanged;
    }

    public event EventHandler<ThemePreference>? ThemePreferenceChanged;

    public event EventHandler<WindowsTheme>? AppThemeChanged;

    public event EventHandler<WindowsTheme>? SystemThemeChanged;

    public event EventHandler<Color>? AccentColorChanged;

    public ThemePreference ThemePreference
    {
        get { lock (_lock) { return _themePreference; } }
        set
        {
            WindowsTheme oldTheme, newTheme;
            lock (_lock)
            {
                if (_themePreference == value)
                {
                    return;
                }
                // AppTheme takes the same lock again on this thread, which Lock allows. Reading it
                // before and after the change tells whether the effective theme moved. For
                // example, going from SameAsSystem to Dark while the system is Dark raises
                // ThemePreferenceChanged but not AppThemeChanged.
                oldTheme = AppTheme;
                _themePreference = value;
                newTheme = AppTheme;
            }
            // Handlers run without the lock held.
            ThemePreferenceChanged?.Invoke(this, value);
            if (oldTheme != newTheme)
            {
                AppThemeChanged?.Invoke(this, newTheme);
            }
        }
    }

    public WindowsTheme AppTheme
    {
        get
        {
            lock (_lock)
            {
                return _themePreference switch
                {
                    ThemePreference.Dark => WindowsTheme.Dark,
                    ThemePreference.Light => WindowsTheme.Light,
                    _ => _systemTheme,
                };
            }
        }
    }

    public WindowsTheme SystemTheme
    {
        get { lock (_lock) { return _systemTheme; } }
    }

    public Color AccentColor
    {
        get { lock (_lock) { return _accentColor; } }
    }

    /// <summary>
    /// Read straight from UISettings on every get, with no cache, no lock and no change event.
    /// </summary>
    public Color AccentColorLight2 => _uiSettings.GetColorValue(UIColorType.AccentLight2);

    public void Dispose()
    {
        _uiSettings.ColorValuesChanged -= OnColorValuesChanged;
        _settings.Changed -= OnSettingChanged;
    }

    private void OnSettingChanged(ISettingsService sender, (string Category, string Id) key)
    {
        if (CommonUiSettings.Theme.Equals(key))
        {
            // Goes through the setter, so a stored value equal to the current preference raises
            // nothing.
            ThemePreference = sender.Get(CommonUiSettings.Theme);
        }
    }

    private void OnColorValuesChanged(UISettings sender, object args)
    {
        // The callback fires for any colour change, so each value is compared with the stored one
        // instead of being assumed new.
        var systemTheme = SystemThemeReader.ReadSystemTheme();
        var accentColor = sender.GetColorValue(UIColorType.Accent);
        WindowsTheme oldAppTheme, newAppTheme;
        bool systemChanged, accentChanged;
        lock (_lock)
        {
            oldAppTheme = AppTheme;
            systemChanged = systemTheme != _systemTheme;
            accentChanged = accentColor != _accentColor;
            _systemTheme = systemTheme;
            _accentColor = accentColor;
            newAppTheme = AppTheme;
        }
        // Events come in this order: system theme, app theme, accent colour. For example, the
        // system going from Light to Dark while the preference is Light raises only
        // SystemThemeChanged.
        if (systemChanged)
        {
            SystemThemeChanged?.Invoke(this, systemTheme);
        }
        if (oldAppTheme != newAppTheme)
        {
            AppThemeChanged?.Invoke(this, newAppTheme);
        }
        if (accentChanged)
        {
            AccentColorChanged?.Invoke(this, accentColor);
        }
    }
}
