using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui.Converters;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.Studio.Models;

/// <summary>
/// Projects a <see cref="BusConnectionIssue"/> into the values the
/// per-issue <see cref="InfoBar"/> needs for its title, description,
/// severity and icon.
/// </summary>
internal static class BusConnectionIssueConverter
{
    /// <summary>
    /// Resolves the InfoBar title for an issue through
    /// <c>NotificationTitleConverter</c>.
    /// </summary>
    public static string? Title(BusConnectionIssue? issue)
        => issue is null ? null : NotificationTitleConverter.Convert(issue.Notification.Name);

    /// <summary>
    /// Resolves the InfoBar message for an issue by formatting its
    /// description against the device name.
    /// </summary>
    public static string? Message(BusConnectionIssue? issue, string deviceName)
        => issue is null
            ? null
            : LocalizedString.Manager.GetFormatted(
                "Notification_" + issue.Notification.Name + "_Desc",
                issue.GetDescriptionArgs(deviceName ?? string.Empty));

    /// <summary>
    /// Resolves the InfoBar severity for an issue notification.
    /// </summary>
    public static InfoBarSeverity Severity(BusConnectionIssue? issue)
        => issue is null ? InfoBarSeverity.Informational : NotificationSeverityConverter.Convert(issue.Notification.Icon);

    /// <summary>
    /// Resolves the InfoBar icon source for an issue notification.
    /// </summary>
    public static FontIconSource? IconSource(BusConnectionIssue? issue)
        => issue is null ? null : CommonIconSourceConverter.Convert(issue.Notification.Icon);
}
