/*
 * Looks up a notification's localized title under the key Notification_{name}_Title, built from
 * the bound name.
 */
using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

public class NotificationTitleConverter : IValueConverter
{
    public static string? Convert(string? notificationName)
    {
        // A null or empty name returns null without a lookup.
        if (string.IsNullOrEmpty(notificationName))
        {
            return null;
        }

        var key = $"Notification_{notificationName}_Title";
        return LocalizedString.Get(key);
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        // Because of the as cast, a bound value that is not a string becomes null here instead of
        // throwing.
        return Convert(value as string);
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
