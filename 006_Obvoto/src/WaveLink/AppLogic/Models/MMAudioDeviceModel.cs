/*
 * Wraps one Windows audio endpoint: at construction it reads the endpoint's identity properties,
 * classifies the device from its hardware ID and data flow, and derives a serial key and a device
 * ID from them. Volume, mute and peak levels are read live from COM interfaces activated on the
 * endpoint. Volume writes go through a dispatcher and carry a process-wide context GUID, so the
 * endpoint's change callback can skip its own echoes. Per-application sessions sit in a concurrent
 * set that is filled by enumeration and by the session-created callback, and entries are removed
 * on disconnect or expiry. When a COM call reports an invalidated or removed device, TryReconnect
 * resolves the endpoint again by its ID and rebuilds the interfaces under a lock. A stopped audio
 * service is reported through an event instead.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.Audio.Endpoints;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell.PropertiesSystem;
using CommunityToolkit.WinUI.Extensions;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Media.Audio;
using Windows.Media.Devices;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.MMDeviceExceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.BaseClasses.Core.Extensions;

namespace Obvoto.WaveLink.AppLogic.Models;

internal sealed partial class MMAudioDeviceModel : IMMAudioDeviceModel, IDisposable, Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolumeCallback, IAudioSessionNotification
{
    private const int MaxCountLevelMeters = 2;

    /// <summary>
    /// The current endpoint object. TryReconnect and RefreshSessionRegistration replace it, so
    /// lambdas and helpers read the field at call time rather than keeping the constructor
    /// argument.
    /// </summary>
    private Windows.Win32.Media.Audio.IMMDevice _device;
    private readonly IAudioEngine _audioEngine;
    private ILogger<MMAudioDeviceModel> _log;
    private readonly Microsoft.Extensions.Logging.ILoggerFactory _loggerFactory;
    private Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolume _audioEndpointVolume;
    private Windows.Win32.Media.Audio.Endpoints.IAudioMeterInformation _audioMeterInformation;
    private Windows.Win32.Media.Audio.IAudioSessionManager2 _audioSessionManager;
    /// <summary>
    /// Non-null only after a meter stream has been initialized and started.
    /// InitializeMeterStreamClient checks it under _meterStreamClientLock, so at most one stream is
    /// created per endpoint.
    /// </summary>
    private Windows.Win32.Media.Audio.IAudioClient? _meterStreamClient;
    private readonly Lock _meterStreamClientLock = new();

    /// <summary>
    /// Used as a set: each session is both key and value. Entries are added on enumeration or
    /// creation and removed on disconnect, and the concurrent map lets audio-service callbacks and
    /// readers of Sessions run in parallel.
    /// </summary>
    private readonly ConcurrentDictionary<IAudioDeviceSession, IAudioDeviceSession> _sessions = new();
    private readonly IAudioDeviceObserverService _audioDeviceObserverService;
    /// <summary>
    /// Static, so every instance tags its own volume and mute writes with the same GUID for the
    /// life of the process. OnNotify compares the incoming context against it to drop notifications
    /// caused by this process.
    /// </summary>
    private static readonly Guid VolumeEventContext = Guid.NewGuid();
    /// <summary>
    /// Set once by Dispose. The volume, mute and peak accessors check it and return defaults
    /// afterwards.
    /// </summary>
    private bool _isDisposed;
    /// <summary>
    /// Counts reconnect attempts since the last successful COM call. Each successful get or set
    /// resets it to 0, and TryReconnect refuses to start once it reaches 3.
    /// </summary>
    private int _failedRequestCount;
    private readonly Lock _reconnectLock = new();
    /// <summary>
    /// Guarded by _reconnectLock, so only one reconnect runs at a time; concurrent callers return
    /// immediately.
    /// </summary>
    private bool _isReconnecting;
    /// <summary>
    /// The last volume requested through SetMasterVolume. SetMute writes it back when a legacy
    /// device is unmuted.
    /// </summary>
    private float _lastMasterVolume;
    private readonly SpatialAudioDeviceConfiguration? _spatialAudioConfiguration;
    /// <summary>
    /// Created with a 16 ms interval and ApplyMasterVolumeAsync as its callback. Every master
    /// volume write goes through it rather than straight to the endpoint.
    /// </summary>
    private readonly AudioEndpointVolumeDispatcher _volumeDispatchQueue;
    /// <summary>
    /// Set once DeviceInformation has been resolved. Later calls return it even when the device is
    /// no longer present.
    /// </summary>
    private DeviceInformation? _cachedDeviceInformation;

    /// <summary>
    /// Raised by HandleWindowsAudioServiceNotRunning whenever a COM call fails with
    /// AUDCLNT_E_SERVICE_NOT_RUNNING. It may fire once per failing call.
    /// </summary>
    internal event EventHandler? WindowsAudioServiceNotRunningDetected;

    /// <summary>
    /// True when a Windows audio enhancement is active on this endpoint: enabled system effects
    /// or an active spatial audio format.
    /// </summary>
    public bool HasWindowsAudioEnhancements { get; private set; }

    /// <summary>
    /// The order of steps matters. COM interfaces and callbacks are set up first, then the
    /// properties are read, and EndpointId must be set before TryGetSpatialAudioConfiguration
    /// builds an interface path from it. HardwareId must be resolved before DeviceType, which in
    /// turn drives the wave type, serial key and meter client. A missing required property throws
    /// DataRetrievalFailedException, as does a wave hardware device without a serial key.
    /// </summary>
    internal MMAudioDeviceModel(Windows.Win32.Media.Audio.IMMDevice mmDevice, IAudioEngine audioEngine, IAudioDeviceObserverService audioDeviceObserverService, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory)
    {
        _device = mmDevice;
        _audioEngine = audioEngine;
        _audioDeviceObserverService = audioDeviceObserverService;
        _loggerFactory = loggerFactory;
        _log = loggerFactory.CreateLogger<MMAudioDeviceModel>();

        _audioEndpointVolume = mmDevice.Activate<Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolume>();
        _audioMeterInformation = mmDevice.Activate<Windows.Win32.Media.Audio.Endpoints.IAudioMeterInformation>();

        // After this call the endpoint invokes OnNotify for volume and mute changes. Dispose or
        // TryReconnect must unregister it.
        _audioEndpointVolume.RegisterControlChangeNotify(this);

        _audioSessionManager = mmDevice.Activate<Windows.Win32.Media.Audio.IAudioSessionManager2>();
        // Registering before enumerating means a session created during enumeration still reaches
        // OnSessionCreated.
        _audioSessionManager.RegisterSessionNotification(this);
        EnumerateSessions();

        EndpointId = mmDevice.GetId();
        DeviceState = mmDevice.GetState();

        var properties = mmDevice.OpenPropertyStore(0);
        // Hardware ID, description, friendly name and container ID are required: a null value
        // aborts construction. The instance path and stable ID below fall back to an empty string.
        HardwareId = properties.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID) ?? throw new Datatypes.Exceptions.MMDeviceExceptions.DataRetrievalFailedException(EndpointId);
        Name = properties.GetValue<string>(PInvoke.PKEY_Device_DeviceDesc) ?? throw new Datatypes.Exceptions.MMDeviceExceptions.DataRetrievalFailedException(EndpointId);
        FriendlyName = properties.GetValue<string>(PInvoke.PKEY_Device_FriendlyName) ?? throw new Datatypes.Exceptions.MMDeviceExceptions.DataRetrievalFailedException(EndpointId);
        ContainerId = properties.GetValue<string>(PInvoke.PKEY_Device_ContainerId) ?? throw new Datatypes.Exceptions.MMDeviceExceptions.DataRetrievalFailedException(EndpointId);
        InstancePath = properties.GetValue<string>(PropertyKeys.PKEY_Device_InstancePath) ?? string.Empty;
        // The stable ID property is read only on Windows 11 24H2 or newer. On older systems it
        // stays empty.
        StableId = Environment.OSVersion.IsWindows11_24H2OrNewer()
            ? properties.GetValue<string>(PropertyKeys.PKEY_AudioEndpoint_StableId) ?? string.Empty
            : string.Empty;
        // Starts empty. Only the wave-device branches below assign it a value.
        SerialKey = string.Empty;

        // Cache the spatial audio configuration so spatial audio enablement on this endpoint
        // is reflected in HasWindowsAudioEnhancements.
        _spatialAudioConfiguration = TryGetSpatialAudioConfiguration(((Windows.Win32.Media.Audio.IMMEndpoint)mmDevice).GetDataFlow());
        if (_spatialAudioConfiguration != null)
        {
            _spatialAudioConfiguration.ConfigurationChanged += OnSpatialAudioConfigurationChanged;
        }

        // Runs after FriendlyName is set, because its log messages use the friendly name.
        RefreshWindowsAudioEnhancements();

        // The resolved ID replaces the raw property value before classification. Both DeviceType
        // and the device ID below therefore use the resolved form.
        HardwareId = OffloadedAudioEndpointResolver.ResolveHardwareId(HardwareId, ContainerId, _log);
        DeviceType = GetAudioDeviceTypeFromHardwareId(HardwareId, ((Windows.Win32.Media.Audio.IMMEndpoint)mmDevice).GetDataFlow());

        // Initialize specific models for wave devices
        WaveDeviceType = WaveDeviceType.NoWaveDevice;
        // Only wave hardware types get a wave type. Every other device keeps NoWaveDevice, which
        // selects the empty serial-key branch further down.
        if (DeviceType is AudioDeviceType.WaveHardwareInputDevice or AudioDeviceType.WaveHardwareOutputDevice)
        {
            WaveDeviceType = WaveDeviceExtensions.GetWaveDeviceTypeFromHardwareID(HardwareId);

            // The constant true leaves the result to the type checks alone. WaveGo and
            // ElmetecVoxara devices skip AddAllOpenDevices, and every other wave type triggers it.
            if (true && WaveDeviceType is not WaveDeviceType.WaveGo && WaveDeviceType is not WaveDeviceType.ElmetecVoxara)
            {
                // The call is skipped for the two wave types excluded in the condition above.
                _audioEngine.AddAllOpenDevices(true);
            }
        }

        if (WaveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            // Falls back to the container ID when the engine returns null or an empty serial. As a
            // result this branch always yields a non-empty key as long as ContainerId is
            // non-empty.
            var voxaraSerial = _audioEngine.GetVoxaraSerialByContainerId(ContainerId);
            SerialKey = !string.IsNullOrEmpty(voxaraSerial) ? voxaraSerial : ContainerId;
        }
        else if (WaveDeviceType == WaveDeviceType.WaveGo)
        {
            // Use the container ID when it is usable, otherwise the hardware ID.
            SerialKey = PnpContainerId.IsUsable(ContainerId) ? ContainerId : HardwareId;
        }
        else if (WaveDeviceType != WaveDeviceType.NoWaveDevice)
        {
            // For any other wave type the serial comes only from the engine. An empty result is
            // caught by the check that follows.
            var containerId = _audioEngine.GetSerialKeyFromContainerId(ContainerId);
            SerialKey = containerId;
        }

        // A wave hardware device must end up with a serial key. For example, a hardware ID that
        // classifies as WaveHardwareInputDevice but maps to NoWaveDevice skips every branch above,
        // keeps an empty SerialKey, and throws here.
        if ((DeviceType is AudioDeviceType.WaveHardwareInputDevice or AudioDeviceType.WaveHardwareOutputDevice))
        {
            if (string.IsNullOrEmpty(SerialKey))
            {
                throw new Datatypes.Exceptions.MMDeviceExceptions.DataRetrievalFailedException(EndpointId);
            }
        }
        
        // The settings model depends only on the wave type, so non-wave devices get whatever
        // CreateDeviceSettings returns for NoWaveDevice.
        DeviceSettings = WaveDeviceExtensions.CreateDeviceSettings(WaveDeviceType);

        // ElmetecVoxara is identified by its endpoint ID. All other devices are identified by the
        // hardware ID, which has already been resolved through OffloadedAudioEndpointResolver.
        var waveDeviceId = WaveDeviceType is WaveDeviceType.ElmetecVoxara
                    ? EndpointId
                    : HardwareId;

        // Combines the chosen ID, the serial key and the device type into a single identifier. It
        // is assigned only here; later refreshes do not rebuild it.
        WaveLinkDeviceId = WaveLinkDeviceId.New(waveDeviceId, SerialKey, DeviceType);

        _volumeDispatchQueue = new AudioEndpointVolumeDispatcher(
            TimeSpan.FromMilliseconds(16),
            ApplyMasterVolumeAsync);
        
        // Returns at once unless the device is a software output device.
        InitializeMeterStreamClient(mmDevice);
    }

    public string EndpointId { get; private set; }
    public string HardwareId { get; private set; }
    public string Name { get; private set; }
    public string FriendlyName { get; private set; }
    public string ContainerId { get; private set; }
    public string InstancePath { get; private set; }
    public string StableId { get; private set; }
    public string SerialKey { get; private set; }
    /// <summary>
    /// Same value as SerialKey, under the name the interface expects.
    /// </summary>
    public string DeviceSerial
    {
        get => SerialKey!;
    }
    public WaveLinkDeviceId WaveLinkDeviceId { get; }

    /// <summary>
    /// The getter reads the endpoint live. The setter only queues the value, so a read straight
    /// after a write can still return the earlier level until the dispatcher has applied it.
    /// </summary>
    public float MasterVolume
    {
        get => GetMasterVolume();
        set => SetMasterVolume(value);
    }

    public bool Mute
    {
        get => GetMute();
        set => SetMute(value);
    }

    /// <summary>
    /// Computed on each access with several COM calls, including a mute query.
    /// </summary>
    public AudioLevel PeakValues => GetPeakValues();

    /// <summary>
    /// Only the active state counts as present. Disabled, not-present and unplugged endpoints all
    /// report false.
    /// </summary>
    public bool IsPresent
    {
        get => DeviceState == Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE;
    }

    public Windows.Win32.Media.Audio.DEVICE_STATE DeviceState { get; private set; }
    public AudioDeviceType DeviceType { get; init; }
    public WaveDeviceType WaveDeviceType { get; init; }

    public DeviceSettings.IDeviceSettingsModel? DeviceSettings { get; private set; }

    public event EventHandler<float>? VolumeChanged;
    public event EventHandler<bool>? MuteChanged;
    public event EventHandler? NameChanged;
    public event EventHandler<string>? FriendlyNameChanged;
    public event EventHandler? SessionsChanged;
    public event EventHandler? StateChanged;
    public event EventHandler? WindowsAudioEnhancementsChanged;

    public IReadOnlyCollection<IAudioDeviceSession> Sessions => _sessions.AsReadOnly().Values;

    /// <summary>
    /// The suffix is stripped before writing, and the write blocks the caller until it finishes.
    /// Name keeps its old value here; it changes when RefreshName or RefreshData next reads the
    /// property store. Failures are logged, not thrown.
    /// </summary>
    public void UpdateDeviceDescription(string newName)
    {
        newName = VirtualAudioEndpointNaming.StripAdapterSuffix(newName);
        RunOnThread((device) =>
        {
            try
            {
                PROPERTYKEY deviceNamePropertyKey = PInvoke.PKEY_Device_DeviceDesc;

                _device.OpenPropertyStore(STGM.STGM_READWRITE)
                       .SetValueFromString(deviceNamePropertyKey, newName);

                _log.LogInformation("Updated windows device name of device '{DeviceId}' from '{OldDeviceName}' to '{NewDeviceName}'", EndpointId, Name, newName);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to update Windows device name for {DeviceId}", EndpointId);
            }
        });
    }

    /// <summary>
    /// Resolution order: the cache first, then a one-shot FindAllAsync over the render selector,
    /// then a DeviceWatcher for up to 5 seconds. A match is any device whose ID contains
    /// EndpointId. Returns null when the device is absent and nothing was cached, or when the
    /// watcher times out. Only successful lookups are cached.
    /// </summary>
    public async Task<DeviceInformation?> GetDeviceInformationAsync()
    {
        if (_cachedDeviceInformation != null)
        {
            return _cachedDeviceInformation;
        }

        if (!IsPresent)
        {
            _log.LogDebug("GetDeviceInformationAsync: Device '{EndpointId}' is not present and no cached DeviceInformation exists. Returning null.", EndpointId);
            return null;
        }

        var deviceSelector = MediaDevice.GetAudioRenderSelector();

        var devices = await DeviceInformation.FindAllAsync(deviceSelector);
        var deviceInfoInstance = devices.FirstOrDefault(d => d.Id.Contains(EndpointId));

        if (deviceInfoInstance != null)
        {
            _cachedDeviceInformation = deviceInfoInstance;
            _log.LogInformation("GetDeviceInformationAsync: Resolved DeviceInformation for '{EndpointId}' via FindAllAsync.", EndpointId);
            return deviceInfoInstance;
        }

        _log.LogInformation("GetDeviceInformationAsync: Device '{EndpointId}' not found via FindAllAsync despite being present. Falling back to DeviceWatcher.", EndpointId);

        // Continuations run asynchronously, so the awaiting code does not resume inside the
        // watcher's Added callback when TrySetResult completes the task.
        var deviceTcs = new TaskCompletionSource<DeviceInformation>(TaskCreationOptions.RunContinuationsAsynchronously);
        var watcher = DeviceInformation.CreateWatcher(deviceSelector);
        
        void Watcher_Added(DeviceWatcher sender, DeviceInformation info)
        {
            // The first matching Added event completes the task. Later matches are ignored because
            // TrySetResult succeeds only once.
            if (info.Id.Contains(EndpointId, StringComparison.OrdinalIgnoreCase))
                deviceTcs.TrySetResult(info);
        }

        watcher.Added += Watcher_Added;

        try
        {
            watcher.Start();

            // Whichever finishes first wins. The delay task is not cancelled and simply runs out
            // on its own.
            var completedTask = await Task.WhenAny(deviceTcs.Task, Task.Delay(TimeSpan.FromSeconds(5)));
            if (completedTask == deviceTcs.Task)
            {
                // The task has already completed here, so this await returns the result at once.
                var resolvedDeviceInfo = await deviceTcs.Task;
                _cachedDeviceInformation = resolvedDeviceInfo;
                _log.LogInformation("GetDeviceInformationAsync: Resolved DeviceInformation for '{EndpointId}' via DeviceWatcher.", EndpointId);
                return resolvedDeviceInfo;
            }

            _log.LogWarning("GetDeviceInformationAsync: Timed out waiting for DeviceWatcher to find device '{EndpointId}'.", EndpointId);
            return null;
        }
        finally
        {
            // Unsubscribing and stopping in finally covers the success, timeout and exception
            // paths alike. Stop is called only in states where the watcher accepts it.
            watcher.Added -= Watcher_Added;

            if (watcher.Status is DeviceWatcherStatus.Started or DeviceWatcherStatus.EnumerationCompleted)
            {
                watcher.Stop();
            }
        }
    }

    /// <summary>
    /// Blocks until the state has been read on a pool thread. The unplugged default is returned
    /// only if the callback does not assign a value.
    /// </summary>
    private Windows.Win32.Media.Audio.DEVICE_STATE GetState()
    {
        var state = Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_UNPLUGGED;
        RunOnThread((device) =>
        {
            state = device.GetState();
        });

        return state;
    }

    /// <summary>
    /// Returns an empty string when the property is missing or the read fails; the error is logged.
    /// </summary>
    private string GetFriendlyName()
    {
        var name = string.Empty;
        RunOnThread((device) =>
        {
            try
            {
                var deviceName = device.OpenPropertyStore(STGM.STGM_READWRITE).GetValue<string>(PInvoke.PKEY_Device_FriendlyName);
                name = deviceName ?? string.Empty;
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to get Windows device name for {DeviceId}", EndpointId);
            }
        });

        return name;
    }

    /// <summary>
    /// The value is recorded before dispatch, so SetMute can restore it even while a muted legacy
    /// device skips the actual write.
    /// </summary>
    private void SetMasterVolume(float volume)
    {
        if (_isDisposed) return;

        _lastMasterVolume = volume;
        _volumeDispatchQueue.DispatchVolume(volume);
    }

    /// <summary>
    /// Disposal and cancellation are checked twice: before scheduling, and again on the pool
    /// thread, because either can happen in between. COM errors are handled inside the task, so the
    /// returned task does not fault for them.
    /// </summary>
    private Task ApplyMasterVolumeAsync(float volume, CancellationToken cancellationToken)
    {
        if (_isDisposed || cancellationToken.IsCancellationRequested)
        {
            return Task.CompletedTask;
        }

        return Task.Run(() =>
        {
            if (_isDisposed || cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // On a muted legacy device the write is skipped. For example, setting 0.4 while
                // muted stores 0.4 in _lastMasterVolume only, and SetMute(false) later writes 0.4.
                // Non-legacy devices are written whatever their mute state.
                if (!Mute || !WaveDeviceType.IsLegacyDevice())
                {
                    unsafe
                    {
                        var context = VolumeEventContext;
                        // The context is passed by address so the resulting OnNotify callback
                        // carries VolumeEventContext and is ignored.
                        _audioEndpointVolume.SetMasterVolumeLevelScalar(volume, &context);
                    }
                }
                _failedRequestCount = 0;
            }
            catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
            {
                HandleWindowsAudioServiceNotRunning(ex, "setting master volume");
            }
            catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED
                                       || ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_REMOVED))
            {
                _log.LogWarning("Device {DeviceId} invalidated when setting master volume", EndpointId);
                TryReconnect();
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to set master volume for device {DeviceId}", EndpointId);
            }
        }, cancellationToken);
    }


    /// <summary>
    /// Returns the scalar level, 0.0 to 1.0. Every failure also yields 0, so callers cannot tell
    /// silence from an error.
    /// </summary>
    private float GetMasterVolume()
    {
        if (_isDisposed) return 0f;

        try
        {
            // A successful read resets the reconnect counter, so a later invalidation can trigger
            // reconnect attempts again.
            _audioEndpointVolume.GetMasterVolumeLevelScalar(out var volume);
            _failedRequestCount = 0;

            return volume;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "getting master volume");
            return 0f;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED
                                   || ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_REMOVED))
        {
            _log.LogWarning("Device {DeviceId} invalidated when getting master volume", EndpointId);
            TryReconnect();
            return 0f;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to get master volume for device {DeviceId}", EndpointId);
            return 0f;
        }
    }

    /// <summary>
    /// Any failure is reported as not muted.
    /// </summary>
    private bool GetMute()
    {
        if (_isDisposed) return false;

        try
        {
            unsafe
            {
                BOOL muted = false;
                _audioEndpointVolume.GetMute(&muted);
                _failedRequestCount = 0;
                return muted;
            }
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "getting mute state");
            return false;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED
                                   || ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_REMOVED))
        {
            _log.LogWarning("Device {DeviceId} invalidated when getting mute state", EndpointId);
            TryReconnect();
            return false;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to get mute state for device {DeviceId}", EndpointId);
            return false;
        }
    }

    /// <summary>
    /// Returns zero when muted, when the meter reports no channels, or on any error. Otherwise it
    /// reads every channel and keeps the first two. A mono device with a peak of 0.3 gives (0.3,
    /// 0.3); a six-channel device reports only channels 0 and 1.
    /// </summary>
    private AudioLevel GetPeakValues()
    {
        try
        {
            // Reading Mute makes its own COM call with its own error handling, which may already
            // start a reconnect before metering begins.
            if (Mute)
            {
                return AudioLevel.Zero;
            }

            uint channelCount = 0;
            _audioMeterInformation.GetMeteringChannelCount(out channelCount);
            if (channelCount == 0)
            {
                _log.LogWarning("Device {DeviceId} reported zero metering channels", EndpointId);
                return AudioLevel.Zero;
            }

            // The array is sized from the count returned just above and passed together with that
            // count.
            var channelValue = new float[channelCount];
            _audioMeterInformation.GetChannelsPeakValues(channelCount, channelValue);

            var leftvalue = channelValue[0];
            var rightValue = channelCount > 1 ? channelValue[1] : leftvalue;
            var result = new AudioLevel(leftvalue, rightValue);
            _failedRequestCount = 0;

            return result;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "getting peak values");
            return AudioLevel.Zero;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED
                                   || ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_REMOVED))
        {
            // Logged at trace level here, unlike the other accessors, which log invalidation as a
            // warning.
            _log.LogTrace("Device {DeviceId} invalidated when getting peak values", EndpointId);
            TryReconnect();
            return AudioLevel.Zero;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.RPC_S_INVALID_BOUND))
        {
            _log.LogWarning(ex, "Invalid array bounds while reading peak values for device {DeviceId}", EndpointId);
            return AudioLevel.Zero;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to get peak values for device {DeviceId}", EndpointId);
            return AudioLevel.Zero;
        }
    }

    /// <summary>
    /// Mute is written first. When unmuting a legacy device, the remembered volume is then written
    /// as well, because ApplyMasterVolumeAsync skipped writes while the device was muted. Both
    /// writes carry the own-change context, so OnNotify ignores them.
    /// </summary>
    private void SetMute(bool isMuted)
    {
        if (_isDisposed) return;

        try
        {
            unsafe
            {
                var context = VolumeEventContext;
                _audioEndpointVolume.SetMute(isMuted, &context);

                if (!isMuted && WaveDeviceType.IsLegacyDevice())
                {
                    _audioEndpointVolume.SetMasterVolumeLevelScalar(_lastMasterVolume, &context);
                }
            }
            _failedRequestCount = 0;
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "setting mute state");
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED
                                   || ex.HResult == (int)PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_REMOVED))
        {
            _log.LogWarning("Device {DeviceId} invalidated when setting mute", EndpointId);
            TryReconnect();
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to set mute for device {DeviceId}", EndpointId);
        }
    }

    /// <summary>
    /// Called by the audio service on a callback thread for every volume or mute change on the
    /// endpoint. Apart from own changes, both events are raised each time, even when only one of
    /// the two values changed.
    /// </summary>
    public unsafe void OnNotify(Windows.Win32.Media.Audio.AUDIO_VOLUME_NOTIFICATION_DATA* pNotify)
    {
        // Filter out notifications triggered by our own changes
        if (pNotify->guidEventContext == VolumeEventContext)
        {
            return;
        }

        VolumeChanged?.Invoke(this, pNotify->fMasterVolume);
        MuteChanged?.Invoke(this, pNotify->bMuted);
    }

    /// <summary>
    /// Runs the action on a pool thread and blocks until it completes. An exception thrown by the
    /// action reaches the caller wrapped in an AggregateException from Wait.
    /// </summary>
    private void RunOnThread(Action<Windows.Win32.Media.Audio.IMMDevice> deviceAction)
    {
        Task.Run(() => deviceAction.Invoke(_device)).Wait();
    }

    /// <summary>
    /// Adds every session that CreateSession accepts and silently skips the rest. It does not raise
    /// SessionsChanged; callers decide whether to raise it.
    /// </summary>
    private void EnumerateSessions()
    {
        try
        {
            var sessionEnumerator = _audioSessionManager.GetSessionEnumerator();
            sessionEnumerator.GetCount(out var count);

            for (var i = 0; i < count; i++)
            {
                sessionEnumerator.GetSession(i, out var session);
                var newAudioSession = CreateSession(session);
                if (newAudioSession is not null)
                {
                    _sessions[newAudioSession] = newAudioSession;
                }
            }
        }
        catch (COMException ex) when (ex.HResult == unchecked((int)0x80040154)) // REGDB_E_CLASSNOTREG
        {
            _log.LogDebug(ex, "Session enumeration not available for device {DeviceId}", EndpointId);
        }
        catch (COMException ex)
        {
            _log.LogWarning(ex, "Failed to enumerate sessions for device {DeviceId}", EndpointId);
        }
    }

    /// <summary>
    /// Called by the audio service for each new session on the endpoint. SessionsChanged is raised
    /// only when the session passes the filters in CreateSession.
    /// </summary>
    public void OnSessionCreated(Windows.Win32.Media.Audio.IAudioSessionControl newSession)
    {
        if (CreateSession(newSession) is AudioDeviceSession session)
        {
            _sessions[session] = session;
            SessionsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A session is accepted only if it exposes IAudioSessionControl2, has a non-zero process ID,
    /// and its process resolves to app info. The wrapper always starts in the active state. The
    /// state-change and disconnect handlers attached here are removed when the session is
    /// disconnected or cleared.
    /// </summary>
    private AudioDeviceSession? CreateSession(Windows.Win32.Media.Audio.IAudioSessionControl newSession)
    {
        if (newSession is not Windows.Win32.Media.Audio.IAudioSessionControl2 session2)
        {
            _log.LogWarning("Session created for device {Id} but it does not implement IAudioSessionControl2", EndpointId);
            return null;
        }

        try
        {
            session2.GetProcessId(out var pid);
            if (pid == 0)
            {
                // Filter out system sounds and other special sessions
                return null;
            }

            var appInfo = Obvoto.BaseClasses.Core.AppInfo.AppInfo.FromProcessId(pid);
            if (appInfo == null)
            {
                // Sessions whose process cannot be resolved are skipped
                _log.LogTrace("Session created for device {Id} but process {ProcessId} could not be found", EndpointId, pid);
                return null;
            }

            var newAudioSession = new AudioDeviceSession(this, newSession, appInfo, pid, 
                Windows.Win32.Media.Audio.AudioSessionState.AudioSessionStateActive, _loggerFactory.CreateLogger<AudioDeviceSession>());
            
            newAudioSession.SessionStateChanged += AudioSession_SessionStateChanged;
            newAudioSession.SessionDisconnected += AudioSession_SessionDisconnected;

            return newAudioSession;
        }
        catch (COMException ex)
        {
            _log.LogDebug(ex, "Failed to check session for device {Id}", EndpointId);
            return null;
        }
    }

    private void AudioSession_SessionDisconnected(object? sender, Windows.Win32.Media.Audio.AudioSessionDisconnectReason e)
    {
        // The sender is always an AudioDeviceSession, because these handlers are attached only in
        // CreateSession.
        var audioSession = (AudioDeviceSession)sender!;
        _log.LogInformation("Audio session '{SessionDisplayName}' ({SessionProcessId}) was disconnected: {DisconnectReason}",
            audioSession.AppInfo.DisplayName, audioSession.ProcessId, e);

        // Handlers are detached before removal, so a late event from this session cannot re-enter
        // this method.
        audioSession.SessionStateChanged -= AudioSession_SessionStateChanged;
        audioSession.SessionDisconnected -= AudioSession_SessionDisconnected;

        // TryRemove succeeds only once per session. A session that both expires and disconnects is
        // therefore disposed, and SessionsChanged raised, only once. Disposal runs on a pool
        // thread so the callback can return.
        if (_sessions.TryRemove(audioSession, out _))
        {
            Task.Run(audioSession.Dispose);
            SessionsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void AudioSession_SessionStateChanged(object? sender, Windows.Win32.Media.Audio.AudioSessionState e)
    {
        var audioSession = (AudioDeviceSession)sender!;
        _log.LogInformation("Audio session '{SessionDisplayName}' ({SessionProcessId}) changed state: {State}",
            audioSession.AppInfo.DisplayName, audioSession.ProcessId, e);

        // Expiry is treated like a disconnect, so the session is removed at once.
        if (e == Windows.Win32.Media.Audio.AudioSessionState.AudioSessionStateExpired)
        {
            AudioSession_SessionDisconnected(sender, Windows.Win32.Media.Audio.AudioSessionDisconnectReason.DisconnectReasonSessionDisconnected);
        }
    }

    /// <summary>
    /// The flag is set first so accessors racing with disposal return early. The volume dispatcher
    /// is stopped before the endpoint callback is unregistered, so no queued write reaches the
    /// endpoint after teardown. Repeated calls return at once.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        if (_spatialAudioConfiguration != null)
        {
            _spatialAudioConfiguration.ConfigurationChanged -= OnSpatialAudioConfigurationChanged;
        }

        _volumeDispatchQueue.Dispose();
        StopMeterStreamClient();
        _audioSessionManager.UnregisterSessionNotification(this);
        _audioEndpointVolume.UnregisterControlChangeNotify(this);
        ClearSessions();
    }

    /// <summary>
    /// Detaches the handlers and disposes each session before clearing the set. It does not raise
    /// SessionsChanged.
    /// </summary>
    private void ClearSessions()
    {
        foreach (var session in _sessions.Keys)
        {
            session.SessionStateChanged -= AudioSession_SessionStateChanged;
            session.SessionDisconnected -= AudioSession_SessionDisconnected;
            session.Dispose();
        }

        _sessions.Clear();
    }

    /// <summary>
    /// Re-reads both names and updates only values that are non-empty and different.
    /// FriendlyNameChanged fires before the property is updated, so handlers get the new name as
    /// the argument while FriendlyName still holds the old one. NameChanged fires after Name is
    /// updated.
    /// </summary>
    void IMMAudioDeviceModel.RefreshName()
    {
        string? newDeviceName = null;
        string? newFriendlyDeviceName = null;
        RunOnThread((device) =>
        {
            try
            {
                var store = _device.OpenPropertyStore(STGM.STGM_READWRITE);
                newDeviceName = store.GetValue<string>(PInvoke.PKEY_Device_DeviceDesc);
                newFriendlyDeviceName = store.GetValue<string>(PInvoke.PKEY_Device_FriendlyName);
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Failed to refresh Windows device name for {DeviceId}", EndpointId);
            }
        });

        if (!string.IsNullOrEmpty(newFriendlyDeviceName) && FriendlyName != newFriendlyDeviceName)
        {
            FriendlyNameChanged?.Invoke(this, newFriendlyDeviceName);
            FriendlyName = newFriendlyDeviceName;
            _log.LogDebug("Refreshed windows friendly device name of device '{DeviceId}' to {FriendlyDeviceName}", EndpointId, newFriendlyDeviceName);
        }

        if (!string.IsNullOrEmpty(newDeviceName) && Name != newDeviceName)
        {
            Name = newDeviceName;
            NameChanged?.Invoke(this, EventArgs.Empty);
            _log.LogDebug("Refreshed windows device name of device '{DeviceId}' to {DeviceName}", EndpointId, newDeviceName);
        }
    }

    /// <summary>
    /// Raises StateChanged only on a real change. Whenever the device is active it also asks the
    /// engine to add open devices and retries the meter client, which returns early if a stream
    /// already exists.
    /// </summary>
    void IMMAudioDeviceModel.RefreshState()
    {
        var newState = GetState();
        if (DeviceState != newState)
        {
            DeviceState = newState;
            StateChanged?.Invoke(this, new EventArgs());
            _log.LogInformation("Device state of device '{DeviceId}' changed to {DeviceState}", EndpointId, DeviceState);
        }

        if (DeviceState == Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            _audioEngine.AddAllOpenDevices(true);
            InitializeMeterStreamClient(_device);
        }
    }

    /// <summary>
    /// Rebuilds only the session side: the endpoint object and the session manager are replaced,
    /// but the volume and meter interfaces are kept. It holds _reconnectLock so it cannot overlap
    /// TryReconnect. SessionsChanged is raised even when the set of sessions is unchanged.
    /// </summary>
    void IMMAudioDeviceModel.RefreshSessionRegistration()
    {
        var device = _audioDeviceObserverService.GetIMMDeviceFromEndpointId(EndpointId);
        if (device is null)
        {
            _log.LogDebug("Cannot refresh session registration for device {DeviceId}: endpoint not resolvable.", EndpointId);
            return;
        }

        try
        {
            lock (_reconnectLock)
            {
                var previousCount = _sessions.Count;

                // The old registration is removed before the new manager is activated, so the old
                // manager does not keep calling OnSessionCreated.
                _audioSessionManager.UnregisterSessionNotification(this);
                ClearSessions();

                _device = device;
                _audioSessionManager = device.Activate<Windows.Win32.Media.Audio.IAudioSessionManager2>();
                _audioSessionManager.RegisterSessionNotification(this);
                EnumerateSessions();

                _log.LogDebug(
                    "Refreshed session registration for device '{DeviceName}' ({DeviceId}): {PreviousCount} session(s) before, {CurrentCount} after. PIDs: [{ProcessIds}]",
                    Name, EndpointId, previousCount, _sessions.Count,
                    string.Join(", ", _sessions.Keys.Select(s => s.ProcessId)));
            }

            SessionsChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "refreshing session registration");
        }
        catch (COMException ex)
        {
            _log.LogWarning(ex, "Failed to refresh session registration for device {DeviceId}", EndpointId);
        }
    }

    /// <summary>
    /// Logs the failure and raises WindowsAudioServiceNotRunningDetected. It does not trigger a
    /// reconnect.
    /// </summary>
    private void HandleWindowsAudioServiceNotRunning(COMException ex, string operation)
    {
        _log.LogWarning(ex, "Windows audio service is not running while {Operation} for device {DeviceId}", operation, EndpointId);
        WindowsAudioServiceNotRunningDetected?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Allows at most one reconnect at a time and no more than three attempts in a row. The counter
    /// rises before each attempt and returns to 0 only after a successful COM call. For example,
    /// three failed attempts leave it at 3, and later invalidations only log until a successful get
    /// or set resets it. The endpoint lookup runs outside the lock; the swap runs inside it.
    /// </summary>
    private void TryReconnect()
    {
        lock (_reconnectLock)
        {
            if (_isReconnecting)
            {
                return;
            }

            if (_failedRequestCount >= 3)
            {
                _log.LogWarning("Device {DeviceId} has been invalid for multiple consecutive requests. Will not attempt to reconnect until next volume change or session enumeration.", EndpointId);
                return;
            }
            
            _isReconnecting = true;
            _failedRequestCount++;
        }

        try
        {
            // Find a valid endpoint with the same ID
            var newDevice = _audioDeviceObserverService.GetIMMDeviceFromEndpointId(EndpointId);
            // If the endpoint can no longer be resolved, the old interfaces are kept and the
            // finally block clears the flag.
            if (newDevice == null)
            {
                return;
            }

            lock (_reconnectLock)
            {
                // Clean up old registrations
                _audioEndpointVolume.UnregisterControlChangeNotify(this);
                // Old callbacks and sessions are torn down before the fields are replaced, so the
                // old endpoint stops calling back into this object.
                _audioSessionManager.UnregisterSessionNotification(this);
                ClearSessions();
                StopMeterStreamClient();

                // Re-initialize with new endpoint
                _device = newDevice;
                _audioEndpointVolume = newDevice.Activate<Windows.Win32.Media.Audio.Endpoints.IAudioEndpointVolume>();
                _audioMeterInformation = newDevice.Activate<Windows.Win32.Media.Audio.Endpoints.IAudioMeterInformation>();

                _audioEndpointVolume.RegisterControlChangeNotify(this);

                _audioSessionManager = newDevice.Activate<Windows.Win32.Media.Audio.IAudioSessionManager2>();
                _audioSessionManager.RegisterSessionNotification(this);

                InitializeMeterStreamClient(newDevice);

                // Sessions are enumerated after the new notification is registered, as in the
                // constructor, and then the cached properties are refreshed from the new endpoint.
                EnumerateSessions();
                RefreshData();
            }
        }
        catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
        {
            HandleWindowsAudioServiceNotRunning(ex, "reconnecting audio device");
        }
        catch (COMException ex)
        {
            _log.LogWarning(ex, "Failed to reconnect device {DeviceId}", EndpointId);
        }
        finally
        {
            lock (_reconnectLock)
            {
                _isReconnecting = false;
            }
        }
    }

    /// <summary>
    /// Re-reads state and properties from the current endpoint and updates only values that are
    /// present and changed. NameChanged and FriendlyNameChanged fire as in RefreshName.
    /// ContainerId, DeviceType and WaveLinkDeviceId keep their constructor values. It is called
    /// from TryReconnect while _reconnectLock is held.
    /// </summary>
    private void RefreshData()
    {
        DeviceState = _device.GetState();

        var properties = _device.OpenPropertyStore(0);

        RefreshWindowsAudioEnhancements();

        string? refreshHardwareId = properties.GetValue<string>(PropertyKeys.PKEY_Device_HardwareID);
        if (refreshHardwareId != null)
        {
            // Resolved the same way as in the constructor, so a raw ID that resolves to the
            // current value is not reported as a change.
            refreshHardwareId = OffloadedAudioEndpointResolver.ResolveHardwareId(
                refreshHardwareId,
                ContainerId,
                _log);
        }
        if (refreshHardwareId != null && HardwareId != refreshHardwareId)
        {
            _log.LogWarning("Hardware ID of device '{DeviceId}' changed from '{OldHardwareId}' to '{NewHardwareId}'",
                EndpointId, HardwareId, refreshHardwareId);
            HardwareId = refreshHardwareId;
        }

        string? name = properties.GetValue<string>(PInvoke.PKEY_Device_DeviceDesc);
        if (name != null && Name != name)
        {
            _log.LogInformation("Device name of device '{DeviceId}' changed from '{OldName}' to '{NewName}'",
                    EndpointId, Name, name);
            Name = name;
            NameChanged?.Invoke(this, EventArgs.Empty);
        }

        var newFriendlyName = properties.GetValue<string>(PInvoke.PKEY_Device_FriendlyName);
        if (newFriendlyName != null && FriendlyName != newFriendlyName)
        {
            _log.LogInformation("Friendly name of device '{DeviceId}' changed from '{OldFriendlyName}' to '{NewFriendlyName}'",
                EndpointId, FriendlyName, newFriendlyName);
            FriendlyNameChanged?.Invoke(this, newFriendlyName);
            FriendlyName = newFriendlyName;
        }

        var container = properties.GetValue<string>(PInvoke.PKEY_Device_ContainerId);
        var serialKey = string.Empty;
        // The serial key is taken from the engine for every device type, using the freshly read
        // container ID. A blank container or an empty result leaves SerialKey unchanged.
        if (!string.IsNullOrWhiteSpace(container))
        {
            serialKey = _audioEngine.GetSerialKeyFromContainerId(container);
        }

        if (!string.IsNullOrEmpty(serialKey) &&  SerialKey != serialKey)
        {
            _log.LogInformation("Device serial key of device '{DeviceId}' changed from '{OldSerialKey}' to '{NewSerialKey}'",
                EndpointId, SerialKey, serialKey);
            SerialKey = serialKey;
        }
    }

    /// <summary>
    /// Refreshes <see cref="HasWindowsAudioEnhancements"/> by combining the system effects state
    /// with the active spatial audio format. Called on construction, on device data refresh,
    /// and when the spatial audio configuration changes.
    /// </summary>
    private void RefreshWindowsAudioEnhancements()
    {
        // Read failures of the listed kinds count as no enhancements. For example, effects
        // disabled while a spatial format is active gives true. The event fires only when the
        // combined value flips.
        bool hasSystemEffects;
        bool hasSpatialAudio;
        try
        {
            hasSystemEffects = HasEnabledSystemEffects(_device);
            hasSpatialAudio = HasActiveSpatialAudio();
        }
        catch (Exception ex) when (ex is COMException or NotImplementedException or InvalidCastException)
        {
            _log.LogWarning(ex, "Failed to read Windows audio enhancements of {Device}", FriendlyName);
            hasSystemEffects = false;
            hasSpatialAudio = false;
        }

        var hasEnhancements = hasSystemEffects || hasSpatialAudio;

        if (HasWindowsAudioEnhancements == hasEnhancements)
        {
            return;
        }

        _log.LogInformation(
            "Windows audio enhancements on {Device}: SysFx={SysFx}, Spatial={Spatial}",
            FriendlyName, hasSystemEffects, hasSpatialAudio);

        HasWindowsAudioEnhancements = hasEnhancements;
        WindowsAudioEnhancementsChanged?.Invoke(this, EventArgs.Empty);
    }

    void IMMAudioDeviceModel.RefreshWindowsAudioEnhancements() => RefreshWindowsAudioEnhancements();

    /// <summary>
    /// System effects are on when the endpoint has at least one effect registered and does not
    /// turn them off through its Disable_SysFx property (1 means off).
    /// </summary>
    private static bool HasEnabledSystemEffects(IMMDevice device)
    {
        var store = device.OpenPropertyStore(STGM.STGM_READ);
        if (store.GetValue<uint>(PropertyKeys.PKEY_AudioEndpoint_Disable_SysFx) == 1)
        {
            return false;
        }

        // Effects count as present if any of the effect CLSID keys has a value in the store.
        return PropertyKeys.PKEY_FX_EffectClsids.Any(key => store.HasValue(key));
    }

    /// <summary>
    /// Null, empty or non-GUID format strings and the empty GUID all count as no spatial audio.
    /// </summary>
    private bool HasActiveSpatialAudio()
    {
        var format = _spatialAudioConfiguration?.ActiveSpatialAudioFormat;
        return Guid.TryParse(format, out var guid) && guid != Guid.Empty;
    }

    /// <summary>
    /// Needs EndpointId to be set. Only COM failures are caught and give null; other exceptions
    /// propagate to the caller.
    /// </summary>
    private SpatialAudioDeviceConfiguration? TryGetSpatialAudioConfiguration(Windows.Win32.Media.Audio.EDataFlow dataFlow)
    {
        var deviceInterfaceId = GetDeviceInterfaceId(EndpointId, dataFlow);
        try
        {
            return SpatialAudioDeviceConfiguration.GetForDeviceId(deviceInterfaceId);
        }
        catch (COMException ex)
        {
            _log.LogWarning(ex, "Spatial audio configuration unavailable for {Device}", FriendlyName);
            return null;
        }
    }

    /// <summary>
    /// Builds a software-device interface path from the endpoint ID, with the category chosen by
    /// data flow. For example, endpoint ID X with render flow gives
    /// \\?\SWD#MMDEVAPI#X#{e6327cad-dcec-4949-ae8a-991e976a79d2}. Every flow other than capture
    /// uses the render category.
    /// </summary>
    private static string GetDeviceInterfaceId(string endpointId, Windows.Win32.Media.Audio.EDataFlow dataFlow)
    {
        var interfaceCategory = dataFlow == Windows.Win32.Media.Audio.EDataFlow.eCapture
            ? "{2eef81be-33fa-4800-9670-1cd474972c3f}" // DEVINTERFACE_AUDIO_CAPTURE
            : "{e6327cad-dcec-4949-ae8a-991e976a79d2}"; // DEVINTERFACE_AUDIO_RENDER

        return $@"\\?\SWD#MMDEVAPI#{endpointId}#{interfaceCategory}";
    }

    /// <summary>
    /// Fires when the spatial audio configuration changes, so the enhancement flag follows spatial
    /// format changes without polling.
    /// </summary>
    private void OnSpatialAudioConfigurationChanged(SpatialAudioDeviceConfiguration sender, object args)
    {
        RefreshWindowsAudioEnhancements();
    }

    /// <summary>
    /// Only software output devices get a meter stream. A shared-mode client is opened with the
    /// device mix format and started, and it is stored only after Start succeeds. Any failure
    /// therefore leaves the field null, so the call from RefreshState can retry once the device is
    /// active.
    /// </summary>
    private void InitializeMeterStreamClient(Windows.Win32.Media.Audio.IMMDevice device)
    {
        if (DeviceType != AudioDeviceType.WaveSoftwareOutputDevice)
        {
            return;
        }

        lock (_meterStreamClientLock)
        {
            if (_meterStreamClient is not null)
            {
                return;
            }

            try
            {
                var meterStreamClient = device.Activate<Windows.Win32.Media.Audio.IAudioClient>();

                unsafe
                {
                    WAVEFORMATEX* mixFormat;
                    meterStreamClient.GetMixFormat(&mixFormat);
                    // Shared mode with zero flags, zero buffer duration and zero periodicity lets
                    // the audio engine pick its defaults for the mix format.
                    meterStreamClient.Initialize(AUDCLNT_SHAREMODE.AUDCLNT_SHAREMODE_SHARED,
                                                0,
                                                0,
                                                0,
                                                mixFormat,
                                                null);
                }

                meterStreamClient.Start();

                _meterStreamClient = meterStreamClient;
                _log.LogInformation(
                    "Meter stream client for device '{DeviceName}' ({DeviceId}) initialized successfully",
                    Name, EndpointId);
            }
            catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_DEVICE_INVALIDATED)
            {
                _log.LogDebug(
                    "Meter stream client for device '{DeviceName}' ({DeviceId}) deferred: device not ready yet, will retry when device becomes active",
                    Name, EndpointId);
            }
            catch (COMException ex) when (ex.HResult == (int)PInvoke.AUDCLNT_E_SERVICE_NOT_RUNNING)
            {
                HandleWindowsAudioServiceNotRunning(ex, "initializing meter stream client");
            }
            catch (COMException ex)
            {
                _log.LogDebug(ex,
                    "Failed to initialize meter stream client for device '{DeviceName}' ({DeviceId})",
                    Name, EndpointId);
            }
            catch (Exception ex)
            {
                _log.LogWarning(ex, "Unexpected error initializing meter stream client for device {DeviceId}", EndpointId);
            }
        }
    }

    /// <summary>
    /// Clears the field even when Stop fails, so the next InitializeMeterStreamClient creates a
    /// fresh stream.
    /// </summary>
    private void StopMeterStreamClient()
    {
        try
        {
            _meterStreamClient?.Stop();
        }
        catch (COMException)
        {
            _log.LogWarning("Cold not stop MeterStreamClient");
        }
        _meterStreamClient = null;
    }

    /// <summary>
    /// Classification is tried in three steps. First, a matching vendor string combined with a
    /// short hardware ID found in WaveDeviceDefinitions.Mapping returns the mapped type; if no key
    /// matches, the check falls through. Next, a specific vendor and product pair maps to a wave
    /// hardware type by flow. Otherwise the type is plain hardware by flow. Any flow other than
    /// render or capture gives Unknown.
    /// </summary>
    internal static AudioDeviceType GetAudioDeviceTypeFromHardwareId(string deviceID, Windows.Win32.Media.Audio.EDataFlow immDeviceType)
    {
        // Known hardware IDs of wave devices
        if (deviceID.Contains("VID_0FD9", StringComparison.OrdinalIgnoreCase))
        {
            foreach (var (key, value) in WaveDeviceDefinitions.Mapping)
            {
                // The short ID is compared case-insensitively, and the first matching key wins.
                if (WaveDeviceDefinitions.GetShortHardwareIdFromHardwareId(deviceID).Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return value.WaveLinkDeviceType;
                }
            }
        }

        // Wave devices matched by vendor and product ID
        if (deviceID.Contains("VID_1B1C", StringComparison.OrdinalIgnoreCase) &&
            deviceID.Contains("PID_2A16", StringComparison.OrdinalIgnoreCase))
        {
            return immDeviceType switch
            {
                Windows.Win32.Media.Audio.EDataFlow.eRender => AudioDeviceType.WaveHardwareOutputDevice,
                Windows.Win32.Media.Audio.EDataFlow.eCapture => AudioDeviceType.WaveHardwareInputDevice,
                _ => AudioDeviceType.Unknown,
            };
        }

        // Default
        return immDeviceType switch
        {
            Windows.Win32.Media.Audio.EDataFlow.eRender => AudioDeviceType.HardwareOutputDevice,
            Windows.Win32.Media.Audio.EDataFlow.eCapture => AudioDeviceType.HardwareInputDevice,
            _ => AudioDeviceType.Unknown,
        };
    }
}
