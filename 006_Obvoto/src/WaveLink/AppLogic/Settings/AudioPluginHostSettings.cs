using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

namespace Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
/// Host-wide plugin options; stored as one nullable setting, so null means the user has never saved
/// them.
/// </summary>
public class AudioPluginHostSettings
{
    /// <summary>
    /// The file path of the VST2 plugin directory.
    /// </summary>
    public required string VST2PluginDirectoryPath { get; set; }

    /// <summary>
    /// Should the plugin window be scaled automatically to match it's content size.
    /// </summary>
    public required bool AutoScalePluginWindowDefault { get; set; }

    /// <summary>
    /// The state of the auto scale plugin window per plugin FilePath.
    /// </summary>
    public required Dictionary<string, AutoScalePluginWindow> AutoScalePluginWindowState { get; set; }
}
