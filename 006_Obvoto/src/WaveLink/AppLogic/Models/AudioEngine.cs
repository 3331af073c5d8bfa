/*
 * Manages a native audio API and a HID device manager, keeping a case-insensitive map from input
 * IDs to native device handles and a second map from each handle to a proxy that reads and writes
 * device parameters. Initialization enumerates devices, then starts a hardware loop that ticks
 * devices or tracks firmware progress, and a software-mixer loop that ticks one device for level
 * meters. A reentrant lock serializes most native calls. A one-slot semaphore makes ticks skip
 * while a firmware update or restart teardown owns it, and a counter makes ticks return early
 * during device reconciliation.
 */
using Obvoto.BaseClasses.Core.Extensions;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;

using AudioExceptions = Obvoto.WaveLink.AppLogic.Datatypes.Exceptions.AudioEngineExceptions;

namespace Obvoto.WaveLink.AppLogic.Models
{
    /// <summary>
    /// InitializeAsync must run before device queries. CheckForHardwareMixer throws while no
    /// open-device list has been stored, and the polling loops exist only after initialization.
    /// </summary>
    internal sealed class AudioEngine : IDisposable, IAudioEngine, Datatypes.Interfaces.IInitializable
    {
        #region Private Properties

        /// <summary>
        /// Compared exactly, ordinal and case-sensitive, against the product name of each newly
        /// added device. A matching device's input ID becomes _uac2DeviceId, which selects the
        /// software-mixer device while no hardware mixer is present.
        /// </summary>
        private const string VirtualUAC2DeviceName = "Virtual UAC2 Device";
        private bool _isDisposed = false;
        private readonly EWLWAudioEngineApi _api = new EWLWAudioEngineApi();
        private readonly ILogger<AudioEngine> _logger;
        private readonly LogCallback _logCallback;
        private readonly TimeProvider _timeProvider;
        /// <summary>
        /// Each timer is created only when InitializeAsync reaches its start condition. Both loops
        /// share _timerCts and end when their own timer is disposed.
        /// </summary>
        private PeriodicTimer? _hardwareTimer;
        private PeriodicTimer? _softwareMixerTimer;
        private CancellationTokenSource? _timerCts;
        private Task? _hardwareTimerTask;
        private Task? _softwareMixerTimerTask;

        /// <summary>
        /// Key into _deviceHandles for the device named VirtualUAC2DeviceName. It is set when that
        /// device is added, cleared when its key is removed or on restart teardown, and skipped by
        /// the hardware tick loop.
        /// </summary>
        private string? _uac2DeviceId;
        /// <summary>
        /// Key built by CheckForHardwareMixer from the serial of the device whose PID formats to
        /// 00B4. GetDeviceHandleForSoftwareMixer uses it while _isHardwareMixer is true.
        /// </summary>
        private string? _hardwareMixerDeviceId;
        /// <summary>
        /// Maps input IDs to native handles, and lookups ignore case. A key is the device serial,
        /// two backslash characters and a fixed suffix. The literal WAVE_DFU is used for a device
        /// found in DFU mode at cold start.
        /// </summary>
        private readonly ConcurrentDictionary<string, EWLW_DEVICE_HANDLE> _deviceHandles = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keyed by handle object, so a replacement handle for the same device needs its own entry.
        /// A handle missing here counts as stale for the getters, setters, IsDeviceHandleCurrent
        /// and TryStartAutoGain.
        /// </summary>
        private readonly ConcurrentDictionary<EWLW_DEVICE_HANDLE, EWLWWaveDeviceProxy> _deviceProxies = new();
        /// <summary>
        /// Guards _deferDeviceRefresh and _isDeferredRefreshPending so that a deferred request and
        /// its flush cannot interleave.
        /// </summary>
        private readonly Lock _deferLock = new();
        /// <summary>
        /// One-slot semaphore. A firmware update owns it from the start of its background task
        /// until FirmwareUpdateFinished, and TeardownForRestart owns it during its native teardown.
        /// Tick and TryStartAutoGain only try it with a zero timeout, so they skip work instead of
        /// blocking.
        /// </summary>
        private readonly SemaphoreSlim _fwUpdateLock = new(1, 1);
        private readonly Services.Hid.IHidDeviceManager _hidDeviceManager;
        /// <summary>
        /// Serializes native calls. System.Threading.Lock lets its owner thread re-enter, which the
        /// nested EnterScope calls rely on, for example AddAllOpenDevices calling
        /// UpdateDeviceHandles calling GetDeviceInfo.
        /// </summary>
        private readonly Lock _nativeApiLock = new();

        /// <summary>
        /// Last enumerated handle list. It is disposed and replaced on each reconciliation and
        /// scanned by CheckForHardwareMixer, which throws while it is null.
        /// </summary>
        private EWLW_DEVICE_HANDLE_LIST? _openDevices;
        private bool _isHardwareMixer = false;
        private IAudioEngine.FirmwareUpdateState _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.None;
        /// <summary>
        /// Auto-reset, so one Set releases exactly one WaitOne in the firmware task. A Set issued
        /// before the wait stays signalled until a wait consumes it.
        /// </summary>
        private readonly EventWaitHandle _signalStartFirmwareUpdate = new AutoResetEvent(false);
        /// <summary>
        /// Set when AddAllOpenDevices is called while deferral is on. FlushDeferredDeviceRefresh
        /// consumes it and runs one refresh, however many calls were deferred.
        /// </summary>
        private bool _isDeferredRefreshPending = false;
        /// <summary>
        /// Last DFU presence reported through DfuDeviceConnectionChanged. UpdateDfuState compares
        /// against it so the event fires only on a change.
        /// </summary>
        private bool _isDfuDeviceConnected;

        /// <summary>
        /// Atomic suspension counter for the hardware-callback and software-mixer-meter
        /// timer ticks. Incremented while a batch of native calls must not race with
        /// background reads (e.g. device add/remove in AddAllOpenDevices).
        /// Checked at the top of UpdateHardwareCallback and
        /// UpdateSoftwareMixerLevelMeterCallback so in-flight ticks return early.
        /// </summary>
        private int _tickSuspendCount = 0;

        // Consolidated intervals: every 100ms hardware callback, every 50ms software mixer meter
        private readonly TimeSpan _devicePollingDuration = TimeSpan.FromMilliseconds(100);
        private readonly TimeSpan _softwareMixerPollingDuration = TimeSpan.FromMilliseconds(50);

        /// <summary>
        /// Backing field for DeferDeviceRefresh. While it is true, AddAllOpenDevices records a
        /// pending refresh instead of touching the native API.
        /// </summary>
        private bool _deferDeviceRefresh = false;

        #endregion

        /// <summary>
        /// The HID manager is built with a single device definition. Its connect and disconnect
        /// events are re-raised with the engine as sender, so subscribers never see the manager
        /// itself. Nothing native is touched until InitializeAsync.
        /// </summary>
        public AudioEngine(ILogger<AudioEngine> logger, ILoggerFactory loggerFactory, TimeProvider timeProvider)
        {
            _logger = logger;
            _logCallback = new LogCallback(loggerFactory);
            _timeProvider = timeProvider;
            _hidDeviceManager = new Services.Hid.HidDeviceManager(loggerFactory, [ Definitions.VoxaraHidDefinitions.CreateDefinition() ]);
            _hidDeviceManager.DeviceConnected += (_, device) => HidDeviceConnected?.Invoke(this, device);
            _hidDeviceManager.DeviceDisconnected += (_, device) => HidDeviceDisconnected?.Invoke(this, device);
        }

        #region IAudioEngine Events

        public event EventHandler<IAudioEngine.FirmwareUpdateState>? DeviceSupportFirmwareUpdateState;
        public event EventHandler<int>? DeviceSupportFirmwareUpdateProgress;
        public event EventHandler<EWLW_DEVICE_HANDLE>? WaveDeviceSettingsUpdated;
        public event EventHandler? AudioMixerLevelMeterUpdate;
        public event EventHandler? ReloadInputDevicesRequested;
        public event EventHandler? IsHardwareMixingStateChanged;
        public event EventHandler<bool>? DfuDeviceConnectionChanged;
        public event EventHandler<Obvoto.BaseClasses.Hid.IHidDeviceModel>? HidDeviceConnected;
        public event EventHandler<Obvoto.BaseClasses.Hid.IHidDeviceModel>? HidDeviceDisconnected;

        #endregion

        #region Public properties
        public bool IsHardwareMixingEnabled => _isHardwareMixer;

        /// <summary>
        /// True in every state except None, including Finished, which persists until
        /// ClearFirmwareUpdateState runs.
        /// </summary>
        public bool IsFirmwareUpdateActive => _firmwareUpdateState != IAudioEngine.FirmwareUpdateState.None;

        /// <summary>
        /// Each access takes _deferLock. The uses inside AddAllOpenDevices,
        /// FlushDeferredDeviceRefresh and TeardownForRestart already hold that lock and simply
        /// re-enter it.
        /// </summary>
        public bool DeferDeviceRefresh
        {
            get { using (_deferLock.EnterScope()) { return _deferDeviceRefresh; } }
            set { using (_deferLock.EnterScope()) { _deferDeviceRefresh = value; } }
        }

        #endregion

        #region IAudioEngine methods

        public Task InitializeAsync(Microsoft.Windows.AppLifecycle.AppActivationArguments args)
            => InitializeAsync(args, CancellationToken.None);

        /// <summary>
        /// Initializes the native API, starts HID polling and enumerates devices with a refresh,
        /// then starts timers according to the enumeration result. A failed native initialize is
        /// only logged, and the sequence continues. Cancellation is checked once at entry. The
        /// token does not reach the loops, which use their own _timerCts.
        /// </summary>
        public async Task InitializeAsync(Microsoft.Windows.AppLifecycle.AppActivationArguments args, CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();

            _logger.LogInformation("Initializing Audio Engine API");
            ObvotoResult result;
            using (_nativeApiLock.EnterScope()) { result = _api.EWLWApi_Initialize(_logCallback); }
            if (result.Failed())
            {
                _logger.LogError("Audio Engine API could not be initialized");
            }

            _hidDeviceManager.Start();
            await _hidDeviceManager.RefreshAsync().ConfigureAwait(false);

            _logger.LogInformation("Adding open devices");
            ObvotoResultCode resultCode = AddAllOpenDevices(true);

            // Created before either loop starts so both tasks share one token. Dispose and
            // TeardownForRestart cancel it only after the loops have drained.
            _timerCts = new CancellationTokenSource();

            // Start background tasks for periodic device polling
            if (resultCode == ObvotoResultCode._OkFirst || resultCode == ObvotoResultCode.Err_DEV_DeviceInDFUMode)
            {
                // A DFU result still starts the hardware loop, which is the loop that polls
                // firmware progress. The hardware-mixer check and the software-mixer loop run only
                // for _OkFirst. A deferred refresh also returns _OkFirst, so both branches run
                // then.
                _logger.LogInformation("Starting callback timer for hardware devices");
                _hardwareTimer = new PeriodicTimer(_devicePollingDuration, _timeProvider);
                // Task.Run puts the loop on the thread pool, so InitializeAsync returns without
                // awaiting it. The task is kept so that Dispose and TeardownForRestart can wait
                // for it.
                _hardwareTimerTask = Task.Run(() => RunHardwareTimerAsync(_timerCts.Token));
            }

            if (resultCode == ObvotoResultCode._OkFirst)
            {
                // Check for hardware mixer after devices are added (needs to query device info)
                CheckForHardwareMixer();

                _logger.LogInformation("Starting level meter timer for software mixer");
                _softwareMixerTimer = new PeriodicTimer(_softwareMixerPollingDuration, _timeProvider);
                _softwareMixerTimerTask = Task.Run(() => RunSoftwareMixerTimerAsync(_timerCts.Token));

                _logger.LogInformation("Successfully initialized Audio Engine API");
            }
        }

        /// <summary>
        /// Shuts down in order: stop the loops, wait for them, cancel the token, then reset the
        /// mixer, remove devices and deinitialize under one hold of _nativeApiLock before disposing
        /// managed resources. A second call returns at once.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }

            // Set before any teardown step, so from here on CloseDevice, Tick, StopAudioPipeline
            // and TryStartAutoGain return without a native call.
            _isDisposed = true;

            // Disposing a PeriodicTimer makes a pending WaitForNextTickAsync return false, so each
            // while loop exits after its current tick.
            _hardwareTimer?.Dispose();
            _softwareMixerTimer?.Dispose();

            // Disposing the timers ends the polling loops; wait for them to drain.
            try
            {
                List<Task> timerTasks = new List<Task>();
                if (_hardwareTimerTask != null)
                {
                    timerTasks.Add(_hardwareTimerTask);
                }

                if (_softwareMixerTimerTask != null)
                {
                    timerTasks.Add(_softwareMixerTimerTask);
                }

                // Waits up to 10 seconds for both tasks together. On timeout only a warning is
                // logged, and shutdown continues.
                if (timerTasks.Count > 0 && !Task.WhenAll(timerTasks).Wait(TimeSpan.FromSeconds(10)))
                {
                    _logger.LogWarning("Timed out waiting for AudioEngine timer tasks to drain during dispose");
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Timer task drain raised an exception during dispose");
            }

            // Null when InitializeAsync never ran, hence the null-conditional calls.
            _timerCts?.Cancel();
            _timerCts?.Dispose();

            // Restore the mixer to standalone mode while the device handles are still open,
            // then close the handles.
            using (_nativeApiLock.EnterScope())
            {
                ResetMixerToStandaloneMode();
                RemoveAllDevices();
                _openDevices?.Dispose();
                _api.EWLWApi_Deinitialize();
            }

            _api.Dispose();
            _fwUpdateLock.Dispose();
            _logCallback.Dispose();
            _signalStartFirmwareUpdate.Dispose();
            _hidDeviceManager.Dispose();
        }

        /// <summary>
        /// Tears down all device connections, opened device handles, and timer callbacks
        /// so that a subsequent process launch can reinitialize cleanly.
        ///
        /// Normal shutdown goes through Dispose(). The in-process restart path needs this
        /// narrower teardown so the outgoing instance releases the device before the new
        /// process is spawned.
        ///
        /// Firmware update guard: if a firmware update is actively in progress, skip teardown
        /// so the firmware update can finish normally.
        /// </summary>
        public void TeardownForRestart()
        {
            _logger.LogInformation("Tearing down Audio Engine for restart");

            // None and Finished fall through to the teardown. The three active states return
            // without touching anything, so timers, handles and the HID manager keep running.
            switch (_firmwareUpdateState)
            {
                case IAudioEngine.FirmwareUpdateState.Prepared:
                case IAudioEngine.FirmwareUpdateState.InProgress:
                case IAudioEngine.FirmwareUpdateState.DfuModeEntered:
                    _logger.LogWarning("Skipping AudioEngine teardown for restart: firmware update is actively in progress (state: {State})", _firmwareUpdateState);
                    return;
                case IAudioEngine.FirmwareUpdateState.Finished:
                    _logger.LogInformation("TeardownForRestart: firmware update finished, proceeding with teardown");
                    break;
            }

            // Stop HID polling first so it cannot race with device teardown
            _hidDeviceManager.Stop();

            // Dispose timers immediately for responsiveness
            _hardwareTimer?.Dispose();
            _softwareMixerTimer?.Dispose();

            try
            {
                List<Task> timerTasks = new List<Task>();
                if (_hardwareTimerTask != null)
                {
                    timerTasks.Add(_hardwareTimerTask);
                }

                if (_softwareMixerTimerTask != null)
                {
                    timerTasks.Add(_softwareMixerTimerTask);
                }

                // A timeout raises TimeoutException, which the general catch below logs and
                // rethrows. The caller sees the failure, and the native teardown below is never
                // reached.
                if (timerTasks.Count > 0 && !Task.WhenAll(timerTasks).Wait(TimeSpan.FromSeconds(10)))
                {
                    throw new TimeoutException("Timed out waiting for AudioEngine timer tasks to drain during restart teardown");
                }
            }
            catch (AggregateException ex)
            {
                // Task.Wait reports faults of the awaited tasks wrapped in AggregateException. It
                // is logged and rethrown, which aborts the teardown before any native call.
                _logger.LogWarning(ex, "Timer task drain raised an exception during teardown");
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Timer task drain raised an unexpected exception during teardown");
                throw;
            }

            // Acquire _fwUpdateLock before _nativeApiLock so Tick() cannot run
            // concurrently with the teardown.
            _fwUpdateLock.Wait();
            try
            {
                using (_nativeApiLock.EnterScope())
                {
                    // Timer, token and task fields are cleared while both locks are held, so
                    // nothing from this instance is left for a later call to use.
                    _hardwareTimer = null;
                    _softwareMixerTimer = null;
                    _timerCts?.Cancel();
                    _timerCts?.Dispose();
                    _timerCts = null;
                    _hardwareTimerTask = null;
                    _softwareMixerTimerTask = null;

                    // Restore hardware mixer to standalone mode before the device handle is closed.
                    ResetMixerToStandaloneMode();

                    // Close handles explicitly so the restarting process does not compete
                    // with this one for the same hardware.
                    RemoveAllDevices();
                    _openDevices?.Dispose();
                    _openDevices = null;

                    _api.EWLWApi_Deinitialize();

                    // Clear cached device IDs so no stale references remain
                    // in the window between TeardownForRestart and process exit.
                    _uac2DeviceId = null;
                    _hardwareMixerDeviceId = null;

                    // Reset all firmware/DFU session state.
                    _isHardwareMixer = false;
                    _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.None;
                    _isDfuDeviceConnected = false;

                    // Clear any pending device-refresh state so the new process does not start
                    // with a gated/deferred flag set by the outgoing instance.
                    DeferDeviceRefresh = false;
                    using (_deferLock.EnterScope()) { _isDeferredRefreshPending = false; }
                }
            }
            finally
            {
                _fwUpdateLock.Release();
            }

            _logger.LogInformation("Audio Engine teardown for restart complete");
        }

        /// <summary>
        ///     Adds all open devices.
        /// </summary>
        public ObvotoResultCode AddAllOpenDevices(bool refresh = false)
        {
            // Check if device refresh is deferred (e.g., during configuration loading on startup)
            using (_deferLock.EnterScope())
            {
                // The getter takes _deferLock again, and the lock re-enters, so reading the flag
                // and marking the refresh pending happen in one hold. Returning _OkFirst means
                // InitializeAsync treats a deferred startup as a successful one.
                if (DeferDeviceRefresh)
                {
                    _logger.LogDebug("Device refresh deferred - configuration loading in progress");
                    _isDeferredRefreshPending = true;
                    return ObvotoResultCode._OkFirst; // Return success to avoid error handling
                }
            }

            // Stays _OkFirst when refresh is false, because only the native refresh can change it.
            ObvotoResultCode result = ObvotoResultCode._OkFirst;

            using (_nativeApiLock.EnterScope())
            {
                // Ticks check this counter before taking the native lock, so new ticks return
                // early. A tick that already passed the check just waits for the lock and runs
                // after this batch.
                SuspendTimerTicks();
                try
                {
                    bool deviceInDfu = false;
                    if (refresh)
                    {
                        result = _api.Refresh().GetResultCode();

                        // Only _OkFirst and the DFU code continue. Any other code returns from
                        // inside the try, so the finally still resumes ticks, and the caller gets
                        // the native code.
                        switch (result)
                        {
                            case ObvotoResultCode._OkFirst:
                                _logger.LogInformation("Refresh succeeded");
                                break;
                            case ObvotoResultCode.Err_DEV_DeviceInDFUMode:
                                // Treat DFU as a valid handle refresh and reconcile DFU state below.
                                _logger.LogError("Found device in DFU mode during refresh");
                                deviceInDfu = true;
                                break;

                            default:
                                // Don't call ResetAllDevices here: the old handle map is
                                // still valid and playback/mixer proxies should keep using
                                // it until a later refresh returns a usable handle set.
                                _logger.LogWarning("Refresh returned non-Ok result {ResultCode}; preserving existing device handle map and skipping reconciliation", result);
                                return result;
                        }
                    }

                    // The DFU flag is raised first, so subscribers hear about it whether or not
                    // the handle map is rebuilt below.
                    if (deviceInDfu)
                    {
                        UpdateDfuState(true);

                        // Device entered DFU mode during runtime refresh. Keep the current handle map
                        // and proxies so the mixer state is not reset.
                        if (_deviceProxies.Count > 0)
                        {
                            _logger.LogInformation("DFU device detected during runtime, preserving existing mixer state");
                            return result;
                        }

                        // Cold-start with DFU device: enumerate handles, register DFU marker, and
                        // establish the software mixer.
                        ResetAllDevices();
                        // Enumerates after ResetAllDevices has disposed the previous list. TryAdd
                        // keeps only the first handle reporting DFU under the WAVE_DFU key.
                        _openDevices = _api.GetOpenDeviceHandles();
                        foreach (EWLW_DEVICE_HANDLE device in _openDevices)
                        {
                            using PelnenixDeviceInfo infoDfu = GetDeviceInfo(device);
                            if (infoDfu.inDFU)
                            {
                                _deviceHandles.TryAdd("WAVE_DFU", device);
                                _logger.LogInformation("DFU device registered at startup");
                            }
                        }

                        InitSoftwareMixer();
                        return result;
                    }

                    // Normal path: clear any prior DFU flag, reconcile handles, and notify subscribers.
                    UpdateDfuState(false);
                    UpdateDeviceHandles(refresh);

                    // Notify settings service to reload devices when software mixer is available
                    if (refresh && this.GetDeviceHandleForSoftwareMixer() != null)
                    {
                        // Fires only on refresh and only when the software-mixer device resolves.
                        // That depends on the CheckForHardwareMixer call that UpdateDeviceHandles
                        // has just made.
                        this.ReloadInputDevicesRequested?.Invoke(this, EventArgs.Empty);
                    }

                    // Refresh the HID side so newly attached devices show up
                    // without requiring an app restart.
                    _ = _hidDeviceManager.RefreshAsync();
                }
                finally
                {
                    // Pairs with SuspendTimerTicks above on every exit path, including the early
                    // returns.
                    ResumeTimerTicks();
                }
            }
            return result;
        }

        /// <summary>
        /// Reconciles the live maps with a fresh native enumeration. Each usable device is ticked
        /// and keyed by serial, then keys are diffed into remove, keep and add sets. Example:
        /// existing {A, B} and fresh {B, C} remove A, keep B and add C. Removal always runs. With
        /// refresh off and no structural change, the fresh list is dropped. Otherwise kept handles
        /// are swapped for fresh ones, new ones are added, and hardware mixer detection runs again.
        /// </summary>
        private void UpdateDeviceHandles(bool refresh)
        {
            EWLW_DEVICE_HANDLE_LIST newOpenDevices = _api.GetOpenDeviceHandles();

            // Build a dictionary of input IDs for all currently open devices
            // Format of input and output devices is Serialnumber\DeviceType to allow them to be distinguishable.
            Dictionary<string, (EWLW_DEVICE_HANDLE, string)> newAvailableDevices = new(StringComparer.OrdinalIgnoreCase);

            foreach (EWLW_DEVICE_HANDLE device in newOpenDevices)
            {
                using PelnenixDeviceInfo deviceInfo = GetDeviceInfo(device);
                // Devices with no info or an empty product name stay out of the fresh set, so a
                // previously known one among them is removed below.
                if (deviceInfo == null || deviceInfo.product_name.Length == 0)
                {
                    continue;
                }

                // A device whose tick throws also stays out of the fresh set, so it is handled as
                // if it had disconnected.
                try
                {
                    Tick(device, refresh);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to tick device {product_name}, skipping", deviceInfo.product_name);
                    continue;
                }

                // The C# literal holds two backslash characters. Example: serial X1 gives X1, two
                // backslashes, then PCM_IN_01_C_00_SD1, and FindDeviceHandleByInputId later
                // recovers X1 from the text before the first backslash. Two devices with the same
                // serial collapse onto one key, and the later one wins.
                var uniqueId = deviceInfo.serial + "\\\\" + "PCM_IN_01_C_00_SD1";
                newAvailableDevices[uniqueId] = (device, deviceInfo.product_name);
            }

            // Determine devices to remove, add, or keep
            var existingIds = new HashSet<string>(_deviceHandles.Keys, StringComparer.OrdinalIgnoreCase);
            var newIds = new HashSet<string>(newAvailableDevices.Keys, StringComparer.OrdinalIgnoreCase);

            // The set differences use the same case-insensitive comparer as the map, so IDs
            // differing only in case count as one device.
            var toRemove = existingIds.Except(newIds).ToList();
            var toAdd = newIds.Except(existingIds).ToList();
            var toKeep = existingIds.Intersect(newIds).ToList();
            var hasStructuralChange = toRemove.Count > 0 || toAdd.Count > 0;

            // Remove stale devices
            foreach (string remId in toRemove)
            {
                if (_deviceHandles.TryRemove(remId, out EWLW_DEVICE_HANDLE? removed))
                {
                    // Re-enters the native lock already held by AddAllOpenDevices. The proxy is
                    // disposed before its handle is closed and disposed.
                    using (_nativeApiLock.EnterScope())
                    {
                        if (_deviceProxies.TryRemove(removed, out var proxy))
                        {
                            proxy.Dispose();
                        }

                        CloseDevice(removed);
                        removed.Dispose();
                    }
                    _logger.Log(LogLevel.Information, "Removed handle for device with id {id} from AudioEngine", remId);
                    // Cached role IDs that match the removed key are cleared, so no cached role
                    // refers to a key that is gone.
                    if (string.Equals(_uac2DeviceId, remId, StringComparison.OrdinalIgnoreCase))
                        _uac2DeviceId = null;
                    if (string.Equals(_hardwareMixerDeviceId, remId, StringComparison.OrdinalIgnoreCase))
                        _hardwareMixerDeviceId = null;
                }
            }

            // If refresh is false, we can skip updating existing handles
            if (!refresh && !hasStructuralChange)
            {
                // Kept handles stay in use on this path, so the fresh list is disposed instead of
                // stored.
                newOpenDevices.Dispose();
                return;
            }

            // The service may return fresh handle wrappers even when the exact
            // hardware instance has not changed. Swap handle/proxy atomically and
            // never preserve a stale wrapper after the service returns its replacement.
            foreach (string keepId in toKeep)
            {
                EWLW_DEVICE_HANDLE newHandle = newAvailableDevices[keepId].Item1;

                // The old proxy and handle are disposed before the new pair is inserted. Unlike an
                // added device, the new proxy does not go through InitMixerForApplicationMode or
                // SetPreferredASIODevice.
                using (_nativeApiLock.EnterScope())
                {
                    if (_deviceHandles.TryRemove(keepId, out var oldHandle))
                    {
                        if (_deviceProxies.TryRemove(oldHandle, out var oldProxy))
                        {
                            oldProxy.Dispose();
                        }
                        oldHandle.Dispose();
                    }

                    _deviceHandles.TryAdd(keepId, newHandle);
                    _deviceProxies.TryAdd(newHandle, new EWLWWaveDeviceProxy(_api, newHandle));
                }
            }

            // Add new devices
            foreach (string addId in toAdd)
            {
                (EWLW_DEVICE_HANDLE, string) handleTuple = newAvailableDevices[addId];
                EWLW_DEVICE_HANDLE handle = handleTuple.Item1;
                string name = handleTuple.Item2;

                // TryAdd fails only if the key appeared after the diff. In that case the fresh
                // handle is not stored, and only an error is logged.
                if (_deviceHandles.TryAdd(addId, handle))
                {
                    _logger.Log(LogLevel.Information, "Added Handle for Device: {product_name} to AudioEngine", name);
                    EWLWWaveDeviceProxy proxy = new(_api, handle);
                    _deviceProxies.TryAdd(handle, proxy);

                    // Exact, case-sensitive match on the product name. When it matches, this key
                    // becomes the software-mixer device unless a hardware mixer is found.
                    if (name == VirtualUAC2DeviceName)
                    {
                        _uac2DeviceId = addId;
                    }

                    // Each added device gets the application-mode mixer setup and the preferred
                    // ASIO selection once, when it is added.
                    proxy.InitMixerForApplicationMode();
                    proxy.SetPreferredASIODevice();
                }
                else
                {
                    _logger.Log(LogLevel.Error, "Could not add Handle for Device: {product_name} to AudioEngine", name);
                }
            }

            // Dispose old list and assign new one
            _openDevices?.Dispose();
            _openDevices = newOpenDevices;

            // Check for hardware mixer after updating devices
            CheckForHardwareMixer();
        }

        /// <summary>
        /// Turns deferral off and runs one refresh if any AddAllOpenDevices call was deferred. The
        /// flags are read and cleared under _deferLock, but the refresh runs after the lock is
        /// released, so a call arriving in between goes straight through.
        /// </summary>
        public void FlushDeferredDeviceRefresh()
        {
            bool pending;
            using (_deferLock.EnterScope())
            {
                pending = _isDeferredRefreshPending;
                _isDeferredRefreshPending = false;
                DeferDeviceRefresh = false;
            }

            if (pending)
            {
                _logger.LogInformation("Processing deferred device refresh");
                AddAllOpenDevices(refresh: true);
            }
        }

        /// <summary>
        /// Increments the tick suspension counter. While the counter is non-zero,
        /// UpdateHardwareCallback and UpdateSoftwareMixerLevelMeterCallback return immediately.
        /// Call this before a batch of native calls that must not overlap with background
        /// tick reads (e.g. device add/remove).
        /// </summary>
        public void SuspendTimerTicks()
        {
            Interlocked.Increment(ref _tickSuspendCount);
        }

        /// <summary>
        /// Decrements the tick suspension counter. Must be called in a finally block
        /// to guarantee release on exception paths.
        /// </summary>
        public void ResumeTimerTicks()
        {
            Interlocked.Decrement(ref _tickSuspendCount);
        }

        /// <summary>
        /// Raises DfuDeviceConnectionChanged only on a transition. Passing the same value again,
        /// for example true on every DFU refresh, raises nothing.
        /// </summary>
        private void UpdateDfuState(bool isDfuConnected)
        {
            if (_isDfuDeviceConnected == isDfuConnected)
            {
                return;
            }

            _isDfuDeviceConnected = isDfuConnected;
            DfuDeviceConnectionChanged?.Invoke(this, isDfuConnected);
        }

        /// <summary>
        /// Applies the application-mode mixer setup to every proxy currently mapped. With an empty
        /// map it does nothing.
        /// </summary>
        public void InitSoftwareMixer()
        {
            using (_nativeApiLock.EnterScope())
            {
                foreach (EWLWWaveDeviceProxy proxy in _deviceProxies.Values)
                {
                    proxy.InitMixerForApplicationMode();
                }
            }
        }

        /// <summary>
        /// Dispose and restart teardown call this before handles are closed, so each live proxy can
        /// still reach its device.
        /// </summary>
        public void ResetMixerToStandaloneMode()
        {
            using (_nativeApiLock.EnterScope())
            {
                foreach (EWLWWaveDeviceProxy proxy in _deviceProxies.Values)
                {
                    proxy.ResetMixerToStandaloneMode();
                }
            }
        }

        /// <summary>
        /// Removes by exact key, ignoring case, unlike FindDeviceHandleByInputId, which matches by
        /// serial prefix. An unknown ID logs an error and changes nothing. Otherwise the proxy is
        /// disposed before the handle is closed and disposed.
        /// </summary>
        public void RemoveDeviceFromInputId(string inputId)
        {
            using (_nativeApiLock.EnterScope())
            {
                if (!_deviceHandles.TryRemove(inputId, out EWLW_DEVICE_HANDLE? removedHandle))
                {
                    _logger.Log(LogLevel.Error, "Could not remove Handle with ID: {inputId} from AudioEngine", inputId);
                    return;
                }

                if (_deviceProxies.TryRemove(removedHandle, out var proxy))
                {
                    proxy.Dispose();
                }

                CloseDevice(removedHandle);
                removedHandle.Dispose();
                _logger.Log(LogLevel.Information, "Removed Handle with ID: {inputId} from AudioEngine", inputId);
            }
        }

        /// <summary>
        ///     Removes all handles and clears the device list.
        /// </summary>
        private void RemoveAllDevices()
        {
            // Close all device handles first, before the internal maps are cleared.
            foreach (EWLW_DEVICE_HANDLE handle in _deviceHandles.Values)
            {
                // Each handle is closed and disposed while still in the map. ResetAllDevices then
                // clears the maps and disposes the proxies.
                CloseDevice(handle);
                handle.Dispose();
            }

            ResetAllDevices();

            // Release the HID devices last, after the device handles have been closed.
            _hidDeviceManager.CloseAll();
        }

        /// <summary>
        /// Clears both maps and disposes the open-device list without closing any handle. Callers
        /// that need handles closed, such as RemoveAllDevices, close them first.
        /// </summary>
        private void ResetAllDevices()
        {
            using (_nativeApiLock.EnterScope())
            {
                _deviceHandles.Clear();
                // ConcurrentDictionary.Values returns a snapshot, so the proxies captured here
                // survive the Clear and can still be disposed.
                ICollection<EWLWWaveDeviceProxy> proxies = _deviceProxies.Values;
                _deviceProxies.Clear();
                proxies.Dispose();
            }

            // Disposed outside the native lock and left assigned. The DFU cold-start path
            // reassigns it right after.
            _openDevices?.Dispose();

            _logger.Log(LogLevel.Information, "Removed all Handles from AudioEngine");
        }

        /// <summary>
        /// Background task that polls hardware devices for updates at regular intervals using PeriodicTimer.
        /// </summary>
        private async Task RunHardwareTimerAsync(CancellationToken cancellationToken)
        {
            try
            {
                // Ends when the timer is disposed, because WaitForNextTickAsync then returns
                // false, or when the token is cancelled, which throws OperationCanceledException.
                // The loop is sequential, so its ticks never overlap. PeriodicTimer buffers at
                // most one missed tick.
                while (await _hardwareTimer!.WaitForNextTickAsync(cancellationToken).ConfigureAwait(false))
                {
                    // A failing tick must not end the polling loop.
                    try
                    {
                        UpdateHardwareCallback();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Hardware timer tick encountered an error; continuing with next tick");
                    }
                }
            }
            catch (OperationCanceledException)
            {
                _logger.LogDebug("Hardware timer cancelled");
            }
            catch (Exception ex)
            {
                // Any other exception from the wait is logged and ends the loop.
                _logger.LogError(ex, "Hardware timer task encountered an error");
            }
        }

        /// <summary>
        /// Background task that polls the software mixer level meter at high frequency using PeriodicTimer.
        /// </summary>
        private async Task RunSoftwareMixerTimerAsync(CancellationToken cancellationToken)
        {
            try
            {
                // Same loop shape as the hardware loop, at the 50 ms interval.
                while (await _softwareMixerTimer!.WaitForNextTickAsync(cancellationToken).ConfigureAwait(false))
                {
                    // A failing tick must not end the polling loop.
                    try
                    {
                        UpdateSoftwareMixerLevelMeterCallback();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "Software mixer timer tick encountered an error; continuing with next tick");
                    }
                }
            }
            catch (OperationCanceledException)
            {
                _logger.LogDebug("Software mixer timer cancelled");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Software mixer timer task encountered an error");
            }
        }

        /// <summary>
        /// Each tick either reports firmware progress or ticks every regular device. In
        /// DfuModeEntered or InProgress, only progress is read and reported, and the device loop is
        /// skipped. Otherwise every handle except the UAC2 and WAVE_DFU entries is ticked under the
        /// native lock. WaveDeviceSettingsUpdated is then raised for each handle whose tick did not
        /// throw.
        /// </summary>
        private void UpdateHardwareCallback()
        {
            // Skip the full tick cycle while ticks are suspended.
            if (Volatile.Read(in _tickSuspendCount) > 0)
            {
                return;
            }

            // _fwUpdateLock is not acquired here: Tick() tries it without waiting
            // and skips the native call while it is held.
            List<EWLW_DEVICE_HANDLE> tickedDevices = new List<EWLW_DEVICE_HANDLE>();
            using (_nativeApiLock.EnterScope())
            {
                if (_firmwareUpdateState == IAudioEngine.FirmwareUpdateState.DfuModeEntered ||
                    _firmwareUpdateState == IAudioEngine.FirmwareUpdateState.InProgress)
                {
                    // Example: in DfuModeEntered, progress 0 keeps the state and progress 37 moves
                    // it to InProgress. Progress 100 calls FirmwareUpdateFinished, which releases
                    // the semaphore, sets Finished and re-enumerates devices on this tick thread
                    // while the native lock is still held.
                    int progress = _api.GetFirmwareUpdateProgress();
                    if (_firmwareUpdateState == IAudioEngine.FirmwareUpdateState.DfuModeEntered && progress > 0)
                    {
                        _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.InProgress;
                    }

                    if (progress >= 100)
                    {
                        this.FirmwareUpdateFinished(true);
                    }

                    _logger.Log(LogLevel.Debug, "Firmware Update Progress at {progress}%", progress);
                    // Unlike the settings event below, this event is raised while the native lock
                    // is held, so its handlers run inside the lock.
                    DeviceSupportFirmwareUpdateProgress?.Invoke(this, progress);
                    return;
                }

                foreach (KeyValuePair<string, EWLW_DEVICE_HANDLE> deviceHandle in _deviceHandles)
                {
                    try
                    {
                        // While no hardware mixer is present, the UAC2 device is the one the
                        // software-mixer loop ticks.
                        if (deviceHandle.Key == _uac2DeviceId) continue;
                        if (deviceHandle.Key == "WAVE_DFU") continue;

                        // Tick returns quietly when the firmware semaphore is held, so a skipped
                        // device is still added to tickedDevices and still gets its event.
                        Tick(deviceHandle.Value, true);
                        tickedDevices.Add(deviceHandle.Value);
                    }
                    catch (Exception e)
                    {
                        _logger.Log(LogLevel.Debug, e, "Error while ticking device handle");
                        // Only the handle map entry is dropped. ConcurrentDictionary allows
                        // removal while the map is being enumerated.
                        _deviceHandles.TryRemove(deviceHandle.Key, out _);
                    }
                }
            }

            // Notifications are raised outside the native-call lock.
            foreach (EWLW_DEVICE_HANDLE deviceHandle in tickedDevices)
            {
                // A throwing subscriber is logged at debug level and does not stop notifications
                // for the remaining handles.
                try
                {
                    WaveDeviceSettingsUpdated?.Invoke(this, deviceHandle);
                }
                catch (Exception e)
                {
                    _logger.Log(LogLevel.Debug, e, "Error while notifying WaveDeviceSettingsUpdated subscribers for device handle");
                }
            }
        }

        /// <summary>
        /// Ticks only the software-mixer device and raises AudioMixerLevelMeterUpdate after a tick
        /// that did not throw. Unlike the hardware loop, it stops in every firmware state other
        /// than None, including Prepared and Finished. When no software-mixer device resolves, it
        /// raises nothing.
        /// </summary>
        private void UpdateSoftwareMixerLevelMeterCallback()
        {
            // Skip while ticks are suspended.
            if (Volatile.Read(in _tickSuspendCount) > 0)
            {
                return;
            }

            // _fwUpdateLock is not acquired here; `_firmwareUpdateState` is the gate.
            bool levelsUpdated = false;
            using (_nativeApiLock.EnterScope())
            {
                // Skip software-mixer level metering during a firmware update.
                if (_firmwareUpdateState != IAudioEngine.FirmwareUpdateState.None)
                {
                    return;
                }

                EWLW_DEVICE_HANDLE? deviceHandle = GetDeviceHandleForSoftwareMixer();
                if (deviceHandle != null)
                {
                    try
                    {
                        Tick(deviceHandle, true);
                        levelsUpdated = true;
                    }
                    catch (Exception e)
                    {
                        _logger.Log(LogLevel.Debug, e, "Error while ticking software mixer device handle");
                    }
                }
            }

            if (levelsUpdated)
            {
                AudioMixerLevelMeterUpdate?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads fall back to false, 0f or 0 while the state is DfuModeEntered or InProgress, or
        /// when the handle has no proxy. A caller cannot tell such a default from a real value.
        /// </summary>
        public bool GetBoolValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName)
            => GetWithProxy(deviceHandle, nameof(GetBoolValueForKey), parameterName, device => device.GetBoolValueForKey(parameterName), false);

        /// <summary>
        /// Writes are dropped with a log entry in the same two cases, and the caller gets no
        /// signal.
        /// </summary>
        public void SetBoolValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, bool value)
            => InvokeWithProxy(deviceHandle, nameof(SetBoolValueForKey), parameterName, device =>
            {
                device.SetBoolValueForKey(value, parameterName);
            });

        public float GetFloatValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, bool doNormalization)
            => GetWithProxy(deviceHandle, nameof(GetFloatValueForKey), parameterName, device => device.GetFloatValueForKey(parameterName, doNormalization), 0f);

        public void SetFloatValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, float value, bool doNormalization)
            => InvokeWithProxy(deviceHandle, nameof(SetFloatValueForKey), parameterName, device =>
            {
                device.SetFloatValueForKey(value, parameterName, doNormalization);
            });

        public int GetIntValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName)
            => GetWithProxy(deviceHandle, nameof(GetIntValueForKey), parameterName, device => device.GetIntValueForKey(parameterName), 0);

        public void SetIntValueForKey(EWLW_DEVICE_HANDLE deviceHandle, string parameterName, int value)
            => InvokeWithProxy(deviceHandle, nameof(SetIntValueForKey), parameterName, device =>
            {
                device.SetIntValueForKey(value, parameterName);
            });

        /// <summary>
        /// Prepared and Finished do not count, so reads and writes go through in those states.
        /// </summary>
        private bool IsDeviceInDfuMode()
            => _firmwareUpdateState == IAudioEngine.FirmwareUpdateState.DfuModeEntered ||
               _firmwareUpdateState == IAudioEngine.FirmwareUpdateState.InProgress;

        /// <summary>
        /// The DFU check reads the state without the lock. Only the proxy lookup and the action run
        /// under it.
        /// </summary>
        private void InvokeWithProxy(EWLW_DEVICE_HANDLE deviceHandle, string operationName, string parameterName, Action<EWLWWaveDeviceProxy> action)
        {
            if (IsDeviceInDfuMode())
            {
                _logger.LogDebug("{OperationName} skipped: device in DFU mode (state={State})",
                    operationName, _firmwareUpdateState);
                return;
            }

            using (_nativeApiLock.EnterScope())
            {
                if (!_deviceProxies.TryGetValue(deviceHandle, out EWLWWaveDeviceProxy? proxy))
                {
                    _logger.LogWarning("{OperationName}: proxy not found for handle, skipping write of {ParameterName}",
                        operationName, parameterName);
                    return;
                }

                action(proxy);
            }
        }

        /// <summary>
        /// Same gates as InvokeWithProxy, returning defaultValue instead of skipping. The func's
        /// result is returned from inside the lock.
        /// </summary>
        private T GetWithProxy<T>(EWLW_DEVICE_HANDLE deviceHandle, string operationName, string parameterName, Func<EWLWWaveDeviceProxy, T> func, T defaultValue)
        {
            if (IsDeviceInDfuMode())
            {
                _logger.LogDebug("{OperationName} skipped: device in DFU mode (state={State})",
                    operationName, _firmwareUpdateState);
                return defaultValue;
            }

            using (_nativeApiLock.EnterScope())
            {
                if (!_deviceProxies.TryGetValue(deviceHandle, out EWLWWaveDeviceProxy? proxy))
                {
                    _logger.LogWarning("{OperationName}: proxy not found for handle, returning default for {ParameterName}",
                        operationName, parameterName);
                    return defaultValue;
                }

                return func(proxy);
            }
        }

        /// <summary>
        /// These wrappers resolve the device through GetDeviceHandleForSoftwareMixer and throw
        /// DeviceHandleDoesNotExistException when it is null. A resolved handle with no proxy still
        /// yields the plain default.
        /// </summary>
        public bool GetSoftwareMixerBoolValueForKey(string parameter) =>
            this.GetBoolValueForKey(this.GetDeviceHandleForSoftwareMixer()
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter);

        public float GetSoftwareMixerFloatValueForKey(string parameter, bool doNormalization = false) =>
            this.GetFloatValueForKey(this.GetDeviceHandleForSoftwareMixer()
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter, doNormalization);

        public int GetSoftwareMixerIntValueForKey(string parameter) =>
            this.GetIntValueForKey(this.GetDeviceHandleForSoftwareMixer()
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter);

        public void SetSoftwareMixerBoolValueForKey(string parameter, bool value)
            => this.SetBoolValueForKey(this.GetDeviceHandleForSoftwareMixer()
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter, value);

        public void SetSoftwareMixerFloatValueForKey(string parameter, float value, bool doNormalization = false)
            => this.SetFloatValueForKey(this.GetDeviceHandleForSoftwareMixer() 
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter, value, doNormalization);

        public void SetSoftwareMixerIntValueForKey(string parameter, int value)
            => this.SetIntValueForKey(this.GetDeviceHandleForSoftwareMixer() 
                ?? throw new AudioExceptions.DeviceHandleDoesNotExistException(), parameter, value);

        /// <summary>
        /// Builds a snapshot of every mapped device under one hold of the native lock. Devices
        /// whose info is null or whose read throws are left out, so the list can be shorter than
        /// the map.
        /// </summary>
        public IReadOnlyList<OpenDeviceInfo> GetOpenDeviceInfos()
        {
            var list = new List<OpenDeviceInfo>(_deviceHandles.Count);
            using (_nativeApiLock.EnterScope())
            {
                foreach (KeyValuePair<string, EWLW_DEVICE_HANDLE> pair in _deviceHandles)
                {
                    try
                    {
                        using PelnenixDeviceInfo info = _api.GetDeviceInfo(pair.Value);
                        if (info == null) continue;
                        list.Add(new OpenDeviceInfo(pair.Key, info.product_name, info.serial, info.PID));
                    }
                    catch (Exception e)
                    {
                        _logger.LogWarning(e, "Could not read device info for device {DeviceId}; skipping it", pair.Key);
                    }
                }
            }
            return list;
        }

        public System.Collections.Concurrent.ConcurrentDictionary<string, Obvoto.BaseClasses.Hid.IHidDeviceModel>
            GetOpenHidDevices() => _hidDeviceManager.GetOpenDevices();

        public EWLWLookupTable GetLookupTable(WaveLookupTable lookupTableIdx) => _api.GetLookupTable(lookupTableIdx);

        public string GetSerialKeyFromContainerId(string containerId) => _api.GetSerialKeyFromContainerId(containerId);

        public void DumpTUSBAudioMixerConfig(string outputFilePath) => _api.DumpTUSBAudioMixer(outputFilePath);

        /// <summary>
        /// Chooses by mode: the hardware mixer's key while _isHardwareMixer is true, otherwise the
        /// UAC2 key. Returns null when the chosen ID is unset or no longer mapped, with no fallback
        /// to the other device. Reads the map without the native lock.
        /// </summary>
        public EWLW_DEVICE_HANDLE? GetDeviceHandleForSoftwareMixer()
        {
            EWLW_DEVICE_HANDLE? deviceHandle = null;
            if (_isHardwareMixer)
            {
                if (_hardwareMixerDeviceId == null)
                {
                    return deviceHandle;
                }

                if (_deviceHandles.TryGetValue(_hardwareMixerDeviceId, out deviceHandle))
                {
                    return deviceHandle;
                }
            }
            else
            {
                if (_uac2DeviceId == null)
                {
                    return deviceHandle;
                }

                if (_deviceHandles.TryGetValue(_uac2DeviceId, out deviceHandle))
                {
                    return deviceHandle;
                }
            }

            return null;
        }

        public bool IsHidDevice(string containerId) =>
            GetHidDeviceByContainerId(containerId) != null;

        public Obvoto.BaseClasses.Hid.IHidDeviceModel? GetHidDeviceByContainerId(string containerId) =>
            _hidDeviceManager.GetByContainerId(containerId);

        /// <summary>
        /// Blocks the calling thread until the asynchronous lookup finishes.
        /// </summary>
        public string? GetVoxaraSerialByContainerId(string containerId) =>
            _hidDeviceManager.GetSerialByContainerIdAsync(containerId).GetAwaiter().GetResult();

        /// <summary>
        /// The prefix search runs under the native lock, so no reconciliation changes the map while
        /// it runs.
        /// </summary>
        public EWLW_DEVICE_HANDLE? GetDeviceHandleByInputId(string inputId)
        {
            using (_nativeApiLock.EnterScope())
            {
                return FindDeviceHandleByInputId(inputId);
            }
        }

        /// <summary>
        /// Lock-free dictionary search shared by GetDeviceHandleByInputId and TryGetFloatValuesForKeys.
        /// Caller is responsible for holding _nativeApiLock if native call reentrancy is a concern.
        /// </summary>
        private EWLW_DEVICE_HANDLE? FindDeviceHandleByInputId(string inputId)
        {
            // The DFU marker is matched exactly, because its key has no backslash and the loop
            // below would skip it.
            if (inputId == "WAVE_DFU")
            {
                return _deviceHandles.TryGetValue(inputId, out EWLW_DEVICE_HANDLE? dfuHandle) ? dfuHandle : null;
            }

            // Extract the serial prefix and match using Contains
            foreach ((string key, EWLW_DEVICE_HANDLE value) in _deviceHandles)
            {
                // Keys are in the form of "<serial>\\PCM_IN_01_C_00_SD1" or similar
                int slashIdx = key.IndexOf('\\');

                // Check if the serial is contained in the inputId
                if (slashIdx > 0 && inputId.AsSpan().Contains(key.AsSpan(0, slashIdx), StringComparison.Ordinal))
                {
                    // Example: a key of X1, two backslashes and the suffix gives slashIdx 2 and
                    // prefix X1, and an inputId of ABC-X1-in contains X1, so this handle is
                    // returned. Keys without a backslash, or starting with one, are skipped. With
                    // several matching serials, the first in enumeration order wins, and
                    // ConcurrentDictionary gives no order.
                    return value;
                }
            }

            // Reached when no serial prefix occurs in inputId or the map is empty.
            return null;
        }

        /// <summary>
        /// Returns true if the given handle is exactly the current object in the engine's live device map.
        /// Takes _nativeApiLock.
        /// </summary>
        public bool IsDeviceHandleCurrent(EWLW_DEVICE_HANDLE deviceHandle)
        {
            using (_nativeApiLock.EnterScope())
            {
                return _deviceProxies.ContainsKey(deviceHandle);
            }
        }

        /// <summary>
        /// Returns true if the device is still present in the current engine map AND its handle
        /// carries the legacy flag. Proxy-missing states return false so the
        /// caller falls through to non-legacy paths instead of operating on a stale wrapper.
        /// Takes _nativeApiLock.
        /// </summary>
        public bool IsLegacyDevice(EWLW_DEVICE_HANDLE deviceHandle)
        {
            using (_nativeApiLock.EnterScope())
            {
                return _deviceProxies.ContainsKey(deviceHandle) && deviceHandle.isLegacyDevice;
            }
        }

        /// <summary>
        /// Reads all named parameters from one device under a single hold of the native lock,
        /// writing values[i] for parameterNames[i]. If values is shorter than parameterNames,
        /// IndexOutOfRangeException ends the call with the earlier slots already written. On false,
        /// values is left untouched.
        /// </summary>
        public bool TryGetFloatValuesForKeys(
            string inputId,
            IReadOnlyList<string> parameterNames,
            float[] values,
            bool doNormalization)
        {
            // Returning false lets the caller fall back to per-parameter reads.
            if (IsDeviceInDfuMode()) return false;

            using (_nativeApiLock.EnterScope())
            {
                EWLW_DEVICE_HANDLE? deviceHandle = FindDeviceHandleByInputId(inputId);
                if (deviceHandle == null || !_deviceProxies.TryGetValue(deviceHandle, out EWLWWaveDeviceProxy? proxy))
                {
                    return false;
                }

                for (int i = 0; i < parameterNames.Count; i++)
                {
                    values[i] = proxy.GetFloatValueForKey(parameterNames[i], doNormalization);
                }

                return true;
            }
        }

        /// <summary>
        /// Linear search without the native lock. string.Contains is ordinal and case-sensitive.
        /// The first key containing the serial, in enumeration order, is returned, or null when
        /// none does.
        /// </summary>
        public string? GetInputIdFromSerialNumber(string serialNumber) =>
            _deviceHandles.Keys.FirstOrDefault(key => key.Contains(serialNumber));

        /// <summary>
        /// The caller owns the returned info. Every call site here disposes it with a using
        /// declaration.
        /// </summary>
        public PelnenixDeviceInfo GetDeviceInfo(EWLW_DEVICE_HANDLE deviceHandle)
        {
            using (_nativeApiLock.EnterScope())
            {
                return _api.GetDeviceInfo(deviceHandle);
            }
        }

        /// <summary>
        /// Once Dispose has begun, this returns without a native call.
        /// </summary>
        public void CloseDevice(EWLW_DEVICE_HANDLE deviceHandle)
        {
            if (_isDisposed)
            {
                return;
            }
            using (_nativeApiLock.EnterScope())
            {
                _api.CloseDevice(deviceHandle);
            }
        }

        /// <summary>
        /// Non-blocking gate: Wait(0) succeeds only while neither a firmware update nor restart
        /// teardown holds the semaphore. When it is held, the native tick is skipped silently and
        /// the caller cannot tell. The release sits in finally, so an exception from the native
        /// tick still frees the semaphore.
        /// </summary>
        public void Tick(EWLW_DEVICE_HANDLE deviceHandle, bool refresh)
        {
            if (_isDisposed)
            {
                return;
            }

            if (_fwUpdateLock.Wait(0))
            {
                try
                {
                    _api.Tick(deviceHandle, refresh);
                }
                finally
                {
                    _fwUpdateLock.Release();
                }
            }
        }

        /// <summary>
        /// Starts an auto-gain trigger only when every precondition holds, otherwise returning
        /// false without throwing. The preconditions are: not disposed, semaphore free, no active
        /// DFU state, handle still mapped, /status/autosetup_lock reading 0 and the input status
        /// key true. The trigger values are written as id, duration, then event, followed by a
        /// native tick with refresh. This takes the native lock before the semaphore, the reverse
        /// of the firmware path, but with a zero timeout, so it never waits.
        /// </summary>
        public bool TryStartAutoGain(
            EWLW_DEVICE_HANDLE deviceHandle,
            string inputStatusKey,
            int triggerEvent,
            int triggerId,
            int duration)
        {
            if (_isDisposed)
            {
                return false;
            }

            using (_nativeApiLock.EnterScope())
            {
                // _isDisposed is checked again after each acquisition because Dispose can begin
                // while this thread waits for the lock.
                if (_isDisposed || !_fwUpdateLock.Wait(0))
                {
                    return false;
                }

                try
                {
                    if (_isDisposed || IsDeviceInDfuMode())
                    {
                        return false;
                    }

                    if (!_deviceProxies.TryGetValue(deviceHandle, out EWLWWaveDeviceProxy? proxy))
                    {
                        return false;
                    }

                    if (proxy.GetIntValueForKey("/status/autosetup_lock") != 0 ||
                        !proxy.GetBoolValueForKey(inputStatusKey))
                    {
                        return false;
                    }

                    proxy.SetIntValueForKey(triggerId, "/trigger/id");
                    proxy.SetIntValueForKey(duration, "/trigger/duration");
                    proxy.SetIntValueForKey(triggerEvent, "/trigger/event");
                    _api.Tick(deviceHandle, true);
                    return true;
                }
                finally
                {
                    _fwUpdateLock.Release();
                }
            }
        }

        /// <summary>
        /// Enumerates fresh handles rather than consulting the maps or _isDfuDeviceConnected, and
        /// disposes the list and each info before returning. Returns true at the first device
        /// reporting inDFU. A null info counts as not in DFU.
        /// </summary>
        public bool IsDFUDeviceConnected()
        {
            using (_nativeApiLock.EnterScope())
            {
                using EWLW_DEVICE_HANDLE_LIST deviceHandles = _api.GetOpenDeviceHandles();
                foreach (EWLW_DEVICE_HANDLE handle in deviceHandles)
                {
                    using PelnenixDeviceInfo info = GetDeviceInfo(handle);
                    if (info is { inDFU: true })
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Picks the overload by what is open. A null handle with at least one HID device open uses
        /// the file-only call, and anything else passes the handle, including a null handle when no
        /// HID device is open. Runs without the native lock.
        /// </summary>
        public bool PrepareFirmwareUpdate(EWLW_DEVICE_HANDLE deviceHandle, string filePath)
        {
            bool result;

            if (deviceHandle == null && !_hidDeviceManager.GetOpenDevices().IsEmpty)
            {
                // Voxara device
                result = _api.PrepareFirmwareUpdate(filePath).Succeeded();
            }
            else
            {
                // Wave device
                result = _api.PrepareFirmwareUpdate(deviceHandle, filePath).Succeeded();
            }

            return result;
        }

        /// <summary>
        /// Announces Prepared and returns at once. A background task then takes the firmware
        /// semaphore, waiting for any running Tick to finish, and blocks until
        /// SetFirmwareUpdateCanStart signals. From the moment it holds the semaphore, every Tick
        /// skips its native call. The semaphore stays held after the task ends and is released only
        /// by FirmwareUpdateFinished.
        /// </summary>
        public void StartFirmwareUpdate()
        {
            _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.None;
            _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.Prepared;
            this.DeviceSupportFirmwareUpdateState?.Invoke(this, this._firmwareUpdateState);
            _ = Task.Run(() =>
            {
                // Lock acquisition order is _fwUpdateLock before _nativeApiLock.
                _fwUpdateLock.Wait();
                this._signalStartFirmwareUpdate.WaitOne();
                ObvotoResult result;
                using (_nativeApiLock.EnterScope())
                {
                    // Success moves the state to DfuModeEntered, after which
                    // UpdateHardwareCallback polls progress. Failure finishes at once without
                    // re-enumerating devices.
                    result = _api.DoFirmwareUpdate();
                }

                if (result.Succeeded())
                {
                    _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.DfuModeEntered;
                    _logger.Log(LogLevel.Information, "Firmware Update started");
                }
                else
                {
                    FirmwareUpdateFinished(false);
                    _logger.LogError("Firmware Update could not be started");
                }
            });
        }

        /// <summary>
        /// Releases the firmware task waiting in StartFirmwareUpdate, which then runs
        /// DoFirmwareUpdate under the native lock.
        /// </summary>
        public void SetFirmwareUpdateCanStart()
        {
            this._signalStartFirmwareUpdate.Set();
        }

        /// <summary>
        /// Releases the semaphore taken by StartFirmwareUpdate, so it must run once per started
        /// update, since SemaphoreSlim throws SemaphoreFullException when released past its maximum
        /// of one. The state becomes Finished until ClearFirmwareUpdateState runs. With
        /// reopenDevices, HID devices are closed and AddAllOpenDevices re-enumerates with refresh.
        /// </summary>
        private void FirmwareUpdateFinished(bool reopenDevices)
        {
            _fwUpdateLock.Release();
            _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.Finished;
            DeviceSupportFirmwareUpdateState?.Invoke(this, _firmwareUpdateState);
            if (reopenDevices)
            {
                _hidDeviceManager.CloseAll();
                AddAllOpenDevices(true);
            }
        }

        /// <summary>
        /// Returning to None re-enables software-mixer metering and makes IsFirmwareUpdateActive
        /// false.
        /// </summary>
        public void ClearFirmwareUpdateState()
        {
            _firmwareUpdateState = IAudioEngine.FirmwareUpdateState.None;
        }

        /// <summary>
        /// Resolves the input ID by serial prefix. Without a native handle, the HID path is used
        /// when any HID device is open, otherwise the result is (false, null). With a handle, the
        /// file is prepared against it, and the info is read only on success.
        /// </summary>
        public (bool Success, EWLWFirmwareInfo FirmwareInfo) GetFirmwareFileInfo(string obvotoDeviceID, string manualFilePath)
        {
            // Resolve the native handle for the input ID
            EWLW_DEVICE_HANDLE handle = GetDeviceHandleByInputId(obvotoDeviceID);
            if (handle == null && !_hidDeviceManager.GetOpenDevices().IsEmpty)
            {
                // No native handle — treat as voxara
                if (!this.PrepareFirmwareUpdate(null, manualFilePath))
                    return (false, null);
                return (true, _api.GetFirmwareFileInfo());
            }
            else if (handle == null)
            {
                return (false, null);
            }

            bool prepared = this.PrepareFirmwareUpdate(handle, manualFilePath);
            EWLWFirmwareInfo info = null;
            if (prepared)
                info = _api.GetFirmwareFileInfo();
            return (prepared, info);
        }

        /// <summary>
        /// Scans the stored list for the first device whose PID, formatted as four uppercase hex
        /// digits, is 00B4, and builds the hardware-mixer key from its serial in the same format
        /// UpdateDeviceHandles uses. Example: finding it while already in hardware-mixer mode
        /// raises nothing and keeps the old key. Not finding it always raises the event, even when
        /// the mode was already off. The event is raised after the lock is released.
        /// </summary>
        private void CheckForHardwareMixer()
        {
            bool notify;
            using (_nativeApiLock.EnterScope())
            {
                // Thrown when no enumeration has stored a list yet.
                if (_openDevices == null)
                {
                    throw new AudioExceptions.EngineNotInitializedException();
                }

                string? hardwareMixerSerial = null;
                foreach (EWLW_DEVICE_HANDLE element in _openDevices)
                {
                    using PelnenixDeviceInfo deviceInfo = this.GetDeviceInfo(element);

                    string pidString = deviceInfo.PID.ToString("X4");
                    if (pidString == "00B4")
                    {
                        hardwareMixerSerial = deviceInfo.serial;
                        break;
                    }
                }

                if (hardwareMixerSerial != null)
                {
                    notify = !_isHardwareMixer;
                    if (notify)
                    {
                        _hardwareMixerDeviceId = hardwareMixerSerial + "\\\\" + "PCM_IN_01_C_00_SD1";
                        _isHardwareMixer = true;
                    }
                }
                else
                {
                    _isHardwareMixer = false;
                    notify = true;
                }
            }

            if (notify) this.IsHardwareMixingStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public string CreateAudioPipeline(string audioSourceDeviceId, string audioSinkDeviceId)
        {
            using (_nativeApiLock.EnterScope())
            {
                return _api.CreateAudioPipeline(audioSourceDeviceId, audioSinkDeviceId);
            }
        }

        /// <summary>
        /// Maps the native result to a bool. Failure details are neither logged nor returned.
        /// </summary>
        public bool StartAudioPipeline(string pipelineId)
        {
            using (_nativeApiLock.EnterScope())
            {
                ObvotoResult result = _api.StartAudioPipeline(pipelineId);
                if (!result.Succeeded())
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// A no-op once Dispose has begun.
        /// </summary>
        public void StopAudioPipeline(string pipelineId)
        {
            if (_isDisposed)
            {
                return;
            }
            using (_nativeApiLock.EnterScope())
            {
                _api.StopAudioPipeline(pipelineId);
            }
        }
        #endregion

        /// <summary>
        /// Bridges native log callbacks into Microsoft.Extensions.Logging, creating a logger on
        /// each call whose category is the native module name.
        /// </summary>
        private class LogCallback : EWLWLogCallback
        {
            private readonly ILoggerFactory _loggerFactory;

            public LogCallback(ILoggerFactory loggerFactory)
            {
                this._loggerFactory = loggerFactory;
            }

            public override void OnLog(EWLWLogLevel level, string moduleName, string functionName, string message)
            {
                // Fixed-width function column. Names over 50 characters are cut to their first 50,
                // and shorter ones are padded with spaces. Example: a 4-character name gets 46
                // trailing spaces, and a 60-character one loses its last 10.
                var functionNameFormatted = functionName.Length > 50 ? functionName[..50] : functionName.PadRight(50);

                var logger = this._loggerFactory.CreateLogger(moduleName);
                // Unknown native levels map to LogLevel.None, which the standard logging pipeline
                // does not write, so such messages are dropped.
                LogLevel logLevel = level switch
                {
                    EWLWLogLevel.Trace => LogLevel.Trace,
                    EWLWLogLevel.Debug => LogLevel.Debug,
                    EWLWLogLevel.Info => LogLevel.Information,
                    EWLWLogLevel.Warn => LogLevel.Warning,
                    EWLWLogLevel.Err => LogLevel.Error,
                    EWLWLogLevel.Critical => LogLevel.Critical,
                    _ => LogLevel.None
                };
                logger.Log(logLevel, "{FunctionName} {Message}", functionNameFormatted,
                    Obvoto.BaseClasses.WinUI.Logger.LogHelpers.IndentNewLines(message));
            }
        }
    }
}
