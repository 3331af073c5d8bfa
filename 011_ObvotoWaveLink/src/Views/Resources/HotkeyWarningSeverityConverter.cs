/*
 * Maps a hotkey warning to an InfoBar severity: Error when the kind's PreventsPlayback returns
 * true, otherwise Warning, including null or non-HotkeyWarningKind values.
 */
using System;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed class HotkeyWarningSeverityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        return value is HotkeyWarningKind kind && kind.PreventsPlayback()
            ? InfoBarSeverity.Error
            : InfoBarSeverity.Warning;
    }

    /// <summary>
    /// Any two-way binding through this converter throws here.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException("The hotkey advisory is display-only.");
}
