/*
 * Keeps an in-memory registry of Capture, Camera and Prompter devices reported by the native
 * EGAVDS backend, and raises added, removed and changed events as that registry changes.
 * StartAsync registers this object with the three event dispatchers and runs a first rebuild.
 * After that, every arrival or removal notification schedules another rebuild. Each rebuild
 * enumerates the native list on the thread pool, reuses or resolves a WinRT device for each entry,
 * and publishes a fresh devicePath-to-group map. It then diffs the result against the previous
 * dictionary and fires events outside the lock. Rebuilds and StopAsync are serialized by a
 * semaphore, while the device dictionary is guarded by a separate lock.
 */
using System.Globalization;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Interfaces;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Provides a centralized service for enumerating and monitoring devices recognized by the EGAVDeviceSupport
/// (EGAVDS) backend. This service publishes monitored device categories via EGAVDS and complements 
/// WinRT-based device watchers.
/// </summary>
/// <remarks>
/// <para>
/// A Device Source implementation for the EGAVDeviceSupport native backend. Categories enumerated and monitored by EGAVDS:
/// Capture, Camera, and Prompter. EGAVDS is the single source of truth for these device classes. WinRT-based watchers should not
/// monitor devices contained within EGAVDS_GetMonitoredDeviceCategories.
/// </para>
/// <para>
/// CONTRACT 1 — STABLE IDENTIFIERS: Every device exposes an `Id` string that is stable across enumerations for
/// the same physical hardware. Callers may use `Id` to deduplicate against the winrt source and match the EGAVDS source.
/// For Capture and Camera devices, the device path is used.
/// For a Prompter, the stableId is used.
/// </para>
/// <para>
/// CONTRACT 2 — MATCH THIS DEVICE: Use `GetGroupInfo(devicePath)` to obtain group info (siblings in hardware, vendor/product
/// IDs, etc.) for a Capture device by its device path. This path is produced by the normal enumeration path and is stable for the lifetime of the device.
/// </para>
/// <para>
/// CONTRACT 3 — DEGRADATION: For monitored device classes this source is authorative. The winrt source will not enumerate these device
/// classes.
/// </para>
/// <para>
/// This service is thread safe and manages cross platform-native lifecycle.
/// </para>
/// </remarks>
public sealed class EgavdsDeviceSource : IDeviceSource
    , ICaptureEventHandler
    , ICameraEventHandler
    , IPrompterEventHandler
    , IDisposable
{
    private readonly IDeviceSupportService _deviceSupport;
    private readonly ICaptureEventDispatcher _captureEventDispatcher;
    private readonly ICameraEventDispatcher _cameraEventDispatcher;
    private readonly IPrompterEventDispatcher _prompterEventDispatcher;
    private readonly ILogger<EgavdsDeviceSource> _log;

    /// <summary>
    /// Guards _devices only. It is held for short copies and updates, and never across an await or
    /// while events are raised.
    /// </summary>
    private readonly Lock _lock = new();
    /// <summary>
    /// Keyed by descriptor Id with case-insensitive comparison, so ids that differ only in letter
    /// case count as the same device. The dictionaries built during a rebuild use the same
    /// comparer.
    /// </summary>
    private readonly Dictionary<string, DeviceDescriptor> _devices = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Allows only one rebuild or stop at a time. Notifications start a rebuild without awaiting
    /// it, so several can queue here; each then runs in turn against the state left by the one
    /// before.
    /// </summary>
    private readonly SemaphoreSlim _rebuildLock = new(1, 1);

    /// <summary>
    /// Snapshot of devicePath → group info, rebuilt on every RebuildSnapshotAsync.
    /// </summary>
    private IReadOnlyDictionary<string, DeviceGroupInfo> _groupingMap = new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase);

    private bool _started;
    private bool _disposed;

    public DeviceWatcherServiceStatus Status { get; private set; } = DeviceWatcherServiceStatus.Created;

    /// <summary>
    /// Returns an array copied under the lock, so callers can enumerate it while a rebuild changes
    /// the dictionary.
    /// </summary>
    public IReadOnlyList<DeviceDescriptor> Devices
    {
        get
        {
            lock (_lock)
            {
                return _devices.Values.ToArray();
            }
        }
    }

    public event EventHandler<DeviceDescriptor>?       DeviceAdded;
    public event EventHandler<DeviceDescriptor>?       DeviceRemoved;
    public event EventHandler<DeviceDescriptor>?       DeviceChanged;
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    public DeviceCategory[] Categories { get; } = [DeviceCategory.Capture, DeviceCategory.Camera, DeviceCategory.Prompter];

    public EgavdsDeviceSource(
        IDeviceSupportService deviceSupport,
        ICaptureEventDispatcher captureEventDispatcher,
        ICameraEventDispatcher cameraEventDispatcher,
        IPrompterEventDispatcher prompterEventDispatcher,
        ILogger<EgavdsDeviceSource> log)
    {
        _deviceSupport = deviceSupport;
        _captureEventDispatcher = captureEventDispatcher;
        _cameraEventDispatcher = cameraEventDispatcher;
        _prompterEventDispatcher = prompterEventDispatcher;
        _log = log;
    }

    /// <summary>
    /// Returns group info for a Capture device identified by its device path.
    /// Returns <see langword="null"/> if the path has not been seen in the most recent snapshot.
    /// </summary>
    public DeviceGroupInfo? GetGroupInfo(string devicePath) =>
        Volatile.Read(ref _groupingMap).TryGetValue(devicePath, out var info) ? info : null;

    /// <summary>
    /// A second call returns at once because _started is already set. Handlers are registered
    /// before the first rebuild, so an arrival during enumeration still queues a refresh. The
    /// status moves from Enumerating to Watching.
    /// </summary>
    public async Task StartAsync()
    {
        if (_started) { return; }

        _started = true;

        _captureEventDispatcher.RegisterCaptureHandler(this);
        _cameraEventDispatcher.RegisterCameraHandler(this);
        _prompterEventDispatcher.RegisterPrompterHandler(this);

        RaiseStatusChanged(DeviceWatcherServiceStatus.Enumerating);
        await RebuildSnapshotAsync();
        RaiseStatusChanged(DeviceWatcherServiceStatus.Watching);
    }

    public async Task StopAsync()
    {
        if (!_started) { return; }

        _started = false;
        // Handlers are removed first so that no new rebuild is scheduled while the device list is
        // torn down.
        UnregisterHandlers();

        // Waiting on the rebuild semaphore lets an in-flight rebuild finish first. A rebuild
        // queued behind this one then sees _started false and returns without touching the cleared
        // state.
        await _rebuildLock.WaitAsync();
        try
        {
            DeviceDescriptor[] snapshot;
            lock (_lock)
            {
                snapshot = _devices.Values.ToArray();
                _devices.Clear();
            }
            Volatile.Write(ref _groupingMap, new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase));

            // Every previously known device gets a DeviceRemoved event, raised after the lock is
            // released and before the status becomes Stopped.
            foreach (var device in snapshot)
            {
                DeviceRemoved?.Invoke(this, device);
            }

            RaiseStatusChanged(DeviceWatcherServiceStatus.Stopped);
        }
        finally
        {
            _rebuildLock.Release();
        }
    }

    public void Dispose()
    {
        if (_disposed) { return; }

        _disposed = true;

        // Unlike StopAsync, disposal raises no events and leaves the device dictionary and
        // grouping map as they are; it only unregisters handlers and disposes the semaphore.
        if (_started)
        {
            _started = false;
            UnregisterHandlers();
        }

        _rebuildLock.Dispose();
    }

    private void UnregisterHandlers()
    {
        _captureEventDispatcher.UnregisterCaptureHandler(this);
        _cameraEventDispatcher.UnregisterCameraHandler(this);
        _prompterEventDispatcher.UnregisterPrompterHandler(this);
    }

    public void OnCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        TriggerRefreshIfRelevant(eventType);
    }

    public void OnCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        TriggerRefreshIfRelevant(eventType);
    }

    /// <summary>
    /// Property changes are ignored; only arrival and removal notifications change the device set.
    /// </summary>
    public void OnCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
    {
    }
    
    public void OnPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        TriggerRefreshIfRelevant(eventType);
    }

    /// <summary>
    /// Shared by the capture, camera and prompter callbacks. Events that arrive after stop, or that
    /// are not one of the four arrival/removal types, do nothing.
    /// </summary>
    private void TriggerRefreshIfRelevant(EGAVDS_EVENT_TYPE eventType)
    {
        if (!_started) { return; }

        if (eventType is EGAVDS_EVENT_TYPE.EGAVDS_EVENT_DEVICE_ARRIVAL or EGAVDS_EVENT_TYPE.EGAVDS_EVENT_DEVICE_REMOVAL
            or EGAVDS_EVENT_TYPE.EGAVDS_EVENT_PROMPTER_ARRIVAL or EGAVDS_EVENT_TYPE.EGAVDS_EVENT_PROMPTER_REMOVAL)
        {
            // The task is discarded. RebuildSnapshotAsync catches and logs its own failures, and
            // its semaphore queues overlapping rebuilds.
            _ = RebuildSnapshotAsync();
        }
    }

    private void RaiseStatusChanged(DeviceWatcherServiceStatus status)
    {
        // Setting the current status again raises nothing, so repeated transitions stay silent.
        if (status == Status) { return; }

        Status = status;
        StatusChanged?.Invoke(this, status);
    }

    private async Task RebuildSnapshotAsync()
    {
        await _rebuildLock.WaitAsync();
        try
        {
            // Checked after acquiring the semaphore, because StopAsync may have run while this
            // rebuild was waiting.
            if (!_started) { return; }

            DeviceDescriptor[] previousSnapshot;
            lock (_lock)
            {
                previousSnapshot = _devices.Values.ToArray();
            }
            var previousById = previousSnapshot.ToDictionary(d => d.Id, StringComparer.OrdinalIgnoreCase);
            // The old map is captured here because EnumerateAndResolveDeviceSnapshotAsync replaces
            // _groupingMap, so reading the field again afterwards yields the new map. Having both
            // maps lets HasMeaningfulChange compare group info per device.
            var previousGroupingMap = Volatile.Read(ref _groupingMap);

            // Enumeration runs on the thread pool so the native calls and WinRT resolution don't
            // block the caller. The previous descriptors are passed in so unchanged devices can be
            // reused.
            var currentSnapshot = await Task
                .Run(() => EnumerateAndResolveDeviceSnapshotAsync(previousById));
            var currentById = currentSnapshot.ToDictionary(d => d.Id, StringComparer.OrdinalIgnoreCase);
            var currentGroupingMap = Volatile.Read(ref _groupingMap);

            var added = new List<DeviceDescriptor>();
            var changed = new List<DeviceDescriptor>();
            var removed = new List<DeviceDescriptor>();

            lock (_lock)
            {
                // Every current device overwrites its entry, even when unchanged, so the
                // dictionary holds the latest descriptor instance. Only ids absent from the
                // previous snapshot count as added.
                foreach (var (id, device) in currentById)
                {
                    if (previousById.TryGetValue(id, out var previous))
                    {
                        _devices[id] = device;

                        if (HasMeaningfulChange(previous, device, previousGroupingMap, currentGroupingMap))
                        {
                            changed.Add(device);
                        }
                    }
                    else
                    {
                        _devices[id] = device;
                        added.Add(device);
                    }
                }

                // Keys are copied to an array because entries are removed during the loop.
                // Example: previous {A, B} and current {B, C} gives A removed, C added, and B
                // checked for changes.
                foreach (var id in _devices.Keys.ToArray())
                {
                    if (!currentById.ContainsKey(id))
                    {
                        removed.Add(_devices[id]);
                        _devices.Remove(id);
                    }
                }
            }

            // Events are raised after the lock is released, in the order removed, then added, then
            // changed.
            foreach (var device in removed)
            {
                DeviceRemoved?.Invoke(this, device);
            }

            foreach (var device in added)
            {
                DeviceAdded?.Invoke(this, device);
            }

            foreach (var device in changed)
            {
                DeviceChanged?.Invoke(this, device);
            }
        }
        catch (Exception ex)
        {
            // Any failure is logged and swallowed, leaving _devices as it was last updated.
            _log.LogError(ex, "EgavdsDeviceSource: failed to rebuild device snapshot");
        }
        finally
        {
            _rebuildLock.Release();
        }
    }

    /// <summary>
    /// A device counts as changed when its name or device path differs under ordinal,
    /// case-sensitive comparison. A Capture device with a path also counts as changed when its
    /// entry differs between the old and new grouping maps.
    /// </summary>
    private static bool HasMeaningfulChange(
        DeviceDescriptor previous,
        DeviceDescriptor current,
        IReadOnlyDictionary<string, DeviceGroupInfo> previousGroupingMap,
        IReadOnlyDictionary<string, DeviceGroupInfo> currentGroupingMap)
    {
        if (!string.Equals(previous.Name, current.Name, StringComparison.Ordinal))
        {
            return true;
        }

        if (!string.Equals(previous.DevicePath, current.DevicePath, StringComparison.Ordinal))
        {
            return true;
        }

        if (current.Category == DeviceCategory.Capture)
        {
            var devicePath = current.DevicePath;
            if (devicePath != null)
            {
                previousGroupingMap.TryGetValue(devicePath, out var prevGroup);
                currentGroupingMap.TryGetValue(devicePath, out var currGroup);
                if (!prevGroup.Equals(currGroup))
                {
                    return true;
                }
            }
        }

        return false;
    }

    private async Task<List<DeviceDescriptor>> EnumerateAndResolveDeviceSnapshotAsync(IReadOnlyDictionary<string, DeviceDescriptor> previousById)
    {
        // On failure the grouping map is cleared and an empty list returned, so the rebuild then
        // reports every known device as removed.
        var rc = _deviceSupport.EnumerateDevices(out var logicalList, out var count);
        if (!rc.IsSuccess())
        {
            _log.LogWarning("EGAVDS_EnumerateDevices failed ({Result}); returning empty snapshot", rc);
            Volatile.Write(ref _groupingMap, new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase));
            return [];
        }

        // Once enumeration has succeeded, the finally frees the native list on every path,
        // including exceptions thrown during resolution.
        try
        {
            var resolved = new List<DeviceDescriptor>();
            var newGroupingMap = new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase);

            for (var i = 0; i < count; i++)
            {
                // A failing entry is logged and skipped, so its device drops out of this snapshot.
                var parentResult = _deviceSupport.GetDeviceInfoFromList(logicalList, i, out EGAVDS_LOGICAL_PARENT_INFO parent);
                if (!parentResult.IsSuccess())
                {
                    _log.LogWarning("EGAVDS_GetDeviceInfoFromList failed at index {Index} ({Result})", i, parentResult);
                    continue;
                }

                var category = parent.dev.category;

                // Prompters are built from native data alone, with no WinRT lookup and no reuse of
                // earlier descriptors.
                if (category is EGAVDS_DEVICE_CATEGORY.EGAVDS_DEVICE_CATEGORY_PROMPTER)
                {
                    var descriptor = ToPrompterDescriptor(parent.dev);
                    resolved.Add(descriptor);
                    continue;
                }

                // Any non-prompter category other than Camera is treated as Capture.
                var deviceCategory = category == EGAVDS_DEVICE_CATEGORY.EGAVDS_DEVICE_CATEGORY_CAMERA ? DeviceCategory.Camera : DeviceCategory.Capture;

                var hasChildren = parent.childCount > 0;
                var parentDev = parent.dev;
                // A parent with no children is itself the device and gets no grouping-map entry.
                if (!hasChildren)
                {
                    var descriptor = await ResolveOrReuseAsync(parentDev.devicePath, parentDev.deviceName, deviceCategory, previousById);
                    if (descriptor != null)
                    {
                        resolved.Add(descriptor);
                    }
                    continue;
                }

                var headerCountResult = _deviceSupport.GetChildCount(logicalList, i, out var headerCount);
                if (!headerCountResult.IsSuccess())
                {
                    _log.LogWarning("EGAVDS_GetChildCount failed for '{Name}' at index {Index} ({Result})", parent.dev.deviceName, i, headerCountResult);
                    continue;
                }

                // One group info describes the parent and is shared by every child. Its count
                // comes from GetChildCount, not from childCount.
                var groupInfo = new DeviceGroupInfo(
                    parent.dev.deviceName,
                    parent.dev.devicePath,
                    (int)headerCount,
                    parent.dev.vendorID,
                    parent.dev.productID,
                    parent.dev.deviceType,
                    parent.dev.busType);

                // Example: a parent with a headerCount of 2 whose two children both resolve adds
                // two Capture descriptors and two map entries. Both entries are keyed by the child
                // paths and point at the same group info. A child that fails is logged and left
                // out.
                for (var j = 0; j < (int)headerCount; j++)
                {
                    var childResult = _deviceSupport.GetChildInfoFromList(logicalList, i, j, out EGAVDS_LOGICAL_CHILD_INFO child);
                    if (!childResult.IsSuccess())
                    {
                        _log.LogWarning("EGAVDS_GetChildInfoFromList failed for '{Name}' child {Child} ({Result})", parent.dev.deviceName, j, childResult);
                        continue;
                    }

                    var childDev = child.dev;
                    // Children are always treated as Capture, whatever the parent's category.
                    var winRtDevice = await ResolveOrReuseAsync(childDev.devicePath, childDev.deviceName, DeviceCategory.Capture, previousById);
                    if (winRtDevice != null)
                    {
                        resolved.Add(winRtDevice);
                        newGroupingMap[winRtDevice.DevicePath!] = groupInfo;
                    }
                }
            }

            // The new map is published whole with a volatile write, so GetGroupInfo readers see
            // either the old map or the new one, never a partly filled one.
            Volatile.Write(ref _groupingMap, newGroupingMap);

            _log.LogInformation(
                "EGAVDS: snapshot — {Count} device(s) resolved; groupingMap has {GroupCount} entry/entries",
                resolved.Count, newGroupingMap.Count);

            return resolved;
        }
        finally
        {
            _deviceSupport.FreeDeviceList(logicalList);
        }
    }

    /// <summary>
    /// Reuses a <see cref="DeviceDescriptor"/> from the previous snapshot if the stable device path is unchanged,
    /// preserving the live <c>WinRtDevice</c> reference. Falls back to a full Windows resolution.
    /// </summary>
    private async Task<DeviceDescriptor?> ResolveOrReuseAsync(string devicePath, string deviceName, DeviceCategory category, IReadOnlyDictionary<string, DeviceDescriptor> previousById)
    {
        // The Id used for this lookup is the device path itself.
        var id = ComputeCaptureId(devicePath);
        // Reuse also requires the same category. A reused descriptor is returned as it is, keeping
        // its WinRT device and its earlier name.
        if (previousById.TryGetValue(id, out var prev) && prev.Category == category)
        {
            return prev;
        }

        return await TryResolveDeviceAsync(devicePath, deviceName, category);
    }

    /// <summary>
    /// Computes the stable Id for a Capture device from its device path.
    /// The path is already stable and unique per physical device instance.
    /// </summary>
    private static string ComputeCaptureId(string devicePath) => devicePath;

    private DeviceDescriptor ToPrompterDescriptor(EGAVDS_LOGICAL_DEVICE_INFO dev)
    {
        // The identity carries the vendor, product and serial number from the native record. The
        // descriptor's Id is the native stable id formatted with the invariant culture, and an
        // empty path becomes null.
        var identity = new PrompterNativeIdentity(dev.vendorID, dev.productID, dev.serialNumber);

        return new DeviceDescriptor
        {
            Id = dev.id.stableId.ToString(CultureInfo.InvariantCulture),
            Category = DeviceCategory.Prompter,
            Name = dev.deviceName,
            DevicePath = string.IsNullOrEmpty(dev.devicePath) ? null : dev.devicePath,
            PrompterIdentity = identity
        };
    }

    /// <summary>
    /// Resolves the path as a device interface and wraps it as a video-capture Device. The
    /// descriptor's Id is the Windows id returned by that lookup. Any exception is logged and
    /// yields null, so the device is left out of the snapshot.
    /// </summary>
    private async Task<DeviceDescriptor?> TryResolveDeviceAsync(string? devicePath, string deviceName, DeviceCategory category)
    {
        try
        {
            var windowsResult = await DeviceInformation.CreateFromIdAsync(devicePath, null, DeviceInformationKind.DeviceInterface);
            var device = await Device.CreateAsync(DeviceClass.VideoCapture, windowsResult);

            return new DeviceDescriptor
            {
                Id = windowsResult.Id,
                Category = category,
                Name = windowsResult.Name,
                DevicePath = devicePath,
                WinRtDevice = device
            };
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "EGAVDS: Windows resolution failed for '{Name}' ({Path}); skipping", deviceName, devicePath);
            return null;
        }
    }
}
