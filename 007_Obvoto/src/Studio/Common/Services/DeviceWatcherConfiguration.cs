namespace Obvoto.Studio.Common.Services;

/// <summary>
/// Provides the configuration for a device watcher service; holds an optional filter that decides
/// whether a discovered device is enlisted.
/// </summary>
public record DeviceWatcherConfiguration(Func<Device, bool>? DeviceFilterFunc);
