/*
 * Turns a notification view model into its localized description, for XAML bindings or code.
 */
using Microsoft.UI.Xaml.Data;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>The description of a notification: its "Notification_{Name}_Desc" text with the context's arguments.</summary>
public class NotificationDescriptionConverter : IValueConverter
{
    /// <summary>
    /// A null notification or an empty name gives null. Otherwise the name picks the key, e.g.
    /// "Update" gives "Notification_Update_Desc", which is formatted with the context's arguments.
    /// </summary>
    public static string? Convert(NotificationViewModel? notification) =>
        string.IsNullOrEmpty(notification?.Name)
            ? null
            : LocalizedString.Manager.GetFormatted($"Notification_{notification.Name}_Desc", notification.Context.DescriptionArgs);

    public object? Convert(object value, Type targetType, object parameter, string language) => Convert(value as NotificationViewModel);

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
}
