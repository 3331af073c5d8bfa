/*
 * Wraps a native audio engine object behind a handle and forwards each call through
 * EWLWApiPINVOKE, passing swigCPtr as the target. A wrapper either owns its native object, in
 * which case Dispose or the finalizer deletes it, or only refers to it, as with the wrapper
 * GetInstance returns. Calls that return structured data wrap the returned pointer in a new owning
 * wrapper, so the caller is responsible for disposing those results. Most methods that take
 * strings or device handles check the pending-exception slot after the native call and rethrow
 * whatever was queued there.
 */
using System;
using System.Runtime.InteropServices;

public class EWLWAudioEngineApi : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper so the garbage collector keeps the
  /// wrapper alive for the length of each native call; a zero handle marks the wrapper as disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal EWLWAudioEngineApi(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLWAudioEngineApi obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of the
    // managed call failing on a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared first so the following Dispose only zeroes
  /// the handle without deleting, and the captured pointer is returned still valid. Throws if this
  /// wrapper never owned the object.
  /// </summary>
  internal static HandleRef swigRelease(EWLWAudioEngineApi obj) {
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
  /// Runs only when Dispose was never called, and still deletes an owned native object.
  /// </summary>
  ~EWLWAudioEngineApi() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Dispose has already released native memory, so the finalizer is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises explicit disposal and finalisation on one instance. The handle is zeroed
    // whether or not it was owned, so a second Dispose does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EWLWApiPINVOKE.delete_EWLWAudioEngineApi(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a non-owning wrapper: disposing it never deletes the native instance, which only
  /// DestroyInstance releases. A zero pointer from native code yields null.
  /// </summary>
  public static EWLWAudioEngineApi GetInstance() {
    IntPtr cPtr = EWLWApiPINVOKE.EWLWAudioEngineApi_GetInstance();
    return (cPtr == IntPtr.Zero) ? null : new EWLWAudioEngineApi(cPtr, false);
  }

  public static void DestroyInstance() {
    // Nothing here zeroes the handle held by wrappers previously returned from GetInstance.
    EWLWApiPINVOKE.EWLWAudioEngineApi_DestroyInstance();
  }

  public ObvotoResult EWLWApi_Initialize(EWLWLogCallback logCallback) {
    // Only the callback's native pointer is passed; this wrapper stores no reference to
    // logCallback, so keeping that object alive is left to the caller.
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_EWLWApi_Initialize(swigCPtr, EWLWLogCallback.getCPtr(logCallback)), true);
    return ret;
  }

  public void EWLWApi_Deinitialize() {
    EWLWApiPINVOKE.EWLWAudioEngineApi_EWLWApi_Deinitialize(swigCPtr);
  }

  public ObvotoResult Refresh() {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_Refresh(swigCPtr), true);
    return ret;
  }

  public EWLW_DEVICE_HANDLE_LIST GetOpenDeviceHandles() {
    // The list is created with ownership, so disposing it frees the native list.
    EWLW_DEVICE_HANDLE_LIST ret = new EWLW_DEVICE_HANDLE_LIST(EWLWApiPINVOKE.EWLWAudioEngineApi_GetOpenDeviceHandles(swigCPtr), true);
    return ret;
  }

  public PelnenixDeviceIDList GetAttachedDevices() {
    PelnenixDeviceIDList ret = new PelnenixDeviceIDList(EWLWApiPINVOKE.EWLWAudioEngineApi_GetAttachedDevices(swigCPtr), true);
    return ret;
  }

  public PelnenixDeviceIDList GetDetachedDevices() {
    PelnenixDeviceIDList ret = new PelnenixDeviceIDList(EWLWApiPINVOKE.EWLWAudioEngineApi_GetDetachedDevices(swigCPtr), true);
    return ret;
  }

  public PelnenixDeviceInfo GetDeviceInfo(EWLW_DEVICE_HANDLE inDeviceHandle) {
    PelnenixDeviceInfo ret = new PelnenixDeviceInfo(EWLWApiPINVOKE.EWLWAudioEngineApi_GetDeviceInfo(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle)), true);
    // Native code queues errors instead of throwing across the boundary. They are rethrown here,
    // after the result has already been wrapped.
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSerialKeyFromContainerId(string inContainerID) {
    string ret = EWLWApiPINVOKE.EWLWAudioEngineApi_GetSerialKeyFromContainerId(swigCPtr, inContainerID);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CloseDevice(EWLW_DEVICE_HANDLE inDeviceHandle) {
    EWLWApiPINVOKE.EWLWAudioEngineApi_CloseDevice(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsDeviceOpen(EWLW_DEVICE_HANDLE inDeviceHandle) {
    bool ret = EWLWApiPINVOKE.EWLWAudioEngineApi_IsDeviceOpen(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle));
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string CreateAudioPipeline(string inEndpointIDSource, string inEndpointIDSink) {
    string ret = EWLWApiPINVOKE.EWLWAudioEngineApi_CreateAudioPipeline(swigCPtr, inEndpointIDSource, inEndpointIDSink);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads use separate native entry points; this one also passes inBufferSizeMsec.
  /// </summary>
  public ObvotoResult StartAudioPipeline(string inPipelineID, int inBufferSizeMsec) {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_StartAudioPipeline__SWIG_0(swigCPtr, inPipelineID, inBufferSizeMsec), true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ObvotoResult StartAudioPipeline(string inPipelineID) {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_StartAudioPipeline__SWIG_1(swigCPtr, inPipelineID), true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void StopAudioPipeline(string inPipelineID) {
    EWLWApiPINVOKE.EWLWAudioEngineApi_StopAudioPipeline(swigCPtr, inPipelineID);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Tick(EWLW_DEVICE_HANDLE inDeviceHandle, bool inRefresh) {
    EWLWApiPINVOKE.EWLWAudioEngineApi_Tick(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle), inRefresh);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  public ObvotoResult PrepareFirmwareUpdate(EWLW_DEVICE_HANDLE inDeviceHandle, string inPathToFirmware) {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_0(swigCPtr, EWLW_DEVICE_HANDLE.getCPtr(inDeviceHandle), inPathToFirmware), true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without a device handle, through a separate native entry point.
  /// </summary>
  public ObvotoResult PrepareFirmwareUpdate(string inPathToFirmware) {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_PrepareFirmwareUpdate__SWIG_1(swigCPtr, inPathToFirmware), true);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public EWLWFirmwareInfo GetFirmwareFileInfo() {
    EWLWFirmwareInfo ret = new EWLWFirmwareInfo(EWLWApiPINVOKE.EWLWAudioEngineApi_GetFirmwareFileInfo(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Unlike PrepareFirmwareUpdate, neither this call nor GetFirmwareUpdateProgress checks the
  /// pending-exception slot, so the returned value is the only report.
  /// </summary>
  public ObvotoResult DoFirmwareUpdate() {
    ObvotoResult ret = new ObvotoResult(EWLWApiPINVOKE.EWLWAudioEngineApi_DoFirmwareUpdate(swigCPtr), true);
    return ret;
  }

  public int GetFirmwareUpdateProgress() {
    int ret = EWLWApiPINVOKE.EWLWAudioEngineApi_GetFirmwareUpdateProgress(swigCPtr);
    return ret;
  }

  public EWLWLookupTable GetLookupTable(WaveLookupTable inLookupTableIdx) {
    // The enum is cast to int because the native call takes the index as a plain integer.
    EWLWLookupTable ret = new EWLWLookupTable(EWLWApiPINVOKE.EWLWAudioEngineApi_GetLookupTable(swigCPtr, (int)inLookupTableIdx), true);
    return ret;
  }

  public void DumpTUSBAudioMixer(string inFilePath) {
    EWLWApiPINVOKE.EWLWAudioEngineApi_DumpTUSBAudioMixer(swigCPtr, inFilePath);
    if (EWLWApiPINVOKE.SWIGPendingException.Pending) throw EWLWApiPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns and deletes when disposed.
  /// </summary>
  public EWLWAudioEngineApi() : this(EWLWApiPINVOKE.new_EWLWAudioEngineApi(), true) {
  }

}
