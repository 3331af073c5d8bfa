/*
 * Wraps a shared native capture manager obtained through GetInstance, which never takes ownership,
 * so Dispose merely zeroes the handle. Devices are opened into caller-supplied
 * EGAVDS_DEVICE_HANDLE objects. GetCaptureDevice turns a raw handle into a borrowed CaptureDevice,
 * while CloseDevice and Shutdown forward straight to native.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CaptureManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CaptureManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CaptureManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CaptureManager obj) {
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

  ~CaptureManager() {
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
          // An owned pointer cannot be deleted from here, so this throws MethodAccessException
          // after clearing the flag. Wrappers from GetInstance are created with false and skip
          // this branch.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static CaptureManager GetInstance() {
    // Builds a new non-owning wrapper on every call. Separate calls give distinct .NET objects
    // around whatever pointer native returns.
    return new CaptureManager(EGAVDSPINVOKE.CaptureManager_GetInstance(), false);
  }

  public EGAVDSResult OpenDevice(string inDeviceId, EGAVDS_DEVICE_HANDLE outDeviceHandle) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureManager_OpenDevice(swigCPtr, inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle));
  }

  public EGAVDSResult OpenDeviceEx(string inDeviceId, EGAVDS_DEVICE_HANDLE outDeviceHandle, EGAVDS_OPEN_PARAMS inParams) {
    return (EGAVDSResult)EGAVDSPINVOKE.CaptureManager_OpenDeviceEx(swigCPtr, inDeviceId, EGAVDS_DEVICE_HANDLE.getCPtr(outDeviceHandle), EGAVDS_OPEN_PARAMS.getCPtr(inParams));
  }

  public void CloseDevice(EGAVDS_DEVICE_HANDLE ioDeviceHandle) {
    EGAVDSPINVOKE.CaptureManager_CloseDevice(swigCPtr, EGAVDS_DEVICE_HANDLE.getCPtr(ioDeviceHandle));
  }

  public void Shutdown() {
    EGAVDSPINVOKE.CaptureManager_Shutdown(swigCPtr);
  }

  public CaptureDevice GetCaptureDevice(SWIGTYPE_p_void inHandle) {
    IntPtr cPtr = EGAVDSPINVOKE.CaptureManager_GetCaptureDevice(swigCPtr, SWIGTYPE_p_void.getCPtr(inHandle));
    // A zero pointer becomes null. Anything else becomes a CaptureDevice built with false, so
    // disposing it never deletes the device.
    return (cPtr == IntPtr.Zero) ? null : new CaptureDevice(cPtr, false);
  }

  public bool IsValidDevice(SWIGTYPE_p_void inHandle) {
    return EGAVDSPINVOKE.CaptureManager_IsValidDevice(swigCPtr, SWIGTYPE_p_void.getCPtr(inHandle));
  }

}

}
