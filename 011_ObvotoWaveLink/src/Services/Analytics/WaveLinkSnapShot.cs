/*
 * Sends a snapshot of the audio mixer to the event tracker, either on demand through TakeSnapShot
 * or every 24 hours once StartTimer runs.
 */
using System;
using System.Threading;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;

namespace Obvoto.WaveLink.Services.Analytics;

internal class WaveLinkSnapShot : IDisposable
{
    public WaveLinkSnapShot(IEventTrackerService eventTrackerService, IAudioMixer audioMixer)
    {
        _eventTrackerService = eventTrackerService;
        _audioMixer = audioMixer;
        _interval = TimeSpan.FromHours(24);
    }

    public void StartTimer()
    {
        if (_snapshotTimer is not null)
        {
            return;
        }
        
        // The due time equals the period, so the first automatic snapshot comes 24 hours after
        // start, not immediately; ticks run on the thread pool.
        _snapshotTimer = new Timer(OnTimerTick, null, _interval, _interval);
    }

    private void OnTimerTick(object? state)
    {
        TakeSnapShot();
    }

    public void TakeSnapShot()
    {
        _eventTrackerService.WaveLinkSnapshotEvent(_audioMixer);
    }

    public void Dispose()
    {
        _snapshotTimer?.Dispose();
    }

    private IEventTrackerService _eventTrackerService;
    private IAudioMixer _audioMixer;
    private readonly TimeSpan _interval;
    private Timer? _snapshotTimer;
}
