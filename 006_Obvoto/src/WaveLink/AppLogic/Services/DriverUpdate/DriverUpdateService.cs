/*
 * Chooses the driver install or update operation that the driver update view model runs, and keeps
 * that choice current as USB hardware is plugged in and removed. InitializeAsync must run first:
 * it reads a command-line opt-out, loads the USB vendor/product pairs that the update manifest
 * lists with drivers, records which of them are connected, and gives the view model its first
 * operation. USB connect and disconnect events then update a shared connected-device set under a
 * lock and rerun the same selection through ReinitializeDriverUpdateAsync, which a semaphore
 * serializes. Installed and force-install decisions combine a presence probe, an installer
 * registration check and a running service process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.Devices.Enumeration;
using Windows.Management.Deployment;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Microsoft.Windows.AppLifecycle;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate
{
    /// <summary>
    /// Also exposes the prompt decision, a per-instance postponement of optional prompts, and the
    /// installer registry results captured around a failed silent install.
    /// </summary>
    internal class DriverUpdateService : IDriverUpdateService, IInitializable, IDisposable
    {
        /// <summary>
        /// Passed as the driver name to every operation this class creates, and matched
        /// case-insensitively against app-device entries in the update manifest.
        /// </summary>
        public const string DriverName = "Obvoto Wave Link Driver";
        public const string DriverNameWL2 = "Obvoto Wave Link";
        private const string GuidDevInterfaceUsbDevice = "{A5DCBF10-6530-11D2-901F-00C04FB951ED}";

        /// <summary>
        /// Updates at or below this version are never reported as available; for example 3.0.0 is
        /// not greater than itself, while 3.0.1 is.
        /// </summary>
        private static readonly Version _minimumDriverUpdateVersion = new Version(3, 0, 0);
        /// <summary>
        /// With the 500 ms poll interval below, a wait after hardware removal checks for the
        /// virtual device at most about 60 times.
        /// </summary>
        internal static readonly TimeSpan VirtualAudioDeviceRecreateTimeout = TimeSpan.FromSeconds(30);
        private static readonly TimeSpan VirtualAudioDevicePollInterval = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// Raised by NotifyDriverUpdateAvailableAsync, which awaits each subscriber in turn.
        /// </summary>
        public event Func<Task>? DriverUpdateBecameAvailable;

        private readonly DriverUpdateViewModel _driverUpdateViewModel;
        private readonly IDriverUpdateModel _driverUpdateModel;
        private readonly IApplicationConfiguration _appConfig;
        private readonly IAudioDeviceManager _audioDeviceManager;
        private readonly IDeviceUpdateManager _deviceUpdateManager;
        private readonly IFactory<ILogger<DefaultDriverUpdateDefinition>> _driverDefinitionLoggerFactory;
        private readonly ITrustedInstallerExecutorFactory _trustedInstallerExecutorFactory;
        private readonly ITlSetupFxRegistryReader _tlSetupFxRegistryReader;
        private readonly IDriverPresenceProbe _driverPresenceProbe;
        private readonly TimeProvider _timeProvider;
        private readonly ILogger<DriverUpdateService> _log;
        private readonly ILogger<DefaultDriverUpdateOperation> _driverOperationLogger;

        /// <summary>
        /// Replaced once in InitializeAsync; until then it is empty, so FindHardwareDriverDevice
        /// matches nothing and USB events are ignored.
        /// </summary>
        private IReadOnlyList<(int VendorId, int ProductId)> _hardwareDriverDevices = Array.Empty<(int, int)>();
        /// <summary>
        /// Touched by the USB event handlers and by operation creation, so every access goes
        /// through _connectedHardwareDevicesLock.
        /// </summary>
        private readonly HashSet<(int VendorId, int ProductId)> _connectedHardwareDevices = new();
        private readonly object _connectedHardwareDevicesLock = new();
        /// <summary>
        /// Set from the command line; when true, reinitialization does nothing and no update is
        /// ever reported as available.
        /// </summary>
        private bool _noDriverUpdateDesired;
        /// <summary>
        /// Lets only one reinitialization run at a time; WaitForPendingDriverUpdateAsync also uses
        /// it to wait for a running one.
        /// </summary>
        private readonly SemaphoreSlim _reinitializeSemaphore = new(1, 1);
        /// <summary>
        /// Cancelled by Dispose so that pending semaphore waits and the virtual-device polling loop
        /// stop.
        /// </summary>
        private readonly CancellationTokenSource _disposeCts = new();
        /// <summary>
        /// Held only in memory, so a postponement lasts for the lifetime of this instance.
        /// </summary>
        private volatile bool _optionalDriverUpdatesPostponed;

        public DriverUpdateService(
            DriverUpdateViewModel viewModel,
            IDriverUpdateModel driverUpdateModel,
            IApplicationConfiguration appConfig,
            ILoggerFactory loggerFactory,
            IAudioDeviceManager audioDeviceManager,
            IDeviceUpdateManager deviceUpdateManager,
            IFactory<ILogger<DefaultDriverUpdateDefinition>> driverDefinitionLoggerFactory,
            ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
            ITlSetupFxRegistryReader tlSetupFxRegistryReader,
            IDriverPresenceProbe driverPresenceProbe,
            TimeProvider timeProvider)
        {
            _driverUpdateViewModel = viewModel;
            _driverUpdateModel = driverUpdateModel;
            _appConfig = appConfig;
            _audioDeviceManager = audioDeviceManager;
            _deviceUpdateManager = deviceUpdateManager;
            _driverDefinitionLoggerFactory = driverDefinitionLoggerFactory;
            _trustedInstallerExecutorFactory = trustedInstallerExecutorFactory;
            _tlSetupFxRegistryReader = tlSetupFxRegistryReader;
            _driverPresenceProbe = driverPresenceProbe;
            _timeProvider = timeProvider;
            _log = loggerFactory.CreateLogger<DriverUpdateService>();
            _driverOperationLogger = loggerFactory.CreateLogger<DefaultDriverUpdateOperation>();
        }

        public async Task InitializeAsync(AppActivationArguments? args)
        {
            var commandLineParameters = CommandlineParser.Parse((args?.Data as ILaunchActivatedEventArgs)?.Arguments ?? string.Empty);
            // Only the parameter name is checked, case-insensitively; any value given with
            // NoDriverUpdate is ignored.
            _noDriverUpdateDesired = commandLineParameters.Any(p => "NoDriverUpdate".Equals(p.Item1, StringComparison.OrdinalIgnoreCase));
            // The view model gets its model even when the user opts out; the early return below
            // then skips event wiring and operation selection.
            _driverUpdateViewModel.Initialize(_driverUpdateModel);
            if (_noDriverUpdateDesired)
            {
                return;
            }

            // The handlers are subscribed before the device list is loaded; events that arrive in
            // between find no match and return early.
            _audioDeviceManager.ObvotoWaveDeviceUsbConnected += OnUsbDeviceConnected;
            _audioDeviceManager.ObvotoWaveDeviceUsbDisconnected += OnUsbDeviceDisconnected;

            _hardwareDriverDevices = await LoadHardwareDriverDevicesAsync();

            // This is an empty list when the manifest lists no USB hardware drivers; adding to the
            // set drops duplicate interfaces of the same device.
            var connectedHardware = await GetConnectedHardwareDevicesAsync();
            foreach (var usbDevice in connectedHardware)
            {
                lock (_connectedHardwareDevicesLock)
                {
                    _connectedHardwareDevices.Add(usbDevice);
                }
            }

            IDriverUpdateOperation driverOperation;
            // An installed driver keeps the standard selection; otherwise a newer
            // hardware-specific driver from the manifest may be preferred, and a null result falls
            // back to the standard operation.
            if (IsDriverInstalled)
            {
                driverOperation = CreateDriverUpdateOperation();
            }
            else
            {
                driverOperation = await CreateBestAvailableDriverOperationAsync()
                                  ?? CreateDriverUpdateOperation();
            }

            await _driverUpdateViewModel.InitializeAsync(driverOperation);
        }

        /// <summary>
        /// Being async void, this handler catches and logs every exception itself. A device not in
        /// the manifest list, or one already in the set, returns without reinitializing, so
        /// repeated connect events for one device trigger a single reinitialization.
        /// </summary>
        private async void OnUsbDeviceConnected(object? sender, string devicePath)
        {
            try
            {
                var device = FindHardwareDriverDevice(devicePath);
                if (device == null) return;

                bool added;
                lock (_connectedHardwareDevicesLock)
                {
                    added = _connectedHardwareDevices.Add(device.Value);
                }
                if (!added) return;

                _log.LogInformation("Hardware driver device connected via USB (VID={Vid}, PID={Pid})", device.Value.VendorId, device.Value.ProductId);
                await ReinitializeDriverUpdateAsync();
            }
            catch (Exception e)
            {
                _log.LogError(e, "Unhandled exception in USB device connected handler");
            }
        }

        /// <summary>
        /// The mirror of the connect handler; a device that was not tracked as connected is
        /// ignored, and otherwise reinitialization waits for the virtual audio device to reappear
        /// before choosing an operation.
        /// </summary>
        private async void OnUsbDeviceDisconnected(object? sender, string devicePath)
        {
            try
            {
                var device = FindHardwareDriverDevice(devicePath);
                if (device == null) return;

                bool removed;
                lock (_connectedHardwareDevicesLock)
                {
                    removed = _connectedHardwareDevices.Remove(device.Value);
                }
                if (!removed) return;

                _log.LogInformation("Hardware driver device disconnected via USB (VID={Vid}, PID={Pid})", device.Value.VendorId, device.Value.ProductId);
                await ReinitializeDriverUpdateAsync(afterHardwareRemoval: true);
            }
            catch (Exception e)
            {
                _log.LogError(e, "Unhandled exception in USB device disconnected handler");
            }
        }

        /// <summary>
        /// Rebuilds the view model's operation and raises DriverUpdateBecameAvailable when a prompt
        /// is due. The semaphore serializes concurrent calls from USB events; if the wait is
        /// cancelled by disposal, the method returns without doing anything.
        /// </summary>
        internal async Task ReinitializeDriverUpdateAsync(bool afterHardwareRemoval = false)
        {
            if (_noDriverUpdateDesired) return;
            try
            {
                await _reinitializeSemaphore.WaitAsync(_disposeCts.Token);
            }
            catch (OperationCanceledException)
            {
                return;
            }
            try
            {
                // A running install or start is not interrupted by swapping the operation
                // underneath it.
                var currentState = _driverUpdateViewModel.State;
                if (currentState == DriverUpdateViewState.Installing || currentState == DriverUpdateViewState.Starting)
                {
                    _log.LogInformation("Skipping driver update reinitialization — install in progress");
                    return;
                }

                // A false result means disposal cancelled the wait, so nothing is reinitialized.
                if (afterHardwareRemoval && !await WaitForVirtualAudioDeviceAsync(_disposeCts.Token))
                {
                    return;
                }

                // Uses the same selection rule as InitializeAsync.
                var driverOperation = IsDriverInstalled
                    ? CreateDriverUpdateOperation()
                    : (await CreateBestAvailableDriverOperationAsync()
                       ?? CreateDriverUpdateOperation());

                await _driverUpdateViewModel.InitializeAsync(driverOperation);

                if (ShouldShowDriverUpdatePrompt)
                {
                    await NotifyDriverUpdateAvailableAsync();
                }
            }
            finally
            {
                // Dispose cancels and then disposes the semaphore, so the release is skipped once
                // disposal has begun.
                if (!_disposeCts.IsCancellationRequested)
                {
                    _reinitializeSemaphore.Release();
                }
            }
        }

        /// <summary>
        /// Returns true immediately when there is nothing to wait for: the virtual device is
        /// registered, hardware is still present, or no driver installer is registered. Otherwise
        /// it polls on the injected TimeProvider until the device appears, hardware returns, or the
        /// timeout passes. It returns false only when cancelled.
        /// </summary>
        private async Task<bool> WaitForVirtualAudioDeviceAsync(CancellationToken cancellationToken)
        {
            if (IsVirtualDriverInstalled() || IsHardwareDeviceConnected() || !IsDriverInstallerRegistered())
            {
                return true;
            }

            _log.LogInformation("Virtual audio device not registered after hardware removal, waiting up to {Timeout}s for WavelinkSEService to recreate it", VirtualAudioDeviceRecreateTimeout.TotalSeconds);
            // Timing uses the injected TimeProvider for both the delay and the elapsed time, so a
            // fake provider can drive the loop.
            var started = _timeProvider.GetTimestamp();
            try
            {
                while (_timeProvider.GetElapsedTime(started) < VirtualAudioDeviceRecreateTimeout)
                {
                    await Task.Delay(VirtualAudioDevicePollInterval, _timeProvider, cancellationToken);
                    if (IsVirtualDriverInstalled())
                    {
                        _log.LogInformation("Virtual audio device registered after {Elapsed}s", _timeProvider.GetElapsedTime(started).TotalSeconds);
                        return true;
                    }
                    if (IsHardwareDeviceConnected())
                    {
                        _log.LogInformation("Hardware device reconnected while waiting for the virtual audio device");
                        return true;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                return false;
            }

            // A timeout still returns true, so reinitialization goes ahead with whatever state it
            // finds.
            _log.LogWarning("Virtual audio device still not registered after {Timeout}s", VirtualAudioDeviceRecreateTimeout.TotalSeconds);
            return true;
        }

        /// <summary>
        /// Calls each subscriber through the invocation list and awaits it. Invoking the multicast
        /// delegate directly would return only the last task. An exception from one subscriber
        /// stops the remaining ones and reaches the caller.
        /// </summary>
        internal async Task NotifyDriverUpdateAvailableAsync()
        {
            var handler = DriverUpdateBecameAvailable;
            if (handler != null)
            {
                foreach (var subscriber in handler.GetInvocationList())
                {
                    await ((Func<Task>)subscriber)();
                }
            }
        }

        /// <summary>
        /// Affects only installed drivers; ShouldPromptForDriverUpdate still prompts whenever the
        /// driver is missing.
        /// </summary>
        public void PostponeOptionalDriverUpdates()
        {
            _optionalDriverUpdatesPostponed = true;
            _log.LogInformation("Optional driver update prompts postponed until the next app launch");
        }

        /// <summary>
        /// For example, not installed gives true even when postponed; installed gives true only
        /// when an update is available and prompts are not postponed.
        /// </summary>
        internal bool ShouldPromptForDriverUpdate(bool isDriverInstalled)
        {
            return !isDriverInstalled || (IsDriverUpdateAvailable && !_optionalDriverUpdatesPostponed);
        }

        /// <summary>
        /// Reports false whenever a forced install is due, or when any check throws. Otherwise the
        /// driver counts as installed if its installer is registered or a process named
        /// WavelinkSEService is running.
        /// </summary>
        public bool IsDriverInstalled
        {
            get
            {
                try
                {
                    if (ShouldForceDriverInstall())
                    {
                        return false;
                    }

                    return IsDriverInstallerRegistered() ||
                           Process.GetProcessesByName("WavelinkSEService").Any();
                }
                catch (Exception e)
                {
                    _log.LogError(e, "Error checking if driver is installed");
                    return false;
                }
            }
        }

        /// <summary>
        /// When AvailableUpdate is null the lifted comparison is false, so no update is reported.
        /// </summary>
        public bool IsDriverUpdateAvailable =>
            !_noDriverUpdateDesired &&
            _driverUpdateViewModel.IsAnyUpdateAvailable &&
            _driverUpdateModel.AvailableUpdate?.Info.Version > _minimumDriverUpdateVersion;

        public bool ShouldShowDriverUpdatePrompt => ShouldPromptForDriverUpdate(IsDriverInstalled);

        /// <summary>
        /// Acquiring and immediately releasing the semaphore waits for any running reinitialization
        /// to finish without holding the lock.
        /// </summary>
        public async Task WaitForPendingDriverUpdateAsync(CancellationToken cancellationToken)
        {
            await _reinitializeSemaphore.WaitAsync(cancellationToken);
            _reinitializeSemaphore.Release();
        }

        /// <summary>
        /// A missing app version becomes 0.0.0.0. When any tracked hardware is connected, a
        /// hardware-specific operation for one of those devices is used; otherwise a global
        /// operation is used.
        /// </summary>
        private IDriverUpdateOperation CreateDriverUpdateOperation(bool? forceDriverInstallOverride = null)
        {
            var appVersion = _appConfig.ExeVersion ?? new Version(0, 0, 0, 0);
            var forceDriverInstall = forceDriverInstallOverride ?? ShouldForceDriverInstall();

            (int VendorId, int ProductId)? hardwareDevice;
            lock (_connectedHardwareDevicesLock)
            {
                // With several devices connected, First() takes whichever the set enumerates
                // first; HashSet does not define that order.
                hardwareDevice = _connectedHardwareDevices.Count > 0
                    ? _connectedHardwareDevices.First()
                    : null;
            }

            if (hardwareDevice != null)
            {
                var (vid, pid) = hardwareDevice.Value;
                _log.LogInformation("Hardware driver device connected — using hardware-specific driver update operation (VID={Vid}, PID={Pid})", vid, pid);
                return new HardwareDeviceDriverUpdateOperation(vid, pid, DriverName, forceDriverInstall, appVersion,
                    _deviceUpdateManager, _driverOperationLogger, _driverDefinitionLoggerFactory, _trustedInstallerExecutorFactory);
            }

            _log.LogInformation("Using global driver update operation");
            return new DefaultDriverUpdateOperation(DriverName, forceDriverInstall, appVersion,
                _deviceUpdateManager, _driverOperationLogger, _driverDefinitionLoggerFactory, _trustedInstallerExecutorFactory);
        }

        /// <summary>
        /// Keeps only USB manifest entries that have at least one driver; a null driver list counts
        /// as none. A failure yields an empty list, which turns hardware-specific detection off for
        /// this instance.
        /// </summary>
        private async Task<IReadOnlyList<(int VendorId, int ProductId)>> LoadHardwareDriverDevicesAsync()
        {
            try
            {
                var config = new DeviceUpdateConfiguration
                {
                    CurrentAppVersion = _appConfig.ExeVersion ?? new Version(0, 0, 0, 0)
                };

                var data = (await _deviceUpdateManager.GetDeviceUpdatesAsync(config)).UpdateData;
                return data?.HardwareDevices
                    ?.Where(d => d.Id?.Type == "usb" && d.Drivers?.Count > 0)
                    .Select(d => (d.Id.VendorId, d.Id.ProductId))
                    .ToList() ?? new List<(int, int)>();
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Failed to load hardware driver device list from manifest; hardware-specific driver detection unavailable");
                return Array.Empty<(int VendorId, int ProductId)>();
            }
        }

        /// <summary>
        /// Returns matches among enabled device interfaces of the interface class in
        /// GuidDevInterfaceUsbDevice. It skips enumeration entirely when the manifest lists no
        /// hardware drivers.
        /// </summary>
        private async Task<IReadOnlyList<(int VendorId, int ProductId)>> GetConnectedHardwareDevicesAsync()
        {
            if (_hardwareDriverDevices.Count == 0) return Array.Empty<(int, int)>();

            var aqs = $"System.Devices.InterfaceClassGuid:=\"{GuidDevInterfaceUsbDevice}\" AND System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";
            var interfaces = await DeviceInformation.FindAllAsync(aqs, new[] { "System.Devices.DeviceInstanceId" });

            var result = new List<(int, int)>();
            foreach (var di in interfaces)
            {
                // Prefers the device instance ID property when it is a string and falls back to
                // the interface ID; either one only needs to contain the VID/PID text.
                var devId = di.Properties.TryGetValue("System.Devices.DeviceInstanceId", out var prop)
                    ? prop as string ?? di.Id
                    : di.Id;
                var device = FindHardwareDriverDevice(devId);
                if (device != null)
                    result.Add(device.Value);
            }
            return result;
        }

        /// <summary>
        /// Matches by case-insensitive substring, and the first manifest entry in list order wins.
        /// For example, VendorId 4660 and ProductId 43981 format to "VID_1234&amp;PID_ABCD".
        /// </summary>
        private (int VendorId, int ProductId)? FindHardwareDriverDevice(string devicePath)
        {
            foreach (var hwDevice in _hardwareDriverDevices)
            {
                if (devicePath.Contains($"VID_{hwDevice.VendorId:X4}&PID_{hwDevice.ProductId:X4}", StringComparison.OrdinalIgnoreCase))
                {
                    return hwDevice;
                }
            }
            return null;
        }

        /// <summary>
        /// Any version found for the second driver name counts as installed; a lookup that throws
        /// counts as not installed.
        /// </summary>
        private bool IsWaveLink2Installed()
        {
            try
            {
                var version = DefaultDriverUpdateOperation.GetDriverInstallerVersionFromSystemInfo(DriverNameWL2, _log);
                return version != null;
            }
            catch (Exception e)
            {
                _log.LogError(e, "Error checking if Wave Link 2 is installed");
                return false;
            }
        }

        /// <summary>
        /// A probe exception is logged and treated as not registered, which makes
        /// ShouldForceDriverInstall report that a forced install is due.
        /// </summary>
        private bool IsVirtualDriverInstalled()
        {
            try
            {
                return _driverPresenceProbe.IsVirtualAudioDeviceRegistered();
            }
            catch (Exception e)
            {
                _log.LogError(e, "Error checking if virtual driver is installed");
                return false;
            }
        }

        private bool IsDriverInstallerRegistered()
            => _driverPresenceProbe.IsDriverInstallerRegistered();

        /// <summary>
        /// Tracked USB hardware is checked first under the lock; otherwise the probe's additional
        /// presence check decides, and an exception from it counts as absent.
        /// </summary>
        private bool IsHardwareDeviceConnected()
        {
            lock (_connectedHardwareDevicesLock)
            {
                if (_connectedHardwareDevices.Count > 0)
                {
                    return true;
                }
            }

            try
            {
                return _driverPresenceProbe.IsXlrProPresent();
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Error checking if a Wave XLR Pro is present");
                return false;
            }
        }

        /// <summary>
        /// Truth table: a registered virtual device gives false; otherwise, no hardware gives true;
        /// with hardware present, the result is true only when no installer is registered.
        /// </summary>
        private bool ShouldForceDriverInstall()
        {
            if (IsVirtualDriverInstalled())
            {
                return false;
            }

            if (!IsHardwareDeviceConnected())
            {
                return true;
            }

            return !IsDriverInstallerRegistered();
        }

        /// <summary>
        /// Finds the highest parseable driver version among app-device entries named DriverName and
        /// USB hardware entries, and returns a hardware operation only when a hardware entry holds
        /// that maximum. A null result means the caller should use the standard operation. For
        /// example, app 2.1 and hardware 2.3 give a hardware operation, while app 2.3 and hardware
        /// 2.3 give null.
        /// </summary>
        private async Task<IDriverUpdateOperation?> CreateBestAvailableDriverOperationAsync()
        {
            try
            {
                var config = new DeviceUpdateConfiguration
                {
                    CurrentAppVersion = _appConfig.ExeVersion ?? new Version(0, 0, 0, 0)
                };

                var data = (await _deviceUpdateManager.GetDeviceUpdatesAsync(config)).UpdateData;
                if (data == null) return null;

                Version? bestVersion = null;
                (int VendorId, int ProductId)? bestHardwareDevice = null;

                foreach (var appDevice in data.AppDevices ?? new List<AppDeviceDetails>())
                {
                    if (!string.Equals(appDevice.Name, DriverName, StringComparison.OrdinalIgnoreCase)) continue;
                    foreach (var driverDetail in appDevice.Drivers ?? new List<DriverDetails>())
                    {
                        if (!Version.TryParse(driverDetail.Version, out var v)) continue;
                        // Strictly greater is required, so on a tie the earlier entry keeps the
                        // lead, and app entries are scanned first.
                        if (bestVersion == null || v > bestVersion)
                        {
                            bestVersion = v;
                            // A newer app-device driver clears any hardware candidate, so it can
                            // win.
                            bestHardwareDevice = null;
                        }
                    }
                }

                foreach (var hardwareDevice in data.HardwareDevices ?? new List<HardwareDeviceDetails>())
                {
                    if (hardwareDevice.Id?.Type != "usb") continue;
                    foreach (var driverDetail in hardwareDevice.Drivers ?? new List<DriverDetails>())
                    {
                        if (!Version.TryParse(driverDetail.Version, out var v)) continue;
                        if (bestVersion == null || v > bestVersion)
                        {
                            bestVersion = v;
                            bestHardwareDevice = (hardwareDevice.Id.VendorId, hardwareDevice.Id.ProductId);
                        }
                    }
                }

                // Null means an app-device driver is the newest, or the manifest had no parseable
                // versions.
                if (bestHardwareDevice == null) return null;

                var appVersion = _appConfig.ExeVersion ?? new Version(0, 0, 0, 0);
                var forceDriverInstall = ShouldForceDriverInstall();
                return new HardwareDeviceDriverUpdateOperation(
                    bestHardwareDevice.Value.VendorId,
                    bestHardwareDevice.Value.ProductId,
                    DriverName,
                    forceDriverInstall,
                    appVersion,
                    _deviceUpdateManager,
                    _driverOperationLogger,
                    _driverDefinitionLoggerFactory,
                    _trustedInstallerExecutorFactory);
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Failed to determine best available driver; using currently configured operation");
                return null;
            }
        }

        /// <summary>
        /// Runs the install through the view model and records the installer registry result for
        /// the caller. On success both properties are cleared; on failure they show either a new
        /// result or a nonzero result that this attempt left unchanged.
        /// </summary>
        public async Task<DriverUpdateResult> InstallDriverSilentlyAsync()
        {
            // The snapshot taken before the attempt lets a failure tell a fresh registry result
            // apart from one left over from an earlier run.
            var tlSetupFxResultBeforeAttempt = _tlSetupFxRegistryReader.ReadLastResult();
            _log.LogInformation("Starting silent driver install attempt (WL-1985)");
            var result = await _driverUpdateViewModel.InstallDriverSilentlyAsync();
            _log.LogInformation("Silent driver install attempt finished with result {Result} (WL-1985)", result);

            if (result is DriverUpdateResult.Success or DriverUpdateResult.SuccessRebootNeeded)
            {
                LastTlSetupFxResult = null;
                LastKnownTlSetupFxResult = null;
            }
            else
            {
                var raw = _tlSetupFxRegistryReader.ReadLastResult();
                // This is the static object.Equals, so two nulls count as unchanged; otherwise the
                // result type's own equality decides.
                var unchanged = Equals(raw, tlSetupFxResultBeforeAttempt);
                LastTlSetupFxResult = unchanged ? null : raw;
                // For example, exit code 5 both before and after sets LastKnownTlSetupFxResult and
                // leaves LastTlSetupFxResult null, while a changed result does the reverse.
                LastKnownTlSetupFxResult = unchanged && raw is not null && raw.ExitCode != 0 ? raw : null;
                _log.LogInformation(
                    "TlSetupFx result after failed attempt: unchanged={Unchanged}, LastTlSetupFxResult={LastTlSetupFxResult}, LastKnownTlSetupFxResult={LastKnownTlSetupFxResult} (WL-1985)",
                    unchanged,
                    LastTlSetupFxResult,
                    LastKnownTlSetupFxResult);
            }

            return result;
        }

        /// <summary>
        /// Forces the install flag true and does not take the semaphore or check the view model's
        /// state, unlike ReinitializeDriverUpdateAsync.
        /// </summary>
        public async Task ReinitializeWithForceInstallAsync()
        {
            var driverOperation = CreateDriverUpdateOperation(forceDriverInstallOverride: true);
            await _driverUpdateViewModel.InitializeAsync(driverOperation);
        }

        /// <summary>
        /// Holds the registry result written during the last failed silent install; it is null
        /// after success or when the registry value did not change.
        /// </summary>
        public TlSetupFxInstallResult? LastTlSetupFxResult { get; private set; }

        /// <summary>
        /// Holds an unchanged nonzero registry result seen after a failed silent install; it is
        /// null otherwise.
        /// </summary>
        public TlSetupFxInstallResult? LastKnownTlSetupFxResult { get; private set; }

        public void Dispose()
        {
            // Cancelling first lets pending semaphore waits and polling exit before the handlers
            // are removed and the semaphore is disposed.
            _disposeCts.Cancel();
            _audioDeviceManager.ObvotoWaveDeviceUsbConnected -= OnUsbDeviceConnected;
            _audioDeviceManager.ObvotoWaveDeviceUsbDisconnected -= OnUsbDeviceDisconnected;
            _disposeCts.Dispose();
            _reinitializeSemaphore.Dispose();
        }

    }
}
