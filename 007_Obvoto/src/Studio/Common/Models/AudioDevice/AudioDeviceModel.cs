/*
 * Wraps one audio endpoint: it exposes mute and volume through an endpoint volume interface and
 * streams left/right peak levels. InitializeAsync and UninitializeAsync are reference counted
 * under an async lock. The first successful initialize creates the volume interface, registers
 * this object for control-change callbacks and starts a background loop that reads the meter every
 * 50 ms and raises PeakVolumeChanged. The last uninitialize cancels that loop, unregisters and
 * drops the interface, after which the mute and volume getters return false and 0. Changes made
 * through this class carry a private context GUID so OnNotify can ignore them and report only mute
 * changes made elsewhere.
 */
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Studio.Common.Services;
using Windows.Win32;
using Windows.Win32.Foundation;
using System.Threading;
using Windows.Win32.Media.Audio.Endpoints;

namespace Obvoto.Studio.Common.Models.AudioDevice;

public class AudioDeviceModel : IAudioDeviceModel, IAudioEndpointVolumeCallback
{
    /// <summary>
    /// Passed as event context on every SetMute and SetMasterVolumeLevelScalar call; OnNotify
    /// compares against it to skip notifications this instance caused.
    /// </summary>
    private static readonly Guid _contextGuid = new(0x0610330C, 0xEAC9, 0x4DFA, 0xB3, 0xBA, 0xF6, 0x13, 0x1C, 0x98, 0x70, 0x3C);

    private static readonly TimeSpan _pollingDelay = TimeSpan.FromMilliseconds(50);
    private static readonly TimeSpan _meterRetryDelay = TimeSpan.FromSeconds(1);

    /// <summary>
    /// Serializes InitializeAsync and UninitializeAsync so the count, the interface and the polling
    /// source change together.
    /// </summary>
    private readonly AsyncMutex _lock = new();

    private readonly ITaskWrapper _task;
    private readonly IAudioInterfaceFactory _audioInterfaceFactory;
    private readonly ILogger<AudioDeviceModel> _log;

    /// <summary>
    /// Number of outstanding initialize calls; only the 0-to-1 step does real work, and only the
    /// return to 0 tears down.
    /// </summary>
    private int _initCount;
    /// <summary>
    /// Non-null while a polling loop runs; StartPolling and StopPolling are only reached under
    /// _lock.
    /// </summary>
    private CancellationTokenSource? _pollingCts;
    // Modified inside initialize lock, but needs to allow onNotify callback.
    private volatile IAudioEndpointVolume? _audioEndpointVolume;

    public event EventHandler<AudioDeviceStatus>? StatusChanged;
    public event EventHandler? PeakVolumeChanged;
    public event EventHandler<bool>? MuteChanged;

    public AudioDeviceModel(Device device, ITaskWrapper task, IAudioInterfaceFactory audioInterfaceFactory, ILogger<AudioDeviceModel> log)
    {
        _task = task;
        _audioInterfaceFactory = audioInterfaceFactory;
        _log = log;

        // -1 is passed as the fallback, the value AudioDeviceInfo uses when the parent pid is
        // unknown.
        Info = new AudioDeviceInfo(
            device.Id,
            device.Name,
            device.ParentMatchId,
            device.ParentId.ParseDeviceIdPid(-1)
        );
        Connection = new DeviceConnection(log);
    }

    public AudioDeviceInfo Info { get; }
    public DeviceConnection Connection { get; }

    public AudioDeviceStatus Status { get; private set; }
    public bool IsInitialized => Status == AudioDeviceStatus.Initialized;

    public AudioVolumeData PeakVolume { get; private set; }

    public bool IsMuted
    {
        get
        {
            try
            {
                unsafe
                {
                    BOOL isMuted = false;
                    // With no interface the call is skipped and isMuted stays false, so an
                    // uninitialized device reads as unmuted.
                    _audioEndpointVolume?.GetMute(&isMuted);
                    return isMuted;
                }
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Failed to get mute state");
                return false;
            }
        }

        set
        {
            try
            {
                unsafe
                {
                    if (_audioEndpointVolume is null)
                        return;

                    // A local has a fixed address, so &context can be taken without pinning the
                    // static field.
                    var context = _contextGuid;
                    _audioEndpointVolume.SetMute(value, &context);
                    _log.LogDebug("Set device mute to {IsMuted}", value);
                }
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Failed to set mute state to {IsMuted}", value);
            }
        }
    }

    /// <summary>
    /// Gets or sets the volume in a range of [0.0f-1.0f].
    /// </summary>
    public float Volume
    {
        set
        {
            try
            {
                unsafe
                {
                    if (_audioEndpointVolume is null)
                        return;

                    var context = _contextGuid;
                    // Out-of-range input is clamped, e.g. 1.3 becomes 1.0 and -0.2 becomes 0.0;
                    // the debug log still shows the requested value.
                    _audioEndpointVolume.SetMasterVolumeLevelScalar(float.Clamp(value, 0.0f, 1.0f), &context);
                    _log.LogDebug("Set device volume to {Volume}", value);
                }
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Failed to set volume to {Volume}", value);
            }
        }

        get
        {
            try
            {
                float volume = 0.0f;
                // Returns 0 both when no interface exists and when the call throws.
                _audioEndpointVolume?.GetMasterVolumeLevelScalar(out volume);
                return volume;
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Failed to get volume");
                return 0.0f;
            }
        }
    }

    /// <summary>
    /// Initializes the device.
    /// </summary>
    public async Task<AudioDeviceStatus> InitializeAsync()
    {
        using var guard = await LockGuard.LockAsync(_lock);

        try
        {
            // Counted before the checks, so a second caller only raises the count and gets the
            // current status back.
            _initCount++;

            if (_initCount > 1)
                return Status;

            if (IsInitialized)
                return Status;

            _log.LogDebug("Initializing {Name} (Id: '{VideoDeviceId}', ParentMatchId: '{ParentMatchId}')", Info.Name, Info.Id, Info.ParentMatchId);

            _audioEndpointVolume = await _audioInterfaceFactory.CreateAudioEndpointVolumeAsync(Info.Id).ConfigureAwait(false);
            // Passing this object makes OnNotify receive endpoint callbacks until
            // UninitializeAsync unregisters it.
            _audioEndpointVolume.RegisterControlChangeNotify(this);

            RaiseStatusChanged(AudioDeviceStatus.Initialized);
            StartPolling();

            _log.LogInformation("Initialization of {Name} succeeded", Info.Name);
            return Status;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to initialize audio endpoint volume for device");

            // Undoes this call's increment so a later InitializeAsync tries creation again; the
            // InitializationFailed status also makes UninitializeAsync return at once.
            _initCount--;
            RaiseStatusChanged(AudioDeviceStatus.InitializationFailed);
            return Status;
        }
    }

    /// <summary>
    /// Uninitializes the device.
    /// </summary>
    public async Task UninitializeAsync()
    {
        using var guard = await LockGuard.LockAsync(_lock);

        // Nothing to release when initialization never succeeded.
        if (!IsInitialized)
            return;

        _initCount--;

        // Other initializers still hold the device, so it keeps running.
        if (_initCount > 0)
            return;

        _log.LogDebug("Uninitializing {Name} (Id: '{DeviceId}', ParentMatchId: '{ParentMatchId}')", Info.Name, Info.Id, Info.ParentMatchId);
        // The meter loop uses its own meter interface and exits at its next token check.
        StopPolling();

        try
        {
            _audioEndpointVolume?.UnregisterControlChangeNotify(this);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to unregister control change notify");
        }

        // From here the getters return their fallbacks and the setters do nothing.
        _audioEndpointVolume = null;

        RaiseStatusChanged(AudioDeviceStatus.Uninitalized);

        _log.LogInformation("Uninitialization of {Name} succeeded", Info.Name);
    }

    private void RaiseStatusChanged(AudioDeviceStatus newStatus)
    {
        // Only real transitions raise StatusChanged.
        if (newStatus == Status)
            return;

        Status = newStatus;
        StatusChanged?.Invoke(this, newStatus);
    }

    private void StartPolling()
    {
        if (_pollingCts is not null)
            return;

        var cts = new CancellationTokenSource();
        _pollingCts = cts;

        // The loop gets its own token rather than reading _pollingCts, so a later
        // StopPolling/StartPolling pair cannot leave an old loop watching the new source.
        _task.Run(() => PollAudioMeterAsync(cts.Token), cts.Token);
    }

    private void StopPolling()
    {
        _pollingCts?.Cancel();
        _pollingCts = null;
    }

    public unsafe void OnNotify(Windows.Win32.Media.Audio.AUDIO_VOLUME_NOTIFICATION_DATA* pNotify)
    {
        if (pNotify == null)
            return;

        // Notifications carrying this instance's context came from its own setters and are
        // dropped; only mute state is forwarded, volume changes raise nothing here.
        if (pNotify->guidEventContext != _contextGuid)
        {
            bool isMuted = pNotify->bMuted;
            // The mute flag is copied before the hand-off, and handlers run on the thread pool
            // rather than on the audio callback thread.
            Task.Run(() => MuteChanged?.Invoke(this, isMuted));
        }
    }

    private async Task PollAudioMeterAsync(CancellationToken cancellationToken)
    {
        _log.LogDebug("Starting polling audio meter values");
        // Limits warnings to one per failure streak; any successful read resets it.
        var hasLoggedFailure = false;

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // A new meter interface is created on each outer pass, so after a failure the
                // meter is reopened.
                var audioMeter = await _audioInterfaceFactory.CreateAudioMeterInformationAsync(Info.Id); // might throw

                float[] peakValues = [];
                while (!cancellationToken.IsCancellationRequested)
                {
                    audioMeter.GetMeteringChannelCount(out var numberOfChannels);

                    // The buffer is reallocated only when the channel count changes, e.g. from 2
                    // to 6.
                    if (peakValues.Length != numberOfChannels)
                        peakValues = new float[numberOfChannels];

                    if (numberOfChannels > 0)
                        audioMeter.GetChannelsPeakValues(numberOfChannels, peakValues);

                    // AudioVolumeData reduces the channels to left/right: mono feeds both sides,
                    // and channels beyond the second are ignored.
                    PublishPeakVolume(new AudioVolumeData(peakValues, numberOfChannels));
                    hasLoggedFailure = false;
                    await _task.DelaySafe(_pollingDelay, cancellationToken);
                }
            }
            catch (Exception ex)
            {
                if (!hasLoggedFailure)
                {
                    _log.LogWarning(ex, "Failed to get audio meter values of {Name}, retrying", Info.Name);
                    hasLoggedFailure = true;
                }

                // Publishes zero levels while the meter is unavailable, then waits 1 s before
                // recreating it.
                PublishPeakVolume(default);
                await _task.DelaySafe(_meterRetryDelay, cancellationToken);
            }
        }

        _log.LogDebug("Stopped polling audio meter values");
    }

    private void PublishPeakVolume(AudioVolumeData peakVolume)
    {
        PeakVolume = peakVolume;
        // Raised from the polling loop, not from the caller of InitializeAsync.
        PeakVolumeChanged?.Invoke(this, EventArgs.Empty);
    }
}
