using Windows.UI;

namespace Obvoto.BaseClasses.WinUI.Theme;

/// <summary>
/// Represents the Windows theme (aka mode).
/// </summary>
public enum WindowsTheme
{
    /// <summary>
    /// Light theme.
    /// </summary>
    Light = 1,

    /// <summary>
    /// Dark theme.
    /// </summary>
    Dark = 2,
}

/// <summary>
/// The theme the user chose for the app. SameAsSystem follows SystemTheme.
/// </summary>
public enum ThemePreference
{
    SameAsSystem,

    Dark,

    Light,
}

/// <summary>
/// Reports the app and system themes and the accent colours, with a change event for each. AppTheme
/// comes from ThemePreference and, for SameAsSystem, from the system theme.
/// </summary>
public interface IAppThemeWatcher
{
    event EventHandler<ThemePreference>? ThemePreferenceChanged;
    event EventHandler<WindowsTheme>? AppThemeChanged;
    event EventHandler<WindowsTheme>? SystemThemeChanged;
    event EventHandler<Color>? AccentColorChanged;

    ThemePreference ThemePreference { get; }
    WindowsTheme AppTheme { get; }

    WindowsTheme SystemTheme { get; }
    Color AccentColor { get; }
    Color AccentColorLight2 { get; }
}
