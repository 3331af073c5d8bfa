using System;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a listed-product category (or its category view model) to its promo
/// card's localized heading; anything else falls back to "Teleprompters".
/// </summary>
internal sealed class NoDeviceCategoryTitleConverter : IValueConverter
{
    /// <summary>
    /// Unlisted categories fall back to the teleprompter heading key.
    /// </summary>
    public static string GetKey(NoDeviceProductCategory category) => category switch
    {
        NoDeviceProductCategory.GameCapture => "NoDevice_Category_GameCapture",
        NoDeviceProductCategory.CameraCapture => "NoDevice_Category_CameraCapture",
        NoDeviceProductCategory.Webcams => "NoDevice_Category_Webcams",
        _ => "NoDevice_Category_Teleprompters"
    };

    /// <summary>
    /// Accepts either the category view model or a bare category; anything else must be the enum,
    /// or the cast throws.
    /// </summary>
    public object Convert(object value, Type? targetType, object? parameter, string language)
        => LocalizedString.Get(GetKey(
            value is NoDeviceCategoryViewModel category ? category.Category : (NoDeviceProductCategory)value));

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
