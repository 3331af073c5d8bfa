/*
 * Wraps one Windows audio endpoint for mute, master volume and peak metering. InitializeAsync gets
 * the endpoint volume interface from the factory, registers this object for change notifications
 * and starts a background loop that reads peak values every 50 ms, raising PeakVolumeChanged on
 * each pass. Initialization is reference-counted under an async mutex, so only the first
 * successful InitializeAsync and the matching last UninitializeAsync touch the device. The mute
 * and volume accessors read the shared interface field without the mutex, and do nothing or return
 * false or 0 while it is null.
 */
using System.Runtime.InteropServices;

using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio.Endpoints;

using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;

using Obvoto.Studio.Common.Services;

using Microsoft.Extensions.Logging;

using IAudioAPIDevice = Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolume;

namespace Obvoto.Studio.Common.Models.AudioDevice;

public class AudioDeviceModel : IAudioDeviceModel, Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolumeCallback
{
    /// <summary>
    /// Passed as the event context on each mute and volume change this class makes; OnNotify
    /// compares against it to skip notifications caused by its own writes.
    /// </summary>
    static readonly Guid _contextGuid = new(0x061B3614u, 0xEAC9, 0x4DFA, 0xB3, 0xBA, 0xF6, 0x13, 0x1C, 0x98, 0x70, 0x3C);
    static readonly TimeSpan _pollingDelay = TimeSpan.FromMilliseconds(50);

    readonly AsyncMutex _lock = new();
    readonly ITaskWrapper _task;
    readonly IAudioInterfaceFactory _audioInterfaceFactory;
    readonly ILogger<AudioDeviceModel> _log;

    /// <summary>
    /// Number of outstanding successful InitializeAsync calls, guarded by _lock; a failed
    /// initialization undoes its own increment.
    /// </summary>
    int _initCount;

    /// <summary>
    /// Replaced on each StartPolling; PollAudioMeterAsync reads the token from this field when it
    /// starts, so the new source must be assigned before the loop is launched.
    /// </summary>
    CancellationTokenSource _pollingCts = new();
    Task? _pollingTask;

    public AudioDeviceModel(Device device, ITaskWrapper task, IAudioInterfaceFactory audioInterfaceFactory, ILogger<AudioDeviceModel> log)
    {
        _task = task;
        _audioInterfaceFactory = audioInterfaceFactory;
        _log = log;

        Info = new AudioDeviceInfo(device.Id, device.Name, device.ParentMatchId, device.ParentId.ParseDeviceIdPid(-1));
        Connection = new DeviceConnection(log);
    }

    public event EventHandler<AudioDeviceStatus>? StatusChanged;

    public event EventHandler? PeakVolumeChanged;

    public event EventHandler<bool>? MuteChanged;

    public AudioDeviceInfo Info { get; }

    public DeviceConnection Connection { get; }

    public AudioDeviceStatus Status { get; private set; }

    public bool IsInitialized => Status == AudioDeviceStatus.Initialized;

    public AudioVolumeData PeakVolume { get; private set; }

    public unsafe bool IsMuted
    {
        get
        {
            try {
                BOOL isMute = false;

                // Leaves isMute false when not initialized, so an uninitialized device reports
                // unmuted.
                _audioEndpointVolume?.GetMute(&isMute);

                return isMute;
            }
            catch (Exception ex) {
                _log.LogWarning(ex, "Failed to get mute state");
                return false;
            }
        }
        set
        {
            try {
                if (_audioEndpointVolume is null) {
                    return;
                }

                var context = _contextGuid;
                _audioEndpointVolume.SetMute(value, &context);
                _log.LogDebug("Set device mute to {IsMuted}", value);
            }
            catch (Exception ex) {
                _log.LogWarning(ex, "Failed to set mute state to {IsMuted}", value);
            }
        }
    }

    public unsafe float Volume
    {
        get
        {
            try {
                var level = 0.0f;

                _audioEndpointVolume?.GetMasterVolumeLevelScalar(out level);

                return level;
            }
            catch (Exception ex) {
                _log.LogWarning(ex, "Failed to get volume");
                return 0;
            }
        }
        set
        {
            try {
                if (_audioEndpointVolume is null) {
                    return;
                }

                var context = _contextGuid;
                // Out-of-range values are clamped, e.g. 1.3 becomes 1.0 and -0.2 becomes 0.0; the
                // log line below records the unclamped value.
                _audioEndpointVolume.SetMasterVolumeLevelScalar(float.Clamp(value, 0.0f, 1.0f), &context);
                _log.LogDebug("Set device volume to {Volume}", value);
            }
            catch (Exception ex) {
                _log.LogWarning(ex, "Failed to set volume to {Volume}", value);
            }
        }
    }

    /// <summary>
    /// Volatile because the mute and volume accessors read it without taking _lock, while
    /// initialization and uninitialization write it under the lock.
    /// </summary>
    volatile IAudioAPIDevice? _audioEndpointVolume;

    public async Task<AudioDeviceStatus> InitializeAsync()
    {
        using var _ = await LockGuard.LockAsync(_lock);

        try {
            _initCount++;

            // Later callers only share the first caller's state: a second call raises the count to
            // 2 and returns Initialized without touching the device.
            if (_initCount > 1) {
                return Status;
            }

            if (IsInitialized) {
                return Status;
            }

            _log.LogDebug("Initializing {Name} (Id: '{VideoDeviceId}', ParentMatchId: '{ParentMatchId}')",
                Info.Name, Info.Id, Info.ParentMatchId);

            // Get the IAudioEndpointVolume interface for the device
            var audioEndpointVolume = await _audioInterfaceFactory.CreateAudioEndpointVolumeAsync(Info.Id)
                .ConfigureAwait(false);
            
            _audioEndpointVolume = audioEndpointVolume;

            // Register for volume change notifications (mute/unmute only)
            _audioEndpointVolume.RegisterControlChangeNotify(this);

            RaiseStatusChanged(AudioDeviceStatus.Initialized);

            // Start the audio metering polling
            StartPolling();

            _log.LogInformation("Initialization of {Name} succeeded", Info.Name);

            return Status;
        }
        catch (Exception ex) {
            _log.LogError(ex, "Failed to initialize audio endpoint volume for device");
            // Undoing the increment lets a later call retry from a count of 0 instead of returning
            // the failed status.
            _initCount--;

            RaiseStatusChanged(AudioDeviceStatus.InitializationFailed);
            return Status;
        }
    }

    public async Task UninitializeAsync()
    {
        using var _ = await LockGuard.LockAsync(_lock);

        // Calls on a device that never initialized, or whose initialization failed, return without
        // changing the count.
        if (!IsInitialized) {
            return;
        }

        _initCount--;

        // Only the last matching call tears down: with a count of 2, the first call leaves 1 and
        // returns.
        if (_initCount > 0) {
            return;
        }

        _log.LogDebug("Uninitializing {Name} (Id: '{DeviceId}', ParentMatchId: '{ParentMatchId}')",
            Info.Name, Info.Id, Info.ParentMatchId);

        // Polling is cancelled first, then notifications are unregistered; the interface is
        // cleared even when unregistering throws, which turns the accessors into no-ops.
        StopPolling();

        try {
            _audioEndpointVolume?.UnregisterControlChangeNotify(this);
        }
        catch (Exception ex) {
            _log.LogWarning(ex, "Failed to unregister control change notify");
        }
        finally {
            _audioEndpointVolume = null;
        }

        RaiseStatusChanged(AudioDeviceStatus.Uninitalized);

        _log.LogInformation("Uninitialization of {Name} succeeded", Info.Name);
    }

    void RaiseStatusChanged(AudioDeviceStatus newStatus)
    {
        // Events fire only on an actual change, so a second failed initialization in a row raises
        // no new InitializationFailed event.
        if (newStatus == Status)
        {
            return;
        }

        Status = newStatus;
        StatusChanged?.Invoke(this, newStatus);
    }

    void StartPolling()
    {
        // A loop that was started and not stopped keeps running; StopPolling clears this field so
        // a later start can launch a new one.
        if (_pollingTask is not null)
        {
            return;
        }

        // The previous source is cancelled before it is replaced, so any loop still holding its
        // token ends.
        _pollingCts.Cancel();
        _pollingCts = new CancellationTokenSource();
        _pollingTask = _task.Run(PollAudioMeterAsync, _pollingCts.Token);
    }

    void StopPolling()
    {
        _pollingCts.Cancel();
        // Does not wait for the loop; it exits at its next token check or delay.
        _pollingTask = null;
    }

    public unsafe void OnNotify(Windows.Win32.Media.Audio.AUDIO_VOLUME_NOTIFICATION_DATA* pNotify)
    {
        if (pNotify == null) {
            return;
        }

        // Notifications carrying this class's own context are changes it made itself; any other
        // notification raises MuteChanged with the reported mute flag.
        if (pNotify->guidEventContext != _contextGuid) {
            // Copied to a local so the queued task doesn't read through the notification pointer
            // after OnNotify returns; the event is raised on the thread pool, off the callback
            // thread.
            bool isMuted = pNotify->bMuted;
            _ = Task.Run(() => MuteChanged?.Invoke(this, isMuted));
        }
    }

    async Task PollAudioMeterAsync()
    {
        var cancellationToken = _pollingCts.Token;

        try {
            _log.LogDebug("Starting polling audio meter values");

            var audioMeter = await _audioInterfaceFactory.CreateAudioMeterInformationAsync(Info.Id);

            // The channel count is read once and the buffer is reused on each pass;
            // AudioVolumeData copies the first two values out of it.
            audioMeter.GetMeteringChannelCount(out UInt32 channelCount);

            float[] peakValues = new float[channelCount];

            while (!cancellationToken.IsCancellationRequested) {
                audioMeter.GetChannelsPeakValues(channelCount, peakValues);

                // Replaced as a whole struct on each pass, so readers always see one left/right
                // pair.
                PeakVolume = new AudioVolumeData(peakValues, channelCount);

                PeakVolumeChanged?.Invoke(this, EventArgs.Empty);

                await _task.DelaySafe(_pollingDelay, cancellationToken);
            }
        }
        catch (Exception ex) {
            // Any failure, including creating the meter, ends the loop; _pollingTask stays set, so
            // polling resumes only after StopPolling and a new StartPolling.
            _log.LogError(ex, "Failed to get audio meter values");
        }
    }
}
