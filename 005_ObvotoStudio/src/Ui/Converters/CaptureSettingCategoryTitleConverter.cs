/*
 * Picks a localized section title for a settings category view model. Each category type maps to a
 * resource key, device categories split on whether they are cameras, and any other value yields an
 * empty string.
 */
using System;
using BcLoc = Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Format;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

internal sealed class CaptureSettingCategoryTitleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // A null value matches none of the type patterns, so it falls to the discard arm and gets
        // an empty key.
        var key = value switch
        {
            RecordingSettingCategoryViewModel => "Main_DeviceSettings_RecordingTitle",
            FormatSettingCategoryViewModel => "Main_DeviceSettings_FormatTitle",
            DeviceSettingCategoryViewModel { IsCameraDevice: true } => "Main_DeviceSettings_PictureTitle",
            DeviceSettingCategoryViewModel { IsCameraDevice: false } => "Main_DeviceSettings_DeviceTitle",
            _ => string.Empty,
        };

        // Only a non-empty key reaches the shared localization manager, so values with no known
        // category never trigger a lookup.
        if (!string.IsNullOrEmpty(key))
        {
            return BcLoc.LocalizedString.Manager.Get(key);
        }

        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
