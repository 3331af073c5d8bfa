/*
 * Keeps an in-memory map of the devices of one DeviceClass in step with the system, and only while
 * every watched app capability is allowed. StartAsync stores the configuration, subscribes to
 * capability access changes and to the watcher's Added, Removed and Updated events, then calls
 * UpdateStatusAsync. UpdateStatusAsync checks each capability on the dispatcher and starts or
 * stops enumeration to match. Starting enumeration lists the current devices through the same add
 * path the watcher uses, then starts the watcher; stopping raises DeviceRemoved for each tracked
 * device and clears the map. A second StartAsync without Stop in between returns false.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Security.Authorization.AppCapabilityAccess;

namespace Obvoto.Studio.Services;

/// <summary>
/// Base service that enumerates and watches for new devices being added.
/// - <see cref="DeviceAdded"/> -
///   Event that represents a new device being added.
/// </summary>
internal abstract class DeviceWatcherServiceBase : IDeviceWatcherService
{
    protected readonly DeviceClass _deviceClass;
    protected readonly ILogger _log;
    protected readonly IDispatcherQueueWrapper _dispatcher;
    protected readonly AppCapability[] _capabilities;
    /// <summary>
    /// Keyed by DeviceInformation.Id, so a device reported by both the initial FindAllAsync and the
    /// watcher is stored and announced once.
    /// </summary>
    protected readonly ConcurrentDictionary<string, Device> _devices = [];
    /// <summary>
    /// Null before StartAsync and after Stop; the filter check in OnDeviceAdded then yields null
    /// rather than false, so devices pass.
    /// </summary>
    protected DeviceWatcherConfiguration? _configuration;
    protected DeviceWatcher? _deviceWatcher;

    /// <inheritdoc />
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    /// <inheritdoc />
    public event EventHandler<Device>? DeviceAdded;

    /// <inheritdoc />
    public event EventHandler<Device>? DeviceRemoved;

    /// <inheritdoc />
    public IReadOnlyList<Device> Devices => _devices.Select(kvp => kvp.Value).ToList();

    /// <inheritdoc />
    public DeviceWatcherServiceStatus Status { get; private set; }


    /// <summary>
    /// An empty capability list makes the permission check in UpdateStatusAsync vacuously true, so
    /// enumeration starts at once.
    /// </summary>
    public DeviceWatcherServiceBase(DeviceClass deviceClass, ILogger log, IDispatcherQueueWrapper dispatcher, string[] capabilityNamesToWatch)
    {
        _deviceClass = deviceClass;
        _log         = log;
        _dispatcher  = dispatcher;
        _capabilities = capabilityNamesToWatch
                        .Select(capabilityName => AppCapability.Create(capabilityName))
                        .ToArray();
    }


    public async Task<bool> StartAsync(DeviceWatcherConfiguration configuration)
    {
        // Refuses a null configuration and a second start while a watcher exists; Stop resets
        // _deviceWatcher so the service can be started again.
        if (configuration == null || _deviceWatcher != null)
        {
            return false;
        }

        _configuration = configuration;

        // Watch for permission/capabilities changes.
        foreach (var appCapability in _capabilities)
        {
            appCapability.AccessChanged += OnCapabilityAccessChanged;
        }

        // Create the device watcher.
        _deviceWatcher         =  DeviceInformation.CreateWatcher(_deviceClass);
        _deviceWatcher.Added   += OnDeviceAdded;
        _deviceWatcher.Removed += OnDeviceRemoved;
        _deviceWatcher.Updated += OnDeviceUpdated;

        // Either starts enumeration now or leaves the status OnHoldDueToNoPermissions; later
        // capability access changes run this check again.
        await UpdateStatusAsync();

        return true;
    }


    public void Stop()
    {
        if (_deviceWatcher == null)
        {
            return;
        }

        // Handlers are detached before StopEnumeration, so events from this watcher no longer
        // reach the map while it is being cleared.
        _deviceWatcher.Added   -= OnDeviceAdded;
        _deviceWatcher.Removed -= OnDeviceRemoved;
        _deviceWatcher.Updated -= OnDeviceUpdated;

        foreach (var appCapability in _capabilities)
        {
            appCapability.AccessChanged -= OnCapabilityAccessChanged;
        }

        // Raises DeviceRemoved for every tracked device and reports Stopped, even if the service
        // was on hold for permissions.
        StopEnumeration(DeviceWatcherServiceStatus.Stopped);

        _log.LogInformation("{DeviceClass} device watcher stopped", _deviceClass);

        _deviceWatcher = null;
        _configuration = null;
    }


    /// <summary>
    /// Adapter for the watcher event; the Task overload catches its own exceptions, so none escape
    /// the async void method.
    /// </summary>
    private async void OnDeviceAdded(DeviceWatcher sender, DeviceInformation device) => await OnDeviceAdded(device);

    private async Task OnDeviceAdded(DeviceInformation device)
    {
        try
        {
            var newDevice = await Device.CreateAsync(_deviceClass, device);
            _log.LogDebug("Checking to add {DeviceClass} device: {Device}", _deviceClass, newDevice);

            // Only an explicit false from the filter drops the device; a null configuration or
            // filter gives null and the device is kept.
            if (_configuration?.DeviceFilterFunc?.Invoke(newDevice) == false)
            {
                _log.LogDebug("Filtering unsupported {DeviceClass} device: {DeviceName}", _deviceClass, newDevice.Name);
                return;
            }

            // Check if device is already added and don't add it again.
            var addedDevice = _devices.GetOrAdd(device.Id, newDevice);
            // Reference comparison: if a Device for this Id was stored earlier, GetOrAdd returns
            // that one and the new instance is dropped without an event.
            if (addedDevice != newDevice)
            {
                _log.LogDebug("{DeviceClass} device {DeviceName} is already added", _deviceClass, device.Name);
                return;
            }

            _log.LogDebug("Adding new {DeviceClass} device: {DeviceName}", _deviceClass, newDevice.Name);
            DeviceAdded?.Invoke(this, newDevice);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to add new {DeviceClass} device", _deviceClass);
        }
    }

    private void OnDeviceRemoved(DeviceWatcher sender, DeviceInformationUpdate device)
    {
        try
        {
            // Ids that were never added, for example filtered devices, are ignored and raise no
            // DeviceRemoved.
            if (_devices.TryRemove(device.Id, out var removedDevice))
            {
                _log.LogDebug("Removing {DeviceClass} device: {Device}", _deviceClass, removedDevice);
                DeviceRemoved?.Invoke(this, removedDevice);
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to remove {DeviceClass} device", _deviceClass);
        }
    }

    private void OnDeviceUpdated(DeviceWatcher sender, DeviceInformationUpdate device)
    {
        // Two properties become, for example, "{A=1,B=2}"; updates are only logged and never
        // change the tracked devices.
        var updateProps = "{" + string.Join(",", device.Properties.Select(kv => kv.Key + "=" + kv.Value).ToArray()) +
                          "}";

        _log.LogDebug("Unexpected device update for {DeviceId}: {UpdateProperties}", device.Id, updateProps);
    }


    /// <summary>
    /// Any capability access change re-evaluates all capabilities, not just the sender.
    /// </summary>
    private async void OnCapabilityAccessChanged(AppCapability? sender, AppCapabilityAccessChangedEventArgs? args) => await UpdateStatusAsync();

    private async Task UpdateStatusAsync()
    {
        var hasPermissions = true;

        foreach (var appCapability in _capabilities)
        {
            // The &= keeps the result true only if every capability is Allowed, and still checks
            // and logs each one after a denial.
            hasPermissions &= await HasPermissionsAsync(appCapability);
        }

        var isWatchingDevice = IsDeviceWatcherWatching();
        // Permission with an active watcher needs no action, so that fourth case has no branch.
        if (hasPermissions && !isWatchingDevice)
        {
            // Should be enumerating, but not: start
            await StartEnumerationAsync();
        }
        else if (!hasPermissions && isWatchingDevice)
        {
            // Shouldn't be enumerating, but is: paused
            StopEnumeration(DeviceWatcherServiceStatus.OnHoldDueToNoPermissions);
        }
        else if (!hasPermissions && !isWatchingDevice)
        {
            // Shouldn't be enumerating, but not: still paused
            RaiseStatusChanged(DeviceWatcherServiceStatus.OnHoldDueToNoPermissions);
        }
    }

    /// <summary>
    /// Initial devices are added before the watcher starts; GetOrAdd keeps the watcher's repeat
    /// reports of them from firing DeviceAdded twice.
    /// </summary>
    private async Task StartEnumerationAsync()
    {
        try
        {
            _log.LogInformation("Starting {DeviceClass} watcher enumeration", _deviceClass);
            // Raised before FindAllAsync, so listeners see Enumerating while the initial
            // DeviceAdded events arrive.
            RaiseStatusChanged(DeviceWatcherServiceStatus.Enumerating);

            // Enumerate all initial devices
            var devices = await DeviceInformation.FindAllAsync(_deviceClass);
            foreach (var device in devices)
            {
                await OnDeviceAdded(device);
            }

            _log.LogInformation("Enumerated initial {DeviceClass} devices ({InitialDevicesCount})", _deviceClass, _devices.Count);

            // Start watching for updates (to catch plugging/unplugging during enumeration).
            _deviceWatcher!.Start();

            RaiseStatusChanged(DeviceWatcherServiceStatus.Watching);
            _log.LogInformation("Started {DeviceClass} device watcher", _deviceClass);
        }
        catch (Exception ex)
        {
            // On failure the status stays Enumerating and devices added so far remain in the map.
            _log.LogError(ex, "Failed to start {DeviceClass} device watcher", _deviceClass);
        }
    }

    private void StopEnumeration(DeviceWatcherServiceStatus stopStatus)
    {
        try
        {
            _log.LogInformation("Stopping {DeviceClass} watcher enumeration", _deviceClass);

            // Stop the watcher from watching for devices.
            if (IsDeviceWatcherWatching())
            {
                _deviceWatcher.Stop();
            }

            // The new status is raised before the removal events for the tracked devices.
            RaiseStatusChanged(stopStatus);

            // Clear state if we are no longer enumerating by removing all devices (even if they will still be attached).
            foreach (var device in _devices.Values.ToArray())
            {
                _log.LogDebug("Removing {DeviceClass} device: {DeviceName}", _deviceClass, device.Name);
                DeviceRemoved?.Invoke(this, device);
            }

            // Cleared only after every removal event has fired, so listeners can still read
            // Devices during them.
            _devices.Clear();
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to stop {DeviceClass} device watcher", _deviceClass);
        }
    }


    private async Task<bool> HasPermissionsAsync(AppCapability capability)
    {
        // Starts as denied so that only an Allowed result from CheckAccess grants permission.
        var access = AppCapabilityAccessStatus.DeniedBySystem;
        // CheckAccess runs on the dispatcher queue, and the wait completes before access is read.
        await _dispatcher.EnqueueAsync(() =>
        {
            access = capability.CheckAccess();
        });

        var hasPermissions = access == AppCapabilityAccessStatus.Allowed;
        _log.LogDebug("{DeviceClass} Access: {CapbilityName} {Access} -> Has permissions: {HasPermissions}", _deviceClass, capability.CapabilityName, access, hasPermissions);

        return hasPermissions;
    }

    /// <summary>
    /// Lets the compiler treat _deviceWatcher as non-null after a true result; only the Started and
    /// EnumerationCompleted states count as watching.
    /// </summary>
    [MemberNotNullWhen(true, nameof(_deviceWatcher))]
    private bool IsDeviceWatcherWatching() => _deviceWatcher is { Status: DeviceWatcherStatus.Started or DeviceWatcherStatus.EnumerationCompleted };


    private void RaiseStatusChanged(DeviceWatcherServiceStatus status)
    {
        // Repeats are suppressed, so raising OnHoldDueToNoPermissions again while already on hold
        // fires no StatusChanged.
        if (status == Status)
        {
            return;
        }

        _log.LogDebug("Changing {DeviceClass} watcher status: {OldStatus} -> {NewStatus}", _deviceClass, Status, status);
        Status = status;
        StatusChanged?.Invoke(this, status);
    }
}
