/*
 * A Wave hardware input that reports whether it is detached from a mix and saves its device
 * parameters. It can release and reclaim its mix resources. Attaching reports success, and its
 * flag tells it the sink was already reserved.
 */
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

/// <summary>
/// Describes obvoto hardware Audio Input Device model.
/// </summary>
public interface IWaveHardwareAudioInputModel : IObvotoHardwareAudioInputModel, IHardwareAudioInputModel, IDisposable
{
    bool IsDetachedFromMix { get; }

    #region Saving Settings

    DeviceParameterSettings DeviceParameterSettings();

    #endregion

    #region Multi-Mix Resource Lifecycle

    void DetachMixResources(Action? resetSinkEndpointName = null);
    bool AttachMixResources(bool sinkAlreadyReserved = false);

    #endregion
}
