/*
 * Starts, restarts and tears down native plugin manager instances: one or two for each recognized
 * open audio device, plus a shared software host. It also reports their scan, bypass, parameter
 * and sound-check state through events. StartPluginHostsAsync maps each open device's product ID
 * to a host mode and calls CreatePluginManagerCore. That method initializes the native API on a
 * dedicated dispatcher thread, attaches a per-host instance callback and records the manager in
 * _pluginManagers under its host id. The software-mode manager becomes _pluginManagerSoftware,
 * which supplies the plugin list and the first background scan. InitializeAsync and
 * InitializeForRestartAsync run starts through the lifecycle lock, while StopPluginHosts and both
 * dispose methods undo the event hookups and end the hosts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Hid;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Windows.AppLifecycle;
using Windows.Storage;
using global::WaveLink;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    /// <summary>
    /// Plugin host service for handling DSP effect plugins ("Audio Plugin Hosts").
    /// It launches the plugin hosts and relays commands between the UI and the plugin hosts.
    /// </summary>
    internal partial class AudioPluginHostService : IAudioPluginHostService, IInitializable, IDisposable, IAsyncDisposable
    {
		private const float DEFAULT_PLUGIN_PARAMETER_VALUE = -1.0f;
        private const string KEY_ROOT_SETTINGS_DESCENDANTS_PARAMETER = "PARAM";
        private const string KEY_XML_ID = "id";
        private const string KEY_XML_VALUE = "value";
        /// <summary>
        /// Format used for the device PID so it matches the switch labels in StartPluginHostsAsync:
        /// four uppercase hex digits with leading zeros, so a PID of 0xB6 becomes "00B6".
        /// </summary>
        private const string FOUR_CHAR_HEX = "X4";
        /// <summary>
        /// Shared _pluginManagers key for the software host. Several start branches use it, and
        /// CreatePluginManagerCore returns early when a running manager already holds it, so at
        /// most one running software host exists at a time.
        /// </summary>
        private const string SoftwarePluginHostId = "softwarePluginHost";
        private const string XlrProSoftwareHostProductName = "SoftwareHost";
        private const string ObvotoPluginsVendor = "Obvoto";

        /// <summary>
        /// Keyed by host id: the device serial for device mixer hosts and SoftwarePluginHostId for
        /// the software host. A stale entry is removed and replaced rather than reused.
        /// </summary>
        private readonly ConcurrentDictionary<string, PluginHostManager> _pluginManagers = new();

        /// <summary>
        /// Fixed VST3 folder under the machine's Common Files directory; unlike Vst2Path it is not
        /// read from or written to settings here.
        /// </summary>
        public string Vst3Path => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "VST3");
        public string Vst2Path
        {
            get => GetVST2Path();
            set => SetVST2Path(value);
        }

        public bool AutoScalePluginWindowDefault
        {
            get => GetAutoScalePluginWindowDefault();
            set => SetAutoScalePluginWindowDefault(value);
        }

        public event EventHandler<PluginBypassStateUpdate>? PluginBypassStateChanged;
        public event EventHandler? DefaultPluginsInitialized;
        public event EventHandler? InitialPluginLoadCompleted;
        public event EventHandler<DefaultPluginParameterUpdate>? DefaultPluginParameterChanged;
        public event EventHandler<SoundCheckStateChanged>? SoundCheckStateChanged;
        public PluginScanResult PluginScanResult { get; private set; }
        public List<string> PluginCausedCrash { get; private set; }
        public event EventHandler<PluginScanResult>? PluginScanFinished;
        public event EventHandler<List<string>>? LastPluginScanCausedCrash;
        public event EventHandler<PluginScannerProgressUpdate>? PluginScannerProgressChanged;

        private float _soundCheckPosition = -1.0f;
        private string _soundCheckInputId = "";
        private int _soundCheckInputSourceSelect = -1;
        private int _soundCheckHWOutputsSourceSelect = -1;
        /// <summary>
        /// Inputs muted for sound check; both dispose paths call RestoreSoundCheckMutedInputs
        /// before tearing the hosts down.
        /// </summary>
        private HashSet<AudioInputMixId> _soundCheckMutedInputMixes = new HashSet<AudioInputMixId>();

        // Maps pluginHostId -> sourceSelect for the software sound check engine of XLR Pro
        private readonly Dictionary<string, int> _soundCheckXlrProOutputSourceSelect = new();

        private readonly IAudioEngine _audioEngine;
        private readonly IAudioDeviceManager _audioDeviceManager;
        private readonly IDeviceSupportService _deviceSupport;
        private readonly ISettingsService _settingsService;
        private readonly IAudioMixer _audioMixer;
        private readonly IWaveHardwareInputRegistry _registry;
        private readonly ILogger<IAudioPluginHostService> _logger;
        private readonly PluginScannerCallback _scannerCallback;
        private readonly PluginHostCallback _pluginHostCallback;
        private readonly IAppThemeWatcher _themeWatcher;
        private readonly ILoggerFactory _loggerFactory;
        private readonly LogCallbackPM _logCallback;
        private readonly LogCallbackPM _logCallbackNull;
        private readonly System.IO.Abstractions.IFileSystem _fileSystem;
        private readonly IHidDeviceRegistry _hidDeviceRegistry;

        /// <summary>
        /// Set by CreatePluginManagerCore for either software host mode, so the last software host
        /// created wins. StopPluginHosts compares against this reference to decide which manager to
        /// skip.
        /// </summary>
        private EWLWPluginManagerApi? _pluginManagerSoftware;
        private EWLWAudioPluginList? _pluginList;
        private List<string> _outdatedPluginFilesToIgnore;
        /// <summary>
        /// Created once, inside the dispatcher work of the first successfully initialized
        /// software-mode host; later hosts leave an existing instance untouched.
        /// </summary>
        private EWLWSoundCheckApi? _soundCheckApi;
        /// <summary>
        /// Int rather than bool so Interlocked.Exchange can test and set it atomically; it is 1
        /// only while StartPluginHostsAsync is running.
        /// </summary>
        private int _isPluginHostStarting;
        private int _isPluginHostRestartPending;
        // Expected vs actual plugin host counts during startup
        private int _expectedPluginHostCount;
        private int _initializedPluginHostCount;
        /// <summary>
        /// Retries up to 12 times, 2 seconds apart, giving roughly 24 seconds of recovery attempts.
        /// </summary>
        private readonly ResumeRetryHelper _pluginHostResumeRetry;
        /// <summary>
        /// Serializes host starts and teardowns so a start cannot overlap disposal.
        /// </summary>
        private readonly PluginHostLifecycleLock _pluginHostLifecycleLock = new();
        private readonly object _pluginInitializationLock = new();
        private readonly object _pluginCrashStateLock = new();
        private HashSet<string> _previouslyActiveHardwareInputIds = new(StringComparer.OrdinalIgnoreCase);
        private readonly PushedDspMeters _pushedDspMeters = new();
        private readonly CancellationTokenSource _disposeCts = new();
        private string? _lastEmittedHostCrashPluginList;
        private int _suppressDspToHardwareWrites;
        private bool _isDisposed;
        /// <summary>
        /// Once true, later starts skip fetching the plugin list and launching the automatic scan.
        /// </summary>
        private bool _wasMixerLoaded = false;
        private bool _isInitialPluginScan = true;

        private readonly AudioPluginHostSettings _hostSettings;

        // Dedicated thread for the plugin manager calls
        private readonly Microsoft.UI.Dispatching.DispatcherQueueController _hostDispatcherController;
        /// <summary>
        /// Every native initialization call is queued here via EnqueueAsync, so those calls all run
        /// on one dedicated thread created in the constructor.
        /// </summary>
        private readonly Microsoft.UI.Dispatching.DispatcherQueue _hostDispatcherQueue;

        // Sound check polling state
        private readonly Microsoft.UI.Dispatching.DispatcherQueueHandler _pollSoundCheck;
        private int _isSoundCheckPollPending;

        public static string MakeSettingsKeyFromInputAndFilterId(string inputId, string filterConfigId)
        {
            // Joins the two ids with a pipe, for example input "in1" and filter "eq" give
            // "in1|eq".
            return inputId + "|" + filterConfigId;
        }

        public AudioPluginHostService(IAudioEngine audioEngine,
            IAudioDeviceManager audioDeviceManager,
            IDeviceSupportService deviceSupport,
            ISettingsService settings,
            IAudioMixer audioMixer,
            IWaveHardwareInputRegistry waveHardwareInputRegistry,
            ILogger<AudioPluginHostService> logger,
            ILoggerFactory loggerFactory,
            IAppThemeWatcher themeWatcher,
            System.IO.Abstractions.IFileSystem fileSystem,
            IHidDeviceRegistry hidDeviceRegistry)
        {
            _audioEngine = audioEngine;
            _audioDeviceManager = audioDeviceManager;
            _deviceSupport = deviceSupport;
            _themeWatcher = themeWatcher;
            _settingsService = settings;
            _audioMixer = audioMixer;
            _registry = waveHardwareInputRegistry;
            _logger = logger;
            _loggerFactory = loggerFactory;
            // Only the plain software-mixer host gets this logging callback; every other host mode
            // gets the NullLogger-backed one below.
            _logCallback = new LogCallbackPM(_loggerFactory.CreateLogger("PluginHost"));
            _logCallbackNull = new LogCallbackPM(NullLogger.Instance);
            _fileSystem = fileSystem;
            _hidDeviceRegistry = hidDeviceRegistry;
            _pluginHostResumeRetry = new ResumeRetryHelper(
                maxAttempts: 12,
                delay: TimeSpan.FromSeconds(2),
                context: "plugin hosts",
                _logger);
            _scannerCallback = new PluginScannerCallback(_logger);
            _pluginHostCallback = new PluginHostCallback();
            _pluginManagerSoftware = null;

            // When nothing is stored, defaults are used: an empty VST2 directory, auto-scale off
            // and no per-plugin window state. These defaults are not saved here.
            var hostSettings = _settingsService.Get<AudioPluginHostSettings>(AppLogicSettings.AudioPluginHostSettings);
            if (hostSettings is null)
            {
                hostSettings = new AudioPluginHostSettings
                {
                    VST2PluginDirectoryPath = "",
                    AutoScalePluginWindowDefault = false,
                    AutoScalePluginWindowState = new Dictionary<string, AutoScalePluginWindow>()
                };
            }
            _hostSettings = hostSettings;

            // These subscriptions are reversed by UnsubscribeCrossServiceEvents, which both
            // dispose paths call.
            _audioEngine.AudioMixerLevelMeterUpdate += OnLevelMeterUpdate;
            _audioEngine.DeviceSupportFirmwareUpdateState += OnFirmwareUpdateState;
            _audioDeviceManager.AudioDeviceStateUpdated += OnAudioDeviceStateUpdated;
            _deviceSupport.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;
            _audioDeviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;
            _themeWatcher.AppThemeChanged += OnAppThemeChanged;
            _audioMixer.AudioMixChanged += OnConfigurationReloaded;

            // The dedicated thread exists from construction, so the first start can already queue
            // native work on it.
            _hostDispatcherController = Microsoft.UI.Dispatching.DispatcherQueueController.CreateOnDedicatedThread();
            _hostDispatcherQueue = _hostDispatcherController.DispatcherQueue;

            _pollSoundCheck = PollSoundCheck;
        }

        /// <summary>
        /// Starts the plugin host for every Wave device currently available, and a software
        /// plugin host for the first HID device if no software host exists yet.
        ///
        /// Sets an internal flag to prevent multiple starts.
        /// </summary>
        private async Task<bool> StartPluginHostsAsync(bool skipInitialPluginScan = false)
        {
            // Exchange returns the previous value. A caller that finds a start already running
            // returns false immediately, which InitializeAsync treats as an incomplete start and
            // answers with recovery.
            if (Interlocked.Exchange(ref _isPluginHostStarting, 1) == 1)
            {
                return false;
            }
            // Meter state pushed for the previous hosts is cleared before new hosts are created.
            _pushedDspMeters.ForgetAll();

            bool allHostsCreated = true;
            lock (_pluginInitializationLock)
            {
                // Both counters restart at zero for this start before any device is counted.
                _expectedPluginHostCount = 0;
                _initializedPluginHostCount = 0;
            }
            // Host and scanner callbacks are shared by all managers; these subscriptions pair with
            // the unsubscriptions in StopPluginHosts.
            _pluginHostCallback.PluginGraphBuildChanged += OnBuildingDefaultGraphFinished;
            _pluginHostCallback.PluginInsertionFinished += OnInsertingPluginFinished;
            _scannerCallback.PluginScannerProgressChanged += OnPluginScanProgressChanged;

            try
            {
                var openDevices = _audioEngine.GetOpenDeviceInfos();
                foreach (OpenDeviceInfo openDevice in openDevices)
                {
                    // serial number and PID to recognize mixer and creating specific plugins in EWLW API
                    var serial = openDevice.Serial;
                    // Serial and hex PID identify the device; the PID picks the host mode below.
                    var stringPID = openDevice.Pid.ToString(FOUR_CHAR_HEX);

                    // Mixer
                    try
                    {
                        // PIDs with no case get no host and are not counted. Each counted case
                        // raises the expected count before creating the host, so a creation that
                        // later throws still counts as expected.
                        switch (stringPID)
                        {
                            case "00B6":
                            case "00C7":
                                Interlocked.Increment(ref _expectedPluginHostCount);
                                await CreatePluginManager(EWLWPluginHostMode.EWLWAttachToWaveMKIIMixer, openDevice, serial);
                                break;
                            case "00CA":
                                Interlocked.Increment(ref _expectedPluginHostCount);
                                await CreatePluginManager(EWLWPluginHostMode.EWLWAttachToWave3MKIIMixer, openDevice, serial);
                                break;
                            case "00B4":
                                // This PID gets two hosts, hence +2: the device mixer keyed by its
                                // serial, and that device's software mixer keyed by
                                // SoftwarePluginHostId under the fixed product name.
                                Interlocked.Add(ref _expectedPluginHostCount, 2);
                                await CreatePluginManager(EWLWPluginHostMode.EWLWAttachToWaveProMixer, openDevice, serial);
                                await CreatePluginManagerCore(EWLWPluginHostMode.EWLWAttachToSoftwareMixerOfWavePro, XlrProSoftwareHostProductName, openDevice.Serial, SoftwarePluginHostId);
                                break;
                            case "0096":
                                Interlocked.Increment(ref _expectedPluginHostCount);
                                // This PID gets only a software-mixer host, keyed by
                                // SoftwarePluginHostId and labelled with the device's product name
                                // and serial.
                                await CreatePluginManager(EWLWPluginHostMode.EWLWAttachToSoftwareMixer, openDevice, SoftwarePluginHostId);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        allHostsCreated = false;
                        _logger.LogError(e, "Failed to create plugin host(s) for device '{ProductName}' (serial {Serial}, PID {Pid}); continuing with remaining devices",
                            openDevice.ProductName, openDevice.Serial, stringPID);
                    }
                }

                // Safety net - covers HID-only setups
                if (_hidDeviceRegistry.Devices.Count > 0 && !(_pluginManagers.TryGetValue(SoftwarePluginHostId, out var existingSoftwareHost) && existingSoftwareHost.IsRunning))
                {
                    // The host is counted only after device info is read, so a failure in
                    // CreateFromDeviceAsync does not raise the expected count.
                    var firstVoxara = _hidDeviceRegistry.Devices[0];
                    try
                    {
                        var voxaraInfo = await VoxaraDeviceInfo.CreateFromDeviceAsync(firstVoxara);
                        Interlocked.Increment(ref _expectedPluginHostCount);
                        await CreatePluginManager(EWLWPluginHostMode.EWLWAttachToSoftwareMixer, voxaraInfo, SoftwarePluginHostId);
                    }
                    catch (Exception e)
                    {
                        allHostsCreated = false;
                        _logger.LogError(e, "Failed to create software plugin host for Voxara '{DeviceName}' (serial {Serial})",
                            firstVoxara.Name, firstVoxara.SerialNumber);
                    }
                }

                // Wave software mixer serves as essential host for plugin scan
                if (_pluginManagerSoftware is not null && !_wasMixerLoaded)
                {
                    _pluginList = _pluginManagerSoftware.GetAvailablePlugins();
                    // Checked before the new scan starts, so the outcome of the previous scan is
                    // still available to inspect.
                    CheckIfLastScanSucceeded();
                    _wasMixerLoaded = true;

                    if (!skipInitialPluginScan)
                    {
                        // Runs on the thread pool so the start returns without waiting for the
                        // full scan.
                        _ = Task.Run(() => ScanForPluginsAsync(PluginFormat.All, true));
                    }
                }
            }
            catch (Exception e)
            {
                allHostsCreated = false;
                _logger.LogError(e, "Exception while starting plugin host");
            }
            finally
            {
                // Clearing the flag MUST be the last thing on every exit path
                Volatile.Write(ref _isPluginHostStarting, 0);
            }

            // False if any device or the HID fallback failed, or if the outer block threw. With no
            // recognized devices and no HID devices, nothing fails and the result is true.
            return allHostsCreated;
        }

        private Task CreatePluginManager(
            EWLWPluginHostMode hostMode, 
            OpenDeviceInfo openDevice,
            string pluginHostId)
        {
            // Device hosts pass the serial as host id, except the software-mixer case, which
            // passes SoftwarePluginHostId.
            return CreatePluginManagerCore(hostMode, openDevice.ProductName, openDevice.Serial, pluginHostId);
        }

        private Task CreatePluginManager(
            EWLWPluginHostMode hostMode,
            VoxaraDeviceInfo deviceInfo,
            string pluginHostId)
        {
            return CreatePluginManagerCore(hostMode, deviceInfo.ProductName, deviceInfo.Serial, pluginHostId);
        }

        private async Task CreatePluginManagerCore(
            EWLWPluginHostMode hostMode,
            string productName,
            string serial,
            string pluginHostId)
        {
            PluginInstanceCallback? oldInstanceCallback = null;

            // Replace any stale entry left behind by a previous start.
            if (_pluginManagers.TryGetValue(pluginHostId, out var existingManager))
            {
                if (existingManager.IsRunning)
                {
                    // Another call already registered a live manager for this host;
                    // re-creating it would orphan the first one.
                    return;
                }

                // Stale manager: unhook its plugin events and release its API. Its instance
                // callback is disposed once the new manager is in place.
                existingManager.InstanceCallback.PluginBypassStateChanged -= OnPluginBypassStateChanged;
                existingManager.InstanceCallback.PluginParameterStateChanged -= OnPluginSettingsStateChanged;
                // The stale native API is disposed and the entry removed before the replacement is
                // built, so at no point do two managers share one host id.
                existingManager.ManagerApi.Dispose();
                oldInstanceCallback = existingManager.InstanceCallback;
                _pluginManagers.TryRemove(pluginHostId, out _);
            }

            // Each host gets its own native manager rooted in the app's local data folder.
            var newPluginManager = new EWLWPluginManagerApi(ApplicationData.Current.LocalFolder.Path);

            LogCallbackPM logCallback = _logCallbackNull;
            if (hostMode == EWLWPluginHostMode.EWLWAttachToSoftwareMixer)
            {
                logCallback = _logCallback;
            }

            // Native initialization runs on the dedicated host thread. An exception thrown inside
            // surfaces through this await, reaches the caller's catch, and leaves no new entry in
            // _pluginManagers.
            await _hostDispatcherQueue.EnqueueAsync(() =>
            {
                ObvotoResultPM EWLWPluginMgrApiInitResult = newPluginManager.EWLWApiPM_Initialize(logCallback);
                if (!EWLWPluginMgrApiInitResult.Succeeded())
                {
                    _logger.LogError("Failed to initialize EWLWPluginManagerApi for {HostMode}: {ErrorMessage}", hostMode, EWLWPluginMgrApiInitResult);
                    throw new InvalidOperationException($"Failed to initialize EWLWPluginManagerApi for {hostMode}.");
                }

                if (_soundCheckApi is null && EWLWPluginMgrApiInitResult.Succeeded())
                {
                    // Sound check functions should be attached to software host
                    if (hostMode == EWLWPluginHostMode.EWLWAttachToSoftwareMixer ||
                        hostMode == EWLWPluginHostMode.EWLWAttachToSoftwareMixerOfWavePro)
                    {
                        _soundCheckApi = new EWLWSoundCheckApi();
                    }
                }
            });

            // Each host has its own instance callback carrying its host id, so bypass and
            // parameter events can be traced back to that host.
            var pluginInstanceCallback = new PluginInstanceCallback(pluginHostId, _logger);
            pluginInstanceCallback.PluginBypassStateChanged += OnPluginBypassStateChanged;
            pluginInstanceCallback.PluginParameterStateChanged += OnPluginSettingsStateChanged;

            // Identifies the device to the native manager as product name and serial, for example
            // "ProductA: 1234".
            var soundCheckTypeId = $"{productName}: {serial}";
            var WLApiPluginManagerAPIInitAndHookResult = newPluginManager.CreatePluginManager(512, 48000, GetPluginCacheDirectory(), soundCheckTypeId, hostMode, _pluginHostCallback, pluginInstanceCallback, _scannerCallback);
            // On failure the manager is never registered, so a stale entry removed above is not
            // put back.
            if (!WLApiPluginManagerAPIInitAndHookResult.Succeeded())
            {
                _logger.LogError("Failed to create plugin manager for {HostMode}: {ErrorMessage}", hostMode, WLApiPluginManagerAPIInitAndHookResult);
                throw new InvalidOperationException($"Failed to create plugin manager for {hostMode}.");
            }

            // Registered as running only after native creation succeeded; a concurrent creation
            // for the same id then returns early.
            _pluginManagers[pluginHostId] = new PluginHostManager(hostMode, newPluginManager, pluginInstanceCallback) { IsRunning = true };

            bool isSoftwareHostMode = hostMode is EWLWPluginHostMode.EWLWAttachToSoftwareMixer or EWLWPluginHostMode.EWLWAttachToSoftwareMixerOfWavePro;
            if (isSoftwareHostMode)
            {
                _pluginManagerSoftware = newPluginManager;
                // The stored VST2 directory is applied to every new software host.
                _pluginManagerSoftware.SetPluginDirectoryPath(_hostSettings.VST2PluginDirectoryPath);
            }

            // The previous callback is disposed only after the replacement manager and callback
            // are registered.
            oldInstanceCallback?.Dispose();
        }

        private string GetPluginCacheDirectory()
        {
            try
            {
                string cachePath = Path.Combine(ApplicationData.Current.LocalFolder.Path, "AudioPluginCache");
                Directory.CreateDirectory(cachePath);
                // A trailing separator is appended only when missing, so "...\AudioPluginCache"
                // becomes "...\AudioPluginCache\" and a path that already ends in a separator is
                // left as is.
                return cachePath + (Path.EndsInDirectorySeparator(cachePath) ? "" : Path.DirectorySeparatorChar.ToString());
            }
            catch (Exception e)
            {
                // Failure is logged and does not throw into host creation.
                _logger.LogError("Failed to create plugin cache: {ErrorMessage}", e.Message);
                return "";
            }
        }

        /// <summary>
        /// Deinitializes each manager and marks it not running while leaving it in _pluginManagers;
        /// the next CreatePluginManagerCore for that id treats it as stale and replaces it.
        /// </summary>
        public void StopPluginHosts(bool skipSoftwarePluginManager)
        {
            _pluginHostCallback.PluginGraphBuildChanged -= OnBuildingDefaultGraphFinished;
            _pluginHostCallback.PluginInsertionFinished -= OnInsertingPluginFinished;
            _scannerCallback.PluginScannerProgressChanged -= OnPluginScanProgressChanged;

            foreach (var manager in _pluginManagers.Values)
            {
                EWLWPluginManagerApi pluginManager = manager.ManagerApi;
                // With skipSoftwarePluginManager set, the software manager stays initialized,
                // running and subscribed to its instance callback.
                if (skipSoftwarePluginManager && _pluginManagerSoftware == manager.ManagerApi)
                {
                    // Only TearDown the device mixers, software mixer taken care of last
                    continue;
                }

                manager.IsRunning = false;
                pluginManager.EWLWApiPM_Deinitialize(false);

                manager.InstanceCallback.PluginBypassStateChanged -= OnPluginBypassStateChanged;
                manager.InstanceCallback.PluginParameterStateChanged -= OnPluginSettingsStateChanged;
            }

            // Clears the start guard and both completion flags, so a following start and wait
            // treat initialization as not yet done.
            Volatile.Write(ref _isPluginHostStarting, 0);
            AreDefaultPluginsInitialized = false;
            IsInitialPluginLoadComplete = false;
        }

        /// <summary>
        /// Starts the plugin hosts and schedules a recovery if the start did not complete.
        /// </summary>
        public async Task InitializeAsync(AppActivationArguments args)
        {
            // The result is false when any host failed, when the start was refused because another
            // was already running, or when the lock helper falls back to its default.
            bool allHostsCreated = await _pluginHostLifecycleLock.RunAsync(async () =>
            {
                return await StartPluginHostsAsync();
            }, () => _isDisposed, defaultValue: false);

            if (allHostsCreated)
            {
                // Every plugin host was created; nothing to recover.
                return;
            }

            _logger.LogWarning("Plugin host start did not complete; scheduling recovery");
            StartPluginHostRecovery();
        }

        /// <summary>
        /// Restart-time entry. Resubscribes to device state updates, starts the plugin hosts
        /// again without an initial plugin scan and waits for the initial plugin load.
        /// </summary>
        public async Task InitializeForRestartAsync(CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();

            // Re-adds the device state subscription that UnsubscribeCrossServiceEvents removes.
            _audioDeviceManager.AudioDeviceStateUpdated += OnAudioDeviceStateUpdated;

            await _pluginHostLifecycleLock.RunAsync(async () =>
            {
                // The restart path skips the automatic plugin scan.
                await StartPluginHostsAsync(skipInitialPluginScan: true);
            }, () => _isDisposed);

            // No plugin host was expected, so no graph build will be reported; only drain the queue.
            if (Volatile.Read(ref _expectedPluginHostCount) <= 0)
            {
                await DrainHostDispatcherQueueAsync();
                return;
            }

            // Bounded wait so the restart path does not hang if a host never reports back.
            await WaitForInitialPluginLoadCompletedAsync(TimeSpan.FromSeconds(10), ct);

            // Let work already queued on the host dispatcher finish before returning.
            await DrainHostDispatcherQueueAsync();
        }

        /// <summary>
        /// Waits for the next <see cref="InitialPluginLoadCompleted"/> event (or returns immediately if
        /// already complete). Uses a TaskCompletionSource with a timeout so the restart path
        /// has a bounded wait.
        /// </summary>
        private async Task WaitForInitialPluginLoadCompletedAsync(TimeSpan timeout, CancellationToken ct = default)
        {
            if (IsInitialPluginLoadComplete)
            {
                return;
            }

            // RunContinuationsAsynchronously keeps the awaiting code from running inline on the
            // thread that raises InitialPluginLoadCompleted.
            var pluginLoadCompleted = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            void OnInitialPluginLoadCompletedOnce(object? _, EventArgs __)
            {
                pluginLoadCompleted.TrySetResult();
            }

            InitialPluginLoadCompleted += OnInitialPluginLoadCompletedOnce;

            try
            {
                // Close-race re-check: if the event fired in the gap between the early return
                // above and our handler subscription, the handler will never fire - bail out
                // now instead of waiting the full timeout for a signal that already happened.
                if (IsInitialPluginLoadComplete)
                {
                    return;
                }

                await pluginLoadCompleted.Task.WaitAsync(timeout, ct);
            }
            catch (TimeoutException ex)
            {
                // A timeout is logged and swallowed so the restart continues. Cancellation of ct
                // is not caught here and propagates to the caller.
                _logger.LogWarning(ex,
                    "Timed out waiting for initial plugin load to complete during restart.");
            }
            finally
            {
                InitialPluginLoadCompleted -= OnInitialPluginLoadCompletedOnce;
            }
        }

        private Task DrainHostDispatcherQueueAsync()
            => _hostDispatcherQueue.EnqueueAsync(() => { });

        public bool AreDefaultPluginsInitialized { get; private set; }
        public bool IsInitialPluginLoadComplete { get; private set; }
        /// <summary>
        /// Read straight from the scanner callback's flag.
        /// </summary>
        public bool IsScanInProgress => _scannerCallback.ScanInProgress;

        public void CancelScan()
        {
            // Returns without doing anything when no scan is running.
            if (!_scannerCallback.ScanInProgress)
            {
                return;
            }

            _logger.LogInformation("Cancelling plugin scan.");
            // Only requests cancellation; the scan stops when the scanner acts on the request.
            _scannerCallback.RequestCancellation();
        }

        public void Dispose()
        {
            // The flag and cancellation come first, so lifecycle-lock runs that check _isDisposed
            // see it before teardown begins.
            _isDisposed = true;
            _disposeCts.Cancel();
            UnsubscribeCrossServiceEvents();
            RestoreSoundCheckMutedInputs();
            // Teardown runs under the lifecycle lock with a 10-second bound, so it cannot
            // interleave with a start.
            _pluginHostLifecycleLock.Run(() => TeardownPluginHostsLocked(), TimeSpan.FromSeconds(10), _logger);
            _pluginHostResumeRetry.Dispose();

            if (_hostDispatcherController is not null)
            {
                // A synchronous Dispose cannot await the queue shutdown, so it is started in the
                // background with a 10-second cancellation bound, and timeouts or failures are
                // only logged.
                _ = Task.Run(async () =>
                {
                    try
                    {
                        using var shutdownCts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
                        await _hostDispatcherController.ShutdownQueueAsync().AsTask(shutdownCts.Token).ConfigureAwait(false);
                    }
                    catch (OperationCanceledException)
                    {
                        _logger.LogWarning("Dispatcher queue shutdown timed out during synchronous disposal.");
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, "Dispatcher queue shutdown failed during synchronous disposal.");
                    }
                });
            }
            _disposeCts.Dispose();
        }

        /// <summary>
        /// Follows the same order as Dispose, but awaits both the locked teardown and the queue
        /// shutdown; the shutdown is bounded by a 10-second token.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            _isDisposed = true;
            _disposeCts.Cancel();
            UnsubscribeCrossServiceEvents();
            RestoreSoundCheckMutedInputs();
            await _pluginHostLifecycleLock.RunAsync(() => TeardownPluginHostsLocked(), TimeSpan.FromSeconds(10), _logger);
            _pluginHostResumeRetry.Dispose();

            if (_hostDispatcherController is not null)
            {
                using var shutdownCts = new CancellationTokenSource(TimeSpan.FromSeconds(10));
                await _hostDispatcherController.ShutdownQueueAsync().AsTask(shutdownCts.Token).ConfigureAwait(false);
            }
            _disposeCts.Dispose();
        }

        private void UnsubscribeCrossServiceEvents()
        {
            // Mirrors the constructor's subscriptions one for one, so after this runs no
            // cross-service event reaches this service.
            _audioEngine.AudioMixerLevelMeterUpdate -= OnLevelMeterUpdate;
            _audioEngine.DeviceSupportFirmwareUpdateState -= OnFirmwareUpdateState;
            _audioDeviceManager.AudioDeviceStateUpdated -= OnAudioDeviceStateUpdated;
            _deviceSupport.WaveDeviceSettingsUpdated -= OnWaveDeviceSettingsUpdated;
            _audioDeviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;
            _themeWatcher.AppThemeChanged -= OnAppThemeChanged;
            _audioMixer.AudioMixChanged -= OnConfigurationReloaded;
        }
    }
}
