using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Hands out, reserves and takes back the Wave Link device ids of the inputs.
/// </summary>
public interface IWaveDeviceIdDistribution
{
    WaveLinkDeviceId RequestWaveLinkDeviceId(AudioDeviceType audioDeviceType);
    void PreferWaveLinkDeviceIdForReuse(WaveLinkDeviceId waveLinkDeviceId);
    void ClearWaveLinkDeviceIdReusePreference(WaveLinkDeviceId waveLinkDeviceId);
    void ReturnWaveLinkDeviceId(WaveLinkDeviceId waveLinkDeviceId);
    bool IsWaveLinkDeviceIdAvailable(WaveLinkDeviceId waveLinkDeviceId);
    bool ReserveWaveLinkDeviceId(WaveLinkDeviceId waveLinkDeviceId);
}
