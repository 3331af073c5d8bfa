using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.Studio.Common.Configuration;

/// <summary>
/// The settings of the shared Studio code.
/// </summary>
public static class StudioCommonSettings
{
    public const string UiCategory = "Ui";

    /// <summary>
    /// The expanded state of the collapsible settings sections, by section key, scoped per device.
    /// Null until a section was collapsed or expanded.
    /// </summary>
    public static ScopedSetting<Dictionary<string, bool>?> ExpandedSections { get; }
        = new(UiCategory, nameof(ExpandedSections), defaultValue: null, CommonSettingsJsonContext.Default.DictionaryStringBoolean);

    /// <summary>
    /// Whether the device settings pane is open; it starts open.
    /// </summary>
    public static Setting<bool> IsDeviceSettingsPaneOpen { get; }
        = new(UiCategory, nameof(IsDeviceSettingsPaneOpen), defaultValue: true, CommonSettingsJsonContext.Default.Boolean);
}
