using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Extension methods for converting audio plugin state to settings types.
/// </summary>
internal static class AudioPluginExtensions
{
    /// <summary>
    /// Converts plugin configuration to settings type.
    /// </summary>
    /// <param name="pluginConfig">The native plugin configuration.</param>
    /// <param name="customName">Optional custom user-defined name.</param>
    /// <returns>The settings representation.</returns>
    internal static AudioPluginsSettings ToAudioPluginSetting(this EWLWFilterConfiguration pluginConfig, string? customName = null)
    {
        // The settings object is disposed when this method returns, so its contents are copied out
        // with ToArray before then.
        using var filterSettings = pluginConfig.GetFilterSettings();

        // CustomName comes from the caller and not from the plugin; it is null when none is
        // passed.
        return new()
        {
            Id = pluginConfig.GetFilterConfigID(),
            Name = pluginConfig.GetDisplayName(),
            PluginId = pluginConfig.GetPluginID(),
            Category = pluginConfig.GetCategory(),
            Vendor = pluginConfig.GetVendor(),
            FilePath = pluginConfig.GetFilePath(),
            ParameterState = filterSettings.ToArray(),
            BypassState = pluginConfig.GetBypassState(),
            CustomName = customName
        };
    }
}
