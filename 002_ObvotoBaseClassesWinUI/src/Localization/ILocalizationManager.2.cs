/*
 * Contract for looking up translated strings by key and reporting the active language, culture and
 * region, with a settable language-code override.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Obvoto.BaseClasses.WinUI.Localization;

public interface ILocalizationManager
{
    string Language { get; }
    string LanguageCode { get; }
    CultureInfo LanguageCulture { get; }
    string? LanguageCodeOverride { get; set; }
    System.Globalization.RegionInfo Region { get; }
    ICollection<CultureInfo>? Languages { get; }

    /// <summary>
    /// A non-null key always yields a non-null string; only a null key may return null.
    /// </summary>
    [return: NotNullIfNotNull(nameof(key))]
    string? Get([AllowNull] string key);

    bool TryGet([AllowNull] string key, [MaybeNullWhen(false)] out string translation);

    string GetFormatted([AllowNull] string key, params object[] args);
}
