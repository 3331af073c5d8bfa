/*
 * Firmware importance is regular 0, critical 1 or hidden 2, with -1 for invalid.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDSFirmwareImportance
    {
        EGAVDSFirmwareImportance_Invalid = -1,
        EGAVDSFirmwareImportance_Regular = 0,
        EGAVDSFirmwareImportance_Critical = 1,
        EGAVDSFirmwareImportance_Hidden = 2,
    }
}
