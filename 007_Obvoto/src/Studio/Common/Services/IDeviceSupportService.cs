/*
 * Declares the contract the studio uses to reach the EGAV device-support layer: library setup and
 * teardown, capture devices, cameras, firmware updates and device enumeration. Most calls return
 * an EGAVDSResult status and hand data back through out parameters, while Supports*, Is* and
 * list-returning calls give their answer directly with no status. Three handle types carry work
 * between calls: EGAVDS_DEVICE_HANDLE for capture devices, CAMERA_DEVICE_HANDLE for cameras and
 * FIRMWARE_UPDATE_HANDLE for updates. Because these are distinct types, the compiler rejects
 * passing a camera handle to a capture call or the reverse.
 */
using System.Collections.Generic;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Enumeration;
using DeviceSupportGlobalNs = Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// Exposes the device-support calls as an interface, so consumers depend on this contract and not
/// on a concrete binding.
/// </summary>
public interface IDeviceSupportService
{
    /// <summary>
    /// Two setup entry points exist: one takes a parameter struct plus a log-redirect flag, the
    /// next takes a JSON file path. Both report through an EGAVDSResult.
    /// </summary>
    EGAVDSResult EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS inInitializeParams, bool enableLogRedirect);
    EGAVDSResult EGAVDS_InitializeWithJSONFile(string path);
    /// <summary>
    /// The manifest is passed as a JSON string, not as a path like the file-based initializer
    /// above.
    /// </summary>
    EGAVDSResult EGAVDS_SetAssetManifest(string assetManifestJson);
    void EGAVDS_Deinitialize();
    /// <summary>
    /// Follows the Try pattern. C# forces both out ints to be assigned even on a false return, so
    /// only a true result makes them meaningful. The int VID and PID it yields match the parameter
    /// types of IsDeviceSupported.
    /// </summary>
    bool TryGetVidPid(string inDevicePath, out int outVid, out int outPid);
    EGAVDSResult GetDeviceInfo(string devicePath, out EGAVDS_DEVICE_INFO outDeviceInfo);
    /// <summary>
    /// A FIRMWARE_UPDATE_HANDLE can come from a capture handle here or from a camera handle on the
    /// next line. Either one then feeds every firmware call below, so update code can serve both
    /// kinds of device.
    /// </summary>
    EGAVDSResult GetFirmwareInterface(EGAVDS_DEVICE_HANDLE inHandle, out FIRMWARE_UPDATE_HANDLE outHandler);
    EGAVDSResult Camera_GetFirmwareInterface(CAMERA_DEVICE_HANDLE inHandle, out FIRMWARE_UPDATE_HANDLE outHandler);
    bool CanPerformFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandler);
    EGAVDSResult ExecuteFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandler, EGAVDSFirmwareType inFirmwareType, string inFirmwarePath);
    /// <summary>
    /// Returns the info directly with no status, so a failure cannot be told apart through a result
    /// code.
    /// </summary>
    EGAVDSFirmwareInfo GetFirmwareInfo(FIRMWARE_UPDATE_HANDLE inHandler, EGAVDSFirmwareType inFirmwareType, string inFilePath);
    EGAVDSResult GetFirmwareVersionString(FIRMWARE_UPDATE_HANDLE inHandler, out EGAVDSFirmwareVersionString outVersionString);
    /// <summary>
    /// Installed, visible and hidden updates each come back as a separate List of
    /// EGAVDSFirmwareInfo for the same firmware handle.
    /// </summary>
    List<EGAVDSFirmwareInfo> GetInstalledFirmwareInfos(FIRMWARE_UPDATE_HANDLE inHandler);
    EGAVDSFirmwareUpdateState GetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandler);
    List<EGAVDSFirmwareInfo> GetVisibleUpdates(FIRMWARE_UPDATE_HANDLE inHandler);
    List<EGAVDSFirmwareInfo> GetHiddenUpdates(FIRMWARE_UPDATE_HANDLE inHandler);
    /// <summary>
    /// Together with GetFirmwareUpdateState, this lets a caller inspect the update state and then
    /// return it to a starting point.
    /// </summary>
    EGAVDSResult ResetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandler);
    EGAVDSResult GetCurrentCaptureDeviceInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_DEVICE_INFO outDeviceInfo);
    EGAVDSResult GetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_AUDIO_INPUT outAudioInput);
    EGAVDSResult GetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID_MODE edidMode);
    EGAVDSResult GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
    /// <summary>
    /// Gain values are long throughout. The current, default, min and max getters give the bounds
    /// that a value passed to SetLineInAudioGain is expected to fit.
    /// </summary>
    EGAVDSResult GetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGain);
    EGAVDSResult GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainDefault);
    EGAVDSResult GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMax);
    EGAVDSResult GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMin);
    /// <summary>
    /// Returns the list directly, with no result code to signal failure.
    /// </summary>
    List<EGAVDS_PREFERRED_COLOR_SPACE> GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE inHandle);
    EGAVDSResult GetSignalStatus(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SIGNAL_STATUS outSignalStatus);
    EGAVDSResult GetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_USB_PIPE_MODE outPipeMode);
    EGAVDSResult GetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
    EGAVDSResult GetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_COLOR_RANGE outColorRange);
    EGAVDSResult GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
    /// <summary>
    /// Checks support by device path. IsDeviceSupported does the same from raw VID, PID, a USB flag
    /// and a bcd value.
    /// </summary>
    bool IsDeviceAtPathSupported(string inDevicePath);
    bool IsDeviceOpen(EGAVDS_DEVICE_HANDLE inHandle);
    bool IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd);
    EGAVDSResult GetIsVideoHDR(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsHDR);
    EGAVDSResult GetIsVideoVRR(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsVRR);
    /// <summary>
    /// A capture handle can be opened from a string id or, on the next line, from a
    /// DeviceGroupInfo. Both yield the same handle type, so later calls need not know which path
    /// opened it.
    /// </summary>
    EGAVDSResult OpenDevice(string inDeviceId, out EGAVDS_DEVICE_HANDLE outDeviceHandle);
    EGAVDSResult OpenLogicalDevice(DeviceGroupInfo groupInfo, out EGAVDS_DEVICE_HANDLE outDeviceHandle);
    /// <summary>
    /// Takes the handle by value and returns nothing, so any failure to close is not reported to
    /// the caller.
    /// </summary>
    void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle);
    EGAVDSResult SetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_AUDIO_INPUT audioInput);
    EGAVDSResult SetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_MODE mode);
    EGAVDSResult SetEDID(EGAVDS_DEVICE_HANDLE inHandle, string filePath);
    EGAVDSResult SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable);
    EGAVDSResult SetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, long inValue);
    /// <summary>
    /// Polling has two separate switches, enabled and paused, and only the paused state can be read
    /// back.
    /// </summary>
    EGAVDSResult SetPollingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable);
    EGAVDSResult SetPollingPaused(EGAVDS_DEVICE_HANDLE inHandle, bool inPaused);
    bool IsPollingPaused(EGAVDS_DEVICE_HANDLE inHandle);
    /// <summary>
    /// IsRebinding lets a caller ask whether a rebind started here is still in progress.
    /// </summary>
    EGAVDSResult RebindDevice(EGAVDS_DEVICE_HANDLE inHandle);
    bool IsRebinding(EGAVDS_DEVICE_HANDLE inHandle);
    /// <summary>
    /// Begin and End form a pair around a device operation. Begin takes an int timeout, and each
    /// returns its own status.
    /// </summary>
    EGAVDSResult BeginDeviceOperation(EGAVDS_DEVICE_HANDLE inHandle, int timeoutMs);
    EGAVDSResult EndDeviceOperation(EGAVDS_DEVICE_HANDLE inHandle);
    EGAVDSResult SetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_USB_PIPE_MODE inPipeMode);
    EGAVDSResult SetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, bool enable);
    EGAVDSResult SetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_COLOR_RANGE inColorRange);
    EGAVDSResult SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool enable);
    bool SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle);
    bool SupportsEDIDMode(EGAVDS_DEVICE_HANDLE inHandle);
    bool RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE inHandle);
    EGAVDSResult GetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID_VRR_MODE vrrMode);
    EGAVDSResult SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_VRR_MODE mode);
    bool SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE inHandle);
    bool SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE inHandle);
    bool SupportsPictureSettings(EGAVDS_DEVICE_HANDLE inHandle);
    /// <summary>
    /// Brightness, contrast and saturation each follow the same shape: current value, min, max and
    /// setter, all as int, with SupportsPictureSettings as the gate.
    /// </summary>
    EGAVDSResult GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, out int outValue);
    EGAVDSResult GetPictureSettingsBrightnessMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue);
    EGAVDSResult GetPictureSettingsBrightnessMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue);
    EGAVDSResult SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, int inValue);
    EGAVDSResult GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, out int outValue);
    EGAVDSResult GetPictureSettingsContrastMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue);
    EGAVDSResult GetPictureSettingsContrastMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue);
    EGAVDSResult SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, int inValue);
    EGAVDSResult GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, out int outValue);
    EGAVDSResult GetPictureSettingsSaturationMin(EGAVDS_DEVICE_HANDLE inHandle, out int outMinValue);
    EGAVDSResult GetPictureSettingsSaturationMax(EGAVDS_DEVICE_HANDLE inHandle, out int outMaxValue);
    EGAVDSResult SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, int inValue);
    bool SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE inHandle);
    bool SupportsForceUSBSpeed10GSetting(EGAVDS_DEVICE_HANDLE inHandle);
    /// <summary>
    /// Capture bus info takes a capture handle. The camera version further down takes a camera
    /// handle but returns the same struct type.
    /// </summary>
    EGAVDSResult Capture_GetBusConnectionInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_BUS_CONNECTION_INFO outInfo);
    bool SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle);
    bool SupportsVideoScaler(EGAVDS_DEVICE_HANDLE inHandle);
    EGAVDSResult GetSPDInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SPD_INFO outSPDInfo);
    /// <summary>
    /// The custom EDID list comes back as an EgavdsEdidVector. SetCustomEDID then takes a file
    /// path, not an entry from that list.
    /// </summary>
    EGAVDSResult GetCustomEDIDList(EGAVDS_DEVICE_HANDLE inHandle, out EgavdsEdidVector edidList);
    EGAVDSResult SetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, string edidFilePath);
    EGAVDSResult GetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid);
    EGAVDSResult GetDefaultEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid);
    bool SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE inHandle);
    EGAVDSResult GetIsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE inHandle, out bool isConnected);
    /// <summary>
    /// The camera manager has its own initialize and deinitialize pair, separate from
    /// EGAVDS_Initialize.
    /// </summary>
    EGAVDSResult CameraManager_Initialize();
    void CameraManager_Deinitialize();
    /// <summary>
    /// Opening a camera takes a CAMERA_DEVICE_ID and produces the CAMERA_DEVICE_HANDLE used by
    /// every Camera_ call below.
    /// </summary>
    EGAVDSResult Camera_OpenDevice(CAMERA_DEVICE_ID inDeviceId, out CAMERA_DEVICE_HANDLE outDeviceHandle);
    void Camera_CloseDevice(CAMERA_DEVICE_HANDLE ioDeviceHandle);
    void Camera_FreeDevices(CAMERA_DEVICE_INFO inDeviceInfos);
    /// <summary>
    /// Type and name are returned directly, without a status.
    /// </summary>
    CAMERA_DEVICE_TYPE Camera_GetDeviceType(CAMERA_DEVICE_HANDLE inDeviceHandle);
    string Camera_GetDeviceName(CAMERA_DEVICE_HANDLE inDeviceHandle);
    EGAVDSResult Camera_GetCapabilities(CAMERA_DEVICE_HANDLE inDeviceHandle, out uint outCapabilities);
    /// <summary>
    /// The alias ties this struct to the Obvoto.EGAVDeviceSupport namespace by full name, the same
    /// namespace the alias at the top refers to.
    /// </summary>
    EGAVDSResult Camera_GetBusConnectionInfo(CAMERA_DEVICE_HANDLE inDeviceHandle, out DeviceSupportGlobalNs.EGAVDS_BUS_CONNECTION_INFO outInfo);
    EGAVDSResult Camera_GetSupportedProperties(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_UVC_PROPERTY_FLAGS outProperties);
    /// <summary>
    /// UVC properties have two views: raw, through Camera_GetUVCProperty and an int setter, and UI,
    /// through CameraUiProperty, a list of reachable values and a double setter.
    /// </summary>
    EGAVDSResult Camera_GetUVCProperty(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out CAMERA_UVC_PROPERTY outProperty);
    EGAVDSResult Camera_GetUVCPropertyUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out CameraUiProperty outProperty);
    EGAVDSResult Camera_GetUVCPropertyUIValues(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out IReadOnlyList<CameraUiReachableValue> outValues);
    EGAVDSResult Camera_SetUVCValue(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, int inValue);
    EGAVDSResult Camera_SetUVCValueUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, double inValue);
    EGAVDSResult Camera_SetUVCDefault(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId);
    /// <summary>
    /// One-time auto takes a uint bit set. Camera_GetSupportedOneTimeAutoFlags returns the bits the
    /// device accepts in the same uint form.
    /// </summary>
    EGAVDSResult Camera_TriggerOneTimeAuto(CAMERA_DEVICE_HANDLE inDeviceHandle, uint inFlags);
    EGAVDSResult Camera_GetSupportedOneTimeAutoFlags(CAMERA_DEVICE_HANDLE inDeviceHandle, out uint outFlags);
    EGAVDSResult Camera_Reboot(CAMERA_DEVICE_HANDLE inDeviceHandle);
    EGAVDSResult Camera_GetCameraState(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_STATE outCameraState);
    EGAVDSResult Camera_GetFeatures(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_FEATURES outFeatures);
    EGAVDSResult Camera_GetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_VIDEO_MODE outVideoMode);
    EGAVDSResult Camera_SetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_VIDEO_MODE inVideoMode);
    EGAVDSResult Camera_SaveSettingsToDefault(CAMERA_DEVICE_HANDLE inDeviceHandle);
    EGAVDSResult Camera_ResetToFactoryDefaults(CAMERA_DEVICE_HANDLE inDeviceHandle);
    /// <summary>
    /// Auto-lock is per property: query support, then set or read the lock for that property id.
    /// </summary>
    EGAVDSResult Camera_IsPropertyAutoLockSupported(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out bool outIsSupported);
    EGAVDSResult Camera_SetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, bool inEnable);
    EGAVDSResult Camera_GetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyID, out bool outLocked);
    /// <summary>
    /// Frame presets are addressed by int index. Set, save, get and rename all take that index,
    /// while the PTZ and selected-index getters return one.
    /// </summary>
    EGAVDSResult Camera_SetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex);
    EGAVDSResult Camera_SaveFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex);
    EGAVDSResult Camera_GetFramePresetIndexFromPTZ(CAMERA_DEVICE_HANDLE inDeviceHandle, out int outIndex);
    EGAVDSResult Camera_IsFramePresetTransitioning(CAMERA_DEVICE_HANDLE inDeviceHandle, out bool outTransitioning);
    EGAVDSResult Camera_GetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, out CameraFramePreset outPreset);
    EGAVDSResult Camera_SetFramePresetName(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, string inName);
    EGAVDSResult Camera_GetSelectedFramePresetIndex(CAMERA_DEVICE_HANDLE inDeviceHandle, out int outIndex);
    /// <summary>
    /// Focus presets use the CAMERA_FOCUS_PRESET enum rather than an int index.
    /// </summary>
    EGAVDSResult Camera_SetFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset);
    EGAVDSResult Camera_SaveFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset);
    EGAVDSResult Camera_GetFocusPresetIndexFromDevice(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_FOCUS_PRESET outIndex);
    EGAVDSResult Camera_SetPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle, bool inPause);
    bool Camera_IsPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle);
    bool Camera_IsDeviceReady(CAMERA_DEVICE_HANDLE inDeviceHandle);
    /// <summary>
    /// Binning mode is read and written as one CAMERA_BINNING_MODE_SETTINGS value.
    /// </summary>
    EGAVDSResult Camera_GetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, out CAMERA_BINNING_MODE_SETTINGS outMode);
    EGAVDSResult Camera_SetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_BINNING_MODE_SETTINGS inMode);
    /// <summary>
    /// Enumeration returns a list handle and a count. Parents are then read by index, children by a
    /// parent index plus a child index bounded by GetChildCount. FreeDeviceList takes the same
    /// handle once reading is done.
    /// </summary>
    EGAVDSResult EnumerateDevices(out EGAVDS_DEVICE_LIST_HANDLE outList, out int outCount);
    EGAVDSResult GetDeviceInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inIndex, out EGAVDS_LOGICAL_PARENT_INFO outInfo);
    /// <summary>
    /// Takes only a device type enum, so it needs no open handle or list.
    /// </summary>
    EGAVDSResult GetDeviceTypeInfo(EGAVDS_OBVOTO_DEVICE_TYPE deviceType, out EGAVDS_DEVICE_TYPE_INFO outInfo);
    EGAVDSResult GetChildCount(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, out int outChildCount);
    EGAVDSResult GetChildInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, int inChildIndex, out EGAVDS_LOGICAL_CHILD_INFO outChildInfo);
    void FreeDeviceList(EGAVDS_DEVICE_LIST_HANDLE ioList);
}
