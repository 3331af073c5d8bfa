/*
 * Exposes a native device-support library to managed code as one static facade. Nearly every
 * member passes its arguments unchanged to the matching EGAVDSPINVOKE entry point: wrapper objects
 * become native pointers through getCPtr, enums become ints, and integer status codes are cast
 * back to EGAVDSResult. The calls group around the handles they share. A device list handle ties
 * enumeration, per-index queries and list release together; an EGAVDS_DEVICE_HANDLE ties capture
 * open, probes, getters, setters and close together; a FIRMWARE_UPDATE_HANDLE drives the firmware
 * queries; a CAMERA_DEVICE_HANDLE drives the camera calls. The static readonly fields are filled
 * from native getters when the class's statics are initialized, and a handful of members add
 * managed logic: the UVC value helpers, the pointer-to-handle converters, the color-space array
 * allocator and two calls that rethrow pending native exceptions.
 */
namespace Obvoto.EGAVDeviceSupport {
using System;

/// <summary>
/// Has no instance members. Each call carries its context in the handle, list or path it is given,
/// so no managed state is kept between calls except the read-only static fields.
/// </summary>
public class EGAVDS {
  /// <summary>
  /// The enum is cast to its underlying int for the native call. C# allows any int in an enum
  /// variable, so a value with no named EGAVDS_EVENT_TYPE member is passed through as is, with no
  /// check here.
  /// </summary>
  public static string EGAVDS_GetEventTypeName(EGAVDS_EVENT_TYPE eventType) {
    return EGAVDSPINVOKE.EGAVDS_GetEventTypeName((int)eventType);
  }

  /// <summary>
  /// Queried from the native side on every call and never cached, unlike the int EGAVDS_API_VERSION
  /// fields at the end of the class, which are read once. Comparing this uint with those ints needs
  /// a widening or explicit cast on one side.
  /// </summary>
  public static uint EGAVDS_GetApiVersion() {
    return EGAVDSPINVOKE.EGAVDS_GetApiVersion();
  }

  /// <summary>
  /// The parameters object reaches native code only as a pointer, so the fields it holds at the
  /// moment of the call are what the native side reads. The returned int is cast to EGAVDSResult
  /// without range checking, so a code missing from that enum comes back as an unnamed numeric
  /// value and matches no named case.
  /// </summary>
  public static EGAVDSResult EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS inInitializeParams) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_Initialize(EGAVDS_INITIALIZE_PARAMS.getCPtr(inInitializeParams));
  }

  /// <summary>
  /// The wrapper does not derive pathLen from path or compare the two. The caller supplies both
  /// values and is responsible for keeping them consistent.
  /// </summary>
  public static EGAVDSResult EGAVDS_InitializeWithJSONFile(string path, uint pathLen) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_InitializeWithJSONFile(path, pathLen);
  }

  /// <summary>
  /// The whole manifest travels as a single string argument. No JSON parsing or validation happens
  /// on the managed side, so any malformed input is reported only through the returned
  /// EGAVDSResult.
  /// </summary>
  public static EGAVDSResult EGAVDS_SetAssetManifest(string inAssetManifestJson) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_SetAssetManifest(inAssetManifestJson);
  }

  /// <summary>
  /// Returns nothing, so there is no status to inspect afterwards. The wrapper itself does nothing
  /// with device, camera or list handle objects the caller still holds.
  /// </summary>
  public static void EGAVDS_Deinitialize() {
    EGAVDSPINVOKE.EGAVDS_Deinitialize();
  }

  public static string EGAVDS_BusTypeName(EGAVDS_BUS_TYPE busType) {
    return EGAVDSPINVOKE.EGAVDS_BusTypeName((int)busType);
  }

  /// <summary>
  /// The getter calls the native accessor on every read and keeps nothing in managed memory. Two
  /// consecutive reads can therefore differ if the native value changes between them.
  /// </summary>
  public static string lastConnectedSourceUnknownDevice {
    get {
      return EGAVDSPINVOKE.lastConnectedSourceUnknownDevice_get();
    } 
  }

  public static string EGAVDS_DeviceCategoryName(EGAVDS_DEVICE_CATEGORY category) {
    return EGAVDSPINVOKE.EGAVDS_DeviceCategoryName((int)category);
  }

  /// <summary>
  /// outList is an existing handle object whose pointer is handed to the native side. outCount is a
  /// ref int, so C# requires the caller's variable to be assigned before the call, and it keeps
  /// that prior value if the native side never writes it. The same list handle object then feeds
  /// GetDeviceInfoFromList, GetChildCountFromList, GetChildInfoFromList and EGAVDS_FreeDeviceList.
  /// </summary>
  public static EGAVDSResult EGAVDS_EnumerateDevices(EGAVDS_DEVICE_LIST_HANDLE outList, ref int outCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_EnumerateDevices(EGAVDS_DEVICE_LIST_HANDLE.getCPtr(outList), ref outCount);
  }

  /// <summary>
  /// inIndex is forwarded with no managed comparison against the count from
  /// EGAVDS_EnumerateDevices. Any range checking is left to the native side and shows up only in
  /// the returned status. outInfo must be a caller-created object, since only its pointer is
  /// passed.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetDeviceInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inIndex, EGAVDS_LOGICAL_PARENT_INFO outInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetDeviceInfoFromList(EGAVDS_DEVICE_LIST_HANDLE.getCPtr(inList), inIndex, EGAVDS_LOGICAL_PARENT_INFO.getCPtr(outInfo));
  }

  /// <summary>
  /// Forwards the list pointer and leaves the managed EGAVDS_DEVICE_LIST_HANDLE object itself
  /// unchanged. Nothing here marks that object as freed, so later calls that pass the same object
  /// still send the same pointer.
  /// </summary>
  public static void EGAVDS_FreeDeviceList(EGAVDS_DEVICE_LIST_HANDLE ioList) {
    EGAVDSPINVOKE.EGAVDS_FreeDeviceList(EGAVDS_DEVICE_LIST_HANDLE.getCPtr(ioList));
  }

  /// <summary>
  /// The device type enum is sent as an int. outInfo is a caller-created EGAVDS_DEVICE_TYPE_INFO
  /// whose pointer is passed, and no handle or list is needed.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetDeviceTypeInfo(EGAVDS_OBVOTO_DEVICE_TYPE inDeviceType, EGAVDS_DEVICE_TYPE_INFO outInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetDeviceTypeInfo((int)inDeviceType, EGAVDS_DEVICE_TYPE_INFO.getCPtr(outInfo));
  }

  public static bool EGAVDS_IsCamLink(EGAVDS_OBVOTO_DEVICE_TYPE inDeviceType) {
    return EGAVDSPINVOKE.EGAVDS_IsCamLink((int)inDeviceType);
  }

  /// <summary>
  /// Children are addressed through the parent's position in the same list. A two-level walk uses a
  /// parent index from the enumeration range, then a child index below the count this call writes
  /// into outChildCount.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetChildCountFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, ref int outChildCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetChildCountFromList(EGAVDS_DEVICE_LIST_HANDLE.getCPtr(inList), inParentIndex, ref outChildCount);
  }

  /// <summary>
  /// Takes both indices unchecked and writes into a caller-created EGAVDS_LOGICAL_CHILD_INFO
  /// through its pointer. It reads from the list, so the list must not have been freed yet.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetChildInfoFromList(EGAVDS_DEVICE_LIST_HANDLE inList, int inParentIndex, int inChildIndex, EGAVDS_LOGICAL_CHILD_INFO outChildInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetChildInfoFromList(EGAVDS_DEVICE_LIST_HANDLE.getCPtr(inList), inParentIndex, inChildIndex, EGAVDS_LOGICAL_CHILD_INFO.getCPtr(outChildInfo));
  }

  /// <summary>
  /// The parent info object, typically filled by EGAVDS_GetDeviceInfoFromList, goes in by pointer.
  /// The handle object the caller created goes in by pointer as the output. The Ex variant below
  /// differs only by the extra EGAVDS_OPEN_PARAMS pointer.
  /// </summary>
  public static EGAVDSResult EGAVDS_OpenLogicalDevice(EGAVDS_LOGICAL_PARENT_INFO inDeviceInfo, EGAVDS_DEVICE_HANDLE outDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_OpenLogicalDevice(EGAVDS_LOGICAL_PARENT_INFO.getCPtr(inDeviceInfo), EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle));
  }

  public static EGAVDSResult EGAVDS_OpenLogicalDeviceEx(EGAVDS_LOGICAL_PARENT_INFO inDeviceInfo, EGAVDS_DEVICE_HANDLE outDeviceHandle, EGAVDS_OPEN_PARAMS inParams) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_OpenLogicalDeviceEx(EGAVDS_LOGICAL_PARENT_INFO.getCPtr(inDeviceInfo), EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle), EGAVDS_OPEN_PARAMS.getCPtr(inParams));
  }

  /// <summary>
  /// Forwards the handle pointer and returns no status. The managed EGAVDS_DEVICE_HANDLE object
  /// still holds the same pointer afterwards.
  /// </summary>
  public static void EGAVDS_CloseLogicalDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle) {
    EGAVDSPINVOKE.EGAVDS_CloseLogicalDevice(EGAVDS_DEVICE_HANDLE.getCPtr(ioDeviceHandle));
  }

  /// <summary>
  /// Works on an already opened parent handle instead of a list. The count arrives through a ref
  /// int that must be initialised before the call.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetChildCount(EGAVDS_DEVICE_HANDLE inParentHandle, ref int outChildCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetChildCount(EGAVDS_DEVICE_HANDLE.getCPtr(inParentHandle), ref outChildCount);
  }

  /// <summary>
  /// Fills a caller-created EGAVDS_DEVICE_HANDLE for the child at inChildIndex. Each child handle
  /// obtained this way has its own release call, EGAVDS_ReleaseChildHandle, separate from the close
  /// call used for the parent.
  /// </summary>
  public static EGAVDSResult EGAVDS_GetChildHandle(EGAVDS_DEVICE_HANDLE inParentHandle, int inChildIndex, EGAVDS_DEVICE_HANDLE outChildHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.EGAVDS_GetChildHandle(EGAVDS_DEVICE_HANDLE.getCPtr(inParentHandle), inChildIndex, EGAVDS_DEVICE_HANDLE.getCPtr(outChildHandle));
  }

  public static void EGAVDS_ReleaseChildHandle(EGAVDS_DEVICE_HANDLE ioChildHandle) {
    EGAVDSPINVOKE.EGAVDS_ReleaseChildHandle(EGAVDS_DEVICE_HANDLE.getCPtr(ioChildHandle));
  }

  /// <summary>
  /// Needs no handle. The native side works only from the five values passed in, for example a
  /// progress of 100 together with the finished and successful flags set. The int it returns is
  /// cast to FWUpdateStatus without validation.
  /// </summary>
  public static FWUpdateStatus GetFWUpdateStatusFromProgress(int inProgressPercent, bool inFirmwareUpdateRunning, bool inFirmwareUpdateFinished, bool inFirmwareUpdateSuccessful, bool inNeedsUSBReconnect) {
    return (FWUpdateStatus)EGAVDSPINVOKE.GetFWUpdateStatusFromProgress(inProgressPercent, inFirmwareUpdateRunning, inFirmwareUpdateFinished, inFirmwareUpdateSuccessful, inNeedsUSBReconnect);
  }

  /// <summary>
  /// Each of these fields calls its native getter once, when the class's static fields are
  /// initialized. Because they are readonly rather than const, they cannot appear in case labels,
  /// attribute arguments or constant expressions. If a getter throws, access to the class's statics
  /// raises TypeInitializationException and keeps doing so for the life of the process.
  /// </summary>
  public static readonly int SUPPORT_DEVICE_ENUMERATION = EGAVDSPINVOKE.SUPPORT_DEVICE_ENUMERATION_get();
  /// <summary>
  /// The int-typed flags here cannot be used directly as conditions in C#. Test them with a
  /// comparison such as EGAVDS.SUPPORT_DEVICE_MONITORING != 0, whereas the bool-typed ones can be
  /// tested as they are.
  /// </summary>
  public static readonly int SUPPORT_DEVICE_MONITORING = EGAVDSPINVOKE.SUPPORT_DEVICE_MONITORING_get();
  public static readonly bool AUTO_START_DEVICE_MONITORING = EGAVDSPINVOKE.AUTO_START_DEVICE_MONITORING_get();
  public static readonly int EGAVDS_SUPPORT_CAMERA_AUTO_LOCK = EGAVDSPINVOKE.EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_get();
  public static readonly bool EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_XU = EGAVDSPINVOKE.EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_XU_get();
  public static readonly bool EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_SW = EGAVDSPINVOKE.EGAVDS_SUPPORT_CAMERA_AUTO_LOCK_SW_get();
  public static readonly int EGAVDS_HEADERS_FOR_PUBLIC_SDK = EGAVDSPINVOKE.EGAVDS_HEADERS_FOR_PUBLIC_SDK_get();
  public static readonly bool EGAV_SUPPORT_PROMPTER = EGAVDSPINVOKE.EGAV_SUPPORT_PROMPTER_get();
  public static readonly int EGAVDS_SUPPORT_FORCE_USB_10G = EGAVDSPINVOKE.EGAVDS_SUPPORT_FORCE_USB_10G_get();
  public static readonly bool STUDIO_1323_FIRMWARE_UPDATE_FOR_GROUPED_DEVICES = EGAVDSPINVOKE.STUDIO_1323_FIRMWARE_UPDATE_FOR_GROUPED_DEVICES_get();
  public static readonly int EGAVDS_IDENTITY_KEY_SIZE = EGAVDSPINVOKE.EGAVDS_IDENTITY_KEY_SIZE_get();

  /// <summary>
  /// There are two routes to a FIRMWARE_UPDATE_HANDLE: this one from a capture device handle, and
  /// Camera_GetFirmwareUpdateHandle from a camera handle. Every firmware call below takes the
  /// resulting handle the same way, whichever route produced it.
  /// </summary>
  public static EGAVDSResult GetFirmwareUpdateHandle(EGAVDS_DEVICE_HANDLE inHandle, FIRMWARE_UPDATE_HANDLE outHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetFirmwareUpdateHandle(EGAVDS_DEVICE_HANDLE.getCPtr(inHandle), FIRMWARE_UPDATE_HANDLE.getCPtr(outHandle));
  }

  public static EGAVDSResult Camera_GetFirmwareUpdateHandle(CAMERA_DEVICE_HANDLE inHandle, FIRMWARE_UPDATE_HANDLE outHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFirmwareUpdateHandle(CAMERA_DEVICE_HANDLE.getCPtr(inHandle), FIRMWARE_UPDATE_HANDLE.getCPtr(outHandle));
  }

  /// <summary>
  /// Unlike GetInstalledFirmwareInfo, which takes a caller-supplied object, this wraps the pointer
  /// returned by the native call in a new EGAVDSFirmwareInfo. No EGAVDSResult is returned, so the
  /// outcome can only be judged from the object's contents.
  /// </summary>
  public static EGAVDSFirmwareInfo GetFirmwareInfo(FIRMWARE_UPDATE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFilePath) {
    return new EGAVDSFirmwareInfo(EGAVDSPINVOKE.GetFirmwareInfo(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), (int)inFirmwareType, inFilePath), true);
  }

  /// <summary>
  /// Count-then-index pattern. The value written to outNumItems is what a caller uses as the bound
  /// for inIndex in GetInstalledFirmwareInfo, and neither wrapper checks that bound.
  /// </summary>
  public static EGAVDSResult GetNumInstalledFirmwareInfo(FIRMWARE_UPDATE_HANDLE inHandle, ref int outNumItems) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetNumInstalledFirmwareInfo(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), ref outNumItems);
  }

  public static EGAVDSResult GetInstalledFirmwareInfo(FIRMWARE_UPDATE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFirmwareInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetInstalledFirmwareInfo(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFirmwareInfo));
  }

  /// <summary>
  /// Returns a bool and writes a count through the ref argument in the same call. A caller can
  /// therefore decide whether to loop and how many GetVisibleUpdate calls to make without a
  /// separate count query. IsHiddenUpdateAvailable below works the same way for hidden entries.
  /// </summary>
  public static bool IsVisibleUpdateAvailable(FIRMWARE_UPDATE_HANDLE inHandle, ref int outNumItems) {
    return EGAVDSPINVOKE.IsVisibleUpdateAvailable(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), ref outNumItems);
  }

  public static EGAVDSResult GetVisibleUpdate(FIRMWARE_UPDATE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFirmwareInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVisibleUpdate(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFirmwareInfo));
  }

  public static bool IsHiddenUpdateAvailable(FIRMWARE_UPDATE_HANDLE inHandle, ref int outNumItems) {
    return EGAVDSPINVOKE.IsHiddenUpdateAvailable(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), ref outNumItems);
  }

  public static EGAVDSResult GetHiddenUpdate(FIRMWARE_UPDATE_HANDLE inHandle, int inIndex, EGAVDSFirmwareInfo outFirmwareInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetHiddenUpdate(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inIndex, EGAVDSFirmwareInfo.getCPtr(outFirmwareInfo));
  }

  /// <summary>
  /// A bool gate with no status code. It only reads the handle and does not start anything.
  /// </summary>
  public static bool CanPerformFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandle) {
    return EGAVDSPINVOKE.CanPerformFirmwareUpdate(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle));
  }

  /// <summary>
  /// inOnlyVisible is forwarded as is. Passing the same value here and to GetGroupedUpdate keeps
  /// the index range tied to the set that was counted. The vector form, GetGroupedUpdateListVector,
  /// fetches the items in one call instead.
  /// </summary>
  public static EGAVDSResult GetNumGroupedUpdates(FIRMWARE_UPDATE_HANDLE inHandle, bool inOnlyVisible, ref int outNumItems) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetNumGroupedUpdates(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inOnlyVisible, ref outNumItems);
  }

  public static EGAVDSResult GetGroupedUpdate(FIRMWARE_UPDATE_HANDLE inHandle, bool inOnlyVisible, int inIndex, EGAVDSGroupedFirmwareUpdateItem outItem) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetGroupedUpdate(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inOnlyVisible, inIndex, EGAVDSGroupedFirmwareUpdateItem.getCPtr(outItem));
  }

  /// <summary>
  /// These two convert between EGAVDSFirmwareType and its text form in native code. The type
  /// returned from a string is cast back without validation, so an unknown string yields whatever
  /// int the native side returns.
  /// </summary>
  public static string FromFirmwareTypeToString(EGAVDSFirmwareType inFirmwareType) {
    return EGAVDSPINVOKE.FromFirmwareTypeToString((int)inFirmwareType);
  }

  public static EGAVDSFirmwareType FromFirmwareTypeStringToType(string inFirmwareTypeString) {
    return (EGAVDSFirmwareType)EGAVDSPINVOKE.FromFirmwareTypeStringToType(inFirmwareTypeString);
  }

  public static EGAVDSResult GetFirmwareVersionString(FIRMWARE_UPDATE_HANDLE inHandle, EGAVDSFirmwareVersionString outFirmwareVersionString) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetFirmwareVersionString(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), EGAVDSFirmwareVersionString.getCPtr(outFirmwareVersionString));
  }

  /// <summary>
  /// The firmware type travels as an int and the path string is passed unchanged. No file check
  /// happens on the managed side, so a missing file is reported only through the returned status.
  /// </summary>
  public static EGAVDSResult ExecuteFirmwareUpdate(FIRMWARE_UPDATE_HANDLE inHandle, EGAVDSFirmwareType inFirmwareType, string inFirmwarePath) {
    return (EGAVDSResult)EGAVDSPINVOKE.ExecuteFirmwareUpdate(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), (int)inFirmwareType, inFirmwarePath);
  }

  public static EGAVDSResult ResetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.ResetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle));
  }

  /// <summary>
  /// Each call builds a new EGAVDSFirmwareUpdateState around the returned pointer. Repeated polling
  /// therefore produces a separate object every time instead of refreshing an earlier one.
  /// </summary>
  public static EGAVDSFirmwareUpdateState GetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE inHandle) {
    return new EGAVDSFirmwareUpdateState(EGAVDSPINVOKE.GetFirmwareUpdateState(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle)), true);
  }

  /// <summary>
  /// outIsUpdatingFirmware is a ref bool, so it must be assigned before the call. The returned
  /// status says whether the query itself worked, separately from the bool's value.
  /// </summary>
  public static EGAVDSResult IsUpdatingFirmware(FIRMWARE_UPDATE_HANDLE inHandle, ref bool outIsUpdatingFirmware) {
    return (EGAVDSResult)EGAVDSPINVOKE.IsUpdatingFirmware(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), ref outIsUpdatingFirmware);
  }

  /// <summary>
  /// A zero pointer from the native allocator becomes null, so the result must be null-checked
  /// before it is used with getitem or setitem. Nothing in this method frees the block;
  /// delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY is the matching release call.
  /// </summary>
  public static SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(uint nelements) {
    IntPtr cPtr = EGAVDSPINVOKE.new_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(nelements);
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE(cPtr, false);
  }

  public static void delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary) {
    EGAVDSPINVOKE.delete_EGAVDS_PREFERRED_COLOR_SPACE_ARRAY(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary));
  }

  /// <summary>
  /// The index is a uint, so negative positions cannot be expressed. The stored int is cast back to
  /// EGAVDS_PREFERRED_COLOR_SPACE without validation, and setitem below stores the enum as its int.
  /// </summary>
  public static EGAVDS_PREFERRED_COLOR_SPACE EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary, uint index) {
    return (EGAVDS_PREFERRED_COLOR_SPACE)EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_getitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary), index);
  }

  public static void EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE ary, uint index, EGAVDS_PREFERRED_COLOR_SPACE value) {
    EGAVDSPINVOKE.EGAVDS_PREFERRED_COLOR_SPACE_ARRAY_setitem(SWIGTYPE_p_EGAVDS_PREFERRED_COLOR_SPACE.getCPtr(ary), index, (int)value);
  }

  /// <summary>
  /// Takes a rate in megabits per second as a long, for example 5000, and casts the native
  /// classification to EGAVDS_USB_SPEED. EGAVDS_USBSpeedNameFromMbps goes from the same kind of
  /// input straight to a display name in one call.
  /// </summary>
  public static EGAVDS_USB_SPEED EGAVDS_MbpsToUSBSpeed(long mbps) {
    return (EGAVDS_USB_SPEED)EGAVDSPINVOKE.EGAVDS_MbpsToUSBSpeed(mbps);
  }

  public static string EGAVDS_USBSpeedName(EGAVDS_USB_SPEED speed) {
    return EGAVDSPINVOKE.EGAVDS_USBSpeedName((int)speed);
  }

  public static string EGAVDS_USBSpeedNameFromMbps(long mbps) {
    return EGAVDSPINVOKE.EGAVDS_USBSpeedNameFromMbps(mbps);
  }

  public static string EGAVDS_USBSpeedSourceName(EGAVDS_USB_SPEED_SOURCE source) {
    return EGAVDSPINVOKE.EGAVDS_USBSpeedSourceName((int)source);
  }

  public static string EGAVDS_BusConnectionStatusLevelName(EGAVDS_BUS_CONNECTION_STATUS_LEVEL level) {
    return EGAVDSPINVOKE.EGAVDS_BusConnectionStatusLevelName((int)level);
  }

  public static string EGAVDS_BusConnectionStatusName(EGAVDS_BUS_CONNECTION_STATUS status) {
    return EGAVDSPINVOKE.EGAVDS_BusConnectionStatusName((int)status);
  }

  /// <summary>
  /// Answers from identifiers alone, with no open handle: vendor ID, product ID, a USB flag and a
  /// bcd value, all passed as given. The path-based overload below lets the native side read those
  /// details itself.
  /// </summary>
  public static bool CaptureManager_IsDeviceSupported(int inVID, int inPID, bool inIsUsb, int inBcd) {
    return EGAVDSPINVOKE.CaptureManager_IsDeviceSupported(inVID, inPID, inIsUsb, inBcd);
  }

  public static bool CaptureManager_IsDeviceAtPathSupported(string inDevicePath) {
    return EGAVDSPINVOKE.CaptureManager_IsDeviceAtPathSupported(inDevicePath);
  }

  /// <summary>
  /// The returned bool is what to check before trusting outVid and outPid. Both are ref ints that
  /// must be initialised first, and they keep their prior values if the native side does not write
  /// them.
  /// </summary>
  public static bool CaptureManager_GetVidPid(string inDevicePath, ref int outVid, ref int outPid) {
    return EGAVDSPINVOKE.CaptureManager_GetVidPid(inDevicePath, ref outVid, ref outPid);
  }

  /// <summary>
  /// Fills a caller-created EGAVDS_DEVICE_INFO from a path, without opening a handle.
  /// Capture_GetCurrentDeviceInfo below reads the same structure from a handle that is already
  /// open.
  /// </summary>
  public static EGAVDSResult CaptureManager_GetDeviceInfo(string inDevicePath, EGAVDS_DEVICE_INFO outDeviceInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureManager_GetDeviceInfo(inDevicePath, EGAVDS_DEVICE_INFO.getCPtr(outDeviceInfo));
  }

  public static EGAVDSResult Capture_GetCurrentDeviceInfo(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_DEVICE_INFO outDeviceInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.Capture_GetCurrentDeviceInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_DEVICE_INFO.getCPtr(outDeviceInfo));
  }

  /// <summary>
  /// A second way to obtain an EGAVDS_DEVICE_HANDLE, by device id string rather than from list
  /// info. OpenDeviceEx adds the EGAVDS_OPEN_PARAMS pointer, and CloseDevice is the release call
  /// for handles opened this way.
  /// </summary>
  public static EGAVDSResult OpenDevice(string inDeviceId, EGAVDS_DEVICE_HANDLE outDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.OpenDevice(inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle));
  }

  public static EGAVDSResult OpenDeviceEx(string inDeviceId, EGAVDS_DEVICE_HANDLE outDeviceHandle, EGAVDS_OPEN_PARAMS inParams) {
    return (EGAVDSResult)EGAVDSPINVOKE.OpenDeviceEx(inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle), EGAVDS_OPEN_PARAMS.getCPtr(inParams));
  }

  public static void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle) {
    EGAVDSPINVOKE.CloseDevice(EGAVDS_DEVICE_HANDLE.getCPtr(ioDeviceHandle));
  }

  public static bool IsDeviceOpen(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.IsDeviceOpen(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Polling has two independent switches, enabled and paused, each with its own setter and bool
  /// getter. A caller can therefore pause and resume without changing the enabled flag.
  /// </summary>
  public static EGAVDSResult SetPollingEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPollingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEnable);
  }

  public static bool IsPollingEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.IsPollingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult SetPollingPaused(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inPaused) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPollingPaused(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inPaused);
  }

  public static bool IsPollingPaused(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.IsPollingPaused(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Returns a status for the request. IsRebinding is a separate bool query on the same handle that
  /// can be read after this call returns.
  /// </summary>
  public static EGAVDSResult RebindDevice(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.RebindDevice(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static bool IsRebinding(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.IsRebinding(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// inTimeoutMs is an int count of milliseconds passed unchanged. Code that calls this should make
  /// sure EndDeviceOperation runs on the same handle afterwards, for example in a finally block,
  /// since the two are separate calls with no managed link between them.
  /// </summary>
  public static EGAVDSResult BeginDeviceOperation(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inTimeoutMs) {
    return (EGAVDSResult)EGAVDSPINVOKE.BeginDeviceOperation(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inTimeoutMs);
  }

  public static EGAVDSResult EndDeviceOperation(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.EndDeviceOperation(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult Capture_GetBusConnectionInfo(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_BUS_CONNECTION_INFO outInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.Capture_GetBusConnectionInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_BUS_CONNECTION_INFO.getCPtr(outInfo));
  }

  public static EGAVDSResult GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_PREFERRED_COLOR_SPACES outPreferredColorSpaces) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPreferredColorSpaces(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_PREFERRED_COLOR_SPACES.getCPtr(outPreferredColorSpaces));
  }

  /// <summary>
  /// Starts a pattern repeated for audio input, scaler, 10G USB, pipe mode, HDR tonemapping and
  /// EDID mode: a Supports probe, a getter, a Default getter and a setter. Enum values go in as int
  /// on set and come back through a ref enum on get, with no managed range check in either
  /// direction.
  /// </summary>
  public static bool SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// outColorRange is a ref enum, so C# requires it to be assigned before the call. The native side
  /// writes the value directly into the caller's variable.
  /// </summary>
  public static EGAVDSResult GetVideoColorRange(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_COLOR_RANGE outColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outColorRange);
  }

  public static EGAVDSResult GetVideoColorRangeDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_COLOR_RANGE outColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVideoColorRangeDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outColorRange);
  }

  public static EGAVDSResult SetVideoColorRange(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_COLOR_RANGE inColorRange) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetVideoColorRange(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inColorRange);
  }

  public static bool SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetAudioInputSelection(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_AUDIO_INPUT outAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outAudioInput);
  }

  public static EGAVDSResult GetAudioInputSelectionDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_AUDIO_INPUT outAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetAudioInputSelectionDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outAudioInput);
  }

  public static EGAVDSResult SetAudioInputSelection(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_AUDIO_INPUT inAudioInput) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetAudioInputSelection(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inAudioInput);
  }

  public static bool SupportsVideoScaler(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsVideoScaler(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// outEnable must be assigned before the call because of the ref rule. Comparing it with the
  /// result of GetVideoScalerEnabledDefault shows whether the current setting differs from the
  /// device default.
  /// </summary>
  public static EGAVDSResult GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult GetVideoScalerEnabledDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVideoScalerEnabledDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetVideoScalerEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEnable);
  }

  public static bool SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsLineInAudioGainControl(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Gain values are longs. The bounds come from separate GetLineInAudioGainMin and Max calls, and
  /// SetLineInAudioGain does no clamping here. For example, with a min of -10 and a max of 10, a
  /// value of 15 is forwarded as is and only the native status can reject it.
  /// </summary>
  public static EGAVDSResult GetLineInAudioGain(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGain(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outValue);
  }

  public static EGAVDSResult SetLineInAudioGain(EGAVDS_DEVICE_HANDLE inDeviceHandle, long inValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetLineInAudioGain(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inValue);
  }

  public static EGAVDSResult GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outValue);
  }

  public static EGAVDSResult GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outValue);
  }

  public static EGAVDSResult GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref long outValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetLineInAudioGainDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outValue);
  }

  /// <summary>
  /// Two different checks. This one asks whether the device offers the setting at all, while
  /// IsUSBSpeed10GSupportedOnPlatform asks about the host side; both are separate from the on/off
  /// value read through GetForceUSBSpeed10G.
  /// </summary>
  public static bool SupportsForceUSBSpeed10GSetting(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsForceUSBSpeed10GSetting(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static bool IsUSBSpeed10GSupportedOnPlatform(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.IsUSBSpeed10GSupportedOnPlatform(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult GetForceUSBSpeed10GDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetForceUSBSpeed10GDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult SetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetForceUSBSpeed10G(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEnable);
  }

  public static bool SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsUSBPipeModeSwitching(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// The pipe mode enum is read through a ref variable and written as an int by SetUSBPipeMode,
  /// following the same Get, Default and Set pattern as the settings above.
  /// </summary>
  public static EGAVDSResult GetUSBPipeMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_USB_PIPE_MODE outPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetUSBPipeMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outPipeMode);
  }

  public static EGAVDSResult GetUSBPipeModeDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_USB_PIPE_MODE outPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetUSBPipeModeDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outPipeMode);
  }

  public static EGAVDSResult SetUSBPipeMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_USB_PIPE_MODE inPipeMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetUSBPipeMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPipeMode);
  }

  /// <summary>
  /// Fills a caller-created EGAVDS_SIGNAL_STATUS. The HDR and VRR flags that follow are single ref
  /// bools read in separate calls, so they can come from different moments in time.
  /// </summary>
  public static EGAVDSResult GetSignalStatus(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_SIGNAL_STATUS outSignalStatus) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetSignalStatus(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_SIGNAL_STATUS.getCPtr(outSignalStatus));
  }

  public static EGAVDSResult GetIsVideoHDR(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outIsHDR) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetIsVideoHDR(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outIsHDR);
  }

  public static EGAVDSResult GetIsVideoVRR(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outIsVRR) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetIsVideoVRR(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outIsVRR);
  }

  /// <summary>
  /// The SPD probe and getter pair follows the Supports-then-get pattern. The data lands in a
  /// caller-created EGAVDS_SPD_INFO through its pointer.
  /// </summary>
  public static bool SupportsSPDInfo(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsSPDInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetSPDInfo(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_SPD_INFO outSPDInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetSPDInfo(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_SPD_INFO.getCPtr(outSPDInfo));
  }

  public static bool SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsHDRTonemapping(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult GetHDRTonemappingEnabledDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetHDRTonemappingEnabledDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEnable);
  }

  public static EGAVDSResult SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inEnable) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetHDRTonemappingEnabled(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEnable);
  }

  public static bool SupportsEDIDMode(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// The EDID mode enum crosses as a ref value here and as an int in SetEDIDMode. The VRR mode
  /// getter and setter below use their own enum type.
  /// </summary>
  public static EGAVDSResult GetEDIDMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_EDID_MODE outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMode);
  }

  /// <summary>
  /// Whether the device's EDID offers a VRR switch, so its VRR mode can be read and set.
  /// </summary>
  public static bool RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.RequiresVRRSwitch(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// outMode is a ref enum, so it must be assigned before the call. The setter below sends its enum
  /// as an int.
  /// </summary>
  public static EGAVDSResult GetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_EDID_VRR_MODE outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetEDIDVRRMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMode);
  }

  public static EGAVDSResult SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_EDID_VRR_MODE inMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetEDIDVRRMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inMode);
  }

  public static EGAVDSResult GetEDIDModeDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_EDID_MODE outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetEDIDModeDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMode);
  }

  public static EGAVDSResult SetEDIDMode(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_EDID_MODE inMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetEDIDMode(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inMode);
  }

  /// <summary>
  /// The getters fill caller-created EGAVDS_EDID objects, while SetEDID takes a file path string
  /// instead. Nothing in managed code converts between the two forms.
  /// </summary>
  public static bool SupportsEDIDFunctions(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsEDIDFunctions(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetDefaultEDID(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetDefaultEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_EDID.getCPtr(outEDID));
  }

  /// <summary>
  /// Count-then-index again. The count from GetCustomEDIDCount is what bounds inIndex for
  /// GetCustomEDID, with no managed check.
  /// </summary>
  public static EGAVDSResult GetCustomEDIDCount(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetCustomEDIDCount(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outCount);
  }

  public static EGAVDSResult GetCustomEDID(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inIndex, EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetCustomEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inIndex, EGAVDS_EDID.getCPtr(outEDID));
  }

  public static EGAVDSResult GetEDID(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_EDID.getCPtr(outEDID));
  }

  public static EGAVDSResult SetEDID(EGAVDS_DEVICE_HANDLE inDeviceHandle, string inEDIDFilepath) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEDIDFilepath);
  }

  public static bool SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsPassThroughMonitorEDIDFunctions(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Whether a pass-through monitor is present comes back as a ref bool. GetPassThroughMonitorEDID
  /// then fills a caller-created EGAVDS_EDID in a separate call.
  /// </summary>
  public static EGAVDSResult GetIsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref bool outConnected) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetIsPassThroughMonitorConnected(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outConnected);
  }

  public static EGAVDSResult GetPassThroughMonitorEDID(EGAVDS_DEVICE_HANDLE inDeviceHandle, EGAVDS_EDID outEDID) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPassThroughMonitorEDID(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_EDID.getCPtr(outEDID));
  }

  public static bool SupportsPictureSettings(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsPictureSettings(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Two kinds of range exist: GetPictureSettingsMin and Max with no property named, and the
  /// per-property brightness, contrast, hue and saturation bounds below. None of the setters clamp
  /// against either, so a brightness of 300 against a reported maximum of 255 is forwarded as is.
  /// </summary>
  public static EGAVDSResult GetPictureSettingsMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMinValue);
  }

  public static EGAVDSResult GetPictureSettingsMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMaxValue);
  }

  public static EGAVDSResult GetPictureSettingsBrightnessMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsBrightnessMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMinValue);
  }

  public static EGAVDSResult GetPictureSettingsBrightnessMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsBrightnessMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMaxValue);
  }

  public static EGAVDSResult GetPictureSettingsContrastMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsContrastMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMinValue);
  }

  public static EGAVDSResult GetPictureSettingsContrastMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsContrastMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMaxValue);
  }

  public static EGAVDSResult GetPictureSettingsHueMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsHueMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMinValue);
  }

  public static EGAVDSResult GetPictureSettingsHueMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsHueMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMaxValue);
  }

  public static EGAVDSResult GetPictureSettingsSaturationMin(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMinValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsSaturationMin(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMinValue);
  }

  public static EGAVDSResult GetPictureSettingsSaturationMax(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outMaxValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsSaturationMax(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMaxValue);
  }

  /// <summary>
  /// Each picture property has a current-value getter, a Default getter and a setter, all using
  /// int. Resetting a property means reading its Default value and passing it to the setter, since
  /// no reset call exists for individual properties in this group.
  /// </summary>
  public static EGAVDSResult GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoBrightness);
  }

  public static EGAVDSResult GetPictureSettingsBrightnessDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsBrightnessDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoBrightness);
  }

  public static EGAVDSResult SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inVideoBrightness) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsBrightness(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inVideoBrightness);
  }

  public static EGAVDSResult GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoContrast);
  }

  public static EGAVDSResult GetPictureSettingsContrastDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsContrastDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoContrast);
  }

  public static EGAVDSResult SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inVideoContrast) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsContrast(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inVideoContrast);
  }

  public static EGAVDSResult GetPictureSettingsHue(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsHue(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoHue);
  }

  public static EGAVDSResult GetPictureSettingsHueDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsHueDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoHue);
  }

  public static EGAVDSResult SetPictureSettingsHue(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inVideoHue) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsHue(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inVideoHue);
  }

  public static EGAVDSResult GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoSaturation);
  }

  public static EGAVDSResult GetPictureSettingsSaturationDefault(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetPictureSettingsSaturationDefault(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVideoSaturation);
  }

  public static EGAVDSResult SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE inDeviceHandle, int inVideoSaturation) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetPictureSettingsSaturation(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inVideoSaturation);
  }

  /// <summary>
  /// The VRR frame rate is a single int read through a ref argument. The input color space is an
  /// enum read the same way, each with its own Supports probe.
  /// </summary>
  public static bool SupportsVRRFramerate(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsVRRFramerate(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetVRRFramerate(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref int outVRRFramerate) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetVRRFramerate(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outVRRFramerate);
  }

  public static bool SupportsInputColorSpace(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsInputColorSpace(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult GetInputColorSpace(EGAVDS_DEVICE_HANDLE inDeviceHandle, ref EGAVDS_INPUT_COLOR_SPACE outInputColorSpace) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetInputColorSpace(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outInputColorSpace);
  }

  public static bool SupportsRecordingLED(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsRecordingLED(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// A bool switch with a Supports probe and no getter in this group. The returned status is the
  /// only feedback on whether the change was accepted.
  /// </summary>
  public static EGAVDSResult SetRecordingLED(EGAVDS_DEVICE_HANDLE inDeviceHandle, bool inActivateRecordingLED) {
    return (EGAVDSResult)EGAVDSPINVOKE.SetRecordingLED(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), inActivateRecordingLED);
  }

  public static bool SupportsChargingIndicator(EGAVDS_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.SupportsChargingIndicator(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// The charging power output uses a bare pointer wrapper type rather than an enum ref, so the
  /// caller has to create that wrapper before the call.
  /// </summary>
  public static EGAVDSResult GetChargingPower(EGAVDS_DEVICE_HANDLE inDeviceHandle, SWIGTYPE_p_EGAVDS_CHARGING_POWER outChargingPower) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetChargingPower(EGAVDS_DEVICE_HANDLE.getCPtr(inDeviceHandle), SWIGTYPE_p_EGAVDS_CHARGING_POWER.getCPtr(outChargingPower));
  }

  /// <summary>
  /// Compares two device path strings in native code without opening either device.
  /// </summary>
  public static bool AreUSBDevicesRelated(string inDevicePathA, string inDevicePathB) {
    return EGAVDSPINVOKE.AreUSBDevicesRelated(inDevicePathA, inDevicePathB);
  }

  /// <summary>
  /// Makes no native call. It builds a new EGAVDS_DEVICE_HANDLE around the same address held by
  /// voidPtr, so the pointer must really refer to a capture device. A null input returns null.
  /// </summary>
  public static EGAVDS_DEVICE_HANDLE ToDeviceHandle(SWIGTYPE_p_void voidPtr) {
    if (voidPtr == null) return null;
    return new EGAVDS_DEVICE_HANDLE(SWIGTYPE_p_void.getCPtr(voidPtr).Handle, false);
  }

  /// <summary>
  /// Camera support has its own initialize and deinitialize pair, separate from EGAVDS_Initialize
  /// and EGAVDS_Deinitialize, and the camera calls below use CAMERA_DEVICE_HANDLE rather than
  /// EGAVDS_DEVICE_HANDLE.
  /// </summary>
  public static EGAVDSResult CameraManager_Initialize() {
    return (EGAVDSResult)EGAVDSPINVOKE.CameraManager_Initialize();
  }

  public static void CameraManager_Deinitialize() {
    EGAVDSPINVOKE.CameraManager_Deinitialize();
  }

  /// <summary>
  /// The pointer-to-pointer wrapper receives the location of the device array, and outDeviceCount
  /// receives its length. Camera_FreeDevices is the release call that takes the CAMERA_DEVICE_INFO
  /// afterwards.
  /// </summary>
  public static EGAVDSResult CameraManager_GetConnectedDevices(SWIGTYPE_p_p_CAMERA_DEVICE_INFO outDeviceInfos, ref int outDeviceCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.CameraManager_GetConnectedDevices(SWIGTYPE_p_p_CAMERA_DEVICE_INFO.getCPtr(outDeviceInfos), ref outDeviceCount);
  }

  public static void Camera_FreeDevices(CAMERA_DEVICE_INFO inDeviceInfos) {
    EGAVDSPINVOKE.Camera_FreeDevices(CAMERA_DEVICE_INFO.getCPtr(inDeviceInfos));
  }

  /// <summary>
  /// Takes an id object, a caller-created handle to fill and open parameters, all by pointer.
  /// Camera_CloseDevice is the matching close call.
  /// </summary>
  public static EGAVDSResult Camera_OpenDevice(CAMERA_DEVICE_ID inDeviceId, CAMERA_DEVICE_HANDLE outDeviceHandle, CAMERA_OPEN_PARAMS inParams) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_OpenDevice(CAMERA_DEVICE_ID.getCPtr(inDeviceId), CAMERA_DEVICE_HANDLE.getCPtr(outDeviceHandle), CAMERA_OPEN_PARAMS.getCPtr(inParams));
  }

  public static void Camera_CloseDevice(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    EGAVDSPINVOKE.Camera_CloseDevice(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult Camera_SetPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle, bool inPaused) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetPollingPaused(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inPaused);
  }

  public static bool Camera_IsPollingPaused(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.Camera_IsPollingPaused(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static bool Camera_IsDeviceReady(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.Camera_IsDeviceReady(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static CAMERA_DEVICE_TYPE Camera_GetDeviceType(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return (CAMERA_DEVICE_TYPE)EGAVDSPINVOKE.Camera_GetDeviceType(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static string Camera_GetDeviceName(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return EGAVDSPINVOKE.Camera_GetDeviceName(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult Camera_GetBusConnectionInfo(CAMERA_DEVICE_HANDLE inDeviceHandle, EGAVDS_BUS_CONNECTION_INFO outInfo) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetBusConnectionInfo(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), EGAVDS_BUS_CONNECTION_INFO.getCPtr(outInfo));
  }

  /// <summary>
  /// UVC properties have two views. The plain calls use int values and CAMERA_UVC_PROPERTY, while
  /// the UI calls use double values and CAMERA_UI_PROPERTY; the supported-property query exists in
  /// both forms.
  /// </summary>
  public static EGAVDSResult Camera_GetSupportedProperties(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_FLAGS outProperties) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetSupportedProperties(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_UVC_PROPERTY_FLAGS.getCPtr(outProperties));
  }

  public static EGAVDSResult Camera_GetUVCProperty(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, CAMERA_UVC_PROPERTY outProperty) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetUVCProperty(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, CAMERA_UVC_PROPERTY.getCPtr(outProperty));
  }

  public static EGAVDSResult Camera_SetUVCValue(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, int inValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetUVCValue(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, inValue);
  }

  public static EGAVDSResult Camera_GetSupportedPropertiesUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_FLAGS outProperties) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetSupportedPropertiesUI(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_UVC_PROPERTY_FLAGS.getCPtr(outProperties));
  }

  public static EGAVDSResult Camera_GetUVCPropertyUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, CAMERA_UI_PROPERTY outProperty) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetUVCPropertyUI(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, CAMERA_UI_PROPERTY.getCPtr(outProperty));
  }

  public static EGAVDSResult Camera_SetUVCValueUI(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, double inValue) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetUVCValueUI(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, inValue);
  }

  /// <summary>
  /// Kept internal so outside callers go through the two public overloads near the end of the
  /// class, which work out inCapacity from the arrays themselves.
  /// </summary>
  internal static EGAVDSResult Camera_GetUVCPropertyUIValuesRaw(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, double[] outValues, double[] outSecondaryValues, int inCapacity, ref int outCount) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetUVCPropertyUIValuesRaw(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, outValues, outSecondaryValues, inCapacity, ref outCount);
  }

  /// <summary>
  /// The preset index is an int forwarded unchecked. CAMERA_FRAME_PRESET_COUNT, read at type
  /// initialization, is the count callers can compare it with.
  /// </summary>
  public static EGAVDSResult Camera_SetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetFramePreset(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inIndex);
  }

  public static EGAVDSResult Camera_SaveFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SaveFramePreset(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inIndex);
  }

  public static EGAVDSResult Camera_GetFramePresetIndexFromPTZ(CAMERA_DEVICE_HANDLE inDeviceHandle, ref int outIndex) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFramePresetIndexFromPTZ(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outIndex);
  }

  public static EGAVDSResult Camera_IsFramePresetTransitioning(CAMERA_DEVICE_HANDLE inDeviceHandle, ref bool outTransitioning) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_IsFramePresetTransitioning(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outTransitioning);
  }

  public static EGAVDSResult Camera_GetFramePreset(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, CAMERA_FRAME_PRESET outPreset) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFramePreset(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inIndex, CAMERA_FRAME_PRESET.getCPtr(outPreset));
  }

  /// <summary>
  /// The name string is passed as is. CAMERA_FRAME_PRESET_NAME_MAX_LEN is available for a
  /// caller-side length check, but this wrapper does not apply it.
  /// </summary>
  public static EGAVDSResult Camera_SetFramePresetName(CAMERA_DEVICE_HANDLE inDeviceHandle, int inIndex, string inName) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetFramePresetName(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inIndex, inName);
  }

  public static EGAVDSResult Camera_GetSelectedFramePresetIndex(CAMERA_DEVICE_HANDLE inDeviceHandle, ref int outIndex) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetSelectedFramePresetIndex(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outIndex);
  }

  /// <summary>
  /// The focus preset enum goes in as an int to set or save. Camera_GetFocusPresetIndexFromDevice
  /// reads it back through a ref enum.
  /// </summary>
  public static EGAVDSResult Camera_SetFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetFocusPreset(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPreset);
  }

  public static EGAVDSResult Camera_SaveFocusPreset(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_PRESET inPreset) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SaveFocusPreset(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPreset);
  }

  public static EGAVDSResult Camera_GetFocusPresetIndexFromDevice(CAMERA_DEVICE_HANDLE inDeviceHandle, ref CAMERA_FOCUS_PRESET outPreset) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFocusPresetIndexFromDevice(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outPreset);
  }

  /// <summary>
  /// outCapabilities is a uint bit set. The CAMERA_CAP_* uint fields, read at type initialization,
  /// are the values provided for testing its bits.
  /// </summary>
  public static EGAVDSResult Camera_GetCapabilities(CAMERA_DEVICE_HANDLE inDeviceHandle, ref uint outCapabilities) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetCapabilities(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outCapabilities);
  }

  /// <summary>
  /// inFlags is a uint. The CAMERA_ONE_TIME_AUTO_* fields supply the flag values, and
  /// Camera_GetSupportedOneTimeAutoFlags reports which ones the device accepts.
  /// </summary>
  public static EGAVDSResult Camera_TriggerOneTimeAuto(CAMERA_DEVICE_HANDLE inDeviceHandle, uint inFlags) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_TriggerOneTimeAuto(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inFlags);
  }

  public static EGAVDSResult Camera_GetSupportedOneTimeAutoFlags(CAMERA_DEVICE_HANDLE inDeviceHandle, ref uint outFlags) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetSupportedOneTimeAutoFlags(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outFlags);
  }

  public static EGAVDSResult Camera_Reboot(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_Reboot(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// Noise reduction, anti-flicker, exposure metering and focus metering share one shape: a getter
  /// filling a ref enum and a setter sending the enum as an int.
  /// </summary>
  public static EGAVDSResult Camera_GetNoiseReduction(CAMERA_DEVICE_HANDLE inDeviceHandle, ref CAMERA_NOISE_REDUCTION outNoiseReduction) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetNoiseReduction(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outNoiseReduction);
  }

  public static EGAVDSResult Camera_SetNoiseReduction(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_NOISE_REDUCTION inNoiseReduction) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetNoiseReduction(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inNoiseReduction);
  }

  public static EGAVDSResult Camera_GetAntiFlicker(CAMERA_DEVICE_HANDLE inDeviceHandle, ref CAMERA_ANTI_FLICKER outAntiFlicker) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetAntiFlicker(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outAntiFlicker);
  }

  public static EGAVDSResult Camera_SetAntiFlicker(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_ANTI_FLICKER inAntiFlicker) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetAntiFlicker(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inAntiFlicker);
  }

  public static EGAVDSResult Camera_GetExposureMetering(CAMERA_DEVICE_HANDLE inDeviceHandle, ref CAMERA_EXPOSURE_METERING outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetExposureMetering(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMode);
  }

  public static EGAVDSResult Camera_SetExposureMetering(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_EXPOSURE_METERING inMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetExposureMetering(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inMode);
  }

  public static EGAVDSResult Camera_GetFocusMetering(CAMERA_DEVICE_HANDLE inDeviceHandle, ref CAMERA_FOCUS_METERING outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFocusMetering(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outMode);
  }

  public static EGAVDSResult Camera_SetFocusMetering(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FOCUS_METERING inMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetFocusMetering(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inMode);
  }

  /// <summary>
  /// Exposure compensation crosses as a plain int in both directions, with no managed limits.
  /// </summary>
  public static EGAVDSResult Camera_GetExposureCompensation(CAMERA_DEVICE_HANDLE inDeviceHandle, ref int outEV) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetExposureCompensation(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), ref outEV);
  }

  public static EGAVDSResult Camera_SetExposureCompensation(CAMERA_DEVICE_HANDLE inDeviceHandle, int inEV) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetExposureCompensation(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inEV);
  }

  public static EGAVDSResult Camera_GetCameraState(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_STATE outCameraState) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetCameraState(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_STATE.getCPtr(outCameraState));
  }

  public static EGAVDSResult Camera_GetFeatures(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_FEATURES outFeatures) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetFeatures(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_FEATURES.getCPtr(outFeatures));
  }

  public static EGAVDSResult Camera_GetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, SWIGTYPE_p_CAMERA_VIDEO_MODE outVideoMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetVideoMode(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), SWIGTYPE_p_CAMERA_VIDEO_MODE.getCPtr(outVideoMode));
  }

  public static EGAVDSResult Camera_SetVideoMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_VIDEO_MODE inVideoMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetVideoMode(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inVideoMode);
  }

  /// <summary>
  /// inAppendID is forwarded as a bool and decides the formatting on the native side. No handle is
  /// needed, so this works before any camera is open.
  /// </summary>
  public static string Camera_UVCPropertyIDToString(CAMERA_UVC_PROPERTY_ID inPropertyId, bool inAppendID) {
    return EGAVDSPINVOKE.Camera_UVCPropertyIDToString((int)inPropertyId, inAppendID);
  }

  /// <summary>
  /// Property metadata is handle-free and indexed. The count from Camera_GetUVCPropertyMetaCount
  /// bounds the index for Camera_GetUVCPropertyMetaByIndex, which fills a caller-created
  /// CAMERA_UVC_PROPERTY_META.
  /// </summary>
  public static int Camera_GetUVCPropertyMetaCount() {
    return EGAVDSPINVOKE.Camera_GetUVCPropertyMetaCount();
  }

  public static EGAVDSResult Camera_GetUVCPropertyMetaByIndex(int inIndex, CAMERA_UVC_PROPERTY_META outMeta) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetUVCPropertyMetaByIndex(inIndex, CAMERA_UVC_PROPERTY_META.getCPtr(outMeta));
  }

  public static EGAVDSResult Camera_SaveSettingsToDefault(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SaveSettingsToDefault(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  /// <summary>
  /// The profile number is a byte, so only 0 to 255 can be passed. Which values the device accepts
  /// is decided by the native side.
  /// </summary>
  public static EGAVDSResult Camera_SaveUserProfile(CAMERA_DEVICE_HANDLE inDeviceHandle, byte inProfileNumber) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SaveUserProfile(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), inProfileNumber);
  }

  public static EGAVDSResult Camera_ResetToFactoryDefaults(CAMERA_DEVICE_HANDLE inDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_ResetToFactoryDefaults(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle));
  }

  public static EGAVDSResult Camera_GetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_BINNING_MODE_SETTINGS outMode) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetBinningMode(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_BINNING_MODE_SETTINGS.getCPtr(outMode));
  }

  /// <summary>
  /// Unlike most wrappers here, this one checks for a pending native exception after the call. If
  /// one was recorded, it is thrown in managed code and ret is discarded.
  /// </summary>
  public static EGAVDSResult Camera_SetBinningMode(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_BINNING_MODE_SETTINGS inMode) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.Camera_SetBinningMode(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), CAMERA_BINNING_MODE_SETTINGS.getCPtr(inMode));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Auto-lock is per property. A caller checks support for one CAMERA_UVC_PROPERTY_ID, then sets
  /// or reads its lock state, with both bools passed by reference where they are outputs.
  /// </summary>
  public static EGAVDSResult Camera_IsPropertyAutoLockSupported(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, ref bool outSupported) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_IsPropertyAutoLockSupported(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, ref outSupported);
  }

  public static EGAVDSResult Camera_SetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, bool inLock) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_SetPropertyAutoLock(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, inLock);
  }

  public static EGAVDSResult Camera_GetPropertyAutoLock(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, ref bool outLocked) {
    return (EGAVDSResult)EGAVDSPINVOKE.Camera_GetPropertyAutoLock(CAMERA_DEVICE_HANDLE.getCPtr(inDeviceHandle), (int)inPropertyId, ref outLocked);
  }

  /// <summary>
  /// These uint and int values, like the ones near the top of the class, are read from native
  /// getters during type initialization rather than compiled in, so they cannot be used where C#
  /// needs a constant.
  /// </summary>
  public static readonly uint CAMERA_ONE_TIME_AUTO_FOCUS = EGAVDSPINVOKE.CAMERA_ONE_TIME_AUTO_FOCUS_get();
  public static readonly uint CAMERA_ONE_TIME_AUTO_EXPOSURE = EGAVDSPINVOKE.CAMERA_ONE_TIME_AUTO_EXPOSURE_get();
  public static readonly uint CAMERA_ONE_TIME_AUTO_SHUTTER = EGAVDSPINVOKE.CAMERA_ONE_TIME_AUTO_SHUTTER_get();
  public static readonly uint CAMERA_ONE_TIME_AUTO_WHITE_BALANCE = EGAVDSPINVOKE.CAMERA_ONE_TIME_AUTO_WHITE_BALANCE_get();
  public static readonly uint CAMERA_ONE_TIME_AUTO_TINT = EGAVDSPINVOKE.CAMERA_ONE_TIME_AUTO_TINT_get();
  public static readonly uint CAMERA_CAP_ONE_TIME_AUTO = EGAVDSPINVOKE.CAMERA_CAP_ONE_TIME_AUTO_get();
  public static readonly uint CAMERA_CAP_REBOOT = EGAVDSPINVOKE.CAMERA_CAP_REBOOT_get();
  public static readonly uint CAMERA_CAP_NOISE_REDUCTION = EGAVDSPINVOKE.CAMERA_CAP_NOISE_REDUCTION_get();
  public static readonly uint CAMERA_CAP_CAMERA_STATE = EGAVDSPINVOKE.CAMERA_CAP_CAMERA_STATE_get();
  public static readonly uint CAMERA_CAP_FEATURES = EGAVDSPINVOKE.CAMERA_CAP_FEATURES_get();
  public static readonly uint CAMERA_CAP_VIDEO_MODE = EGAVDSPINVOKE.CAMERA_CAP_VIDEO_MODE_get();
  public static readonly uint CAMERA_CAP_FIRMWARE_INFO = EGAVDSPINVOKE.CAMERA_CAP_FIRMWARE_INFO_get();
  public static readonly uint CAMERA_CAP_BINNING_MODE = EGAVDSPINVOKE.CAMERA_CAP_BINNING_MODE_get();
  public static readonly uint CAMERA_CAP_FOCUS_METERING = EGAVDSPINVOKE.CAMERA_CAP_FOCUS_METERING_get();
  public static readonly uint CAMERA_CAP_EXPOSURE_METERING = EGAVDSPINVOKE.CAMERA_CAP_EXPOSURE_METERING_get();
  public static readonly uint CAMERA_CAP_FRAME_PRESETS = EGAVDSPINVOKE.CAMERA_CAP_FRAME_PRESETS_get();
  public static readonly uint CAMERA_CAP_FOCUS_PRESETS = EGAVDSPINVOKE.CAMERA_CAP_FOCUS_PRESETS_get();
  public static readonly int CAMERA_FRAME_PRESET_COUNT = EGAVDSPINVOKE.CAMERA_FRAME_PRESET_COUNT_get();
  public static readonly int CAMERA_FRAME_PRESET_NAME_MAX_LEN = EGAVDSPINVOKE.CAMERA_FRAME_PRESET_NAME_MAX_LEN_get();
  public static readonly int CAMERA_UI_PROPERTY_MAX_OPTIONS = EGAVDSPINVOKE.CAMERA_UI_PROPERTY_MAX_OPTIONS_get();
  public static readonly int CAMERA_UI_PROPERTY_OPTION_LABEL_MAX_LEN = EGAVDSPINVOKE.CAMERA_UI_PROPERTY_OPTION_LABEL_MAX_LEN_get();

  /// <summary>
  /// Same conversion as ToDeviceHandle, producing a CAMERA_DEVICE_HANDLE that shares the pointer's
  /// address. A null input gives null and no native call is made.
  /// </summary>
  public static CAMERA_DEVICE_HANDLE ToCameraDeviceHandle(SWIGTYPE_p_void voidPtr) {
    if (voidPtr == null) return null;
    return new CAMERA_DEVICE_HANDLE(SWIGTYPE_p_void.getCPtr(voidPtr).Handle, false);
  }

  /// <summary>
  /// Caller-buffer overload. It exists so callers never pass a capacity themselves, because the
  /// capacity is taken from the arrays.
  /// </summary>
  public static EGAVDSResult Camera_GetUVCPropertyUIValues(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, double[] outValues, double[] outSecondaryValues, ref int outCount) {
    // Capacity comes from outValues alone. For example, an 8-element outValues gives 8, and a null
    // outValues gives 0.
    int inCapacity = (outValues == null) ? 0 : outValues.Length;
    // A null outSecondaryValues is allowed; a shorter one is rejected. With outValues of length 8,
    // a secondary array of length 5 throws ArgumentException, while lengths 8 or more, or null,
    // pass.
    if (outSecondaryValues != null && outSecondaryValues.Length < inCapacity) {
      throw new System.ArgumentException("outSecondaryValues must be at least as long as outValues", "outSecondaryValues");
    }
    // outCount is forwarded by reference, so the caller sees the count the native side reports,
    // which can differ from the buffer capacity.
    return Camera_GetUVCPropertyUIValuesRaw(inDeviceHandle, inPropertyId, outValues, outSecondaryValues, inCapacity, ref outCount);
  }

  /// <summary>
  /// Allocating overload. It sizes the arrays itself by querying the count first, so the caller
  /// needs no prior knowledge of how many options the property has.
  /// </summary>
  public static EGAVDSResult Camera_GetUVCPropertyUIValues(CAMERA_DEVICE_HANDLE inDeviceHandle, CAMERA_UVC_PROPERTY_ID inPropertyId, out double[] values, out double[] secondaryValues) {
    int count = 0;
    // First call with null buffers to learn out_count.
    EGAVDSResult first = Camera_GetUVCPropertyUIValuesRaw(inDeviceHandle, inPropertyId, null, null, 0, ref count);
    // A zero or negative count gives empty arrays. C# requires both out parameters to be assigned
    // on every return path, which the allocation here guarantees even on failure.
    values = new double[(count > 0) ? count : 0];
    // The secondary array always matches the primary array's length, which satisfies the length
    // rule in the other overload's check.
    secondaryValues = new double[values.Length];
    // Returns early with the first status when there is nothing to fetch or the sizing call
    // failed. For example, a failing first call that still reported a count of 5 returns five
    // zeros in each array along with the error. On success with a count of 3, the arrays have
    // length 3 and the second call fills them; that call's count is not used to resize them.
    if (values.Length == 0 || first != EGAVDSResult.EGAVDS_OK) {
      return first;
    }
    // Second call fills the per-option vectors.
    return Camera_GetUVCPropertyUIValuesRaw(inDeviceHandle, inPropertyId, values, secondaryValues, values.Length, ref count);
  }

  /// <summary>
  /// The watchdog pair and the four queries after it take and return only bools and strings and
  /// need no handle. The bool here is forwarded unchanged to the native watchdog start.
  /// </summary>
  public static void DisplayLink_StartWatchdog(bool restartDisplayLinkAfterCrash) {
    EGAVDSPINVOKE.DisplayLink_StartWatchdog(restartDisplayLinkAfterCrash);
  }

  public static void DisplayLink_StopWatchdog() {
    EGAVDSPINVOKE.DisplayLink_StopWatchdog();
  }

  public static string DisplayLink_GetVersion() {
    return EGAVDSPINVOKE.DisplayLink_GetVersion();
  }

  public static bool DisplayLink_IsInstalledVersionSupported() {
    return EGAVDSPINVOKE.DisplayLink_IsInstalledVersionSupported();
  }

  public static bool DisplayLink_IsInstalled() {
    return EGAVDSPINVOKE.DisplayLink_IsInstalled();
  }

  public static bool DisplayLink_IsRunning() {
    return EGAVDSPINVOKE.DisplayLink_IsRunning();
  }

  /// <summary>
  /// Same pointer reinterpretation as the other two converters, here producing a
  /// PROMPTER_DEVICE_HANDLE. A null input gives null.
  /// </summary>
  public static PROMPTER_DEVICE_HANDLE ToPrompterDeviceHandle(SWIGTYPE_p_void voidPtr) {
    if (voidPtr == null) return null;
    return new PROMPTER_DEVICE_HANDLE(SWIGTYPE_p_void.getCPtr(voidPtr).Handle, false);
  }

  /// <summary>
  /// Sends the whole vector in one native call, unlike the index-based GetGroupedUpdate. Like
  /// Camera_SetBinningMode, it rethrows a pending native exception instead of returning ret.
  /// </summary>
  public static EGAVDSResult ExecuteGroupedFirmwareUpdateVector(FIRMWARE_UPDATE_HANDLE inHandle, EgavdsGroupedFirmwareUpdateItemVector inItems) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.ExecuteGroupedFirmwareUpdateVector(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), EgavdsGroupedFirmwareUpdateItemVector.getCPtr(inItems));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a caller-created vector in one call, without the count-then-index loop of
  /// GetNumGroupedUpdates and GetGroupedUpdate. inOnlyVisible selects the set in the same way.
  /// </summary>
  public static EGAVDSResult GetGroupedUpdateListVector(FIRMWARE_UPDATE_HANDLE inHandle, bool inOnlyVisible, EgavdsGroupedFirmwareUpdateItemVector outItems) {
    return (EGAVDSResult)EGAVDSPINVOKE.GetGroupedUpdateListVector(FIRMWARE_UPDATE_HANDLE.getCPtr(inHandle), inOnlyVisible, EgavdsGroupedFirmwareUpdateItemVector.getCPtr(outItems));
  }

  /// <summary>
  /// The version parts are ints read once at type initialization. EGAVDS_GetApiVersion returns a
  /// uint fetched on every call, so comparing the two needs a cast on one side.
  /// </summary>
  public static readonly int EGAVDS_API_VERSION_MAJOR = EGAVDSPINVOKE.EGAVDS_API_VERSION_MAJOR_get();
  public static readonly int EGAVDS_API_VERSION_MINOR = EGAVDSPINVOKE.EGAVDS_API_VERSION_MINOR_get();
  public static readonly int EGAVDS_API_VERSION = EGAVDSPINVOKE.EGAVDS_API_VERSION_get();
  public static readonly int STUDIO_2070_LOG_DISCOVERY_SWEEP = EGAVDSPINVOKE.STUDIO_2070_LOG_DISCOVERY_SWEEP_get();
}

}
