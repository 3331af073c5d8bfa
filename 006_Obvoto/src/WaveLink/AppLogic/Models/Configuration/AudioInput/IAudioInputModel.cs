/*
 * Describes one audio input. It carries its input and sink ids, its device kinds, a level meter
 * with two level events, and whether it is hidden from mixes. It also holds predefined and user
 * plug-in configurations, which it adds, removes, moves, bypasses, renames and updates by
 * configuration id. It loads these from saved plug-in settings and turns itself back into a named
 * input setting.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Settings;
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

public interface IAudioInputModel : IIOAudioDevice, INotifyUpdated
{
    AudioInputId InputId { get; }

    WaveLinkDeviceId SinkDeviceInputId { get; }

    AudioDeviceType AudioDeviceType { get; }
    WaveDeviceType WaveDeviceType { get; }

    string? SampleRecorderOutputDeviceId { get; set; }

    bool IsHiddenFromMixes { get; set; }

    IReadOnlyList<EWLWFilterConfiguration> PredefinedAudioPluginConfigurations { get; }

    ReadOnlyObservableCollection<EWLWFilterConfiguration> UserAudioPluginConfigurations { get; }
    IReadOnlyList<EWLWFilterConfiguration> AllAudioPluginConfigurations { get; }
    /// <summary>
    /// The lock is exposed on the interface, so code outside the model can hold it while working
    /// with the plug-in configuration lists.
    /// </summary>
    System.Threading.Lock PluginConfigsLock { get; }

    AudioLevel AudioLevel { get; }
    event EventHandler<AudioLevel>? LevelMeterUpdated;
    event EventHandler<AudioLevel>? LevelMeterUnduckedUpdated;

    bool AddPlugin(EWLWFilterConfiguration pluginConfig);

    bool RemovePlugin(string pluginConfigId);

    int GetPluginPosition(string pluginConfigId);

    bool UpdatePluginPosition(string pluginConfigId, int newPosition);

    bool UpdatePluginBypassState(string pluginConfigId, bool bypassState);

    bool UpdatePluginParameterState(string pluginConfigId, byte[] newParameterState);

    string? GetPluginCustomName(string pluginConfigId);

    void SetPluginCustomName(string pluginConfigId, string? customName);

    /// <summary>
    /// The parameter is nullable, so callers may pass null instead of a settings list.
    /// </summary>
    void LoadPlugins(IEnumerable<AudioPluginsSettings>? audioPluginConfigurations);

    (string, InputSettings) ToInputSetting();
}
