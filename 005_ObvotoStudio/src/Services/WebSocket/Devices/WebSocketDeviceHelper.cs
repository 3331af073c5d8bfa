/*
 * Gives a device type's name without its common enum prefix.
 */
using Obvoto.Studio.Common;

namespace Obvoto.Studio.Services.WebSocket.Devices;

internal static class WebSocketDeviceHelper
{
    public static string GetDeviceTypeString(EGAVDeviceSupport.EGAVDS_OBVOTO_DEVICE_TYPE deviceType)
    {
        var typeName = deviceType.ToString();
        const string prefix = "EGAVDS_OBVOTO_DEVICE_TYPE_";
        
        // For example, "EGAVDS_OBVOTO_DEVICE_TYPE_X" yields "X", and any other name is returned
        // whole.
        return typeName.StartsWith(prefix, StringComparison.Ordinal) 
            ? typeName[prefix.Length..]
            : typeName;
    }
}
