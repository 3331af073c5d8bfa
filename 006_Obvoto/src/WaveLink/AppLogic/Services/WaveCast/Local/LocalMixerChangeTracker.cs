using System.Collections.Specialized;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;

/// <summary>
/// Marks the local mixer config dirty whenever a persisted mixer, device or boost setting or the
/// set of mixes changes, the app catalog dirty when the apps change, and the input device list
/// dirty when an input device comes or goes; the pump sends what is dirty on its next tick.
/// </summary>
internal sealed class LocalMixerChangeTracker : ILocalMixerChangeTracker
{
    private readonly IReadOnlyList<IConfigurationChangeSource> _sources;
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioAppRouting _audioAppRouting;
    private readonly IIODeviceManager _ioDeviceManager;
    private readonly IRemoteMixerSyncPump _pump;

    public LocalMixerChangeTracker(
        IEnumerable<IConfigurationChangeSource> sources,
        IAudioMixer audioMixer,
        IAudioAppRouting audioAppRouting,
        IIODeviceManager ioDeviceManager,
        IRemoteMixerSyncPump pump)
    {
        _sources = [.. sources];
        _audioMixer = audioMixer;
        _audioAppRouting = audioAppRouting;
        _ioDeviceManager = ioDeviceManager;
        _pump = pump;

        foreach (var source in _sources)
        {
            source.PersistedStateChanged += OnMixerConfigChanged;
        }

        _audioMixer.AudioMixChanged += OnAudioMixChanged;
        ((INotifyCollectionChanged)_audioAppRouting.Applications).CollectionChanged += OnApplicationsChanged;
        _ioDeviceManager.InputDeviceChanged += OnInputDeviceChanged;
    }

    private void OnMixerConfigChanged(object? sender, EventArgs e) => _pump.MarkMixerConfigDirty();

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e) => _pump.MarkMixerConfigDirty();

    private void OnApplicationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Channels list the apps routed to them, so the config changes along with the catalog.
        _pump.MarkAvailableProcessesDirty();
        _pump.MarkMixerConfigDirty();
    }

    private void OnInputDeviceChanged(object? sender, (IInputDevice Device, DeviceAction Action) e) => _pump.MarkAvailableInputDevicesDirty();

    public void Dispose()
    {
        foreach (var source in _sources)
        {
            source.PersistedStateChanged -= OnMixerConfigChanged;
        }

        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        ((INotifyCollectionChanged)_audioAppRouting.Applications).CollectionChanged -= OnApplicationsChanged;
        _ioDeviceManager.InputDeviceChanged -= OnInputDeviceChanged;
    }
}
