namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Aggregates <see cref="IDeviceSource"/> implementations and exposes a
/// unified, category-filtered view of discovered devices.
/// </summary>
public interface IDeviceRegistry
{
  /// <summary>
  /// Registry events mirror the matching IDeviceSource events so one handler can watch every
  /// source.
  /// </summary>
  event EventHandler<DeviceDescriptor>? DeviceAdded;
  event EventHandler<DeviceDescriptor>? DeviceRemoved;
  event EventHandler<DeviceDescriptor>? DeviceChanged;
  event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

  DeviceWatcherServiceStatus Status { get; }

  /// <summary>
  /// Returns a snapshot of all known devices, optionally
  /// filtered to a single category.
  /// </summary>
  IReadOnlyList<DeviceDescriptor> GetDevices(DeviceCategory? category = null);

  /// <summary>
  /// Devices are discovered from InitializeAsync on; ShutdownAsync should come last, after which
  /// snapshots may be stale.
  /// </summary>
  Task InitializeAsync();
  Task ShutdownAsync();
}
