/*
 * Speeds are numbered implicitly from unknown 0: USB2 is 1, then USB3 5G, 10G and 20G are 2, 3 and
 * 4.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_USB_SPEED
    {
        EGAVDS_USB_SPEED_UNKNOWN = 0,
        EGAVDS_USB_SPEED_USB2,
        EGAVDS_USB_SPEED_USB3_5G,
        EGAVDS_USB_SPEED_USB3_10G,

        EGAVDS_USB_SPEED_USB3_20G, // same as RENVIREL_USB_SPEED_USB3_20G
    }
}
