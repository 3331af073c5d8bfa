namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The notification area icon of an application: its icon, the icon shown while hovered, the icon's identity,
/// and whether closing the main window keeps the application running there by default.
/// </summary>
public sealed record TrayIconConfiguration(
    string TrayIcon,
    string TrayIconHover,
    Guid TrayIconId,
    bool KeepAppMinimizedByDefault = false);
