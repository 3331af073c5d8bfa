using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.Constants;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.Extensions.Logging;
using Windows.Win32;
using Windows.Win32.Devices.Display;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;
using CommunityToolkit.Mvvm.Messaging;

namespace Obvoto.Prompter.Services;

/// <summary>
/// Provides functionality for enumerating and managing display areas.
/// </summary>
internal class DisplayAreaService(
    ILogger<DisplayAreaService> logger,
    IDispatcherQueueWrapper dispatcherQueueWrapper) : IDisplayAreaService, IRecipient<DisplayChangeMessage>, IDisposable
{
    /// <summary>
    /// Gets a read-only dictionary containing information about the display areas, where the key is the device ID of the display and
    /// the value is a <see cref="DisplayAreaInfo"/> object containing details about the display area.
    /// </summary>
    public IReadOnlyDictionary<string, DisplayAreaInfo> DisplayAreas => _displayAreaMap.AsReadOnly();

    /// <summary>
    /// Event that is raised when a new display area is added to the system.
    /// </summary>
    /// <remarks>Subscribers can handle this event to perform actions or update their state whenever a new
    /// display area becomes available. The event provides information about the added display area through the event
    /// argument.</remarks>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaAdded;
    /// <summary>
    /// Event that is raised when an existing display area is removed from the system.
    /// </summary>
    /// <remarks>Subscribers can handle this event to perform actions or update their state whenever an
    /// existing display area is removed. The event provides information about the removed display area through the
    /// event argument.</remarks>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaRemoved;
    /// <summary>
    /// Event that is raised when an existing display area is updated in the system.
    /// </summary>
    /// <remarks>Subscribers can handle this event to perform actions or update their state whenever an
    /// existing display area is updated. The event provides information about the updated display area through the
    /// event argument.</remarks>
    public event EventHandler<DisplayAreaInfo>? DisplayAreaUpdated;

    /// <summary>
    /// Gets the primary display area, or the default display area when no primary display is known.
    /// </summary>
    public DisplayAreaInfo PrimaryDisplay =>
        DisplayAreas.Values.FirstOrDefault(displayArea => displayArea.IsPrimary) ?? DisplayAreaInfo.Default;

    /// <summary>
    /// Initializes the display area service by enumerating available display areas.
    /// </summary>
    /// <remarks>This method should be called to initialize or refresh the collection of display areas. It will reset
    /// and repopulate the [DisplayAreas] collection based on the current display configuration.</remarks>
    public async Task StartEnumeratingDisplayAreas()
    {
        await InvokeDisplayEnumeration();

        // Registration happens only after the first pass and only while not disposed, so Dispose
        // during start-up cannot leave the service registered.
        if (!_isDisposed)
        {
            WeakReferenceMessenger.Default.Register<DisplayChangeMessage>(this);
        }
    }

    /// <summary>
    /// Refreshes the list of display areas to reflect any changes in the display configuration.
    /// </summary>
    /// <remarks>This method should be called whenever there are changes to the display configuration, such as
    /// adding or removing displays, or when moving the windows between different displays.</remarks>
    public async Task RefreshAsync()
    {
        await InvokeDisplayEnumeration();
    }

    /// <summary>
    /// Queues a display enumeration and returns the current queue tail.
    /// </summary>
    /// <returns>
    /// The task that represents the latest queued display enumeration operation.
    /// </returns>
    private Task InvokeDisplayEnumeration()
    {
        // The lock makes the disposed check and the queued flag and tail updates one atomic step,
        // so Dispose cannot slip in between them.
        using var scope = _enumerationQueueLock.EnterScope();

        if (_isDisposed)
        {
            return Task.CompletedTask;
        }

        // Callers that arrive while a pass is queued but not yet started share that pass, so a
        // burst of change messages adds only one extra enumeration.
        if (_isEnumerationQueued)
        {
            return _enumerationTail;
        }

        _isEnumerationQueued = true;
        // Chaining onto the old tail means passes never overlap, and each one reads and writes the
        // map only after the previous one has finished.
        _enumerationTail = EnumerateDisplayAreasAfterAsync(_enumerationTail);
        return _enumerationTail;
    }

    /// <summary>
    /// Runs a display enumeration after the previous queued operation has completed.
    /// </summary>
    /// <param name="previousEnumeration">
    /// The previous queued display enumeration operation.
    /// </param>
    /// <returns>
    /// A task that represents the queued display enumeration operation.
    /// </returns>
    private async Task EnumerateDisplayAreasAfterAsync(Task previousEnumeration)
    {
        // Yield first so the body never runs synchronously inside the caller's lock scope, even
        // when the previous task has already completed.
        await Task.Yield();
        // Each queued pass catches its own exceptions, so awaiting the previous one does not throw
        // and the chain keeps going.
        await previousEnumeration;

        using (var scope = _enumerationQueueLock.EnterScope())
        {
            // Clearing the flag as this pass starts means a change that arrives during this pass
            // queues a fresh pass instead of joining one that may already have read the old
            // topology.
            _isEnumerationQueued = false;
        }

        if (_isDisposed)
        {
            return;
        }

        try
        {
            // The friendly-name query is blocking Win32 work, so it runs on the thread pool; the
            // watcher, the map and the events stay on the dispatcher queue.
            var friendlyNames = await Task.Run(() => BuildFriendlyNameLookup(logger));
            await dispatcherQueueWrapper.EnqueueAsync(() => EnumerateDisplayAreasInternal(friendlyNames));
        }
        catch (Exception ex)
        {
            // Failures are logged and swallowed so the queue tail never faults and later refreshes
            // still run.
            logger.LogWarning(ex, "Failed to enumerate display areas");
        }
    }

    /// <summary>
    /// Gets the device ID for a given display ID using GDI.
    /// Falls back to the GDI device name if the display instance ID isn't available.
    /// </summary>
    private static unsafe (string InstanceId, string GdiDeviceName, string GdiBaseDeviceString) GetDeviceIdForDisplayId(DisplayId displayId)
    {
        var hMonitor = (HMONITOR)Win32Interop.GetMonitorFromDisplayId(displayId);
        var info = new MONITORINFOEXW { monitorInfo = { cbSize = (uint)sizeof(MONITORINFOEXW) } };

        // The size set above is that of the extended struct, so szDevice is filled in as well. On
        // failure all three values are empty, and the caller skips the area.
        if (!Native.GetMonitorInfo(hMonitor, ref info.monitorInfo))
        {
            return (string.Empty, string.Empty, string.Empty);
        }

        var deviceName = info.szDevice.ToString();
        var displayDevice = new DISPLAY_DEVICEW { cb = (uint)Marshal.SizeOf<DISPLAY_DEVICEW>() };

        // Index 0 takes the first monitor attached to the GDI source named by szDevice. The
        // DeviceID returned here is the key matched against the lookup's monitor device paths.
        if (!Native.EnumDisplayDevices(deviceName, 0, ref displayDevice, 1))
        {
            return (string.Empty, string.Empty, string.Empty);
        }

        // PnP monitors often report a generic placeholder name; drop it.
        var deviceString = displayDevice.DeviceString.ToString().Trim();
        if (deviceString.Equals("Generic PnP Monitor", StringComparison.OrdinalIgnoreCase))
        {
            deviceString = string.Empty;
        }

        return (displayDevice.DeviceID.ToString(), deviceName, deviceString);
    }

    /// <summary>
    /// Builds a lookup from display device identifiers to the monitor-level friendly names reported by Windows
    /// display configuration.
    /// </summary>
    /// <param name="logger">The logger used when display configuration cannot be queried.</param>
    /// <returns>
    /// A case-insensitive dictionary keyed by monitor device path, or GDI device name when a monitor path is not
    /// available.
    /// </returns>
    private static Dictionary<string, string> BuildFriendlyNameLookup(ILogger logger)
    {
        // Keys are compared ignoring case. When two targets share a key, the last one wins.
        Dictionary<string, string> friendlyNames = new(StringComparer.OrdinalIgnoreCase);

        foreach (DisplayConfigTarget target in DisplayConfigTargets.GetActive(logger))
        {
            // The monitor path is preferred because it lines up with the DeviceID key; the GDI
            // name is the fallback for targets that report no path.
            string key = !string.IsNullOrWhiteSpace(target.MonitorDevicePath)
                ? target.MonitorDevicePath
                : target.GdiDeviceName;

            friendlyNames[key] = target.FriendlyName;
        }

        return friendlyNames;
    }

    /// <summary>
    /// Enumerates the available display areas using the DisplayAreaWatcher API.
    /// </summary>
    private async Task EnumerateDisplayAreasInternal(Dictionary<string, string> friendlyNames)
    {
        var completionSource = new TaskCompletionSource();
        var displayAreaWatcher = DisplayArea.CreateWatcher();
        var displayAreas = new List<DisplayAreaInfo>();

        void onDisplayAreaWatcherOnEnumerationCompleted(DisplayAreaWatcher sender, object args)
        {
            logger.LogInformation("Display area enumeration completed.");
            completionSource.TrySetResult();
        }

        void onDisplayAreaWatcherOnAdded(DisplayAreaWatcher sender, DisplayArea area)
        {
            var (displayDeviceId, gdiDeviceName, gdiBaseDeviceString) = GetDeviceIdForDisplayId(area.DisplayId);
            if (string.IsNullOrEmpty(displayDeviceId))
            {
                logger.LogWarning("Failed to get device ID for display area with display ID {DisplayId}.", area.DisplayId);
                return;
            }

            var isPrimary = area.IsPrimary;
            var workArea = new Windows.Foundation.Rect(
                area.WorkArea.X,
                area.WorkArea.Y,
                area.WorkArea.Width,
                area.WorkArea.Height);
            var monitorBounds = new Windows.Foundation.Rect(
                area.OuterBounds.X,
                area.OuterBounds.Y,
                area.OuterBounds.Width,
                area.OuterBounds.Height);
            // Name resolution order: friendly name by device ID, then friendly name by GDI name,
            // then the adapter's device string, which may be empty.
            var friendlyName = friendlyNames.TryGetValue(displayDeviceId, out var monitorFriendlyName)
                ? monitorFriendlyName
                : friendlyNames.GetValueOrDefault(gdiDeviceName);
            var displayName = !string.IsNullOrWhiteSpace(friendlyName) ? friendlyName : gdiBaseDeviceString;

            displayAreas.Add(new DisplayAreaInfo(
                displayDeviceId,
                isPrimary,
                workArea,
                monitorBounds,
                displayName,
                area.DisplayId,
                gdiDeviceName));
        }

        displayAreaWatcher.Added += onDisplayAreaWatcherOnAdded;
        displayAreaWatcher.EnumerationCompleted += onDisplayAreaWatcherOnEnumerationCompleted;

        displayAreaWatcher.Start();
        // Enumeration is complete only when EnumerationCompleted fires; the handlers are detached
        // after Stop so no later watcher event touches the local list.
        await completionSource.Task;
        displayAreaWatcher.Stop();

        displayAreaWatcher.Added -= onDisplayAreaWatcherOnAdded;
        displayAreaWatcher.EnumerationCompleted -= onDisplayAreaWatcherOnEnumerationCompleted;

        // A service disposed during enumeration leaves the map untouched and raises no events.
        if (_isDisposed)
        {
            return;
        }

        var currentDisplayDeviceIds = displayAreas
            .Select(displayArea => displayArea.DisplayDeviceId)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
        var addedDisplayAreas = displayAreas
            .Where(displayArea => !_displayAreaMap.ContainsKey(displayArea.DisplayDeviceId))
            .ToList();
        var removedDisplayAreas = _displayAreaMap.Values
            .Where(displayArea => !currentDisplayDeviceIds.Contains(displayArea.DisplayDeviceId))
            .ToList();
        // DisplayAreaInfo.Equals decides what counts as updated; an area with an unchanged Equals
        // result raises no event.
        var updatedDisplayAreas = displayAreas
            .Where(displayArea =>
                _displayAreaMap.TryGetValue(displayArea.DisplayDeviceId, out DisplayAreaInfo? existingDisplayArea)
                && !existingDisplayArea.Equals(displayArea))
            .ToList();

        logger.LogDebug(
            "Applying display topology snapshot: displays={DisplayCount}, removed={RemovedCount}, updated={UpdatedCount}, added={AddedCount}",
            displayAreas.Count,
            removedDisplayAreas.Count,
            updatedDisplayAreas.Count,
            addedDisplayAreas.Count);

        // Order matters: log every change first, then apply all map changes, then raise events.
        // This way every handler sees the complete new snapshot in DisplayAreas and
        // PrimaryDisplay, whichever event it receives.
        foreach (DisplayAreaInfo displayArea in removedDisplayAreas)
        {
            LogDisplayAreaChange("removed", displayArea);
        }

        foreach (DisplayAreaInfo displayArea in updatedDisplayAreas)
        {
            LogDisplayAreaChange("updated", displayArea);
        }

        foreach (DisplayAreaInfo displayArea in addedDisplayAreas)
        {
            LogDisplayAreaChange("added", displayArea);
        }

        // Removals are applied before updates and additions, and removal events are raised first
        // as well.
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
    }

    /// <summary>
    /// Logs diagnostic information for a display area change.
    /// </summary>
    /// <param name="change">The change type, such as added, updated, or removed.</param>
    /// <param name="area">The display area affected by the change.</param>
    private void LogDisplayAreaChange(string change, DisplayAreaInfo area)
    {
        logger.LogInformation(
            "Display area {Change}: {SzDevice} '{Name}' bounds={Bounds} primary={IsPrimary} device={DisplayDeviceId}",
            change,
            area.SzDevice,
            area.Name,
            area.MonitorBounds,
            area.IsPrimary,
            area.DisplayDeviceId);
    }

    /// <inheritdoc />
    public void Receive(DisplayChangeMessage message)
    {
        // This is fire-and-forget; errors are logged inside the queued pass.
        if (!_isDisposed)
        {
            _ = InvokeDisplayEnumeration();
        }
    }

    /// <summary>
    /// Guards display area enumeration after shutdown begins.
    /// </summary>
    private readonly Lock _enumerationQueueLock = new();

    /// <summary>
    /// Dictionary that maps display device IDs to their corresponding display area information.
    /// </summary>
    private readonly Dictionary<string, DisplayAreaInfo> _displayAreaMap = [];

    /// <summary>
    /// Tracks the tail of the queued display enumeration operations.
    /// </summary>
    private Task _enumerationTail = Task.CompletedTask;

    /// <summary>
    /// Indicates whether a display enumeration operation is queued.
    /// </summary>
    private bool _isEnumerationQueued;
    /// <summary>
    /// Indicates whether the display area service has been disposed for shutdown.
    /// </summary>
    private volatile bool _isDisposed;

    /// <inheritdoc />
    public void Dispose()
    {
        // Once the flag is set under the lock, new enumeration requests return a completed task.
        // Passes already running stop at their next disposed check.
        using (var scope = _enumerationQueueLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
        }

        // Unregistering happens outside the lock because it is not part of the flag and queue
        // state the lock guards.
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }
}
