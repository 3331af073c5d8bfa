/*
 * Keeps a hardware capture device bridged to its sink endpoint through a native audio pipeline.
 * The pipeline is rebuilt when the capture endpoint resolves, when the sink turns active, on a
 * configuration reload, when the input rejoins a mix, and after hibernation recovery. Every
 * trigger funnels into StartPipelineRecovery, which stamps a new generation and hands the retry
 * helper three callbacks: a dispatcher-queued attempt, an optional teardown and an exhaustion log.
 * The recovery lock and the generation counter are the shared state. Detaching, endpoint loss and
 * disposal bump the generation under the lock, so attempts and teardowns that are already queued
 * find themselves superseded. StartHardwareInput performs the initial creation and hooks the
 * device events; until it runs, no event drives recovery.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

/// <summary>
/// Base class for audio input model wrapping a physical hardware input device (Wave XLR Pro, Obvoto hardware).
/// Handles hardware device lifecycle: pipeline creation/teardown, mix detachment, and blocking I/O routing.
/// </summary>
internal abstract class WaveHardwareInputModelBase : AudioInputModel, IWaveHardwareAudioInputModel
{
    private readonly IAudioPipelines _audioPipelines;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    /// <summary>
    /// Runs recovery attempts. It is disposed each time the generation is fenced: on detach, on
    /// endpoint loss and on disposal.
    /// </summary>
    private readonly ResumeRetryHelper _resumeRetry;
    /// <summary>
    /// When true, no pipeline is created or deleted, because StartPipelineRecovery, ReloadPipeline,
    /// the hibernation handler and DestroyPipelineCore all return early.
    /// </summary>
    private readonly bool _suppressPipelineBridging;
    /// <summary>
    /// Stamp that ties each queued attempt and teardown to the recovery call that scheduled it. For
    /// example, if a recovery took generation 3 and the capture endpoint is then lost (counter
    /// becomes 4), the queued attempt for 3 is reported as superseded and does nothing.
    /// </summary>
    private int _pipelineRecoveryGeneration;
    /// <summary>
    /// Written only under the recovery lock but read without it by IsDetachedFromMix,
    /// OwnsWindowsDeviceName and the level snapshot, hence volatile.
    /// </summary>
    private volatile bool _detachedFromMix;
    /// <summary>
    /// Set once, under the recovery lock, by the first Dispose call. Every recovery path checks it
    /// before touching the pipeline.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Lock guarding every pipeline recovery/lifecycle decision. Recovery scheduling counts as a capture callback for the pipeline
    /// lifecycle fence: the endpoint-loss handshake blocks at EnterScope until any in-flight CreatePipeline/DeletePipeline finishes and
    /// the scheduled attempt re-validates endpoint state through the generation check.
    /// </summary>
    protected readonly Lock _pipelineRecoveryLock = new();

    protected WaveHardwareInputModelBase(
        AudioInputId sourceInputId,
        WaveLinkDeviceId sinkInputId,
        AudioDeviceTypeDescriptor audioDeviceDescriptor,
        DeviceSettings sinkDeviceSettings,
        IInputDevice hardwareDevice,
        string retryContext,
        IAudioDeviceManager audioDeviceManager,
        IAudioEngine audioEngine,
        IAudioPipelines audioPipelines,
        IWaveDeviceIdDistribution waveDeviceIdDistribution,
        IPresentationMode presentationMode,
        IDispatcherQueueWrapper dispatcher,
        ILogger<AudioInputModel> logger,
        bool suppressPipelineBridging = false)
        : base(
            sourceInputId,
            sinkInputId,
            audioDeviceDescriptor,
            sinkDeviceSettings,
            audioDeviceManager,
            audioEngine,
            waveDeviceIdDistribution,
            presentationMode,
            logger)
    {
        this._audioPipelines = audioPipelines;
        this._dispatcherQueue = dispatcher;
        this._suppressPipelineBridging = suppressPipelineBridging;
        // Configured for up to five attempts spaced two seconds apart, labelled with retryContext
        // for logging.
        this._resumeRetry = new ResumeRetryHelper(maxAttempts: 5, delay: TimeSpan.FromSeconds(2), context: retryContext, logger);
        this.HardwareDevice = hardwareDevice;

        // Ignore WDM changes for hardware device and source model since we need to recreate
        this.HardwareDevice.IgnoreWDMChanges = true;
        this.IgnoreWDMChanges = true;
    }

    public abstract DeviceParameterSettings DeviceParameterSettings();

    /// <summary>
    /// Gets a reference to the hardware device.
    /// </summary>
    public IInputDevice HardwareDevice { get; }

    /// <inheritdoc />
    public AudioInputId HardwareInputId => this.InputId;

    /// <inheritdoc />
    public bool IsHardwareDevicePresent => this.HardwareDevice.IsPresent;
    /// <summary>
    /// Lock-free read; the volatile field makes the latest detach or attach visible here.
    /// </summary>
    public bool IsDetachedFromMix => this._detachedFromMix;
    /// <summary>
    /// Defaults to the sink's DeviceId unless a subclass overrides it.
    /// </summary>
    public virtual string ContainerId => this.DeviceId;
    /// <summary>
    /// While detached, the input gives up its Windows device name; AttachMixResources re-announces
    /// the name after clearing the flag.
    /// </summary>
    protected override bool OwnsWindowsDeviceName => !this._detachedFromMix;

    /// <summary>
    /// Performs the initial pipeline creation and is also the only place the three event handlers
    /// are attached, so recovery is event-driven only after this has run. Dispose later unhooks the
    /// same handlers.
    /// </summary>
    protected void StartHardwareInput()
    {
        // If PresentationMode is enabled this will fail because device is either not active or it is assumed to not be "present"
        this.IsEnabled = this.IsHardwareDevicePresent;

        // Hardware models can exist without endpoint state during mock or initial-config enumeration.
        // Creating a pipeline in that state leaves WASAPI with IAudioClientVTable.Zero.
        if (this.HardwareDevice.AudioDeviceModel is not null)
        {
            // Lets a subclass react to the resolved capture endpoint before the first pipeline is
            // requested.
            this.OnHardwareModelResolved();

            // Only schedules work. The CreatePipeline call happens later in a dispatcher callback,
            // so the pipeline may not exist when this returns.
            this.StartPipelineRecovery("initial creation", PipelineTeardown.Full);
        }

        // Handlers are hooked after the initial recovery is scheduled. A capture endpoint that
        // resolves later therefore arrives through OnHardwarePropertyChanged instead of the check
        // above.
        this.PropertyChanged += this.OnOwnPropertyChanged;
        this.HardwareDevice.PropertyChanged += this.OnHardwarePropertyChanged;
        this._deviceManager.PostHibernationRecoveryCompleted += this.OnPostHibernationRecoveryCompleted;

        // Plugin defaults are added even when no capture endpoint has resolved yet.
        this.AddDefaultAudioPluginConfigs();
    }

    /// <summary>
    /// Hook that runs under the recovery lock, after GetPipelineBlockReason has passed and
    /// immediately before each CreatePipeline call.
    /// </summary>
    protected virtual void OnBeforeCreatePipeline() { }

    /// <summary>
    /// Hook that runs at start when an endpoint exists, and under the recovery lock on every later
    /// non-null AudioDeviceModel change of the capture device.
    /// </summary>
    protected virtual void OnHardwareModelResolved() { }

    /// <summary>
    /// Gives the sink id back but keeps it preferred for reuse, so AttachMixResources can reattach the
    /// same sink later.
    /// </summary>
    public void DetachMixResources(Action? resetSinkEndpointName = null)
    {
        // Flag, generation, retry, pipeline and sink slot all change inside one locked section. A
        // queued attempt therefore either completes before this section or sees the detached flag
        // and a newer generation.
        using (this._pipelineRecoveryLock.EnterScope())
        {
            this._detachedFromMix = true;
            // Invalidates every attempt and teardown stamped with an older generation.
            Interlocked.Increment(ref this._pipelineRecoveryGeneration);
            this._resumeRetry.Dispose();

            // Teardown is fenced under the recovery lock, serializing with a concurrent CreatePipeline.
            if (this.SinkDeviceInputId.IsValid)
            {
                this.DestroyPipelineCore(PipelineTeardown.Full);
            }
            // The sink id is released only after the pipeline that targets it has been deleted.
            this.DetachSinkResources(preferSlotForReuse: true);
        }

        // UI-visible state is updated outside the lock to avoid provoking recovery on notification.
        this.IsHiddenFromMixes = true;
        resetSinkEndpointName?.Invoke();
        // Left false while detached; the IsPresent handler skips IsEnabled updates until
        // AttachMixResources clears the flag.
        this.IsEnabled = false;
    }

    /// <summary>
    /// Returns false if the input is disposed or the sink cannot be reattached, leaving the input
    /// detached; otherwise returns true. On an input that is already attached, the call acts as a
    /// configuration reload and sinkAlreadyReserved is ignored.
    /// </summary>
    public bool AttachMixResources(bool sinkAlreadyReserved = false)
    {
        using System.Threading.Lock.Scope _ = this._pipelineRecoveryLock.EnterScope();

        if (this._isDisposed)
        {
            return false;
        }

        if (!this._detachedFromMix)
        {
            this.IsEnabled = this.IsHardwareDevicePresent;

            // Full teardown: the endpoint capability or libwave config may have changed on reload.
            if (this.HardwareDevice.AudioDeviceModel is not null && this.SinkDeviceInputId.IsValid)
            {
                // StartPipelineRecovery enters the recovery lock again on this thread, which
                // System.Threading.Lock permits because it is re-entrant.
                this.StartPipelineRecovery("configuration reload", PipelineTeardown.Full);
            }
            return true;
        }

        // Returning before the flag is cleared keeps the input hidden, disabled and unrouted when
        // the sink slot cannot be reclaimed.
        if (!this.ReattachSinkResources(sinkAlreadyReserved))
        {
            return false;
        }

        this._detachedFromMix = false;
        this.IsHiddenFromMixes = false;
        this.IsEnabled = this.IsHardwareDevicePresent;
        // Re-raises the name now that OwnsWindowsDeviceName is true again.
        this.OnDeviceNameChanged(this.Name);

        if (this.HardwareDevice.AudioDeviceModel is not null && this.SinkDeviceInputId.IsValid)
        {
            this.StartPipelineRecovery("mix reattach", PipelineTeardown.Full);
        }

        return true;
    }

    /// <summary>
    /// Shared by two triggers: the sink becoming ACTIVE and the capture endpoint resolving. A full
    /// recovery is scheduled only when the sink model is resolved and the capture device is
    /// present.
    /// </summary>
    private void ReloadPipeline()
    {
        if (this._detachedFromMix || this._suppressPipelineBridging)
        {
            return;
        }

        if (this.AudioDeviceModel is not null &&
            this.HardwareDevice.IsPresent)
        {
            this.StartPipelineRecovery("device reconnect", PipelineTeardown.Full);
        }
    }

    /// <summary>
    /// The only trigger that uses StaleOnly teardown and the 30-second late retry delay; every
    /// other trigger uses Full teardown with no late delay.
    /// </summary>
    private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
    {
        if (this._detachedFromMix || this._suppressPipelineBridging)
        {
            return;
        }

        this.StartPipelineRecovery("post-hibernation recovery", PipelineTeardown.StaleOnly, LateRecoveryRetryDelay);
    }

    /// <summary>
    /// Under the lock, refuses to schedule when disposed, detached or bridging is suppressed, then
    /// takes the next generation and starts the retry helper. The callbacks run after this lock is
    /// released, so the attempt and the teardown each take the lock again and re-validate the
    /// generation themselves.
    /// </summary>
    private void StartPipelineRecovery(string reason, PipelineTeardown teardownMode, TimeSpan? lateRetryDelay = null)
    {
        using System.Threading.Lock.Scope recoveryScope = this._pipelineRecoveryLock.EnterScope();

        if (this._isDisposed || this._detachedFromMix || this._suppressPipelineBridging)
        {
            this._logger.LogDebug("Skipped pipeline recovery after {Reason} because the input is unavailable.", reason);
            return;
        }

        // Pre-increment under the lock gives each call a unique stamp. If the counter was 4, this
        // recovery becomes generation 5, and anything still holding 4 is now stale.
        var generation = ++this._pipelineRecoveryGeneration;
        this._logger.LogInformation(
            "Starting pipeline recovery after {Reason}: source={SourceDeviceId}, sourceState={SourceState}, sourceMute={SourceMute}, sourceVolume={SourceVolume}, destination={DestinationDeviceId}, destinationState={DestinationState}, destinationMute={DestinationMute}, destinationVolume={DestinationVolume}.",
            reason,
            this.HardwareDevice.DeviceId,
            this.HardwareDevice.AudioDeviceModel?.DeviceState,
            this.HardwareDevice.AudioDeviceModel?.Mute,
            this.HardwareDevice.AudioDeviceModel?.MasterVolume,
            this.DeviceId,
            this.AudioDeviceModel?.DeviceState,
            this.AudioDeviceModel?.Mute,
            this.AudioDeviceModel?.MasterVolume);

        // The attempt's result is the bool from the dispatcher-queued callback; a false result is
        // what the retry helper sees as a failed attempt.
        this._resumeRetry.Start(() => this._dispatcherQueue.EnqueueAsync(() =>
        {
            var reloadSuccess = false;

            // CreatePipeline and its pre-creation MasterVolume/mute push are atomic with respect to the endpoint-loss handshake.
            using (var _ = this._pipelineRecoveryLock.EnterScope())
            {
                // Everything is checked again because state can change between scheduling and this
                // dispatcher callback; the first failing condition is logged and ends the attempt.
                var blockReason = this.GetPipelineBlockReason(generation);
                if (blockReason is not null)
                {
                    this._logger.LogDebug("Pipeline recovery attempt for {DestinationDeviceId} did not run: {Reason}.", this.DeviceId, blockReason);
                    return false;
                }

                this.OnBeforeCreatePipeline();
                // Builds the route from the capture device to this input's sink device.
                reloadSuccess = this._audioPipelines.CreatePipeline(this.HardwareDevice.DeviceId, this.DeviceId);
                if (!reloadSuccess)
                {
                    this._logger.LogDebug(
                        "Pipeline recovery attempt for {DestinationDeviceId} ran CreatePipeline from source {SourceDeviceId} and it returned false; both endpoints looked ready.",
                        this.DeviceId, this.HardwareDevice.DeviceId);
                }
            }

            // Notification and the level snapshot start after the lock is released, so listeners
            // do not run while it is held.
            if (reloadSuccess)
            {
                this.NotifyAudioInputModelUpdated();
                // Fire-and-forget; the method catches its own exceptions, so the discarded task
                // does not fault.
                _ = this.LogPipelineLevelsAfterStartAsync(generation);
            }

            return reloadSuccess;
        }, DispatcherQueuePriority.Normal), teardownMode == PipelineTeardown.None ? null : () =>
        {
            // The teardown is passed as null for PipelineTeardown.None. Otherwise it deletes the
            // pipeline only while this generation is still current, so a stale teardown cannot
            // remove a pipeline built by a newer recovery.
            using (this._pipelineRecoveryLock.EnterScope())
            {
                if (!this._isDisposed && !this._detachedFromMix && generation == this._pipelineRecoveryGeneration)
                {
                    this.DestroyPipelineCore(teardownMode);
                }
            }
        }, () =>
            this._logger.LogError(
                "Pipeline recovery after {Reason} exhausted its budget; input stays unrouted until an endpoint change re-triggers it. source={SourceDeviceId}, sourceState={SourceState}, sourcePresent={SourcePresent}, destination={DestinationDeviceId}, destinationState={DestinationState}.",
                reason, 
                this.HardwareDevice.DeviceId, 
                this.HardwareDevice.AudioDeviceModel?.DeviceState, 
                this.HardwareDevice.IsPresent, 
                this.DeviceId, 
                this.AudioDeviceModel?.DeviceState), 
            lateRetryDelay: lateRetryDelay);
    }

    /// <summary>
    /// Called under the recovery lock. Returns null when an attempt may proceed; otherwise returns
    /// the first failure in this order: disposed, detached, superseded generation, unresolved
    /// capture endpoint, absent capture device, sink not ACTIVE.
    /// </summary>
    private string? GetPipelineBlockReason(int generation)
    {
        if (this._isDisposed)
        {
            return "the input is disposed";
        }

        if (this._detachedFromMix)
        {
            return "the input is detached from its mix";
        }

        if (generation != this._pipelineRecoveryGeneration)
        {
            return $"generation {generation} was superseded by {this._pipelineRecoveryGeneration}";
        }

        if (this.HardwareDevice.AudioDeviceModel is null)
        {
            return $"the capture source {this.HardwareDevice.DeviceId} has no resolved endpoint";
        }

        if (!this.HardwareDevice.IsPresent)
        {
            return $"the capture source {this.HardwareDevice.DeviceId} is not present";
        }

        // Audiohost adoption destroys a pipeline whose device lost its active state; the sink replay cannot recover until it is active again.
        if (this.AudioDeviceModel?.DeviceState != Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            // A null sink model is reported as "unresolved" through the null-conditional call and
            // the ?? fallback.
            return $"the sink endpoint is {this.AudioDeviceModel?.DeviceState.ToString() ?? "unresolved"}, not DEVICE_STATE_ACTIVE";
        }

        return null;
    }

    /// <summary>
    /// One second after a successful creation, logs the peak levels and states of both ends, unless
    /// the input was disposed or detached or the generation moved on in the meantime.
    /// </summary>
    private async Task LogPipelineLevelsAfterStartAsync(int generation)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(1));

            if (this._isDisposed || this._detachedFromMix || generation != this._pipelineRecoveryGeneration)
            {
                return;
            }

            var sourceModel = this.HardwareDevice.AudioDeviceModel;
            var destinationModel = this.AudioDeviceModel;
            var sourcePeakValues = sourceModel?.PeakValues;
            var destinationPeakValues = destinationModel?.PeakValues;

            this._logger.LogInformation(
                "Pipeline level snapshot: source={SourceDeviceId}, sourceState={SourceState}, sourceMute={SourceMute}, sourcePeakLeft={SourcePeakLeft}, sourcePeakRight={SourcePeakRight}, destination={DestinationDeviceId}, destinationState={DestinationState}, destinationMute={DestinationMute}, destinationPeakLeft={DestinationPeakLeft}, destinationPeakRight={DestinationPeakRight}.",
                this.HardwareDevice.DeviceId,
                sourceModel?.DeviceState,
                sourceModel?.Mute,
                sourcePeakValues?.Left,
                sourcePeakValues?.Right,
                this.DeviceId,
                destinationModel?.DeviceState,
                destinationModel?.Mute,
                destinationPeakValues?.Left,
                destinationPeakValues?.Right);
        }
        catch (Exception ex)
        {
            this._logger.LogWarning(
                ex,
                "Failed to capture pipeline level snapshot for source {SourceDeviceId} and destination {DestinationDeviceId}.",
                this.HardwareDevice.DeviceId,
                this.DeviceId);
        }
    }

    /// <summary>
    /// Ignores senders that are not IIOAudioDevice. An AudioDeviceModel change rebuilds or tears
    /// down the pipeline; an IsPresent change is re-raised as this model's presence and drives
    /// IsEnabled.
    /// </summary>
    private void OnHardwarePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (this._isDisposed ||
            sender is not IIOAudioDevice)
        {
            return;
        }

        if (e.PropertyName == nameof(IIOAudioDevice.AudioDeviceModel))
        {
            // Serialized against the endpoint-loss handshake so the capture source cannot vanish mid-CreatePipeline.
            using (this._pipelineRecoveryLock.EnterScope())
            {
                // Checked again under the lock, because disposal or a detach may have completed
                // between the outer check and acquiring the lock.
                if (this._isDisposed || this._detachedFromMix)
                {
                    return;
                }

                if (this.HardwareDevice.AudioDeviceModel is null)
                {
                    // Endpoint-loss handshake: fence the generation, drop the retry, then ordered strictly before SourceModel=null,
                    // terminate the capture and stale-destroy the native engine under the lock.
                    Interlocked.Increment(ref this._pipelineRecoveryGeneration);
                    this._resumeRetry.Dispose();
                    this.DestroyPipelineCore(PipelineTeardown.Full);
                }
                else
                {
                    // ReloadPipeline still needs a resolved sink model and a present capture
                    // device, so a newly resolved endpoint alone may schedule nothing.
                    this.OnHardwareModelResolved();
                    this.ReloadPipeline();
                }
            }
        }

        if (e.PropertyName == nameof(IIOAudioDevice.IsPresent))
        {
            // Re-raises both presence properties so bindings on this model refresh along with the
            // hardware device.
            this.OnPropertyChanged(nameof(AudioInputModel.IsPresent));
            this.OnPropertyChanged(nameof(this.IsHardwareDevicePresent));

            // While detached, IsEnabled stays false as DetachMixResources left it.
            if (!this._detachedFromMix)
            {
                this.IsEnabled = this.IsHardwareDevicePresent;
            }
        }
    }

    /// <summary>
    /// A sink becoming ACTIVE satisfies the last condition GetPipelineBlockReason checks, so it
    /// retriggers recovery; all other state changes are ignored.
    /// </summary>
    private void OnOwnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioInputModel.DeviceState) &&
            this.DeviceState == Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            this.ReloadPipeline();
        }
    }

    /// <summary>
    /// Every caller holds the recovery lock. StaleOnly maps to DeleteStalePipeline, while Full and
    /// None both map to DeletePipeline. A failed delete is only logged and callers carry on.
    /// </summary>
    private void DestroyPipelineCore(PipelineTeardown mode = PipelineTeardown.Full)
    {
        if (this._suppressPipelineBridging)
        {
            return;
        }

        var deleted = mode == PipelineTeardown.StaleOnly
            ? this._audioPipelines.DeleteStalePipeline(this.HardwareDevice.DeviceId, this.DeviceId)
            : this._audioPipelines.DeletePipeline(this.HardwareDevice.DeviceId, this.DeviceId);

        if (!deleted)
        {
            this._logger.LogError(
                "Failed to delete pipeline from source device {SourceDeviceId} to destination device {DestinationDeviceId}.",
                this.HardwareDevice.DeviceId,
                this.DeviceId);
        }
    }

    /// <summary>
    /// Idempotent under the lock. The first call sets the flag and fences the generation; when
    /// disposing, it also unhooks the handlers, stops retries and deletes the pipeline if the sink
    /// id is valid.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        using (this._pipelineRecoveryLock.EnterScope())
        {
            if (this._isDisposed)
            {
                return;
            }

            this._isDisposed = true;
            // Supersedes queued attempts and teardowns even when disposing is false.
            Interlocked.Increment(ref this._pipelineRecoveryGeneration);

            if (disposing)
            {
                this.PropertyChanged -= this.OnOwnPropertyChanged;
                this.HardwareDevice.PropertyChanged -= this.OnHardwarePropertyChanged;
                this._deviceManager.PostHibernationRecoveryCompleted -= this.OnPostHibernationRecoveryCompleted;
                this._resumeRetry.Dispose();

                // Teardown is fenced under the recovery lock, serializing with a concurrent CreatePipeline.
                if (this.SinkDeviceInputId.IsValid)
                {
                    this.DestroyPipelineCore(PipelineTeardown.Full);
                }
            }
        }

        // Runs outside the lock, and only on the first call, because later calls return early
        // above.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Delay of the single late recovery attempt after hibernation.
    /// </summary>
    protected static readonly TimeSpan LateRecoveryRetryDelay = TimeSpan.FromSeconds(30);
}
