/*
 * Wraps a native record holding an untyped pointer and an integer tag, and reads or writes each
 * field through EGAVDSPINVOKE on every access. The wrapper keeps the native address together with
 * a flag saying whether it must delete that record, and the public constructor owns what it
 * allocates. Dispose, the finalizer and swigRelease all leave the address at zero, so any later
 * disposal does nothing.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class EGAVDS_DEVICE_HANDLE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EGAVDS_DEVICE_HANDLE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EGAVDS_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EGAVDS_DEVICE_HANDLE obj) {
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

  ~EGAVDS_DEVICE_HANDLE() {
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
          EGAVDSPINVOKE.delete_EGAVDS_DEVICE_HANDLE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_void handle {
    get {
      IntPtr cPtr = EGAVDSPINVOKE.EGAVDS_DEVICE_HANDLE_handle_get(swigCPtr);
      // Each read builds a new non-owning wrapper, so disposing that wrapper never frees the
      // memory it points to; a zero pointer reads as null.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_HANDLE_handle_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    }
  }

  public int tag {
    get {
      return EGAVDSPINVOKE.EGAVDS_DEVICE_HANDLE_tag_get(swigCPtr);
    }
    set {
      EGAVDSPINVOKE.EGAVDS_DEVICE_HANDLE_tag_set(swigCPtr, value);
    }
  }

  public EGAVDS_DEVICE_HANDLE() : this(EGAVDSPINVOKE.new_EGAVDS_DEVICE_HANDLE(), true) {
  }
}
}
