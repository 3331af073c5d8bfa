/*
 * Declares the device watcher's contract: StartAsync takes a configuration and reports success as
 * a bool, Status holds one of four states with StatusChanged carrying the new one, and DeviceAdded
 * and DeviceRemoved carry single Device values alongside the Devices list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.Usb;
using Windows.Win32.Media.Audio.Endpoints;
using Obvoto.Studio.Models.AudioDevice;
using Microsoft.Extensions.Logging;
namespace Obvoto.Studio.Services;
internal enum DeviceWatcherServiceStatus
{
  /// <summary>
  /// Stopped is 0, so it is the default status.
  /// </summary>
  Stopped,
  Enumerating,
  Watching,
  OnHoldDueToNoPermissions
}
internal interface IDeviceWatcherService
{
  const string VideoCapabilityName = "webcam";
  const string AudioCapabilityName = "microphone";
	event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;
	event EventHandler<Device>? DeviceAdded;
	event EventHandler<Device>? DeviceRemoved;
	Task<bool> StartAsync(DeviceWatcherConfiguration configuration);
	void Stop();
	DeviceWatcherServiceStatus Status { get; }
	IReadOnlyList<Device> Devices { get; }
}
