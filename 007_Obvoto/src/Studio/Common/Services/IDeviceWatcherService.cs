/*
 * Contract for a device watcher: StartAsync takes a configuration and reports success as a bool,
 * Stop ends it, and events announce status and device changes.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface IDeviceWatcherService
{
    event EventHandler<DeviceWatcherServiceStatus> StatusChanged;
    event EventHandler<Device> DeviceAdded;
    event EventHandler<Device> DeviceRemoved;

    Task<bool> StartAsync(DeviceWatcherConfiguration configuration);
    void Stop();

    DeviceWatcherServiceStatus Status { get; }
    IReadOnlyList<Device> Devices { get; }
}
