using System.Runtime.InteropServices.Marshalling;
using global::System;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::WinRT;
using WinRT.Interop;

#pragma warning disable IDE0008
#pragma warning disable CS0169
#pragma warning disable CA1416
#pragma warning disable CS0618
#pragma warning disable CS1573
#pragma warning disable CS1591
#pragma warning disable CS8669
#pragma warning disable CS9074

/// <summary>
/// This is not a plain on/off flag. Default is 10, separate from Disabled (0) and Enabled (1), so a
/// test for "not Disabled" also treats Default as on.
/// </summary>
public enum EWLWAudioPluginAutoScaleWindow
{
    Disabled = 0,
    Enabled = 1,
    Default = 10,
}
/// <summary>
/// Levels rise with severity, so a threshold test such as level &gt;= Warn keeps Warn, Err and
/// Critical. Off is the highest value, so using it as the threshold lets no message through.
/// </summary>
public enum EWLWLogLevel
{
    Trace = 0,
    Debug = 1,
    Info = 2,
    Warn = 3,
    Err = 4,
    Critical = 5,
    Off = 6,
}
/// <summary>
/// Same values as EWLWLogLevel, so a numeric cast between the two keeps the level only while both
/// lists match.
/// </summary>
public enum EWLWLogLevelPM
{
    Trace = 0,
    Debug = 1,
    Info = 2,
    Warn = 3,
    Err = 4,
    Critical = 5,
    Off = 6,
}
/// <summary>
/// EWLWUndefined is 0, which is also default(EWLWPluginHostMode). A field that was never assigned
/// therefore reads as Undefined rather than as a real mode.
/// </summary>
public enum EWLWPluginHostMode
{
    EWLWUndefined = 0,
    EWLWAttachToSoftwareMixer = 1,
    EWLWAttachToSoftwareMixerNoDefaultPlugins = 2,
    EWLWAttachToWaveMKIIMixer = 3,
    EWLWAttachToWave3MKIIMixer = 4,
    EWLWAttachToWaveProMixer = 5,
    EWLWAttachToSoftwareMixerOfWavePro = 6,
}
/// <summary>
/// Dark is 0 here but 2 in Obvoto.EventTracking.ColorTheme. Converting between the two needs an
/// explicit mapping, not a cast.
/// </summary>
public enum EWLWThemeMode
{
    Dark = 0,
    Light = 1,
}
/// <summary>
/// Result codes are numbered by range. Values _OkFirst through _OkLast (1 to 63) are successes, and
/// everything from 64 up is a failure, so a success test can compare against the two bounds instead
/// of listing members. A new success code has to stay at or below 63, and a new generic error must
/// stay below 255.
/// </summary>
public enum ObvotoResultCode
{
    /// <summary>
    /// _OkFirst and Ok share the value 1. Enum.ToString and Enum.GetName may return either name for
    /// 1, so logs and switch labels should not depend on which one comes back.
    /// </summary>
    _OkFirst = 1,
    Ok = 1,
    OkNoDataChanged = 2,
    OkFileNotFound = 3,
    OkButIncomplete = 4,
    /// <summary>
    /// _OkLast is only a range marker. Nothing returns 63, and moving it changes which codes count
    /// as success.
    /// </summary>
    _OkLast = 63,
    ErrInvalidParameter = 64,
    ErrInvalidState = 65,
    ErrNotAvailable = 66,
    ErrNotSupported = 67,
    ErrNotFound = 68,
    ErrNotImplemented = 69,
    ErrNotInitialized = 70,
    ErrInsufficientMemory = 71,
    ErrInvalidFormat = 72,
    ErrInvalidOperation = 73,
    ErrInvalidCast = 74,
    ErrTimeOut = 75,
    ErrOutOfRange = 76,
    ErrResourceNotAvailable = 77,
    ErrConversionFailed = 78,
    ErrNoData = 79,
    ErrNullPointer = 80,
    /// <summary>
    /// ErrUnknown closes the generic block at 255 (0xFF). Area-specific codes start above it, at
    /// 256 (0x100).
    /// </summary>
    ErrUnknown = 255,
    /// <summary>
    /// Each area owns a 256-wide block that ends in its own UnknownError. OS covers 256 to 511, SWU
    /// 512 to 767, FWU 768 to 1023, DEV 1024 to 1279, CONN 1280 to 1535 and FS 1536 to 1791. A new
    /// code belongs inside its area's block and below that area's UnknownError. For example, 0x200
    /// (512) starts SWU and 0x2FF (767) ends it.
    /// </summary>
    Err_OS_IncompatibleOperatingSystem = 272,
    Err_OS_OutdatedOperatingSystem = 273,
    Err_OS_AccountWithoutAdminRightsDetected = 288,
    Err_OS_UnsupportedOSLanguage = 304,
    Err_OS_WindowsNEditionFound = 320,
    Err_OS_ManagedWindowsSystem = 321,
    Err_OS_ManagedMacOSSystem = 336,
    Err_OS_WindowsPowerStateSleepFailed = 352,
    Err_OS_WindowsPowerStateShutdownFailed = 353,
    Err_OS_WindowsPowerStateRestartFailed = 354,
    Err_OS_WindowsPowerStateHibernateFailed = 355,
    Err_OS_MacOSPowerStateSleepFailed = 368,
    Err_OS_MacOSPowerStateRestartFailed = 369,
    Err_OS_MacOSPowerStateShutdownFailed = 370,
    Err_OS_UnknownError = 511,
    Err_SWU_AutoUpdateCheckFailed = 512,
    Err_SWU_AutoUpdateFailed = 513,
    Err_SWU_ManualUpdateCheckFailed = 514,
    Err_SWU_ManualUpdateFailed = 515,
    Err_SWU_CertificateError = 528,
    Err_SWU_UnknownError = 767,
    Err_FWU_AutoUpdateCheckFailed = 768,
    Err_FWU_AutoUpdateFailed = 769,
    Err_FWU_ManualUpdateCheckFailed = 770,
    Err_FWU_ManualUpdateFailed = 771,
    Err_FWU_Timeout = 772,
    Err_FWU_ContainerCorrupted = 800,
    Err_FWU_ContainerNotFound = 801,
    Err_FWU_ContainerPermissionDenied = 802,
    Err_FWU_ContainerNotSigned = 803,
    Err_FWU_ContainerNotVerified = 804,
    Err_FWU_ContainerSignatureError = 805,
    Err_FWU_ContainerUnknownError = 815,
    Err_FWU_UnknownError = 1023,
    Err_DEV_DeviceNotSupported = 1024,
    Err_DEV_HardwareSettingsNotStored = 1040,
    Err_DEV_HardwareSettingsNotRead = 1041,
    Err_DEV_DriverNotFound = 1072,
    Err_DEV_DeviceInDFUMode = 1073,
    Err_DEV_UnkwonError = 1279,
    /// <summary>
    /// Connection codes are split into 16-wide sub-blocks, one per link type. USB uses 1280 to
    /// 1295, Wifi 1328 to 1343, Bluetooth 1344 to 1359, BluetoothLE 1360 to 1375, Ethernet 1376 to
    /// 1391 and PoE 1392 to 1407. Each sub-block ends in its own UnknownError at start + 15.
    /// </summary>
    Err_CONN_USBDeviceNotRecognized = 1280,
    Err_CONN_USBDeviceNotConnected = 1281,
    Err_CONN_USBDeviceNotSupported = 1282,
    Err_CONN_USBDeviceCommunicationError = 1283,
    Err_CONN_USBDeviceDriverIssue = 1284,
    Err_CONN_USBDeviceUpdateFailed = 1285,
    Err_CONN_USBDeviceUnknownError = 1295,
    Err_CONN_WifiNotEnabled = 1328,
    Err_CONN_WifiNotConnected = 1329,
    Err_CONN_WifiCommunicationError = 1330,
    Err_CONN_WifiDriverIssue = 1331,
    Err_CONN_WifiConfigurationError = 1332,
    Err_CONN_WifiUnknownError = 1343,
    Err_CONN_BluetoothNotEnabled = 1344,
    Err_CONN_BluetoothNotConnected = 1345,
    Err_CONN_BluetoothCommunicationError = 1346,
    Err_CONN_BluetoothDriverIssue = 1347,
    Err_CONN_BluetoothConfigurationError = 1348,
    Err_CONN_BluetoothUnknownError = 1359,
    Err_CONN_BluetoothLENotEnabled = 1360,
    Err_CONN_BluetoothLENotConnected = 1361,
    Err_CONN_BluetoothLECommunicationError = 1362,
    Err_CONN_BluetoothLEDriverIssue = 1363,
    Err_CONN_BluetoothLEConfigurationError = 1364,
    Err_CONN_BluetoothLEUnknownError = 1375,
    Err_CONN_EthernetNotEnabled = 1376,
    Err_CONN_EthernetNotConnected = 1377,
    Err_CONN_EthernetCommunicationError = 1378,
    Err_CONN_EthernetDriverIssue = 1379,
    Err_CONN_EthernetConfigurationError = 1380,
    Err_CONN_EthernetUnknownError = 1391,
    Err_CONN_PoENotEnabled = 1392,
    Err_CONN_PoENotConnected = 1393,
    Err_CONN_PoEHandshakeFailed = 1394,
    Err_CONN_PoECommunicationError = 1395,
    Err_CONN_PoEDriverIssue = 1396,
    Err_CONN_PoEConfigurationError = 1397,
    Err_CONN_PoEUnknownError = 1407,
    Err_CONN_UnknownError = 1535,
    Err_FS_FileNotFound = 1536,
    Err_FS_FileNotOpened = 1537,
    Err_FS_FileNotClosed = 1538,
    Err_FS_FileNotSaved = 1539,
    Err_FS_FileNotCreated = 1540,
    Err_FS_FileNotDeleted = 1541,
    Err_FS_FileNotRenamed = 1542,
    Err_FS_FileNotMoved = 1543,
    Err_FS_FileNotCopied = 1544,
    Err_FS_DirectoryNotFound = 1552,
    Err_FS_DirectoryNotOpened = 1553,
    Err_FS_DirectoryNotClosed = 1554,
    Err_FS_DirectoryNotCreated = 1555,
    Err_FS_DirectoryNotDeleted = 1556,
    Err_FS_DirectoryNotRenamed = 1557,
    Err_FS_DirectoryNotMoved = 1558,
    Err_FS_DirectoryNotCopied = 1559,
    Err_FS_PermissionDenied = 1568,
    Err_FS_InvalidFileFormat = 1584,
    Err_FS_InvalidFileName = 1585,
    Err_FS_InvalidDirectoryName = 1586,
    Err_FS_InvalidFilePath = 1587,
    Err_FS_InvalidDirectoryPath = 1588,
    Err_FS_InvalidFileSize = 1589,
    Err_FS_DiskFull = 1744,
    Err_FS_DiskError = 1745,
    Err_FS_DiskWriteError = 1746,
    Err_FS_DiskReadError = 1747,
    Err_FS_NotMounted = 1760,
    Err_FS_UnknownError = 1791,
    Err_IC_InternetConnectionUnknownError = 2047,
    /// <summary>
    /// MP codes take the 1792 to 2047 block, which follows FS.
    /// </summary>
    Err_MP_InvalidCredentials = 1792,
    Err_MP_DownloadFailed = 1793,
    Err_MP_InstallationFailed = 1794,
    Err_MP_AutoUpdateFailed = 1795,
    Err_MP_SessionExpired = 1796,
    Err_MP_AccessDenied = 1797,
    Err_MP_InvalidResponse = 1798,
    Err_MP_InvalidRequest = 1799,
    Err_MP_LicenseInvalid = 1872,
    Err_MP_LicenseExpired = 1873,
    Err_MP_LicenseConsumed = 1874,
    Err_MP_UnknownError = 2047,
    /// <summary>
    /// Product codes use much wider blocks starting at powers of two. SD runs from 4096 (0x1000) to
    /// 8191, WL from 8192 (0x2000) to 12287, and ES from 16384 (0x4000) to 20479. Each block holds
    /// 4096 values, with the UnknownError at start + 4095. The block's first value (4096, 8192,
    /// 16384) is not assigned.
    /// </summary>
    Err_SD_NotFound = 4097,
    Err_SD_NotConnected = 4098,
    Err_SD_FirmwareOutdated = 4099,
    Err_SD_ButtonError = 4100,
    Err_SD_ProfileMissing = 4101,
    Err_SD_SoftwareCrash = 4102,
    Err_SD_CommunicationError = 4103,
    Err_SD_DriverIssue = 4104,
    Err_SD_UpdateFailed = 4105,
    Err_SD_PluginNotFound = 4107,
    Err_SD_PluginLoadFailed = 4108,
    Err_SD_PluginCrash = 4109,
    Err_SD_PluginUpdateRequired = 4110,
    Err_SD_PluginIncompatible = 4111,
    Err_SD_PluginTimeout = 4112,
    Err_SD_PluginConfigurationError = 4113,
    Err_SD_PluginCommunicationError = 4114,
    Err_SD_PluginPermissionDenied = 4115,
    Err_SD_PluginUnknownError = 4116,
    Err_SD_ProfileLoadFailed = 4117,
    Err_SD_ProfileSaveFailed = 4118,
    Err_SD_ProfileCorrupted = 4119,
    Err_SD_ProfileNotFound = 4120,
    Err_SD_ProfilePermissionDenied = 4121,
    Err_SD_ProfileUnknownError = 4122,
    Err_SD_BackupFailed = 4123,
    Err_SD_BackupCorrupted = 4124,
    Err_SD_BackupNotFound = 4125,
    Err_SD_BackupPermissionDenied = 4126,
    Err_SD_BackupUnknownError = 4127,
    /// <summary>
    /// Export codes sit at block offset 0x20 and up, and import codes at offset 0x30 and up. For
    /// example, 4129 exports a profile and 4145 imports one.
    /// </summary>
    Err_SD_ExportFailedAction = 4128,
    Err_SD_ExportFailedProfile = 4129,
    Err_SD_ExportFailedBackup = 4130,
    Err_SD_ImportFailedAction = 4144,
    Err_SD_ImportFailedProfile = 4145,
    Err_SD_ImportFailedBackup = 4146,
    Err_SD_UnknownError = 8191,
    Err_WL_NotFound = 8193,
    Err_WL_NotConnected = 8194,
    Err_WL_FirmwareOutdated = 8195,
    Err_WL_StoreConfigurationError = 8196,
    Err_WL_ProfileMissing = 8197,
    Err_WL_SoftwareCrash = 8198,
    Err_WL_CommunicationError = 8199,
    Err_WL_DriverIssue = 8200,
    Err_WL_UpdateFailed = 8201,
    Err_WL_VSTPluginNotFound = 8203,
    Err_WL_VSTPluginLoadFailed = 8204,
    Err_WL_VSTPluginCrash = 8205,
    Err_WL_VSTPluginUpdateRequired = 8206,
    Err_WL_VSTPluginIncompatible = 8207,
    Err_WL_VSTPluginTimeout = 8208,
    Err_WL_VSTPluginConfigurationError = 8209,
    Err_WL_VSTPluginCommunicationError = 8210,
    Err_WL_VSTPluginPermissionDenied = 8211,
    Err_WL_VSTPluginUnknownError = 8212,
    Err_WL_ProfileLoadFailed = 8213,
    Err_WL_ProfileSaveFailed = 8214,
    Err_WL_ProfileCorrupted = 8215,
    Err_WL_ProfileNotFound = 8216,
    Err_WL_ProfilePermissionDenied = 8217,
    Err_WL_ProfileUnknownError = 8218,
    Err_WL_BackupFailed = 8219,
    Err_WL_BackupCorrupted = 8220,
    Err_WL_BackupNotFound = 8221,
    Err_WL_BackupPermissionDenied = 8222,
    Err_WL_BackupUnknownError = 8223,
    Err_WL_ExportFailedProfile = 8225,
    Err_WL_ExportFailedBackup = 8226,
    Err_WL_ExportFailedEffectSettings = 8227,
    Err_WL_ImportFailedProfile = 8241,
    Err_WL_ImportFailedBackup = 8242,
    Err_WL_ImportFailedEffectSettings = 8243,
    Err_WL_UnknownError = 12287,
    Err_ES_NotFound = 16385,
    Err_ES_NotConnected = 16386,
    Err_ES_FirmwareOutdated = 16387,
    Err_ES_InputResolutionError = 16388,
    Err_ES_OutputResolutionError = 16389,
    Err_ES_RecordingFailed = 16390,
    Err_ES_PlaybackFailed = 16391,
    Err_ES_CommunicationError = 16392,
    Err_ES_DriverIssue = 16393,
    Err_ES_UpdateFailed = 16394,
    Err_ES_HDMICaptureCardNotFound = 16396,
    Err_ES_HDMICaptureCardLoadFailed = 16397,
    Err_ES_HDMICaptureCardCrash = 16398,
    Err_ES_HDMICaptureCardUpdateRequired = 16399,
    Err_ES_HDMICaptureCardIncompatible = 16400,
    Err_ES_HDMICaptureCardTimeout = 16401,
    Err_ES_HDMICaptureCardConfigurationError = 16402,
    Err_ES_HDMICaptureCardCommunicationError = 16403,
    Err_ES_HDMICaptureCardPermissionDenied = 16404,
    Err_ES_HDMICaptureCardUnknownError = 16405,
    Err_ES_ProfileLoadFailed = 16406,
    Err_ES_ProfileSaveFailed = 16407,
    Err_ES_ProfileCorrupted = 16408,
    Err_ES_ProfileNotFound = 16409,
    Err_ES_ProfilePermissionDenied = 16410,
    Err_ES_ProfileUnknownError = 16411,
    Err_ES_BackupFailed = 16412,
    Err_ES_BackupCorrupted = 16413,
    Err_ES_BackupNotFound = 16414,
    Err_ES_BackupPermissionDenied = 16415,
    Err_ES_BackupUnknownError = 16416,
    Err_ES_ExportFailedProfile = 16417,
    Err_ES_ExportFailedBackup = 16418,
    Err_ES_ImportFailedProfile = 16433,
    Err_ES_ImportFailedBackup = 16434,
    Err_ES_UnknownError = 20479,
}
/// <summary>
/// This enum repeats ObvotoResultCode member for member with identical values. A numeric cast
/// between the two keeps its meaning only while both lists stay the same, so any change to one must
/// be made to the other.
/// </summary>
public enum ObvotoResultCodePM
{
    _OkFirst = 1,
    Ok = 1,
    OkNoDataChanged = 2,
    OkFileNotFound = 3,
    OkButIncomplete = 4,
    _OkLast = 63,
    ErrInvalidParameter = 64,
    ErrInvalidState = 65,
    ErrNotAvailable = 66,
    ErrNotSupported = 67,
    ErrNotFound = 68,
    ErrNotImplemented = 69,
    ErrNotInitialized = 70,
    ErrInsufficientMemory = 71,
    ErrInvalidFormat = 72,
    ErrInvalidOperation = 73,
    ErrInvalidCast = 74,
    ErrTimeOut = 75,
    ErrOutOfRange = 76,
    ErrResourceNotAvailable = 77,
    ErrConversionFailed = 78,
    ErrNoData = 79,
    ErrNullPointer = 80,
    ErrUnknown = 255,
    Err_OS_IncompatibleOperatingSystem = 272,
    Err_OS_OutdatedOperatingSystem = 273,
    Err_OS_AccountWithoutAdminRightsDetected = 288,
    Err_OS_UnsupportedOSLanguage = 304,
    Err_OS_WindowsNEditionFound = 320,
    Err_OS_ManagedWindowsSystem = 321,
    Err_OS_ManagedMacOSSystem = 336,
    Err_OS_WindowsPowerStateSleepFailed = 352,
    Err_OS_WindowsPowerStateShutdownFailed = 353,
    Err_OS_WindowsPowerStateRestartFailed = 354,
    Err_OS_WindowsPowerStateHibernateFailed = 355,
    Err_OS_MacOSPowerStateSleepFailed = 368,
    Err_OS_MacOSPowerStateRestartFailed = 369,
    Err_OS_MacOSPowerStateShutdownFailed = 370,
    Err_OS_UnknownError = 511,
    Err_SWU_AutoUpdateCheckFailed = 512,
    Err_SWU_AutoUpdateFailed = 513,
    Err_SWU_ManualUpdateCheckFailed = 514,
    Err_SWU_ManualUpdateFailed = 515,
    Err_SWU_CertificateError = 528,
    Err_SWU_UnknownError = 767,
    Err_FWU_AutoUpdateCheckFailed = 768,
    Err_FWU_AutoUpdateFailed = 769,
    Err_FWU_ManualUpdateCheckFailed = 770,
    Err_FWU_ManualUpdateFailed = 771,
    Err_FWU_Timeout = 772,
    Err_FWU_ContainerCorrupted = 800,
    Err_FWU_ContainerNotFound = 801,
    Err_FWU_ContainerPermissionDenied = 802,
    Err_FWU_ContainerNotSigned = 803,
    Err_FWU_ContainerNotVerified = 804,
    Err_FWU_ContainerSignatureError = 805,
    Err_FWU_ContainerUnknownError = 815,
    Err_FWU_UnknownError = 1023,
    Err_DEV_DeviceNotSupported = 1024,
    Err_DEV_HardwareSettingsNotStored = 1040,
    Err_DEV_HardwareSettingsNotRead = 1041,
    Err_DEV_DriverNotFound = 1072,
    Err_DEV_DeviceInDFUMode = 1073,
    Err_DEV_UnkwonError = 1279,
    Err_CONN_USBDeviceNotRecognized = 1280,
    Err_CONN_USBDeviceNotConnected = 1281,
    Err_CONN_USBDeviceNotSupported = 1282,
    Err_CONN_USBDeviceCommunicationError = 1283,
    Err_CONN_USBDeviceDriverIssue = 1284,
    Err_CONN_USBDeviceUpdateFailed = 1285,
    Err_CONN_USBDeviceUnknownError = 1295,
    Err_CONN_WifiNotEnabled = 1328,
    Err_CONN_WifiNotConnected = 1329,
    Err_CONN_WifiCommunicationError = 1330,
    Err_CONN_WifiDriverIssue = 1331,
    Err_CONN_WifiConfigurationError = 1332,
    Err_CONN_WifiUnknownError = 1343,
    Err_CONN_BluetoothNotEnabled = 1344,
    Err_CONN_BluetoothNotConnected = 1345,
    Err_CONN_BluetoothCommunicationError = 1346,
    Err_CONN_BluetoothDriverIssue = 1347,
    Err_CONN_BluetoothConfigurationError = 1348,
    Err_CONN_BluetoothUnknownError = 1359,
    Err_CONN_BluetoothLENotEnabled = 1360,
    Err_CONN_BluetoothLENotConnected = 1361,
    Err_CONN_BluetoothLECommunicationError = 1362,
    Err_CONN_BluetoothLEDriverIssue = 1363,
    Err_CONN_BluetoothLEConfigurationError = 1364,
    Err_CONN_BluetoothLEUnknownError = 1375,
    Err_CONN_EthernetNotEnabled = 1376,
    Err_CONN_EthernetNotConnected = 1377,
    Err_CONN_EthernetCommunicationError = 1378,
    Err_CONN_EthernetDriverIssue = 1379,
    Err_CONN_EthernetConfigurationError = 1380,
    Err_CONN_EthernetUnknownError = 1391,
    Err_CONN_PoENotEnabled = 1392,
    Err_CONN_PoENotConnected = 1393,
    Err_CONN_PoEHandshakeFailed = 1394,
    Err_CONN_PoECommunicationError = 1395,
    Err_CONN_PoEDriverIssue = 1396,
    Err_CONN_PoEConfigurationError = 1397,
    Err_CONN_PoEUnknownError = 1407,
    Err_CONN_UnknownError = 1535,
    Err_FS_FileNotFound = 1536,
    Err_FS_FileNotOpened = 1537,
    Err_FS_FileNotClosed = 1538,
    Err_FS_FileNotSaved = 1539,
    Err_FS_FileNotCreated = 1540,
    Err_FS_FileNotDeleted = 1541,
    Err_FS_FileNotRenamed = 1542,
    Err_FS_FileNotMoved = 1543,
    Err_FS_FileNotCopied = 1544,
    Err_FS_DirectoryNotFound = 1552,
    Err_FS_DirectoryNotOpened = 1553,
    Err_FS_DirectoryNotClosed = 1554,
    Err_FS_DirectoryNotCreated = 1555,
    Err_FS_DirectoryNotDeleted = 1556,
    Err_FS_DirectoryNotRenamed = 1557,
    Err_FS_DirectoryNotMoved = 1558,
    Err_FS_DirectoryNotCopied = 1559,
    Err_FS_PermissionDenied = 1568,
    Err_FS_InvalidFileFormat = 1584,
    Err_FS_InvalidFileName = 1585,
    Err_FS_InvalidDirectoryName = 1586,
    Err_FS_InvalidFilePath = 1587,
    Err_FS_InvalidDirectoryPath = 1588,
    Err_FS_InvalidFileSize = 1589,
    Err_FS_DiskFull = 1744,
    Err_FS_DiskError = 1745,
    Err_FS_DiskWriteError = 1746,
    Err_FS_DiskReadError = 1747,
    Err_FS_NotMounted = 1760,
    Err_FS_UnknownError = 1791,
    Err_IC_InternetConnectionUnknownError = 2047,
    Err_MP_InvalidCredentials = 1792,
    Err_MP_DownloadFailed = 1793,
    Err_MP_InstallationFailed = 1794,
    Err_MP_AutoUpdateFailed = 1795,
    Err_MP_SessionExpired = 1796,
    Err_MP_AccessDenied = 1797,
    Err_MP_InvalidResponse = 1798,
    Err_MP_InvalidRequest = 1799,
    Err_MP_LicenseInvalid = 1872,
    Err_MP_LicenseExpired = 1873,
    Err_MP_LicenseConsumed = 1874,
    Err_MP_UnknownError = 2047,
    Err_SD_NotFound = 4097,
    Err_SD_NotConnected = 4098,
    Err_SD_FirmwareOutdated = 4099,
    Err_SD_ButtonError = 4100,
    Err_SD_ProfileMissing = 4101,
    Err_SD_SoftwareCrash = 4102,
    Err_SD_CommunicationError = 4103,
    Err_SD_DriverIssue = 4104,
    Err_SD_UpdateFailed = 4105,
    Err_SD_PluginNotFound = 4107,
    Err_SD_PluginLoadFailed = 4108,
    Err_SD_PluginCrash = 4109,
    Err_SD_PluginUpdateRequired = 4110,
    Err_SD_PluginIncompatible = 4111,
    Err_SD_PluginTimeout = 4112,
    Err_SD_PluginConfigurationError = 4113,
    Err_SD_PluginCommunicationError = 4114,
    Err_SD_PluginPermissionDenied = 4115,
    Err_SD_PluginUnknownError = 4116,
    Err_SD_ProfileLoadFailed = 4117,
    Err_SD_ProfileSaveFailed = 4118,
    Err_SD_ProfileCorrupted = 4119,
    Err_SD_ProfileNotFound = 4120,
    Err_SD_ProfilePermissionDenied = 4121,
    Err_SD_ProfileUnknownError = 4122,
    Err_SD_BackupFailed = 4123,
    Err_SD_BackupCorrupted = 4124,
    Err_SD_BackupNotFound = 4125,
    Err_SD_BackupPermissionDenied = 4126,
    Err_SD_BackupUnknownError = 4127,
    Err_SD_ExportFailedAction = 4128,
    Err_SD_ExportFailedProfile = 4129,
    Err_SD_ExportFailedBackup = 4130,
    Err_SD_ImportFailedAction = 4144,
    Err_SD_ImportFailedProfile = 4145,
    Err_SD_ImportFailedBackup = 4146,
    Err_SD_UnknownError = 8191,
    Err_WL_NotFound = 8193,
    Err_WL_NotConnected = 8194,
    Err_WL_FirmwareOutdated = 8195,
    Err_WL_StoreConfigurationError = 8196,
    Err_WL_ProfileMissing = 8197,
    Err_WL_SoftwareCrash = 8198,
    Err_WL_CommunicationError = 8199,
    Err_WL_DriverIssue = 8200,
    Err_WL_UpdateFailed = 8201,
    Err_WL_VSTPluginNotFound = 8203,
    Err_WL_VSTPluginLoadFailed = 8204,
    Err_WL_VSTPluginCrash = 8205,
    Err_WL_VSTPluginUpdateRequired = 8206,
    Err_WL_VSTPluginIncompatible = 8207,
    Err_WL_VSTPluginTimeout = 8208,
    Err_WL_VSTPluginConfigurationError = 8209,
    Err_WL_VSTPluginCommunicationError = 8210,
    Err_WL_VSTPluginPermissionDenied = 8211,
    Err_WL_VSTPluginUnknownError = 8212,
    Err_WL_ProfileLoadFailed = 8213,
    Err_WL_ProfileSaveFailed = 8214,
    Err_WL_ProfileCorrupted = 8215,
    Err_WL_ProfileNotFound = 8216,
    Err_WL_ProfilePermissionDenied = 8217,
    Err_WL_ProfileUnknownError = 8218,
    Err_WL_BackupFailed = 8219,
    Err_WL_BackupCorrupted = 8220,
    Err_WL_BackupNotFound = 8221,
    Err_WL_BackupPermissionDenied = 8222,
    Err_WL_BackupUnknownError = 8223,
    Err_WL_ExportFailedProfile = 8225,
    Err_WL_ExportFailedBackup = 8226,
    Err_WL_ExportFailedEffectSettings = 8227,
    Err_WL_ImportFailedProfile = 8241,
    Err_WL_ImportFailedBackup = 8242,
    Err_WL_ImportFailedEffectSettings = 8243,
    Err_WL_UnknownError = 12287,
    Err_ES_NotFound = 16385,
    Err_ES_NotConnected = 16386,
    Err_ES_FirmwareOutdated = 16387,
    Err_ES_InputResolutionError = 16388,
    Err_ES_OutputResolutionError = 16389,
    Err_ES_RecordingFailed = 16390,
    Err_ES_PlaybackFailed = 16391,
    Err_ES_CommunicationError = 16392,
    Err_ES_DriverIssue = 16393,
    Err_ES_UpdateFailed = 16394,
    Err_ES_HDMICaptureCardNotFound = 16396,
    Err_ES_HDMICaptureCardLoadFailed = 16397,
    Err_ES_HDMICaptureCardCrash = 16398,
    Err_ES_HDMICaptureCardUpdateRequired = 16399,
    Err_ES_HDMICaptureCardIncompatible = 16400,
    Err_ES_HDMICaptureCardTimeout = 16401,
    Err_ES_HDMICaptureCardConfigurationError = 16402,
    Err_ES_HDMICaptureCardCommunicationError = 16403,
    Err_ES_HDMICaptureCardPermissionDenied = 16404,
    Err_ES_HDMICaptureCardUnknownError = 16405,
    Err_ES_ProfileLoadFailed = 16406,
    Err_ES_ProfileSaveFailed = 16407,
    Err_ES_ProfileCorrupted = 16408,
    Err_ES_ProfileNotFound = 16409,
    Err_ES_ProfilePermissionDenied = 16410,
    Err_ES_ProfileUnknownError = 16411,
    Err_ES_BackupFailed = 16412,
    Err_ES_BackupCorrupted = 16413,
    Err_ES_BackupNotFound = 16414,
    Err_ES_BackupPermissionDenied = 16415,
    Err_ES_BackupUnknownError = 16416,
    Err_ES_ExportFailedProfile = 16417,
    Err_ES_ExportFailedBackup = 16418,
    Err_ES_ImportFailedProfile = 16433,
    Err_ES_ImportFailedBackup = 16434,
    Err_ES_UnknownError = 20479,
}
/// <summary>
/// Values are decimal USB product ids. Each device with a firmware-update mode has a _DFU id equal
/// to its normal id + 1, for example WaveXLR 125 and WaveXLR_DFU 126. Wave_Virtual_USB (150) and
/// WaveNeo (152) have no _DFU partner, so the +1 rule cannot be applied blindly. For example, 151
/// and 153 are not members.
/// </summary>
public enum ObvotoUSBProductID
{
    Wave1 = 110,
    Wave1_DFU = 111,
    Wave3 = 112,
    Wave3_DFU = 113,
    WaveXLR = 125,
    WaveXLR_DFU = 126,
    Wave_Virtual_USB = 150,
    WaveNeo = 152,
    WaveXLR_Dock = 166,
    WaveXLR_Dock_DFU = 167,
    WaveXLR_Pro = 180,
    WaveXLR_Pro_DFU = 181,
    WaveXLR_MK2 = 182,
    WaveXLR_MK2_DFU = 183,
    WaveXLR_Dock_MK2 = 199,
    WaveXLR_Dock_MK2_DFU = 200,
    Wave3_MK2 = 202,
    Wave3_MK2_DFU = 203,
}
/// <summary>
/// Members run 0 to 5 with no gaps, one table per device family and quantity. Some tables are
/// shared across devices, such as Wave1_3MicGain covering both Wave1 and Wave3.
/// </summary>
public enum WaveLookupTable
{
    Wave1_3HeadphoneVolume = 0,
    Wave1_3MicGain = 1,
    WaveXLRMicGain = 2,
    WaveXLRHeadphoneVolume = 3,
    WaveNeoMicGain = 4,
    WaveMK2HeadphoneVolume = 5,
}

namespace Obvoto.EventTracking
{
    /// <summary>
    /// Every enum in this namespace uses -1 for Invalid. As a result, default(T), which is 0, is a
    /// real member rather than Invalid, so a field that was never set reads as Unknown, HDMI,
    /// Twitch and so on. Invalid has to be assigned explicitly.
    /// </summary>
    public enum AudioDeviceType
    {
        Invalid = -1,
        Unknown = 0,
        Input = 1,
        Output = 2,
        /// <summary>
        /// InputOutput is 3, which equals Input | Output (1 | 2) numerically. The enum has no
        /// [Flags] attribute, though, so ToString of 3 gives InputOutput, not a combined name.
        /// </summary>
        InputOutput = 3,
    }
    /// <summary>
    /// HDMI is 0, so an AudioInput left at its default value reads as HDMI, not Invalid.
    /// </summary>
    public enum AudioInput
    {
        Invalid = -1,
        HDMI = 0,
        Analog = 1,
    }
    public enum ChatProvider
    {
        Invalid = -1,
        Twitch = 0,
        Kick = 1,
        YouTube = 2,
    }
    /// <summary>
    /// NoTheme (0) is separate from System (3). Unlike EWLWThemeMode, Light is 1 and Dark is 2
    /// here.
    /// </summary>
    public enum ColorTheme
    {
        Invalid = -1,
        NoTheme = 0,
        Light = 1,
        Dark = 2,
        System = 3,
    }
    /// <summary>
    /// Compressor is 0, so an unset DSPSettingType reads as Compressor.
    /// </summary>
    public enum DSPSettingType
    {
        Invalid = -1,
        Compressor = 0,
        Expander = 1,
        EQBand = 2,
        LowCutFilter = 3,
        VoiceTune = 4,
        ClipGuard = 5,
        PantomPower = 6,
        LowImpedance = 7,
        HighPower = 8,
    }
    /// <summary>
    /// Unknown is 16, the last value, not 0. An unset DeviceConnection reads as BuiltIn, and new
    /// connection kinds added after Unknown would push it out of the last position.
    /// </summary>
    public enum DeviceConnection
    {
        Invalid = -1,
        BuiltIn = 0,
        USB = 1,
        Bluetooth = 2,
        BluetoothLE = 3,
        HDMI = 4,
        DisplayPort = 5,
        Thunderbolt = 6,
        AirPlay = 7,
        Aggregate = 8,
        AutoAggregate = 9,
        Virtual = 10,
        PCI = 11,
        FireWire = 12,
        AVB = 13,
        ContinuityCaptureWired = 14,
        ContinuityCaptureWireless = 15,
        Unknown = 16,
    }
    public enum DeviceType
    {
        Invalid = -1,
        Camera = 0,
        CaptureDevice = 1,
        Prompter = 2,
        Microphone = 3,
        AudioMixDevice = 4,
        AudioOutputDevice = 5,
    }
    public enum EDIDInputMode
    {
        Invalid = -1,
        Internal = 0,
        Display = 1,
        Merged = 2,
    }
    /// <summary>
    /// These are the destinations tracking events are written to. FileLog is 0, so a sink target
    /// that was never set reads as FileLog.
    /// </summary>
    public enum EET_SinkTarget
    {
        Invalid = -1,
        FileLog = 0,
        MParticle = 1,
        DataMaster = 2,
    }
    /// <summary>
    /// Each value names the kind of payload carried with a tracking event. The values run 0 to 19
    /// with no gaps, so a new kind added at the end takes 20 and keeps every existing number
    /// unchanged.
    /// </summary>
    public enum EventDataType
    {
        Invalid = -1,
        PerformanceData = 0,
        EnumInt = 1,
        PrompterMode = 2,
        PrompterScrollMode = 3,
        ChatProvider = 4,
        FormatString = 5,
        PreviewRenderTarget = 6,
        StartStopPaused = 7,
        ScriptChannelInfo = 8,
        VideoFormat = 9,
        FormatInfo = 10,
        RecordingInfo = 11,
        AdditionalDeviceInfo = 12,
        AdditionalRecordingInfo = 13,
        AdditionalAudioDeviceInfo = 14,
        DSPSettingsList = 15,
        AudioInputsList = 16,
        AudioOutputsList = 17,
        WaveLinkSnapshotData = 18,
        WaveCastSnapshotData = 19,
    }
}
