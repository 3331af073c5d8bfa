/*
 * Chooses where a notification's description appears: as plain message text when it has no action,
 * or as the HTML description when it does, leaving the other one null.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

namespace Obvoto.WaveLink.Notifications;

public static class NotificationActionButtonHelper
{
    public static string? GetMessageText(bool hasAction, NotificationViewModel notification)
    {
        return hasAction ? null : NotificationDescriptionConverter.Convert(notification);
    }

    public static string? GetDescriptionAsHtml(bool hasAction, NotificationViewModel notification)
    {
        return hasAction ? NotificationDescriptionConverter.Convert(notification) : null;
    }
}
