/*
 * Builds a notification's localized description from the key Notification_{Name}_Desc. The
 * notification context's description arguments fill the text's placeholders.
 */
using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public class NotificationDescriptionConverter : IValueConverter
{
    public static string? Convert(NotificationViewModel? notification)
    {
        // A null notification or an empty name returns null before any key is built.
        if (string.IsNullOrEmpty(notification?.Name))
        {
            return null;
        }

        string key = $"Notification_{notification.Name}_Desc";
        return LocalizedString.Manager.GetFormatted(key, notification.Context.DescriptionArgs);
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        return Convert(value as NotificationViewModel);
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
