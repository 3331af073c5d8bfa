using System;

namespace Obvoto.Studio.Services;

/// <summary>
/// Configuration and options to customize the <see cref="IDeviceWatcherService"/> watcher. Not all configuration
/// are source-able options per devices.
/// </summary>
internal record DeviceWatcherConfiguration
{
    /// <summary>
    /// The filter returns true to keep a discovered device and false to exclude it.
    /// </summary>
    public DeviceWatcherConfiguration(Func<Device, bool> DeviceFilterFunc)
    {
        this.DeviceFilterFunc = DeviceFilterFunc;
    }

    /// <summary>
    /// Func that represents a filter for discovered devices to exclude from the list of devices and
    /// the <see cref="IDeviceWatcherService"/> service.
    /// </summary>
    public Func<Device, bool> DeviceFilterFunc { get; init; }

    public void Deconstruct(out Func<Device, bool> DeviceFilterFunc)
    {
        DeviceFilterFunc = this.DeviceFilterFunc;
    }
}
