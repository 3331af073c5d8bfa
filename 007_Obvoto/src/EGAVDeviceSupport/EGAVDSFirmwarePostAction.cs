namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// The first three members name different cold reboot paths: USB powered, USB and PCI; the
    /// last three what the host has to do after an update (nothing, replug the USB cable, reboot).
    /// </summary>
    public enum EGAVDSFirmwarePostAction
    {
        EGAVDSFirmwarePostAction_Invalid = -1,
        EGAVDSFirmwarePostAction_ColdRebootUSBPowered = 0,
        EGAVDSFirmwarePostAction_ColdRebootUSB = 1,
        EGAVDSFirmwarePostAction_ColdRebootPCI = 2,
        EGAVDS_FIRMWARE_POST_ACTION_NONE = 3,
        EGAVDS_FIRMWARE_POST_ACTION_NEEDS_USB_REPLUG = 4,
        EGAVDS_FIRMWARE_POST_ACTION_NEEDS_REBOOT = 5,
    }
}
