/*
 * Binding converter that turns a settings section kind into a localized title by first picking a
 * resource key and then looking it up. Only the forward direction is supported.
 */
namespace Obvoto.Studio.Ui.Converters;

using Microsoft.UI.Xaml.Data;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.Settings;

/// <summary>
/// Maps settings section kinds to user-facing titles.
/// </summary>
internal sealed class CaptureSettingSectionTitleConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        // A value that is not a section kind and an unlisted kind both give an empty key, for
        // example a string value or a new enum member.
        var key = value is CaptureSettingSectionKind kind
            ? kind switch
            {
                CaptureSettingSectionKind.Video => "Main_DeviceSettings_VideoTitle",
                CaptureSettingSectionKind.Picture => "Main_DeviceSettings_PictureSettingGroupTitle",
                CaptureSettingSectionKind.Audio => "Main_DeviceSettings_AudioTitle",
                CaptureSettingSectionKind.DeviceFormat => "Main_DeviceSettings_DeviceFormatTitle",
                _ => string.Empty,
            }
            : string.Empty;

        // Empty keys never reach the localization manager, so unmapped input shows a blank title.
        return string.IsNullOrEmpty(key) ? string.Empty : LocalizedString.Manager.Get(key);
    }

    public object? ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
