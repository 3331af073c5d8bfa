/*
 * Bridges an external capture device into a sink input by asking the audio pipeline service to
 * create a pipeline from the hardware device to this model's DeviceId. Each recovery start hands
 * the retry helper a budget of five attempts, two seconds apart. Recovery starts from
 * construction, from the hardware endpoint reappearing, from this model's DeviceState turning
 * active, from reattaching the sink and from post-hibernation recovery. A generation counter
 * guarded by one lock ties these together: each start, disposal, detach or loss of the hardware
 * endpoint bumps it, and every attempt and teardown callback checks it, so stale work does
 * nothing. Detach sets a flag that blocks recovery until AttachSinkEndpoint clears it.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using Windows.Win32.Media.Audio;
using System.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using System.Runtime.CompilerServices;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

using DeviceSettings = Obvoto.WaveLink.AppLogic.Settings.DeviceSettings;

/// <summary>
/// Exposes the backing capture device alongside the input; ContainerId defaults to the DeviceId for
/// implementers that do not override it.
/// </summary>
public interface IHardwareAudioInputModel : IAudioInputModel, IIOAudioDevice {
    public string ContainerId => DeviceId;
    AudioInputId HardwareInputId { get; }
    IInputDevice HardwareDevice { get; }
    bool IsHardwareDevicePresent { get; }
}

sealed internal class ExternalHardwareAudioInputModel : AudioInputModel, IExternalHardwareAudioInputModel
{
    private readonly IAudioPipelines _audioPipelines;
    /// <summary>
    /// One helper serves every recovery start, so a new trigger reuses it. It is disposed on
    /// detach, on disposal and when the hardware endpoint is lost.
    /// </summary>
    private readonly ResumeRetryHelper _resumeRetry;

    public IInputDevice HardwareDevice { get; }
    /// <summary>
    /// The base input id is built from the hardware device id in the constructor, so this returns
    /// that same value.
    /// </summary>
    public AudioInputId HardwareInputId => InputId;
    public bool IsHardwareDevicePresent => HardwareDevice.IsPresent;

    /// <summary>
    /// Only post-hibernation recovery passes this delay; every other trigger gets no late retry.
    /// </summary>
    private static readonly TimeSpan LateRecoveryRetryDelay = TimeSpan.FromSeconds(30);

    private bool _isDisposed;
    /// <summary>
    /// Volatile because OwnsWindowsDeviceName reads it without taking the lock, while all writes
    /// happen under the lock.
    /// </summary>
    private volatile bool _sinkDetached;
    private readonly Lock _pipelineRecoveryLock = new();
    /// <summary>
    /// Attempts and teardowns capture the value current when their recovery starts, and act only
    /// while it is unchanged.
    /// </summary>
    private int _pipelineRecoveryGeneration;

    public ExternalHardwareAudioInputModel(WaveLinkDeviceId sinkInputId,
        DeviceSettings sinkDeviceSettings,
        IInputDevice hardwareDevice,
        IAudioDeviceManager audioDeviceManager,
        IAudioEngine audioEngine,
        IAudioPipelines audioPipelines,
        IWaveDeviceIdDistribution waveDeviceIdDistribution,
        IPresentationMode presentationMode,
        ILogger<ExternalHardwareAudioInputModel> logger)
        : base(AudioInputId.New(hardwareDevice.DeviceId),
            sinkInputId,
            new AudioDeviceTypeDescriptor(AudioDeviceType.HardwareInputDevice),
            sinkDeviceSettings,
            audioDeviceManager,
            audioEngine,
            waveDeviceIdDistribution,
            presentationMode,
            logger)
    {
        _audioPipelines = audioPipelines;
        // Five attempts, two seconds apart, per recovery start; the context names this input by
        // its hardware device id.
        _resumeRetry = new ResumeRetryHelper(maxAttempts: 5, delay: TimeSpan.FromSeconds(2), context: $"external input {hardwareDevice.DeviceId}", logger: logger);
        HardwareDevice = hardwareDevice;

        if (HardwareDevice.AudioDeviceModel != null)
        {
            // Pipeline constructed via StartPipelineRecovery() to reuse retry budget (CoreAudio race)
            StartPipelineRecovery();
        }

        // Dispose(true) removes these subscriptions; DetachSinkEndpoint leaves them in place, so
        // later changes still reach the handlers, which then stop at the _sinkDetached check.
        PropertyChanged += OnPropertyChanged;
        HardwareDevice.PropertyChanged += OnHardwarePropertyChanged;
        _deviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;
    }

    /// <summary>
    /// Called with no arguments, so CallerMemberName records the trigger as ReloadPipeline rather
    /// than the handler that fired.
    /// </summary>
    private void ReloadPipeline() => StartPipelineRecovery();

    /// <summary>
    /// Uses Full teardown and no late retry, and passes the trigger on explicitly so the log names
    /// this overload's caller; from the constructor that is .ctor.
    /// </summary>
    private void StartPipelineRecovery([CallerMemberName] string trigger = "") => StartPipelineRecovery(PipelineTeardown.Full, null, trigger);

    /// <param name="teardownMode">How hard the retry's start failure destroys what the failed attempt left behind — <see cref="PipelineTeardown"/>.</param>
    /// <param name="lateRetryDelay">Fixed delay before the one-shot late retry after exhaustion; null = no late retry for this caller.</param>
    private void StartPipelineRecovery(PipelineTeardown teardownMode, TimeSpan? lateRetryDelay, [CallerMemberName] string? trigger = "")
    {
        // Read before swapping the generation: a still-running retry means this call restarts it.
        var restarting = _resumeRetry.IsInFlight;

        int generation;
        int supersededGeneration;
        // The disposed/detached check and the bump share one scope, so Dispose or
        // DetachSinkEndpoint cannot slip between them; when blocked, the counter is left alone and
        // nothing is logged.
        using (_pipelineRecoveryLock.EnterScope())
        {
            if (_isDisposed || _sinkDetached)
            {
                return;
            }

            // Example: a retry running as generation 3 plus a new trigger gives superseded 3 and
            // generation 4, after which generation 3's remaining attempts return false as
            // superseded.
            supersededGeneration = _pipelineRecoveryGeneration;
            generation = ++_pipelineRecoveryGeneration;
        }

        if (restarting)
        {
            _logger.LogDebug("Pipeline recovery for {DestinationDeviceId} restarted by {Trigger}: generation {SupersededGeneration} superseded by {Generation}.", DeviceId, trigger, supersededGeneration, generation);
        }
        else
        {
            _logger.LogDebug("Pipeline recovery for {DestinationDeviceId} started by {Trigger} (generation {Generation}).", DeviceId, trigger, generation);
        }
        // Each attempt runs under the lock, so Dispose, DetachSinkEndpoint and the hardware-loss
        // handler cannot delete the pipeline while CreatePipeline is building it.
        _resumeRetry.Start(
            attempt: () => {
                var createPipelineSucceeded = false;
                using (_pipelineRecoveryLock.EnterScope())
                {
                    // A blocked attempt reports false to the helper exactly like a failed start,
                    // without calling CreatePipeline.
                    var blockReason = GetPipelineBlockReason(generation);
                    if (blockReason != null)
                    {
                        _logger.LogDebug("Pipeline recovery attempt for {DestinationDeviceId} did not run: {Reason}.", DeviceId, blockReason);
                        return Task.FromResult(false);
                    }

                    createPipelineSucceeded = _audioPipelines.CreatePipeline(HardwareDevice.DeviceId, DeviceId);
                    if (!createPipelineSucceeded)
                    {
                        // Distinguishes a failed pipeline start from the blocked cases logged above.
                        _logger.LogDebug("Pipeline recovery attempt for {DestinationDeviceId} ran CreatePipeline from source {SourceDeviceId} and it returned false; both endpoints looked ready.", DeviceId, HardwareDevice.DeviceId);
                    }
                }

                if (createPipelineSucceeded)
                {
                    // Runs after the scope closes, so listeners are notified without the recovery
                    // lock held.
                    NotifyAudioInputModelUpdated();
                }

                return Task.FromResult(createPipelineSucceeded);
            },
            teardown: () => {
                using (_pipelineRecoveryLock.EnterScope())
                {
                    // Tears down only for the current generation, so a superseded retry leaves a
                    // newer generation's pipeline alone; teardownMode is Full for most triggers
                    // and StaleOnly after hibernation.
                    if (!_isDisposed && !_sinkDetached && generation == _pipelineRecoveryGeneration)
                    {
                        DestroyPipeline(teardownMode);
                    }
                }
            },
            onExhausted: () => {
                // The source's state decides the level: no resolved endpoint is informational, an absent source a warning,
                // and a present source whose pipeline still could not start an error.
                var exhaustedLogLevel = HardwareDevice.AudioDeviceModel == null
                    ? LogLevel.Information
                    : !HardwareDevice.IsPresent
                        ? LogLevel.Warning
                        : LogLevel.Error;
                _logger.Log(exhaustedLogLevel, "Pipeline recovery exhausted its budget; input stays unrouted until an endpoint change re-triggers it. source={SourceDeviceId}, sourceState={SourceState}, sourcePresent={SourcePresent}, destination={DestinationDeviceId}, destinationState={DestinationState}.",
                    HardwareDevice.DeviceId, HardwareDevice.AudioDeviceModel?.DeviceState, HardwareDevice.IsPresent, DeviceId, AudioDeviceModel?.DeviceState);
            },
            lateRetryDelay: lateRetryDelay,
            isExpectedExhaustion: IsHardwareSourceAbsent);
    }

    /// <summary>
    /// The endpoint-convergence witness: the capture source has no resolved endpoint or is not present.
    /// </summary>
    private bool IsHardwareSourceAbsent() => HardwareDevice.AudioDeviceModel == null || !HardwareDevice.IsPresent;

    /// <summary>
    /// Checks run in a fixed order and the first hit wins; for example, an input that is both
    /// disposed and superseded reports disposed. Null means both endpoints are ready: the source is
    /// resolved and present, and the sink is resolved and DEVICE_STATE_ACTIVE. Callers hold the
    /// recovery lock.
    /// </summary>
    private string? GetPipelineBlockReason(int generation)
    {
        if (_isDisposed)
        {
            return "the input was disposed";
        }
        if (_sinkDetached)
        {
            return "the sink endpoint is detached";
        }
        if (generation != _pipelineRecoveryGeneration)
        {
            return $"generation {generation} was superseded by {_pipelineRecoveryGeneration}";
        }
        if (HardwareDevice.AudioDeviceModel == null)
        {
            return $"the capture source {HardwareDevice.DeviceId} has no resolved endpoint";
        }
        if (!HardwareDevice.IsPresent)
        {
            return $"the capture source {HardwareDevice.DeviceId} is not present";
        }
        if (AudioDeviceModel is null || AudioDeviceModel.DeviceState != DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            return $"the sink endpoint is {AudioDeviceModel?.DeviceState.ToString() ?? "unresolved"}, not DEVICE_STATE_ACTIVE";
        }
        return null;
    }

    /// <summary>
    /// The only trigger that uses StaleOnly teardown and the 30-second late retry.
    /// </summary>
    private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e) => StartPipelineRecovery(teardownMode: PipelineTeardown.StaleOnly, lateRetryDelay: LateRecoveryRetryDelay);

    /// <summary>
    /// Idempotent. The flag and the bump happen under the lock, so any pending attempt or teardown
    /// sees a disposed input and does nothing. With disposing true, it also unhooks all three
    /// subscriptions, disposes the retry helper and fully deletes the pipeline, before the base
    /// class disposes outside the lock.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        using (_pipelineRecoveryLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            Interlocked.Increment(ref _pipelineRecoveryGeneration);
            if (disposing)
            {
                _deviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;
                _resumeRetry.Dispose();
                PropertyChanged -= OnPropertyChanged;
                HardwareDevice.PropertyChanged -= OnHardwarePropertyChanged;
                DestroyPipeline();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Permanent detach for the cross-model handover: the sink endpoint migrated to another device identity,
    /// so this input must stop bridging audio onto the swapped-away sink for good.
    /// </summary>
    public void DetachSinkEndpoint()
    {
        using (_pipelineRecoveryLock.EnterScope())
        {
            // The flag, the bump and the helper disposal share one scope, so no attempt already
            // queued can recreate the pipeline after the delete below.
            _sinkDetached = true;
            Interlocked.Increment(ref _pipelineRecoveryGeneration);
            _resumeRetry.Dispose();

            DestroyPipeline();
        }

        // Runs after the lock is released. TryReserveSinkSlot is the path that later promotes the
        // model back through ReattachSinkResources.
        IsEnabled = false;
        DetachSinkResources(preferSlotForReuse: true);
    }

    /// <summary>
    /// While detached, the model gives up the Windows device name; AttachSinkEndpoint applies the
    /// name again through OnDeviceNameChanged.
    /// </summary>
    protected override bool OwnsWindowsDeviceName => !_sinkDetached;

    /// <summary>
    /// True when this model already owns its sink id, or when the distribution still reports that
    /// id as available.
    /// </summary>
    public bool CanReserveSinkSlot => OwnsSinkDeviceId || _waveDeviceIdDistribution.IsWaveLinkDeviceIdAvailable(SinkDeviceInputId);

    /// <summary>
    /// Promote this detached model back into the registry slot its sink identity freed — the symmetric completion for a failed cross-model swap.
    /// One lock scope so the disposal gate and the promotion cannot interleave with teardown.
    /// </summary>
    public bool TryReserveSinkSlot()
    {
        using (_pipelineRecoveryLock.EnterScope())
        {
            // A disposed model never reserves the slot; otherwise the result is whatever
            // ReattachSinkResources returns.
            if (_isDisposed)
            {
                return false;
            }
            return ReattachSinkResources(sinkAlreadyReserved: false);
        }
    }

    public void AttachSinkEndpoint()
    {
        using (_pipelineRecoveryLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            // The flag is cleared first so the StartPipelineRecovery call below is not blocked.
            // That call re-enters the lock on the same thread, which System.Threading.Lock allows.
            _sinkDetached = false;
            IsEnabled = true;
            OnDeviceNameChanged(Name);

            // Recovery starts here only if both endpoints are already resolved; otherwise a later
            // AudioDeviceModel change or the sink turning active starts it.
            if (AudioDeviceModel != null && HardwareDevice.AudioDeviceModel != null)
            {
                StartPipelineRecovery();
            }
        }
    }

    private void OnHardwarePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Events from senders that are not IIOAudioDevice are ignored.
        if (sender is not IIOAudioDevice)
        {
            return;
        }

        if (e.PropertyName == nameof(HardwareDevice.AudioDeviceModel))
        {
            // Losing the hardware endpoint invalidates the running generation, disposes the retry
            // helper and fully deletes the pipeline; a new endpoint starts a fresh recovery
            // instead.
            if (HardwareDevice.AudioDeviceModel == null)
            {
                using (_pipelineRecoveryLock.EnterScope())
                {
                    if (_isDisposed || _sinkDetached)
                    {
                        return;
                    }

                    Interlocked.Increment(ref _pipelineRecoveryGeneration);
                    _resumeRetry.Dispose();
                    DestroyPipeline();
                }
            }
            else
            {
                ReloadPipeline();
            }
        }

        if (e.PropertyName == nameof(HardwareDevice.IsPresent))
        {
            // Forwards the hardware's presence change under this model's IsHardwareDevicePresent
            // name.
            OnPropertyChanged(nameof(IsHardwareDevicePresent));
        }
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The sink turning active is a trigger because GetPipelineBlockReason refuses any sink
        // that is not in DEVICE_STATE_ACTIVE.
        if (e.PropertyName == nameof(DeviceState) && DeviceState == DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            ReloadPipeline();
        }
    }

    private void DestroyPipeline(PipelineTeardown mode = PipelineTeardown.Full)
    {
        // None (no teardown) deliberately leaves the existing pipeline in place.
        if (mode is PipelineTeardown.None)
        {
            return;
        }

        // StaleOnly calls DeleteStalePipeline and Full calls DeletePipeline; both take the
        // hardware id as source and this model's DeviceId as destination.
        var teardownSucceeded = mode is PipelineTeardown.StaleOnly
            ? _audioPipelines.DeleteStalePipeline(HardwareDevice.DeviceId, DeviceId)
            : _audioPipelines.DeletePipeline(HardwareDevice.DeviceId, DeviceId);
        // A failed delete is only logged as an error; the caller carries on either way.
        if (!teardownSucceeded)
        {
            _logger.LogError("Failed to delete pipeline from source device {SourceDeviceId} to destination device {DestinationDeviceId}.", HardwareDevice.DeviceId, DeviceId);
        }
    }

    /// <summary>
    /// Persists the hardware device's identity fields; only the device type comes from this model.
    /// </summary>
    protected override DeviceSettings GetDeviceSettings() => new DeviceSettings
    {
        DeviceId = HardwareDevice.DeviceId,
        DeviceName = HardwareDevice.Name,
        DeviceType = AudioDeviceType,
        DeviceSerialKey = HardwareDevice.DeviceSerialKey,
        ContainerId = HardwareDevice.EndpointContainerId,
        WaveLinkDeviceId = HardwareDevice.WaveLinkDeviceId,
        InstancePath = HardwareDevice.EndpointInstancePath,
        StableId = HardwareDevice.EndpointStableId
    };
}
