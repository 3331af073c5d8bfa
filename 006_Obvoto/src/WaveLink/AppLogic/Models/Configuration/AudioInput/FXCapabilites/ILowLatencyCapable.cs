using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.FXCapabilites;

/// <summary>
/// Describes Objects which can manage low latency.
/// </summary>
public interface ILowLatencyCapable
{
    /// <summary>
    /// The setting is per mix; the event carries the mix and the new value.
    /// </summary>
    void SetLowLatencyMonitoring(IAudioMixModel audioMixModel, bool isLowLatencyMonitoring);
    bool GetLowLatencyMonitoring(IAudioMixModel audioMixModel);
    event EventHandler<(IAudioMixModel, bool)> LowLatencyMonitoringChanged;
}
