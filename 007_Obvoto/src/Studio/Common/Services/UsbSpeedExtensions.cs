/*
 * Maps a USB speed value from the device support library to a readable label naming the USB
 * generation and its nominal rate.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services;

public static class UsbSpeedExtensions
{
    /// <summary>
    /// Any value outside the listed cases falls to the discard arm and reads "Unknown", the same as
    /// the explicit unknown member.
    /// </summary>
    public static string ToDisplayText(this EGAVDS_USB_SPEED speed) => speed switch
    {
        EGAVDS_USB_SPEED.EGAVDS_USB_SPEED_UNKNOWN => "Unknown",
        EGAVDS_USB_SPEED.EGAVDS_USB_SPEED_USB2 => "USB 2.0 (480 Mbps)",
        EGAVDS_USB_SPEED.EGAVDS_USB_SPEED_USB3_5G => "USB 3.0 (5 Gbps)",
        EGAVDS_USB_SPEED.EGAVDS_USB_SPEED_USB3_10G => "USB 3.1 Gen 2 (10 Gbps)",
        EGAVDS_USB_SPEED.EGAVDS_USB_SPEED_USB3_20G => "USB 3.2 Gen 2x2 (20 Gbps)",
        _ => "Unknown"
    };
}
