/*
 * Wraps the native camera manager. GetInstance returns a non-owning wrapper over the pointer that
 * CameraManager_GetInstance returns, so disposing it never deletes that object; the public
 * constructor creates and owns a separate native manager. Every method forwards to EGAVDSPINVOKE
 * with swigCPtr. Path lookups return owning wrappers over opaque types, and GetDeviceFromHandle
 * returns a non-owning ICameraDevice or null. The CAMERA_DEVICE_HANDLE wrapper given to OpenDevice
 * is the same type that CloseDevice and GetDeviceFromHandle take.
 */
using System;
using System.Runtime.InteropServices;

namespace Obvoto.EGAVDeviceSupport {

public class CameraManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for a wrapper that must delete its native manager; it is false for the instance
  /// returned by GetInstance.
  /// </summary>
  protected bool swigCMemOwn;

  internal CameraManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CameraManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CameraManager obj) {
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

  ~CameraManager() {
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
          EGAVDSPINVOKE.delete_CameraManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_std__shared_ptrT_ICameraDevice_t GetOpenDeviceAtPath(string inDevicePath) {
    // The returned object's type is an opaque shared_ptr to ICameraDevice, and the wrapper owns
    // it; the pending-exception check runs after the wrapper exists, so a throw leaves it for
    // finalization.
    SWIGTYPE_p_std__shared_ptrT_ICameraDevice_t ret = new SWIGTYPE_p_std__shared_ptrT_ICameraDevice_t(EGAVDSPINVOKE.CameraManager_GetOpenDeviceAtPath(swigCPtr, inDevicePath), true);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAnyOpenDeviceBusyAtPath(string inDevicePath) {
    bool ret = EGAVDSPINVOKE.CameraManager_IsAnyOpenDeviceBusyAtPath(swigCPtr, inDevicePath);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_std__shared_ptrT_ICameraDevice_t_t GetOpenDevicesAtPath(string inDevicePath) {
    // The vector is likewise an owning, opaque wrapper whose elements are not exposed here.
    SWIGTYPE_p_std__vectorT_std__shared_ptrT_ICameraDevice_t_t ret = new SWIGTYPE_p_std__vectorT_std__shared_ptrT_ICameraDevice_t_t(EGAVDSPINVOKE.CameraManager_GetOpenDevicesAtPath(swigCPtr, inDevicePath), true);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static CameraManager GetInstance() {
    // Built with ownership false, so calling Dispose on this wrapper only zeroes its handle.
    CameraManager ret = new CameraManager(EGAVDSPINVOKE.CameraManager_GetInstance(), false);
    return ret;
  }

  public CameraManager() : this(EGAVDSPINVOKE.new_CameraManager(), true) {
  }

  public EGAVDSResult CCameraManager_Initialize() {
    EGAVDSResult ret = (EGAVDSResult)EGAVDSPINVOKE.CameraManager_CCameraManager_Initialize(swigCPtr);
    return ret;
  }

  public void CCameraManager_Deinitialize() {
    EGAVDSPINVOKE.CameraManager_CCameraManager_Deinitialize(swigCPtr);
  }

  public CameraDeviceInfoVector CCameraManager_GetConnectedDevices() {
    // The list wrapper owns the native vector, and disposing it frees that vector.
    CameraDeviceInfoVector ret = new CameraDeviceInfoVector(EGAVDSPINVOKE.CameraManager_CCameraManager_GetConnectedDevices(swigCPtr), true);
    return ret;
  }

  public EGAVDSResult OpenDevice(CAMERA_DEVICE_ID inDeviceId, CAMERA_DEVICE_HANDLE outHandle, CAMERA_OPEN_PARAMS inParams) {
    // The two overloads map to separate native entry points; this one passes inParams, while the
    // shorter one sends no open parameters at all.
    int ret = EGAVDSPINVOKE.CameraManager_OpenDevice__SWIG_0(swigCPtr, CAMERA_DEVICE_ID.getCPtr(inDeviceId), CAMERA_DEVICE_HANDLE.getCPtr(outHandle), CAMERA_OPEN_PARAMS.getCPtr(inParams));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return (EGAVDSResult)ret;
  }

  public EGAVDSResult OpenDevice(CAMERA_DEVICE_ID inDeviceId, CAMERA_DEVICE_HANDLE outHandle) {
    int ret = EGAVDSPINVOKE.CameraManager_OpenDevice__SWIG_1(swigCPtr, CAMERA_DEVICE_ID.getCPtr(inDeviceId), CAMERA_DEVICE_HANDLE.getCPtr(outHandle));
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return (EGAVDSResult)ret;
  }

  public void CloseDevice(CAMERA_DEVICE_HANDLE inHandle) {
    EGAVDSPINVOKE.CameraManager_CloseDevice(swigCPtr, CAMERA_DEVICE_HANDLE.getCPtr(inHandle));
    // Native failures during close arrive only through the pending-exception check.
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICameraDevice GetDeviceFromHandle(CAMERA_DEVICE_HANDLE inHandle) {
    IntPtr cPtr = EGAVDSPINVOKE.CameraManager_GetDeviceFromHandle(swigCPtr, CAMERA_DEVICE_HANDLE.getCPtr(inHandle));
    // A zero native pointer becomes null. Any other pointer gets a non-owning wrapper, so
    // disposing it does not delete the device held by the manager, and discarding it on a pending
    // exception frees nothing.
    ICameraDevice ret = (cPtr == IntPtr.Zero) ? null : new ICameraDevice(cPtr, false);
    if (EGAVDSPINVOKE.SWIGPendingException.Pending) throw EGAVDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
