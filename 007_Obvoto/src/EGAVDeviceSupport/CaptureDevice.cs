/*
 * Wraps one native capture-device object in a disposable .NET class. Each instance holds a
 * HandleRef to the native pointer and a flag saying whether this wrapper must delete it. Every
 * instance method forwards that pointer and its arguments to a matching EGAVDSPINVOKE function and
 * casts integer results to EGAVDSResult. Most settings repeat a Supports…, Get…, Get…Default and
 * Set… pattern, returning values through ref parameters or through caller-supplied wrapper objects
 * passed by pointer. The public constructor creates and owns a fresh native object that Dispose or
 * the finalizer deletes once, while the static methods need no instance at all.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CaptureDevice : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until a native
  /// call that receives it returns, so the finalizer cannot delete the object during that call. It
  /// becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native object. It is cleared
  /// before deletion, or when swigRelease hands ownership away, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer without creating anything. CaptureManager.GetCaptureDevice passes
  /// false here, so disposing that wrapper only drops the handle and leaves the native device in
  /// place.
  /// </summary>
  internal CaptureDevice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields the handle to hand to native calls. A null wrapper becomes a zero pointer instead of
  /// raising a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(CaptureDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers the native pointer to a new owner. Without ownership it throws ApplicationException.
  /// The flag is cleared before Dispose, so Dispose only zeroes this wrapper's handle, and the
  /// returned pointer is still live. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(CaptureDevice obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It deletes
  /// an owned native object that would otherwise stay allocated.
  /// </summary>
  ~CaptureDevice() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Skips the finalizer after an explicit Dispose. The handle is already zero at that point, so
    // a later Dispose(false) would do nothing anyway.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so two Dispose calls, or Dispose racing the finalizer, cannot both reach
  /// the delete. The disposing argument is not read, so both paths do the same work. Afterward the
  /// handle is zero, and any later instance method sends a zero pointer to the native layer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before delete_CaptureDevice, so a repeated call finds nothing left
          // to delete.
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CaptureDevice(swigCPtr);
        }
        // Zeroed for owned and borrowed pointers alike, so a second Dispose returns at the Handle
        // check.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native object and takes ownership (true), so this wrapper's Dispose or finalizer
  /// deletes it.
  /// </summary>
  public CaptureDevice() : this(EGAVDSPINVOKE.new_CaptureDevice(), true) {
  }

  /// <summary>
  /// The two Open overloads call different native entries. The _SWIG_0 entry receives
  /// inEnablePolling and the _SWIG_1 entry has no polling argument. The device handle goes as its
  /// native pointer, so a null inDeviceHandle is sent as zero.
  /// </summary>
  public EGAVDSResult Open(string inDeviceId, EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inEnablePolling) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_Open__SWIG_0(swigCPtr, inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEnablePolling);
  }

  public EGAVDSResult Open(string inDeviceId, EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_Open__SWIG_1(swigCPtr, inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public void Close() {
    EGAVDSPINVOKE.CaptureDevice_Close(swigCPtr);
  }

  public bool IsOpen() {
    return EGAVDSPINVOKE.CaptureDevice_IsOpen(swigCPtr);
  }

  /// <summary>
  /// The caller supplies outInfo and only its native pointer is passed. The method's own return
  /// value is just the EGAVDSResult status, so check it before reading outInfo.
  /// </summary>
  public EGAVDSResult GetBusConnectionInfo(EGAVDS_BUS_CONNECTION_INFO outInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetBusConnectionInfo(swigCPtr, EGAVDS_BUS_CONNECTION_INFO.getCPtr(outInfo));
  }

  public string GetDeviceID() {
    return EGAVDSPINVOKE.CaptureDevice_GetDeviceID(swigCPtr);
  }

  public ulong GetStableId() {
    return EGAVDSPINVOKE.CaptureDevice_GetStableId(swigCPtr);
  }

  /// <summary>
  /// The pointer returned by native is wrapped with true as the second argument, the same flag this
  /// class's owning constructor uses, unlike the false CaptureManager passes for borrowed devices.
  /// </summary>
  public SWIGTYPE_p_RENVIRELObvotoDeviceType GetDeviceType() {
    return new SWIGTYPE_p_RENVIRELObvotoDeviceType(EGAVDSPINVOKE.CaptureDevice_GetDeviceType(swigCPtr), true);
  }

  public SWIGTYPE_p_FirmwareUpdateStateContainer GetFirmwareUpdateState() {
    return new SWIGTYPE_p_FirmwareUpdateStateContainer(EGAVDSPINVOKE.CaptureDevice_GetFirmwareUpdateState(swigCPtr), true);
  }

  public EGAVDSResult GetPreferredColorSpaces(EGAVDS_PREFERRED_COLOR_SPACES outPreferredColorSpaces) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPreferredColorSpaces(swigCPtr, EGAVDS_PREFERRED_COLOR_SPACES.getCPtr(outPreferredColorSpaces));
  }

  public bool SupportsVideoColorRange() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsVideoColorRange(swigCPtr);
  }

  /// <summary>
  /// Get and Get…Default write through the ref argument. Because it is a ref, the caller's variable
  /// keeps its prior value whenever nothing is written into it.
  /// </summary>
  public EGAVDSResult GetVideoColorRange(ref EGAVDS_COLOR_RANGE outColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetVideoColorRange(swigCPtr, ref outColorRange);
  }

  public EGAVDSResult GetVideoColorRangeDefault(ref EGAVDS_COLOR_RANGE outColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetVideoColorRangeDefault(swigCPtr, ref outColorRange);
  }

  /// <summary>
  /// The enum is cast to int because the native entry takes an int. A value outside the defined
  /// enum names is passed through unchanged, with no check on this side.
  /// </summary>
  public EGAVDSResult SetVideoColorRange(EGAVDS_COLOR_RANGE inColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetVideoColorRange(swigCPtr, (int)inColorRange);
  }

  /// <summary>
  /// Each Supports… query is a separate native call. The matching Get/Set methods here do not
  /// consult it first, so callers decide whether to ask before using them.
  /// </summary>
  public bool SupportsEDIDMode() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsEDIDMode(swigCPtr);
  }

  public EGAVDSResult GetEDIDMode(ref EGAVDS_EDID_MODE outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetEDIDMode(swigCPtr, ref outMode);
  }

  public EGAVDSResult GetEDIDModeDefault(ref EGAVDS_EDID_MODE outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetEDIDModeDefault(swigCPtr, ref outMode);
  }

  public EGAVDSResult SetEDIDMode(EGAVDS_EDID_MODE inMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetEDIDMode(swigCPtr, (int)inMode);
  }

  public bool SupportsAudioInputSelection() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsAudioInputSelection(swigCPtr);
  }

  public EGAVDSResult GetAudioInputSelection(ref EGAVDS_AUDIO_INPUT outAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetAudioInputSelection(swigCPtr, ref outAudioInput);
  }

  public EGAVDSResult GetAudioInputSelectionDefault(ref EGAVDS_AUDIO_INPUT outAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetAudioInputSelectionDefault(swigCPtr, ref outAudioInput);
  }

  public EGAVDSResult SetAudioInputSelection(EGAVDS_AUDIO_INPUT inAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetAudioInputSelection(swigCPtr, (int)inAudioInput);
  }

  public bool SupportsVideoScaler() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsVideoScaler(swigCPtr);
  }

  /// <summary>
  /// Boolean settings follow the same trio as the enum ones, with the value passed by ref for reads
  /// and by value for writes.
  /// </summary>
  public EGAVDSResult GetVideoScalerEnabled(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetVideoScalerEnabled(swigCPtr, ref outEnable);
  }

  public EGAVDSResult GetVideoScalerEnabledDefault(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetVideoScalerEnabledDefault(swigCPtr, ref outEnable);
  }

  public EGAVDSResult SetVideoScalerEnabled(bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetVideoScalerEnabled(swigCPtr, inEnable);
  }

  public bool SupportsLineInAudioGainControl() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsLineInAudioGainControl(swigCPtr);
  }

  /// <summary>
  /// Gain values are 64-bit. The valid bounds come from GetLineInAudioGainMin and
  /// GetLineInAudioGainMax, but SetLineInAudioGain forwards inValue without comparing it to either.
  /// </summary>
  public EGAVDSResult GetLineInAudioGain(ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetLineInAudioGain(swigCPtr, ref outValue);
  }

  public EGAVDSResult SetLineInAudioGain(long inValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetLineInAudioGain(swigCPtr, inValue);
  }

  public EGAVDSResult GetLineInAudioGainMin(ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetLineInAudioGainMin(swigCPtr, ref outValue);
  }

  public EGAVDSResult GetLineInAudioGainMax(ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetLineInAudioGainMax(swigCPtr, ref outValue);
  }

  public EGAVDSResult GetLineInAudioGainDefault(ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetLineInAudioGainDefault(swigCPtr, ref outValue);
  }

  public bool SupportsForceUSBSpeed10GSetting() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsForceUSBSpeed10GSetting(swigCPtr);
  }

  /// <summary>
  /// Although it describes the platform, this is an instance method and still passes this device's
  /// handle.
  /// </summary>
  public bool IsUSBSpeed10GSupportedOnPlatform() {
    return EGAVDSPINVOKE.CaptureDevice_IsUSBSpeed10GSupportedOnPlatform(swigCPtr);
  }

  public EGAVDSResult GetForceUSBSpeed10G(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetForceUSBSpeed10G(swigCPtr, ref outEnable);
  }

  public EGAVDSResult GetForceUSBSpeed10GDefault(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetForceUSBSpeed10GDefault(swigCPtr, ref outEnable);
  }

  public EGAVDSResult SetForceUSBSpeed10G(bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetForceUSBSpeed10G(swigCPtr, inEnable);
  }

  public bool SupportsUSBPipeModeSwitching() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsUSBPipeModeSwitching(swigCPtr);
  }

  public EGAVDSResult GetUSBPipeMode(ref EGAVDS_USB_PIPE_MODE outPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetUSBPipeMode(swigCPtr, ref outPipeMode);
  }

  public EGAVDSResult GetUSBPipeModeDefault(ref EGAVDS_USB_PIPE_MODE outPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetUSBPipeModeDefault(swigCPtr, ref outPipeMode);
  }

  public EGAVDSResult SetUSBPipeMode(EGAVDS_USB_PIPE_MODE inPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetUSBPipeMode(swigCPtr, (int)inPipeMode);
  }

  public EGAVDSResult GetSignalStatus(EGAVDS_SIGNAL_STATUS outSignalStatus) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetSignalStatus(swigCPtr, EGAVDS_SIGNAL_STATUS.getCPtr(outSignalStatus));
  }

  /// <summary>
  /// Uses a separate native entry from GetSignalStatus, taking the same kind of caller-supplied
  /// output object.
  /// </summary>
  public EGAVDSResult GetSignalStatusFromDevice(EGAVDS_SIGNAL_STATUS outSignalStatus) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetSignalStatusFromDevice(swigCPtr, EGAVDS_SIGNAL_STATUS.getCPtr(outSignalStatus));
  }

  public EGAVDSResult IsVideoHDR(ref bool outIsHDR) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_IsVideoHDR(swigCPtr, ref outIsHDR);
  }

  /// <summary>
  /// Uses a separate native entry from IsVideoHDR. The answer comes back through outIsHDR and the
  /// status through the return value.
  /// </summary>
  public EGAVDSResult IsVideoHDRFromDevice(ref bool outIsHDR) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_IsVideoHDRFromDevice(swigCPtr, ref outIsHDR);
  }

  public bool SupportsSPDInfo() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsSPDInfo(swigCPtr);
  }

  public EGAVDSResult GetSPDInfo(EGAVDS_SPD_INFO outSPDInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetSPDInfo(swigCPtr, EGAVDS_SPD_INFO.getCPtr(outSPDInfo));
  }

  public bool SupportsHDRTonemapping() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsHDRTonemapping(swigCPtr);
  }

  public EGAVDSResult GetHDRTonemappingEnabled(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetHDRTonemappingEnabled(swigCPtr, ref outEnable);
  }

  public EGAVDSResult GetHDRTonemappingEnabledDefault(ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetHDRTonemappingEnabledDefault(swigCPtr, ref outEnable);
  }

  public EGAVDSResult SetHDRTonemappingEnabled(bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetHDRTonemappingEnabled(swigCPtr, inEnable);
  }

  public bool SupportsEDIDFunctions() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsEDIDFunctions(swigCPtr);
  }

  public EGAVDSResult GetDefaultEDID(EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetDefaultEDID(swigCPtr, EGAVDS_EDID.getCPtr(outEDID));
  }

  public EGAVDSResult GetCustomEDIDList(EgavdsEdidVector outEDIDList) {
    // The native status is held in ret so the pending-exception check can run first.
    int ret = EGAVDSPINVOKE.CaptureDevice_GetCustomEDIDList(swigCPtr, EgavdsEdidVector.getCPtr(outEDIDList));
    // Only this method checks EGAVDSPINVOKE.SWIGPendingException. If one is pending after filling
    // outEDIDList, it is retrieved and thrown instead of ret being returned, so that failure
    // surfaces as an exception rather than a status code.
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return (EGAVDSResult)ret;
  }

  /// <summary>
  /// inIndex goes to native as given, with no bounds check against the list from GetCustomEDIDList.
  /// </summary>
  public EGAVDSResult GetCustomEDID(int inIndex, EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetCustomEDID(swigCPtr, inIndex, EGAVDS_EDID.getCPtr(outEDID));
  }

  public EGAVDSResult GetEDID(EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetEDID(swigCPtr, EGAVDS_EDID.getCPtr(outEDID));
  }

  /// <summary>
  /// Takes a file path string rather than EDID bytes, marshalled as-is to the native entry.
  /// </summary>
  public EGAVDSResult SetEDID(string inEDIDFilepath) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetEDID(swigCPtr, inEDIDFilepath);
  }

  public bool SupportsPassThroughMonitorEDIDFunctions() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsPassThroughMonitorEDIDFunctions(swigCPtr);
  }

  public EGAVDSResult IsPassThroughMonitorConnected(ref bool outConnected) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_IsPassThroughMonitorConnected(swigCPtr, ref outConnected);
  }

  public EGAVDSResult IsPassThroughMonitorConnectedFromDevice(ref bool outConnected) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_IsPassThroughMonitorConnectedFromDevice(swigCPtr, ref outConnected);
  }

  public EGAVDSResult GetPassThroughMonitorEDID(EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPassThroughMonitorEDID(swigCPtr, EGAVDS_EDID.getCPtr(outEDID));
  }

  public bool SupportsPictureSettings() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsPictureSettings(swigCPtr);
  }

  /// <summary>
  /// A general min/max pair sits alongside per-setting pairs for brightness, contrast, hue and
  /// saturation. The Set… methods below forward their ints with no range check here.
  /// </summary>
  public EGAVDSResult GetPictureSettingsMin(ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsMin(swigCPtr, ref outMinValue);
  }

  public EGAVDSResult GetPictureSettingsMax(ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsMax(swigCPtr, ref outMaxValue);
  }

  public EGAVDSResult GetPictureSettingsBrightnessMin(ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsBrightnessMin(swigCPtr, ref outMinValue);
  }

  public EGAVDSResult GetPictureSettingsBrightnessMax(ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsBrightnessMax(swigCPtr, ref outMaxValue);
  }

  public EGAVDSResult GetPictureSettingsContrastMin(ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsContrastMin(swigCPtr, ref outMinValue);
  }

  public EGAVDSResult GetPictureSettingsContrastMax(ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsContrastMax(swigCPtr, ref outMaxValue);
  }

  public EGAVDSResult GetPictureSettingsHueMin(ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsHueMin(swigCPtr, ref outMinValue);
  }

  public EGAVDSResult GetPictureSettingsHueMax(ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsHueMax(swigCPtr, ref outMaxValue);
  }

  public EGAVDSResult GetPictureSettingsSaturationMin(ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsSaturationMin(swigCPtr, ref outMinValue);
  }

  public EGAVDSResult GetPictureSettingsSaturationMax(ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsSaturationMax(swigCPtr, ref outMaxValue);
  }

  public EGAVDSResult GetPictureSettingsBrightness(ref int outVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsBrightness(swigCPtr, ref outVideoBrightness);
  }

  public EGAVDSResult GetPictureSettingsBrightnessDefault(ref int outVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsBrightnessDefault(swigCPtr, ref outVideoBrightness);
  }

  /// <summary>
  /// Like the other picture Set… methods, it forwards the int unchanged, so keeping it within the
  /// matching Min/Max is left to the caller or to native.
  /// </summary>
  public EGAVDSResult SetPictureSettingsBrightness(int inVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetPictureSettingsBrightness(swigCPtr, inVideoBrightness);
  }

  public EGAVDSResult GetPictureSettingsContrast(ref int outVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsContrast(swigCPtr, ref outVideoContrast);
  }

  public EGAVDSResult GetPictureSettingsContrastDefault(ref int outVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsContrastDefault(swigCPtr, ref outVideoContrast);
  }

  public EGAVDSResult SetPictureSettingsContrast(int inVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetPictureSettingsContrast(swigCPtr, inVideoContrast);
  }

  public EGAVDSResult GetPictureSettingsHue(ref int outVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsHue(swigCPtr, ref outVideoHue);
  }

  public EGAVDSResult GetPictureSettingsHueDefault(ref int outVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsHueDefault(swigCPtr, ref outVideoHue);
  }

  public EGAVDSResult SetPictureSettingsHue(int inVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetPictureSettingsHue(swigCPtr, inVideoHue);
  }

  public EGAVDSResult GetPictureSettingsSaturation(ref int outVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsSaturation(swigCPtr, ref outVideoSaturation);
  }

  public EGAVDSResult GetPictureSettingsSaturationDefault(ref int outVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetPictureSettingsSaturationDefault(swigCPtr, ref outVideoSaturation);
  }

  public EGAVDSResult SetPictureSettingsSaturation(int inVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetPictureSettingsSaturation(swigCPtr, inVideoSaturation);
  }

  public bool SupportsVRRFramerate() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsVRRFramerate(swigCPtr);
  }

  /// <summary>
  /// The framerate arrives through the ref int, and the status arrives through the return value.
  /// </summary>
  public EGAVDSResult GetVRRFramerate(ref int outVRRFramerate) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetVRRFramerate(swigCPtr, ref outVRRFramerate);
  }

  public bool SupportsInputColorSpace() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsInputColorSpace(swigCPtr);
  }

  public EGAVDSResult GetInputColorSpace(ref EGAVDS_INPUT_COLOR_SPACE outInputColorSpace) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetInputColorSpace(swigCPtr, ref outInputColorSpace);
  }

  public bool SupportsRecordingLED() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsRecordingLED(swigCPtr);
  }

  /// <summary>
  /// true and false are forwarded unchanged as the LED request.
  /// </summary>
  public EGAVDSResult SetRecordingLED(bool inActivateRecordingLED) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_SetRecordingLED(swigCPtr, inActivateRecordingLED);
  }

  public bool SupportsChargingIndicator() {
    return EGAVDSPINVOKE.CaptureDevice_SupportsChargingIndicator(swigCPtr);
  }

  /// <summary>
  /// outChargingPower is a pointer wrapper passed through its getCPtr, like the struct outputs
  /// above.
  /// </summary>
  public EGAVDSResult GetChargingPower(SWIGTYPE_p_EGAVDS_CHARGING_POWER outChargingPower) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetChargingPower(swigCPtr, SWIGTYPE_p_EGAVDS_CHARGING_POWER.getCPtr(outChargingPower));
  }

  /// <summary>
  /// Static, so no native device object or instance is involved. It answers from USB IDs alone,
  /// which allows a check before any device is created or opened.
  /// </summary>
  public static bool IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd) {
    return EGAVDSPINVOKE.CaptureDevice_IsDeviceSupported(inVID, inPID, inIsUsb, inBcd);
  }

  /// <summary>
  /// Static path-based check, needing no instance.
  /// </summary>
  public static bool IsDeviceAtPathSupported(string inDevicePath) {
    return EGAVDSPINVOKE.CaptureDevice_IsDeviceAtPathSupported(inDevicePath);
  }

  /// <summary>
  /// The bool result and the two IDs come back separately, with the IDs written through the ref
  /// ints.
  /// </summary>
  public static bool GetVidPid(string inDevicePath, ref int outVid, ref int outPid) {
    return EGAVDSPINVOKE.CaptureDevice_GetVidPid(inDevicePath, ref outVid, ref outPid);
  }

  /// <summary>
  /// Static form of the output-object pattern: the caller-supplied outDeviceInfo is passed by
  /// pointer and the status is returned.
  /// </summary>
  public static EGAVDSResult GetDeviceInfo(string inDevicePath, EGAVDS_DEVICE_INFO outDeviceInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureDevice_GetDeviceInfo(inDevicePath, EGAVDS_DEVICE_INFO.getCPtr(outDeviceInfo));
  }

  /// <summary>
  /// Compares two device paths in one native call. No instance or handle is needed.
  /// </summary>
  public static bool AreUSBDevicesRelated(string inDevicePathA, string inDevicePathB) {
    return EGAVDSPINVOKE.CaptureDevice_AreUSBDevicesRelated(inDevicePathA, inDevicePathB);
  }

}

}
