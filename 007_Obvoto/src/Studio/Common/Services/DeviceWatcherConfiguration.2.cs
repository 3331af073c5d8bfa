/*
 * Holds the predicate the device watcher applies to each newly created device to keep or skip it.
 */
namespace Obvoto.Studio.Common.Services;

public record DeviceWatcherConfiguration(Func<Device, bool> DeviceFilterFunc);
