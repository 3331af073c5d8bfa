/*
 * Builds audio input models in two ways. Create makes them from a name and an optional source
 * device id. Load restores them from a sink id, from a source device with its saved settings and
 * device type, or from both. Alongside this it keeps a cache of Wave hardware input models,
 * queried by device model and emptied one entry at a time.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

public interface IAudioInputModelFactory
{
    IAudioInputModel Create(string name);

    IAudioInputModel Create(string name, string sourceDeviceId);

    IAudioInputModel Load(
        WaveLinkDeviceId sinkDeviceId,
        string name,
        string sourceDeviceId,
        Settings.DeviceSettings? sourceDeviceSettings,
        WaveDeviceType waveDeviceType);

    IAudioInputModel Load(
        WaveLinkDeviceId sinkDeviceId,
        string name);

    IAudioInputModel Load(
        string sourceDeviceId,
        Settings.DeviceSettings? sourceDeviceSettings,
        WaveDeviceType waveDeviceType);

    #region Hardware Device Caching

    /// <summary>
    /// When this returns true, the cached hardware model comes back through the out parameter.
    /// </summary>
    bool IsCached(IMMAudioDeviceModel deviceModel, out IWaveHardwareAudioInputModel waveHardwareAudioInputModel);

    bool TryRemoveFromCache(IWaveHardwareAudioInputModel waveHardwareAudioInputModel);
    #endregion
}
