namespace Obvoto.BaseClasses.WinUI.Theme;

/// <summary>
/// Represents the theme preferences of the plugin.
/// <list type="bullet">
/// <item><description><see cref="SameAsSystem"/>: The application should use the same theme as the Windows system theme.</description></item>
/// <item><description><see cref="Dark"/>: The application should use dark theme, regardless of the Windows system theme.</description></item>
/// <item><description><see cref="Light"/>: The application should use light theme, regardless of the Windows system theme.</description></item>
/// </list>
/// </summary>
public enum ThemePreference
{
    /// <summary>
    /// The application should use the same theme as the Windows system theme.
    /// </summary>
    SameAsSystem,
    /// <summary>
    /// The application should use dark theme, regardless of the Windows system theme.
    /// </summary>
    Dark,
    /// <summary>
    /// The application should use light theme, regardless of the Windows system theme.
    /// </summary>
    Light,
}

/// <summary>
/// Represents possible Windows system themes.
/// </summary>
public enum WindowsTheme
{
    /// <summary>
    /// The Windows system light theme.
    /// </summary>
    Light = 1,
    /// <summary>
    /// The Windows system dark theme.
    /// </summary>
    Dark = 2,
}
