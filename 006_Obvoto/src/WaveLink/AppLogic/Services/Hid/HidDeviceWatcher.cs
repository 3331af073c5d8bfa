using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Windows.Devices.Enumeration;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

/// <summary>
/// Watches the HID interface device class for PnP arrival/removal of devices with one vendor and product ID.
/// A match is reported only after the enumeration-completed batch, so the initial device set is not
/// mistaken for hotplug events.
/// </summary>
internal sealed class HidDeviceWatcher
{
    /// <summary>
    /// The standard Windows HID device-interface class GUID, which limits the watcher to HID
    /// interfaces.
    /// </summary>
    private const string HidInterfaceClassGuid = "{4D1E55B2-F16F-11CF-88CB-001111000030}";
    private const string HidPropFmtId = "{CBF38310-4A17-4310-A1EB-247F0B67593B}";

    /// <summary>
    /// Property keys are written as a format ID plus a property index. Asking for them in
    /// CreateWatcher is what puts them in DeviceInformation.Properties for OnAdded.
    /// </summary>
    private const string PropVendorId = $"{HidPropFmtId} 5";
    private const string PropProductId = $"{HidPropFmtId} 6";

    private readonly ILogger _log;
    private readonly ushort _vendorId;
    private readonly ushort _productId;
    private volatile bool _enumerationCompleted;
    private DeviceWatcher _watcher;

    /// <summary>
    /// Raised once the device manager receives a signal indicating that a device, applicable to
    /// the <see cref="_vendorId"/> and <see cref="_productId"/> has arrived.
    /// </summary>
    public event EventHandler<string> HidDeviceArrived;

    /// <summary>
    /// Raised once the device manager receives a signal indicating that a device, applicable to
    /// the <see cref="_vendorId"/> and <see cref="_productId"/> has departed.
    /// </summary>
    public event EventHandler<string> HidDeviceDeparted;

    /// <summary>
    /// Initializes a new instance of the <see cref="HidDeviceWatcher"/> class.
    /// </summary>
    public HidDeviceWatcher(ILogger log, ushort vendorId, ushort productId)
    {
        _log = log;
        _vendorId = vendorId;
        _productId = productId;
    }

    /// <summary>
    /// Starts the HID device watcher
    /// </summary>
    public void Start()
    {
        _enumerationCompleted = false;
        string aqs =
            "System.Devices.InterfaceClassGuid:=\"" + HidInterfaceClassGuid + "\" AND " +
            "System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";
        _watcher = DeviceInformation.CreateWatcher(
            aqs,
            [PropVendorId, PropProductId],
            DeviceInformationKind.DeviceInterface);

        _watcher.Added   += OnAdded;
        _watcher.Removed += OnRemoved;
        // An empty Updated handler is attached along with Added and Removed.
        _watcher.Updated += (_, _) => { };
        // Every device already present comes in through Added before this fires. Until then,
        // additions and removals are ignored, and the manager scans for the initial devices
        // itself.
        _watcher.EnumerationCompleted += (_, _) => _enumerationCompleted = true;
        _watcher.Stopped += (_, _) =>
            _log.LogDebug("HID device watcher stopped (VID={VendorId:X4} PID={ProductId:X4}).", _vendorId, _productId);
        _watcher.Start();
    }

    /// <summary>
    /// Stops the HID device watcher
    /// </summary>
    public void Stop()
    {
        _enumerationCompleted = false;
        // Stop is called only in the states where the watcher is running. A watcher that was never
        // started leaves _watcher null and is skipped.
        if (_watcher?.Status is DeviceWatcherStatus.Started or DeviceWatcherStatus.EnumerationCompleted)
        {
            _watcher.Stop();
        }
        // The old watcher is dropped, so Start always makes a new one and subscribes afresh.
        _watcher = null;
    }

    /// <summary>
    /// Device watchers's device arrival event
    /// </summary>
    private void OnAdded(DeviceWatcher sender, DeviceInformation deviceInfo)
    {
        if (!_enumerationCompleted) return;
        if (!IsMatchingDevice(deviceInfo.Properties)) return;

        _log.LogInformation("HID device arrived: VID={VendorId:X4} PID={ProductId:X4} ({Id})",
            _vendorId, _productId, deviceInfo.Id);

        HidDeviceArrived?.Invoke(this, deviceInfo.Id);
    }

    /// <summary>
    /// Device watchers's device removal event
    /// </summary>
    private void OnRemoved(DeviceWatcher sender, DeviceInformationUpdate update)
    {
        if (!_enumerationCompleted) return;
        // Removal updates carry no VID/PID properties, so the match falls back to searching for
        // VID_xxxx and PID_xxxx in the interface ID text.
        if (!IsMatchingId(update.Id)) return;

        _log.LogInformation("HID device removed: VID={VendorId:X4} PID={ProductId:X4} ({Id})",
            _vendorId, _productId, update.Id);

        HidDeviceDeparted?.Invoke(this, update.Id);
    }

    /// <summary>
    /// Checks whether the device's information corresponds to the <see cref="_vendorId"/> and
    /// <see cref="_productId"/> predetermined in this watcher's instantiation.
    /// </summary>
    /// <param name="properties">The properties of the HID device to match to.</param>
    /// <returns>Whether the device matches to the predetermined <see cref="_vendorId"/> and
    /// <see cref="_productId"/>.</returns>
    private bool IsMatchingDevice(IReadOnlyDictionary<string, object> properties)
    {
        properties.TryGetValue(PropVendorId, out object vidVal);
        properties.TryGetValue(PropProductId, out object pidVal);
        
        // If a property is missing or its type is not ushort, the device counts as not matching.
        if (vidVal is ushort detectedVendorId && 
            detectedVendorId == _vendorId &&
            pidVal is ushort detectedProductId &&
            detectedProductId == _productId)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks whether a device removal's ID corresponds to the <see cref="_vendorId"/> and
    /// <see cref="_productId"/> predetermined in this watcher's instantiation.
    /// </summary>
    /// <param name="id">The device's removal ID.</param>
    /// <returns>Whether the removal ID matches to the predetermined <see cref="_vendorId"/> and
    /// <see cref="_productId"/>.</returns>
    private bool IsMatchingId(string id)
    {
        if (id.Contains($"VID_{_vendorId:X4}", StringComparison.OrdinalIgnoreCase) &&
            id.Contains($"PID_{_productId:X4}", StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return false;
    }
}
