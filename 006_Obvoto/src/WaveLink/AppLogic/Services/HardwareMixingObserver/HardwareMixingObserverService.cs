using System;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;

/// <summary>
/// Tiny adapter: subscribes to the <see cref="IAudioEngine.IsHardwareMixingStateChanged"/>
/// event and re-exposes it as a service.
/// </summary>
internal class HardwareMixingObserverService : IHardwareMixingObserverService
{
    public event EventHandler<bool>? HardwareMixingStateChanged;

    public bool IsHardwareMixingEnabled => _audioEngine.IsHardwareMixingEnabled;

    private readonly Models.IAudioEngine _audioEngine;

    public HardwareMixingObserverService(Models.IAudioEngine audioEngine)
    {
        _audioEngine = audioEngine;

        // The handler ignores the event arguments and reads the current engine state, so
        // subscribers always get the value at the time of the event. The subscription lasts as
        // long as the engine, because nothing removes it.
        _audioEngine.IsHardwareMixingStateChanged += (s, e) =>
        {
            HardwareMixingStateChanged?.Invoke(this, _audioEngine.IsHardwareMixingEnabled);
        };
    }
}
