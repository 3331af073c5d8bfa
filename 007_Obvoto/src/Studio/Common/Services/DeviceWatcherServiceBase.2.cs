/*
 * Tracks the present devices of one DeviceClass by wrapping a Windows DeviceWatcher and raising
 * added, removed and status events. StartAsync stores the configuration, subscribes to the
 * watcher, runs the initial device list through the same add path, and only then starts the
 * watcher. Devices present at start therefore arrive as DeviceAdded events before the status
 * becomes Watching. Each device must pass an overridable approval check and the configured filter
 * before it enters a dictionary keyed case-insensitively by id, which also blocks duplicates. Stop
 * unsubscribes, stops the watcher, raises DeviceRemoved for every tracked device and clears state,
 * so StartAsync can run again.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.Studio.Common.Services;

public abstract class DeviceWatcherServiceBase : IDeviceWatcherService
{
    protected readonly DeviceClass _deviceClass;
    protected readonly ILogger _log;
    protected readonly IDispatcherQueueWrapper _dispatcher;
    /// <summary>
    /// A concurrent dictionary, so adds and removes from watcher callbacks and from the initial
    /// pass can overlap without corrupting it.
    /// </summary>
    protected readonly ConcurrentDictionary<string, Device> _devices = new(StringComparer.OrdinalIgnoreCase);

    protected DeviceWatcherConfiguration? _configuration;
    protected DeviceWatcher? _deviceWatcher;

    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;
    public event EventHandler<Device>? DeviceAdded;
    public event EventHandler<Device>? DeviceRemoved;

    /// <summary>
    /// Returns a copied list, so callers can enumerate it while devices come and go.
    /// </summary>
    public IReadOnlyList<Device> Devices => _devices.Select(kvp => kvp.Value).ToList();

    public DeviceWatcherServiceStatus Status { get; private set; }

    public DeviceWatcherServiceBase(DeviceClass deviceClass, ILogger log, IDispatcherQueueWrapper dispatcher)
    {
        _deviceClass = deviceClass;
        _log = log;
        _dispatcher = dispatcher;
    }

    public virtual async Task<bool> StartAsync(DeviceWatcherConfiguration configuration)
    {
        // A second call while a watcher exists returns false instead of replacing it; Stop must
        // run first.
        if (configuration is null || _deviceWatcher is not null)
            return false;

        _configuration = configuration;

        _deviceWatcher = DeviceInformation.CreateWatcher(_deviceClass);
        _deviceWatcher.Added += OnDeviceAdded;
        _deviceWatcher.Removed += OnDeviceRemoved;
        _deviceWatcher.Updated += OnDeviceUpdated;
        // Failures other than SEHException are logged inside this call, so StartAsync still
        // returns true after them.
        await StartEnumerationAsync();

        return true;
    }

    public virtual void Stop()
    {
        if (_deviceWatcher == null)
            return;

        _deviceWatcher.Added -= OnDeviceAdded;
        _deviceWatcher.Removed -= OnDeviceRemoved;
        _deviceWatcher.Updated -= OnDeviceUpdated;

        StopEnumeration(DeviceWatcherServiceStatus.Stopped);

        _log.LogInformation("{DeviceClass} device watcher stopped", _deviceClass);

        _deviceWatcher = null;
        _configuration = null;
    }

    /// <summary>
    /// Bridges the watcher event to the Task-based add; the awaited method catches its own
    /// exceptions, so none escape this async void handler.
    /// </summary>
    private async void OnDeviceAdded(DeviceWatcher sender, DeviceInformation device)
    {
        await OnDeviceAdded(device);
    }

    /// <summary>
    /// Subclasses can reject a device here before a Device object is built; the base accepts every
    /// device.
    /// </summary>
    protected virtual Task<bool> IsDeviceApprovedAsync(DeviceInformation device)
    {
        return Task.FromResult(true);
    }

    private async Task OnDeviceAdded(DeviceInformation device)
    {
        try
        {
            if (!await IsDeviceApprovedAsync(device))
            {
                return;
            }

            var newDevice = await Device.CreateAsync(_deviceClass, device);

            if (_configuration?.DeviceFilterFunc is not null && !_configuration.DeviceFilterFunc(newDevice))
            {
                return;
            }

            // GetOrAdd returns the existing entry when the id is already tracked, so a device
            // reported again by the started watcher after the initial pass raises no second
            // DeviceAdded.
            if (_devices.GetOrAdd(device.Id, newDevice) != newDevice)
            {
                return;
            }

            _log.LogInformation("Adding new {DeviceClass} device: {DeviceName}", _deviceClass, newDevice.Name);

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
            // Only ids that entered the dictionary raise DeviceRemoved, so devices rejected by
            // approval or the filter are ignored here.
            if (_devices.TryRemove(device.Id, out var currentDevice))
            {
                _log.LogInformation("Removing {DeviceClass} device: {Device}", _deviceClass, currentDevice);
                DeviceRemoved?.Invoke(this, currentDevice);
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to remove {DeviceClass} device", _deviceClass);
        }
    }

    private void OnDeviceUpdated(DeviceWatcher sender, DeviceInformationUpdate device)
    {
        // Builds text such as {a=1,b=2} only for the debug log; updates never change the tracked
        // devices.
        var properties = "{" + string.Join(",",
            device.Properties.Select(kv => kv.Key + "=" + kv.Value).ToArray()) + "}";

        _log.LogDebug(
            "Unexpected device update for {DeviceId}: {UpdateProperties}",
            device.Id,
            properties);
    }

    /// <summary>
    /// Overridable source for the devices present before watching starts; the base queries all
    /// devices of the class.
    /// </summary>
    protected virtual async Task<IEnumerable<DeviceInformation>> GetInitialDevicesAsync()
    {
        return await DeviceInformation.FindAllAsync(_deviceClass);
    }

    private async Task StartEnumerationAsync()
    {
        try
        {
            _log.LogInformation("Starting {DeviceClass} watcher enumeration", _deviceClass);

            RaiseStatusChanged(DeviceWatcherServiceStatus.Enumerating);

            var initialDevices = await GetInitialDevicesAsync();
            foreach (var device in initialDevices)
            {
                await OnDeviceAdded(device);
            }

            _log.LogInformation("Enumerated initial {DeviceClass} devices ({InitialDevicesCount})", _deviceClass, _devices.Count);

            // Relies on StartAsync having assigned _deviceWatcher before calling this method.
            _deviceWatcher!.Start();

            RaiseStatusChanged(DeviceWatcherServiceStatus.Watching);

            _log.LogInformation("Started {DeviceClass} device watcher", _deviceClass);
        }
        catch (SEHException) // this is bad and most likely a native EGAVDS crash!
        {
            throw;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to start {DeviceClass} device watcher", _deviceClass);
        }
    }

    /// <summary>
    /// Calls Stop on the native watcher only in the states checked below, then announces removal of
    /// every tracked device before clearing them.
    /// </summary>
    private void StopEnumeration(DeviceWatcherServiceStatus stopStatus)
    {
        try
        {
            _log.LogInformation("Stopping {DeviceClass} watcher enumeration", _deviceClass);

            if (IsDeviceWatcherWatching())
            {
                _deviceWatcher.Stop();
            }

            RaiseStatusChanged(stopStatus);

            // ToArray takes a snapshot, so the loop does not iterate the live dictionary while
            // handlers run.
            foreach (var device in _devices.Values.ToArray())
            {
                _log.LogDebug("Removing {DeviceClass} device: {DeviceName}", _deviceClass, device.Name);
                DeviceRemoved?.Invoke(this, device);
            }

            _devices.Clear();
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to stop {DeviceClass} device watcher", _deviceClass);
        }
    }

    /// <summary>
    /// Lets the compiler treat _deviceWatcher as non-null after a true result, which the Stop call
    /// in StopEnumeration depends on.
    /// </summary>
    [MemberNotNullWhen(true, nameof(_deviceWatcher))]
    private bool IsDeviceWatcherWatching()
    {
        return _deviceWatcher is not null
            && (_deviceWatcher.Status == DeviceWatcherStatus.Started || _deviceWatcher.Status == DeviceWatcherStatus.EnumerationCompleted);
    }

    private void RaiseStatusChanged(DeviceWatcherServiceStatus status)
    {
        // A request for the current status is dropped, so StatusChanged fires only on a real
        // transition.
        if (status != Status)
        {
            _log.LogDebug("Changing {DeviceClass} watcher status: {OldStatus} -> {NewStatus}", _deviceClass, Status, status);
            Status = status;
            StatusChanged?.Invoke(this, status);
        }
    }
}
