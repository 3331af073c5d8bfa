using System;

using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a listed-product category to its Fluent System Icons glyph for the
/// promo card's decorative category badge.
/// </summary>
internal sealed class NoDeviceCategoryGlyphConverter : IValueConverter
{
    /// <summary>
    /// Any category not listed, including future ones, falls back to the microphone glyph.
    /// </summary>
    public static string Convert(NoDeviceProductCategory category) => category switch
    {
        NoDeviceProductCategory.GameCapture => "\uEC21", // Games
        NoDeviceProductCategory.CameraCapture => "\uEAF8", // VideoCamera
        NoDeviceProductCategory.Webcams => "\uF0BB", // VideoClip
        _ => "\uEF37" // MicrophoneLightning
    };

    /// <summary>
    /// The direct cast throws on null or a value that is not this enum.
    /// </summary>
    public object Convert(object value, Type? targetType, object? parameter, string language)
        => Convert((NoDeviceProductCategory)value);

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
