/*
 * Wraps a native object with three fields: a raw handle, an int tag and a legacy flag. Each
 * property getter and setter reads or writes the native field directly, so the managed side keeps
 * no copy of any value. The public constructor allocates the native object and owns it. Wrappers
 * made by the internal constructor with cMemoryOwn false, as list items are, leave deletion to
 * whoever owns the native memory.
 */
using System;
using System.Runtime.InteropServices;

public class EWLW_DEVICE_HANDLE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EWLW_DEVICE_HANDLE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EWLW_DEVICE_HANDLE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(EWLW_DEVICE_HANDLE obj) {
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

  ~EWLW_DEVICE_HANDLE() {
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
          EWLWApiPINVOKE.delete_EWLW_DEVICE_HANDLE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The IntPtr is copied into and out of native memory as an opaque value; this wrapper never
  /// dereferences it or frees it.
  /// </summary>
  public IntPtr handle {
    set {
      EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_handle_set(swigCPtr, value);
    } 
    get {
      IntPtr ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_handle_get(swigCPtr);
      return ret;
    } 
  }

  public int tag {
    set {
      EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_tag_set(swigCPtr, value);
    } 
    get {
      int ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_tag_get(swigCPtr);
      return ret;
    } 
  }

  public bool isLegacyDevice {
    set {
      EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_isLegacyDevice_set(swigCPtr, value);
    } 
    get {
      bool ret = EWLWApiPINVOKE.EWLW_DEVICE_HANDLE_isLegacyDevice_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Passing true means Dispose or the finalizer deletes the object allocated here.
  /// </summary>
  public EWLW_DEVICE_HANDLE() : this(EWLWApiPINVOKE.new_EWLW_DEVICE_HANDLE(), true) {
  }

}
