/*
 * Caches audio endpoint models by endpoint ID, keeps the cache current from the device observer's
 * notifications and re-raises them as its own events unless SuppressDeviceChangeEvents is set.
 * Preferred default endpoints are written back through a shared policy-config client on the
 * dispatcher queue. That write is deferred while an endpoint is inactive. During a window opened
 * by each visibility change, Windows moves of the default onto the app's virtual endpoints are
 * reverted. InitializeAsync must follow construction: it starts the observer and waits for the
 * expected software endpoints. Suspend and resume notifications drive a wait for endpoints before
 * PostHibernationRecoveryCompleted is raised.
 */
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.System.Power;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.MMDeviceExceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal class AudioDeviceManager : IAudioDeviceManager, IInitializable, IDisposable, IConfigurationChangeSource
{
    /// <summary>
    /// Read with a volatile read because OnSystemPowerStateChanged writes the flag with Interlocked
    /// on whatever thread delivers the power notification. It holds 1 from suspend entry, or from a
    /// resume that had no prior entry, until the resume waits finish.
    /// </summary>
    public bool IsPostHibernationRecoveryInProgress => Volatile.Read(ref _isPostHibernationRecoveryInProgress) == 1;

    /// <summary>
    /// Raised when either lock flag changes value or a preferred default's endpoint ID changes;
    /// SuppressDeviceChangeEvents does not silence it.
    /// </summary>
    public event EventHandler? PersistedStateChanged;

    private void NotifyDefaultDeviceConfigurationChanged()
    {
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// When true, OnDefaultDeviceChanged pushes the preferred input back whenever Windows picks
    /// another capture default. Writing the same value is a no-op with no event. TeardownForRestart
    /// resets it through this setter, so resetting it from true to false raises
    /// PersistedStateChanged.
    /// </summary>
    public bool LockDefaultInputDevice
    {
        get => _lockDefaultInputDevice;
        set
        {
            if (_lockDefaultInputDevice == value)
                return;

            _lockDefaultInputDevice = value;
            NotifyDefaultDeviceConfigurationChanged();
        }
    }

    /// <summary>
    /// Output counterpart of LockDefaultInputDevice, checked in the eRender branch of
    /// OnDefaultDeviceChanged.
    /// </summary>
    public bool LockDefaultOutputDevice
    {
        get => _lockDefaultOutputDevice;
        set
        {
            if (_lockDefaultOutputDevice == value)
                return;

            _lockDefaultOutputDevice = value;
            NotifyDefaultDeviceConfigurationChanged();
        }
    }

    public IMMAudioDeviceModel? PreferredDefaultInputDevice
    {
        get => _preferredDefaultInputDevice;
        set
        {
            // Compared by endpoint ID before the field is overwritten. Replacing a model with
            // another object for the same endpoint raises no PersistedStateChanged, and null to
            // null counts as unchanged.
            bool changed = _preferredDefaultInputDevice?.EndpointId != value?.EndpointId;

            _preferredDefaultInputDevice = value;
            IMMAudioDeviceModel? currentDefaultInputDevice = GetDefaultInputDevice();

            // The write runs on every set, not only on change: assigning A again while Windows has
            // B as default enqueues another write of A. A preferred device whose IsPresent is
            // false is stored, but no write is enqueued. GetDefaultInputDevice returns null when
            // Windows' default is not cached, which makes any present preference differ from it
            // and be written.
            if (_preferredDefaultInputDevice != null
                && _preferredDefaultInputDevice.IsPresent
                && _preferredDefaultInputDevice.EndpointId != currentDefaultInputDevice?.EndpointId)
            {
                SetDefaultDeviceIfActive(_preferredDefaultInputDevice.EndpointId);
            }

            if (changed)
            {
                NotifyDefaultDeviceConfigurationChanged();
            }
        }
    }

    /// <summary>
    /// Output twin of PreferredDefaultInputDevice with the same change test and write rules,
    /// compared against GetDefaultOutputDevice.
    /// </summary>
    public IMMAudioDeviceModel? PreferredDefaultOutputDevice
    {
        get => _preferredDefaultOutputDevice;
        set
        {
            bool changed = _preferredDefaultOutputDevice?.EndpointId != value?.EndpointId;

            _preferredDefaultOutputDevice = value;
            var currentDefaultOutputDevice = GetDefaultOutputDevice();

            if (_preferredDefaultOutputDevice != null
                && _preferredDefaultOutputDevice.IsPresent
                && _preferredDefaultOutputDevice.EndpointId != currentDefaultOutputDevice?.EndpointId)
            {
                SetDefaultDeviceIfActive(_preferredDefaultOutputDevice.EndpointId);
            }

            if (changed)
            {
                NotifyDefaultDeviceConfigurationChanged();
            }
        }
    }

    /// <summary>
    /// These four go through the Raise helpers below and fall silent while
    /// SuppressDeviceChangeEvents is true. The USB, audio-service and recovery events are raised
    /// directly and are never suppressed.
    /// </summary>
    public event EventHandler<AudioDeviceUpdate>? AudioDeviceStateUpdated;
    public event EventHandler<(IMMAudioDeviceModel device, DeviceAction action)>? AudioDeviceChange;
    public event EventHandler? BlockedDefaultInputDeviceChange;
    public event EventHandler? BlockedDefaultOutputDeviceChange;
    public event EventHandler? WindowsAudioServiceNotRunningDetected;
    public event EventHandler<string>? ObvotoWaveDeviceUsbConnected;
    public event EventHandler<string>? ObvotoWaveDeviceUsbDisconnected;
    public event EventHandler? PostHibernationRecoveryCompleted;

    /// <summary>
    /// Devices still enter and update in the cache while this is true, so state stays current and
    /// only the notifications are dropped. Volatile access lets observer threads see the latest
    /// value.
    /// </summary>
    public bool SuppressDeviceChangeEvents
    {
        get => Volatile.Read(ref _suppressDeviceChangeEvents);
        set => Volatile.Write(ref _suppressDeviceChangeEvents, value);
    }

    /// <summary>
    /// Each Raise helper checks the flag at raise time, so a notification that passed the check on
    /// another thread just before the flag flipped may still be delivered.
    /// </summary>
    private void RaiseAudioDeviceStateUpdated(AudioDeviceUpdate update)
    {
        if (SuppressDeviceChangeEvents)
            return;
        AudioDeviceStateUpdated?.Invoke(this, update);
    }

    private void RaiseAudioDeviceChange(IMMAudioDeviceModel device, DeviceAction action)
    {
        if (SuppressDeviceChangeEvents)
            return;
        AudioDeviceChange?.Invoke(this, (device, action));
    }

    private void RaiseBlockedDefaultInputDeviceChange()
    {
        if (SuppressDeviceChangeEvents)
            return;
        BlockedDefaultInputDeviceChange?.Invoke(this, EventArgs.Empty);
    }

    private void RaiseBlockedDefaultOutputDeviceChange()
    {
        if (SuppressDeviceChangeEvents)
            return;
        BlockedDefaultOutputDeviceChange?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Every known endpoint model, keyed by endpoint ID with case-insensitive comparison. Models
    /// are added on first sight and removed only by TeardownForRestart. The cache therefore also
    /// holds endpoints that are no longer present, and callers filter with IsPresent.
    /// </summary>
    private readonly ConcurrentDictionary<string, IMMAudioDeviceModel> _allAudioDevices = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Runs for five seconds after each endpoint-visibility change. While it runs, default-device
    /// changes raise no Blocked events, and a move onto a virtual endpoint is reverted to the
    /// captured default.
    /// </summary>
    private readonly CountdownStopwatch _blockedDefaultDeviceChangeNotificationsCountdown = new(TimeSpan.FromSeconds(5));
    private readonly IAudioDeviceObserverService _audioDeviceObserver;
    private readonly IAudioEngine _audioEngine;
    private readonly IAudioPipelines _audioPipelines;
    private readonly TimeProvider _timeProvider;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver;
    private readonly IPowerManager _powerManager;
    private readonly ILogger<AudioDeviceManager> _log;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    /// <summary>
    /// Resolved on first use. The tracker is resolved when a non-wave model is created while
    /// enumeration runs. The device-support service is resolved when hardware-mixing outputs are
    /// built or their settings flow.
    /// </summary>
    private readonly Lazy<IEventTrackerService> _eventTrackerService;
    private readonly Lazy<IDeviceSupportService> _deviceSupportService;
    /// <summary>
    /// Guards the two captured-default fields. OnWillSetEndpointVisibility, OnDefaultDeviceChanged,
    /// the countdown's Elapsed handler and TeardownForRestart touch those fields from different
    /// threads.
    /// </summary>
    private readonly Lock _capturedDefaultDeviceLock = new();

    // Default endpoints captured when an endpoint is made visible. If Windows promotes a Wave Link virtual
    // endpoint to the default while the suppression window runs, the captured previous default is restored.
    private IMMAudioDeviceModel? _capturedDefaultOutputForVisibilityChange;
    private IMMAudioDeviceModel? _capturedDefaultInputForVisibilityChange;
    private readonly UsbDeviceWatcher _usbDeviceWatcher;
    /// <summary>
    /// Both USB handlers are kept in fields so Dispose can detach the exact delegates attached in
    /// the constructor.
    /// </summary>
    private readonly EventHandler<string> _usbConnectedHandler;
    private readonly EventHandler<string> _usbDisconnectedHandler;
    /// <summary>
    /// Used as a concurrent set of endpoint IDs; the byte value is ignored. An ID is added when its
    /// default write was skipped because the endpoint was not active, and OnDeviceStateUpdated
    /// consumes the entry when that endpoint turns active.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _deferredDefaultEndpointIds = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Endpoint IDs of the hardware endpoints present when suspend began; the resume branch reads
    /// it and empties it in its finally block.
    /// </summary>
    private IReadOnlyList<string> _hardwareEndpointsPresentAtSuspend = [];
    /// <summary>
    /// Both flags are ints rather than bools so Interlocked.Exchange can flip them atomically.
    /// _recoveryEpochOpened makes BeginRecoveryEpoch run once per suspend-resume cycle even when
    /// both Entering and AutoResume arrive.
    /// </summary>
    private volatile int _isPostHibernationRecoveryInProgress;
    private volatile int _recoveryEpochOpened;
    private bool _lockDefaultInputDevice;
    private bool _lockDefaultOutputDevice;
    private IMMAudioDeviceModel? _preferredDefaultInputDevice;
    private IMMAudioDeviceModel? _preferredDefaultOutputDevice;
    private bool _suppressDeviceChangeEvents;
    /// <summary>
    /// One-shot latch for WindowsAudioServiceNotRunningDetected: Interlocked.Exchange sets it on
    /// the first report, and only TeardownForRestart resets it.
    /// </summary>
    private int _windowsAudioServiceNotRunningDetectedRaised;
    /// <summary>
    /// True only between StartEnumerating and StopEnumerating. CreateAudioDeviceFromEndpointId
    /// reports device initialisation to the event tracker only while it is set.
    /// </summary>
    private bool _signalEventTracking;

    /// <summary>
    /// Hooks the visibility notification, countdown expiry and power notifications, and starts the
    /// USB watcher at once, so those handlers can fire before InitializeAsync. Device enumeration
    /// itself begins only in InitializeAsync. The tracker and device-support services are Lazy and
    /// are not resolved here.
    /// </summary>
    public AudioDeviceManager(IAudioDeviceObserverService audioDeviceObserver, IAudioEngine audioEngine, IHardwareMixingObserverService hardwareMixingObserver,
                              Lazy<IEventTrackerService> eventTrackerService, Lazy<IDeviceSupportService> deviceSupportService, IDispatcherQueueWrapper dispatcher,
                              IPowerManager powerManager, IAudioPipelines audioPipelines, TimeProvider timeProvider, ILogger<AudioDeviceManager> log, ILoggerFactory loggerFactory)
    {
        _audioDeviceObserver = audioDeviceObserver;
        _audioEngine = audioEngine;
        _audioPipelines = audioPipelines;
        _timeProvider = timeProvider;
        _hardwareMixingObserver = hardwareMixingObserver;
        _eventTrackerService = eventTrackerService;
        _deviceSupportService = deviceSupportService;
        _log = log;
        _loggerFactory = loggerFactory;
        _dispatcherQueue = dispatcher;
        _powerManager = powerManager;
        PolicyConfigNotificationManager.Instance.WillSetEndpointVisibility += OnWillSetEndpointVisibility;
        _blockedDefaultDeviceChangeNotificationsCountdown.Elapsed += OnBlockedDefaultDeviceChangeCountdownElapsed;
        _powerManager.SystemSuspendStatusChanged += OnSystemPowerStateChanged;

        _usbDeviceWatcher = new UsbDeviceWatcher(_loggerFactory.CreateLogger<UsbDeviceWatcher>());
        // The lambdas re-raise the watcher's events with this manager as sender and pass the
        // device path through unchanged.
        _usbConnectedHandler = (_, devicePath) => ObvotoWaveDeviceUsbConnected?.Invoke(this, devicePath);
        _usbDisconnectedHandler = (_, devicePath) => ObvotoWaveDeviceUsbDisconnected?.Invoke(this, devicePath);
        _usbDeviceWatcher.ObvotoWaveDeviceUsbConnected += _usbConnectedHandler;
        _usbDeviceWatcher.ObvotoWaveDeviceUsbDisconnected += _usbDisconnectedHandler;
        _usbDeviceWatcher.Start();
    }

    /// <summary>
    /// A device-added notification carries no state, so null is passed and OnDeviceStateUpdated
    /// takes the state from the refreshed model.
    /// </summary>
    private void OnDeviceAdded(object? sender, string deviceId)
    {
        OnDeviceStateUpdated(deviceId, null);
    }

    /// <summary>
    /// Only endpoints already in the cache are handled; an unknown ID is ignored. The model is not
    /// taken out of _allAudioDevices: it stays cached with its refreshed state, and lookups that
    /// filter on IsPresent skip it. A later add or state notification for the same ID goes down the
    /// known-device path in OnDeviceStateUpdated.
    /// </summary>
    private void OnDeviceRemoved(object? sender, string deviceId)
    {
        try
        {
            if (_allAudioDevices.TryGetValue(deviceId, out var device))
            {
                // Reconcile with the endpoint's still-current MMDevice state; a removal notification may be stale
                // for an endpoint that is present again.
                device.RefreshState();
                if (device.IsPresent)
                {
                    RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(device, device.DeviceState));
                    RaiseAudioDeviceChange(device, DeviceAction.Updated);
                    _log.LogInformation("Ignored stale removal notification for device '{DisplayName}' with ID: {DeviceId}; endpoint is still {DeviceState}.",
                        device.Name, deviceId, device.DeviceState);
                    return;
                }

                if (device is MMAudioDeviceModel mmDevice)
                {
                    mmDevice.WindowsAudioServiceNotRunningDetected -= OnDeviceWindowsAudioServiceNotRunningDetected;
                }

                RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(device, device.DeviceState));
                RaiseAudioDeviceChange(device, DeviceAction.Removed);
                _log.LogInformation("Removed device '{DisplayName}' with ID: {DeviceId}", device.Name, deviceId);
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Error removing device with ID: {DeviceId}", deviceId);
        }
    }

    private void OnDeviceStateUpdated(object? sender, (string deviceId, DEVICE_STATE newState) args)
    {
        OnDeviceStateUpdated(args.deviceId, args.newState);
    }

    /// <summary>
    /// Only two property keys matter. The system-effects disable key refreshes the enhancement
    /// state of MMAudioDeviceModel instances, and the device-description key refreshes the model
    /// name. Every other key and every uncached endpoint is ignored, and neither branch raises an
    /// event from here.
    /// </summary>
    private void OnDevicePropertyChanged(object? sender, (string deviceId, PROPERTYKEY key) e)
    {
        if (e.key.Equals(PropertyKeys.PKEY_AudioEndpoint_Disable_SysFx) && _allAudioDevices.TryGetValue(e.deviceId, out var device))
        {
            if (device is MMAudioDeviceModel mmDevice)
            {
                ((IMMAudioDeviceModel)mmDevice).RefreshWindowsAudioEnhancements();
            }
        }

        // When an audio device name changes we also need to forward this event to trigger an update to device mixer names etc.
        if (e.key.Equals(PInvoke.PKEY_Device_DeviceDesc) && _allAudioDevices.TryGetValue(e.deviceId, out var renamedDevice))
        {
            _log.LogInformation("Device name changed for device '{DisplayName}' with ID: {DeviceId}", renamedDevice.Name, e.deviceId);
            renamedDevice.RefreshName();
        }
    }

    /// <summary>
    /// Known endpoint: the model is refreshed, then the notified state, or the refreshed one when
    /// none was given, is reported as Updated. Unknown endpoint: a model is built on the thread
    /// pool and announced only if TryAdd wins. A lost TryAdd race drops the new model and raises
    /// nothing. Example: a new endpoint reported by an added notification while not active is
    /// announced with DeviceAction.Updated, not Added.
    /// </summary>
    private void OnDeviceStateUpdated(string deviceId, DEVICE_STATE? newState)
    {
        try
        {
            if (_allAudioDevices.TryGetValue(deviceId, out var device))
            {
                // Update state and raise event
                device.RefreshState();
                // Device-added notifications carry no state, so the state the model holds after the
                // refresh is reported as the new state.
                if (newState == null)
                {
                    DEVICE_STATE state = device.DeviceState;
                    newState = state;
                }
                RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(device, newState.Value));
                RaiseAudioDeviceChange(device, DeviceAction.Updated);
                _log.LogInformation("Updated device '{DisplayName}' to state {DeviceState} with ID: {DeviceId}", device.Name, newState, deviceId);
                // Checked on the refreshed DeviceState rather than the notified newState. A
                // pending deferred default for this endpoint is retried here; the new-model branch
                // below does not retry it.
                if (device.DeviceState == DEVICE_STATE.DEVICE_STATE_ACTIVE)
                {
                    WriteDeferredPreferredDefault(deviceId);
                }
            }
            else
            {
                // Create and add new device if it doesn't exist
                var deviceModel = CreateAudioDeviceFromEndpointId(deviceId);
                if (deviceModel == null)
                    return;
                if (_allAudioDevices.TryAdd(deviceModel.EndpointId, deviceModel))
                {
                    if (newState == null)
                    {
                        DEVICE_STATE state = deviceModel.DeviceState;
                        newState = state;
                    }

                    // The Raise helpers already drop events while suppressed; this branch only
                    // swaps the log line so the silent add is recorded at debug level.
                    if (SuppressDeviceChangeEvents)
                    {
                        // Silently track the device while device-change events are suppressed.
                        _log.LogDebug("Added device '{DisplayName}' silently for endpoint {EndpointId} while device-change events are suppressed (AppLogic restart in progress).",
                            deviceModel.Name, deviceId);
                    }
                    else
                    {
                        RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(deviceModel, newState.Value));
                        RaiseAudioDeviceChange(deviceModel, newState == DEVICE_STATE.DEVICE_STATE_ACTIVE ? DeviceAction.Added : DeviceAction.Updated);
                        _log.LogInformation("Added device '{DisplayName}' with ID: {DeviceId}", deviceModel.Name, deviceId);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Error processing device state update for device ID: {DeviceId}", deviceId);
        }
    }

    /// <summary>
    /// Decides whether a new Windows default must be pushed back, and to which endpoint. During the
    /// visibility window, a move onto a virtual endpoint is reverted to the captured default.
    /// Otherwise the preferred endpoint is restored only when its lock is on and it is present.
    /// Nothing happens if the new default already equals the chosen target, and flows other than
    /// render and capture return at once.
    /// </summary>
    private void OnDefaultDeviceChanged(object? sender, (string endpointId, EDataFlow flow) e)
    {
        IMMAudioDeviceModel? capturedOutput = null;
        IMMAudioDeviceModel? capturedInput = null;
        bool usingCapturedDefaultForWireVirtualSwitch = false;
        // Snapshotted once for the branch decision. The check before raising Blocked events reads
        // IsRunning again, so a window that opens in between still silences the notification.
        bool suppressionWindowRunning = _blockedDefaultDeviceChangeNotificationsCountdown.IsRunning;

        // Logged always, not only inside the suppression window.
        _log.LogInformation("OnDefaultDeviceChanged: new default {EndpointId} ({DataFlow}), suppression window active: {SuppressionWindowActive} (WL-1928)",
            e.endpointId, e.flow, suppressionWindowRunning);
        switch (e.flow)
        {
            case EDataFlow.eRender:
                {
                    // See comment on _capturedDefaultOutputForVisibilityChange / _capturedDefaultInputForVisibilityChange.
                    if (suppressionWindowRunning)
                    {
                        using var capturedDefaultDeviceLockScope = _capturedDefaultDeviceLock.EnterScope();

                        IMMAudioDeviceModel? newOutputDevice = null;
                        var capturedOutputCandidate = _capturedDefaultOutputForVisibilityChange;
                        // A revert needs all of these: a captured default exists, it is still
                        // present, it is not itself a virtual endpoint, and the new default is a
                        // cached endpoint of one of the render-side virtual types. An uncached new
                        // default never counts as a promotion.
                        bool promotedToVirtualOutput = capturedOutputCandidate != null
                            && capturedOutputCandidate.IsPresent
                            && !IsWaveLinkVirtualEndpoint(capturedOutputCandidate, EDataFlow.eRender)
                            && _allAudioDevices.TryGetValue(e.endpointId, out newOutputDevice)
                            && (newOutputDevice.DeviceType == AudioDeviceType.WaveSoftwareInputDevice || newOutputDevice.DeviceType == AudioDeviceType.WaveMicPipelineDevice);

                        if (promotedToVirtualOutput)
                        {
                            capturedOutput = capturedOutputCandidate;
                            usingCapturedDefaultForWireVirtualSwitch = true;
                            _log.LogInformation(
                                "Detected Windows auto-promoted output default to Wave Link virtual endpoint '{DisplayName}' ({EndpointId}); will revert to captured default '{CapturedDisplayName}' ({CapturedEndpointId}) (WL-1928)",
                                newOutputDevice!.Name, e.endpointId, capturedOutputCandidate!.Name, capturedOutputCandidate.EndpointId);
                        }
                        else
                        {
                            _log.LogInformation(
                                "Output default change during suppression window not reverted: captured={CapturedEndpointId}, capturedPresent={CapturedPresent}, newEndpointKnown={NewEndpointKnown}, newEndpointDeviceType={NewEndpointDeviceType} (WL-1928)",
                                capturedOutputCandidate?.EndpointId ?? "(none)",
                                capturedOutputCandidate?.IsPresent,
                                _allAudioDevices.ContainsKey(e.endpointId),
                                _allAudioDevices.TryGetValue(e.endpointId, out var unknownDevice) ? unknownDevice.DeviceType : (AudioDeviceType?)null);
                        }
                    }

                    // Either no promotion was found or the window was closed, so the handler falls
                    // back to the user lock. Example: with the lock on, preferred P present and
                    // Windows picking Q, capturedOutput becomes P and Q is reverted. With the lock
                    // off or P absent, the handler ends here.
                    if (capturedOutput == null)
                    {
                        if (!LockDefaultOutputDevice ||
                            PreferredDefaultOutputDevice == null ||
                            !PreferredDefaultOutputDevice.IsPresent)
                        {
                            return;
                        }

                        capturedOutput = PreferredDefaultOutputDevice;
                    }
                    break;
                }
            case EDataFlow.eCapture:
                {
                    // See comment on _capturedDefaultOutputForVisibilityChange / _capturedDefaultInputForVisibilityChange.
                    if (suppressionWindowRunning)
                    {
                        using var capturedDefaultDeviceLockScope = _capturedDefaultDeviceLock.EnterScope();

                        IMMAudioDeviceModel? newInputDevice = null;
                        var capturedInputCandidate = _capturedDefaultInputForVisibilityChange;
                        // Same test as the render branch, except that only the software-output
                        // type counts as virtual on the capture side.
                        bool promotedToVirtualInput = capturedInputCandidate != null
                            && capturedInputCandidate.IsPresent
                            && !IsWaveLinkVirtualEndpoint(capturedInputCandidate, EDataFlow.eCapture)
                            && _allAudioDevices.TryGetValue(e.endpointId, out newInputDevice)
                            && newInputDevice.DeviceType == AudioDeviceType.WaveSoftwareOutputDevice;

                        if (promotedToVirtualInput)
                        {
                            capturedInput = capturedInputCandidate;
                            usingCapturedDefaultForWireVirtualSwitch = true;
                            _log.LogInformation(
                                "Detected Windows auto-promoted input default to Wave Link virtual endpoint '{DisplayName}' ({EndpointId}); will revert to captured default '{CapturedDisplayName}' ({CapturedEndpointId}) (WL-1928)",
                                newInputDevice!.Name, e.endpointId, capturedInputCandidate!.Name, capturedInputCandidate.EndpointId);
                        }
                        else
                        {
                            _log.LogInformation(
                                "Input default change during suppression window not reverted: captured={CapturedEndpointId}, capturedPresent={CapturedPresent}, newEndpointKnown={NewEndpointKnown}, newEndpointDeviceType={NewEndpointDeviceType} (WL-1928)",
                                capturedInputCandidate?.EndpointId ?? "(none)",
                                capturedInputCandidate?.IsPresent,
                                _allAudioDevices.ContainsKey(e.endpointId),
                                _allAudioDevices.TryGetValue(e.endpointId, out var unknownDevice) ? unknownDevice.DeviceType : (AudioDeviceType?)null);
                        }
                    }

                    if (capturedInput == null)
                    {
                        if (!LockDefaultInputDevice ||
                            PreferredDefaultInputDevice == null ||
                            !PreferredDefaultInputDevice.IsPresent)
                        {
                            return;
                        }

                        capturedInput = PreferredDefaultInputDevice;
                    }
                    break;
                }
            default:
                return;
        }

        // At most one of the two is set, since each flow fills only its own variable.
        IMMAudioDeviceModel? defaultAudioDevice = capturedOutput ?? capturedInput;
        if (defaultAudioDevice == null)
        {
            return;
        }

        if (e.endpointId != defaultAudioDevice.EndpointId)
        {
            // No notification while a switch to a wave virtual endpoint is being reverted.
            if (!usingCapturedDefaultForWireVirtualSwitch && !_blockedDefaultDeviceChangeNotificationsCountdown.IsRunning)
            {
                // Example: lock on, window closed, and the user selects Q in Windows, so
                // BlockedDefaultOutputDeviceChange is raised and the write back to P follows. The
                // same change inside the window is reverted without any event.
                switch (e.flow)
                {
                    case EDataFlow.eRender:
                        RaiseBlockedDefaultOutputDeviceChange();
                        break;
                    case EDataFlow.eCapture:
                        RaiseBlockedDefaultInputDeviceChange();
                        break;
                }
            }

            _log.LogInformation(
                "Reverting Windows default {DataFlow} device from {EndpointId} to {PreferredEndpointId} ('{PreferredDisplayName}'), usingCapturedDefault: {UsingCapturedDefault} (WL-1928)",
                e.flow,
                e.endpointId,
                defaultAudioDevice.EndpointId,
                defaultAudioDevice.Name,
                usingCapturedDefaultForWireVirtualSwitch);
            // Written for the multimedia role on the dispatcher queue, so the revert completes
            // after this handler returns. If the write produces a further notification, its
            // endpoint matches the target and nothing more is done.
            SetDefaultDevice(defaultAudioDevice.EndpointId);
        }
    }

    /// <summary>
    /// Handlers are attached before the observer starts, so no early notification is missed. The
    /// tracking flag is set last, so models created while Start runs are not reported to the event
    /// tracker.
    /// </summary>
    private void StartEnumerating()
    {
        _audioDeviceObserver.DeviceAdded += OnDeviceAdded;
        _audioDeviceObserver.DeviceRemoved += OnDeviceRemoved;
        _audioDeviceObserver.DeviceStateUpdated += OnDeviceStateUpdated;
        _audioDeviceObserver.DevicePropertyChanged += OnDevicePropertyChanged;
        _audioDeviceObserver.DefaultDeviceChanged += OnDefaultDeviceChanged;
        _audioDeviceObserver.Start();
        _signalEventTracking = true;
    }

    /// <summary>
    /// Reverses StartEnumerating: tracking stops first, then the observer, then the handlers are
    /// detached. Cached models are left untouched.
    /// </summary>
    private void StopEnumerating()
    {
        _signalEventTracking = false;
        _audioDeviceObserver.Stop();
        _audioDeviceObserver.DeviceAdded -= OnDeviceAdded;
        _audioDeviceObserver.DeviceRemoved -= OnDeviceRemoved;
        _audioDeviceObserver.DeviceStateUpdated -= OnDeviceStateUpdated;
        _audioDeviceObserver.DevicePropertyChanged -= OnDevicePropertyChanged;
        _audioDeviceObserver.DefaultDeviceChanged -= OnDefaultDeviceChanged;
    }

    /// <summary>
    /// Called for both show and hide, and either one restarts the five-second window, but defaults
    /// are captured only when an endpoint is being shown. The ??= keeps the first capture across
    /// overlapping windows, so a later call cannot replace it with a default Windows has already
    /// moved. A current default that is uncached or already virtual is not captured.
    /// </summary>
    private void OnWillSetEndpointVisibility(object? sender, SetEndpointVisibilityEventArgs e)
    {
        _blockedDefaultDeviceChangeNotificationsCountdown.StartOrRestart();
        _log.LogInformation("OnWillSetEndpointVisibility: endpoint {EndpointId} visible={IsVisible}; suppression window (re)started (WL-1928)",
            e.DeviceId, e.IsVisible);

        if (e.IsVisible)
        {
            using var capturedDefaultDeviceLockScope = _capturedDefaultDeviceLock.EnterScope();

            var currentDefaultOutput = GetDefaultOutputDevice();
            if (currentDefaultOutput != null && !IsWaveLinkVirtualEndpoint(currentDefaultOutput, EDataFlow.eRender))
            {
                bool alreadyCaptured = _capturedDefaultOutputForVisibilityChange != null;
                _capturedDefaultOutputForVisibilityChange ??= currentDefaultOutput;
                _log.LogInformation(
                    "Captured default output device '{DisplayName}' ({EndpointId}) for visibility change; already had a pending capture: {WasAlreadyCaptured} (WL-1928)",
                    _capturedDefaultOutputForVisibilityChange.Name,
                    _capturedDefaultOutputForVisibilityChange.EndpointId,
                    alreadyCaptured);
            }
            else if (currentDefaultOutput != null)
            {
                _log.LogInformation(
                    "Did not capture default output device '{DisplayName}' ({EndpointId}): it is already a Wave Link virtual endpoint (WL-1928)",
                    currentDefaultOutput.Name,
                    currentDefaultOutput.EndpointId);
            }

            var currentDefaultInput = GetDefaultInputDevice();
            if (currentDefaultInput != null && !IsWaveLinkVirtualEndpoint(currentDefaultInput, EDataFlow.eCapture))
            {
                bool alreadyCaptured = _capturedDefaultInputForVisibilityChange != null;
                _capturedDefaultInputForVisibilityChange ??= currentDefaultInput;
                _log.LogInformation(
                    "Captured default input device '{DisplayName}' ({EndpointId}) for visibility change; already had a pending capture: {WasAlreadyCaptured} (WL-1928)",
                    _capturedDefaultInputForVisibilityChange.Name,
                    _capturedDefaultInputForVisibilityChange.EndpointId,
                    alreadyCaptured);
            }
            else if (currentDefaultInput != null)
            {
                _log.LogInformation(
                    "Did not capture default input device '{DisplayName}' ({EndpointId}): it is already a Wave Link virtual endpoint (WL-1928)",
                    currentDefaultInput.Name,
                    currentDefaultInput.EndpointId);
            }
        }
    }

    /// <summary>
    /// The countdown can be restarted between its expiry and this handler running; the IsRunning
    /// check keeps the captures for the newer window. Only a real expiry clears both fields, under
    /// the same lock the readers use.
    /// </summary>
    private void OnBlockedDefaultDeviceChangeCountdownElapsed(object? sender, EventArgs e)
    {
        if (_blockedDefaultDeviceChangeNotificationsCountdown.IsRunning)
        {
            _log.LogInformation("Suppression window countdown elapsed but a newer window is already running; capture kept (WL-1928)");
            return;
        }

        using var capturedDefaultDeviceLockScope = _capturedDefaultDeviceLock.EnterScope();
        _log.LogInformation(
            "Suppression window expired; clearing captured defaults (output: {OutputEndpointId}, input: {InputEndpointId}) (WL-1928)",
            _capturedDefaultOutputForVisibilityChange?.EndpointId ?? "(none)",
            _capturedDefaultInputForVisibilityChange?.EndpointId ?? "(none)");
        _capturedDefaultOutputForVisibilityChange = null;
        _capturedDefaultInputForVisibilityChange = null;
    }

    /// <summary>
    /// Render and capture use different types: for eRender the software-input and mic-pipeline
    /// types count as virtual, and for eCapture the software-output type does.
    /// OnDefaultDeviceChanged repeats the same type checks inline for the new default, so both
    /// places must change together.
    /// </summary>
    private static bool IsWaveLinkVirtualEndpoint(IMMAudioDeviceModel device, EDataFlow dataFlow) =>
        dataFlow switch
        {
            EDataFlow.eRender => device.DeviceType is AudioDeviceType.WaveSoftwareInputDevice or AudioDeviceType.WaveMicPipelineDevice,
            EDataFlow.eCapture => device.DeviceType == AudioDeviceType.WaveSoftwareOutputDevice,
            _ => false
        };

    /// <summary>
    /// Null settings change nothing. The locks are applied before the preferred devices, each
    /// through its setter, so PersistedStateChanged may fire up to four times and a present
    /// preferred device is enqueued as the Windows default. A null ID keeps the current preference,
    /// while an ID that resolves to no cached model clears it to null. Both directions resolve
    /// through GetAudioDeviceFromInputId.
    /// </summary>
    public void LoadDefaultDeviceConfiguration(DefaultDeviceSettings defaultDeviceSettings)
    {
        if (defaultDeviceSettings is null)
        {
            return;
        }

        LockDefaultInputDevice = defaultDeviceSettings.LockDefaultInputDevice;
        LockDefaultOutputDevice = defaultDeviceSettings.LockDefaultOutputDevice;

        if (defaultDeviceSettings.DefaultInputDeviceId != null)
        {
            PreferredDefaultInputDevice = GetAudioDeviceFromInputId(defaultDeviceSettings.DefaultInputDeviceId);
        }
        if (defaultDeviceSettings.DefaultOutputDeviceId != null)
        {
            PreferredDefaultOutputDevice = GetAudioDeviceFromInputId(defaultDeviceSettings.DefaultOutputDeviceId);
        }
    }

    /// <summary>
    /// Builds a fresh snapshot. Each direction is written both into flat fields and into a nested
    /// IOAudioDeviceSetting that carries the container, instance path and stable IDs. A null
    /// preference leaves that direction's fields at their defaults, while the lock flags are always
    /// copied.
    /// </summary>
    public DefaultDeviceSettings GetDefaultDeviceConfiguration()
    {
        var settings = new DefaultDeviceSettings
        {
            LockDefaultInputDevice = LockDefaultInputDevice,
            LockDefaultOutputDevice = LockDefaultOutputDevice
        };

        if (PreferredDefaultInputDevice != null)
        {
            settings.DefaultInputDeviceId = PreferredDefaultInputDevice.EndpointId;
            settings.DefaultInputDeviceName = PreferredDefaultInputDevice.Name;
            settings.DefaultInputDeviceAudioDeviceType = PreferredDefaultInputDevice.DeviceType;
            settings.DefaultInputDeviceWaveDeviceType = PreferredDefaultInputDevice.WaveDeviceType;
            settings.DefaultInputDevice = new IOAudioDeviceSetting
            {
                Id = PreferredDefaultInputDevice.EndpointId,
                Name = PreferredDefaultInputDevice.Name,
                FriendlyName = PreferredDefaultInputDevice.FriendlyName,
                DeviceType = PreferredDefaultInputDevice.DeviceType,
                ContainerId = PreferredDefaultInputDevice.ContainerId,
                InstancePath = PreferredDefaultInputDevice.InstancePath,
                StableId = PreferredDefaultInputDevice.StableId,
            };
        }

        if (PreferredDefaultOutputDevice != null)
        {
            settings.DefaultOutputDeviceId = PreferredDefaultOutputDevice.EndpointId;
            settings.DefaultOutputDeviceName = PreferredDefaultOutputDevice.Name;
            settings.DefaultOutputDeviceAudioDeviceType = PreferredDefaultOutputDevice.DeviceType;
            settings.DefaultOutputDeviceWaveDeviceType = PreferredDefaultOutputDevice.WaveDeviceType;
            settings.DefaultOutputDevice = new IOAudioDeviceSetting
            {
                Id = PreferredDefaultOutputDevice.EndpointId,
                Name = PreferredDefaultOutputDevice.Name,
                FriendlyName = PreferredDefaultOutputDevice.FriendlyName,
                DeviceType = PreferredDefaultOutputDevice.DeviceType,
                ContainerId = PreferredDefaultOutputDevice.ContainerId,
                InstancePath = PreferredDefaultOutputDevice.InstancePath,
                StableId = PreferredDefaultOutputDevice.StableId,
            };
        }

        return settings;
    }

    /// <summary>
    /// Returns every cached model, including ones that are no longer present; the filtered queries
    /// go through GetAllAudioDevicesBy.
    /// </summary>
    public IReadOnlyCollection<IMMAudioDeviceModel> GetAllAudioDevices()
    {
        return _allAudioDevices.AsReadOnly().Values;
    }

    /// <summary>
    /// Returns null when Windows reports no default or when that endpoint is not in the cache; no
    /// model is created here. GetDefaultOutputEndpointId instead returns the raw ID even for
    /// uncached endpoints.
    /// </summary>
    public IMMAudioDeviceModel? GetDefaultOutputDevice()
    {
        var defaultDevice = _audioDeviceObserver.GetDefaultOutputDevice();
        return TryGetModelByIMMDevice(defaultDevice);
    }

    public string? GetDefaultOutputEndpointId()
    {
        var defaultDevice = _audioDeviceObserver.GetDefaultOutputDevice();
        return defaultDevice?.GetId();
    }

    public IMMAudioDeviceModel? GetDefaultInputDevice()
    {
        var defaultDevice = _audioDeviceObserver.GetDefaultInputDevice();
        return TryGetModelByIMMDevice(defaultDevice);
    }

    /// <summary>
    /// The write is queued on the dispatcher and runs later. The result of TryEnqueue is not
    /// checked, so a rejected enqueue writes nothing. Only the multimedia role is set, and the
    /// shared static policy-config client does the write.
    /// </summary>
    public void SetDefaultDevice(string endpointId)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            _policyConfigClient.SetDefaultEndpoint(endpointId, ERole.eMultimedia, _log);
        });
    }

    /// <summary>
    /// The activity check runs inside the queued work, right before the write, so it sees the state
    /// at that moment. Example: preferred endpoint E is present but not active, so E goes into
    /// _deferredDefaultEndpointIds and nothing is written. When a later state notification finds E
    /// active, WriteDeferredPreferredDefault re-queues this method and the write goes through. An
    /// uncached endpoint is written without the check.
    /// </summary>
    private void SetDefaultDeviceIfActive(string endpointId)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            // Windows would ignore the change while the endpoint is not active.
            if (_allAudioDevices.TryGetValue(endpointId, out var targetDevice))
            {
                targetDevice.RefreshState();
                if (targetDevice.DeviceState != DEVICE_STATE.DEVICE_STATE_ACTIVE)
                {
                    _deferredDefaultEndpointIds[endpointId] = 0;
                    _log.LogWarning("Not setting default endpoint {EndpointId} yet: it is {DeviceState}, Windows would ignore the change.",
                        endpointId, targetDevice.DeviceState);
                    return;
                }
            }

            _deferredDefaultEndpointIds.TryRemove(endpointId, out _);
            _policyConfigClient.SetDefaultEndpoint(endpointId, ERole.eMultimedia, _log);
        });
    }

    /// <summary>
    /// Consumes the deferral first, so a second active notification for the same endpoint does
    /// nothing. The write is retried only if the endpoint is still the preferred input or output;
    /// if the preference moved on meanwhile, the deferral is simply dropped.
    /// </summary>
    private void WriteDeferredPreferredDefault(string endpointId)
    {
        if (!_deferredDefaultEndpointIds.TryRemove(endpointId, out _))
            return;

        if (string.Equals(_preferredDefaultOutputDevice?.EndpointId, endpointId, StringComparison.OrdinalIgnoreCase)
            || string.Equals(_preferredDefaultInputDevice?.EndpointId, endpointId, StringComparison.OrdinalIgnoreCase))
        {
            SetDefaultDeviceIfActive(endpointId);
        }
    }

    /// <summary>
    /// Uses the cached model for the saved endpoint ID rather than the passed object, so presence
    /// is judged from the current cache. The write is enqueued only when that model is present and
    /// not already the default; every other case is logged with its reason.
    /// </summary>
    public void TrySetDefaultDevice(IMMAudioDeviceModel? saved, bool isInput)
    {
        if (saved == null)
            return;

        var currentDefault = isInput ? GetDefaultInputDevice() : GetDefaultOutputDevice();
        var direction = isInput ? "input" : "output";

        _allAudioDevices.TryGetValue(saved.EndpointId, out var savedDevice);

        if (savedDevice != null && savedDevice.IsPresent && currentDefault?.EndpointId != saved.EndpointId)
        {
            _log.LogInformation("Setting default {Direction} device to {EndpointId} from {CurrentEndpointId}",
                direction, saved.EndpointId, currentDefault?.EndpointId ?? "(none)");
            SetDefaultDevice(saved.EndpointId);
        }
        else
        {
            _log.LogInformation("Skipping set default {Direction}: saved device {EndpointId} is {Reason}",
                direction, saved.EndpointId,
                savedDevice == null ? "no longer in device set" :
                !savedDevice.IsPresent ? "no longer present" :
                "already the default");
        }
    }

    /// <summary>
    /// The result is ordered as follows: present wave-hardware inputs first, then one entry for
    /// every software-input endpoint in the static mapping, whether or not it exists on this
    /// machine, then present plain hardware inputs.
    /// </summary>
    public List<AudioDeviceInfo> GetAllInputs()
    {
        var allInputs = GetAllWaveHardwareDevices();
        var kvpInputs = WaveDeviceDefinitions.Mapping.Where(obj => obj.Value.Item2 == AudioDeviceType.WaveSoftwareInputDevice);
        foreach (var kvp in kvpInputs)
        {
            allInputs.Add(new AudioDeviceInfo(kvp.Key, kvp.Value.Item1, AudioDeviceType.WaveSoftwareInputDevice, WaveDeviceType.NoWaveDevice));
        }

        var hardwareInputs = GetAllAudioDevicesByType(AudioDeviceType.HardwareInputDevice);
        foreach (var hardwareInput in hardwareInputs)
        {
            allInputs.Add(AudioDeviceInfo.New(hardwareInput));
        }

        return allInputs;
    }

    public List<AudioDeviceInfo> GetAllHardwareOutputDevices()
    {
        // IsHardwareOutputDevice decides which types count; presence is filtered inside
        // GetAllAudioDevicesBy.
        var hardwareOutputDevices = GetAllAudioDevicesBy(d => d.DeviceType.IsHardwareOutputDevice());
        return hardwareOutputDevices.Select(AudioDeviceInfo.New).ToList();
    }

    public List<IMMAudioDeviceModel> GetAllAudioDevicesByType(AudioDeviceType inDeviceType)
    {
        return GetAllAudioDevicesBy(obj => obj.DeviceType == inDeviceType);
    }

    /// <summary>
    /// Materialises a new list of cached models that match the predicate and are present; the
    /// predicate runs before the presence test. Order follows the dictionary's enumeration, which
    /// is unspecified.
    /// </summary>
    public List<IMMAudioDeviceModel> GetAllAudioDevicesBy(Func<IMMAudioDeviceModel, bool> predicate)
    {
        var matchingDevices = _allAudioDevices
            .Select(kvp => kvp.Value)
            .Where(predicate)
            .Where(obj => obj.IsPresent);

        return [.. matchingDevices];
    }

    /// <summary>
    /// Picks the lookup by type. Software and mic-pipeline types match on the internal ID within
    /// HardwareId, and wave-hardware inputs parse a serial and an internal ID. The remaining listed
    /// types use an exact endpoint-ID lookup, and unlisted types such as Unknown return null.
    /// </summary>
    public IMMAudioDeviceModel? GetAudioDeviceModelWithTypeAndID(AudioDeviceType inDeviceType, string id)
    {
        return inDeviceType switch
        {
            AudioDeviceType.WaveHardwareInputDevice => GetWaveHardwareInputDeviceWithInputId(id),
            AudioDeviceType.WaveSoftwareInputDevice => GetWaveSoftwareDeviceWithInternalId(id),
            AudioDeviceType.HardwareInputDevice => GetHardwareInputDeviceWithInputId(id),
            AudioDeviceType.WaveHardwareOutputDevice => GetHardwareOutputDeviceWithOutputId(id),
            AudioDeviceType.HardwareOutputDevice => GetHardwareOutputDeviceWithOutputId(id),
            AudioDeviceType.WaveSoftwareOutputDevice => GetWaveSoftwareDeviceWithInternalId(id),
            AudioDeviceType.WaveMicPipelineDevice => GetWaveSoftwareDeviceWithInternalId(id),
            _ => null
        };
    }

    /// <summary>
    /// Resolves through the observer, which can find endpoints in any state, but returns only a
    /// model that is already cached.
    /// </summary>
    public IMMAudioDeviceModel? GetNotActiveAudioDeviceModelWithId(string id)
    {
        var device = _audioDeviceObserver.GetIMMDeviceFromInternalID(id);
        return TryGetModelByIMMDevice(device);
    }

    private IMMAudioDeviceModel? TryGetModelByIMMDevice(IMMDevice? immDevice)
    {
        if (immDevice is null)
            return null;
        string endpointId = immDevice.GetId();
        if (_allAudioDevices.TryGetValue(endpointId, out var cachedModel))
            return cachedModel;
        return null;
    }

    public IMMAudioDeviceModel? GetWaveSoftwareDeviceWithInternalId(string internalId)
    {
        return GetWaveSoftwareDeviceWithInternalId(internalId, true);
    }

    /// <summary>
    /// The first match is any cached model whose HardwareId contains internalId,
    /// case-insensitively, so a short internal ID can match several models and the winner depends
    /// on enumeration order. On a miss the endpoint is resolved through the observer, and a new
    /// model is built and returned without being added to the cache. The polling waits pass
    /// logErrors false, so repeated misses there log nothing.
    /// </summary>
    public IMMAudioDeviceModel? GetWaveSoftwareDeviceWithInternalId(string internalId, bool logErrors)
    {
        var device = _allAudioDevices.FirstOrDefault(obj => obj.Value.HardwareId.Contains(internalId, StringComparison.OrdinalIgnoreCase)).Value;
        if (device != null)
        {
            return device;
        }

        var id = GetDeviceIdFromInternalId(internalId);

        // Check if device exists, if not try to create it.
        if (id == null)
        {
            if (logErrors)
            {
                _log.LogWarning("Wave software device id could not be found with internal ID '{InternalId}'", internalId);
            }
            return null;
        }

        device = CreateAudioDeviceFromEndpointId(id);
        if (device != null)
        {
            return device;
        }

        if (logErrors)
        {
            _log.LogWarning("Wave software device with internal ID '{InternalId}' not found", internalId);
        }

        return null;
    }

    /// <summary>
    /// Matches a substring of the endpoint ID across every cached model, regardless of type or
    /// presence.
    /// </summary>
    public IMMAudioDeviceModel? GetWaveSoftwareInputDeviceWithDeviceId(string deviceId)
    {
        var waveSoftwareInputDevice = _allAudioDevices.FirstOrDefault(obj => obj.Value.EndpointId.Contains(deviceId, StringComparison.OrdinalIgnoreCase)).Value;
        if (waveSoftwareInputDevice == null)
        {
            _log.LogWarning("Wave software input device with device ID '{DeviceId}' not found", deviceId);
            return null;
        }
        return waveSoftwareInputDevice;
    }

    /// <summary>
    /// Tries three strategies in turn. Example: for an ID of the form SERIAL\ID, the text before
    /// the first backslash is the serial. First it looks for a cached wave model whose
    /// container-derived serial key contains SERIAL and whose HardwareId contains the internal ID.
    /// Next it tries the observer's serial-and-internal-ID search, restricted to cached models.
    /// Last, it takes any cached model whose ContainerId equals SERIAL exactly. An ID with no
    /// backslash returns null at once.
    /// </summary>
    public IMMAudioDeviceModel? GetWaveHardwareInputDeviceWithInputId(string inputId)
    {
        // inputId from wave hardware devices consists out of the serial number and the internal id, the slash is the seperation.
        var indexOfSlash = inputId.IndexOf('\\');
        if (indexOfSlash < 0)
            return null;

        var serialNumber = inputId[..indexOfSlash];
        var internalId = WaveDeviceDefinitions.GetInternalIdFromInputId(inputId);

        var device = _allAudioDevices.FirstOrDefault(obj => _audioEngine.GetSerialKeyFromContainerId(obj.Value.ContainerId).Contains(serialNumber, StringComparison.OrdinalIgnoreCase) &&
                                                                      obj.Value.HardwareId.Contains(internalId, StringComparison.OrdinalIgnoreCase) &&
                                                                      obj.Value.WaveDeviceType != WaveDeviceType.NoWaveDevice).Value;
        if (device is null)
        {
            var mmDevice = _audioDeviceObserver.GetIMMDeviceFromSerialKeyAndInternalId(serialNumber, internalId);
            device = TryGetModelByIMMDevice(mmDevice);
        }


        device ??= _allAudioDevices.FirstOrDefault(kvp => !string.IsNullOrEmpty(kvp.Value.ContainerId) && string.Equals(kvp.Value.ContainerId, serialNumber, StringComparison.OrdinalIgnoreCase)).Value;

        return device;
    }

    public IMMAudioDeviceModel? GetWaveHardwareOutputDeviceWithInputId(string inputId)
    {
        return FindWaveHardwareOutputDeviceWithInputId(_allAudioDevices.Values, inputId, _log);
    }

    /// <summary>
    /// Static and given the device list as a parameter, so it works on any collection. It first
    /// pairs the output with the wave-hardware input whose WaveLinkDeviceId matches inputId and
    /// shares its ContainerId. If that input is missing, has no container or has no paired output,
    /// it takes the first wave-hardware output whose DeviceSerial ends with the serial parsed from
    /// inputId. log is optional and used only when no serial can be parsed.
    /// </summary>
    internal static IMMAudioDeviceModel? FindWaveHardwareOutputDeviceWithInputId(IEnumerable<IMMAudioDeviceModel> audioDevices, string inputId, ILogger<AudioDeviceManager>? log = null)
    {
        var inputDevice = audioDevices.FirstOrDefault(audioDeviceModel => audioDeviceModel.DeviceType == AudioDeviceType.WaveHardwareInputDevice &&
                                                      string.Equals(audioDeviceModel.WaveLinkDeviceId.Id, inputId, StringComparison.OrdinalIgnoreCase));

        if (!string.IsNullOrEmpty(inputDevice?.ContainerId))
        {
            var outputDevice = audioDevices.FirstOrDefault(audioDeviceModel => audioDeviceModel.DeviceType == AudioDeviceType.WaveHardwareOutputDevice &&
                                                           string.Equals(audioDeviceModel.ContainerId, inputDevice.ContainerId, StringComparison.OrdinalIgnoreCase));
            if (outputDevice != null)
            {
                return outputDevice;
            }
        }

        var serialNumber = WaveDeviceDefinitions.GetSerialNumberFromInputId(inputId);
        if (string.IsNullOrEmpty(serialNumber))
        {
            log?.LogError("Serial number is null or empty for InputID: {InputId}", inputId);
            return null;
        }

        return audioDevices.FirstOrDefault(audioDeviceModel => audioDeviceModel.DeviceType == AudioDeviceType.WaveHardwareOutputDevice &&
                                           !string.IsNullOrEmpty(audioDeviceModel.DeviceSerial) &&
                                           audioDeviceModel.DeviceSerial.EndsWith(serialNumber, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Resolves a plain hardware output from the serial part of an input ID by a suffix match on
    /// SerialKey, and returns null with an error log when no serial can be parsed.
    /// </summary>
    public IMMAudioDeviceModel? GetHardwareOutputDeviceWithInputId(string inputId)
    {
        var serialNumber = WaveDeviceDefinitions.GetSerialNumberFromInputId(inputId);
        if (string.IsNullOrEmpty(serialNumber))
        {
            _log.LogError("Serial number is null or empty for InputID: {InputId}", inputId);
            return null;
        }
        return _allAudioDevices.Values.FirstOrDefault(audioDeviceModel => audioDeviceModel.DeviceType == AudioDeviceType.HardwareOutputDevice &&
                                                audioDeviceModel.SerialKey.EndsWith(serialNumber));
    }

    /// <summary>
    /// Exact, case-insensitive endpoint-ID lookup that returns any cached model, present or not,
    /// whatever its type. It is also the lookup used for wave hardware outputs.
    /// </summary>
    public IMMAudioDeviceModel? GetHardwareOutputDeviceWithOutputId(string outputId)
    {
        if (!_allAudioDevices.TryGetValue(outputId, out var audioDevice))
        {
            _log.LogError("Hardware output device with ID '{OutputId}' not found", outputId);
            return null;
        }
        return audioDevice;
    }

    public List<AudioDeviceInfo> GetAllWaveHardwareDevices()
    {
        return GetAllAudioDevicesByType(AudioDeviceType.WaveHardwareInputDevice).Select(AudioDeviceInfo.New).ToList();
    }

    /// <summary>
    /// Exact endpoint-ID lookup with no logging and no presence check.
    /// </summary>
    public IMMAudioDeviceModel? GetHardwareInputDeviceWithInputId(string inputId)
    {
        return _allAudioDevices.TryGetValue(inputId, out var audioDevice) ? audioDevice : null;
    }

    /// <summary>
    /// Only the two input types are handled; any other type returns null. If the internal ID
    /// resolves to an endpoint through the observer, that endpoint's cached model is returned by
    /// substring match. Otherwise an unused pipeline endpoint is requested from the observer: a
    /// mic-pipeline one first for wave hardware inputs, then a software-input one for both types.
    /// Only a cached model is returned.
    /// </summary>
    public IMMAudioDeviceModel? GetPipelineDevice(AudioDeviceType inputType, string pipelineDeviceInternalId)
    {
        switch (inputType)
        {
            case AudioDeviceType.WaveHardwareInputDevice:
            case AudioDeviceType.HardwareInputDevice:
                {
                    // Need to cover both WSE mic and software devices as users might be using a Wave device already or upgrading devices again
                    var deviceIdToLook = GetDeviceIdFromInternalId(pipelineDeviceInternalId);

                    if (!string.IsNullOrEmpty(pipelineDeviceInternalId) && !string.IsNullOrEmpty(deviceIdToLook))
                    {
                        return GetWaveSoftwareInputDeviceWithDeviceId(deviceIdToLook);
                    }

                    IMMDevice? immPipelineDevice = null;
                    if (inputType == AudioDeviceType.WaveHardwareInputDevice)
                    {
                        immPipelineDevice = _audioDeviceObserver.GetUnusedWavePipelineDevice(AudioDeviceType.WaveMicPipelineDevice, false);
                    }
                    if (immPipelineDevice == null)
                    {
                        immPipelineDevice = _audioDeviceObserver.GetUnusedWavePipelineDevice(AudioDeviceType.WaveSoftwareInputDevice, true);
                    }

                    return TryGetModelByIMMDevice(immPipelineDevice);
                }
        }

        return null;
    }

    /// <summary>
    /// IDs that PresentationFakeDeviceIdentity recognises as fake are skipped before anything is
    /// logged or queued. The visibility write is queued on the dispatcher, so the change happens
    /// after this method returns.
    /// </summary>
    public void UpdateWaveDeviceVisibility(string inIMMDeviceID, bool inVisibility)
    {
        if (PresentationFakeDeviceIdentity.IsFakeEndpointId(inIMMDeviceID))
        {
            return;
        }

        _log.LogInformation("Started setting visibility of device '{DeviceId}' to visibility {Visibility}",
            inIMMDeviceID, inVisibility);
        _dispatcherQueue.TryEnqueue(() =>
        {
            _policyConfigClient.SetEndpointVisibility(inIMMDeviceID, inVisibility, _log);
        });
    }

    /// <summary>
    /// Used only to keep these wave and virtual types out of the event tracker's
    /// device-initialisation reports.
    /// </summary>
    private static bool IsVirtualOrWaveInputDevice(IMMAudioDeviceModel device)
    {
        return device.DeviceType switch
        {
            AudioDeviceType.WaveHardwareInputDevice or
            AudioDeviceType.WaveSoftwareInputDevice or
            AudioDeviceType.WaveMicPipelineDevice or
            AudioDeviceType.WaveSoftwareOutputDevice => true,
            _ => false
        };
    }

    /// <summary>
    /// Blocks the calling thread until the thread-pool task finishes. GetResult rethrows the task's
    /// exception unwrapped, so a COMException from inside reaches the filters below. The
    /// service-not-running HRESULT is routed to the one-shot notification, other COM errors and
    /// data-retrieval failures are logged, and these cases return null. The new model is subscribed
    /// to the service-not-running event but is not added to any cache here.
    /// </summary>
    private MMAudioDeviceModel? CreateAudioDeviceFromEndpointId(string endpointId)
    {
        try
        {
            // Run the device creation on the thread pool and block until done.
            return Task.Run(() =>
            {
                var device = _audioDeviceObserver.GetIMMDeviceFromEndpointId(endpointId);
                if (device is null)
                {
                    _log.LogError("IMMDevice is null for endpoint ID: {EndpointId}", endpointId);
                    return null;
                }

                try
                {
                    MMAudioDeviceModel deviceModel = new(device, _audioEngine, _audioDeviceObserver, _loggerFactory);
                    deviceModel.WindowsAudioServiceNotRunningDetected += OnDeviceWindowsAudioServiceNotRunningDetected;
                    if (_signalEventTracking && !IsVirtualOrWaveInputDevice(deviceModel))
                    {
                        _eventTrackerService.Value.DeviceInitializedEvent(deviceModel);
                    }

                    return deviceModel;
                }
                catch (DataRetrievalFailedException ex)
                {
                    _log.LogError(ex, "Data retrieval failed for device with endpoint ID: {EndpointId}", endpointId);
                    return null;
                }
            }).GetAwaiter().GetResult();
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            _log.LogWarning(ex, "Windows audio service is not running while creating AudioDeviceModel from endpoint ID: {EndpointId}", endpointId);
            NotifyWindowsAudioServiceNotRunning();
            return null;
        }
        catch (COMException ex)
        {
            _log.LogError(ex, "Failed to create AudioDeviceModel from endpoint ID: {EndpointId}", endpointId);
            return null;
        }
    }

    private void OnDeviceWindowsAudioServiceNotRunningDetected(object? sender, EventArgs e)
    {
        NotifyWindowsAudioServiceNotRunning();
    }

    /// <summary>
    /// Interlocked.Exchange returns the old value, so only the first report after construction or
    /// TeardownForRestart raises the event; later reports return early.
    /// </summary>
    private void NotifyWindowsAudioServiceNotRunning()
    {
        if (Interlocked.Exchange(ref _windowsAudioServiceNotRunningDetectedRaised, 1) == 1)
        {
            return;
        }

        WindowsAudioServiceNotRunningDetected?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Builds or refreshes one output model per entry in WaveXlrProOutputMapping. The display name
    /// is the mapping's name plus a postfix. By default the postfix is the model name in
    /// parentheses, but if a cached WaveXLRPro device's FriendlyName contains '(', the text from
    /// the last '(' onward is reused. Example: FriendlyName 'Mic (X Y)' gives postfix '(X Y)', so
    /// entry name 'Out 1' becomes 'Out 1(X Y)'. A missing serial is only logged, and the models are
    /// then built with an empty serial.
    /// </summary>
    private void CreateWaveXLRProOutputDevices()
    {
        string? serialNumber = GetXLRProDeviceSerial();

        if (string.IsNullOrEmpty(serialNumber))
        {
            _log.LogWarning("Could not resolve XLR Pro device serial for output device creation");
        }

        var xlrProWavelinkDevice = GetAllAudioDevices().FirstOrDefault(dev => dev.WaveDeviceType == WaveDeviceType.WaveXLRPro);
        var xlrProName = xlrProWavelinkDevice?.FriendlyName ?? string.Empty;
        if (string.IsNullOrEmpty(xlrProName))
        {
            _log.LogWarning("Could not find XLR Pro device when creating XLR Pro output devices");
        }

        string xlrProNamePostfix = $"(Obvoto {WaveDeviceDefinitions.GetModelName(WaveDeviceType.WaveXLRPro)})";

        // When the FriendlyName already has a parenthesized postfix, that postfix is reused
        var openParenIndex = xlrProName.LastIndexOf('(');
        if (openParenIndex >= 0)
        {
            xlrProNamePostfix = xlrProName[openParenIndex..];
        }

        // Entries already cached are only refreshed and reported as Updated, so calling this again
        // builds no duplicates.
        foreach (var mapping in WaveDeviceDefinitions.WaveXlrProOutputMapping)
        {
            if (_allAudioDevices.TryGetValue(mapping.Key, out var existingDevice))
            {
                existingDevice.RefreshState();
                RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(existingDevice, existingDevice.DeviceState));
                RaiseAudioDeviceChange(existingDevice, DeviceAction.Updated);
                _log.LogInformation("Updated device '{DisplayName}' to state {DeviceState} with ID: {DeviceId}",
                    existingDevice.Name, existingDevice.DeviceState, mapping.Key);
            }
            else
            {
                var logger = _loggerFactory.CreateLogger<MMWaveXlrProOutputDeviceModel>();
                MMWaveXlrProOutputDeviceModel deviceModel = new(mapping.Value.Item1, mapping.Value.Item2, mapping.Value.Item3, mapping.Value.Item3 + xlrProNamePostfix,
                    mapping.Value.Item4, mapping.Value.Item4, serialNumber ?? string.Empty, _audioEngine, logger);

                if (deviceModel is not null)
                {
                    deviceModel.SettingWriteRequested += OnXlrProOutputSettingWriteRequested;
                    if (_allAudioDevices.TryAdd(deviceModel.EndpointId, deviceModel))
                    {
                        RaiseAudioDeviceStateUpdated(new AudioDeviceUpdate(deviceModel, deviceModel.DeviceState));
                        RaiseAudioDeviceChange(deviceModel, DeviceAction.Added);
                        _log.LogInformation("Added device '{DisplayName}' with ID: {DeviceId}", deviceModel.Name, deviceModel.WaveLinkDeviceId.Id);
                    }
                }
            }
        }

        // Detaching before attaching keeps a single subscription however often this runs; reading
        // Value resolves the lazy service here.
        _deviceSupportService.Value.WaveDeviceSettingsUpdated -= ForwardXlrProFirmwareSettingUpdated;
        _deviceSupportService.Value.WaveDeviceSettingsUpdated += ForwardXlrProFirmwareSettingUpdated;
    }

    /// <summary>
    /// Writes requested by an output model go to the device-support service, addressed by that
    /// model's serial and wave type; senders of any other type are ignored.
    /// </summary>
    private void OnXlrProOutputSettingWriteRequested(object? sender, (DeviceSettingParameter parameter, object value) request)
    {
        if (sender is not MMWaveXlrProOutputDeviceModel device)
            return;

        _deviceSupportService.Value.SetDeviceSettingsParameterByDeviceSerial(device.DeviceSerial, device.WaveDeviceType, request.parameter, request.value);
    }

    /// <summary>
    /// Routes a firmware setting change to every output model whose non-empty serial occurs inside
    /// the update's inputId. The empty check matters because every string contains the empty
    /// string, so serial-less models would otherwise receive every update.
    /// </summary>
    private void ForwardXlrProFirmwareSettingUpdated(object? sender, WaveDeviceSettingUpdate update)
    {
        foreach (var device in _allAudioDevices.Values.OfType<MMWaveXlrProOutputDeviceModel>())
        {
            if (!string.IsNullOrEmpty(device.DeviceSerial) && update.inputId.Contains(device.DeviceSerial, StringComparison.OrdinalIgnoreCase))
            {
                device.OnFirmwareOutputSettingChanged(update.parameter);
            }
        }
    }

    /// <summary>
    /// Returns the serial of the first open device whose PID maps to WaveXLRPro, or null when none
    /// is open.
    /// </summary>
    private string? GetXLRProDeviceSerial()
    {
        var openDeviceInfos = _audioEngine.GetOpenDeviceInfos();
        foreach (var deviceInfo in openDeviceInfos)
        {
            var waveDeviceType = ((uint)deviceInfo.Pid).GetWaveDeviceTypeFromDevicePID();
            if (waveDeviceType == WaveDeviceType.WaveXLRPro)
            {
                return deviceInfo.Serial;
            }
        }
        return null;
    }

    /// <summary>
    /// Substring search over the static mapping keys: the first key found inside deviceID decides
    /// the type, so with overlapping keys the mapping's enumeration order matters. IDs that match
    /// no key are Unknown, which GetDisabledHardwareDeviceInformations uses to tell hardware from
    /// wave endpoints.
    /// </summary>
    internal static AudioDeviceType GetAudioDeviceTypeFromDeviceID(string deviceID, EDataFlow immDeviceType)
    {
        // Search through our device mapping to see if the curreth device matches the ID of one of the devices of WaveLink
        foreach (var mapping in WaveDeviceDefinitions.Mapping)
        {
            if (deviceID.Contains(mapping.Key, StringComparison.OrdinalIgnoreCase))
            {
                return mapping.Value.Item2;
            }
        }

        return AudioDeviceType.Unknown;
    }

    /// <summary>
    /// Same substring match as GetAudioDeviceTypeFromDeviceID, returning the mapping's internal
    /// name instead of the type.
    /// </summary>
    public static string? GetInternalIDFromDeviceID(string deviceID)
    {
        return WaveDeviceDefinitions.Mapping.FirstOrDefault(obj => deviceID.Contains(obj.Key, StringComparison.OrdinalIgnoreCase)).Value.Item1;
    }

    public string? GetDeviceIdFromInternalId(string internalId)
    {
        var device = _audioDeviceObserver.GetIMMDeviceFromInternalID(internalId);
        return device?.GetId();
    }

    /// <summary>
    /// Exact case-insensitive lookups in the static mapping: this one maps a key to its name, and
    /// the next maps a name back to its key.
    /// </summary>
    public static string? GetInternalNameFromInternalId(string internalId)
    {
        return WaveDeviceDefinitions.Mapping.FirstOrDefault(obj => obj.Key.Equals(internalId, StringComparison.OrdinalIgnoreCase)).Value.Item1;
    }

    public static string? GetInternalIdFromInternalName(string internalName)
    {
        return WaveDeviceDefinitions.Mapping.FirstOrDefault(obj => obj.Value.Item1.Equals(internalName, StringComparison.OrdinalIgnoreCase)).Key;
    }

    /// <summary>
    /// Input IDs whose internal-ID part is a key of the static mapping take that entry's type; any
    /// other ID is treated as HardwareInputDevice and ends in an exact endpoint-ID lookup.
    /// LoadDefaultDeviceConfiguration also passes output IDs here, and they reach the same exact
    /// lookup when they are not in the mapping.
    /// </summary>
    public IMMAudioDeviceModel? GetAudioDeviceFromInputId(string inputId)
    {
        AudioDeviceType deviceType;
        if (WaveDeviceDefinitions.Mapping.TryGetValue(WaveDeviceDefinitions.GetInternalIdFromInputId(inputId), out var mappingEntry))
        {
            deviceType = mappingEntry.Item2;
        }
        else
        {
            // Not a virtual software device, so it must be a physical hardware or wave hardware device.
            // Fall back to HardwareInputDevice so GetAudioDeviceModelWithTypeAndID can resolve the device by its full endpoint ID.
            deviceType = AudioDeviceType.HardwareInputDevice;
        }

        return GetAudioDeviceModelWithTypeAndID(deviceType, inputId);
    }

    /// <summary>
    /// Exact lookup that logs a warning on a miss, unlike GetHardwareInputDeviceWithInputId.
    /// </summary>
    public IMMAudioDeviceModel? GetAudioDeviceByEndpointId(string endpointId)
    {
        if (_allAudioDevices.TryGetValue(endpointId, out var device))
        {
            return device;
        }

        _log.LogWarning("Audio device with endpoint ID '{EndpointId}' not found", endpointId);
        return null;
    }

    public Task InitializeAsync(AppActivationArguments args) => InitializeAsync(args, CancellationToken.None);

    /// <summary>
    /// Enumeration starts first so that added and state notifications fill the cache while the wait
    /// polls. If the expected software endpoints never all become ready, the method throws
    /// IncompleteDriverInstallationException, and cancellation surfaces as
    /// OperationCanceledException from the wait. The hardware-mixing output models are built only
    /// when that mode is enabled at this point.
    /// </summary>
    public async Task InitializeAsync(AppActivationArguments args, CancellationToken ct)
    {
        StartEnumerating();

        bool startupReady = await WaitForWaveSoftwareDevicesAsync(GetExpectedSoftwareDeviceIds(), ct);
        if (!startupReady)
        {
            throw new IncompleteDriverInstallationException();
        }

        if (_hardwareMixingObserver.IsHardwareMixingEnabled)
        {
            CreateWaveXLRProOutputDevices();
        }
    }

    /// <summary>
    /// Returns the Wave Software device IDs expected for the current hardware mixing mode.
    /// </summary>
    private IReadOnlyList<string> GetExpectedSoftwareDeviceIds()
    {
        // The mode is read on every call, so the resume wait expects the set that matches the mode
        // current at resume.
        if (_hardwareMixingObserver.IsHardwareMixingEnabled)
        {
            // Hardware-mixed mode: hardware input and output channels.
            return [..WaveDeviceDefinitions._hardwareInputChannelIds, ..WaveDeviceDefinitions._hardwareOutputChannelIds];
        }
        else
        {
            // Software-mixed mode: virtual inputs, mic pipeline devices and virtual outputs.
            return [..WaveDeviceDefinitions._virtualInputChannelIds
                .Concat(WaveDeviceDefinitions._micPipelineDeviceIds)
                .Concat(WaveDeviceDefinitions._virtualOutputChannelIds)];
        }
    }

    /// <summary>
    /// Waits for the expected Wave Software devices to be started, using a progressive timeout
    /// that resets whenever new devices appear. Each delay runs on _timeProvider.
    /// </summary>
    private Task<bool> WaitForWaveSoftwareDevicesAsync(IReadOnlyList<string> expectedDeviceIds)
        => WaitForWaveSoftwareDevicesAsync(expectedDeviceIds, CancellationToken.None);

    /// <summary>
    /// Polls every 100 ms on _timeProvider. The timeout counts from the last time the number of
    /// ready endpoints rose above its previous best, so a drop and a recovery to the same count do
    /// not extend it. Example: with timeout T, two endpoints ready at start and a third at 4 s, the
    /// deadline moves from T to 4 s plus T. Only Active or Disabled endpoints count, and an empty
    /// list returns true at once. IDs must be distinct, because found IDs are counted as a set.
    /// </summary>
    private async Task<bool> WaitForWaveSoftwareDevicesAsync(IReadOnlyList<string> expectedDeviceIds, CancellationToken ct)
    {
        var timeout = IAudioDeviceManager.SoftwareDevicesStartupTimeout;
        var lastProgress = _timeProvider.GetTimestamp();
        int previousCount = 0;
        int expectedCount = expectedDeviceIds.Count;

        _log.LogInformation("Waiting for all Wave Software devices to be started");

        while (true)
        {
            ct.ThrowIfCancellationRequested();

            var foundIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var id in expectedDeviceIds)
            {
                // A resolved but uncached endpoint gets a fresh, uncached model from
                // GetWaveSoftwareDeviceWithInternalId on each poll, so its readiness is judged
                // anew every time.
                var device = GetWaveSoftwareDeviceWithInternalId(id, logErrors: false);
                if (device != null && device.DeviceState is DEVICE_STATE.DEVICE_STATE_ACTIVE or DEVICE_STATE.DEVICE_STATE_DISABLED)
                {
                    _log.LogDebug("Wave Software device started | {Name,-20} | {InternalId,-30} | {DeviceId} | {State}",
                        device.Name, id, device.EndpointId, device.DeviceState);
                    foundIds.Add(id);
                }
            }

            int currentCount = foundIds.Count;

            // If new device(s) appeared, reset the progress timer
            if (currentCount > previousCount)
            {
                _log.LogInformation("New Wave Software device(s) detected ({Count}/{Expected}), resetting timeout",
                    currentCount, expectedCount);
                lastProgress = _timeProvider.GetTimestamp();
                previousCount = currentCount;
            }

            // Check if all expected devices are ready
            if (currentCount == expectedCount)
            {
                _log.LogInformation("All Wave Software devices started");
                return true;
            }

            // Check if we've timed out without progress
            if (_timeProvider.GetElapsedTime(lastProgress) >= timeout)
            {
                var missing = expectedDeviceIds.Where(id => !foundIds.Contains(id));
                _log.LogError("Timeout waiting for Wave Software devices to start. {Count}/{Expected} devices started after {Elapsed}s. Missing: {MissingIds}. Driver installation may be incomplete.",
                    currentCount, expectedCount, _timeProvider.GetElapsedTime(lastProgress).TotalSeconds, string.Join(", ", missing));
                return false;
            }

            await Task.Delay(TimeSpan.FromMilliseconds(100), _timeProvider, ct);
        }
    }

    /// <summary>
    /// Mirror of <see cref="WaitForWaveSoftwareDevicesAsync"/> for an explicit set of hardware endpoint IDs. Waits until
    /// every expected endpoint is present in the model. Returns false if the timeout elapses.
    /// </summary>
    private Task<bool> WaitForHardwareEndpointsAsync(IReadOnlyList<string> expectedEndpointIds)
        => WaitForHardwareEndpointsAsync(expectedEndpointIds, CancellationToken.None);

    /// <summary>
    /// Unlike the software wait, an endpoint counts only if it is cached and present, and IDs are
    /// counted per list entry rather than as a set. Two limits apply: a no-progress limit measured
    /// from the last rise, and an overall limit measured from the start. If endpoints keep
    /// trickling in just inside the no-progress limit, that limit never fires, but the wait still
    /// stops at the overall limit.
    /// </summary>
    private async Task<bool> WaitForHardwareEndpointsAsync(IReadOnlyList<string> expectedEndpointIds, CancellationToken ct)
    {
        // Stop early when no progress was made for a while, and bail unconditionally at an overall ceiling.
        var noProgressTimeout = IAudioDeviceManager.HardwareEndpointsResumeNoProgressTimeout;
        var overallTimeout = IAudioDeviceManager.HardwareEndpointsResumeOverallTimeout;
        var started = _timeProvider.GetTimestamp();
        var lastProgress = started;
        int previousCount = 0;
        int expectedCount = expectedEndpointIds.Count;

        _log.LogInformation("Waiting for {Count} hardware endpoint(s) to return to DEVICE_STATE_ACTIVE.", expectedCount);

        while (true)
        {
            ct.ThrowIfCancellationRequested();

            int currentCount = 0;
            foreach (var id in expectedEndpointIds)
            {
                if (_allAudioDevices.TryGetValue(id, out var device) && device.IsPresent)
                    currentCount++;
            }

            if (currentCount > previousCount)
            {
                _log.LogInformation("Hardware endpoint(s) ACTIVE ({Count}/{Expected}), resetting timeout",
                    currentCount, expectedCount);
                lastProgress = _timeProvider.GetTimestamp();
                previousCount = currentCount;
            }

            if (currentCount == expectedCount)
            {
                _log.LogInformation("All Hardware endpoints available");
                return true;
            }

            var elapsedSinceProgress = _timeProvider.GetElapsedTime(lastProgress);
            var elapsedOverall = _timeProvider.GetElapsedTime(started);
            if (elapsedSinceProgress >= noProgressTimeout || elapsedOverall >= overallTimeout)
            {
                var missing = expectedEndpointIds.Where(id => !_allAudioDevices.TryGetValue(id, out var dev) || !dev.IsPresent);
                _log.LogWarning("Giving up waiting for hardware endpoints. {Count}/{Expected} active after {Elapsed}s ({Reason}). Missing: {Missing}",
                    currentCount, expectedCount, elapsedOverall.TotalSeconds,
                    elapsedOverall >= overallTimeout ? "overall deadline" : "no further progress",
                    string.Join(", ", missing));
                return false;
            }

            await Task.Delay(TimeSpan.FromMilliseconds(100), _timeProvider, ct);
        }
    }

    // On suspend the present hardware endpoints are snapshotted; on resume the app waits for the Wave Software
    // devices and those endpoints before signalling that post-hibernation recovery is complete.
    private async void OnSystemPowerStateChanged(object? sender, SystemSuspendStatus status)
    {
        try
        {
            if (status == SystemSuspendStatus.Entering)
            {
                // Mark recovery as in progress before _audioPipelines.BeginRecoveryEpoch runs.
                Interlocked.Exchange(ref _isPostHibernationRecoveryInProgress, 1);
                // Exchange returns the previous value, so BeginRecoveryEpoch runs only for the
                // first of Entering or AutoResume in a cycle; the resume's finally block re-arms
                // it by resetting the flag to 0.
                if (Interlocked.Exchange(ref _recoveryEpochOpened, 1) == 0)
                    _audioPipelines.BeginRecoveryEpoch();

                // Capture the present hardware endpoints before the suspend completes.
                _hardwareEndpointsPresentAtSuspend = [.. _allAudioDevices.Values
                    .Where(d => d.DeviceType.IsHardwareDevice() && d.IsPresent)
                    .Select(d => d.EndpointId)];
                _log.LogInformation(
                    "System entering suspend. Snapshotted {Count} hardware endpoint(s) to wait for on resume.",
                    _hardwareEndpointsPresentAtSuspend.Count);
            }
            else if (status == SystemSuspendStatus.AutoResume)
            {
                // Repeated here so a resume that arrives without a seen Entering still marks
                // recovery and opens the epoch. In that case the snapshot is empty and the
                // hardware wait is skipped.
                Interlocked.Exchange(ref _isPostHibernationRecoveryInProgress, 1);
                if (Interlocked.Exchange(ref _recoveryEpochOpened, 1) == 0)
                    _audioPipelines.BeginRecoveryEpoch();

                try
                {
                    _log.LogInformation("System resumed from sleep. Checking WavelinkSEService and Wave Software device availability.");

                    // Only checks whether any process with that name exists and logs the result;
                    // the waits below run either way. Each Process object is disposed right after
                    // counting.
                    var wavelinkServiceProcesses = System.Diagnostics.Process.GetProcessesByName("WavelinkSEService");
                    bool wavelinkRunning = wavelinkServiceProcesses.Length > 0;
                    foreach (var proc in wavelinkServiceProcesses)
                        proc.Dispose();

                    if (wavelinkRunning)
                        _log.LogInformation("WavelinkSEService is running after system resume.");
                    else
                        _log.LogError("WavelinkSEService is not running after system resume.");

                    // Run the software-device wait and the snapshot-based hardware-endpoint wait in parallel.
                    Task<bool> softwareWait = WaitForWaveSoftwareDevicesAsync(GetExpectedSoftwareDeviceIds());
                    // Neither wait gets a cancellation token, so both run until they succeed or
                    // hit their own timeouts. With an empty snapshot the hardware side completes
                    // immediately as true.
                    Task<bool> hardwareWait = _hardwareEndpointsPresentAtSuspend.Count > 0
                        ? WaitForHardwareEndpointsAsync(_hardwareEndpointsPresentAtSuspend)
                        : Task.FromResult(true);
                    await Task.WhenAll(softwareWait, hardwareWait);

                    // Both tasks have completed after WhenAll, so reading Result does not block.
                    if (!softwareWait.Result)
                        _log.LogError("Wave Software devices not available after system resume. WavelinkSEService may not have restarted.");
                    else
                        _log.LogInformation("All Wave Software devices available after system resume.");

                    if (_hardwareEndpointsPresentAtSuspend.Count > 0)
                    {
                        if (!hardwareWait.Result)
                            _log.LogWarning("Hardware endpoints not all available after system resume; raising PostHibernationRecoveryCompleted anyway so consumers can recover with what's currently present.");
                        else
                            _log.LogInformation("All hardware endpoints available after system resume.");
                    }
                }
                finally
                {
                    // The finally block runs even when a wait throws. It empties the snapshot,
                    // clears both flags and raises the completion event on every path, and a throw
                    // from the try block still reaches the outer catch after the event.
                    _hardwareEndpointsPresentAtSuspend = [];

                    Interlocked.Exchange(ref _isPostHibernationRecoveryInProgress, 0);
                    Interlocked.Exchange(ref _recoveryEpochOpened, 0);

                    // Signal that the post-resume work is complete on every exit path.
                    PostHibernationRecoveryCompleted?.Invoke(this, EventArgs.Empty);
                }

            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Error handling system power state change");
        }
    }

    /// <summary>
    /// Stops enumeration first so no observer handler runs during teardown. It then detaches the
    /// constructor's subscriptions and those on cached models. The lazy device-support service is
    /// touched only if it was already created, so disposal never resolves it. The countdown is
    /// disposed after its Elapsed handler is detached, and cached models stay in the dictionary.
    /// </summary>
    public void Dispose()
    {
        StopEnumerating();
        _usbDeviceWatcher.ObvotoWaveDeviceUsbConnected -= _usbConnectedHandler;
        _usbDeviceWatcher.ObvotoWaveDeviceUsbDisconnected -= _usbDisconnectedHandler;
        _usbDeviceWatcher.Stop();

        foreach (var device in _allAudioDevices.Values)
        {
            if (device is MMAudioDeviceModel mmDevice)
            {
                mmDevice.WindowsAudioServiceNotRunningDetected -= OnDeviceWindowsAudioServiceNotRunningDetected;
            }
            else if (device is MMWaveXlrProOutputDeviceModel xlrProDevice)
            {
                xlrProDevice.SettingWriteRequested -= OnXlrProOutputSettingWriteRequested;
            }
        }

        if (_deviceSupportService.IsValueCreated)
        {
            _deviceSupportService.Value.WaveDeviceSettingsUpdated -= ForwardXlrProFirmwareSettingUpdated;
        }
        PolicyConfigNotificationManager.Instance.WillSetEndpointVisibility -= OnWillSetEndpointVisibility;
        _blockedDefaultDeviceChangeNotificationsCountdown.Elapsed -= OnBlockedDefaultDeviceChangeCountdownElapsed;
        _powerManager.SystemSuspendStatusChanged -= OnSystemPowerStateChanged;
        _blockedDefaultDeviceChangeNotificationsCountdown.Dispose();
    }
    /// <summary>
    /// Prepares this instance for another InitializeAsync. Enumeration and the subscriptions on
    /// models go, but the USB watcher, power, visibility and countdown subscriptions stay. The
    /// cache is emptied, so the next enumeration recreates every model.
    /// </summary>
    public void TeardownForRestart()
    {
        _log.LogInformation("Tearing down AudioDeviceManager for restart");
        StopEnumerating();

        foreach (var device in _allAudioDevices.Values)
        {
            if (device is MMAudioDeviceModel mmDevice)
            {
                mmDevice.WindowsAudioServiceNotRunningDetected -= OnDeviceWindowsAudioServiceNotRunningDetected;
            }
            else if (device is MMWaveXlrProOutputDeviceModel xlrProDevice)
            {
                xlrProDevice.SettingWriteRequested -= OnXlrProOutputSettingWriteRequested;
            }
        }

        if (_deviceSupportService.IsValueCreated)
        {
            _deviceSupportService.Value.WaveDeviceSettingsUpdated -= ForwardXlrProFirmwareSettingUpdated;
        }

        _allAudioDevices.Clear();

        // The default-device lock and preferences are cleared deliberately: the restart re-enumerates the full device set.
        LockDefaultInputDevice = false;
        LockDefaultOutputDevice = false;
        // The lock flags go through their setters and raise PersistedStateChanged when they were
        // true. The preferences are cleared on the fields directly, so no event fires and no
        // default write is queued for them.
        _preferredDefaultInputDevice = null;
        _preferredDefaultOutputDevice = null;
        _deferredDefaultEndpointIds.Clear();

        using (var capturedDefaultDeviceLockScope = _capturedDefaultDeviceLock.EnterScope())
        {
            _capturedDefaultOutputForVisibilityChange = null;
            _capturedDefaultInputForVisibilityChange = null;
        }

        // Re-arms the one-shot latch so the next service-not-running report after the restart
        // raises the event again.
        Interlocked.Exchange(ref _windowsAudioServiceNotRunningDetectedRaised, 0);
    }
    /// <summary>
    /// An iterator, so nothing runs until enumeration, and the snapshot of known IDs is taken at
    /// that moment. It yields one disabled plain-hardware entry for each disabled endpoint that is
    /// neither cached nor matched by the static mapping, with full volume and not muted. Capture
    /// endpoints become inputs, and every other flow becomes an output.
    /// </summary>
    public IEnumerable<IOAudioDeviceInformation> GetDisabledHardwareDeviceInformations()
    {
        var alreadyKnown = new HashSet<string>(_allAudioDevices.Keys, StringComparer.OrdinalIgnoreCase);

        foreach (var (endpointId, deviceId, name, friendlyName, dataFlow) in _audioDeviceObserver.GetDisabledEndpoints())
        {
            if (alreadyKnown.Contains(endpointId)) continue;
            // Only add devices that are NOT Wave devices.
            if (GetAudioDeviceTypeFromDeviceID(deviceId, dataFlow) != AudioDeviceType.Unknown)
                continue;
            var audioDeviceType = dataFlow == EDataFlow.eCapture ? AudioDeviceType.HardwareInputDevice : AudioDeviceType.HardwareOutputDevice;
            yield return new IOAudioDeviceInformation
            {
                EndpointId = endpointId,
                WaveLinkDeviceId = string.Empty,
                Name = name,
                FriendlyName = friendlyName,
                IsMuted = false,
                Volume = 1f,
                DeviceType = audioDeviceType,
                DeviceState = DEVICE_STATE.DEVICE_STATE_DISABLED
            };
        }
    }

    /// <summary>
    /// Lazily projects every cached model, present or not, through IOAudioDeviceInformation.Create.
    /// </summary>
    public IEnumerable<IOAudioDeviceInformation> GetAllIODeviceInformation()
    {
        return GetAllAudioDevices().Select(IOAudioDeviceInformation.Create);
    }

    /// <summary>
    /// Same projection, keeping only models that satisfy predicate; the filter also runs at
    /// enumeration time.
    /// </summary>
    public IEnumerable<IOAudioDeviceInformation> GetAllIODeviceInformation(Func<IMMAudioDeviceModel, bool> predicate)
    {
        return GetAllAudioDevices().Where(device => predicate(device)).Select(IOAudioDeviceInformation.Create);
    }

    /// <summary>
    /// A single static client, created by the static initializer, is shared by all instances. Every
    /// write through it in this class is queued on the dispatcher.
    /// </summary>
    private static IPolicyConfig _policyConfigClient = (IPolicyConfig)new PolicyConfigClient();
}
