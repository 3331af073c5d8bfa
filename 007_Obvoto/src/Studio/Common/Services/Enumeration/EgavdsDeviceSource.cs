using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.EGAVDeviceSupport;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Snapshot <see cref="IDeviceSource"/> backed by the EGAVDS SDK's
/// <c>EGAVDS_EnumerateDevices</c>. Every rebuild reads the full snapshot
/// for the <see cref="DeviceCategory"/> values in <see cref="Categories"/>.
///
/// Push events from the capture, camera and prompter dispatchers drive
/// *when* the source refreshes. On each rebuild we diff the new snapshot
/// against the prior one and raise <see cref="DeviceAdded"/>,
/// <see cref="DeviceRemoved"/>, and <see cref="DeviceChanged"/> as
/// appropriate so that downstream consumers only react to actual transitions.
/// </summary>
public sealed class EgavdsDeviceSource : IDeviceSource,
                                         ICaptureEventHandler,
                                         IDisposable,
                                         ICameraEventHandler,
                                         IPrompterEventHandler
{
    private readonly Lock _lock = new();
    private readonly IDeviceSupportService _deviceSupport;
    private readonly ICaptureEventDispatcher _captureEventDispatcher;
    private readonly ICameraEventDispatcher _cameraEventDispatcher;
    private readonly IPrompterEventDispatcher _prompterEventDispatcher;
    private readonly ILogger<EgavdsDeviceSource> _log;

    /// <summary>
    /// Keys are compared ignoring case, so two paths that differ only in case refer to one entry.
    /// </summary>
    private readonly Dictionary<string, DeviceDescriptor> _devices = new(StringComparer.OrdinalIgnoreCase);

    // Serializes RefreshConnectedDevicesAsync. Concurrent rebuilds would
    // race on the dictionary diff and produce duplicate add/remove
    // notifications.
    private readonly SemaphoreSlim _rebuildLock = new(1, 1);

    private bool _started;
    private bool _disposed;

    // Device-replaced events the SDK reported between rebuilds, used to pair an original device
    // whose identity key never reappears with its replacement. The set is drained at the top
    // of every rebuild.
    private HashSet<(DeviceCategory Category, string IdentityKey)> _reportedReplacements = new();

    // DevicePath → parent group info (from EGAVDS_LOGICAL_PARENT_INFO) for
    // multi-endpoint capture devices. Populated on the snapshot rebuild path.
    private IReadOnlyDictionary<string, DeviceGroupInfo> _groupingMap = new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase);

    public DeviceWatcherServiceStatus Status { get; private set; }
    public DeviceCategory[] Categories { get; } = [DeviceCategory.Capture, DeviceCategory.Camera, DeviceCategory.Prompter];

    public IReadOnlyList<DeviceDescriptor> Devices
    {
        get
        {
            lock (_lock)
            {
                // This returns a copy, so callers can enumerate it while rebuilds mutate the
                // dictionary.
                return _devices.Values.ToArray();
            }
        }
    }

    public event EventHandler<DeviceDescriptor>? DeviceAdded;
    public event EventHandler<DeviceDescriptor>? DeviceRemoved;
    public event EventHandler<DeviceDescriptor>? DeviceChanged;
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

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
    /// Returns the pre-resolved parent group info for a capture endpoint path, populated
    /// during the snapshot rebuild path, or <c>null</c> if the device is standalone.
    /// </summary>
    public DeviceGroupInfo? GetGroupInfo(string devicePath) =>
        Volatile.Read(ref _groupingMap).TryGetValue(devicePath, out var info) ? info : null;

    public async Task StartAsync()
    {
        // A second start is a no-op, and no further initial snapshot is taken.
        if (_started)
        {
            return;
        }

        _started = true;

        // Register push callbacks FIRST so any device arrivals/removals fired
        // during the initial EnumerateDevices call are visible to us: full
        // snapshot on start + refresh on device events.
        _captureEventDispatcher.RegisterCaptureHandler(this);
        _cameraEventDispatcher.RegisterCameraHandler(this);
        _prompterEventDispatcher.RegisterPrompterHandler(this);

        // Listeners see Enumerating, then Watching once the initial diff and its events are done.
        RaiseStatusChanged(DeviceWatcherServiceStatus.Enumerating);
        await RefreshConnectedDevicesAsync();
        RaiseStatusChanged(DeviceWatcherServiceStatus.Watching);
    }

    public async Task StopAsync()
    {
        // Awaits any in-flight rebuild so callers can rely on the dictionary
        // being fully torn down before awaiting completion.
        if (!_started)
        {
            return;
        }

        // Clearing _started before waiting on the rebuild lock makes any rebuild queued behind it
        // return early without touching the dictionary.
        _started = false;
        UnregisterHandlers();

        // Waiting here lets an in-flight rebuild finish its diff and raise its events before the
        // teardown below.
        await _rebuildLock.WaitAsync();
        try
        {
            DeviceDescriptor[] snapshot;
            lock (_lock)
            {
                snapshot = [.. _devices.Values];
                _devices.Clear();
            }
            // The grouping map is cleared too, so GetGroupInfo returns null for every path after
            // Stop.
            Volatile.Write(ref _groupingMap, new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase));

            foreach (var descriptor in snapshot)
            {
                // Every known device gets a removal event, so listeners drop their state exactly
                // as they would for an unplug.
                DeviceRemoved?.Invoke(this, descriptor);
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
        if (_disposed)
        {
            return;
        }
        _disposed = true;
        // Disposing unregisters callbacks but raises neither removal events nor Stopped.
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

    // ---- push callbacks -------------------------------------------------
    //
    // Callbacks are FYI only and our response is always "refresh the
    // snapshot" — never surgically patch the dictionary based on the event
    // payload. The diff logic in RefreshConnectedDevicesAsync is the single
    // source of truth for DeviceAdded / DeviceRemoved / DeviceChanged.

    public void OnCaptureEvent(EGAVDS_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        // The replacement is recorded before the refresh is triggered, so the rebuild started by
        // this same event already sees it.
        RecordReplacementIfReported(DeviceCategory.Capture, eventType, data);
        TriggerRefreshIfRelevant(eventType);
    }

    public void OnCameraEvent(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        RecordReplacementIfReported(DeviceCategory.Camera, eventType, data);
        TriggerRefreshIfRelevant(eventType);
    }

    public void OnCameraPropertyChanged(CAMERA_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, CAMERA_UVC_PROPERTY_ID propertyId)
    {
        // No refresh needed — property changes don't affect identity /
        // device-list membership.
    }

    public void OnPrompterEvent(PROMPTER_DEVICE_HANDLE handle, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        // Prompter events never record replacements, so prompter devices are never paired this
        // way.
        TriggerRefreshIfRelevant(eventType);
    }

    /// <summary>
    /// Refresh the snapshot on event types that imply device-list
    /// membership changed. Everything else is read on demand by the
    /// consuming driver and doesn't require a snapshot rebuild here.
    /// </summary>
    private void TriggerRefreshIfRelevant(EGAVDS_EVENT_TYPE eventType)
    {
        // Events that arrive after Stop, or before Start, never trigger a rebuild.
        if (!_started)
        {
            return;
        }

        switch (eventType)
        {
            case (EGAVDS_EVENT_TYPE)113:
            case (EGAVDS_EVENT_TYPE)114:
            case (EGAVDS_EVENT_TYPE)301:
            case (EGAVDS_EVENT_TYPE)302:
            case (EGAVDS_EVENT_TYPE)303:
                // The task is not awaited, so every relevant event queues one full rebuild behind
                // _rebuildLock. A burst of events yields several sequential rebuilds, and the
                // later ones usually diff to nothing.
                _ = RefreshConnectedDevicesAsync();
                break;
        }
    }

    /// <summary>
    /// Remembers an <c>EGAVDS_EVENT_TYPE_DEVICE_REPLACED</c> event's original device identity
    /// so the next rebuild can pair that device with its replacement.
    ///
    /// The event payload is read defensively, because a fault here would escape into the
    /// native event thread. A payload that cannot be read is logged and skipped, which simply
    /// leaves the device unpaired.
    /// </summary>
    private void RecordReplacementIfReported(DeviceCategory category, EGAVDS_EVENT_TYPE eventType, EGAVDS_EVENT_DATA data)
    {
        if (!_started || eventType != EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_DEVICE_REPLACED)
        {
            return;
        }

        string? identityKey;
        try
        {
            // A null payload or device gives a null key, which is skipped below without a warning.
            identityKey = data?.device?.identityKey;
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "EGAVDS: could not read the replaced device from the event; its paths will not be paired");
            return;
        }

        // Without a key there is nothing to match against, so no replacement is recorded.
        if (string.IsNullOrEmpty(identityKey))
        {
            return;
        }

        lock (_lock)
        {
            _reportedReplacements.Add((category, identityKey));
        }
    }

    /// <summary>
    /// Moves the replacements reported since the last rebuild out of the set, leaving a fresh
    /// set for events raised while the rebuild runs so they are never lost between the two.
    /// </summary>
    internal HashSet<(DeviceCategory Category, string IdentityKey)> TakeReportedReplacements()
    {
        lock (_lock)
        {
            // The set is swapped rather than cleared, so reports arriving during a rebuild land in
            // the new set and are kept for the next rebuild.
            var taken = _reportedReplacements;
            _reportedReplacements = new HashSet<(DeviceCategory Category, string IdentityKey)>();
            return taken;
        }
    }

    // ---- enumeration + diff ---------------------------------------------

    private void RaiseStatusChanged(DeviceWatcherServiceStatus status)
    {
        // A status equal to the current one raises nothing.
        if (status == Status)
        {
            return;
        }
        Status = status;
        StatusChanged?.Invoke(this, status);
    }

    private async Task RefreshConnectedDevicesAsync()
    {
        await _rebuildLock.WaitAsync();
        try
        {
            // A rebuild can be queued before Stop and run after it, so it must re-check the flag
            // once it holds the lock.
            if (!_started)
            {
                return;
            }

            // Take the replacements the SDK reported since the last rebuild before reading
            // anything else. Each one found below pairs its original device with the new one
            // so clients see a "changed" instead of a remove-and-add.
            var reportedReplacements = TakeReportedReplacements();

            // Snapshot previous state under the lock so a concurrent Stop doesn't
            // wipe _devices mid-diff.
            DeviceDescriptor[] previous;
            lock (_lock)
            {
                previous = [.. _devices.Values];
            }
            // This map is keyed case-insensitively, matching _devices, so lookups agree with the
            // stored keys.
            var previousById = previous.ToDictionary(d => d.Id, StringComparer.OrdinalIgnoreCase);
            // The prior grouping map is captured before enumeration runs, because enumeration
            // publishes its replacement into the same field.
            var previousGroupingMap = Volatile.Read(ref _groupingMap);

            // Resolve resources for the new snapshot off the lock so concurrent
            // readers aren't stalled on I/O. The enumeration publishes the new
            // grouping map, which is read back once it completes.
            var current = (await Task.Run(() => EnumerateConnectedDevicesAsync(previousById)))
                .ToDictionary(d => d.Id, StringComparer.OrdinalIgnoreCase);
            // This reads back the map that enumeration just published, including the empty map
            // written when enumeration fails.
            var currentGroupingMap = Volatile.Read(ref _groupingMap);

            var added = new List<DeviceDescriptor>();
            var changed = new List<DeviceDescriptor>();
            var removed = new List<DeviceDescriptor>();

            lock (_lock)
            {
                foreach (var (id, descriptor) in current)
                {
                    if (previousById.TryGetValue(id, out var priorDescriptor))
                    {
                        // The stored descriptor is overwritten even when nothing meaningful
                        // changed. This keeps the instance in the dictionary as the one just
                        // resolved, for example one whose identity key was refreshed on reuse.
                        _devices[id] = descriptor;
                        if (HasMeaningfulChange(priorDescriptor, descriptor, previousGroupingMap, currentGroupingMap))
                        {
                            changed.Add(descriptor);
                        }
                    }
                    else
                    {
                        _devices[id] = descriptor;
                        added.Add(descriptor);
                    }
                }

                // The keys are copied because entries are removed while iterating, and removing
                // during enumeration of the live key collection would throw.
                var storedIds = _devices.Keys.ToArray();
                foreach (var id in storedIds)
                {
                    if (!current.ContainsKey(id))
                    {
                        removed.Add(_devices[id]);
                        _devices.Remove(id);
                    }
                }

                // A device whose identity key the SDK reported as replaced reconnects under a
                // different path, so its old entry and its new one appear as one removal plus
                // one addition. Folding them into a changed device keeps the consumers from
                // tearing the device down and creating a second one. The event is only a hint:
                // the snapshot diff above still reports the removal and the addition whenever
                // no unambiguous pair is found.
                changed.AddRange(PairReplacements(removed, added, reportedReplacements, previousGroupingMap, currentGroupingMap));
            }

            // Events are raised after _lock is released, in the order removed, added, changed.
            // Because _rebuildLock is still held, the events of one rebuild never interleave with
            // those of another.
            foreach (var d in removed)
            {
                DeviceRemoved?.Invoke(this, d);
            }
            foreach (var d in added)
            {
                DeviceAdded?.Invoke(this, d);
            }
            foreach (var d in changed)
            {
                DeviceChanged?.Invoke(this, d);
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged, since callbacks start rebuilds fire-and-forget and nobody
            // observes the task. Any change already applied to _devices stays, but no events are
            // raised for it.
            _log.LogError(ex, "EgavdsDeviceSource: failed to rebuild device snapshot");
        }
        finally
        {
            _rebuildLock.Release();
        }
    }

    /// <summary>
    /// Pairs removed devices to the replacements the SDK reported for them. A pair is made
    /// when a reported replacement matches a device in each role and exactly one device in
    /// each role shares the same identity key. The removed descriptor moves out of
    /// <paramref name="removed"/> and the added one out of <paramref name="added"/>. The
    /// returned descriptor carries the removed entry's ID as its PreviousId so session
    /// clients can find it in their lookup.
    /// </summary>
    internal static List<DeviceDescriptor> PairReplacements(
        List<DeviceDescriptor> removed,
        List<DeviceDescriptor> added,
        IReadOnlySet<(DeviceCategory Category, string IdentityKey)> reportedReplacements,
        IReadOnlyDictionary<string, DeviceGroupInfo> previousGroupingMap,
        IReadOnlyDictionary<string, DeviceGroupInfo> currentGroupingMap)
    {
        var paired = new List<DeviceDescriptor>();
        // With no reported replacements, every removal and addition is kept unchanged.
        if (reportedReplacements.Count == 0)
        {
            return paired;
        }

        // A standalone device carries the SDK identity key directly. A multi-endpoint capture
        // device's child endpoint is also matched through its parent's identity key in the
        // grouping map.
        static (DeviceCategory Category, string IdentityKey)? OwnIdentity(DeviceDescriptor d) =>
            d.IdentityKey is { Length: > 0 } key ? (d.Category, key) : null;

        bool HasReportedReplacement(
            DeviceDescriptor d,
            IReadOnlyDictionary<string, DeviceGroupInfo> groupingMap)
        {
            var own = OwnIdentity(d);
            if (own is { } key && reportedReplacements.Contains(key))
            {
                return true;
            }

            // A capture endpoint also qualifies when its parent's key was reported, matched
            // through the grouping map for its path.
            return d.Category == DeviceCategory.Capture
                && d.DevicePath is { } path
                && groupingMap.TryGetValue(path, out var group)
                && group.ParentIdentityKey is { Length: > 0 } parentKey
                && reportedReplacements.Contains((DeviceCategory.Capture, parentKey));
        }

        // A device without its own identity key is dropped here, even if it passed the parent-key
        // check. If two devices in the same role share one identity key, neither of them is
        // paired, and both stay as a plain removal or addition.
        static Dictionary<(DeviceCategory Category, string IdentityKey), DeviceDescriptor> Unambiguous(
            IEnumerable<DeviceDescriptor> devices) =>
            devices
                .Where(d => OwnIdentity(d) is not null)
                .GroupBy(d => OwnIdentity(d)!.Value)
                .Where(g => g.Count() == 1)
                .ToDictionary(g => g.Key, g => g.Single());

        // Removed devices are checked against the previous grouping map and added ones against the
        // current map, because an endpoint's path appears only in the snapshot it belongs to.
        var removedByIdentity = Unambiguous(removed.Where(d => HasReportedReplacement(d, previousGroupingMap)));
        var addedByIdentity = Unambiguous(added.Where(d => HasReportedReplacement(d, currentGroupingMap)));

        foreach (var (identity, removedDescriptor) in removedByIdentity)
        {
            if (addedByIdentity.TryGetValue(identity, out var addedDescriptor))
            {
                // Removing the entries from the caller's lists is what suppresses the separate
                // removal and addition events.
                removed.Remove(removedDescriptor);
                added.Remove(addedDescriptor);
                // For example, if removed A at path X and added B at path Y both carry reported
                // key K, A and B leave their lists. B is returned with PreviousId = A's Id, so one
                // DeviceChanged fires and there is no remove or add.
                paired.Add(addedDescriptor with { PreviousId = removedDescriptor.Id });
            }
        }

        return paired;
    }

    /// <summary>
    /// A device counts as changed when its name, path or identity key differs, or, for a
    /// capture endpoint, when its parent group info differs between the two snapshots.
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
        if (!string.Equals(previous.IdentityKey, current.IdentityKey, StringComparison.Ordinal))
        {
            return true;
        }

        // Group info is compared only for capture devices that have a path. Under the same path, a
        // difference in parent details counts as a change.
        if (current.Category == DeviceCategory.Capture && current.DevicePath is { } path)
        {
            previousGroupingMap.TryGetValue(path, out var previousGroup);
            currentGroupingMap.TryGetValue(path, out var currentGroup);
            if (!previousGroup.Equals(currentGroup))
            {
                return true;
            }
        }

        return false;
    }

    // EnumerateDevices / GetDeviceInfoFromList / GetChildCount /
    // GetChildInfoFromList / FreeDeviceList all route through the
    // managed IDeviceSupportService wrapper instead of P/Invoking
    // the SDK directly.
    private async Task<List<DeviceDescriptor>> EnumerateConnectedDevicesAsync(
        IReadOnlyDictionary<string, DeviceDescriptor> previousById)
    {
        // A failed enumeration yields an empty snapshot and an empty grouping map, so the diff
        // that follows reports every known device as removed. When enumeration recovers, the
        // devices come back as added.
        var enumerationResult = _deviceSupport.EnumerateDevices(out var logicalList, out var count);
        if (!enumerationResult.IsSuccess())
        {
            _log.LogWarning("EGAVDS_EnumerateDevices failed ({Result}); returning empty snapshot", enumerationResult);
            Volatile.Write(ref _groupingMap, new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase));
            return [];
        }

        try
        {
            var resolved = new List<DeviceDescriptor>();
            var newGroupingMap = new Dictionary<string, DeviceGroupInfo>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < count; ++i)
            {
                var r = _deviceSupport.GetDeviceInfoFromList(logicalList, i, out var logicalDeviceInfo);
                if (!r.IsSuccess())
                {
                    _log.LogWarning("EGAVDS_GetDeviceInfoFromList failed at index {Index} ({Result})", i, r);
                    // A skipped index leaves that device out of this snapshot, so it is reported
                    // as removed until a later rebuild resolves it again.
                    continue;
                }

                var category = logicalDeviceInfo.dev.category;
                if (category == EGAVDS_DEVICE_CATEGORY.EGAVDS_DEVICE_CATEGORY_PROMPTER)
                {
                    resolved.Add(ToPrompterDescriptor(logicalDeviceInfo.dev));
                    continue;
                }

                // Any category other than prompter or camera is treated as capture.
                var dsCategory = category == EGAVDS_DEVICE_CATEGORY.EGAVDS_DEVICE_CATEGORY_CAMERA ? DeviceCategory.Camera : DeviceCategory.Capture;

                // ---- single-endpoint parent --------------------------------
                // Devices without child endpoints resolve as one descriptor.
                if (logicalDeviceInfo.childCount <= 0)
                {
                    var dev = logicalDeviceInfo.dev;
                    var single = await this.ResolveOrReuseAsync(
                        dev.devicePath, dev.identityKey, dev.deviceName, dsCategory, previousById
                    );
                    if (single != null)
                    {
                        resolved.Add(single);
                    }

                    continue;
                }

                // ---- multi-endpoint parent: expand parent + children -------
                // Parent group info comes from LOGICAL_PARENT_INFO. Each child's
                // identity is its capture endpoint path (audio or video).
                r = _deviceSupport.GetChildCount(logicalList, i, out var childCount);
                if (!r.IsSuccess())
                {
                    _log.LogWarning("EGAVDS_GetChildCount failed for '{Name}' at index {Index} ({Result})",
                                    logicalDeviceInfo.dev.deviceName, i, r);
                    continue;
                }

                var parentDev = logicalDeviceInfo.dev;
                var groupInfo = new DeviceGroupInfo(
                    parentDev.deviceName,
                    parentDev.devicePath,
                    childCount,
                    parentDev.vendorID,
                    parentDev.productID,
                    parentDev.deviceType,
                    parentDev.busType,
                    parentDev.identityKey ?? string.Empty);
                // Only the children become descriptors. The parent appears only through the
                // groupInfo that every resolved child shares in the grouping map.
                for (int j = 0; j < childCount; ++j)
                {
                    r = _deviceSupport.GetChildInfoFromList(logicalList, i, j, out var logicalChildInfo);
                    if (!r.IsSuccess())
                    {
                        _log.LogWarning("EGAVDS_GetChildInfoFromList failed for '{Name}' child {Child} ({Result})",
                                        logicalDeviceInfo.dev.deviceName, j, r);
                        continue;
                    }

                    var childDev = logicalChildInfo.dev;
                    var child = await this.ResolveOrReuseAsync(
                        childDev.devicePath, childDev.identityKey, childDev.deviceName, DeviceCategory.Capture, previousById
                    );
                    if (child != null)
                    {
                        resolved.Add(child);
                        // Only resolved children are entered, keyed by the descriptor's
                        // DevicePath, so a failed child has no group entry.
                        newGroupingMap[child.DevicePath] = groupInfo;
                    }
                }
            }

            // Publish the rebuilt grouping map atomically so readers of GetGroupInfo
            // see either the prior map or the fully-resolved new one, never a
            // half-mutated dictionary.
            Volatile.Write(ref _groupingMap, newGroupingMap);

            _log.LogInformation("EGAVDS: snapshot — {Count} device(s) resolved; groupingMap has {GroupCount} entry/entries",
                                resolved.Count, newGroupingMap.Count);

            return resolved;
        }
        finally
        {
            // The list is freed even when resolving an entry throws.
            _deviceSupport.FreeDeviceList(logicalList);
        }
    }

    /// <summary>
    /// Returns the previously-resolved descriptor when its DevicePath
    /// and Category still match, otherwise resolves a fresh one against
    /// the Windows.Devices DeviceInformation Kind=DeviceInterface path.
    /// A matching DevicePath with a changed IdentityKey reuses the
    /// descriptor but refreshes the key, so clients see the change
    /// instead of a remove-and-add.
    /// </summary>
    private async Task<DeviceDescriptor?> ResolveOrReuseAsync(
        string devicePath,
        string? identityKey,
        string deviceName,
        DeviceCategory category,
        IReadOnlyDictionary<string, DeviceDescriptor> previousById)
    {
        var newId = ComputeCaptureId(devicePath);
        // Reuse requires both the same Id and the same category. A path that switches category is
        // resolved from scratch.
        if (previousById.TryGetValue(newId, out var prev) && prev.Category == category)
        {
            // On reuse, Name, Id and WinRtDevice all come from the earlier resolution, and the
            // SDK's deviceName is not consulted. Only the identity key is refreshed.
            return string.Equals(prev.IdentityKey, identityKey, StringComparison.Ordinal)
                ? prev
                : prev with { IdentityKey = identityKey };
        }
        return await this.TryResolveDeviceAsync(devicePath, identityKey, deviceName, category);
    }

    /// <summary>
    /// The Id of an SDK-backed capture or camera device is its path. Prompters use their identity
    /// key instead.
    /// </summary>
    private static string ComputeCaptureId(string devicePath)
        => devicePath;

    /// <summary>
    /// Builds a prompter descriptor purely from the EGAVDS_LOGICAL_DEVICE_INFO
    /// the SDK reports; no Windows device is opened for it here.
    /// </summary>
    private DeviceDescriptor ToPrompterDescriptor(EGAVDS_LOGICAL_DEVICE_INFO dev)
    {
        var nativeIdentity = new PrompterNativeIdentity(
            dev.vendorID,
            dev.productID,
            dev.serialNumber);

        // The Id is the identity key, not the path, so a prompter keeps its entry even when its
        // path changes.
        return new DeviceDescriptor
        {
            Id = dev.identityKey,
            Category = DeviceCategory.Prompter,
            Name = dev.deviceName,
            IdentityKey = dev.identityKey,
            // An empty device path is stored as null.
            DevicePath = string.IsNullOrEmpty(dev.devicePath) ? null : dev.devicePath,
            PrompterIdentity = nativeIdentity,
        };
    }

    private async Task<DeviceDescriptor?> TryResolveDeviceAsync(
        string devicePath,
        string? identityKey,
        string deviceName,
        DeviceCategory category)
    {
        try
        {
            // The descriptor takes its Id and Name from Windows, not from the SDK.
            var info = await DeviceInformation.CreateFromIdAsync(devicePath, null, DeviceInformationKind.DeviceInterface);
            var wdev = await Device.CreateAsync(DeviceClass.VideoCapture, info);

            return new DeviceDescriptor
            {
                Id = info.Id,
                Category = category,
                Name = info.Name,
                IdentityKey = identityKey,
                DevicePath = devicePath,
                WinRtDevice = wdev,
            };
        }
        catch (Exception ex)
        {
            // Device is present in the SDK enumeration but the Windows.Devices
            // device interface can't be opened. Drop it from the snapshot; a
            // later refresh will try again.
            _log.LogWarning(ex, "EGAVDS: Windows resolution failed for '{Name}' ({Path}); skipping",
                            deviceName, devicePath);
            // Returning null drops the device from this snapshot. If it was listed before, the
            // diff reports it as removed.
            return null;
        }
    }
}
