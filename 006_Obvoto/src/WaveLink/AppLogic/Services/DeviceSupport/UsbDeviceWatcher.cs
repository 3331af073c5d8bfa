/*
 * Watches USB device interfaces as they are enabled or removed. It raises connect and disconnect
 * events only for devices whose id contains VID_0FD9 and a product id from a fixed set. Start
 * builds an AQS filter on the USB device interface class and creates a WinRT DeviceWatcher that
 * also fetches each device's instance id. The Added and Removed handlers resolve that id, falling
 * back to the watcher's id, and pass it to the arrival or departure check. All events are ignored
 * until the initial enumeration completes; that flag is shared across the watcher callbacks and
 * reset by Stop.
 */
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

// DEVINTERFACE_USB_DEVICE GUID - {A5DCBF10-6530-11D2-901F-00C04FB951ED}
// See https://learn.microsoft.com/windows-hardware/drivers/install/guid-devinterface-usb-device
internal sealed class UsbDeviceWatcher
{
    private readonly ILogger _log;

    private const string                             GuidDevInterfaceUsbDevice = "{A5DCBF10-6530-11D2-901F-00C04FB951ED}";

    /// <summary>
    /// Holds the product ids checked after the vendor test. Matching ignores case, so an id written
    /// as 00b6 still matches 00B6.
    /// </summary>
    private static readonly HashSet<string> s_waveDevicePids = new(StringComparer.OrdinalIgnoreCase)
    {
        "006E", "0070",
        "007D",
        "00A6",
        "0098",
        "00B6",
        "00C7",
        "00B4",
        "00CA",
        "006F",
        "0071",
        "007E",
        "00A7",
        "00B5",
        "00CB",
        "00B7",
        "00C8",
    };

    /// <summary>
    /// Set in the EnumerationCompleted callback and read in the Added and Removed callbacks, which
    /// may run on other threads. volatile makes the new value visible to those readers.
    /// </summary>
    private volatile bool            _enumerationCompleted;
    private DeviceWatcher? _watcher;

    public event EventHandler<string>? ObvotoWaveDeviceUsbConnected;
    public event EventHandler<string>? ObvotoWaveDeviceUsbDisconnected;

    public UsbDeviceWatcher(ILogger log)
    {
        _log = log;
    }

    /// <summary>
    /// Creates and starts a new watcher on each call.
    /// </summary>
    public void Start()
    {
        // Request the device instance id
        string[] requestedProperties =
        [
            "System.Devices.DeviceInstanceId",
        ];

        // AQS query filtering by interface class GUID and enabled state
        string aqsFilter =
            $"System.Devices.InterfaceClassGuid:=\"{GuidDevInterfaceUsbDevice}\" AND " +
            "System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";

        // Use the overload with kind parameter to specify it's a device interface watcher
        _watcher = DeviceInformation.CreateWatcher(
            aqsFilter,
            requestedProperties,
            DeviceInformationKind.DeviceInterface
        );

        // Handlers are attached before Start so that no early Added or EnumerationCompleted event
        // is missed.
        _watcher.Added               += OnAdded;
        _watcher.Removed             += OnRemoved;
        _watcher.Updated             += (_, _) => { /* We don't need update events for arrival/removal */ };
        _watcher.EnumerationCompleted += OnEnumerationCompleted;
        _watcher.Stopped             += (_, _) => { _log.LogDebug("USB device watcher stopped."); };

        _log.LogDebug("USB device watcher registered for GUID_DEVINTERFACE_USB_DEVICE, Obvoto VID {VID}", "0FD9");
        _watcher.Start();
    }

    public void Stop()
    {
        // The watcher's Stop is valid only in these two states, so it is skipped otherwise.
        // Clearing the flag below makes a later Start ignore its own initial enumeration again.
        if (_watcher is { Status: DeviceWatcherStatus.Started or DeviceWatcherStatus.EnumerationCompleted })
        {
            _watcher.Stop();
        }
        _watcher = null;
        _enumerationCompleted = false;
    }

    private void OnAdded(DeviceWatcher sender, DeviceInformation deviceInfo)
    {
        // Devices already present raise Added during the initial enumeration. They are ignored, so
        // only devices plugged in later raise ObvotoWaveDeviceUsbConnected.
        if (!_enumerationCompleted)
        {
            return;
        }

        string instancePath = GetDeviceInstanceId(deviceInfo.Properties, deviceInfo.Id);
        OnDeviceArrived(instancePath);
    }

    private void OnRemoved(DeviceWatcher sender, DeviceInformationUpdate deviceInfoUpdate)
    {
        // Applies the same gate as OnAdded, so devices that were already present and are removed
        // during the initial enumeration raise nothing.
        if (!_enumerationCompleted)
        {
            return;
        }

        string instancePath = GetDeviceInstanceId(deviceInfoUpdate.Properties, deviceInfoUpdate.Id);
        OnDeviceDeparted(instancePath);
    }

    /// <summary>
    /// From this point, later arrivals and removals reach the vendor and product checks.
    /// </summary>
    private void OnEnumerationCompleted(DeviceWatcher sender, object args)
    {
        _enumerationCompleted = true;
        _log.LogDebug("Initial USB interface enumeration completed.");
    }

    private void OnDeviceArrived(string devicePath)
    {
        // The vendor test is a case-insensitive substring match. For example,
        // USB\VID_0FD9&PID_00B6\... passes, PID 00B6 is then found in the set, and the event
        // carries the full path.
        if (!devicePath.Contains("VID_0FD9", StringComparison.OrdinalIgnoreCase))
            return;

        _log.LogDebug("Obvoto USB device connected: {DevicePath}", devicePath);

        var pid = ExtractPidFromDeviceId(devicePath);
        if (pid == null || !s_waveDevicePids.Contains(pid))
        {
            _log.LogDebug("Connected Obvoto device {DevicePath} is not a Wave device (PID: {Pid})", devicePath, pid ?? "unknown");
            return;
        }

        _log.LogInformation("Obvoto Wave device connected via USB: {DevicePath} (PID: {Pid})", devicePath, pid);
        ObvotoWaveDeviceUsbConnected?.Invoke(this, devicePath);
    }

    private void OnDeviceDeparted(string devicePath)
    {
        // Mirrors OnDeviceArrived, using the same vendor and product checks, so disconnects are
        // reported for exactly the devices whose connects are reported.
        if (!devicePath.Contains("VID_0FD9", StringComparison.OrdinalIgnoreCase))
            return;

        _log.LogDebug("Obvoto USB device disconnected: {DevicePath}", devicePath);

        var pid = ExtractPidFromDeviceId(devicePath);
        if (pid == null || !s_waveDevicePids.Contains(pid))
        {
            _log.LogDebug("Disconnected Obvoto device {DevicePath} is not a Wave device (PID: {Pid})", devicePath, pid ?? "unknown");
            return;
        }

        _log.LogInformation("Obvoto Wave device disconnected via USB: {DevicePath} (PID: {Pid})", devicePath, pid);
        ObvotoWaveDeviceUsbDisconnected?.Invoke(this, devicePath);
    }

    private static string GetDeviceInstanceId(IReadOnlyDictionary<string, object> properties, string fallbackId)
    {
        // Uses the requested instance-id property and falls back to the watcher id only when that
        // property is absent, not a string, or blank.
        if (properties.TryGetValue("System.Devices.DeviceInstanceId", out object? deviceInstanceIdObj) &&
            deviceInstanceIdObj is string deviceInstanceId &&
            !string.IsNullOrWhiteSpace(deviceInstanceId))
        {
            return deviceInstanceId;
        }

        // Fallback to the interface ID if device instance ID is not available
        return fallbackId;
    }

    /// <summary>
    /// Extracts the 4-digit PID from a USB device ID string (e.g., "VID_0FD9&amp;PID_00B6").
    /// </summary>
    private static string? ExtractPidFromDeviceId(string deviceId)
    {
        // Takes the four characters after the first PID_. For USB\VID_0FD9&PID_00B6, pidIndex is
        // 13, so the id must be at least 13 + 4 + 4 = 21 characters long, and the result is 00B6.
        // Ids with a shorter tail, or with no PID_ at all, return null.
        int pidIndex = deviceId.IndexOf("PID_", StringComparison.OrdinalIgnoreCase);
        if (pidIndex < 0 || deviceId.Length < pidIndex + "PID_".Length + 4)
            return null;
        return deviceId.Substring(pidIndex + "PID_".Length, 4);
    }
}
