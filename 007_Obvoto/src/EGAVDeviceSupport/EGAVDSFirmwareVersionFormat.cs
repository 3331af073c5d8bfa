/*
 * Lists the layouts a firmware version number may use, including a single number, date, byte, BCD
 * and hex forms. Values run 0 to 9 with -1 for invalid, and each value is explicit.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDSFirmwareVersionFormat
    {
        EGAVDSFirmwareVersionFormat_Invalid = -1,
        EGAVDSFirmwareVersionFormat_SingleNumber = 0,
        EGAVDSFirmwareVersionFormat_DateThreeBytes = 1,
        EGAVDSFirmwareVersionFormat_DateDecimal = 2,
        EGAVDSFirmwareVersionFormat_TwoBytes = 3,
        EGAVDSFirmwareVersionFormat_DateBCD_DDMMYY = 4,
        EGAVDSFirmwareVersionFormat_DateBCD_YYYYMMDD = 5,
        EGAVDSFirmwareVersionFormat_DateThreeBytesHex = 6,
        EGAVDSFirmwareVersionFormat_ThreeUshorts = 7,
        EGAVDSFirmwareVersionFormat_FourBytes = 8,
        EGAVDSFirmwareVersionFormat_TwoBytesHex = 9,
    }
}
