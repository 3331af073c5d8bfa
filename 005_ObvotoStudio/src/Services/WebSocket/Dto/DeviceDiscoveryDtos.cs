/*
 * Shapes getDevices as an empty request answered by a device list, with devicesChanged kept
 * alongside as a notification name.
 */
using System.Collections.Generic;

namespace Obvoto.Studio.Services.WebSocket.Dto;

internal class GetDevicesRequest
{
    internal const string Method = "getDevices";
}

internal class GetDevicesResponse
{
    internal const string NotificationDevicesChanged = "devicesChanged";

    public required IReadOnlyList<DeviceDto> Devices { get; set; }
}
