namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Plugin interface for device discovery. Each implementation watches
/// a specific transport (WinRT DeviceWatcher, HID API, etc.) and
/// exposes the discovered devices for host mapping.
/// </summary>
public interface IDeviceSource
{
  /// <summary>
  /// A single source can cover several categories, which is why this is an array.
  /// </summary>
  DeviceCategory[] Categories { get; }
  DeviceWatcherServiceStatus Status { get; }
  IReadOnlyList<DeviceDescriptor> Devices { get; }

  event EventHandler<DeviceDescriptor>? DeviceAdded;
  event EventHandler<DeviceDescriptor>? DeviceRemoved;
  event EventHandler<DeviceDescriptor>? DeviceChanged;
  event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

  /// <summary>
  /// Devices stays a snapshot; callers must track changes through the events and not by polling
  /// alone.
  /// </summary>
  Task StartAsync();
  Task StopAsync();
}
