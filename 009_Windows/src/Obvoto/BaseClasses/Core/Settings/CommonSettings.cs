using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Sidebar;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>The settings every application built on these base classes shares.</summary>
public static class CommonSettings
{
    public const string GeneralCategory = "General";

    /// <summary>The ids of the devices whose onboarding was completed.</summary>
    public static Setting<IList<string>> OnboardedDeviceIDs { get; } = new(GeneralCategory, nameof(OnboardedDeviceIDs), new List<string>());

    public static Setting<LogLevel> LogLevel { get; } = new(GeneralCategory, nameof(LogLevel), Microsoft.Extensions.Logging.LogLevel.Information);

    /// <summary>Whether closing the main window keeps the application running in the tray.</summary>
    public static Setting<bool> KeepAppMinimized { get; } = new(GeneralCategory, nameof(KeepAppMinimized), false);

    public static Setting<UpdateMode> UpdateMode { get; } = new(GeneralCategory, nameof(UpdateMode), Settings.UpdateMode.AutomaticallyCheck);

    public static Setting<ReleaseChannel> ReleaseChannel { get; } = new(GeneralCategory, nameof(ReleaseChannel), Settings.ReleaseChannel.Stable);

    /// <summary>The UI language chosen by the user; empty follows the system language.</summary>
    public static Setting<string> LanguageOverride { get; } = new(GeneralCategory, nameof(LanguageOverride), string.Empty);

    /// <summary>The user's sidebar customization; null (the default) is the default layout.</summary>
    public static Setting<SidebarLayoutSettings> SidebarLayout { get; } = new(GeneralCategory, nameof(SidebarLayout), null!);

    /// <summary>The application version that last ran an update; null before the first.</summary>
    public static Setting<Version?> LastUpdateVersion { get; } = new(GeneralCategory, nameof(LastUpdateVersion), null);

    /// <summary>Reports usage as coming from a development build.</summary>
    public static Setting<bool> ForceReportingAsDevVersion { get; } = new(GeneralCategory, nameof(ForceReportingAsDevVersion), false);
}
