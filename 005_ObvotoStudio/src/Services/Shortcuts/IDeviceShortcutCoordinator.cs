using System.Collections.Generic;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Defines a coordinator which gives the Settings page access to the devices
/// created by <see cref="DeviceShortcutController"/>.
/// </summary>
internal interface IDeviceShortcutCoordinator
{
    /// <summary>
    /// Gets the device control surfaces which can be bound to shortcuts.
    /// </summary>
    IReadOnlyList<IDeviceControlSurface> GetBindableDevices();

    /// <summary>
    /// Gets the actions which can be bound for a device.
    /// </summary>
    IReadOnlyList<DeviceAction> GetBindableActions(IDeviceControlSurface device);

    /// <summary>
    /// Occurs when the devices or action targets have changed.
    /// </summary>
    event System.EventHandler TargetsChanged;

    /// <summary>
    /// Tries to resolve a stable device/action identifier for UI display.
    /// </summary>
    bool TryDescribeAction(string actionId, out string deviceName, out string actionName);
}
