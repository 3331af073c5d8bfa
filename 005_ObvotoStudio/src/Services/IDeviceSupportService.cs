/*
 * Wraps the video device support library: the initialize members set it up, OpenDevice turns a
 * device id into the EGAVDS_DEVICE_HANDLE that nearly every other member takes, and CloseDevice
 * ends that handle. Most reads return an EGAVDSResult with the value in an out parameter, while
 * list and firmware-info members return values directly. Supports* members report per handle
 * whether a feature applies.
 */
using System.Collections.Generic;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.System.Power;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines the operations for managing video device interactions, including device lifecycle,
/// configuration, and firmware updates through the EGAVideoDeviceSupport library.
/// </summary>
public interface IDeviceSupportService
{
  /// <summary>
  /// Checks if firmware update can be triggered.
  /// </summary>
  /// <param name="inHandle">Input device handle.</param>
  bool CanPerformFirmwareUpdate(EGAVDS_DEVICE_HANDLE inHandle);

  /// <summary>
  /// Closes the communication with the device.
  /// </summary>
  /// <param name="ioDeviceHandle">The device handle.</param>
  void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle);

  /// <summary>
  /// Library-wide teardown matching the two initialize members; it takes no handle, so it is not
  /// tied to any single device.
  /// </summary>
  void EGAVDS_Deinitialize();

  /// <summary>
  /// Initializes the library for use.
  /// </summary>
  /// <param name="inInitializeParams">Input initialize params.</param>
  /// <param name="enableLogRedirect">Redirect logging information to the debug output.</param>
  EGAVDSResult EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS inInitializeParams, bool enableLogRedirect);
  /// <summary>
  /// Alternative setup that takes a JSON file path instead of a params structure and has no log
  /// redirect flag.
  /// </summary>
  EGAVDSResult EGAVDS_InitializeWithJSONFile(string path);

  /// <summary>
  /// Starts a firmware update.
  /// </summary>
  /// <param name="inHandle">Input device handle.</param>
  /// <param name="inFirmwareType">Input firmware type.</param>
  /// <param name="inFirmwarePath">Input firmware file path.</param>
  /// <param name="inWaitForDeviceToReappear">Execute blocking firmware update.</param>
  EGAVDSResult ExecuteFirmwareUpdate(EGAVDS_DEVICE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFirmwarePath, bool inWaitForDeviceToReappear);

  /// <summary>
  /// Read side of SetAudioInputSelection; SupportsAudioInputSelection reports whether the handle
  /// offers this feature.
  /// </summary>
  EGAVDSResult GetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_AUDIO_INPUT outAudioInput);
  /// <summary>
  /// Works from a device path string, not a handle, so it needs no prior OpenDevice call.
  /// </summary>
  EGAVDSResult GetDeviceInfo(string devicePath, out EGAVDS_DEVICE_INFO outDeviceInfo);
  EGAVDSResult GetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID_MODE edidMode);
  /// <summary>
  /// Returns the firmware info directly instead of an EGAVDSResult, and takes a file path besides
  /// the handle and firmware type.
  /// </summary>
  EGAVDSFirmwareInfo GetFirmwareInfo(EGAVDS_DEVICE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFilePath);
  EGAVDSResult GetFirmwareVersionString(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDSFirmwareVersionString outVersionString);

  /// <summary>
  /// Gets firmware update state.
  /// </summary>
  /// <param name="inHandle">Input device handle.</param>
  EGAVDSFirmwareUpdateState GetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE inHandle);

  /// <summary>
  /// HDR tonemapping, video scaler, color range, USB pipe mode and 10G speed each follow the same
  /// shape: a Get with an out value, a Set, and a Supports check for the handle.
  /// </summary>
  EGAVDSResult GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
  /// <summary>
  /// Hidden, installed and visible firmware lists come back as List values with no result code.
  /// </summary>
  List<EGAVDSFirmwareInfo> GetHiddenUpdates(EGAVDS_DEVICE_HANDLE inHandle);
  List<EGAVDSFirmwareInfo> GetInstalledFirmwareInfos(EGAVDS_DEVICE_HANDLE inHandle);
  /// <summary>
  /// Line-in gain is read as current, default, maximum and minimum long values, the same type
  /// SetLineInAudioGain accepts; SupportsLineInAudioGainControl reports availability.
  /// </summary>
  EGAVDSResult GetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGain);
  EGAVDSResult GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainDefault);
  EGAVDSResult GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMax);
  EGAVDSResult GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE inHandle, out long outAudioGainMin);
  List<EGAVDS_PREFERRED_COLOR_SPACE> GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE inHandle);
  EGAVDSResult GetSignalStatus(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SIGNAL_STATUS outSignalStatus);
  EGAVDSResult GetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_USB_PIPE_MODE outPipeMode);
  EGAVDSResult GetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
  EGAVDSResult GetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_COLOR_RANGE outColorRange);
  EGAVDSResult GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsEnabled);
  List<EGAVDSFirmwareInfo> GetVisibleUpdates(EGAVDS_DEVICE_HANDLE inHandle);
  /// <summary>
  /// Support can be tested from a device path here, or from raw IDs through IsDeviceSupported, with
  /// TryGetVidPid able to extract VID and PID from a path.
  /// </summary>
  bool IsDeviceAtPathSupported(string inDevicePath);
  bool IsDeviceOpen(EGAVDS_DEVICE_HANDLE inHandle);
  bool IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd);
  EGAVDSResult IsVideoHDR(EGAVDS_DEVICE_HANDLE inHandle, out bool outIsHDR);
  /// <summary>
  /// The handle written here is what CloseDevice releases and IsDeviceOpen checks.
  /// </summary>
  EGAVDSResult OpenDevice(string inDeviceId, out EGAVDS_DEVICE_HANDLE outDeviceHandle);
  EGAVDSResult SetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_AUDIO_INPUT audioInput);
  EGAVDSResult SetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_MODE mode);
  /// <summary>
  /// SetEDID takes a file path, whereas SetEDIDMode takes an EGAVDS_EDID_MODE value.
  /// </summary>
  EGAVDSResult SetEDID(EGAVDS_DEVICE_HANDLE inHandle, string filePath);
  EGAVDSResult SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable);
  EGAVDSResult SetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, long inValue);
  EGAVDSResult SetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_USB_PIPE_MODE inPipeMode);
  EGAVDSResult SetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, bool enable);
  EGAVDSResult SetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_COLOR_RANGE inColorRange);
  EGAVDSResult SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool enable);
  bool SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsEDIDMode(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle);
  bool SupportsVideoScaler(EGAVDS_DEVICE_HANDLE inHandle);
  bool TryGetVidPid(string inDevicePath, out int outVid, out int outPid);
  EGAVDSResult GetSPDInfo(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_SPD_INFO outSPDInfo);
  EGAVDSResult ResetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE inHandle);
  /// <summary>
  /// Custom EDIDs come back as an EgavdsEdidVector; SetCustomEDID takes a file path, while
  /// GetCustomEDID and GetDefaultEDID each return a single EGAVDS_EDID.
  /// </summary>
  EGAVDSResult GetCustomEDIDList(EGAVDS_DEVICE_HANDLE inHandle, out EgavdsEdidVector edidList);
  EGAVDSResult SetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, string edidFilePath);
  EGAVDSResult GetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid);
  EGAVDSResult GetDefaultEDID(EGAVDS_DEVICE_HANDLE inHandle, out EGAVDS_EDID edid);
  bool SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE inHandle);
  EGAVDSResult IsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE inHandle, out bool isConnected);
  EGAVDSResult GetIsConnectionOK(EGAVDS_DEVICE_HANDLE inHandle, out bool isConnectionOK);
  /// <summary>
  /// GetEDIDVRRMode takes no device handle, while RequiresVRRSwitch and SetEDIDVRRMode do.
  /// </summary>
  bool RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE inHandle);
  EGAVDSResult GetEDIDVRRMode(out EGAVDS_EDID_VRR_MODE outEdidVrrMode);
  EGAVDSResult SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_VRR_MODE edidVrrMode);
}
