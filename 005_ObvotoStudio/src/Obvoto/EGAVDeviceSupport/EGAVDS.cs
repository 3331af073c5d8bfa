/*
 * Exposes a native capture-device support library to C# as one static class, each method
 * forwarding its arguments to the matching EGAVDSPINVOKE entry point and returning what comes
 * back. Wrapper objects are turned into native pointers with getCPtr, enum arguments travel as
 * int, and integer results are cast back to EGAVDSResult or the relevant enum. Values the native
 * side produces arrive either through ref parameters, which it writes directly, or through wrapper
 * objects the caller creates and passes in to be filled. Handle-taking methods work on a handle
 * that OpenDevice filled. The class keeps no state and checks no call order, leaving both to the
 * native side.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;

/// <summary>
/// Static members only, with no fields, so every call goes straight to the native library and any
/// state such as initialization or open devices lives there.
/// </summary>
public class EGAVDS {
  /// <summary>
  /// Allocates a native array of nelements color-space values. A zero pointer from native becomes
  /// null. Otherwise the wrapper is built with false, meaning it does not own the memory, so the
  /// array stays alive until it is passed to delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY.
  /// </summary>
  public static SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(uint nelements) {
    IntPtr cPtr = EGAVDSPINVOKE.new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(nelements);
    SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Releases an array made by new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY. Nothing here clears ary, so
  /// after this call it must not be used with getitem or setitem again.
  /// </summary>
  public static void delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary) {
    EGAVDSPINVOKE.delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary));
  }

  /// <summary>
  /// Reads one element and casts the native int to the enum. The index is not checked here, so it
  /// must be below the nelements the array was created with. An int with no named member, for
  /// example 99 when no member has that value, yields an unnamed enum value rather than an
  /// exception.
  /// </summary>
  public static EGAVDS_PREFERRED_COLOR_SPACE EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary, uint index) {
    return (EGAVDS_PREFERRED_COLOR_SPACE)EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary), index);
  }

  /// <summary>
  /// Writes one element, passing the enum as its int value. The same unchecked index rule as
  /// getitem applies.
  /// </summary>
  public static void EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary, uint index, EGAVDS_PREFERRED_COLOR_SPACE value) {
    EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary), index, (int)value);
  }

  /// <summary>
  /// Passes only the params object's native pointer, so the native side reads the settings through
  /// it. The int it returns is cast to EGAVDSResult.
  /// </summary>
  public static EGAVDSResult EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS inInitializeParams) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS.getCPtr(inInitializeParams));
    return ret;
  }

  /// <summary>
  /// Path and its length travel as two separate arguments. Nothing here checks that pathLen matches
  /// path.Length, so a mismatch reaches the native side unchanged.
  /// </summary>
  public static EGAVDSResult EGAVDS_InitializeWithJSONFile(string path, uint pathLen) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_InitializeWithJSONFile(path, pathLen);
    return ret;
  }

  /// <summary>
  /// Returns void, so the caller gets no status from this call.
  /// </summary>
  public static void EGAVDS_Deinitialize() {
    EGAVDSPINVOKE.EGAVDS_Deinitialize();
  }

  public static void EGAVDS_Crash() {
    EGAVDSPINVOKE.EGAVDS_Crash();
  }

  /// <summary>
  /// outDeviceHandle is an object the caller creates beforehand. Native writes into it through its
  /// pointer, and the returned code tells whether that worked. Later handle-taking methods are
  /// given this same object.
  /// </summary>
  public static EGAVDSResult OpenDevice(string inDeviceId, EGAVDS_DEVICE_HANDLE outDeviceHandle) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.OpenDevice(inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle));
    return ret;
  }

  /// <summary>
  /// Returns void. IsDeviceOpen is the way to query the handle's state afterwards.
  /// </summary>
  public static void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle) {
    EGAVDSPINVOKE.CloseDevice(EGAVDS_DEVICE_HANDLE.getCPtr(ioDeviceHandle));
  }

  public static bool IsDeviceOpen(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.IsDeviceOpen(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Checks support by numeric IDs rather than by path. All four values are forwarded unchanged.
  /// </summary>
  public static bool IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd) {
    bool ret = EGAVDSPINVOKE.IsDeviceSupported(inVID, inPID, inIsUsb, inBcd);
    return ret;
  }

  public static bool IsDeviceAtPathSupported(string inDevicePath) {
    bool ret = EGAVDSPINVOKE.IsDeviceAtPathSupported(inDevicePath);
    return ret;
  }

  /// <summary>
  /// The bool return reports the outcome. outVid and outPid are ref, so native writes the caller's
  /// variables directly. They are not reset here, so on false their contents depend on the native
  /// side.
  /// </summary>
  public static bool GetVidPid(string inDevicePath, ref int outVid, ref int outPid) {
    bool ret = EGAVDSPINVOKE.GetVidPid(inDevicePath, ref outVid, ref outPid);
    return ret;
  }

  /// <summary>
  /// Read-only. Each get calls native again and nothing is cached, so two reads can differ if
  /// native state changes between them.
  /// </summary>
  public static string lastConnectedSourceUnknownDevice {
    get {
      string ret = EGAVDSPINVOKE.lastConnectedSourceUnknownDevice_get();
      return ret;
    } 
  }

  /// <summary>
  /// Takes a device path instead of a handle, so it needs no prior OpenDevice. Native fills
  /// outDeviceInfo through its pointer.
  /// </summary>
  public static EGAVDSResult GetDeviceInfo(string inDevicePath, EGAVDS_DEVICE_INFO outDeviceInfo) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetDeviceInfo(inDevicePath, EGAVDS_DEVICE_INFO.getCPtr(outDeviceInfo));
    return ret;
  }

  /// <summary>
  /// The returned code and outIsConnectionOK are separate values. The ref bool carries the
  /// connection answer.
  /// </summary>
  public static EGAVDSResult GetIsConnectionOK(EGAVDS_DEVICE_HANDLE inHandle, ref bool outIsConnectionOK) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetIsConnectionOK(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outIsConnectionOK);
    return ret;
  }

  /// <summary>
  /// Native fills the caller-created outPreferredColorSpaces object. This is separate from the
  /// array helpers above, which work on raw pointer wrappers.
  /// </summary>
  public static EGAVDSResult GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_PREFERRED_COLOR_SPACES outPreferredColorSpaces) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_PREFERRED_COLOR_SPACES.getCPtr(outPreferredColorSpaces));
    return ret;
  }

  /// <summary>
  /// Supports methods return bool directly rather than a result code. None of the Get or Set
  /// methods below call their Supports partner, so that check is left to the caller.
  /// </summary>
  public static bool SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, ref EGAVDS_COLOR_RANGE outColorRange) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outColorRange);
    return ret;
  }

  /// <summary>
  /// Setters pass enum values as int. Getters such as GetVideoColorRange take the enum by ref, and
  /// native writes it directly.
  /// </summary>
  public static EGAVDSResult SetVideoColorRange(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_COLOR_RANGE inColorRange) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inColorRange);
    return ret;
  }

  public static bool SupportsEDIDMode(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, ref EGAVDS_EDID_MODE outMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outMode);
    return ret;
  }

  public static EGAVDSResult SetEDIDMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_MODE inMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inMode);
    return ret;
  }

  public static bool SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, ref EGAVDS_AUDIO_INPUT outAudioInput) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outAudioInput);
    return ret;
  }

  public static EGAVDSResult SetAudioInputSelection(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_AUDIO_INPUT inAudioInput) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inAudioInput);
    return ret;
  }

  public static bool SupportsVideoScaler(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsVideoScaler(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, ref bool outEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outEnable);
    return ret;
  }

  public static EGAVDSResult SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inEnable);
    return ret;
  }

  public static bool SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Gain is a 64-bit long throughout, both in the getters and in the setter.
  /// </summary>
  public static EGAVDSResult GetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, ref long outValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGain(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outValue);
    return ret;
  }

  /// <summary>
  /// inValue is forwarded without clamping. For example, if GetLineInAudioGainMax reported 10, a
  /// value of 11 still reaches native as is.
  /// </summary>
  public static EGAVDSResult SetLineInAudioGain(EGAVDS_DEVICE_HANDLE inHandle, long inValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetLineInAudioGain(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inValue);
    return ret;
  }

  /// <summary>
  /// Together with Max and Default, this gives the range for SetLineInAudioGain. Each bound is a
  /// separate native call, so reading all three takes three calls.
  /// </summary>
  public static EGAVDSResult GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE inHandle, ref long outValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outValue);
    return ret;
  }

  public static EGAVDSResult GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE inHandle, ref long outValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outValue);
    return ret;
  }

  public static EGAVDSResult GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE inHandle, ref long outValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outValue);
    return ret;
  }

  public static bool SupportsUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsUSBSpeed10G(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, ref bool outEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outEnable);
    return ret;
  }

  /// <summary>
  /// The bool is forwarded unchanged. Use GetUseUSBSpeed10G to read back the current setting.
  /// </summary>
  public static EGAVDSResult SetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetUseUSBSpeed10G(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inEnable);
    return ret;
  }

  public static bool SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, ref EGAVDS_USB_PIPE_MODE outPipeMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetUSBPipeMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outPipeMode);
    return ret;
  }

  public static EGAVDSResult SetUSBPipeMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_USB_PIPE_MODE inPipeMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetUSBPipeMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inPipeMode);
    return ret;
  }

  /// <summary>
  /// Fills a caller-created status object instead of returning values through refs, so one call can
  /// deliver several fields.
  /// </summary>
  public static EGAVDSResult GetSignalStatus(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_SIGNAL_STATUS outSignalStatus) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetSignalStatus(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_SIGNAL_STATUS.getCPtr(outSignalStatus));
    return ret;
  }

  /// <summary>
  /// Returns a result code despite its Is prefix. The HDR flag itself comes back in outIsHDR.
  /// </summary>
  public static EGAVDSResult IsVideoHDR(EGAVDS_DEVICE_HANDLE inHandle, ref bool outIsHDR) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.IsVideoHDR(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outIsHDR);
    return ret;
  }

  public static bool SupportsSPDInfo(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsSPDInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetSPDInfo(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_SPD_INFO outSPDInfo) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetSPDInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_SPD_INFO.getCPtr(outSPDInfo));
    return ret;
  }

  public static bool SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, ref bool outEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outEnable);
    return ret;
  }

  public static EGAVDSResult SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inHandle, bool inEnable) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inEnable);
    return ret;
  }

  /// <summary>
  /// Gates the EDID methods below, none of which call it themselves.
  /// </summary>
  public static bool SupportsEDID(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult GetDefaultEDID(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID outEDID) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetDefaultEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_EDID.getCPtr(outEDID));
    return ret;
  }

  /// <summary>
  /// This is the only method here that checks for a pending exception after the native call. If
  /// native code recorded one while filling outEDIDList, it is rethrown here and the result code is
  /// lost. Every other method returns its result without this check.
  /// </summary>
  public static EGAVDSResult GetCustomEDIDList(EGAVDS_DEVICE_HANDLE inHandle, EgavdsEdidVector outEDIDList) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetCustomEDIDList(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EgavdsEdidVector.getCPtr(outEDIDList));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the index-based alternative to GetCustomEDIDList. Read the count here, then call
  /// GetCustomEDID with indices 0 to count - 1. For a count of 3 that means 0, 1 and 2.
  /// </summary>
  public static EGAVDSResult GetNumberOfCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, ref int outNumber) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetNumberOfCustomEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outNumber);
    return ret;
  }

  /// <summary>
  /// inIndex is forwarded unchecked. Its valid range comes from GetNumberOfCustomEDID.
  /// </summary>
  public static EGAVDSResult GetCustomEDID(EGAVDS_DEVICE_HANDLE inHandle, int inIndex, EGAVDS_EDID outEDID) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetCustomEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inIndex, EGAVDS_EDID.getCPtr(outEDID));
    return ret;
  }

  public static EGAVDSResult GetEDID(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID outEDID) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_EDID.getCPtr(outEDID));
    return ret;
  }

  /// <summary>
  /// Takes a file path rather than an EGAVDS_EDID object like the getters use. The string is passed
  /// unchanged.
  /// </summary>
  public static EGAVDSResult SetEDID(EGAVDS_DEVICE_HANDLE inHandle, string inEDIDFilepath) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inEDIDFilepath);
    return ret;
  }

  /// <summary>
  /// Unlike SetEDIDVRRMode, this takes no device handle, so the mode read here is not tied to any
  /// handle the caller passes.
  /// </summary>
  public static EGAVDSResult GetEDIDVRRMode(ref EGAVDS_EDID_VRR_MODE outEDIDVRRMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetEDIDVRRMode(ref outEDIDVRRMode);
    return ret;
  }

  public static EGAVDSResult SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID_VRR_MODE inEDIDVRRMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inEDIDVRRMode);
    return ret;
  }

  public static bool RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Gates IsPassThroughMonitorConnected and GetPassThroughMonitorEDID, which do not call it
  /// themselves.
  /// </summary>
  public static bool SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  public static EGAVDSResult IsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE inHandle, ref bool outConnected) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.IsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outConnected);
    return ret;
  }

  public static EGAVDSResult GetPassThroughMonitorEDID(EGAVDS_DEVICE_HANDLE inHandle, EGAVDS_EDID outEDID) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPassThroughMonitorEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDS_EDID.getCPtr(outEDID));
    return ret;
  }

  public static bool SupportsPictureSettings(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsPictureSettings(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// One min/max pair serves all four picture settings, since these getters take no setting
  /// selector. The four setters below do not clamp to this range.
  /// </summary>
  public static EGAVDSResult GetPictureSettingsMin(EGAVDS_DEVICE_HANDLE inHandle, ref int outMinValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsMin(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outMinValue);
    return ret;
  }

  public static EGAVDSResult GetPictureSettingsMax(EGAVDS_DEVICE_HANDLE inHandle, ref int outMaxValue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsMax(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outMaxValue);
    return ret;
  }

  public static EGAVDSResult GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, ref int outVideoBrightness) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outVideoBrightness);
    return ret;
  }

  /// <summary>
  /// inVideoBrightness is forwarded without range checks. The same holds for the contrast, hue and
  /// saturation setters.
  /// </summary>
  public static EGAVDSResult SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inHandle, int inVideoBrightness) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inVideoBrightness);
    return ret;
  }

  public static EGAVDSResult GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, ref int outVideoContrast) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outVideoContrast);
    return ret;
  }

  public static EGAVDSResult SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inHandle, int inVideoContrast) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inVideoContrast);
    return ret;
  }

  public static EGAVDSResult GetPictureSettingsHue(EGAVDS_DEVICE_HANDLE inHandle, ref int outVideoHue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsHue(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outVideoHue);
    return ret;
  }

  public static EGAVDSResult SetPictureSettingsHue(EGAVDS_DEVICE_HANDLE inHandle, int inVideoHue) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsHue(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inVideoHue);
    return ret;
  }

  public static EGAVDSResult GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, ref int outVideoSaturation) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outVideoSaturation);
    return ret;
  }

  public static EGAVDSResult SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inHandle, int inVideoSaturation) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inVideoSaturation);
    return ret;
  }

  public static bool SupportsVRRFramerate(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsVRRFramerate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// This value is read-only here, since no setter for the VRR frame rate exists.
  /// </summary>
  public static EGAVDSResult GetVRRFramerate(EGAVDS_DEVICE_HANDLE inHandle, ref int outVRRFramerate) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetVRRFramerate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outVRRFramerate);
    return ret;
  }

  public static bool SupportsInputColorSpace(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsInputColorSpace(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// This value is read-only, like GetVRRFramerate. The enum is written by native through the ref
  /// parameter.
  /// </summary>
  public static EGAVDSResult GetInputColorSpace(EGAVDS_DEVICE_HANDLE inHandle, ref EGAVDS_INPUT_COLOR_SPACE outInputColorSpace) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetInputColorSpace(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outInputColorSpace);
    return ret;
  }

  public static bool SupportsRecordingLED(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.SupportsRecordingLED(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// The bool is forwarded unchanged. No getter exists, so the LED state cannot be read back
  /// through this class.
  /// </summary>
  public static EGAVDSResult SetRecordingLED(EGAVDS_DEVICE_HANDLE inHandle, bool inActivateRecordingLED) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.SetRecordingLED(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inActivateRecordingLED);
    return ret;
  }

  /// <summary>
  /// Takes only the handle, with no file path or firmware type, unlike ExecuteFirmwareUpdate.
  /// </summary>
  public static EGAVDSResult UpdateSPIFlash(EGAVDS_DEVICE_HANDLE inHandle) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.UpdateSPIFlash(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Returns a new EGAVDSFirmwareInfo instead of a result code. It is built with true, so the
  /// wrapper owns the native object and releases it when disposed or finalized. No EGAVDSResult
  /// comes back from this call.
  /// </summary>
  public static EGAVDSFirmwareInfo GetFirmwareInfo(EGAVDS_DEVICE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFilePath) {
    EGAVDSFirmwareInfo ret = new EGAVDSFirmwareInfo(EGAVDSPINVOKE.GetFirmwareInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inFirmwareType, inFilePath), true);
    return ret;
  }

  /// <summary>
  /// Gives the count for GetInstalledFirmwareInfo, whose indices run from 0 to outNumItems - 1. For
  /// a count of 2 that means 0 and 1.
  /// </summary>
  public static EGAVDSResult GetNumInstalledFirmwareInfo(EGAVDS_DEVICE_HANDLE inHandle, ref int outNumItems) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetNumInstalledFirmwareInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outNumItems);
    return ret;
  }

  /// <summary>
  /// inIndex is forwarded unchecked. Native fills the caller-created outFimwareInfo, which is not
  /// an owning object returned by this method.
  /// </summary>
  public static EGAVDSResult GetInstalledFirmwareInfo(EGAVDS_DEVICE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFimwareInfo) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetInstalledFirmwareInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFimwareInfo));
    return ret;
  }

  /// <summary>
  /// The bool says whether an update exists, and outNumItems gives how many. GetVisibleUpdate then
  /// takes indices below that count.
  /// </summary>
  public static bool IsVisibleUpdateAvailable(EGAVDS_DEVICE_HANDLE inHandle, ref int outNumItems) {
    bool ret = EGAVDSPINVOKE.IsVisibleUpdateAvailable(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outNumItems);
    return ret;
  }

  public static EGAVDSResult GetVisibleUpdate(EGAVDS_DEVICE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFimwareInfo) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetVisibleUpdate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFimwareInfo));
    return ret;
  }

  /// <summary>
  /// Hidden counterpart of the visible pair. It follows the same count-then-index pattern, with
  /// GetHiddenUpdate reading each entry.
  /// </summary>
  public static bool IsHiddenUpdateAvailable(EGAVDS_DEVICE_HANDLE inHandle, ref int outNumItems) {
    bool ret = EGAVDSPINVOKE.IsHiddenUpdateAvailable(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outNumItems);
    return ret;
  }

  public static EGAVDSResult GetHiddenUpdate(EGAVDS_DEVICE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFimwareInfo) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetHiddenUpdate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFimwareInfo));
    return ret;
  }

  public static bool CanPerformFirmwareUpdate(EGAVDS_DEVICE_HANDLE inHandle) {
    bool ret = EGAVDSPINVOKE.CanPerformFirmwareUpdate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Conversions from enum to string and back go through native, so the text forms are defined
  /// there. The type travels as int.
  /// </summary>
  public static string FromFirmwareTypeToString(EGAVDSFirmwareType inFirmwareType) {
    string ret = EGAVDSPINVOKE.FromFirmwareTypeToString((int)inFirmwareType);
    return ret;
  }

  /// <summary>
  /// Whatever int native returns is cast to EGAVDSFirmwareType, so an unrecognized string can yield
  /// a value that names no member.
  /// </summary>
  public static EGAVDSFirmwareType FromFirmwareTypeStringToType(string inFirmwareTypeString) {
    EGAVDSFirmwareType ret = (EGAVDSFirmwareType)EGAVDSPINVOKE.FromFirmwareTypeStringToType(inFirmwareTypeString);
    return ret;
  }

  /// <summary>
  /// Native fills the caller-created outFirmwareVersionString through its pointer.
  /// </summary>
  public static EGAVDSResult GetFirmwareVersionString(EGAVDS_DEVICE_HANDLE inHandle, EGAVDSFirmwareVersionString outFirmwareVersionString) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.GetFirmwareVersionString(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), EGAVDSFirmwareVersionString.getCPtr(outFirmwareVersionString));
    return ret;
  }

  /// <summary>
  /// The firmware type as int, the file path and the wait flag are all forwarded unchanged. The
  /// native side decides how waiting behaves.
  /// </summary>
  public static EGAVDSResult ExecuteFirmwareUpdate(EGAVDS_DEVICE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFirmwarePath, bool inWaitForDeviceToReappear) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.ExecuteFirmwareUpdate(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), (int)inFirmwareType, inFirmwarePath, inWaitForDeviceToReappear);
    return ret;
  }

  /// <summary>
  /// Pairs with GetFirmwareUpdateState and IsUpdatingFirmware. It returns only a result code.
  /// </summary>
  public static EGAVDSResult ResetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE inHandle) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.ResetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle));
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning wrapper with true around the native state object. Every call
  /// therefore returns a separate object that the caller is responsible for disposing.
  /// </summary>
  public static EGAVDSFirmwareUpdateState GetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE inHandle) {
    EGAVDSFirmwareUpdateState ret = new EGAVDSFirmwareUpdateState(EGAVDSPINVOKE.GetFirmwareUpdateState(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle)), true);
    return ret;
  }

  /// <summary>
  /// Returns a result code plus a ref bool. The bool is the answer, and it is separate from the
  /// object that GetFirmwareUpdateState returns.
  /// </summary>
  public static EGAVDSResult IsUpdatingFirmware(EGAVDS_DEVICE_HANDLE inHandle, ref bool outIsUpdatingFirmware) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.IsUpdatingFirmware(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), ref outIsUpdatingFirmware);
    return ret;
  }
}

}
