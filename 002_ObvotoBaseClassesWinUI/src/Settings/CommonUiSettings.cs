using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.WindowPlacement;

namespace Obvoto.BaseClasses.WinUI.Settings;

/// <summary>The user-interface settings every application built on these base classes shares.</summary>
public static class CommonUiSettings
{
    /// <summary>Whether the user accepted the EULA; the application ends at start-up until they do.</summary>
    public static Setting<bool> IsEulaAccepted { get; } = new(CommonSettings.GeneralCategory, nameof(IsEulaAccepted), false, BaseClassesWinUISettingsJsonContext.Default.Boolean);

    /// <summary>The theme the user chose for the application.</summary>
    public static Setting<ThemePreference> Theme { get; } = new(CommonSettings.GeneralCategory, nameof(Theme), ThemePreference.SameAsSystem, BaseClassesWinUISettingsJsonContext.Default.ThemePreference);

    /// <summary>The names of the in-app notifications the user turned off.</summary>
    public static Setting<ISet<string>> DisabledNotifications { get; } = new(CommonSettings.GeneralCategory, nameof(DisabledNotifications), new HashSet<string>(), BaseClassesWinUISettingsJsonContext.Default.ISetString);

    /// <summary>Where each window was when it closed, scoped by the window's placement key.</summary>
    public static ScopedSetting<WindowPlacementData?> WindowPlacement { get; } = new("WindowPlacement", "Placement", null, BaseClassesWinUISettingsJsonContext.Default.WindowPlacementData);
}
