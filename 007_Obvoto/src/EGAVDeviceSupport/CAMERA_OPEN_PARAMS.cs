/*
 * Holds a native camera-open parameter record whose only exposed field is the reserved flag, read
 * and written straight through EGAVDSPINVOKE. The public constructor allocates and owns the
 * record, and Dispose or the finalizer frees it once through Dispose(bool).
 */
namespace Obvoto.EGAVDeviceSupport {

using System;
using System.Runtime.InteropServices;

public class CAMERA_OPEN_PARAMS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CAMERA_OPEN_PARAMS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CAMERA_OPEN_PARAMS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException for a wrapper that does not own its record, for example one built
  /// with cMemoryOwn false. For an owned wrapper it returns the pointer and leaves this object with
  /// a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(CAMERA_OPEN_PARAMS obj) {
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

  ~CAMERA_OPEN_PARAMS() {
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
          EGAVDSPINVOKE.delete_CAMERA_OPEN_PARAMS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool reserved {
    set {
      EGAVDSPINVOKE.CAMERA_OPEN_PARAMS_reserved_set(swigCPtr, value);
    } 
    get {
      return EGAVDSPINVOKE.CAMERA_OPEN_PARAMS_reserved_get(swigCPtr);
    } 
  }

  public CAMERA_OPEN_PARAMS() : this(EGAVDSPINVOKE.new_CAMERA_OPEN_PARAMS(), true) {
  }

}

}
