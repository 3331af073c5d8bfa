/*
 * Firmware component kinds run 0 to 9, with -1 for invalid. NumTypes is 10, which equals the
 * number of real kinds, so it sits one past the last one.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDSFirmwareType
    {
        EGAVDSFirmwareType_Invalid = -1,
        EGAVDSFirmwareType_Base = 0,
        EGAVDSFirmwareType_MCU = 1,
        EGAVDSFirmwareType_FPGA = 2,
        EGAVDSFirmwareType_Kernel = 3,
        EGAVDSFirmwareType_ISP = 4,
        EGAVDSFirmwareType_IQ = 5,
        EGAVDSFirmwareType_PD = 6,
        EGAVDSFirmwareType_LD = 7,
        EGAVDSFirmwareType_AP1 = 8,
        EGAVDSFirmwareType_AP2 = 9,
        EGAVDSFirmwareType_NumTypes = 10,
    }
}
