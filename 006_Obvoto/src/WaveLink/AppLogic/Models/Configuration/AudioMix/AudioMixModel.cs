/*
 * Keeps one audio mix: a virtual output device whose sound is fed to a list of output devices.
 * Ordinary outputs each get a pipeline through IAudioPipelines, while XLR Pro hardware outputs are
 * routed by writing engine keys instead. Engine level-meter ticks, property changes on the outputs
 * and on the mix's own device, and the end of post-hibernation recovery all lead back into
 * loading, unloading or retried rebuilding of those pipelines. The _outputDevices collection is
 * the shared state, and its CollectionChanged handler keeps the PropertyChanged subscriptions in
 * step with its membership. Dispose detaches every handler and then deletes a pipeline for each
 * listed output.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

/// <summary>
/// Engine writes for volume, mute, maximizer and routing only happen for an XLR Pro mix or an XLR
/// Pro hardware output, and each such write is followed by ScheduleXLRProStandaloneSync.
/// </summary>
internal class AudioMixModel : IAudioMixModel, IDisposable, INotifyUpdated
{
    /// <summary>
    /// Retry delay for the late recovery pass that follows a completed post-hibernation recovery.
    /// </summary>
    private static readonly TimeSpan LateRecoveryRetryDelay = TimeSpan.FromSeconds(30);

    private readonly IAudioEngine _audioEngine;
    private readonly IAudioPipelines _audioPipelines;
    private readonly IIODeviceManager _ioDeviceManager;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<AudioMixModel> _logger;
    private readonly IPresentationMode _presentationMode;
    /// <summary>
    /// Drives the retried rebuilding of output pipelines. While IsInFlight is set,
    /// OnIODevicePropertyChanged ignores device changes so that recovery alone decides what happens
    /// to them.
    /// </summary>
    private readonly ResumeRetryHelper _resumeRetry;

    private string _name;

    /// <summary>
    /// The only store of this mix's outputs. Callers see it read-only through OutputDevicesSink and
    /// change it only through AddOutputDevice and RemoveOutputDevice.
    /// </summary>
    private readonly ObservableCollection<IOutputDevice> _outputDevices = new();

    /// <summary>
    /// These engine keys are built once in the constructor because the level and attenuation keys
    /// are read again on every level-meter tick.
    /// </summary>
    private readonly string _audioLevelEngineCommandLeft;
    private readonly string _audioLevelEngineCommandRight;
    private readonly string _maximizerBypassedCommand;
    private readonly string _maximizerAmountCommand;
    private readonly string _maximizerAttenuationCommand;

    public AudioMixModel(string id,
                         string name,
                         IOutputDevice virtualOutputDevice,
                         IAudioEngine audioEngine,
                         IAudioPipelines audioPipelines,
                         IIODeviceManager ioDeviceManager,
                         IDeviceSupportService deviceSupportService,
                         IAudioDeviceManager audioDeviceManager,
                         ILogger<AudioMixModel> logger,
                         IPresentationMode fakeLevelMeter,
                         IDispatcherQueueWrapper dispatcherQueue)
    {
        _audioEngine = audioEngine;
        _deviceSupportService = deviceSupportService;
        _audioEngine.AudioMixerLevelMeterUpdate += OnAudioLevelUpdated;
        _deviceSupportService.ReloadInputDevicesRequested += OnReloadInputDevicesRequested;
        _audioDeviceManager = audioDeviceManager;
        _dispatcherQueue = dispatcherQueue;
        _presentationMode = fakeLevelMeter;
        _presentationMode.SimulatesLevelMetersChanged += OnSimulatesLevelMetersChanged;
        _resumeRetry = new ResumeRetryHelper(
            maxAttempts: 5,
            delay: TimeSpan.FromSeconds(2),
            context: $"output devices mix {id}",
            logger: logger);
        _outputDevices.CollectionChanged += OnOutputDevicesCollectionChanged;
        // The collection is still empty here, so this call subscribes nothing. Later members get
        // their subscriptions through OnOutputDevicesCollectionChanged.
        SubscribeToIOAudioDeviceEvents(_outputDevices);
        _audioPipelines = audioPipelines;
        _ioDeviceManager = ioDeviceManager;
        _logger = logger;

        Device = virtualOutputDevice;
        AudioMixId = AudioMixId.New(id);
        Id = id;
        // The field is set directly first so that a blank name still gets stored. SetName ignores
        // blank values.
        _name = name;
        // This must run after Device is assigned, because it pushes the name into the device
        // model's description.
        SetName(name);
        OutputDevicesSink = new ReadOnlyObservableCollection<IOutputDevice>(_outputDevices);
        // Built once with the name at construction time. Nothing in this class rebuilds it when
        // Name changes later, and it is the key passed to every pipeline create and delete.
        AudioDeviceInfo = new AudioDeviceInfo(Device.DeviceId, Name, AudioDeviceType.WaveSoftwareOutputDevice, WaveDeviceType.NoWaveDevice);
        _audioLevelEngineCommandLeft = AudioEngineCall.GetLevelMeter(AudioMixId, AudioMixUtility.Channel.Left);
        _audioLevelEngineCommandRight = AudioEngineCall.GetLevelMeter(AudioMixId, AudioMixUtility.Channel.Right);
        _maximizerBypassedCommand = AudioEngineCall.GetOrSetMaximizerBypassed(AudioMixId);
        _maximizerAmountCommand = AudioEngineCall.GetOrSetMaximizerAmount(AudioMixId);
        _maximizerAttenuationCommand = AudioEngineCall.GetMaximizerAttenuation(AudioMixId);

        _audioDeviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;

        if (Device is INotifyPropertyChanged deviceNotifyPropertyChanged)
        {
            deviceNotifyPropertyChanged.PropertyChanged += OnVirtualDevicePropertyChanged;
        }

        // For an XLR Pro mix, volume and mute reach the engine through SetVolume and SetMuted. The
        // device is flagged to skip its own outgoing WDM volume and mute changes.
        if (AudioMixId.IsXlrProMix)
        {
            if (Device is IOAudioDevice device)
            {
                device.SkipOutgoingWDMVolumeChanges = true;
                device.SkipOutgoingWDMMuteChanges = true;
            }
        }
    }

    public AudioMixId AudioMixId { get; }
    public string Id { get; }
    public IOutputDevice Device { get; }

    public string Name
    {
        get => _name;
        set => SetName(value);
    }

    public IAudioDeviceInfo AudioDeviceInfo { get; private set; }

    public ReadOnlyObservableCollection<IOutputDevice> OutputDevicesSink { get; private set; }

    public AudioLevel AudioLevel { get; private set; }

    /// <summary>
    /// The most recent maximizer attenuation reading, normalized from [0, 60] dB to [0, 1]. Updated only for
    /// XLR Pro mix instances on the level-meter tick; other mixes keep the default of zero.
    /// </summary>
    public float MaximizerAttenuationNormalized { get; private set; }

    public event EventHandler<AudioLevel>? LevelMeterUpdated;

    public event EventHandler<EventArgs>? Updated;

    private bool _hasWaveCastOutput;

    /// <summary>
    /// Stored in the field so that SetHasWaveCastOutput can compare against it and raise events
    /// only when the value actually changes.
    /// </summary>
    public bool HasWaveCastOutput => _hasWaveCastOutput;

    public event EventHandler? WaveCastOutputChanged;

    /// <summary>
    /// Does nothing when the value is unchanged. Clearing the flag while a destination is set
    /// raises Updated twice: first inside SetWaveCastDestination(null), then again after
    /// WaveCastOutputChanged.
    /// </summary>
    public void SetHasWaveCastOutput(bool value)
    {
        if (_hasWaveCastOutput == value)
        {
            return;
        }

        _hasWaveCastOutput = value;

        // Clearing the flag also drops the destination.
        if (!value)
        {
            SetWaveCastDestination(null);
        }

        WaveCastOutputChanged?.Invoke(this, EventArgs.Empty);
        Updated?.Invoke(this, EventArgs.Empty);
    }

    public WaveCastDestination? WaveCastDestination { get; private set; }

    /// <summary>
    /// The == comparison means an equal destination changes nothing and raises no event.
    /// </summary>
    public void SetWaveCastDestination(WaveCastDestination? destination)
    {
        if (WaveCastDestination == destination)
        {
            return;
        }

        WaveCastDestination = destination;
        Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Runs on each engine level-meter tick. The level and, for an XLR Pro mix, the attenuation are
    /// stored before LevelMeterUpdated fires, so handlers read fresh values from both properties.
    /// </summary>
    private void OnAudioLevelUpdated(object? sender, EventArgs e)
    {
        AudioLevel = GetAudioLevel();

        if (AudioMixId.IsXlrProMix)
        {
            MaximizerAttenuationNormalized = ReadMaximizerAttenuationNormalized();
        }

        LevelMeterUpdated?.Invoke(this, AudioLevel);
    }

    /// <summary>
    /// When simulation is turned on or off, the meters are reset to zero right away. Without this
    /// they would keep showing the last value from the other source until the next tick.
    /// </summary>
    private void OnSimulatesLevelMetersChanged(object? sender, EventArgs e)
    {
        AudioLevel = AudioLevel.Zero;
        LevelMeterUpdated?.Invoke(this, AudioLevel);
    }

    /// <summary>
    /// In presentation mode the simulated level is returned and the engine is never queried.
    /// </summary>
    private AudioLevel GetAudioLevel()
    {
        if (_presentationMode.SimulatesLevelMeters)
        {
            return _presentationMode.GetAudioLevel(AudioMixId);
        }

        try
        {
            var leftLevel = _audioEngine.GetSoftwareMixerFloatValueForKey(_audioLevelEngineCommandLeft);
            var rightLevel = _audioEngine.GetSoftwareMixerFloatValueForKey(_audioLevelEngineCommandRight);

            // Both raw engine values go through MapFromMixerRange before they are packed into the
            // AudioLevel. The right value simply reuses its own variable for this.
            var leftLevelPercent = AudioMixUtility.MapFromMixerRange(leftLevel);
            rightLevel = AudioMixUtility.MapFromMixerRange(rightLevel);

            return new AudioLevel(leftLevelPercent, rightLevel);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to get audio level for mix {MixId}.", AudioMixId);
            return AudioLevel.Zero;
        }
    }

    /// <summary>
    /// The recovery handler is removed and the retry helper disposed first, so no new recovery pass
    /// can start while the rest is torn down.
    /// </summary>
    public void Dispose()
    {
        _audioDeviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;

        _resumeRetry.Dispose();

        if (Device is INotifyPropertyChanged deviceNotifyPropertyChanged)
        {
            deviceNotifyPropertyChanged.PropertyChanged -= OnVirtualDevicePropertyChanged;
        }

        UnsubscribeFromIOAudioDeviceEvents(_outputDevices);
        _audioEngine.AudioMixerLevelMeterUpdate -= OnAudioLevelUpdated;
        _presentationMode.SimulatesLevelMetersChanged -= OnSimulatesLevelMetersChanged;
        _deviceSupportService.ReloadInputDevicesRequested -= OnReloadInputDevicesRequested;
        // The collection is left as it is. Only the handler is detached before the loop below
        // walks it.
        _outputDevices.CollectionChanged -= OnOutputDevicesCollectionChanged;

        foreach (var outputDevice in _outputDevices)
        {
            // Deletes by DeviceId for every listed output, XLR Pro hardware outputs included. A
            // failure is logged and the loop moves on to the next device.
            if (!_audioPipelines.DeletePipeline(AudioDeviceInfo, outputDevice.DeviceId))
            {
                _logger.LogWarning("Failed to delete pipeline for output device {DeviceId} while disposing mix {MixId}.",
                                   outputDevice.DeviceId,
                                   AudioMixId);
            }
        }
    }

    /// <summary>
    /// Keeps OnIODevicePropertyChanged attached to exactly the current members. Move changes no
    /// membership and so falls through the switch untouched.
    /// </summary>
    private void OnOutputDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (sender is not ObservableCollection<IOutputDevice> || e == null)
        {
            return;
        }

        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Replace:
                UnsubscribeFromIOAudioDeviceEvents(e.OldItems);
                SubscribeToIOAudioDeviceEvents(e.NewItems);
                break;
            case NotifyCollectionChangedAction.Add:
                SubscribeToIOAudioDeviceEvents(e.NewItems);
                break;
            case NotifyCollectionChangedAction.Remove:
            case NotifyCollectionChangedAction.Reset:
                UnsubscribeFromIOAudioDeviceEvents(e.OldItems);
                break;
        }
    }

    private void UnsubscribeFromIOAudioDeviceEvents(IList? oldItems)
    {
        // Only IOAudioDevice members carry the handler. A null list becomes an empty array, so the
        // loop just does nothing.
        foreach (var device in oldItems?.OfType<IOAudioDevice>() ?? Array.Empty<IOAudioDevice>())
        {
            device.PropertyChanged -= OnIODevicePropertyChanged;
        }
    }

    private void SubscribeToIOAudioDeviceEvents(IList? newItems)
    {
        foreach (var device in newItems?.OfType<IOAudioDevice>() ?? Array.Empty<IOAudioDevice>())
        {
            device.PropertyChanged += OnIODevicePropertyChanged;
        }
    }

    private void OnIODevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not IOutputDevice reloadedDevice)
        {
            return;
        }

        // Only a change of endpoint model or device state can make a pipeline stale. Any other
        // property change is ignored here.
        if (e.PropertyName != nameof(IOutputDevice.AudioDeviceModel) &&
            e.PropertyName != nameof(IOAudioDevice.DeviceState))
        {
            return;
        }

        // After a hibernate resume the list already reports "not present"; acting on that disconnect would drop
        // the pipeline for good, so resume recovery owns this device until its retried re-creation succeeds.
        if (_resumeRetry.IsInFlight)
        {
            return;
        }

        // A model that has gone null is passed on to UnloadOutputDevice. With a null argument that
        // method only logs an information entry.
        if (reloadedDevice.AudioDeviceModel == null)
        {
            UnloadOutputDevice(reloadedDevice.AudioDeviceModel);
            return;
        }

        ReloadOutputDevice(reloadedDevice);
    }

    /// <summary>
    /// Resume recovery deletes only stale pipelines before rebuilding. It passes a 30-second late
    /// retry for one extra pass after the normal attempts.
    /// </summary>
    private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
    {
        StartOutputPipelineRecovery(PipelineTeardown.StaleOnly, LateRecoveryRetryDelay);
    }

    /// <summary>
    /// Turns the teardown choice into an action for the retry helper. None gives no action,
    /// StaleOnly calls DeleteStalePipeline for each output, and any other value calls
    /// DeletePipeline for each output's endpoint.
    /// </summary>
    private void StartOutputPipelineRecovery(PipelineTeardown teardown, TimeSpan? lateRetryDelay = null)
    {
        Action? teardownAction = teardown switch
        {
            PipelineTeardown.None => null,
            PipelineTeardown.StaleOnly => () =>
            {
                foreach (var outputDevice in _outputDevices)
                {
                    UnloadStaleOutputDevice(outputDevice.AudioDeviceModel);
                }
            },
            _ => () =>
            {
                foreach (var outputDevice in _outputDevices)
                {
                    UnloadOutputDevice(outputDevice.AudioDeviceModel);
                }
            }
        };

        // Each attempt runs on the dispatcher queue and goes through all outputs again. An attempt
        // counts as a success only when every output either is an XLR Pro hardware output or has
        // its pipeline created. For example, with three outputs where one has a null model, the
        // attempt returns false and is retried even if the other two succeeded.
        _resumeRetry.Start(
            () => _dispatcherQueue.EnqueueAsync(() =>
            {
                // Pipelines are only created once the mix's source endpoint is active; until then the attempt
                // counts as failed and is retried.
                if (!IsMixSourceEndpointActive)
                {
                    _logger.LogDebug("Mix {MixId} endpoint is not active yet; retrying its output pipelines.", AudioMixId);
                    return false;
                }

                // This does not stop at the first failure. Every output still gets its create call
                // in the same attempt.
                var allCreated = true;
                foreach (var outputDevice in _outputDevices)
                {
                    if (outputDevice.AudioDeviceModel == null)
                    {
                        allCreated = false;
                        continue;
                    }

                    // An XLR Pro hardware output is routed rather than piped, as in RemoveOutputDevice.
                    if (IsXlrProHardwareOutput(outputDevice))
                    {
                        continue;
                    }

                    if (!_audioPipelines.CreatePipeline(AudioDeviceInfo, outputDevice.AudioDeviceModel.EndpointId))
                    {
                        _logger.LogWarning("Pipeline creation failed for output device {DeviceId} in mix {MixId}.",
                                           outputDevice.DeviceId,
                                           AudioMixId);
                        allCreated = false;
                    }
                }
                return allCreated;
            }, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal),
            teardownAction,
            onExhausted: () => _logger.LogWarning(
                "Mix {MixId} could not build all of its output pipelines; those outputs stay silent until a device change re-triggers recovery.",
                AudioMixId),
            isExpectedExhaustion: null,
            lateRetryDelay: lateRetryDelay);
    }

    public void ReloadOutputDevice(IOutputDevice outputDevice)
    {
        // Outputs that are not IOAudioDevice carry no pipeline this method can rebuild, so they
        // are ignored.
        if (outputDevice is not IOAudioDevice reloadableDevice)
        {
            return;
        }

        // An XLR Pro hardware output is routed rather than piped, as in RemoveOutputDevice; its
        // routing does not follow the endpoint, so nothing is rebuilt here.
        if (IsXlrProHardwareOutput(outputDevice))
        {
            return;
        }

        // Delete before create so a replaced endpoint does not keep a pipeline next to the new
        // one. The delete goes by DeviceId, which still names the endpoint the old pipeline was
        // built on while the model change is raised; if the model is now null, the create only
        // logs and returns.
        if (!_audioPipelines.DeletePipeline(AudioDeviceInfo, reloadableDevice.DeviceId))
        {
            _logger.LogWarning("Failed to delete pipeline on reload for output device {DeviceId} in mix {MixId}.",
                               reloadableDevice.DeviceId,
                               AudioMixId);
        }
        // This recreates the pipeline through LoadOutputDevice, which checks for a missing model
        // and an inactive mix endpoint before it creates anything.
        LoadOutputDevice(reloadableDevice.AudioDeviceModel);
    }

    /// <summary>
    /// Creates one pipeline from the mix to the given endpoint. A missing model or an inactive mix
    /// endpoint only logs, so callers such as AddOutputDevice carry on either way.
    /// </summary>
    private void LoadOutputDevice(IMMAudioDeviceModel? audioDeviceModel)
    {
        if (audioDeviceModel == null)
        {
            _logger.LogInformation("An output device of mix {MixId} has no resolved endpoint; skipping its pipeline creation.", AudioMixId);
            return;
        }

        // The mix endpoint is checked after the model, so a missing model is logged even when the
        // mix endpoint is also inactive.
        if (!IsMixSourceEndpointActive)
        {
            // The mix's source endpoint is not active yet; the pipeline is created by a later recovery pass.
            _logger.LogDebug(
                "Mix {MixId} endpoint is not active yet; deferring the pipeline for output device {DeviceId}.",
                AudioMixId, audioDeviceModel.EndpointId);
            return;
        }

        if (!_audioPipelines.CreatePipeline(AudioDeviceInfo, audioDeviceModel.EndpointId))
        {
            _logger.LogWarning("Failed to create pipeline on reload for output device {DeviceId} in mix {MixId}.",
                               audioDeviceModel.EndpointId,
                               AudioMixId);
        }
    }

    /// <summary>
    /// Whether the mix's own (virtual) device currently reports the active device state.
    /// </summary>
    private bool IsMixSourceEndpointActive =>
        Device.AudioDeviceModel?.DeviceState == DEVICE_STATE.DEVICE_STATE_ACTIVE;

    /// <summary>
    /// Deletes by the model's EndpointId. ReloadOutputDevice and RemoveOutputDevice delete by the
    /// device's DeviceId instead.
    /// </summary>
    private void UnloadOutputDevice(IMMAudioDeviceModel? audioDeviceModel)
    {
        if (audioDeviceModel == null)
        {
            _logger.LogInformation("An output device of mix {MixId} has no resolved endpoint; nothing to delete.", AudioMixId);
            return;
        }

        if (!_audioPipelines.DeletePipeline(AudioDeviceInfo, audioDeviceModel.EndpointId))
        {
            _logger.LogWarning("Failed to delete pipeline on reload for output device {DeviceId} in mix {MixId}.",
                               audioDeviceModel.EndpointId,
                               AudioMixId);
        }
    }

    /// <summary>
    /// Used only by the StaleOnly teardown, and it calls DeleteStalePipeline rather than
    /// DeletePipeline.
    /// </summary>
    private void UnloadStaleOutputDevice(IMMAudioDeviceModel? audioDeviceModel)
    {
        if (audioDeviceModel == null)
        {
            _logger.LogInformation("An output device of mix {MixId} has no resolved endpoint; nothing stale to delete.", AudioMixId);
            return;
        }

        if (!_audioPipelines.DeleteStalePipeline(AudioDeviceInfo, audioDeviceModel.EndpointId))
        {
            _logger.LogWarning("Failed to delete stale pipeline for output device {DeviceId} in mix {MixId}.",
                               audioDeviceModel.EndpointId,
                               AudioMixId);
        }
    }

    public bool AddOutputDevice(IOutputDevice? outputDevice)
    {
        // Duplicates are checked with the collection's default equality. A null argument also gets
        // past this check and is then rejected by the type test below.
        if (_outputDevices.Contains(outputDevice))
        {
            return false;
        }

        if (outputDevice is not IOAudioDevice ioAudioDevice)
        {
            _logger.LogError("Output device is not of type IOAudioDevice.");
            return false;
        }

        // A routed XLR Pro hardware output gets no pipeline. If routing does not apply, a pipeline
        // is created or deferred instead.
        if (!TryApplyXlrProOutputRouting(outputDevice))
        {
            LoadOutputDevice(ioAudioDevice.AudioDeviceModel);
        }

        // The device is added even when pipeline creation failed or was deferred. Adding it also
        // subscribes its PropertyChanged through OnOutputDevicesCollectionChanged.
        _outputDevices.Add(outputDevice);
        Updated?.Invoke(this, EventArgs.Empty);
        return true;
    }

    /// <summary>
    /// Routes an XLR Pro hardware output to this mix's level table and schedules a standalone sync.
    /// Returns whether the output took this routing.
    /// </summary>
    private bool TryApplyXlrProOutputRouting(IOutputDevice outputDevice)
    {
        // Both conditions must hold. If the mapping has no entry for the mix id with "Level"
        // appended, this returns false and the caller falls back to a pipeline.
        if (IsXlrProHardwareOutput(outputDevice) &&
            WaveDeviceDefinitions.IndexMapping.TryGetValue(AudioMixId.Id + "Level", out var tableId))
        {
            // The routing key is built from the output's WaveLinkDeviceId. The value written is
            // the table index taken from the mapping.
            _audioEngine.SetSoftwareMixerIntValueForKey(AudioEngineCall.SetOutputRouting(outputDevice.WaveLinkDeviceId), tableId);

            _deviceSupportService.ScheduleXLRProStandaloneSync();
            return true;
        }

        return false;
    }

    /// <summary>
    /// A null model never counts as XLR Pro, and presentation fake endpoints are always excluded,
    /// even when their model reports XLR Pro.
    /// </summary>
    private static bool IsXlrProHardwareOutput(IOutputDevice outputDevice) =>
        outputDevice.AudioDeviceModel?.WaveDeviceType == WaveDeviceType.WaveXLRPro &&
        !PresentationFakeDeviceIdentity.IsFakeEndpointId(outputDevice.DeviceId);

    /// <summary>
    /// Fires when the support service asks for input devices to be reloaded. For a non-XLR Pro mix,
    /// SetVolume and SetMuted return at once, and routing is re-applied only to hardware outputs
    /// that match.
    /// </summary>
    private void OnReloadInputDevicesRequested(object? sender, EventArgs e)
    {
        // Re-apply the per-output routing, then the mix's master volume and mute.
        foreach (var outputDevice in _outputDevices)
        {
            TryApplyXlrProOutputRouting(outputDevice);
        }

        SetVolume(Device.Volume);
        SetMuted(Device.IsMuted);
    }

    public bool RemoveOutputDevice(IOutputDevice outputDevice)
    {
        // Undoing the routing cannot fail at this level, so an XLR Pro hardware output always goes
        // on to be removed from the list.
        if (IsXlrProHardwareOutput(outputDevice))
        {
            // XLR Pro outputs are routed rather than piped: route the output back to the native table.
            ResetXlrProOutputRouting(outputDevice);
        }
        else if (!_audioPipelines.DeletePipeline(AudioDeviceInfo, outputDevice.DeviceId))
        {
            _logger.LogWarning("Failed to delete pipeline for output device {DeviceId} in mix {MixId}.",
                               outputDevice.DeviceId,
                               AudioMixId);
            // If the pipeline delete fails, the device stays in the list and no Updated event is
            // raised.
            return false;
        }

        // If the device was not a member, this returns false, but any pipeline delete already made
        // and the Updated event still happen.
        var removed = _outputDevices.Remove(outputDevice);
        Updated?.Invoke(this, EventArgs.Empty);
        return removed;
    }

    private void ResetXlrProOutputRouting(IOutputDevice outputDevice)
    {
        // Writes the fixed value 35 to the same routing key that TryApplyXlrProOutputRouting sets.
        _audioEngine.SetSoftwareMixerIntValueForKey(AudioEngineCall.SetOutputRouting(outputDevice.WaveLinkDeviceId), 35);

        _deviceSupportService.ScheduleXLRProStandaloneSync();
    }

    /// <summary>
    /// Routes every XLR Pro hardware output of this mix back to the engine's native table 35, as
    /// <see cref="RemoveOutputDevice"/> does for a single output.
    /// </summary>
    public void ResetXlrProOutputRoutings()
    {
        // Only the routing is reset. The devices stay in the list and no pipeline is touched.
        foreach (var outputDevice in _outputDevices)
        {
            if (IsXlrProHardwareOutput(outputDevice))
            {
                ResetXlrProOutputRouting(outputDevice);
            }
        }
    }

    private void OnVirtualDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Volume and mute are forwarded to the engine before the endpoint check. Each handled
        // property returns early, so only one branch runs per event.
        if (e.PropertyName == nameof(Device.Volume))
        {
            SetVolume(Device.Volume);
            return;
        }

        if (e.PropertyName == nameof(Device.IsMuted))
        {
            SetMuted(Device.IsMuted);
            return;
        }

        if (e.PropertyName == nameof(Device.AudioDeviceModel) ||
            e.PropertyName == nameof(IOAudioDevice.DeviceState))
        {
            OnMixSourceEndpointChanged();
        }
    }

    /// <summary>
    /// Keeps this mix's output pipelines coupled to its source endpoint. Called when the mix's own
    /// (virtual) device is resolved, replaced, or changes its device state.
    /// </summary>
    private void OnMixSourceEndpointChanged()
    {
        // An endpoint that becomes inactive or unresolved triggers nothing here. Its pipelines are
        // not deleted on that edge.
        if (!IsMixSourceEndpointActive)
        {
            return;
        }

        // Recreate the mix's output pipelines without tearing any down first.
        StartOutputPipelineRecovery(PipelineTeardown.None);
    }

    /// <summary>
    /// Non-XLR Pro mixes return at once. The value goes through MapToMixerRange before being
    /// written, and only EWLAppLogicException is caught, so other exceptions reach the caller.
    /// </summary>
    private void SetVolume(float value)
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return;
        }

        try
        {
            _audioEngine.SetSoftwareMixerFloatValueForKey(AudioEngineCall.GetOrSetMixMasterVolume(AudioMixId),
                                                          AudioMixUtility.MapToMixerRange(value));
            _logger.LogInformation("Set master volume for mix {MixId} to {Volume}", AudioMixId, value);
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to set master volume for mix {MixId}", AudioMixId);
        }
    }

    /// <summary>
    /// Follows the same pattern as SetVolume: XLR Pro mixes only, a sync is scheduled after the
    /// write, and only EWLAppLogicException is logged.
    /// </summary>
    private void SetMuted(bool value)
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return;
        }

        try
        {
            _audioEngine.SetSoftwareMixerBoolValueForKey(AudioEngineCall.GetOrSetMixMasterMute(AudioMixId), value);
            _logger.LogInformation("Set master mute for mix {MixId} to {IsMuted}", AudioMixId, value);
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to set master mute for mix {MixId}", AudioMixId);
        }
    }

    /// <summary>
    /// Writes the precomputed bypass key. For other mixes the call has no effect.
    /// </summary>
    public void SetMaximizerBypassed(bool bypassed)
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return;
        }

        try
        {
            _audioEngine.SetSoftwareMixerBoolValueForKey(_maximizerBypassedCommand, bypassed);
            _logger.LogInformation("Set maximizer bypassed for mix {MixId} to {Bypassed}", AudioMixId, bypassed);
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to set maximizer bypassed for mix {MixId}", AudioMixId);
        }
    }

    /// <summary>
    /// Returns true, meaning bypassed, both for non-XLR Pro mixes and when the engine read throws
    /// EWLAppLogicException, so callers never see an active maximizer they cannot control.
    /// </summary>
    public bool GetMaximizerBypassed()
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return true;
        }

        try
        {
            return _audioEngine.GetSoftwareMixerBoolValueForKey(_maximizerBypassedCommand);
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to get maximizer bypassed for mix {MixId}", AudioMixId);
            return true;
        }
    }

    /// <summary>
    /// The amount is written without any clamping. Its range is whatever the engine accepts.
    /// </summary>
    public void SetMaximizerAmount(int amount)
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return;
        }

        try
        {
            _audioEngine.SetSoftwareMixerIntValueForKey(_maximizerAmountCommand, amount);
            _logger.LogInformation("Set maximizer amount for mix {MixId} to {Amount}", AudioMixId, amount);
            _deviceSupportService.ScheduleXLRProStandaloneSync();
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to set maximizer amount for mix {MixId}", AudioMixId);
        }
    }

    /// <summary>
    /// Returns 0 for non-XLR Pro mixes and on EWLAppLogicException, matching the bypassed default
    /// of the getter above.
    /// </summary>
    public int GetMaximizerAmount()
    {
        if (!AudioMixId.IsXlrProMix)
        {
            return 0;
        }

        try
        {
            return _audioEngine.GetSoftwareMixerIntValueForKey(_maximizerAmountCommand);
        }
        catch (EWLAppLogicException exception)
        {
            _logger.LogError(exception, "Failed to get maximizer amount for mix {MixId}", AudioMixId);
            return 0;
        }
    }

    /// <summary>
    /// Reads the limiter's live attenuation (0 = no limiting, 60 dB = fully engaged) and normalizes it to
    /// [0, 1]; runs on the engine's level-meter tick. A read failure yields 0.
    /// </summary>
    private float ReadMaximizerAttenuationNormalized()
    {
        try
        {
            var attenuation = _audioEngine.GetSoftwareMixerFloatValueForKey(_maximizerAttenuationCommand);
            // Clamping keeps out-of-range readings inside [0, 1]. For example, 15 gives 0.25, -3
            // gives 0, and 75 gives 1.
            return float.Clamp(attenuation, 0f, 60f) / 60f;
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Failed to get maximizer attenuation for mix {MixId}.", AudioMixId);
            return 0f;
        }
    }

    /// <summary>
    /// Null or whitespace names are ignored, so the previous name stays. The device model's
    /// description is updated before the local field, and if there is no model, only the field
    /// changes.
    /// </summary>
    private void SetName(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return;
        }

        Device.AudioDeviceModel?.UpdateDeviceDescription(value);
        _name = value;
    }

    /// <summary>
    /// Volume and mute are read from the virtual device rather than from the engine. The output
    /// list is turned into a concrete collection here, so the settings do not depend on later
    /// changes to _outputDevices.
    /// </summary>
    public (string Id, MixSettings Mix) ToConfiguration()
    {
        // Presentation-mode fake endpoints are not persisted.
        var outputDevices = _outputDevices
                            .Where(device => !PresentationFakeDeviceIdentity.IsFakeEndpointId(device.DeviceId))
                            .Select(device => device.ToOutputDeviceSetting());
        var configuration = new MixSettings
                            {
                                Id = AudioMixId.Id,
                                DeviceId = Device.DeviceId,
                                Name = Name,
                                OutputDevices = [.. outputDevices],
                                Volume = Device.Volume,
                                IsMuted = Device.IsMuted,
                                HasWaveCastOutput = _hasWaveCastOutput,
                                WaveCastDestinationComputerName = WaveCastDestination?.ComputerName,
                                WaveCastDestinationChannelId = WaveCastDestination?.ChannelId
                            };
        return (AudioMixId.Id, configuration);
    }

    /// <summary>
    /// Each setting is turned into device information and resolved through the device manager, then
    /// added. AddOutputDevice's return value is ignored, so duplicates and non-IOAudioDevice
    /// results are skipped without notice.
    /// </summary>
    public void LoadOutputDevices(IList<IOAudioDeviceSetting> outputDevices)
    {
        foreach (var device in outputDevices)
        {
            var information = IOAudioDeviceInformation.Create(device);
            var outputDevice = _ioDeviceManager.GetOrCreateOutputDevice(information);
            AddOutputDevice(outputDevice);
        }
    }
}
