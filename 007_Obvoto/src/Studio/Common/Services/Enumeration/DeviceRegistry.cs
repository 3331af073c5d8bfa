using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// The single source of truth for "which Obvoto devices are connected". It aggregates every
/// <see cref="IDeviceSource"/> (USB, prompter, NDI, audio, ...) into one snapshot/event set and
/// starts and stops the sources through <see cref="ITaskWrapper"/>.
/// </summary>
public sealed class DeviceRegistry : IDeviceRegistry
{
    private readonly Lock _lock = new();
    /// <summary>
    /// Keyed by category and id together, so equal ids from different categories are kept apart.
    /// </summary>
    private readonly Dictionary<(DeviceCategory, string), DeviceDescriptor> _knownDevices = [];
    /// <summary>
    /// Holds first-seen devices until the aggregate status first reaches Watching. They are then
    /// announced in category priority order.
    /// </summary>
    private readonly List<DeviceDescriptor> _pendingBatch = [];
    private readonly IReadOnlyList<IDeviceSource> _sources;
    private readonly ITaskWrapper _task;
    private readonly ILogger<DeviceRegistry> _log;
    /// <summary>
    /// Set once by the first flush and reset only by ShutdownAsync, so a later InitializeAsync
    /// batches again.
    /// </summary>
    private bool _initialBatchFlushed;

    public DeviceRegistry(IEnumerable<IDeviceSource> sources, ITaskWrapper task, ILogger<DeviceRegistry> log)
    {
        _sources = [.. sources];
        _task = task;
        _log = log;

        foreach (var source in _sources)
        {
            source.DeviceAdded += OnSourceDeviceAdded;
            source.DeviceRemoved += OnSourceDeviceRemoved;
            source.DeviceChanged += OnSourceDeviceChanged;
            source.StatusChanged += OnSourceStatusChanged;
        }
    }

    #region IDeviceRegistry

    public event EventHandler<DeviceDescriptor>? DeviceAdded;
    public event EventHandler<DeviceDescriptor>? DeviceRemoved;
    public event EventHandler<DeviceDescriptor>? DeviceChanged;

    /// <inheritdoc />
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    /// <inheritdoc />
    public DeviceWatcherServiceStatus Status { get; private set; }

    public IReadOnlyList<DeviceDescriptor> GetDevices(DeviceCategory? category = null)
    {
        // Returns a copy, so callers can enumerate it without holding the lock.
        using var _ = _lock.EnterScope();

        IEnumerable<DeviceDescriptor> devices = _knownDevices.Values;
        if (category is { } requestedCategory)
        {
            devices = devices.Where(d => d.Category == requestedCategory);
        }

        return [.. devices];
    }

    #endregion

    #region Lifecycle

    /// <summary>
    /// Starts every registered source through the task wrapper and waits for all of them to
    /// start. Devices reported before every source is watching populate the snapshot without
    /// raising <see cref="DeviceAdded"/>; they are announced together once the aggregate status
    /// reaches <see cref="DeviceWatcherServiceStatus.Watching"/>.
    /// </summary>
    public async Task InitializeAsync()
    {
        var sourceTasks = _sources.Select(source =>
            _task.Run(() => source.StartAsync()));

        await Task.WhenAll(sourceTasks);

        _log.LogInformation("Device enumeration initial snapshot complete ({DeviceCount} device(s))", _knownDevices.Count);
    }

    /// <summary>
    /// Stops every source, waits for the enumeration work to finish, and clears the device
    /// list.
    /// </summary>
    public async Task ShutdownAsync()
    {
        var stopTasks = _sources.Select(source =>
            _task.Run(() => source.StopAsync()));

        await Task.WhenAll(stopTasks);

        _log.LogInformation("Device enumeration uninitialized");

        using (_lock.EnterScope())
        {
            _knownDevices.Clear();
            _pendingBatch.Clear();
            _initialBatchFlushed = false;
        }

        Status = DeviceWatcherServiceStatus.Stopped;
    }
    #endregion

    #region Source Event Handling

    #region Device Lifecycle

    private void OnSourceDeviceAdded(object? sender, DeviceDescriptor e)
    {
        bool isReplace;
        bool queueForBatch;
        using (_lock.EnterScope())
        {
            var key = (e.Category, e.Id);
            // A repeat add for a known key is reported as DeviceChanged. It is never queued and
            // never raises a second DeviceAdded.
            isReplace = _knownDevices.ContainsKey(key);
            _knownDevices[key] = e;

            if (isReplace)
            {
                queueForBatch = false;
            }
            else
            {
                queueForBatch = !_initialBatchFlushed;
                if (queueForBatch)
                {
                    _pendingBatch.Add(e);
                }
            }
        }

        // Events are raised after the lock is released, so subscribers never run while holding it.
        if (isReplace)
        {
            DeviceChanged?.Invoke(this, e);
            return;
        }

        if (queueForBatch)
        {
            return;
        }

        DeviceAdded?.Invoke(this, e);
    }

    private void OnSourceDeviceRemoved(object? sender, DeviceDescriptor e)
    {
        using (_lock.EnterScope())
        {
            _knownDevices.Remove((e.Category, e.Id));
            // A device that leaves before the flush is dropped from the batch and never announced.
            // DeviceRemoved is still raised for it.
            _pendingBatch.RemoveAll(d => d.Category == e.Category && d.Id == e.Id);
        }

        DeviceRemoved?.Invoke(this, e);
    }

    private void OnSourceDeviceChanged(object? sender, DeviceDescriptor e)
    {
        string? previousId;
        bool replacedPending;

        using (_lock.EnterScope())
        {
            previousId = e.PreviousId;
            replacedPending = false;

            // A null PreviousId, or one equal to Id, is an in-place update with nothing to move.
            if (previousId is not null && previousId != e.Id)
            {
                _knownDevices.Remove((e.Category, previousId));

                var pendingIndex = _pendingBatch.FindIndex(d => d.Category == e.Category && d.Id == previousId);
                if (pendingIndex >= 0)
                {
                    // Clear PreviousId: the batch holds raw source events, so the rebind
                    // marker would otherwise leak out if this source never emits a removal
                    // for the old path.
                    _pendingBatch[pendingIndex] = e with { PreviousId = null };
                    replacedPending = true;
                }
            }

            // The snapshot stores the device without its rebind marker. Subscribers still receive
            // e with PreviousId, so they can map the old path to the new one.
            _knownDevices[(e.Category, e.Id)] = e with { PreviousId = null };
        }

        if (replacedPending)
        {
            // The device was never announced (its add arrived during the initial pass and was
            // queued for the batch), so there is nothing for subscribers to rebind; just
            // swapping the pending entry's path above is the whole rebind.
            return;
        }

        DeviceChanged?.Invoke(this, e);
    }

    #endregion

    #region Status

    private void OnSourceStatusChanged(object? sender, DeviceWatcherServiceStatus e)
    {
        // Computed outside the lock, from the sources' own status properties only.
        var snapshot = ComputeAggregateStatus();

        List<DeviceDescriptor>? batchToFlush = null;
        // The flag is tested again under the lock, so only one status callback takes and clears
        // the batch.
        if (snapshot == DeviceWatcherServiceStatus.Watching && !_initialBatchFlushed)
        {
            using (_lock.EnterScope())
            {
                if (!_initialBatchFlushed)
                {
                    batchToFlush = OrderForFlush(_pendingBatch);
                    _pendingBatch.Clear();
                    _initialBatchFlushed = true;
                }
            }
        }

        if (batchToFlush is not null)
        {
            _log.LogInformation("DeviceRegistry: flushing initial batch of {Count} device(s)", batchToFlush.Count);
            foreach (var device in batchToFlush)
            {
                // The initial adds are raised before StatusChanged reports the new status, so
                // subscribers seeing Watching already have the batch.
                DeviceAdded?.Invoke(this, device);
            }
        }

        // An unchanged aggregate raises nothing.
        if (snapshot == Status)
        {
            return;
        }

        this.Status = snapshot;
        StatusChanged?.Invoke(this, snapshot);
    }

    /// <summary>
    /// The app-wide device-enumeration status: one source enumerating makes the whole registry
    /// enumerating; everything watching makes it watching; anything else (stopped or
    /// enumeration-failed) collapses to <see cref="DeviceWatcherServiceStatus.Stopped"/>. Reads only the
    /// sources' own status properties, so it never disagrees with the sources it summarizes.
    /// </summary>
    private DeviceWatcherServiceStatus ComputeAggregateStatus()
    {
        // Enumerating outranks every other state. For example, one enumerating source and one
        // stopped source give Enumerating.
        if (_sources.Any(s => s.Status == DeviceWatcherServiceStatus.Enumerating))
        {
            return DeviceWatcherServiceStatus.Enumerating;
        }

        // All() is true for an empty list; the count check keeps a registry with no sources at
        // Stopped.
        if (_sources.Count > 0 && _sources.All(s => s.Status == DeviceWatcherServiceStatus.Watching))
        {
            return DeviceWatcherServiceStatus.Watching;
        }

        return DeviceWatcherServiceStatus.Stopped;
    }

    #endregion

    #region Initial Batch

    /// <summary>
    /// Sorts the queued pre-flush devices into fixed category priority buckets so the
    /// announcement order is deterministic regardless of which source's events arrive
    /// first: (1) audio, (2) capture, (3) camera, (4) prompter, (5) anything else.
    /// </summary>
    private static List<DeviceDescriptor> OrderForFlush(List<DeviceDescriptor> devices) => [.. devices.OrderBy(CategoryPriority)];

    /// <summary>
    /// OrderBy is stable, so devices in one bucket keep their arrival order. For example, prompter,
    /// audio, camera flush as audio, camera, prompter.
    /// </summary>
    private static int CategoryPriority(DeviceDescriptor descriptor) => descriptor.Category switch
    {
        DeviceCategory.Audio => 0,
        DeviceCategory.Capture => 1,
        DeviceCategory.Camera => 2,
        DeviceCategory.Prompter => 3,
        _ => 4,
    };

    #endregion
    #endregion
}
