/*
 * Builds Event Tracking DeviceInfo and display-connection values from Prompter device information,
 * and builds a DeviceInfo for a virtual prompter known only by a caller-given id.
 */
using Obvoto.EventTracking;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Seam between Prompter models and Event Tracking device information.
/// </summary>
internal static class PrompterEventTracking
{
    /// <summary>
    /// Used as the friendly name of every virtual prompter's DeviceInfo.
    /// </summary>
    public const string VirtualPrompterModel = "Virtual Prompter";

    public static DeviceInfo ToTrackingDeviceInfo(this PrompterDeviceInformation deviceInformation)
    {
        var deviceInfo = new DeviceInfo();
        deviceInfo.mFriendlyName = deviceInformation.GetProductName();
        // The product id is cast to int to fit the tracking field.
        deviceInfo.mProductID = (int)deviceInformation.PrompterDeviceId.ProductId;
        deviceInfo.mSerialNumber = deviceInformation.PrompterDeviceId.SerialNumber;
        return deviceInfo;
    }

    public static PrompterDisplayConnection ToTrackingDisplayConnection(this PrompterDeviceInformation deviceInformation)
    {
        // Only two connection kinds are reported: DisplayLink when required, otherwise
        // USB-C alt mode.
        return deviceInformation.RequiresDisplayLink
            ? PrompterDisplayConnection.DisplayLink
            : PrompterDisplayConnection.UsbCAltMode;
    }

    /// <summary>
    /// Only the name and serial number are set here. The virtual prompter id goes into the serial
    /// number field, and the product id is not set.
    /// </summary>
    public static DeviceInfo CreateVirtualPrompterDeviceInfo(string virtualPrompterId)
    {
        var deviceInfo = new DeviceInfo();
        deviceInfo.mFriendlyName = VirtualPrompterModel;
        deviceInfo.mSerialNumber = virtualPrompterId;
        return deviceInfo;
    }
}
