using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// The Wave hardware inputs by input id and hardware endpoint.
/// </summary>
public interface IWaveHardwareInputRegistry
{
    IReadOnlyCollection<IWaveHardwareAudioInputModel> Devices { get; }
    bool TryGet(string inputId, out IWaveHardwareAudioInputModel model);
    bool TryGetByHardwareEndpointId(string hardwareEndpointId, out IWaveHardwareAudioInputModel model);
    bool TryRegister(IWaveHardwareAudioInputModel model);
    bool TryRemove(string inputId, IWaveHardwareAudioInputModel expectedModel);
}
