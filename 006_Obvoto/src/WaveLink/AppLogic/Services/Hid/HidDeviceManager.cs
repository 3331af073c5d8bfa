/*
 * Keeps an open HID handle for each interface matching the configured vendor and product IDs, and
 * raises DeviceConnected and DeviceDisconnected as that set changes. Each definition gets its own
 * watcher. An arrival waits briefly and then rescans; a departure closes that interface and then
 * rescans. RefreshAsync makes sure only one scan runs at a time and folds requests that come in
 * during a scan into a single extra pass. ScanOnceAsync enumerates every definition, closes open
 * devices that were not found and opens new ones. Watchers report only after Start, and Dispose
 * stops the watchers and closes every open device.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Hid;
using Obvoto.WaveLink.AppLogic.Definitions;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Hid
{
    /// <summary>
    /// Manages the HID handles for the devices Wave Link controls directly: watches for their arrival and
    /// removal, enumerates the known interfaces and keeps the openable ones open.
    /// </summary>
    internal sealed class HidDeviceManager : IHidDeviceManager
    {
        private readonly ILogger<HidDeviceManager> _logger;
        private readonly IReadOnlyList<HidDeviceDefinition> _definitions;
        /// <summary>
        /// Only the keys are read here, by Start and Stop; each watcher maps to the definition it
        /// was created for.
        /// </summary>
        private readonly Dictionary<HidDeviceWatcher, HidDeviceDefinition> _watcherDefinitions = new();
        /// <summary>
        /// Entries are added by ScanOnceAsync under the device's DeviceId. OnDeviceDeparted removes
        /// an entry by the watcher's interface id, so it finds a match only when that id equals
        /// DeviceId, ignoring case.
        /// </summary>
        private readonly ConcurrentDictionary<string, IHidDeviceModel> _devices =
            new(StringComparer.OrdinalIgnoreCase);
        private readonly Lock _scanStateLock = new();
        /// <summary>
        /// The scan flags are read and written only under _scanStateLock. _disposed is set without
        /// the lock, so RefreshAsync checks it again once it holds the lock.
        /// </summary>
        private bool _scanInProgress, _rescanRequested, _disposed;

        /// <inheritdoc />
        public event EventHandler<IHidDeviceModel> DeviceConnected;

        /// <inheritdoc />
        public event EventHandler<IHidDeviceModel> DeviceDisconnected;

        /// <summary>
        /// Creates a new <see cref="HidDeviceManager"/> for the given device definitions.
        /// </summary>
        /// <param name="loggerFactory">The logger factory used to create loggers for this manager and its watchers.</param>
        /// <param name="definitions">The device definitions to manage.</param>
        public HidDeviceManager(ILoggerFactory loggerFactory, IReadOnlyList<HidDeviceDefinition> definitions)
        {
            _logger = loggerFactory.CreateLogger<HidDeviceManager>();
            _definitions = definitions;

            foreach (HidDeviceDefinition def in _definitions)
            {
                HidDeviceWatcher w = new(loggerFactory.CreateLogger<HidDeviceWatcher>(), def.VendorId, def.ProductId);
                // The handler is async void, so it is safe only because RefreshAsync catches its
                // own exceptions. When several arrivals come in a burst, each one asks for a scan
                // and they collapse into at most one extra pass.
                w.HidDeviceArrived += async (_, _) =>
                {
                    // PnP can fire arrival before the interface is actually openable; wait briefly first.
                    await Task.Delay(500).ConfigureAwait(false);
                    await RefreshAsync().ConfigureAwait(false);
                };
                w.HidDeviceDeparted += (_, id) => OnDeviceDeparted(id);
                _watcherDefinitions[w] = def;
            }
        }

        /// <inheritdoc />
        public void Start()
        {
            foreach (HidDeviceWatcher w in _watcherDefinitions.Keys)
            {
                w.Start();
            }
        }

        /// <inheritdoc />
        public void Stop()
        {
            foreach (HidDeviceWatcher w in _watcherDefinitions.Keys)
            {
                w.Stop();
            }
        }

        /// <inheritdoc />
        public ConcurrentDictionary<string, IHidDeviceModel> GetOpenDevices() => _devices;

        /// <inheritdoc />
        public IHidDeviceModel GetByContainerId(string containerId) =>
            _devices.Values.FirstOrDefault(d => string.Equals(d.ContainerId, containerId, StringComparison.OrdinalIgnoreCase));

        /// <inheritdoc />
        public async Task<string> GetSerialByContainerIdAsync(string containerId)
        {
            IHidDeviceModel device = GetByContainerId(containerId);
            if (device is null)
            {
                return null;
            }
            // An empty serial is treated the same as a missing one and falls through to the
            // definition's fallback.
            if (!string.IsNullOrEmpty(device.SerialNumber))
            {
                return device.SerialNumber;
            }
            HidDeviceDefinition definition = FindDefinition(device);
            // The result is null both when no definition matches the device's VID/PID and when the
            // matching definition has no fallback.
            if (definition?.ResolveSerialFallbackAsync is null)
            {
                return null;
            }
            return await definition.ResolveSerialFallbackAsync(device).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public void CloseAll()
        {
            foreach (IHidDeviceModel device in _devices.Values)
            {
                // The event is raised before Dispose, so handlers still receive a usable device.
                DeviceDisconnected?.Invoke(this, device);
                device.Dispose();
            }
            _devices.Clear();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            // This is set before Stop and CloseAll, so any RefreshAsync that starts afterwards
            // returns immediately.
            _disposed = true;
            Stop();
            CloseAll();
        }

        private HidDeviceDefinition FindDefinition(IHidDeviceModel device) =>
            _definitions.FirstOrDefault(d => d.VendorId == device.VendorId && d.ProductId == device.ProductId);

        private void OnDeviceDeparted(string interfaceId)
        {
            if (_devices.TryRemove(interfaceId, out IHidDeviceModel device))
            {
                DeviceDisconnected?.Invoke(this, device);
                device.Dispose();
            }
            // The task is discarded without being awaited; RefreshAsync logs failures itself, so
            // nothing goes unobserved.
            _ = RefreshAsync();   // rescan so the remaining interfaces are brought up to date
        }

        /// <inheritdoc />
        public async Task RefreshAsync()
        {
            if (_disposed)
            {
                return;
            }

            lock (_scanStateLock)
            {
                if (_disposed)
                {
                    return;
                }
                // Example: scan A is running and requests B and C arrive. Both only set the flag,
                // so A runs one more pass in total, not two.
                if (_scanInProgress)
                {
                    // A scan is already running; schedule one more pass when it finishes and drop this request.
                    _rescanRequested = true;
                    return;
                }
                _scanInProgress = true;
            }

            try
            {
                bool needsAnotherPass = true;
                while (needsAnotherPass)
                {
                    await ScanOnceAsync().ConfigureAwait(false);

                    // The flag is read and cleared, and _scanInProgress is released, in one locked
                    // step. A request arriving after this either sees the scan still running and
                    // sets the flag, or starts a new scan itself, so no request is lost.
                    lock (_scanStateLock)
                    {
                        needsAnotherPass = _rescanRequested;
                        _rescanRequested = false;
                        if (!needsAnotherPass)
                        {
                            _scanInProgress = false;
                        }
                    }
                }
            }
#pragma warning disable CA1031 // A refresh may run on a background thread, so a failure must never escape it
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unexpected error while scanning HID devices");
                // The flags are reset so the next RefreshAsync can start a scan; a pending rescan
                // request is discarded.
                lock (_scanStateLock)
                {
                    _scanInProgress = false;
                    _rescanRequested = false;
                }
            }
#pragma warning restore CA1031
        }

        private async Task ScanOnceAsync()
        {
            if (_disposed)
            {
                return;
            }

            try
            {
                List<IHidDeviceModel> discovered = [];
                foreach (HidDeviceDefinition definition in _definitions)
                {
                    IReadOnlyList<IHidDeviceModel> found =
                        await HidDeviceModel.EnumerateAsync(definition.VendorId, definition.ProductId).ConfigureAwait(false);
                    discovered.AddRange(found);
                }

                // The comparer matches the dictionary's, so ids that differ only in case count as
                // the same interface.
                HashSet<string> discoveredIds = new(discovered.Select(d => d.DeviceId), StringComparer.OrdinalIgnoreCase);
                // Taking a snapshot of the keys lets entries be removed while the loop runs.
                foreach (string deviceId in _devices.Keys.ToList())
                {
                    if (!discoveredIds.Contains(deviceId) && _devices.TryRemove(deviceId, out IHidDeviceModel device))
                    {
                        DeviceDisconnected?.Invoke(this, device);
                        device.Dispose();
                    }
                }

                foreach (IHidDeviceModel device in discovered)
                {
                    // Another scan or arrival can still open the device between this check and
                    // TryAdd; the else branch below handles that case.
                    if (_devices.ContainsKey(device.DeviceId))
                    {
                        device.Dispose();   // already open — just drop this fresh handle
                        continue;
                    }

                    // A false result means the interface was enumerated but could not be opened,
                    // so it is not tracked. It will be tried again on the next scan.
                    if (await device.OpenAsync().ConfigureAwait(false))
                    {
                        if (_devices.TryAdd(device.DeviceId, device))
                        {
                            _logger.LogInformation(
                                "HID device connected: {Name} (VID={VendorId:X4} PID={ProductId:X4})",
                                device.Name, device.VendorId, device.ProductId);
                            DeviceConnected?.Invoke(this, device);
                        }
                        else
                        {
                            device.Dispose();   // a concurrent scan/arrival opened it first — drop our handle
                        }
                    }
                    else
                    {
                        device.Dispose();
                        _logger.LogDebug("HID interface not openable (skipped): {Name}", device.Name);
                    }
                }
            }
#pragma warning disable CA1031 // A refresh may run on a background thread, so a failure must never escape it
            catch (Exception ex)
            {
                // Catching here lets RefreshAsync still check for a pending rescan. Devices added
                // before the failure stay open and keep the events already raised for them.
                _logger.LogError(ex, "Failed to enumerate HID devices");
            }
#pragma warning restore CA1031
        }
    }
}
