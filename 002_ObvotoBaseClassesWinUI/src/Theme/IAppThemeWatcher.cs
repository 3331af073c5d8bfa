using Obvoto.BaseClasses.WinUI.Interop;
using Microsoft.Win32;
using System;
using Windows.UI;

namespace Obvoto.BaseClasses.WinUI.Theme;

/// <summary>
/// Monitors Windows system settings and raises events when the effective theme and OS accent color change.
/// This class is thread-safe.
/// </summary>
public interface IAppThemeWatcher
{
    /// <summary>
    /// Occurs when <see cref="ThemePreference"/> changes. Passes the new <see cref="ThemePreference"/>.
    /// </summary>
    event EventHandler<ThemePreference>? ThemePreferenceChanged;

    /// <summary>
    /// Occurs when <see cref="AppTheme"/> changes. Passes the new <see cref="WindowsTheme"/>.
    /// </summary>
    event EventHandler<WindowsTheme>? AppThemeChanged;

    /// <summary>
    /// Occurs when <see cref="SystemTheme"/> changes. Passes the new <see cref="WindowsTheme"/>.
    /// </summary>
    event EventHandler<WindowsTheme>? SystemThemeChanged;

    /// <summary>
    /// Occurs when the result of <see cref="AccentColor"/> or <see cref="AccentColorLight2"/> changes.
    /// Passes <see cref="AccentColor"/>.
    /// </summary>
    event EventHandler<Color>? AccentColorChanged;

    /// <summary>
    /// Gets the effective theme preference of the plugin.
    /// Current value is effectively provided by <see cref="Microsoft.UI.Xaml.Application"/>.RequestedTheme.
    /// <para>
    /// Note: There is no theme preference setting in Windows OS. This is a setting for the application which controls
    /// whether or not the effective theme the application uses (see <see cref="AppTheme"/>) is the same theme as
    /// the Windows theme (or is system theme, see <see cref="SystemTheme"/>), forced light theme, forced dark theme.
    /// Each application, including plugins, may have their own theme preference if the application instance supports
    /// controlling the application theme, which we do in the plugin.
    /// </para>
    /// </summary>
    ThemePreference ThemePreference { get; }

    /// <summary>
    /// Gets the effective theme the UI of the plugin uses, which is either forced to dark or light theme, or the same as Windows system theme.
    /// Current value is provided by <see cref="Microsoft.UI.Xaml.Application"/>.RequestedTheme.
    /// <para>
    /// Note: Included purely for the developer's convenience.
    /// </para>
    /// <list type="bullet">
    /// <item><description>When app theme is dark, the UI uses dark theme, regardless of system theme.</description></item>
    /// <item><description>When app theme is light, the UI uses light theme, regardless of system theme.</description></item>
    /// <item><description>When app theme is same as system and system theme is dark, the UI uses dark theme.</description></item>
    /// <item><description>When app theme is same as system and system theme is light, the UI uses light theme.</description></item>
    /// </list>
    /// </summary>
    WindowsTheme AppTheme { get; }

    /// <summary>
    /// Gets the Windows system theme.
    /// <para>
    /// Note: Included purely for the developer's convenience.
    /// </para>
    /// </summary>
    WindowsTheme SystemTheme { get; }

    /// <summary>
    /// Gets the plugin's effective accent color. Returns the system accent color in most cases, followed with an effect so that the device has good looks when it is on.
    /// </summary>
    Color AccentColor { get; }

    /// <summary>
    /// Gets the plugin's effective secondary accent color. Should not be used UI drawn against the control panel or
    /// an app UI but must be used if drawing against the device image. The key light itself can interact with
    /// background applications, which results in forcing more saturated colors for a better visual experience.
    /// </summary>
    Color AccentColorLight2 { get; }
}
