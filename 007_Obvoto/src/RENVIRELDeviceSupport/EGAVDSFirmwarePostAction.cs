namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// The three members name different cold reboot paths: USB powered, USB and PCI.
    /// </summary>
    public enum EGAVDSFirmwarePostAction
    {
        EGAVDSFirmwarePostAction_Invalid = -1,
        EGAVDSFirmwarePostAction_ColdRebootUSBPowered = 0,
        EGAVDSFirmwarePostAction_ColdRebootUSB = 1,
        EGAVDSFirmwarePostAction_ColdRebootPCI = 2,
    }
}
