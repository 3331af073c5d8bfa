using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Windows.ApplicationModel.Resources;
using Microsoft.Windows.Globalization;

namespace Obvoto.BaseClasses.WinUI.Localization;

/// <summary>
/// Translations from the application's string resources (resources.pri). A key without a translation, or a
/// process without resources, gives the key back.
/// </summary>
public sealed class LocalizationManager : ILocalizationManager
{
    private readonly ResourceLoader? _resourceLoader;

    public LocalizationManager()
    {
        try
        {
            _resourceLoader = new ResourceLoader();
        }
        catch (Exception ex) when (ex is System.Runtime.InteropServices.COMException or FileNotFoundException or TypeInitializationException or DllNotFoundException)
        {
            // No resources.pri (or no Windows App Runtime): keys stand for themselves.
            _resourceLoader = null;
        }
    }

    public string? LanguageCodeOverride
    {
        get => string.IsNullOrEmpty(ApplicationLanguages.PrimaryLanguageOverride) ? null : ApplicationLanguages.PrimaryLanguageOverride;
        set => ApplicationLanguages.PrimaryLanguageOverride = value ?? string.Empty;
    }

    public CultureInfo LanguageCulture => LanguageCodeOverride is { } code ? CultureInfo.GetCultureInfo(code) : CultureInfo.CurrentUICulture;

    public string Language => LanguageCulture.NativeName;

    public string LanguageCode => LanguageCulture.Name;

    public RegionInfo Region => RegionInfo.CurrentRegion;

    public ICollection<CultureInfo>? Languages =>
        ApplicationLanguages.ManifestLanguages.Select(CultureInfo.GetCultureInfo).ToList();

    [return: NotNullIfNotNull(nameof(key))]
    public string? Get([AllowNull] string key) => key is null ? null : TryGet(key, out var translation) ? translation : key;

    public bool TryGet([AllowNull] string key, [MaybeNullWhen(false)] out string translation)
    {
        translation = null;
        if (string.IsNullOrEmpty(key) || _resourceLoader is null)
        {
            return false;
        }
        // Resource names can't hold '.', which stands for '/' (a sub-resource) in the resource map.
        var value = _resourceLoader.GetString(key.Replace('.', '/'));
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }
        translation = value;
        return true;
    }

    public string GetFormatted([AllowNull] string key, params object[] args) =>
        string.Format(LanguageCulture, Get(key) ?? string.Empty, args);
}
