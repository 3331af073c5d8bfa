using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker;

/// <summary>
/// Sends Wave Link's usage events (device initialized, snapshot) to the event tracker.
/// </summary>
public interface IEventTrackerService : IDisposable
{
    void WaveLinkSnapshotEvent(IAudioMixer audioMixer);
    void DeviceInitializedEvent(IObvotoHardwareAudioInputModel input);
    void DeviceInitializedEvent(IMMAudioDeviceModel device);
}
