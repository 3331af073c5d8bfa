namespace Obvoto.Studio.Common.Services;

using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Windows.Devices.Enumeration;

/// <summary>
/// Watches one device class and keeps the enlisted devices keyed by interface id. It raises
/// DeviceAdded and DeviceRemoved as devices come and go.
/// </summary>
public abstract class DeviceWatcherServiceBase : IDeviceWatcherService
{
    protected readonly DeviceClass _deviceClass;
    protected readonly ILogger _log;
    protected readonly IDispatcherQueueWrapper _dispatcher;

    /// <summary>
    /// Ids that differ only in case map to the same entry.
    /// </summary>
    protected readonly ConcurrentDictionary<string, Device> _devices = new(StringComparer.OrdinalIgnoreCase);
    protected DeviceWatcherConfiguration? _configuration;
    protected DeviceWatcher? _deviceWatcher;

    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    public event EventHandler<Device>? DeviceAdded;

    public event EventHandler<Device>? DeviceRemoved;

    /// <summary>
    /// Returns a copy, so callers can enumerate it while watcher callbacks add or remove entries.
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
        // Ensure that the configuration is valid and a device watcher is not initialized.
        if (configuration is null || _deviceWatcher is not null)
        {
            // A second start without Stop returns false and leaves the running watcher untouched.
            // Stop resets _deviceWatcher so the service can start again.
            return false;
        }

        // Configure the device watcher.
        _configuration = configuration;
        _deviceWatcher = DeviceInformation.CreateWatcher(_deviceClass);
        _deviceWatcher.Added += OnDeviceAdded;
        _deviceWatcher.Removed += OnDeviceRemoved;
        _deviceWatcher.Updated += OnDeviceUpdated;
        // Failures inside are logged and swallowed, except SEHException. True means only that
        // setup ran, not that the watcher is watching.
        await StartEnumerationAsync();

        // No errors were encountered before attempting to start the device watcher.
        return true;
    }

    /// <summary>
    /// Stops the device watcher; raising all existing instances.
    /// </summary>
    public virtual void Stop()
    {
        // Check if the device watcher has been initialized.
        if (_deviceWatcher == null)
        {
            return;
        }

        // De-register event handlers for the device watcher.
        _deviceWatcher.Added -= OnDeviceAdded;
        // Handlers are detached before the list is cleared, so no late Added event can re-enlist a
        // device during Stop.
        _deviceWatcher.Removed -= OnDeviceRemoved;
        _deviceWatcher.Updated -= OnDeviceUpdated;

        // Stop the device watcher; clear device instances.
        StopEnumeration(DeviceWatcherServiceStatus.Stopped);
        _log.LogInformation("{DeviceClass} device watcher stopped", _deviceClass);

        // Clear the device watcher and configuration.
        _deviceWatcher = null;
        _configuration = null;
    }

    /// <summary>
    /// This handler is async void, so it must not throw; the Task overload catches every exception.
    /// </summary>
    private async void OnDeviceAdded(DeviceWatcher sender, DeviceInformation device) => await OnDeviceAdded(device);

    /// <summary>
    /// Override to reject a device before Device.CreateAsync runs; by default every device is
    /// approved.
    /// </summary>
    protected virtual Task<bool> IsDeviceApprovedAsync(DeviceInformation device) => Task.FromResult(true);

    /// <summary>
    /// Attempts to create and persist the device that corresponds with the specified <paramref name="device"/>.
    /// </summary>
    /// <param name="device">Device information.</param>
    private async Task OnDeviceAdded(DeviceInformation device)
    {
        try
        {
            // Bootstrap: Some device interface info isn't populated at the time the watcher is created. Need to load the device now to check the interface metadata
            if (!await IsDeviceApprovedAsync(device))
            {
                return;
            }

            // Discover and attempt to create the device.
            var dev = await Device.CreateAsync(_deviceClass, device);

            // Ensure that the device is approved
            if (_configuration?.DeviceFilterFunc?.Invoke(dev) == false)
            {
                // Only an explicit false rejects the device; a missing configuration or filter
                // enlists it.
                return;
            }

            // Attempt to add the device; some devices are duplicated when both USB 2.0 and 3.0 ports are available;
            // only enlist the first device.
            if (_devices.GetOrAdd(device.Id, dev) != dev)
            {
                // GetOrAdd returns the existing entry when the id is already present. The new
                // instance is then dropped and no event is raised. This also absorbs the watcher
                // re-reporting devices found by the initial enumeration.
                return;
            }

            // Success: The device has been discovered and added.
            _log.LogInformation("Adding new {DeviceClass} device: {DeviceName}", _deviceClass, dev?.Name);
            DeviceAdded?.Invoke(this, dev!);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to add new {DeviceClass} device", _deviceClass);
        }
    }

    /// <summary>
    /// Attempts to remove an existing device that corresponds with the specified <paramref name="device"/>.
    /// </summary>
    /// <param name="device">Device information.</param>
    private void OnDeviceRemoved(DeviceWatcher sender, DeviceInformationUpdate device)
    {
        try
        {
            // Attempt to remove the device.
            if (_devices.TryRemove(device.Id, out var dev))
            {
                // Success: The device has been removed.
                _log.LogInformation("Removing {DeviceClass} device: {Device}", _deviceClass, dev);
                // Ids that were never enlisted, because they were rejected or filtered, are
                // ignored without an event.
                DeviceRemoved?.Invoke(this, dev);
            }
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to remove {DeviceClass} device", _deviceClass);
        }
    }

    /// <summary>
    /// Handles when a device has been updated.
    /// </summary>
    private void OnDeviceUpdated(DeviceWatcher sender, DeviceInformationUpdate device)
    {
        // Updates are only logged and enlisted devices are not refreshed. The payload looks like
        // {Key1=Value1,Key2=Value2}.
        var payload = $"{{{string.Join(",", ((IReadOnlyDictionary<string, object>)device.Properties).Select(kv => $"{kv.Key}={kv.Value}").ToArray())}}}";
        _log.LogDebug("Unexpected device update for {DeviceId}: {UpdateProperties}", device.Id, payload);
    }

    /// <summary>
    /// Override to supply the initial set; by default this finds every device of the class.
    /// </summary>
    protected virtual async Task<IEnumerable<DeviceInformation>> GetInitialDevicesAsync()
    {
        return await DeviceInformation.FindAllAsync(_deviceClass);
    }

    /// <summary>
    /// Enumerates the initial device interfaces and starts the device watcher.
    /// </summary>
    private async Task StartEnumerationAsync()
    {
        try
        {
            _log.LogInformation("Starting {DeviceClass} watcher enumeration", _deviceClass);
            RaiseStatusChanged(DeviceWatcherServiceStatus.Enumerating);

            // Enumerate the initial devices; wait for them to be resolved.
            var initialDevices = await GetInitialDevicesAsync();
            foreach (var iDevice in initialDevices)
            {
                // Each initial device is awaited in turn, so status stays Enumerating until all of
                // them are processed.
                await OnDeviceAdded(iDevice);
            }

            // Log how many devices have been enlisted.
            _log.LogInformation("Enumerated initial {DeviceClass} devices ({InitialDevicesCount})", _deviceClass, _devices.Count);

            // Start the device watcher.
            _deviceWatcher!.Start();
            RaiseStatusChanged(DeviceWatcherServiceStatus.Watching);
            _log.LogInformation("Started {DeviceClass} device watcher", _deviceClass);
        }
        catch (SEHException)
        {
            // SEHException reaches the caller of StartAsync. Other errors are only logged and
            // leave the status at Enumerating.
            throw;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to start {DeviceClass} device watcher", _deviceClass);
        }
    }

    /// <summary>
    /// Stops the device watcher.
    /// </summary>
    private void StopEnumeration(DeviceWatcherServiceStatus stopStatus)
    {
        try
        {
            _log.LogInformation("Stopping {DeviceClass} watcher enumeration", _deviceClass);

            // Stop the device watcher if not stopped; raise status changed.
            if (IsDeviceWatcherWatching())
            {
                // Stop is only called from Started or EnumerationCompleted, the states in which
                // the watcher accepts it.
                _deviceWatcher.Stop();
            }
            RaiseStatusChanged(stopStatus);

            // Raise the device removed event.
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

    [MemberNotNullWhen(true, nameof(_deviceWatcher))]
    private bool IsDeviceWatcherWatching() =>
        _deviceWatcher != null &&
        _deviceWatcher.Status is DeviceWatcherStatus.Started or DeviceWatcherStatus.EnumerationCompleted;

    private void RaiseStatusChanged(DeviceWatcherServiceStatus status)
    {
        // Setting the current status again raises nothing.
        if (status != Status)
        {
            _log.LogDebug("Changing {DeviceClass} watcher status: {OldStatus} -> {NewStatus}", _deviceClass, Status, status);
            Status = status;
            StatusChanged?.Invoke(this, status);
        }
    }
}
