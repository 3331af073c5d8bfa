// C# proxy of the abstract ICameraDevice class of the native EGAVDS device-support library, in the
// shape SWIG generates, written from its callers. The native library itself is not part of this tree.

namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Forwards camera operations to a native camera object through EGAVDSPINVOKE, with one native call
/// per method. Integer results are cast to EGAVDSResult and the other enums. Methods that return
/// structs differ in ownership. GetHandle and GetDeviceInfo wrap native memory they don't own,
/// while GetDeviceId returns a wrapper that owns its native memory. Struct arguments are passed by
/// handle, so a null argument reaches native code as a null pointer.
/// </summary>
public class ICameraDevice : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ICameraDevice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICameraDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraDevice() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_ICameraDevice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual EGAVDSResult Open() {
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_Open(swigCPtr);
  }

  public virtual void Close() {
    EGAVDSPINVOKE.ICameraDevice_Close(swigCPtr);
  }

  public virtual bool IsOpen() {
    return EGAVDSPINVOKE.ICameraDevice_IsOpen(swigCPtr);
  }

  public virtual CAMERA_DEVICE_HANDLE GetHandle() {
    // This wrapper is non-owning, so disposing the returned handle frees nothing.
    return new CAMERA_DEVICE_HANDLE(EGAVDSPINVOKE.ICameraDevice_GetHandle(swigCPtr), false);
  }

  public virtual CAMERA_DEVICE_INFO GetDeviceInfo() {
    return new CAMERA_DEVICE_INFO(EGAVDSPINVOKE.ICameraDevice_GetDeviceInfo(swigCPtr), false);
  }

  public virtual CAMERA_DEVICE_TYPE GetDeviceType() {
    return (CAMERA_DEVICE_TYPE)EGAVDSPINVOKE.ICameraDevice_GetDeviceType(swigCPtr);
  }

  public virtual string GetName() {
    return EGAVDSPINVOKE.ICameraDevice_GetName(swigCPtr);
  }

  public virtual CAMERA_DEVICE_ID GetDeviceId() {
    // This wrapper is owning, unlike GetHandle. The caller should Dispose it, or the finalizer
    // deletes the native id later.
    return new CAMERA_DEVICE_ID(EGAVDSPINVOKE.ICameraDevice_GetDeviceId(swigCPtr), true);
  }

  public virtual EGAVDSResult GetBusConnectionInfo(EGAVDS_BUS_CONNECTION_INFO outInfo) {
    // Fills the caller's record in place through its handle. Create the record with the public
    // EGAVDS_BUS_CONNECTION_INFO constructor first, then read its properties after checking the
    // result.
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_GetBusConnectionInfo(swigCPtr, EGAVDS_BUS_CONNECTION_INFO.getCPtr(outInfo));
  }

  public virtual void RequestRebind(EGAVDS_LOGICAL_DEVICE_INFO inNewDevice) {
    EGAVDSPINVOKE.ICameraDevice_RequestRebind(swigCPtr, EGAVDS_LOGICAL_DEVICE_INFO.getCPtr(inNewDevice));
  }

  public virtual void RetryDeferredRebind() {
    EGAVDSPINVOKE.ICameraDevice_RetryDeferredRebind(swigCPtr);
  }

  public virtual EGAVDSResult Rebind(EGAVDS_LOGICAL_DEVICE_INFO inNewDevice) {
    // Rebind returns the native result code, while RequestRebind hands over the same kind of
    // record but reports nothing back.
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_Rebind(swigCPtr, EGAVDS_LOGICAL_DEVICE_INFO.getCPtr(inNewDevice));
  }

  public virtual EGAVDSResult GetAntiFlicker(SWIGTYPE_p_CAMERA_ANTI_FLICKER outAntiFlicker) {
    // The value is written through the opaque pointer the caller supplies. SetAntiFlicker, by
    // contrast, passes the enum as an int.
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_GetAntiFlicker(swigCPtr, SWIGTYPE_p_CAMERA_ANTI_FLICKER.getCPtr(outAntiFlicker));
  }

  public virtual EGAVDSResult SetAntiFlicker(CAMERA_ANTI_FLICKER inAntiFlicker) {
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_SetAntiFlicker(swigCPtr, (int)inAntiFlicker);
  }

  public virtual EGAVDSResult SetPollingPaused(bool inPaused) {
    return (EGAVDSResult)EGAVDSPINVOKE.ICameraDevice_SetPollingPaused(swigCPtr, inPaused);
  }

  public virtual bool IsPollingPaused() {
    return EGAVDSPINVOKE.ICameraDevice_IsPollingPaused(swigCPtr);
  }

  public virtual bool IsReady() {
    return EGAVDSPINVOKE.ICameraDevice_IsReady(swigCPtr);
  }

}

}
