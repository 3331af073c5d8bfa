using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Common.Configuration;

namespace Obvoto.Studio.Common.Ui;

/// <summary>
/// Persists per-device expander state ("expanded / collapsed") under a scope key derived
/// from a device serial. The preference is stored in <see cref="StudioCommonSettings"/>.
/// </summary>
public static class SectionExpansionStore
{
    public static bool Get(ISettingsService settingsService, string deviceScopeKey, string sectionKey, bool defaultValue)
    {
        // A missing scope or a missing section key both fall back to defaultValue.
        var sections = settingsService.Get(StudioCommonSettings.ExpandedSections.WithScope(deviceScopeKey));
        return sections is not null && sections.TryGetValue(sectionKey, out var expanded)
            ? expanded
            : defaultValue;
    }

    public static void Set(ISettingsService settingsService, string deviceScopeKey, string sectionKey, bool value)
    {
        var setting = StudioCommonSettings.ExpandedSections.WithScope(deviceScopeKey);
        // Copies the stored dictionary before adding the key, so the instance returned by Get is
        // never mutated in place and Set always receives a new value to persist.
        var sections = new Dictionary<string, bool>(settingsService.Get(setting) ?? []) { [sectionKey] = value };
        settingsService.Set(setting, sections);
    }
}
