using System;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Routes remote gestures to the mixer.
/// </summary>
public interface IRemoteMixerControlBridge : IDisposable
{
    /// <summary>
    /// Subscribes the handler to the gesture requests.
    /// </summary>
    void Build();
}
