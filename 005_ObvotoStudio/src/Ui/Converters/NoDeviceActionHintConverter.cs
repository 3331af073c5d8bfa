using System;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a listed product's action-link kind to the learn-more row's hint
/// text: "Learn more" for a listed product, "Add Entry" for the virtual
/// prompter, "Not on website" otherwise.
/// </summary>
internal sealed class NoDeviceActionHintConverter : IValueConverter
{
    /// <summary>
    /// The virtual prompter reuses the prompter add-entry text rather than a key of its own.
    /// </summary>
    public static string GetKey(NoDeviceProductKind kind) => kind switch
    {
        NoDeviceProductKind.Listed => "NoDevice_LearnMore",
        NoDeviceProductKind.VirtualPrompter => "Prompter_Add_Entry",
        _ => "NoDevice_NotOnWebsite"
    };

    /// <summary>
    /// The direct cast throws on null or a value that is not this enum.
    /// </summary>
    public object Convert(object value, Type? targetType, object? parameter, string language)
        => LocalizedString.Get(GetKey((NoDeviceProductKind)value));

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
