/*
 * Immutable model of an audio plugin. The constructor reads the plugin's identifier, display name,
 * category and vendor once, and substitutes localized fallback labels when category or vendor is
 * null or empty.
 */
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.DataTypes;

public record AudioEffectModel : ICategorizable
{
    public string Id { get; }
    public string Name { get; }
    public string Category { get; }
    public string Vendor { get; }

    public AudioEffectModel(EWLWAudioPlugin audioPlugin)
    {
        Id = audioPlugin.GetIdentifier();
        Name = audioPlugin.GetDisplayName();
        var category = audioPlugin.GetCategory();
        Category = string.IsNullOrEmpty(category) ? LocalizedString.Get("MiscCategories") : category;
        var vendor = audioPlugin.GetVendor();
        Vendor = string.IsNullOrEmpty(vendor) ? LocalizedString.Get("MiscVendors") : vendor;
    }
}
