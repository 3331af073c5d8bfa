/*
 * Maps an IconType to the InfoBarSeverity that colors a notification, both as a static helper and
 * as a binding converter that casts the bound value and delegates to it. General shows as a
 * warning, and any other unlisted value falls back to informational.
 */
using System;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

public class NotificationSeverityConverter : IValueConverter
{
    public static InfoBarSeverity Convert(IconType iconType)
    {
        return iconType switch
        {
            IconType.General => InfoBarSeverity.Warning,
            IconType.Bad => InfoBarSeverity.Error,
            IconType.Good => InfoBarSeverity.Success,
            IconType.Info => InfoBarSeverity.Informational,
            _ => InfoBarSeverity.Informational
        };
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        // The bound value is unboxed directly, so anything other than a boxed IconType makes this
        // cast throw.
        return Convert((IconType)value);
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
