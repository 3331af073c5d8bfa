/*
 * Wraps a native audio-streaming engine in a managed service. It configures the engine from
 * persisted settings, passes calls for connections, devices, adapters, streams and peer trust to
 * it, and turns the engine's numbered callbacks into .NET events. InitializeAsync must run first:
 * it installs logging, subscribes to settings changes and calls ConfigureEngineInstance, which
 * hands over file paths, the callback delegate, an app config and the initial user settings, in
 * that order. Many setters write to both the engine and ISettingsService, and BuildNativeSettings
 * reads those values back on the next configure. A restart happens in two steps: TriggerRestart
 * asks the engine to exit, and the callback that reports the Exit state finishes the restart on a
 * thread-pool thread.
 */
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Marketplace;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Logger;
using Obvoto.WaveCast.Engine;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Environment = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// Every engine call goes through static EWLWCastEngineApi methods. The instance itself keeps only
/// the callback objects, the lifecycle and restart flags, and the peer display-name cache.
/// </summary>
sealed class WaveCastEngine : IWaveCastEngine, IInitializable, IDisposable
{
    private readonly ILogger<WaveCastEngine> _logger;
    /// <summary>
    /// Holds the delegate given to SetDelegate in a field. A delegate passed to native code must
    /// stay referenced, or the garbage collector can reclaim it while native code still calls it.
    /// </summary>
    private readonly EWLWCastEngineApiPINVOKE.EGWCDelegate _callback;
    /// <summary>
    /// Receives engine log lines and is kept in a field for the same reason. Dispose releases it
    /// last, after the engine has shut down.
    /// </summary>
    private readonly LogCallback _logCallback;
    /// <summary>
    /// _initialized stops InitializeAsync from running twice and tells Dispose whether there is an
    /// engine to shut down. _disposed makes Dispose run its body only once.
    /// </summary>
    private bool _initialized;
    private bool _disposed;
    /// <summary>
    /// TriggerRestart writes these on the caller's thread, and the Exit-state callback reads them
    /// on an engine thread. They are volatile so that thread sees the writes without a lock.
    /// _pendingWifiGranted holds the permission to reapply after the restart.
    /// </summary>
    private volatile bool _pendingRestart;
    private volatile bool _pendingWifiGranted;
    /// <summary>
    /// Sent as applicationMode by BuildNativeSettings on every configure, both at first start and
    /// on restart.
    /// </summary>
    private const int _waveLinkApplicationMode = 3;

    private readonly IApplicationEnvironment _appEnvironment;
    private readonly ISettingsService _settingsService;
    private readonly MarketplaceService _marketplaceService;
    /// <summary>
    /// Maps computer names to display names. It is filled from settings in the constructor and
    /// later updated from callback threads and read by callers. After construction, every read and
    /// write takes _peerDisplayNamesLock.
    /// </summary>
    private readonly Dictionary<string, string> _peerDisplayNames;
    private readonly object _peerDisplayNamesLock = new();

    /// <summary>
    /// Only stores dependencies and builds the callback objects. No engine call happens until
    /// InitializeAsync.
    /// </summary>
    public WaveCastEngine(ILogger<WaveCastEngine> logger, ILoggerFactory loggerFactory, IApplicationEnvironment appEnvironment,
        ISettingsService settingsService, MarketplaceService marketplaceService)
    {
        _logger = logger;
        _appEnvironment = appEnvironment;
        _settingsService = settingsService;
        _marketplaceService = marketplaceService;
        // Binding the method once gives a single delegate instance, and every SetDelegate call
        // uses it, including the calls made on restart.
        _callback = OnNativeCallback;
        _logCallback = new LogCallback(loggerFactory);
        // Seed the cache from the previously-persisted resolutions before
        // any peer-resolution callback is dispatched.
        _peerDisplayNames = LoadPersistedPeerDisplayNames();
    }

    public event EventHandler<WaveCastApplicationState>? StateChanged;
    public event EventHandler<WaveCastStability>? StabilityChanged;
    public event EventHandler? NetworkAdaptersChanged;
    public event EventHandler<ulong>? CurrentNetworkAdapterChanged;
    public event EventHandler<WaveCastLicenseState>? LicenseStateChanged;
    public event EventHandler<WaveCastMessageId>? RawMessageReceived;
    public event EventHandler<IWaveCastEngine.PeerValidationResult>? PeerValidationCompleted;
    public event EventHandler<IWaveCastEngine.ConnectionStatusResult>? ConnectionStatusUpdated;
    public event EventHandler<IWaveCastEngine.PingStatistic>? LatencyUpdated;
    public event EventHandler<WaveCastAppError>? ErrorReported;
    public event EventHandler<WaveCastErrorCode>? ErrorCleared;
    public event EventHandler<IWaveCastEngine.MixerConfigReceivedArgs>? MixerConfigReceived;
    public event EventHandler<IWaveCastEngine.AvailableProcessesReceivedArgs>? AvailableProcessesReceived;
    public event EventHandler<IWaveCastEngine.AvailableInputDevicesReceivedArgs>? AvailableInputDevicesReceived;
    public event EventHandler<IWaveCastEngine.LevelMeterReceivedArgs>? LevelMeterReceived;
    public event EventHandler<IWaveCastEngine.MixerRemoteControlReceivedArgs>? MixerRemoteControlReceived;
    public event EventHandler<IWaveCastEngine.MixerRemoteCommandReceivedArgs>? MixerRemoteCommandReceived;
    public event EventHandler<int>? BufferLatencyReceived;
    public event EventHandler<(string ComputerName, string DisplayName)>? PeerDisplayNameChanged;

    /// <summary>
    /// Runs synchronously and returns a completed task. A second call after a successful run
    /// returns at once without touching the engine.
    /// </summary>
    public Task InitializeAsync(AppActivationArguments? args)
    {
        if (_initialized)
        {
            return Task.CompletedTask;
        }

        _logger.LogInformation("Initializing Wave Cast engine");

        // Logging is set up before ConfigureEngineInstance, so log lines the engine writes while
        // it is being configured already have somewhere to go.
        EWLWCastEngineApi.InitializeLogging(_logCallback);
        ApplyLogCallbackLevel();
        // Subscribing here, and not in the constructor, pairs with the unsubscribe in Dispose,
        // which only runs when _initialized is true.
        _settingsService.Changed += OnSettingsChanged;
        // Both folders exist before InitUnvirtualizedFilePaths receives their paths.
        // CreateDirectory does nothing when a folder is already there.
        Directory.CreateDirectory(AppDataDirectory);
        Directory.CreateDirectory(AppDataTmpDirectory);

        ConfigureEngineInstance();

        // Set only after every step above has returned. If a step throws, the instance stays
        // uninitialized, and Dispose will not try to shut the engine down.
        _initialized = true;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Each access rebuilds the path from the environment service, so InitializeAsync and
    /// ConfigureEngineInstance use the same folders.
    /// </summary>
    private string AppDataDirectory => Path.Combine(_appEnvironment.AppDataDirectory, "WaveCast");
    private string AppDataTmpDirectory => Path.Combine(_appEnvironment.TmpDirectory, "WaveCast");

    /// <summary>
    /// Used both at first start and by ExecuteRestart. The steps run in this order: file paths,
    /// callback delegate, app config, then the initial settings that InitializeAPIWithSettings
    /// takes. Settings are read fresh each time, so values the setters below have persisted carry
    /// over into a restarted engine.
    /// </summary>
    private void ConfigureEngineInstance()
    {
        EWLWCastEngineApi.InitUnvirtualizedFilePaths(AppDataDirectory, AppDataTmpDirectory);
        EWLWCastEngineApi.SetDelegate(_callback);

        // The using declarations dispose each native wrapper when this method returns, after the
        // call that received it.
        using var appConfig = CreateAppConfig();
        EWLWCastEngineApi.SetAppConfig(appConfig);

        using var settings = BuildNativeSettings();
        EWLWCastEngineApi.InitializeAPIWithSettings(settings);
    }

    /// <summary>
    /// The permission flag is set before the state machine starts, so its first steps already see
    /// it. The second argument is false in every call this class makes.
    /// </summary>
    public void StartStateMachine(bool wifiGranted)
    {
        _logger.LogInformation("Starting Wave Cast state machine — location granted: {WifiGranted}", wifiGranted);
        EWLWCastEngineApi.SetPermissionsGranted(wifiGranted, false);
        EWLWCastEngineApi.StartStateMachine();
    }

    /// <summary>
    /// Changes the flag on the running engine, with no restart or state change.
    /// </summary>
    public void SetPermissionsGranted(bool wifiGranted)
    {
        _logger.LogInformation("Passing location permission to Wave Cast — granted: {WifiGranted}", wifiGranted);
        EWLWCastEngineApi.SetPermissionsGranted(wifiGranted, false);
    }

    /// <summary>
    /// First half of a restart. It stores what to reapply, marks the restart as pending and asks
    /// the engine to exit. DispatchNativeCallback finishes the restart when the StateChanged
    /// callback reports Exit.
    /// </summary>
    public void TriggerRestart(bool wifiGranted)
    {
        _logger.LogInformation("Triggering Wave Cast engine restart — new location granted: {WifiGranted}", wifiGranted);
        // Both fields are written before EnterExitingState. An Exit report arriving on another
        // thread therefore already sees the pending flag and the permission value to restore.
        _pendingWifiGranted = wifiGranted;
        _pendingRestart = true;
        // Update the permission flag before the transition.
        EWLWCastEngineApi.SetPermissionsGranted(wifiGranted, false);
        EWLWCastEngineApi.EnterExitingState();
    }

    /// <summary>
    /// Only the first call does any work. An instance that was never initialized releases only the
    /// log callback. Otherwise Dispose stops listening to settings, asks the engine to exit and
    /// then shut down, and logs any exception from those calls instead of throwing it.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }
        _disposed = true;

        if (_initialized)
        {
            _settingsService.Changed -= OnSettingsChanged;

            try
            {
                // Exit comes before ShutdownApplication, the same order the restart path uses
                // across TriggerRestart and ExecuteRestart.
                EWLWCastEngineApi.EnterExitingState();
                EWLWCastEngineApi.ShutdownApplication();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error shutting down Wave Cast engine");
            }
        }

        // Released after the shutdown calls, so the callback is still registered while the engine
        // exits.
        _logCallback.Dispose();
    }

    public string GetVersion()
    {
        return EWLWCastEngineApi.GetWaveCastVersion();
    }

    public string GetLocalComputerName()
    {
        return EWLWCastEngineApi.GetLocalComputerName();
    }

    public bool IsConnected()
    {
        return EWLWCastEngineApi.IsConnected();
    }

    /// <summary>
    /// Casts the native integer straight to the enum. A value that matches no member is passed
    /// through unchanged, and GetLicenseState does the same.
    /// </summary>
    public WaveCastStability GetCurrentConnectionQuality()
    {
        return (WaveCastStability)EWLWCastEngineApi.GetCurrentConnectionQuality();
    }

    public bool ValidateLicense(string serialKey)
    {
        return EWLWCastEngineApi.ValidateLicense(serialKey);
    }

    public bool GetLicensed()
    {
        return EWLWCastEngineApi.GetLicensed();
    }

    public WaveCastLicenseState GetLicenseState()
    {
        return (WaveCastLicenseState)EWLWCastEngineApi.GetLicenseState();
    }

    public bool Connect(string remoteComputerName)
    {
        return EWLWCastEngineApi.ConnectionInitiated(remoteComputerName);
    }

    public void Disconnect()
    {
        EWLWCastEngineApi.DisconnectInitiated();
    }

    /// <summary>
    /// Reads the count, then each peer by index into a zeroed buffer through TryReadEngineStruct.
    /// An entry the engine does not fill is skipped, so the list can be shorter than the count. A
    /// peer with no display name gets one from GetPeerDisplayName, which falls back to the computer
    /// name.
    /// </summary>
    public IReadOnlyList<IWaveCastEngine.PeerValidationResult> GetValidatedPeers()
    {
        var count = EWLWCastEngineApi.GetValidatedPeerCount();
        var result = new List<IWaveCastEngine.PeerValidationResult>((int)count);
        for (uint i = 0; i < count; i++)
        {
            // SWIG wrappers are built with false as the memory-ownership flag, so the wrapper
            // never frees the buffer. TryReadEngineStruct frees it in its finally block.
            if (!TryReadEngineStruct<EWLWCastEngineApi.EGWCPeerValidationResultInstance>(
                    buffer => EWLWCastEngineApi.GetValidatedPeerAtIndex(i,
                        new SWIGTYPE_p_EGWCPeerValidationResultInstance(buffer, false)), out var peer))
            {
                continue;
            }
            result.Add(new IWaveCastEngine.PeerValidationResult(peer.RemoteName,
                string.IsNullOrEmpty(peer.RemoteDisplayName) ? GetPeerDisplayName(peer.RemoteName) : peer.RemoteDisplayName,
                (WaveCastPeerValidationStatus)peer.Status,
                peer.LocalVersion, peer.RemoteVersion, peer.IsLocalOutdated));
        }
        return result;
    }

    /// <summary>
    /// Uses the same count-then-index pattern. TryReadDevice does each read, and indexes that fail
    /// are left out of the list.
    /// </summary>
    public IReadOnlyList<IWaveCastEngine.DeviceInfo> GetLocalDevices(bool input)
    {
        var count = EWLWCastEngineApi.GetLocalDeviceCount(input);
        var result = new List<IWaveCastEngine.DeviceInfo>((int)count);
        for (uint i = 0; i < count; i++)
        {
            if (TryReadDevice(i, input, local: true, out var device))
            {
                result.Add(device);
            }
        }
        return result;
    }

    /// <summary>
    /// Same as GetLocalDevices, but passes local: false so TryReadDevice calls the remote-device
    /// getter.
    /// </summary>
    public IReadOnlyList<IWaveCastEngine.DeviceInfo> GetRemoteDevices(bool input)
    {
        var count = EWLWCastEngineApi.GetRemoteDeviceCount(input);
        var result = new List<IWaveCastEngine.DeviceInfo>((int)count);
        for (uint i = 0; i < count; i++)
        {
            if (TryReadDevice(i, input, local: false, out var device))
            {
                result.Add(device);
            }
        }
        return result;
    }

    /// <summary>
    /// Unlike ChangeNetworkAdapter, this persists nothing. BuildNativeSettings always sends empty
    /// device IDs.
    /// </summary>
    public bool ChangeDevice(int deviceId, bool input)
    {
        return EWLWCastEngineApi.ChangeDevice(deviceId, input);
    }

    /// <summary>
    /// Same pattern as the peer list. An adapter whose read fails is left out.
    /// </summary>
    public IReadOnlyList<IWaveCastEngine.NetworkAdapterInfo> GetNetworkAdapters()
    {
        var count = EWLWCastEngineApi.GetNetworkAdapterCount();
        var result = new List<IWaveCastEngine.NetworkAdapterInfo>((int)count);
        for (uint i = 0; i < count; i++)
        {
            if (!TryReadEngineStruct<EWLWCastEngineApi.EGWCNetworkAdapterInstance>(
                    buffer => EWLWCastEngineApi.GetNetworkAdapterAtIndex(i,
                        new SWIGTYPE_p_EGWCNetworkAdapterInstance(buffer, false)), out var adapter))
            {
                continue;
            }
            result.Add(new IWaveCastEngine.NetworkAdapterInfo(
                adapter.ID, adapter.AdapterName, adapter.NetworkName, adapter.AdapterVisibility, adapter.AdapterType));
        }
        return result;
    }

    /// <summary>
    /// The id is saved only when the engine accepts the change. BuildNativeSettings then sends it
    /// as networkAdapterID on the next configure, including a restart.
    /// </summary>
    public bool ChangeNetworkAdapter(ulong adapterId)
    {
        var result = EWLWCastEngineApi.ChangeCurrentNetworkAdapter(adapterId);
        if (result)
        {
            _settingsService.Set(AppLogicSettings.PreferredNetworkAdapter, adapterId);
        }
        return result;
    }

    public ulong GetCurrentNetworkAdapterId()
    {
        return EWLWCastEngineApi.GetCurrentNetworkAdapterId();
    }

    /// <summary>
    /// Both values come from settings, not from the engine. They reflect the last setter call or,
    /// for latency, the last BufferLatencyReceived callback, which also writes the setting.
    /// </summary>
    public int CurrentBufferLatency => _settingsService.Get<int>(AppLogicSettings.BufferLatencyMs);

    public int CurrentDiscoveryPort => _settingsService.Get<int>(AppLogicSettings.CustomDiscoveryPort);

    /// <summary>
    /// A null or empty custom name falls back to the engine's local computer name, so clearing the
    /// setting shows the machine name.
    /// </summary>
    public string CurrentDisplayName
    {
        get
        {
            var configured = _settingsService.Get<string>(AppLogicSettings.CustomDisplayName);
            return string.IsNullOrEmpty(configured) ? GetLocalComputerName() : configured;
        }
    }

    /// <summary>
    /// The engine is updated first and settings second. If the engine call throws, the stored value
    /// stays as it was. SetDiscoveryPort follows the same order.
    /// </summary>
    public void SetBufferLatency(int value)
    {
        EWLWCastEngineApi.SetBufferLatency(value);
        _settingsService.Set(AppLogicSettings.BufferLatencyMs, value);
    }

    public void SetDiscoveryPort(int port)
    {
        EWLWCastEngineApi.SetDiscoveryPort(port);
        _settingsService.Set(AppLogicSettings.CustomDiscoveryPort, port);
    }

    public void SetLocalDisplayName(string displayName)
    {
        // Null becomes an empty string, so the engine and settings get the same non-null value. An
        // empty name makes CurrentDisplayName fall back to the computer name.
        displayName ??= string.Empty;
        EWLWCastEngineApi.SetLocalDisplayName(displayName);
        // Persist into settings so the next engine init picks it up and the Settings UI reflects reality.
        // Without persistence the next InitializeAPIWithSettings would restore settings.DisplayName
        // and revert our change.
        _settingsService.Set(AppLogicSettings.CustomDisplayName, displayName);
    }

    /// <summary>
    /// Calls a directly imported native export that fills the builder up to the capacity it is
    /// given. Returns the text when the call returns true, and null when it returns false.
    /// </summary>
    public string? RunNetworkDiagnostics()
    {
        const int maxPathLength = 260;
        // The builder's capacity is passed as the limit, so the native side is told exactly the
        // 260 characters it may write.
        var output = new System.Text.StringBuilder(maxPathLength);
        return NativeMethods.RunNetworkDiagnostics(output, output.Capacity) ? output.ToString() : null;
    }

    public void AcknowledgeError()
    {
        EWLWCastEngineApi.AcknowledgeError();
    }

    /// <summary>
    /// Null or empty JSON is dropped and never reaches the engine. The engine is given the length
    /// in UTF-8 bytes, not characters. For example, "é" is one char but two bytes, so passing
    /// configJson.Length would undercount.
    /// </summary>
    public void SetLocalMixerConfig(string configJson)
    {
        if (string.IsNullOrEmpty(configJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(configJson);
        EWLWCastEngineApi.SetLocalMixerConfig(configJson, byteLength);
    }

    /// <summary>
    /// Same empty-input guard and UTF-8 byte count as SetLocalMixerConfig. The next four methods
    /// follow this pattern too.
    /// </summary>
    public void SetLocalAvailableProcesses(string processesJson)
    {
        if (string.IsNullOrEmpty(processesJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(processesJson);
        EWLWCastEngineApi.SetLocalAvailableProcesses(processesJson, byteLength);
    }

    public void SetLocalAvailableInputDevices(string inputDevicesJson)
    {
        if (string.IsNullOrEmpty(inputDevicesJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(inputDevicesJson);
        EWLWCastEngineApi.SetLocalAvailableInputDevices(inputDevicesJson, byteLength);
    }

    public void SetLocalLevelMeters(string levelMeterJson)
    {
        if (string.IsNullOrEmpty(levelMeterJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(levelMeterJson);
        EWLWCastEngineApi.SetLocalLevelMeters(levelMeterJson, byteLength);
    }

    public void PushRemoteMixerControl(string configJson)
    {
        if (string.IsNullOrEmpty(configJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(configJson);
        EWLWCastEngineApi.PushRemoteMixerControl(configJson, byteLength);
    }

    public void PushRemoteCommand(string commandJson)
    {
        if (string.IsNullOrEmpty(commandJson))
        {
            return;
        }
        var byteLength = System.Text.Encoding.UTF8.GetByteCount(commandJson);
        EWLWCastEngineApi.PushRemoteCommand(commandJson, byteLength);
    }

    /// <summary>
    /// Both keys must be non-empty. Otherwise the method returns false without calling the engine,
    /// the same result a caller gets when the engine rejects the stream.
    /// </summary>
    public bool AddWaveCastSendStream(string streamKey, string captureEndpointId)
    {
        if (string.IsNullOrEmpty(streamKey) || string.IsNullOrEmpty(captureEndpointId))
        {
            return false;
        }
        return EWLWCastEngineApi.AddWaveCastSendStream(streamKey, captureEndpointId);
    }

    /// <summary>
    /// An empty key returns false before the engine is asked. Both remove methods work this way.
    /// </summary>
    public bool RemoveWaveCastSendStream(string streamKey)
    {
        if (string.IsNullOrEmpty(streamKey))
        {
            return false;
        }
        return EWLWCastEngineApi.RemoveWaveCastSendStream(streamKey);
    }

    public bool AddWaveCastReceiveStream(string streamKey, string renderEndpointId)
    {
        if (string.IsNullOrEmpty(streamKey) || string.IsNullOrEmpty(renderEndpointId))
        {
            return false;
        }
        return EWLWCastEngineApi.AddWaveCastReceiveStream(streamKey, renderEndpointId);
    }

    public bool RemoveWaveCastReceiveStream(string streamKey)
    {
        if (string.IsNullOrEmpty(streamKey))
        {
            return false;
        }
        return EWLWCastEngineApi.RemoveWaveCastReceiveStream(streamKey);
    }

    /// <summary>
    /// The JSON is passed to the engine and stored exactly as given. Null becomes empty, which
    /// GetTrustedPeers reads back as an empty list. The denied and auto-connect setters behave the
    /// same way.
    /// </summary>
    public void SetTrustedPeers(string knownTrustedJson)
    {
        knownTrustedJson ??= string.Empty;
        EWLWCastEngineApi.SetTrustedPeers(knownTrustedJson);
        _settingsService.Set(AppLogicSettings.TrustedPeers, knownTrustedJson);
    }

    /// <summary>
    /// Parses the stored value as a JSON array of strings. Empty storage or a JSON null gives an
    /// empty list. Malformed text makes Deserialize throw JsonException to the caller. The other
    /// two getters work the same way.
    /// </summary>
    public IReadOnlyList<string> GetTrustedPeers()
    {
        var json = _settingsService.Get<string>(AppLogicSettings.TrustedPeers);
        if (string.IsNullOrEmpty(json))
        {
            return [];
        }
        return System.Text.Json.JsonSerializer.Deserialize<List<string>>(json) ?? [];
    }

    public void SetDeniedPeers(string deniedPeersJson)
    {
        deniedPeersJson ??= string.Empty;
        EWLWCastEngineApi.SetDeniedPeers(deniedPeersJson);
        _settingsService.Set(AppLogicSettings.DeniedPeers, deniedPeersJson);
    }

    public IReadOnlyList<string> GetDeniedPeers()
    {
        var json = _settingsService.Get<string>(AppLogicSettings.DeniedPeers);
        if (string.IsNullOrEmpty(json))
        {
            return [];
        }
        return System.Text.Json.JsonSerializer.Deserialize<List<string>>(json) ?? [];
    }

    public void SetAutoConnectPeers(string autoConnectPeersJson)
    {
        autoConnectPeersJson ??= string.Empty;
        EWLWCastEngineApi.SetAutoConnectPeers(autoConnectPeersJson);
        _settingsService.Set(AppLogicSettings.AutoConnectPeers, autoConnectPeersJson);
    }

    public IReadOnlyList<string> GetAutoConnectPeers()
    {
        var json = _settingsService.Get<string>(AppLogicSettings.AutoConnectPeers);
        if (string.IsNullOrEmpty(json))
        {
            return [];
        }
        return System.Text.Json.JsonSerializer.Deserialize<List<string>>(json) ?? [];
    }

    public void ClearValidatedPeer(string computerName)
    {
        if (!string.IsNullOrEmpty(computerName))
        {
            EWLWCastEngineApi.ClearValidatedPeer(computerName);
        }
    }

    /// <summary>
    /// Sends the new level to the engine, then rewrites all three persisted lists so the peer is in
    /// at most one of them. For example, a trusted peer set to Blocked is removed from trusted and
    /// added to denied. An action with no case below removes the peer from every list.
    /// </summary>
    public void SetPeerTrustLevel(string computerName, WaveCastPeerTrustAction action)
    {
        if (string.IsNullOrEmpty(computerName))
        {
            return;
        }

        EWLWCastEngineApi.SetPeerTrustLevel(computerName, (int)action);

        // Update persisted settings to reflect the new trust level
        var autoConnect = GetAutoConnectPeers().ToList();
        var trusted = GetTrustedPeers().ToList();
        var denied = GetDeniedPeers().ToList();

        // Remove from all lists first
        autoConnect.Remove(computerName);
        trusted.Remove(computerName);
        denied.Remove(computerName);

        switch (action)
        {
            case WaveCastPeerTrustAction.AutoConnect:
                autoConnect.Add(computerName);
                break;
            case WaveCastPeerTrustAction.Trusted:
                trusted.Add(computerName);
                break;
            case WaveCastPeerTrustAction.Blocked:
                denied.Add(computerName);
                break;
        }

        // All three lists are written back every time, as JSON string arrays, the same shape the
        // getters parse and BuildNativeSettings passes on.
        _settingsService.Set(AppLogicSettings.AutoConnectPeers,
            System.Text.Json.JsonSerializer.Serialize(autoConnect));
        _settingsService.Set(AppLogicSettings.TrustedPeers,
            System.Text.Json.JsonSerializer.Serialize(trusted));
        _settingsService.Set(AppLogicSettings.DeniedPeers,
            System.Text.Json.JsonSerializer.Serialize(denied));
    }

    /// <summary>
    /// Removes the peer from the engine in every case, then removes it from whichever persisted
    /// lists contain it.
    /// </summary>
    public void RemovePeer(string computerName)
    {
        if (string.IsNullOrEmpty(computerName))
        {
            return;
        }

        EWLWCastEngineApi.RemoveManagedPeer(computerName);

        var autoConnect = GetAutoConnectPeers().ToList();
        var trusted = GetTrustedPeers().ToList();
        var denied = GetDeniedPeers().ToList();
        // The non-short-circuit | makes all three Remove calls run. With ||, a match in
        // autoConnect would leave the same name in trusted or denied.
        var anyRemoved = autoConnect.Remove(computerName)
                       | trusted.Remove(computerName)
                       | denied.Remove(computerName);

        // Skip the settings write when the peer wasn't in any list.
        if (!anyRemoved)
        {
            return;
        }

        _settingsService.Set(AppLogicSettings.AutoConnectPeers, System.Text.Json.JsonSerializer.Serialize(autoConnect));
        _settingsService.Set(AppLogicSettings.TrustedPeers, System.Text.Json.JsonSerializer.Serialize(trusted));
        _settingsService.Set(AppLogicSettings.DeniedPeers, System.Text.Json.JsonSerializer.Serialize(denied));
    }

    /// <summary>
    /// The engine returns the id of the adapter it acknowledged, and 0 means there is nothing to
    /// record. The id is stored as a decimal string in a JSON list that keeps only the newest 100
    /// entries, and the same JSON is sent back to the engine.
    /// </summary>
    public void AcknowledgeNonRecommendedAdapter()
    {
        var adapterId = EWLWCastEngineApi.AcknowledgeCurrentNetworkAdapter();
        if (adapterId == 0)
        {
            return;
        }

        var json = _settingsService.Get<string>(AppLogicSettings.AcknowledgedAdapters);
        var list = string.IsNullOrEmpty(json)
            ? []
            : (System.Text.Json.JsonSerializer.Deserialize<List<string>>(json) ?? []);

        var id = adapterId.ToString();
        // An id that is already in the list skips both the settings write and the engine update.
        if (!list.Contains(id))
        {
            list.Add(id);
            // Trim to last 100 entries
            if (list.Count > 100)
            {
                // Drops entries from the front, where the oldest ones are. For example, 101
                // entries after the add lose the first one, leaving the last 100.
                list.RemoveRange(0, list.Count - 100);
            }
            json = System.Text.Json.JsonSerializer.Serialize(list);
            _settingsService.Set(AppLogicSettings.AcknowledgedAdapters, json);
            EWLWCastEngineApi.SetAcknowledgedAdapters(json);
        }
    }

    /// <summary>
    /// Passes the answer straight to the engine. Nothing is persisted.
    /// </summary>
    public void AnswerConnectionApproval(string remoteName, bool accepted)
    {
        EWLWCastEngineApi.AnswerConnectionApproval(remoteName, accepted);
    }

    /// <summary>
    /// Only the two internal release channels choose the development engine environment. Every
    /// other channel maps to production. The licensing environment and variant id come from the
    /// marketplace service instead.
    /// </summary>
    private EGWCAppConfig CreateAppConfig()
    {
        var releaseChannel = Common.GetBuildReleaseChannel();
        var env = releaseChannel is not (ReleaseChannel.InternalAlpha or ReleaseChannel.InternalBeta)
            ? WaveCastEnvironment.Production
            : WaveCastEnvironment.Development;
        // A missing variant id becomes an empty string, so the native config never receives null
        // there.
        return new EGWCAppConfig
        {
            appVariant = (int)WaveCastAppVariant.WaveLink,
            version = Common.GetExeVersionString(),
            environment = (int)env,
            licensingEnvironment = (int)ToLicensingEnvironment(_marketplaceService.Environment),
            variantId = WaveCastMarketplaceProduct.VariantIdFor(_marketplaceService.Environment) ?? string.Empty,
        };
    }

    // The marketplace host owns environment selection, so this maps it directly onto
    // the engine's licensing endpoint discriminator.
    internal static WaveCastLicensingEnvironment ToLicensingEnvironment(Environment environment) =>
        environment switch
        {
            Environment.Staging => WaveCastLicensingEnvironment.Staging,
            Environment.Development => WaveCastLicensingEnvironment.Development,
            _ => WaveCastLicensingEnvironment.Production,
        };

    /// <summary>
    /// Snapshots settings for InitializeAPIWithSettings. Device IDs and the auto-selected process
    /// are always empty. The peer lists, acknowledged adapters, display-name map and custom name
    /// are passed as the strings the methods in this class stored.
    /// </summary>
    private EGWCInitialUserSettings BuildNativeSettings()
    {
        return new EGWCInitialUserSettings
        {
            bufferLatencyMs = _settingsService.Get<int>(AppLogicSettings.BufferLatencyMs),
            discoveryPort = _settingsService.Get<int>(AppLogicSettings.CustomDiscoveryPort),
            networkAdapterID = _settingsService.Get<ulong>(AppLogicSettings.PreferredNetworkAdapter),
            applicationMode = _waveLinkApplicationMode,
            inputDeviceID = string.Empty,
            outputDeviceID = string.Empty,
            autoConnectPeersJson = _settingsService.Get<string>(AppLogicSettings.AutoConnectPeers),
            trustedPeersJson = _settingsService.Get<string>(AppLogicSettings.TrustedPeers),
            deniedPeersJson = _settingsService.Get<string>(AppLogicSettings.DeniedPeers),
            acknowledgedAdaptersJson = _settingsService.Get<string>(AppLogicSettings.AcknowledgedAdapters),
            autoSelectedProcessName = string.Empty,
            peerDisplayNamesJson = _settingsService.Get<string>(AppLogicSettings.PeerDisplayNames),
            displayName = _settingsService.Get<string>(AppLogicSettings.CustomDisplayName),
        };
    }

    // Reads a single engine struct into managed memory. The buffer must be the full,
    // exact size of T (SizeOf == the native struct size): a shard fill writes the whole
    // struct, so a short buffer lets native code scribble past it and corrupt the heap.
    internal static unsafe bool TryReadEngineStruct<T>(
        Func<nint, bool> fill, out T value) where T : struct
    {
        // AllocZeroed means any bytes the fill leaves untouched are zero, not leftover heap data.
        // The finally block frees the buffer whether fill returns false, returns true or throws.
        var buffer = NativeMemory.AllocZeroed((nuint)Marshal.SizeOf<T>());
        try
        {
            if (!fill((nint)buffer))
            {
                value = default;
                return false;
            }
            // PtrToStructure copies the data into a managed value, including any marshalled
            // strings, before the buffer is freed. The result therefore holds no pointer into
            // freed memory.
            value = Marshal.PtrToStructure<T>((nint)buffer);
            return true;
        }
        finally
        {
            NativeMemory.Free(buffer);
        }
    }

    /// <summary>
    /// The flag selects the local or remote engine getter. On failure, info is set to null! only to
    /// satisfy the out parameter. Both callers in this class use it only after a true result.
    /// </summary>
    private static bool TryReadDevice(uint index, bool input, bool local, out IWaveCastEngine.DeviceInfo info)
    {
        if (!TryReadEngineStruct<EWLWCastEngineApi.EGWCAudioDeviceInstance>(
                buffer => local
                    ? EWLWCastEngineApi.GetLocalDeviceAtIndex(index, input, new SWIGTYPE_p_EGWCAudioDeviceInstance(buffer, false))
                    : EWLWCastEngineApi.GetRemoteDeviceAtIndex(index, input, new SWIGTYPE_p_EGWCAudioDeviceInstance(buffer, false)),
                out var device))
        {
            info = null!;
            return false;
        }
        info = new IWaveCastEngine.DeviceInfo(device.DeviceID, device.FriendlyName, device.WaveLinkChannelID, device.DeviceType);
        return true;
    }

    /// <summary>
    /// Declares the diagnostics export directly against the SWIG library with Ansi marshalling. The
    /// StringBuilder is passed as a narrow-character buffer and converted back to a string on
    /// return.
    /// </summary>
    private static class NativeMethods
    {
        [System.Runtime.InteropServices.DllImport("WaveCast.API.Swig", EntryPoint = "CSharp_ElgatofWaveCastfEngine_RunNetworkDiagnostics___", CharSet = CharSet.Ansi)]
        public static extern bool RunNetworkDiagnostics(System.Text.StringBuilder outputPath, int maxPathLength);
    }

    // Maps the app's log level onto the engine's log filter.
    private static EGWCLogLevel ToEngineLogLevel(LogLevel level) => level switch
    {
        LogLevel.Trace => EGWCLogLevel.Trace,
        LogLevel.Debug => EGWCLogLevel.Debug,
        LogLevel.Information => EGWCLogLevel.Info,
        LogLevel.Warning => EGWCLogLevel.Warn,
        LogLevel.Error => EGWCLogLevel.Err,
        LogLevel.Critical => EGWCLogLevel.Critical,
        _ => EGWCLogLevel.Off,
    };

    /// <summary>
    /// Forwards each engine log line to a logger whose category is the engine's module name, and
    /// maps the engine level onto the matching .NET level.
    /// </summary>
    private sealed class LogCallback(ILoggerFactory loggerFactory) : EGWCLogCallback
    {
        public override void OnLog(EGWCLogLevel level, string moduleName, string functionName, string message)
        {
            // Sets the function name to exactly 50 characters so messages line up. For example, a
            // 60-character name keeps its first 50, and a 12-character name gets 38 trailing
            // spaces.
            var fn = functionName.Length > 50 ? functionName[..50] : functionName.PadRight(50);
            var logger = loggerFactory.CreateLogger(moduleName);
            var netLevel = level switch
            {
                EGWCLogLevel.Trace => Microsoft.Extensions.Logging.LogLevel.Trace,
                EGWCLogLevel.Debug => Microsoft.Extensions.Logging.LogLevel.Debug,
                EGWCLogLevel.Info => Microsoft.Extensions.Logging.LogLevel.Information,
                EGWCLogLevel.Warn => Microsoft.Extensions.Logging.LogLevel.Warning,
                EGWCLogLevel.Err => Microsoft.Extensions.Logging.LogLevel.Error,
                EGWCLogLevel.Critical => Microsoft.Extensions.Logging.LogLevel.Critical,
                _ => Microsoft.Extensions.Logging.LogLevel.None,
            };
            logger.Log(netLevel, "{FunctionName} {Message}", fn, message.IndentNewLines());
        }
    }

    // Keeps the engine's log filter in step with the app's user-selectable log level (see the
    // Log Level setting) while the engine is running.
    private void ApplyLogCallbackLevel()
    {
        // Reads the app's current log level and converts it with ToEngineLogLevel. A level outside
        // the six mapped values, such as None, turns engine logging off.
        EWLWCastEngineApi.SetLogCallbackLevel(ToEngineLogLevel(_settingsService.Get<LogLevel>(CommonSettings.LogLevel)));
    }

    /// <summary>
    /// Only a change that matches CommonSettings.LogLevel re-applies the engine filter. Every other
    /// key, including the ones this class writes, is ignored.
    /// </summary>
    private void OnSettingsChanged(ISettingsService settings, (string Key, string Value) e)
    {
        if (CommonSettings.LogLevel.Equals(e))
        {
            ApplyLogCallbackLevel();
        }
    }

    private void OnNativeCallback(int messageId, nint context)
    {
        // Cast before the try block, so the error log can name the message even when dispatch
        // throws.
        var message = (WaveCastMessageId)messageId;
        try
        {
            DispatchNativeCallback(message, context);
        }
        catch (Exception ex)
        {
            // The engine's delegate is invoked from native threads, so an exception that
            // escapes here would unwind the native stack. Log and swallow it instead.
            _logger.LogError(ex, "A Wave Cast native callback handler threw for message {Message}", message);
        }
    }

    /// <summary>
    /// RawMessageReceived fires first for every message, including ids with no case below. Each
    /// case then reads the payload behind context as that message's type: a 32-bit value, a 64-bit
    /// adapter id, or a struct copied out with PtrToStructure. The pointer is only read during this
    /// call.
    /// </summary>
    private void DispatchNativeCallback(WaveCastMessageId message, nint context)
    {
        RawMessageReceived?.Invoke(this, message);

        switch (message)
        {
            case WaveCastMessageId.StateChanged:
                var state = (WaveCastApplicationState)Marshal.ReadInt32(context);
                StateChanged?.Invoke(this, state);
                // Only an Exit state with a restart pending continues the restart. The flag is
                // cleared first, so a second Exit report does not start another restart. Task.Run
                // moves ExecuteRestart, which shuts down and reconfigures the engine, off the
                // engine's callback thread.
                if (state == WaveCastApplicationState.Exit && _pendingRestart)
                {
                    _pendingRestart = false;
                    // Copied to a local so the lambda uses the value read now, not a later write
                    // from another TriggerRestart call.
                    var granted = _pendingWifiGranted;
                    Task.Run(() => ExecuteRestart(granted));
                }
                break;
            case WaveCastMessageId.StabilityChanged:
                StabilityChanged?.Invoke(this, (WaveCastStability)Marshal.ReadInt32(context));
                break;
            case WaveCastMessageId.LicenseStateChanged:
                LicenseStateChanged?.Invoke(this, (WaveCastLicenseState)Marshal.ReadInt32(context));
                break;
            case WaveCastMessageId.NetworkAdapterListChanged:
                NetworkAdaptersChanged?.Invoke(this, EventArgs.Empty);
                break;
            case WaveCastMessageId.CurrentNetworkAdapterChanged:
                // Read as a signed 64-bit integer and reinterpreted as ulong, so ids with the top
                // bit set keep their value.
                CurrentNetworkAdapterChanged?.Invoke(this, (ulong)Marshal.ReadInt64(context));
                break;
            case WaveCastMessageId.PeerValidationComplete:
                var peerResult = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCPeerValidationResultInstance>(context);
                PeerValidationCompleted?.Invoke(this, new IWaveCastEngine.PeerValidationResult(
                    peerResult.RemoteName,
                    peerResult.RemoteDisplayName,
                    (WaveCastPeerValidationStatus)peerResult.Status,
                    peerResult.LocalVersion,
                    peerResult.RemoteVersion,
                    peerResult.IsLocalOutdated));

                // Cache the remote display name carried by the validation result.
                // The computer name is empty for results that don't describe a single
                // peer; skip those.
                if (!string.IsNullOrEmpty(peerResult.RemoteName))
                {
                    OnPeerDisplayNameChanged(peerResult.RemoteName, peerResult.RemoteDisplayName ?? string.Empty);
                }
                break;
            case WaveCastMessageId.ConnectionStatusUpdate:
                var connResult = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCConnectionStatusInstance>(context);
                ConnectionStatusUpdated?.Invoke(this, new IWaveCastEngine.ConnectionStatusResult(
                    connResult.RemoteName,
                    (WaveCastConnectionStatus)connResult.State,
                    connResult.Message,
                    connResult.Success));
                break;
            case WaveCastMessageId.LatencyUpdated:
                var ping = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCPingStatisticInstance>(context);
                LatencyUpdated?.Invoke(this, new IWaveCastEngine.PingStatistic(
                    ping.AverageRTT,
                    ping.AverageOneWay,
                    ping.Status));
                break;
            case WaveCastMessageId.ErrorReported:
                // This case has its own catch, so an exception from reading the error struct or
                // from an ErrorReported subscriber is logged here and never reaches the outer
                // handler. The ErrorCleared case below does the same.
                try
                {
                    var error = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCErrorInstance>(context);
                    ErrorReported?.Invoke(this, new WaveCastAppError(
                        (WaveCastErrorCode)error.Code,
                        (WaveCastErrorSeverity)error.Severity,
                        (WaveCastErrorDomain)error.Domain,
                        (WaveCastErrorClearBehavior)error.ClearBehavior,
                        (WaveCastErrorRecoveryAction)error.RecoveryAction,
                        error.RemoteContext));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "A WaveCastEngine.ErrorReported subscriber threw.");
                }
                break;
            case WaveCastMessageId.ErrorCleared:
                try
                {
                    ErrorCleared?.Invoke(this, (WaveCastErrorCode)Marshal.ReadInt32(context));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "A WaveCastEngine.ErrorCleared subscriber threw.");
                }
                break;
            case WaveCastMessageId.MixerConfigReceived:
                // The payload is a byte pointer plus a length. A null pointer or a length of zero
                // or less gives an empty JSON string. Otherwise the bytes are copied and decoded
                // as UTF-8, matching how the setters above measure outgoing JSON.
                var mixerConfigInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var mixerConfigJson = string.Empty;
                if (mixerConfigInstance.ConfigData != System.IntPtr.Zero && mixerConfigInstance.ConfigLength > 0)
                {
                    var bytes = new byte[mixerConfigInstance.ConfigLength];
                    System.Runtime.InteropServices.Marshal.Copy(mixerConfigInstance.ConfigData, bytes, 0, mixerConfigInstance.ConfigLength);
                    mixerConfigJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                MixerConfigReceived?.Invoke(this, new IWaveCastEngine.MixerConfigReceivedArgs(
                    mixerConfigInstance.SenderName,
                    mixerConfigJson));
                break;
            case WaveCastMessageId.AvailableProcessesReceived:
                // Same struct layout and UTF-8 decoding as MixerConfigReceived, raised as the
                // process-list event. The four cases that follow reuse this struct in the same
                // way.
                var processesInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var processesJson = string.Empty;
                if (processesInstance.ConfigData != System.IntPtr.Zero && processesInstance.ConfigLength > 0)
                {
                    var bytes = new byte[processesInstance.ConfigLength];
                    System.Runtime.InteropServices.Marshal.Copy(processesInstance.ConfigData, bytes, 0, processesInstance.ConfigLength);
                    processesJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                AvailableProcessesReceived?.Invoke(this, new IWaveCastEngine.AvailableProcessesReceivedArgs(
                    processesInstance.SenderName,
                    processesJson));
                break;
            case WaveCastMessageId.LevelMetersReceived:
                var levelMeterInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var levelMeterJson = string.Empty;
                if (levelMeterInstance.ConfigData != System.IntPtr.Zero && levelMeterInstance.ConfigLength > 0)
                {
                    var bytes = new byte[levelMeterInstance.ConfigLength];
                    System.Runtime.InteropServices.Marshal.Copy(levelMeterInstance.ConfigData, bytes, 0, levelMeterInstance.ConfigLength);
                    levelMeterJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                LevelMeterReceived?.Invoke(this, new IWaveCastEngine.LevelMeterReceivedArgs(
                    levelMeterInstance.SenderName,
                    levelMeterJson));
                break;
            case WaveCastMessageId.MixerRemoteControlReceived:
                var remoteControlInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var remoteControlJson = string.Empty;
                if (remoteControlInstance.ConfigData != System.IntPtr.Zero && remoteControlInstance.ConfigLength > 0)
                {
                    var bytes = new byte[remoteControlInstance.ConfigLength];
                    System.Runtime.InteropServices.Marshal.Copy(remoteControlInstance.ConfigData, bytes, 0, remoteControlInstance.ConfigLength);
                    remoteControlJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                MixerRemoteControlReceived?.Invoke(this, new IWaveCastEngine.MixerRemoteControlReceivedArgs(
                    remoteControlInstance.SenderName, remoteControlJson));
                break;
            case WaveCastMessageId.MixerRemoteCommandReceived:
                var remoteCommandInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var remoteCommandJson = string.Empty;
                if (remoteCommandInstance.ConfigData != System.IntPtr.Zero && remoteCommandInstance.ConfigLength > 0)
                {
                    var bytes = new byte[remoteCommandInstance.ConfigLength];
                    System.Runtime.InteropServices.Marshal.Copy(remoteCommandInstance.ConfigData, bytes, 0, remoteCommandInstance.ConfigLength);
                    remoteCommandJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                MixerRemoteCommandReceived?.Invoke(this, new IWaveCastEngine.MixerRemoteCommandReceivedArgs(
                    remoteCommandInstance.SenderName, remoteCommandJson));
                break;
            case WaveCastMessageId.AvailableInputDevicesReceived:
                var inputDevicesInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCMixerConfigInstance>(context);
                var inputDevicesJson = string.Empty;
                if (inputDevicesInstance.ConfigData != System.IntPtr.Zero && inputDevicesInstance.ConfigLength > 0)
                {
                    var bytes = new byte[inputDevicesInstance.ConfigLength];
                    Marshal.Copy(inputDevicesInstance.ConfigData, bytes, 0, inputDevicesInstance.ConfigLength);
                    inputDevicesJson = System.Text.Encoding.UTF8.GetString(bytes);
                }
                AvailableInputDevicesReceived?.Invoke(this, new IWaveCastEngine.AvailableInputDevicesReceivedArgs(
                    inputDevicesInstance.SenderName,
                    inputDevicesJson));
                break;
            case WaveCastMessageId.BufferLatencyReceived:
                var bufferLatencyMs = Marshal.ReadInt32(context);
                // Persist immediately so the value survives a WL restart
                _settingsService.Set(AppLogicSettings.BufferLatencyMs, bufferLatencyMs);
                // Raised after the settings write, so a subscriber that reads CurrentBufferLatency
                // already sees the new value.
                BufferLatencyReceived?.Invoke(this, bufferLatencyMs);
                break;
            case WaveCastMessageId.RemoteDisplayNameChanged:
                var displayNameInstance = Marshal.PtrToStructure<EWLWCastEngineApi.EGWCPeerDisplayNameInstance>(context);
                // Uses the same cache update as PeerValidationComplete, so a name that has not
                // changed raises no event.
                OnPeerDisplayNameChanged(displayNameInstance.ComputerName, displayNameInstance.DisplayName);
                break;
            case WaveCastMessageId.RemoteLicensingFlowUpdate:
            case WaveCastMessageId.SleepStateHandled:
                // Informational notifications -- no managed action.
                break;
        }
    }

    /// <summary>
    /// Second half of a restart, running on a thread-pool thread. It shuts down the engine that has
    /// exited, runs the same ConfigureEngineInstance as first start (which reads settings again),
    /// restores the permission and starts the state machine. If any step throws, the exception is
    /// logged and the remaining steps are skipped.
    /// </summary>
    private void ExecuteRestart(bool wifiGranted)
    {
        _logger.LogInformation("Wave Cast engine exited — completing restart with location granted: {WifiGranted}", wifiGranted);
        try
        {
            EWLWCastEngineApi.ShutdownApplication();
            ConfigureEngineInstance();
            EWLWCastEngineApi.SetPermissionsGranted(wifiGranted, false);
            EWLWCastEngineApi.StartStateMachine();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error restarting Wave Cast engine");
        }
    }

    // Returns the cached display name for `computerName` or `computerName` itself if
    // the engine hasn't surfaced one yet.
    public string GetPeerDisplayName(string computerName)
    {
        // Null or empty input is returned unchanged. A cached name that is empty or whitespace
        // also falls back: a cache of {"PC1": ""} returns "PC1".
        if (string.IsNullOrEmpty(computerName))
        {
            return computerName;
        }
        lock (_peerDisplayNamesLock)
        {
            return _peerDisplayNames.TryGetValue(computerName, out var dn) && !string.IsNullOrWhiteSpace(dn)
                ? dn
                : computerName;
        }
    }

    /// <summary>
    /// Updates the cache and saves the whole map as JSON while holding the lock, so concurrent
    /// callback threads cannot interleave their settings writes. An empty name is stored as given,
    /// and GetPeerDisplayName then returns the computer name.
    /// </summary>
    private void OnPeerDisplayNameChanged(string computerName, string displayName)
    {
        lock (_peerDisplayNamesLock)
        {
            if (_peerDisplayNames.TryGetValue(computerName, out var existing) && existing == displayName)
            {
                return;
            }
            _peerDisplayNames[computerName] = displayName;
            _settingsService.Set(AppLogicSettings.PeerDisplayNames,
                System.Text.Json.JsonSerializer.Serialize(_peerDisplayNames));
        }
        // Fire outside the lock so subscribers never run while it is held. An unchanged
        // name has already returned above, so repeated refreshes are suppressed.
        PeerDisplayNameChanged?.Invoke(this, (computerName, displayName));
    }

    // Deserializes the persisted ComputerName -> DisplayName map seeded by a previous
    // run. Called from the constructor so the cache is already populated before any
    // native callback dispatches.
    private Dictionary<string, string> LoadPersistedPeerDisplayNames()
    {
        // Malformed JSON is logged and dropped, so construction continues with an empty cache. The
        // next name change then overwrites the stored value with a valid map.
        var json = _settingsService.Get<string>(AppLogicSettings.PeerDisplayNames);
        if (string.IsNullOrEmpty(json))
        {
            return [];
        }
        try
        {
            return System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(json) ?? [];
        }
        catch (System.Text.Json.JsonException ex)
        {
            _logger.LogWarning(ex, "Failed to deserialize persisted peer display names; resetting.");
            return [];
        }
    }

}
