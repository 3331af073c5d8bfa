/*
 * Wraps a native camera device that derives from ICameraDevice, forwarding each call to an
 * EGAVDSPINVOKE function with the derived-type pointer. Integer results are cast to EGAVDSResult
 * or other enums without range checks. Several calls check SWIGPendingException afterwards and
 * rethrow an exception captured during the native call, so a native failure there surfaces as a
 * managed exception. Returned handle and info objects come in two kinds: non-owning wrappers over
 * native memory, and an owning device-id copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class CameraDevice : ICameraDevice {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by CameraDevice_SWIGUpcast, while swigCPtr keeps
  /// the unconverted pointer that every CameraDevice_* call below uses.
  /// </summary>
  internal CameraDevice(IntPtr cPtr, bool cMemoryOwn) : base(EGAVDSPINVOKE.CameraDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CameraDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CameraDevice obj) {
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
  /// swigCMemOwn is the inherited field, so clearing it before base.Dispose runs leaves the base
  /// seeing the object as not owned; the delete here goes through the derived-type function.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_CameraDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override EGAVDSResult Open() {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.CameraDevice_Open(swigCPtr);
    return ret;
  }

  public override void Close() {
    EGAVDSPINVOKE.CameraDevice_Close(swigCPtr);
  }

  public override bool IsOpen() {
    bool ret = EGAVDSPINVOKE.CameraDevice_IsOpen(swigCPtr);
    return ret;
  }

  public void OnOpened() {
    EGAVDSPINVOKE.CameraDevice_OnOpened(swigCPtr);
  }

  public override CAMERA_DEVICE_HANDLE GetHandle() {
    // The wrapper is built without ownership, so disposing the returned handle does not free
    // native memory; it is only valid while the device holds it.
    CAMERA_DEVICE_HANDLE ret = new CAMERA_DEVICE_HANDLE(EGAVDSPINVOKE.CameraDevice_GetHandle(swigCPtr), false);
    return ret;
  }

  public override CAMERA_DEVICE_INFO GetDeviceInfo() {
    // Also non-owning: the info object reads native memory belonging to the device.
    CAMERA_DEVICE_INFO ret = new CAMERA_DEVICE_INFO(EGAVDSPINVOKE.CameraDevice_GetDeviceInfo(swigCPtr), false);
    return ret;
  }

  public override CAMERA_DEVICE_TYPE GetDeviceType() {
    CAMERA_DEVICE_TYPE ret = (CAMERA_DEVICE_TYPE)EGAVDSPINVOKE.CameraDevice_GetDeviceType(swigCPtr);
    return ret;
  }

  public override string GetName() {
    string ret = EGAVDSPINVOKE.CameraDevice_GetName(swigCPtr);
    return ret;
  }

  public override CAMERA_DEVICE_ID GetDeviceId() {
    // Unlike the handle and info, the id wrapper owns its native object, so the caller's wrapper
    // deletes it on dispose.
    CAMERA_DEVICE_ID ret = new CAMERA_DEVICE_ID(EGAVDSPINVOKE.CameraDevice_GetDeviceId(swigCPtr), true);
    return ret;
  }

  public override EGAVDSResult GetBusConnectionInfo(EGAVDS_BUS_CONNECTION_INFO outInfo) {
    // outInfo is passed by its native pointer for the call to fill; a null outInfo is sent as a
    // zero handle.
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.CameraDevice_GetBusConnectionInfo(swigCPtr, EGAVDS_BUS_CONNECTION_INFO.getCPtr(outInfo));
    return ret;
  }

  public ushort GetProductId() {
    ushort ret = EGAVDSPINVOKE.CameraDevice_GetProductId(swigCPtr);
    return ret;
  }

  public override void RequestRebind(EGAVDS_LOGICAL_DEVICE_INFO inNewDevice) {
    EGAVDSPINVOKE.CameraDevice_RequestRebind(swigCPtr, EGAVDS_LOGICAL_DEVICE_INFO.getCPtr(inNewDevice));
    // An exception raised natively is held as pending and thrown here only after the native call
    // has returned.
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void RetryDeferredRebind() {
    EGAVDSPINVOKE.CameraDevice_RetryDeferredRebind(swigCPtr);
  }

  public override EGAVDSResult Rebind(EGAVDS_LOGICAL_DEVICE_INFO inNewDevice) {
    int ret = EGAVDSPINVOKE.CameraDevice_Rebind(swigCPtr, EGAVDS_LOGICAL_DEVICE_INFO.getCPtr(inNewDevice));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return (EGAVDSResult)ret;
  }

  public override EGAVDSResult GetAntiFlicker(SWIGTYPE_p_CAMERA_ANTI_FLICKER outAntiFlicker) {
    // The anti-flicker value is written through the opaque pointer wrapper rather than returned,
    // and the pending-exception check runs before the int result is cast.
    int ret = EGAVDSPINVOKE.CameraDevice_GetAntiFlicker(swigCPtr, SWIGTYPE_p_CAMERA_ANTI_FLICKER.getCPtr(outAntiFlicker));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return (EGAVDSResult)ret;
  }

  public override EGAVDSResult SetAntiFlicker(CAMERA_ANTI_FLICKER inAntiFlicker) {
    // The setter takes the plain enum cast to int, unlike the getter's pointer parameter.
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.CameraDevice_SetAntiFlicker(swigCPtr, (int)inAntiFlicker);
    return ret;
  }

  public override EGAVDSResult SetPollingPaused(bool inPaused) {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.CameraDevice_SetPollingPaused(swigCPtr, inPaused);
    return ret;
  }

  public override bool IsPollingPaused() {
    bool ret = EGAVDSPINVOKE.CameraDevice_IsPollingPaused(swigCPtr);
    return ret;
  }

  public override bool IsReady() {
    bool ret = EGAVDSPINVOKE.CameraDevice_IsReady(swigCPtr);
    return ret;
  }

}

}
