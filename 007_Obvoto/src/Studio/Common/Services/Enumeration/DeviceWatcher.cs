/*
 * Keeps one map of devices reported by several sources, keyed by category and id, and re-raises
 * the sources' add, remove and change events as its own. The constructor subscribes to every
 * source, and InitializeAsync and ShutdownAsync start or stop them all in parallel. Devices first
 * seen before every source reports Watching are held back, then announced in one batch ordered by
 * category. Each handler updates shared state under one lock and raises events only after leaving
 * it. ShutdownAsync clears that state so the next start batches again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Value record for one device; the registry treats a descriptor with the same Category and Id as
/// the same device.
/// </summary>
public sealed record DeviceDescriptor
{
    /// <summary>
    /// Stable identifier within the descriptor category.
    /// </summary>
    public required string Id { get; init; }

    public required DeviceCategory Category { get; init; }

    public required string Name { get; init; }

    /// <summary>
    /// Raw or native device path.
    /// </summary>
    public string? DevicePath { get; init; }

    /// <summary>
    /// Backing WinRT device, when available.
    /// </summary>
    public Device? WinRtDevice { get; init; }

    /// <summary>
    /// Backing native identity, when available.
    /// </summary>
    public PrompterNativeIdentity? PrompterIdentity { get; init; }
}

public readonly record struct DeviceGroupInfo(
    string GroupName,
    string ParentDevicePath,
    int ChildCount,
    ushort VendorID,
    ushort ProductID,
    Obvoto.EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE DeviceType,
    Obvoto.EGAVDeviceSupport.EGAVDS_BUS_TYPE BusType);

/// <summary>
/// Central registry which observes all device sources and provides device information.
/// </summary>
public sealed class DeviceRegistry : IDeviceRegistry
{
    private readonly IReadOnlyList<IDeviceSource> _sources;
    private readonly ITaskWrapper _task;
    private readonly ILogger<DeviceRegistry> _log;

    /// <summary>
    /// A second add under an existing key replaces the stored descriptor and is reported as
    /// DeviceChanged, not DeviceAdded.
    /// </summary>
    private readonly Dictionary<(DeviceCategory Category, string Id), DeviceDescriptor> _knownDevices = [];
    /// <summary>
    /// New devices wait here until the first flush; removal of a device also drops it from here.
    /// </summary>
    private readonly List<DeviceDescriptor> _pendingBatch = [];
    private readonly Lock _lock = new();
    /// <summary>
    /// Stays false until the aggregate status first reaches Watching after construction or
    /// shutdown; from then on new devices are announced at once.
    /// </summary>
    private bool _initialBatchFlushed;

    public DeviceRegistry(
        IEnumerable<IDeviceSource> sources,
        ITaskWrapper task,
        ILogger<DeviceRegistry> log)
    {
        // Copies the sequence so the same set of sources is subscribed, started, stopped and
        // polled for status.
        _sources = [.. sources];
        _task = task;
        _log = log;

        foreach (IDeviceSource source in _sources)
        {
            source.DeviceAdded += OnSourceDeviceAdded;
            source.DeviceRemoved += OnSourceDeviceRemoved;
            source.DeviceChanged += OnSourceDeviceChanged;
            source.StatusChanged += OnSourceStatusChanged;
        }
    }

    public event EventHandler<DeviceDescriptor>? DeviceAdded;
    public event EventHandler<DeviceDescriptor>? DeviceRemoved;
    public event EventHandler<DeviceDescriptor>? DeviceChanged;
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    public DeviceWatcherServiceStatus Status { get; private set; } = DeviceWatcherServiceStatus.Stopped;

    public IReadOnlyList<DeviceDescriptor> GetDevices(DeviceCategory? category = null)
    {
        lock (_lock)
        {
            IEnumerable<DeviceDescriptor> devices = _knownDevices.Values;

            if (category is DeviceCategory requestedCategory)
            {
                devices = devices.Where(d => d.Category == requestedCategory);
            }

            // Copies the devices inside the lock, so callers get a snapshot that later source
            // events cannot alter.
            return [.. devices];
        }
    }

    public async Task InitializeAsync()
    {
        // Completes once every source has finished starting; the logged count is read without the
        // lock and may include devices still held for the batch.
        await Task.WhenAll(_sources.Select(source => _task.Run(() => source.StartAsync())));

        _log.LogInformation("Device enumeration initial snapshot complete ({DeviceCount} device(s))", _knownDevices.Count);
    }

    public async Task ShutdownAsync()
    {
        await Task.WhenAll(_sources.Select(source => _task.Run(() => source.StopAsync())));

        _log.LogInformation("Device enumeration uninitialized");

        lock (_lock)
        {
            // The handlers stay subscribed; only the known devices and batching state are reset.
            _knownDevices.Clear();
            _pendingBatch.Clear();
            _initialBatchFlushed = false;
        }

        // Set directly, so no StatusChanged event is raised for this transition.
        Status = DeviceWatcherServiceStatus.Stopped;
    }

    private void OnSourceDeviceAdded(object? sender, DeviceDescriptor e)
    {
        bool isChanged;
        bool deliverNow;

        lock (_lock)
        {
            var key = (e.Category, e.Id);
            isChanged = _knownDevices.ContainsKey(key);
            _knownDevices[key] = e;

            // A key seen before counts as a change and is delivered immediately, even before the
            // initial flush.
            if (isChanged)
            {
                deliverNow = true;
            }
            else
            {
                deliverNow = _initialBatchFlushed;
                if (!deliverNow)
                {
                    _pendingBatch.Add(e);
                }
            }
        }

        // Raised outside the lock, so handlers run without it held.
        if (isChanged)
        {
            DeviceChanged?.Invoke(this, e);
        }
        else if (deliverNow)
        {
            DeviceAdded?.Invoke(this, e);
        }
    }

    private void OnSourceDeviceRemoved(object? sender, DeviceDescriptor e)
    {
        lock (_lock)
        {
            _knownDevices.Remove((e.Category, e.Id));
            // Keeps a device that vanished before the flush from being announced as added later;
            // DeviceRemoved is raised either way.
            _pendingBatch.RemoveAll(d => d.Category == e.Category && d.Id == e.Id);
        }

        DeviceRemoved?.Invoke(this, e);
    }

    private void OnSourceDeviceChanged(object? sender, DeviceDescriptor changed)
    {
        lock (_lock)
        {
            _knownDevices[(changed.Category, changed.Id)] = changed;
        }

        DeviceChanged?.Invoke(this, changed);
    }

    private void OnSourceStatusChanged(object? _, DeviceWatcherServiceStatus __)
    {
        // The arguments are ignored; the status is rebuilt from all sources on every notification.
        DeviceWatcherServiceStatus newStatus = ComputeAggregateStatus();

        List<DeviceDescriptor>? flushTrigger = null;
        // The unlocked check skips the lock in the common case; the check inside ensures only one
        // caller takes the batch.
        if (newStatus == DeviceWatcherServiceStatus.Watching && !_initialBatchFlushed)
        {
            lock (_lock)
            {
                if (!_initialBatchFlushed)
                {
                    flushTrigger = OrderForFlush(_pendingBatch);
                    _pendingBatch.Clear();
                    _initialBatchFlushed = true;
                }
            }
        }

        if (flushTrigger != null)
        {
            _log.LogInformation("DeviceRegistry: flushing initial batch of {Count} device(s)", flushTrigger.Count);
            foreach (DeviceDescriptor device in flushTrigger)
            {
                DeviceAdded?.Invoke(this, device);
            }
        }

        // Listeners hear only real transitions of the aggregate status.
        if (newStatus != Status)
        {
            Status = newStatus;
            StatusChanged?.Invoke(this, newStatus);
        }
    }

    private DeviceWatcherServiceStatus ComputeAggregateStatus()
    {
        // For example, Watching plus Enumerating gives Enumerating, Watching plus Stopped gives
        // Stopped, and no sources at all gives Stopped.
        if (_sources.Any(s => s.Status == DeviceWatcherServiceStatus.Enumerating))
        {
            return DeviceWatcherServiceStatus.Enumerating;
        }
        if (_sources.Count > 0 && _sources.All(s => s.Status == DeviceWatcherServiceStatus.Watching))
        {
            return DeviceWatcherServiceStatus.Watching;
        }
        return DeviceWatcherServiceStatus.Stopped;
    }

    private static List<DeviceDescriptor> OrderForFlush(List<DeviceDescriptor> devices)
        => devices.OrderBy(CategoryPriority).ToList();

    /// <summary>
    /// Audio comes first and Prompter last among the named categories; any other category sorts
    /// after all of them.
    /// </summary>
    private static int CategoryPriority(DeviceDescriptor descriptor) => descriptor.Category switch
    {
        DeviceCategory.Audio => 0,
        DeviceCategory.Capture => 1,
        DeviceCategory.Camera => 2,
        DeviceCategory.Prompter => 3,
        _ => 4
    };
}
