/*
 * USB pipe mode is undefined 0, then bulk 1 and isochronous 2, numbered implicitly.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_USB_PIPE_MODE
    {
        EGAVDS_USB_PIPE_MODE_INVALID = -1,
        EGAVDS_USB_PIPE_MODE_UNDEFINED = 0,
        EGAVDS_USB_PIPE_MODE_BULK,
        EGAVDS_USB_PIPE_MODE_ISOCH,
    }
}
