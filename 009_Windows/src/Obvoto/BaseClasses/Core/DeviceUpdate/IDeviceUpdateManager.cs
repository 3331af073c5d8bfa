using Obvoto.BaseClasses.Core.Ffd;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Connectivity.Network;

namespace Obvoto.BaseClasses.Core.DeviceUpdate;

/// <summary>
/// Success is zero, so default(DeviceUpdateOutcome) and any field that was never assigned both read
/// as Success.
/// </summary>
public enum DeviceUpdateOutcome
{
  Success = 0,
  /// <summary>
  /// The numbers are explicit, so reordering members keeps any stored numeric value meaning the
  /// same outcome.
  /// </summary>
  NetworkError = 1,
  ParseError = 2,
  TimeoutError = 3
}

/// <summary>
/// The driver and firmware lookups take an already parsed UpdateJsonModel as an argument. Callers
/// must get and parse the manifest before they can use those lookups.
/// </summary>
public interface IDeviceUpdateManager
{
  /// <summary>
  /// Identical to <see cref="GetDeviceUpdatesAsync"/>, but returns the raw JSON manifest content along with the outcome.
  /// </summary>
  Task<DeviceUpdateManifestResult> GetDeviceUpdateManifestAsync(
    DeviceUpdateConfiguration configuration, CancellationToken cancellationToken = default);

  /// <summary>
  /// Asynchronously retrieves the device update manifest using default HTTP client configuration.
  /// </summary>
  Task<DeviceUpdateResult> GetDeviceUpdatesAsync(
    DeviceUpdateConfiguration configuration, CancellationToken cancellationToken = default);


  /// <summary>
  /// Returns the locally cached device update manifest as raw JSON string, or null if none available.
  /// </summary>
  string GetCachedDeviceUpdateManifest();

  /// <summary>
  /// Ensures the specified file is available at the given path by downloading it if missing or if checksum validation fails.
  /// Downloads are deduplicated: only one active download per filePath at a time, others await the same task.
  /// </summary>
  /// <param name="sha256">64-char hex string (nullable/empty allowed, then it's skipped)</param>
  /// <returns>True if the file is present or successfully downloaded and verified</returns>
  Task<bool> EnsureAssetFileAvailableAsync(string filePath, string downloadUrl, string sha256, CancellationToken cancellationToken = default);

  /// <summary>
  /// Obtains all driver updates available for the device with device name.
  /// </summary>
  IReadOnlyList<DriverDetails> GetDriversForDevice(string deviceName, UpdateJsonModel updateData);

  /// <summary>
  /// Obtains all driver updates available for the hardware device with USB VID and PID.
  /// </summary>
  IReadOnlyList<DriverDetails> GetDriversForHardwareDevice(int vendorId, int productId, UpdateJsonModel updateData);

  /// <summary>
  /// Obtains all firmware updates available for the device with USB VID and PID, for internal and external apps.
  /// </summary>
  IReadOnlyList<FirmwareDetails> GetFirmwareForDevice(int vendorId, int productId, UpdateJsonModel updateData);
}
