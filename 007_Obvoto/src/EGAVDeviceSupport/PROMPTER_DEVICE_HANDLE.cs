/*
 * Wraps a native PROMPTER_DEVICE_HANDLE record so managed code can use it. The public constructor
 * allocates a record through EGAVDSPINVOKE and owns it, while the internal constructor adopts an
 * existing pointer with the ownership it is given. The handle and tag properties read and write
 * the native fields on each call. swigCPtr and swigCMemOwn are the shared state. Dispose, the
 * finalizer and swigRelease all end with swigCPtr zeroed, and delete_PROMPTER_DEVICE_HANDLE runs
 * only for an owning wrapper.
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class PROMPTER_DEVICE_HANDLE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PROMPTER_DEVICE_HANDLE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while a native call that uses the pointer is still
    // running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PROMPTER_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PROMPTER_DEVICE_HANDLE obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose so that Dispose only zeroes swigCPtr and does not
      // delete the record; the copy taken just above is what the new owner receives.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PROMPTER_DEVICE_HANDLE() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EGAVDSPINVOKE.delete_PROMPTER_DEVICE_HANDLE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_void handle {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_HANDLE_handle_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = EGAVDSPINVOKE.PROMPTER_DEVICE_HANDLE_handle_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    } 
  }

  public int tag {
    set {
      EGAVDSPINVOKE.PROMPTER_DEVICE_HANDLE_tag_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.PROMPTER_DEVICE_HANDLE_tag_get(swigCPtr);
    } 
  }

  public PROMPTER_DEVICE_HANDLE() : this(EGAVDSPINVOKE.new_PROMPTER_DEVICE_HANDLE(), true) {
  }

}

}
