using System;

using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a listed product's action-link kind to the trailing icon on its
/// promo card's learn-more row: external-link for a listed product,
/// meeting-join for the virtual prompter, nothing at all otherwise.
/// </summary>
internal sealed class NoDeviceActionGlyphConverter : IValueConverter
{
    /// <summary>
    /// Kinds other than the two listed get an empty string so no trailing icon is drawn.
    /// </summary>
    public static string Convert(NoDeviceProductKind kind) => kind switch
    {
        NoDeviceProductKind.Listed => "\uEBCD", // Open
        NoDeviceProductKind.VirtualPrompter => "\uEA15", // MeetingJoin
        _ => string.Empty
    };

    /// <summary>
    /// The direct cast throws on null or a value that is not this enum.
    /// </summary>
    public object Convert(object value, Type? targetType, object? parameter, string language)
        => Convert((NoDeviceProductKind)value);

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
