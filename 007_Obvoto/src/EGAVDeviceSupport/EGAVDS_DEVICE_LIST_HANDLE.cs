/*
 * Wraps a native list handle record with the same two fields as EGAVDS_DEVICE_HANDLE, an untyped
 * pointer and an integer tag, each read and written through EGAVDSPINVOKE. A flag tracks ownership
 * of the native record. swigRelease gives ownership away, and Dispose or the finalizer deletes the
 * record only while the flag is set.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_DEVICE_LIST_HANDLE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_DEVICE_LIST_HANDLE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_DEVICE_LIST_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_DEVICE_LIST_HANDLE obj) {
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

  ~EGAVDS_DEVICE_LIST_HANDLE() {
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
          EGAVDSPINVOKE.delete_EGAVDS_DEVICE_LIST_HANDLE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_void handle {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_DEVICE_LIST_HANDLE_handle_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    }
    set {
      // A null value is sent as a zero address. Only the address is passed, so the native field
      // does not keep the managed wrapper alive.
      EGAVDSPINVOKE.EGAVDS_DEVICE_LIST_HANDLE_handle_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    }
  }

  public int tag {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_LIST_HANDLE_tag_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_LIST_HANDLE_tag_set(swigCPtr, value);
    }
  }

  /// <summary>
  /// Takes ownership of a newly allocated native record.
  /// </summary>
  public EGAVDS_DEVICE_LIST_HANDLE() : this(EGAVDSPINVOKE.new_EGAVDS_DEVICE_LIST_HANDLE(), true) {
  }
}
}
