using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.BaseClasses.WinUI.Extensions;

public static class EnumExtensions
{
    /// <summary>The value's name as shown to the user: resource "&lt;EnumType&gt;_&lt;Value&gt;", else the value's own name.</summary>
    public static string GetLocalization(this Enum value, ILocalizationManager localization) =>
        Translate(localization, $"{value.GetType().Name}_{value}", value.ToString());

    /// <summary>A variant of the value's text, resource "&lt;EnumType&gt;_&lt;Value&gt;_&lt;suffix&gt;" (e.g. a format string), else the value's own name.</summary>
    public static string GetLocalization(this Enum value, string suffix, ILocalizationManager localization) =>
        Translate(localization, $"{value.GetType().Name}_{value}_{suffix}", value.ToString());

    /// <summary>The value's name as shown to the user, from the application's translations.</summary>
    public static string GetLocalization(this Enum value) => value.GetLocalization(LocalizedString.Manager);

    private static string Translate(ILocalizationManager localization, string key, string fallback) =>
        localization.TryGet(key, out var translation) && !string.IsNullOrEmpty(translation) ? translation : fallback;
}
