/*
 * Supplies the localized label for a notification's action button, using the key
 * Notification_{Name}_Button through the localization manager.
 */
using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public class NotificationButtonNameConverter : IValueConverter
{
    public static string? Convert(NotificationViewModel? notification)
    {
        // This covers both a null notification and one without an action, so neither builds a key
        // and both get null.
        if (notification?.HasAction != true)
        {
            return null;
        }

        string key = $"Notification_{notification.Name}_Button";
        return LocalizedString.Manager.Get(key);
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
