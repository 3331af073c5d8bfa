/*
 * Keeps a map of the connected displays, keyed by device ID, and raises removed, updated and added
 * events when that set changes. DisplayTopologyAnalyzer marks displays that share one
 * display-config source, from paths that BuildDisplayTopologyLookup reads through
 * QueryDisplayConfig. Enumeration requests come from StartEnumeratingDisplayAreas, RefreshAsync
 * and DisplayChangeMessage. Each request is chained behind the one before it under a lock, and
 * each one runs on the dispatcher queue. A pass takes a DisplayArea watcher snapshot, enriches it
 * with the topology lookup, and diffs it against the map before any events fire.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Windows.Win32;
using Windows.Win32.Devices.Display;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Rect = Windows.Foundation.Rect;

namespace Obvoto.Prompter.Services;

/// <summary>
/// LookupKey is the monitor device path, or the GDI source name when there is none. SourceKey is
/// the adapter ID plus the source ID, so every target that shows the same source carries the same
/// SourceKey.
/// </summary>
internal readonly record struct DisplayTopologyPath(string LookupKey, string FriendlyName, string SourceKey);

internal readonly record struct DisplayTopologyInfo(string FriendlyName, bool IsDuplicated);

/// <summary>
/// Turns raw display-config paths into a case-insensitive lookup from LookupKey to friendly name
/// and duplication flag.
/// </summary>
internal static class DisplayTopologyAnalyzer
{
    public static Dictionary<string, DisplayTopologyInfo> BuildLookup(IEnumerable<DisplayTopologyPath> topologyPaths)
    {
        ArgumentNullException.ThrowIfNull(topologyPaths);

        // Paths with a blank lookup key are dropped, because they could never be matched to a
        // display.
        List<DisplayTopologyPath> paths = topologyPaths
            .Where(path => !string.IsNullOrWhiteSpace(path.LookupKey))
            .ToList();
        // A source counts as duplicated only when two or more distinct lookup keys use it.
        // Example: paths (A, "0:5:1"), (B, "0:5:1") and (A, "0:5:1") give keys A and B, so both
        // are marked duplicated. A single repeated key would not be marked, and a blank source key
        // is never marked.
        HashSet<string> duplicatedSourceKeys = paths
            .GroupBy(path => path.SourceKey, StringComparer.OrdinalIgnoreCase)
            .Where(group => !string.IsNullOrWhiteSpace(group.Key) &&
                            group.Select(path => path.LookupKey).Distinct(StringComparer.OrdinalIgnoreCase).Count() > 1)
            .Select(group => group.Key)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        var topologyLookup = new Dictionary<string, DisplayTopologyInfo>(StringComparer.OrdinalIgnoreCase);
        // When two paths share a lookup key, the later path overwrites the earlier entry.
        foreach (DisplayTopologyPath path in paths)
        {
            topologyLookup[path.LookupKey] = new DisplayTopologyInfo(path.FriendlyName, duplicatedSourceKeys.Contains(path.SourceKey));
        }

        return topologyLookup;
    }
}

internal class DisplayAreaService : IDisplayAreaService, IRecipient<DisplayChangeMessage>, IDisposable
{
    private ILogger<DisplayAreaService> _logger;
    private IDispatcherQueueWrapper _dispatcherQueueWrapper;

    /// <summary>
    /// Keyed by DisplayDeviceId with the default comparer. Only the enumeration pass writes to it,
    /// and that pass runs on the dispatcher queue.
    /// </summary>
    private readonly Dictionary<string, DisplayAreaInfo> _displayAreaMap;
    private readonly Lock _enumerationQueueLock = new();
    /// <summary>
    /// Holds the most recently queued enumeration, so that each new request can await the one
    /// before it. It is read and replaced only under _enumerationQueueLock.
    /// </summary>
    private Task _enumerationTail = Task.CompletedTask;
    /// <summary>
    /// Volatile because async continuations read it outside the lock, while Dispose sets it inside
    /// the lock.
    /// </summary>
    private volatile bool _isDisposed;

    public DisplayAreaService(ILogger<DisplayAreaService> logger, IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        _logger = logger;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _displayAreaMap = new Dictionary<string, DisplayAreaInfo>();
    }

    /// <summary>
    /// AsReadOnly wraps the live dictionary, so callers see later changes rather than a copy.
    /// </summary>
    public IReadOnlyDictionary<string, DisplayAreaInfo> DisplayAreas => _displayAreaMap.AsReadOnly();

    /// <inheritdoc/>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaAdded;

    /// <inheritdoc/>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaRemoved;

    /// <inheritdoc/>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaUpdated;

    /// <summary>
    /// Falls back to DisplayAreaInfo.Default when no display is flagged primary, including before
    /// the first enumeration has finished.
    /// </summary>
    public DisplayAreaInfo PrimaryDisplay =>
        DisplayAreas.Values.FirstOrDefault(displayArea => displayArea.IsPrimary) ??
        DisplayAreaInfo.Default;

    /// <summary>
    /// Goes from the WinUI DisplayId to an HMONITOR, then to its GDI device name, then to the first
    /// monitor on that output. The last argument of EnumDisplayDevices, 1, asks for DeviceID in
    /// device-interface form. Either Win32 failure returns three empty strings, and HandleAdded
    /// skips that display.
    /// </summary>
    private static (string DeviceId, string DeviceName, string FriendlyName) GetDeviceIdForDisplayId(DisplayId displayId)
    {
        HMONITOR monitorHandle = (HMONITOR)Win32Interop.GetMonitorFromDisplayId(displayId);
        unsafe
        {
            // cbSize must be the size of the extended struct so that GetMonitorInfo also fills
            // szDevice. The inner MONITORINFO is passed because it is the struct's first member.
            var monitorInfo = new MONITORINFOEXW
            {
                monitorInfo = new MONITORINFO
                {
                    cbSize = (uint)sizeof(MONITORINFOEXW)
                }
            };

            if (!Native.GetMonitorInfo(monitorHandle, ref monitorInfo.monitorInfo))
            {
                return (string.Empty, string.Empty, string.Empty);
            }

            string deviceName = monitorInfo.szDevice.ToString();
            DISPLAY_DEVICEW displayDevice = new()
            {
                cb = (uint)Marshal.SizeOf<DISPLAY_DEVICEW>()
            };

            if (!Native.EnumDisplayDevices(deviceName, 0, ref displayDevice, 1))
            {
                return (string.Empty, string.Empty, string.Empty);
            }

            string friendlyName = displayDevice.DeviceString.ToString().Trim();
            // Drops this generic name, so that HandleAdded prefers the topology friendly name and
            // otherwise keeps an empty name.
            if (friendlyName.Equals("Generic PnP Monitor", StringComparison.OrdinalIgnoreCase))
            {
                friendlyName = string.Empty;
            }

            return (displayDevice.DeviceID.ToString(), deviceName, friendlyName);
        }
    }

    /// <summary>
    /// Reads only active paths. Any failure in the size query or the config query yields an empty
    /// lookup, and displays then get no topology name or duplication flag.
    /// </summary>
    private static unsafe Dictionary<string, DisplayTopologyInfo> BuildDisplayTopologyLookup(ILogger logger)
    {
        if (Native.GetDisplayConfigBufferSizes(QUERY_DISPLAY_CONFIG_FLAGS.QDC_ONLY_ACTIVE_PATHS, out uint pathCount, out uint modeCount) != 0 ||
            pathCount == 0)
        {
            return [];
        }

        // The arrays are sized from the buffer-size query. QueryDisplayConfig writes the real
        // counts back through the pointers, and the loop below uses the updated pathCount.
        DISPLAYCONFIG_PATH_INFO[] pathInfoArray = new DISPLAYCONFIG_PATH_INFO[pathCount];
        DISPLAYCONFIG_MODE_INFO[] modeInfoArray = new DISPLAYCONFIG_MODE_INFO[modeCount];
        WIN32_ERROR status;
        fixed (DISPLAYCONFIG_PATH_INFO* pathInfo = pathInfoArray)
        fixed (DISPLAYCONFIG_MODE_INFO* modeInfo = modeInfoArray)
        {
            status = Native.QueryDisplayConfig(
                QUERY_DISPLAY_CONFIG_FLAGS.QDC_ONLY_ACTIVE_PATHS,
                &pathCount,
                pathInfo,
                &modeCount,
                modeInfo,
                null);
        }

        if (status != 0)
        {
            logger.LogDebug("QueryDisplayConfig failed with status {Status}", status);
            return [];
        }

        var topologyPaths = new List<DisplayTopologyPath>();
        for (uint index = 0; index < pathCount; index++)
        {
            // A path is skipped if either its source name or its target name cannot be read, so a
            // partially described path never enters the lookup.
            DISPLAYCONFIG_PATH_INFO pathInfo = pathInfoArray[index];
            var sourceName = new DISPLAYCONFIG_SOURCE_DEVICE_NAME();
            sourceName.header.type = DISPLAYCONFIG_DEVICE_INFO_TYPE.DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME;
            sourceName.header.size = (uint)sizeof(DISPLAYCONFIG_SOURCE_DEVICE_NAME);
            sourceName.header.adapterId = pathInfo.sourceInfo.adapterId;
            sourceName.header.id = pathInfo.sourceInfo.id;

            int sourceStatus = Native.DisplayConfigGetDeviceInfo(ref sourceName.header);
            if (sourceStatus != 0)
            {
                continue;
            }

            string sourceDisplayName = sourceName.viewGdiDeviceName.ToString();
            if (string.IsNullOrEmpty(sourceDisplayName))
            {
                continue;
            }

            // Built from the adapter LUID halves and the source ID, for example "0:5:1". Targets
            // that share this string show the same source.
            string sourceKey = $"{pathInfo.sourceInfo.adapterId.HighPart}:{pathInfo.sourceInfo.adapterId.LowPart}:{pathInfo.sourceInfo.id}";
            var targetName = new DISPLAYCONFIG_TARGET_DEVICE_NAME();
            targetName.header.type = DISPLAYCONFIG_DEVICE_INFO_TYPE.DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME;
            targetName.header.size = (uint)sizeof(DISPLAYCONFIG_TARGET_DEVICE_NAME);
            targetName.header.adapterId = pathInfo.targetInfo.adapterId;
            targetName.header.id = pathInfo.targetInfo.id;

            int targetStatus = Native.DisplayConfigGetDeviceInfo(ref targetName.header);
            if (targetStatus != 0)
            {
                continue;
            }

            string friendlyName = targetName.monitorFriendlyDeviceName.ToString().Trim();
            string monitorDevicePath = targetName.monitorDevicePath.ToString().Trim();
            // Prefers the monitor device path so that HandleAdded can match it by device ID. The
            // GDI source name is the fallback, which HandleAdded matches by device name.
            string lookupKey = !string.IsNullOrWhiteSpace(monitorDevicePath)
                ? monitorDevicePath
                : sourceDisplayName;
            topologyPaths.Add(new DisplayTopologyPath(lookupKey, friendlyName, sourceKey));
        }

        return DisplayTopologyAnalyzer.BuildLookup(topologyPaths);
    }

    /// <summary>
    /// The first enumeration completes before the message registration, so change messages cannot
    /// be handled before the initial snapshot exists. Registration is skipped if Dispose ran in the
    /// meantime.
    /// </summary>
    public async Task StartEnumeratingDisplayAreas()
    {
        await InvokeDisplayEnumeration();

        // Query display changes only after the app tells the service that setup can start.
        if (!_isDisposed)
        {
            WeakReferenceMessenger.Default.Register<DisplayChangeMessage>(this);
        }
    }

    public async Task RefreshAsync()
    {
        await InvokeDisplayEnumeration();
    }

    /// <summary>
    /// Each call chains a new pass behind the current tail under the lock, so passes run one at a
    /// time in request order. After Dispose, it returns an already-completed task and queues
    /// nothing.
    /// </summary>
    private Task InvokeDisplayEnumeration()
    {
        lock (_enumerationQueueLock)
        {
            if (_isDisposed)
            {
                return Task.CompletedTask;
            }

            _enumerationTail = EnumerateDisplayAreasAfterAsync(_enumerationTail);
            return _enumerationTail;
        }
    }

    private async Task EnumerateDisplayAreasAfterAsync(Task previousEnumeration)
    {
        // Yields first so that none of this method's body runs synchronously while the caller
        // still holds _enumerationQueueLock.
        await Task.Yield();
        await previousEnumeration;

        if (_isDisposed)
        {
            return;
        }

        try
        {
            // Runs the pass on the dispatcher queue. A failure is logged rather than rethrown, so
            // this task still completes and later passes chained behind it keep running.
            await _dispatcherQueueWrapper.EnqueueAsync(EnumerateDisplayAreasInternal, DispatcherQueuePriority.Normal);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to enumerate display areas");
        }
    }

    private async Task EnumerateDisplayAreasInternal()
    {
        var tcs = new TaskCompletionSource();
        var displayAreaWatcher = DisplayArea.CreateWatcher();
        var displayAreas = new List<DisplayAreaInfo>();
        // The topology lookup is built once per pass, before the watcher starts, and every
        // HandleAdded call in this pass reads it.
        Dictionary<string, DisplayTopologyInfo> topologyLookup = BuildDisplayTopologyLookup(_logger);

        displayAreaWatcher.Added += HandleAdded;
        displayAreaWatcher.EnumerationCompleted += HandleEnumerationComplete;
        displayAreaWatcher.Start();

        // Resumes only when EnumerationCompleted fires. By then the Added handler has filled
        // displayAreas with the snapshot.
        await tcs.Task;

        displayAreaWatcher.Stop();
        displayAreaWatcher.Added -= HandleAdded;
        displayAreaWatcher.EnumerationCompleted -= HandleEnumerationComplete;

        // A pass that finishes after Dispose leaves the map untouched and raises no events.
        if (_isDisposed)
        {
            return;
        }

        // The diff is keyed by device ID. Example: the map holds A and B, and the snapshot holds
        // B' and C. A is removed, C is added, and B' counts as updated only if it is not equal to
        // B.
        HashSet<string> currentDisplayDeviceIds = displayAreas
            .Select(displayArea => displayArea.DisplayDeviceId)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
        List<DisplayAreaInfo> addedDisplayAreas = displayAreas
            .Where(displayArea => !_displayAreaMap.ContainsKey(displayArea.DisplayDeviceId))
            .ToList();
        List<DisplayAreaInfo> removedDisplayAreas = _displayAreaMap.Values
            .Where(displayArea => !currentDisplayDeviceIds.Contains(displayArea.DisplayDeviceId))
            .ToList();
        List<DisplayAreaInfo> updatedDisplayAreas = displayAreas
            .Where(displayArea =>
                _displayAreaMap.TryGetValue(displayArea.DisplayDeviceId, out DisplayAreaInfo? existingDisplayArea) &&
                !existingDisplayArea.Equals(displayArea))
            .ToList();

        _logger.LogDebug(
            "Applying display topology snapshot: displays={DisplayCount}, removed={RemovedCount}, updated={UpdatedCount}, added={AddedCount}",
            displayAreas.Count,
            removedDisplayAreas.Count,
            updatedDisplayAreas.Count,
            addedDisplayAreas.Count);

        // The map is brought to its final state before any event fires, so handlers always see the
        // complete new set. Events then fire in the order removed, updated, added.
        foreach (DisplayAreaInfo displayArea in removedDisplayAreas)
        {
            _displayAreaMap.Remove(displayArea.DisplayDeviceId);
        }

        foreach (DisplayAreaInfo displayArea in updatedDisplayAreas)
        {
            _displayAreaMap[displayArea.DisplayDeviceId] = displayArea;
        }

        foreach (DisplayAreaInfo displayArea in addedDisplayAreas)
        {
            _displayAreaMap[displayArea.DisplayDeviceId] = displayArea;
        }

        foreach (DisplayAreaInfo displayArea in removedDisplayAreas)
        {
            DisplayAreaRemoved?.Invoke(this, displayArea);
        }

        foreach (DisplayAreaInfo displayArea in updatedDisplayAreas)
        {
            DisplayAreaUpdated?.Invoke(this, displayArea);
        }

        foreach (DisplayAreaInfo displayArea in addedDisplayAreas)
        {
            DisplayAreaAdded?.Invoke(this, displayArea);
        }

        void HandleEnumerationComplete(DisplayAreaWatcher sender, object args)
        {
            _logger.LogInformation("Display area enumeration completed.");
            // TrySetResult makes a second completion signal harmless.
            tcs.TrySetResult();
        }

        // Displays whose device ID cannot be resolved are left out of the snapshot. If such a
        // display was already in the map, it is therefore reported as removed.
        void HandleAdded(DisplayAreaWatcher sender, DisplayArea area)
        {
            (string deviceId, string deviceName, string deviceFriendlyName) = GetDeviceIdForDisplayId(area.DisplayId);
            if (string.IsNullOrEmpty(deviceId))
            {
                _logger.LogWarning("Failed to get device ID for display area with display ID {DisplayId}.", area.DisplayId);
                return;
            }

            bool isPrimary = area.IsPrimary;
            var workArea = new Rect(area.WorkArea.X, area.WorkArea.Y, area.WorkArea.Width, area.WorkArea.Height);
            var bounds = new Rect(area.OuterBounds.X, area.OuterBounds.Y, area.OuterBounds.Width, area.OuterBounds.Height);
            // Looks up the topology entry by device ID first and by GDI device name second. With
            // no match, the display gets an empty name and IsDuplicated false.
            DisplayTopologyInfo topologyInfo = topologyLookup.TryGetValue(deviceId, out DisplayTopologyInfo byDeviceId)
                ? byDeviceId
                : topologyLookup.TryGetValue(deviceName, out DisplayTopologyInfo byDeviceName)
                    ? byDeviceName
                    : new DisplayTopologyInfo(string.Empty, false);
            // The topology friendly name wins. The EnumDisplayDevices name is used only when the
            // topology name is blank.
            string friendlyName = !string.IsNullOrWhiteSpace(topologyInfo.FriendlyName)
                ? topologyInfo.FriendlyName
                : deviceFriendlyName;

            displayAreas.Add(new DisplayAreaInfo(deviceId,
                isPrimary,
                workArea,
                bounds,
                friendlyName,
                area.DisplayId,
                deviceName,
                topologyInfo.IsDuplicated));
        }
    }

    // The display watcher reports display topology snapshots, so coalesce all changes through
    // one refresh path while preserving the service's external add/remove event semantics.
    public void Receive(DisplayChangeMessage message)
    {
        // The returned task is discarded. Failures are logged inside the chain, and rapid messages
        // queue up as sequential passes.
        if (!_isDisposed)
        {
            _ = InvokeDisplayEnumeration();
        }
    }

    public void StopEnumeratingDisplayAreas()
    {
        // Stops further change messages only. Passes that are already queued still run.
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }

    public void Dispose()
    {
        // The flag is set under the same lock that queues passes, so no pass can be queued after
        // it. Passes already queued see the flag and return before changing the map.
        lock (_enumerationQueueLock)
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
        }

        StopEnumeratingDisplayAreas();
    }
}
