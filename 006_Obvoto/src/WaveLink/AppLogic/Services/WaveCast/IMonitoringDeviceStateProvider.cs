namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The volume and mute of the monitoring (main output) device, which the mixer snapshot sent to
/// the Wave Cast peer reports.
/// </summary>
public interface IMonitoringDeviceStateProvider
{
    float Volume { get; }

    bool IsMuted { get; }
}
